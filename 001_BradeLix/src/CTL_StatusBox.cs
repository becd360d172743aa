using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// A one-line status label: ShowText shows StatusText for a few seconds, then hides it.
    /// </summary>
    public class CTL_StatusBox : Label
    {
        private const int SHOW_TIME = 3000;

        private Timer timer1 = new Timer();

        private string statusText = string.Empty;
        public string StatusText
        {
            get { return statusText; }
            set { statusText = value; }
        }

        public CTL_StatusBox()
        {
            this.AutoSize = true;
            this.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            this.ForeColor = Color.Blue;
            this.Visible = false;
            timer1.Interval = SHOW_TIME;
            timer1.Tick += new EventHandler(timer1_Tick);
        }

        public void ShowText()
        {
            timer1.Stop();
            this.Text = statusText;
            this.Visible = true;
            timer1.Start();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            this.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer1.Dispose();
            base.Dispose(disposing);
        }
    }
}
