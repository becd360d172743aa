/*
 * Report options form. The left radio group sets a start date a fixed number of days before today,
 * the right group sets a row count, and the button opens a ReportView with both values. The radio
 * handlers only write into dtpFromDate and nudNumberOfItems, so a value typed there directly is
 * what the report receives. Shown checks the defaults when the form first appears.
 */
using System;
using System.Windows.Forms;

namespace BradeLix
{
    public partial class RUI_PastPeriod_NumOfItems : RUI_BASE
    {
        public RUI_PastPeriod_NumOfItems()
        {
            #region CommonCore
            InitializeComponent();
            #endregion CommonCore
        }

        private void RUI_PastPeriod_NumOfItems_Shown(object sender, EventArgs e)
        {
            // Checking these fires their CheckedChanged handlers, giving a start 29 days back and
            // 10 items.
            rad1.Checked = true;
            radNumOfItems2.Checked = true;
            btShowReport.Focus();
        }

        private void rad1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when a button is unchecked, so each handler acts only when
            // its own button becomes checked.
            if (rad1.Checked)
            {
                // DateTime.Now.Date is midnight today, so the picker gets a time-free date 29 days
                // earlier.
                dtpFromDate.Value = DateTime.Now.Date.AddDays(-29);
            }
        }

        private void rad2_CheckedChanged(object sender, EventArgs e)
        {
            if (rad2.Checked)
            {
                dtpFromDate.Value = DateTime.Now.Date.AddDays(-90);
            }
        }

        private void rad3_CheckedChanged(object sender, EventArgs e)
        {
            if (rad3.Checked)
            {
                dtpFromDate.Value = DateTime.Now.Date.AddDays(-181);
            }
        }

        private void rad4_CheckedChanged(object sender, EventArgs e)
        {
            if (rad4.Checked)
            {
                dtpFromDate.Value = DateTime.Now.Date.AddDays(-364);
            }
        }

        private void rad5_CheckedChanged(object sender, EventArgs e)
        {
            if (rad5.Checked)
            {
                dtpFromDate.Value = DateTime.Now.Date.AddDays(-729);
            }
        }

        private void radNumOfItems1_CheckedChanged(object sender, EventArgs e)
        {
            if (radNumOfItems1.Checked)
            {
                nudNumberOfItems.Value = 5;
            }
        }

        private void radNumOfItems2_CheckedChanged(object sender, EventArgs e)
        {
            if (radNumOfItems2.Checked)
            {
                nudNumberOfItems.Value = 10;
            }
        }

        private void radNumOfItems3_CheckedChanged(object sender, EventArgs e)
        {
            if (radNumOfItems3.Checked)
            {
                nudNumberOfItems.Value = 20;
            }
        }

        private void radNumOfItems4_CheckedChanged(object sender, EventArgs e)
        {
            if (radNumOfItems4.Checked)
            {
                nudNumberOfItems.Value = 50;
            }
        }

        private void btShowReport_Click(object sender, EventArgs e)
        {
            // Each click opens a new non-modal ReportView, so several can be open at once.
            ReportView reportView = new ReportView(ProgramItemId);
            reportView.FromDateTime = dtpFromDate.Value;
            // The designer's range of 1 to 1000 for this NumericUpDown keeps the conversion within
            // int.
            reportView.NumberOfItems = Convert.ToInt32(nudNumberOfItems.Value);
            reportView.Show();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
