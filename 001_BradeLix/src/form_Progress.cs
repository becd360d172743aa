using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Small window shown while a long task runs: a message above a progress bar. The caller sets
    /// the range and step, shows it, and calls PerformStep as the work goes on.
    /// </summary>
    public class form_Progress : Form
    {
        private Label lbProgressMessage;
        private ProgressBar pbProgress;

        public form_Progress()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lbProgressMessage = new System.Windows.Forms.Label();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lbProgressMessage
            // 
            this.lbProgressMessage.Location = new System.Drawing.Point(12, 12);
            this.lbProgressMessage.Name = "lbProgressMessage";
            this.lbProgressMessage.Size = new System.Drawing.Size(456, 40);
            this.lbProgressMessage.TabIndex = 0;
            // 
            // pbProgress
            // 
            this.pbProgress.Location = new System.Drawing.Point(12, 58);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(456, 23);
            this.pbProgress.TabIndex = 1;
            // 
            // form_Progress
            // 
            this.ClientSize = new System.Drawing.Size(480, 95);
            this.ControlBox = false;
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.lbProgressMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "form_Progress";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        public string ProgressMessage
        {
            get { return lbProgressMessage.Text; }
            set { lbProgressMessage.Text = value; }
        }

        public int Minimum
        {
            get { return pbProgress.Minimum; }
            set { pbProgress.Minimum = value; }
        }

        public int Maximum
        {
            get { return pbProgress.Maximum; }
            set { pbProgress.Maximum = value; }
        }

        public int Step
        {
            get { return pbProgress.Step; }
            set { pbProgress.Step = value; }
        }

        public int Value
        {
            get { return pbProgress.Value; }
            set { pbProgress.Value = value; }
        }

        /// <summary>
        /// Moves the bar on by Step; it stops at Maximum.
        /// </summary>
        public void PerformStep()
        {
            pbProgress.PerformStep();
        }

        /// <summary>
        /// Repaints the bar now, for callers that work on the window's own thread.
        /// </summary>
        public void RefreshProgressBar()
        {
            pbProgress.Refresh();
        }
    }
}
