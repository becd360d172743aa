using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using Npgsql;

namespace BradeLix
{
	public partial class ReportView : UI_FORM_BASE_DB
	{
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportView));
			this.crViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			//crViewer1
			// 
			this.crViewer1.ActiveViewIndex = -1;
			this.crViewer1.AutoScroll = true;
			this.crViewer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.crViewer1.Cursor = System.Windows.Forms.Cursors.Default;
			this.crViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.crViewer1.Location = new System.Drawing.Point(0, 0);
			this.crViewer1.Name = "crViewer1";
			this.crViewer1.SelectionFormula = "";
			this.crViewer1.ShowGroupTreeButton = false;
			this.crViewer1.Size = new System.Drawing.Size(790, 566);
			this.crViewer1.TabIndex = 0;
			this.crViewer1.ViewTimeSelectionFormula = "";
			// 
			//ReportView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(790, 566);
			this.Controls.Add(this.crViewer1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ReportView";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.ReportView_Load);
			this.ResumeLayout(false);
		}
        
        private IContainer components = null;

        private CrystalDecisions.Windows.Forms.CrystalReportViewer crViewer1;        

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
    }
}
