/*
 * Shows read-only text in a full-window black console-style box that Escape closes. Setting
 * WriteText stores the string and replaces the box's text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    public class frmConsole : System.Windows.Forms.Form
    {
        public frmConsole()
        {
            InitializeComponent();
        }

        public string WriteText
        {
            get { return writeText; }
            // Select(0, 0) puts the caret at the start with nothing selected, so the box opens
            // scrolled to the top rather than with the text highlighted.
            set
            {
                writeText = value;
                tbxConsole.Text = writeText;
                tbxConsole.Select(0, 0);
            }

        }

        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            // Escape closes the form, and the key is still passed to the base handler. Other keys
            // pass through unchanged.
            switch (keys)
            {
                case Keys.Escape:
                    this.Close();
                    break;

            }

            return base.ProcessCmdKey(ref message, keys);
        }
        #region "Windows Form Designer generated code "
        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.TextBox tbxConsole;

        private string writeText = string.Empty;
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.tbxConsole = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            //
            //tbxConsole
            //
            this.tbxConsole.BackColor = System.Drawing.Color.Black;
            this.tbxConsole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbxConsole.Font = new System.Drawing.Font("Tahoma", 9.0f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbxConsole.ForeColor = System.Drawing.Color.Lime;
            this.tbxConsole.Location = new System.Drawing.Point(0, 0);
            this.tbxConsole.Multiline = true;
            this.tbxConsole.Name = "tbxConsole";
            this.tbxConsole.ReadOnly = true;
            this.tbxConsole.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxConsole.Size = new System.Drawing.Size(647, 386);
            this.tbxConsole.TabIndex = 0;
            //
            //frmConsole
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7.0f, 14.0f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(647, 386);
            this.Controls.Add(this.tbxConsole);
            this.Name = "frmConsole";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmConsole";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
