/*
 * Shows the current date and time in a Windows Forms control, refreshed once a second. The control
 * paints itself in the border color and is one border width larger on each side than an inner
 * label, so only that margin shows as a frame. A 1000 ms timer rewrites the label text on each
 * tick.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BradeLix
{
    class MyClock : Control
    {
        private Label timeLabel = new Label();
        private Timer timeTrigger = new Timer();

        private int timeWidth = 220;
        private int timeHeight = 24;
        private int borderwidth = 1;

        private Color backColor = Color.Orchid;
        private Color borderColor = Color.PaleTurquoise;

        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.ResumeLayout(false);

        }



        public MyClock()
        {
            InitializeComponent();

            // Example: 220 + 1*2 = 222 wide and 24 + 1*2 = 26 high, leaving a 1-pixel frame around
            // the label.
            this.Size = new Size(timeWidth + borderwidth * 2, timeHeight + borderwidth * 2);
            this.BackColor = borderColor;

            timeLabel.Size = new Size(timeWidth, timeHeight);
            timeLabel.BackColor = backColor;
            timeLabel.BorderStyle = BorderStyle.None;
            timeLabel.TextAlign = ContentAlignment.MiddleCenter;
            timeLabel.ForeColor = Color.Yellow;
            timeLabel.Font = new Font("Courier New", 13, FontStyle.Bold);

            this.Controls.Add(timeLabel);
            timeLabel.Location = new Point(borderwidth, borderwidth);
            this.timeTrigger.Interval = 1000;
            timeTrigger.Tick += new EventHandler(timeTrigger_Tick);
            timeTrigger.Enabled = true;
        }

        private void timeTrigger_Tick(object sender, EventArgs e)
        {
            // The text stays empty until the first tick, about one second after construction.
            timeLabel.Text = DateTime.Now.ToString();
        }



    }
}
