/*
 * A fixed red warning with no logic of its own. The OK button, Enter through AcceptButton, and
 * Escape all just close it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Tells the seller that the price per unit just entered is below the lot's unit cost. It only
    /// warns: the sale goes on when the dialog is closed.
    /// </summary>
    public class form_WarnWhenLossSale : UI_FORM_BASE_DB
    {
        private Label lbWarning;
        private Button btClose;

        private IContainer components = null;

        public form_WarnWhenLossSale()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Escape is handled here because the form sets no CancelButton. The key is still passed on
        /// to the base class afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape:
                    this.Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbWarning = new System.Windows.Forms.Label();
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbWarning
            // 
            this.lbWarning.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbWarning.ForeColor = System.Drawing.Color.Red;
            this.lbWarning.Location = new System.Drawing.Point(20, 20);
            this.lbWarning.Name = "lbWarning";
            this.lbWarning.Size = new System.Drawing.Size(380, 60);
            this.lbWarning.TabIndex = 0;
            this.lbWarning.Text = "คำเตือน ! ราคาขายต่ำกว่าราคาทุน";
            this.lbWarning.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btClose
            // 
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btClose.Location = new System.Drawing.Point(165, 95);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(90, 31);
            this.btClose.TabIndex = 1;
            this.btClose.Text = "ตกลง";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // form_WarnWhenLossSale
            // 
            this.AcceptButton = this.btClose;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(420, 145);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.lbWarning);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_WarnWhenLossSale";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ขายต่ำกว่าทุน";
            this.ResumeLayout(false);
        }
    }
}
