/*
 * Builds a borderless, round-cornered main screen that derived forms configure by setting _MENU_ID
 * and then calling SetupForm once. SetupForm wires the menu bar, the trial-edition button, the
 * auto-backup control and the info alert, adds them to the form, and then lays out the title bar
 * through ResetTitleBar. Events from those child controls and from the switch-user dialog are
 * turned into the form's own public events, so the owner of the form only subscribes here.
 * Left-button drags on the background or the title label move the window, and a picture box acts
 * as the minimize button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;

namespace BradeLix
{
    public partial class UI_Screen : UI_FORM_BASE_DB
    {
        public UI_Screen()
        {
            InitializeComponent();
        }

        private void UI_Screen_Load(object sender, EventArgs e)
        {
            // Clips the window to a rectangle with rounded corners, 28 by 28 pixel ellipses, sized
            // from the form's size at load time; a later resize keeps the old region.
            this.Region = Region.FromHrgn(CreateRoundRectRgn(0, 0, this.Width, this.Height, 28, 28));
        }

        /// <summary>
        /// Must be set before SetupForm runs, because both the menu bar's MenuId and the title text
        /// are derived from it there.
        /// </summary>
        protected MenuItems _MENU_ID = MenuItems.NONE;
        protected string formTitle = String.Empty;
        protected MenuBar menuBar = new MenuBar(4, 32);
        protected CTL_ImageButton imbtTrialInfo = new CTL_ImageButton();
        protected CTL_AutoBackup ctl_autoBackup = new CTL_AutoBackup();
        protected CTL_InfoAlert ctl_info_alert = new CTL_InfoAlert();

        public event SelectMenuBarItemHandler SelectMenuBarItem;
        public event AutoBackupOpenConfigPageHandler AutoBackupOpenConfigPage;
        public event SPM_OpenPagePurchaseOrderHandler SPM_OpenPurchaseOrder;
        public event SwitchUserValidHandler SwitchUserValid;
        public event ApplicationCloseHandler ApplicationClose;

        protected void CreateNewPurchaseOrder()
        {
            SPM_OpenPurchaseOrderArgs args = new SPM_OpenPurchaseOrderArgs(String.Empty);
            if (SPM_OpenPurchaseOrder != null) SPM_OpenPurchaseOrder(args);
        }

        /// <summary>
        /// Lays the header out from the right edge leftward, each item placed against the one to
        /// its right. With a width of 1024 and the designer widths, the user id lands at 1024 - 30
        /// - 28 = 966, its label at 966 - 63 = 903 and the change-user link at 903 - 66 = 837. The
        /// auto-sized labels change width with their text, so the text is set before positions are
        /// computed.
        /// </summary>
        public void ResetTitleBar()
        {
            this.Text = APP_Config.GetMediumTitleBarText() + " : " + formTitle;
            lbTitleText.Text = this.Text;
            lbUserId.Text = APP_Config.UserId;
            lbUserId.Location = new Point(this.Width - 30 - lbUserId.Width, lbUserId.Location.Y);
            lbUserIdLabel.Location = new Point(lbUserId.Location.X - lbUserIdLabel.Size.Width, lbUserIdLabel.Location.Y);
            llbChangeUser.Location = new Point(lbUserIdLabel.Location.X - llbChangeUser.Size.Width, llbChangeUser.Location.Y);
            
            // Only trial editions show the info button and its description label, which sit left
            // of the change-user link in that order.
            if (APP_Config.ProgramRegistryVersion == RegistryVersion.Trial)
            {
                imbtTrialInfo.Location = new Point(llbChangeUser.Location.X - imbtTrialInfo.Size.Width, 7);
                lbTrialInfo.Text = APP_Config.GetEditionDescription();
                lbTrialInfo.Location = new Point(imbtTrialInfo.Location.X - lbTrialInfo.Size.Width, lbTrialInfo.Location.Y);
                imbtTrialInfo.Visible = true;
            }
        }

        public void RenderMenuBar()
        {
            menuBar.RenderMenuBar();
        }

        /// <summary>
        /// Each call subscribes the handlers and adds the controls again, so the form's events
        /// would be raised once per call.
        /// </summary>
        public void SetupForm()
        {
            menuBar.ApplicationClose += new ApplicationCloseHandler(menuBar_ApplicationClose);
            menuBar.SelectedMenu += new SelectMenuBarItemHandler(menuBar_SelectedMenu);
            menuBar.MenuId = _MENU_ID;
            menuBar.RenderMenuBar();
            this.Controls.Add(menuBar);

            if (APP_Config.ProgramRegistryVersion == RegistryVersion.Trial)
            {
                imbtTrialInfo.ImageButtonMouseDown += new ImageButtonMouseDownHandler(imbtTrialInfo_ImageButtonMouseDown);
                imbtTrialInfo.ImageButtonMouseUp += new ImageButtonMouseUpHandler(imbtTrialInfo_ImageButtonMouseUp);
                imbtTrialInfo.ImageButtonMouseLeave += new ImageButtonMouseLeaveHandler(imbtTrialInfo_ImageButtonMouseLeave);

                imbtTrialInfo.ImageButtonNormal = global::BradeLix.Properties.Resources.emyller_alert_size02;
                imbtTrialInfo.ImageButtonSelected = global::BradeLix.Properties.Resources.emyller_alert_size02_up;
                imbtTrialInfo.ImageButtonPressed = global::BradeLix.Properties.Resources.emyller_alert_size02_dn;
                this.Controls.Add(imbtTrialInfo);
            }

            ctl_autoBackup.AutoBackupOpenConfigPage += new AutoBackupOpenConfigPageHandler(ctl_autoBackup_AutoBackupOpenConfigPage);
            ctl_autoBackup.AutoBackupSuccess += new AutoBackupSuccessHandler(ctl_autoBackup_AutoBackupSuccess);
            ctl_autoBackup.AutoBackupFailed += new AutoBackupFailedHandler(ctl_autoBackup_AutoBackupFailed);
            ctl_autoBackup.AutoBackupInvalidDirectory += new AutoBackupInvalidDirectoryHandler(ctl_autoBackup_AutoBackupInvalidDirectory);
            // Pins the backup control to the bottom-left corner, 7 pixels in and 10 pixels above
            // the bottom edge; the info alert below uses the same 10 pixel margin at the
            // bottom-right.
            ctl_autoBackup.Location = new Point(7, this.Height - 10 - ctl_autoBackup.Height);
            this.Controls.Add(ctl_autoBackup);

            ctl_info_alert.SPM_OpenPagePurchaseOrder += new SPM_OpenPagePurchaseOrderHandler(ctl_info_alert_SPM_OpenPurchaseOrder);
            ctl_info_alert.Location = new Point(this.Width - 10 - ctl_info_alert.Width, this.Height - 10 - ctl_info_alert.Height);
            this.Controls.Add(ctl_info_alert);

            // The title has to be known before ResetTitleBar, which builds the window text from
            // it.
            formTitle = GetMenuDescription(_MENU_ID);

            ResetTitleBar();
        }

        /// <summary>
        /// The trial description is only visible while the info button is held down; releasing it
        /// or leaving it hides the description again.
        /// </summary>
        void imbtTrialInfo_ImageButtonMouseLeave()
        {
            lbTrialInfo.Visible = false;
        }

        void imbtTrialInfo_ImageButtonMouseUp()
        {
            lbTrialInfo.Visible = false;
        }

        void imbtTrialInfo_ImageButtonMouseDown()
        {
            lbTrialInfo.Visible = true;
        }

        /// <summary>
        /// Colours an id textbox from APP_Config's valid or invalid palette, setting background and
        /// text colour together so they always match the same state.
        /// </summary>
        protected void IdValidView(ref TextBox idTextbox, bool isValid)
        {
            idTextbox.BackColor = isValid == true ? APP_Config.IF_TextBox_ID_Valid_BackColor : APP_Config.IF_TextBox_ID_Invalid_BackColor;
            idTextbox.ForeColor = isValid == true ? APP_Config.IF_TextBox_ID_Valid_ForeColor : APP_Config.IF_TextBox_ID_Invalid_ForeColor;
        }

        /// <summary>
        /// The child-control handlers below rebuild the arguments and raise this form's matching
        /// event; the null checks let the form run with no subscriber attached.
        /// </summary>
        private void menuBar_ApplicationClose(ApplicationCloseArgs e)
        {
            if (ApplicationClose != null) ApplicationClose(e);
        }

        private void ctl_info_alert_SPM_OpenPurchaseOrder(SPM_OpenPurchaseOrderArgs e)
        {
            SPM_OpenPurchaseOrderArgs args = new SPM_OpenPurchaseOrderArgs(e.PurchaseOrderNumber);
            if (SPM_OpenPurchaseOrder != null) SPM_OpenPurchaseOrder(args);
        }

        /// <summary>
        /// Warns that the backup folder is invalid and asks whether to check the folder setting;
        /// only a Yes answer raises AutoBackupOpenConfigPage.
        /// </summary>
        private void ctl_autoBackup_AutoBackupInvalidDirectory()
        {
            if (MessageBox.Show("โฟลเดอร์ที่กำหนดเป็นที่เก็บไฟล์สำรองข้อมูล ไม่ถูกต้อง ไม่สามารถสำรองข้อมูลอัตโนมัติได้ !" + Environment.NewLine + Environment.NewLine +
                "ต้องการตรวจสอบการกำหนดค่าโฟลเดอร์สำรองข้อมูลหรือไม่ ?", APP_Config.CaptionWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                if (AutoBackupOpenConfigPage != null) AutoBackupOpenConfigPage();
            }
        }

        /// <summary>
        /// Same Yes/No flow as the invalid-folder case, for a backup that failed.
        /// </summary>
        private void ctl_autoBackup_AutoBackupFailed()
        {
            if (MessageBox.Show("พบข้อผิดพลาดในการสำรองข้อมูลอัตโนมัติ !" + Environment.NewLine + Environment.NewLine +
                "ต้องการตรวจสอบการตั้งค่าการสำรองข้อมูลอัตโนมัติหรือไม่ ?", APP_Config.CaptionWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                if (AutoBackupOpenConfigPage != null) AutoBackupOpenConfigPage();
            }
        }

        /// <summary>
        /// A successful backup raises nothing and shows no message; only the failure cases prompt
        /// the user.
        /// </summary>
        private void ctl_autoBackup_AutoBackupSuccess()
        {
            return;
        }

        private void ctl_autoBackup_AutoBackupOpenConfigPage()
        {
            if (AutoBackupOpenConfigPage != null) AutoBackupOpenConfigPage();
        }

        private void menuBar_SelectedMenu(SelectMenuBarItemArgs e)
        {
            SelectMenuBarItemArgs args = new SelectMenuBarItemArgs(e.SenderMenuItem, e.SelectedMenuItem);
            if (SelectMenuBarItem != null) SelectMenuBarItem(args);
        }

        /// <summary>
        /// The public methods below let the owning form drive the child controls, switching the
        /// backup timer and the alert on and off, without exposing them.
        /// </summary>
        public void ReloadAutoBackupConfig()
        {
            ctl_autoBackup.ReloadAutoBackupConfig();
        }

        public void InfoAlertOn()
        {
            ctl_info_alert.On();
        }

        public void InfoAlertOff()
        {
            ctl_info_alert.Off();
        }

        public void AutoBackupSwitchOn()
        {
            ctl_autoBackup.TimerEnabled = true;
        }

        public void AutoBackupSwitchOff()
        {
            ctl_autoBackup.TimerEnabled = false;
        }


        /// <summary>
        /// Releasing mouse capture and then sending WM_NCLBUTTONDOWN with HT_CAPTION makes Windows
        /// treat the press as a title-bar drag, which lets the borderless form be moved.
        /// </summary>
        private void UI_FORM_Screen_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        /// <summary>
        /// The title label covers part of the header and would otherwise take the mouse press, so
        /// it starts the same window drag as the form background.
        /// </summary>
        private void lbTitleText_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        #region "Switch User"

        /// <summary>
        /// Shows the switch-user dialog modally and forwards a successful switch through
        /// SwitchUserValid. A form shown with ShowDialog is not disposed when it closes, hence the
        /// explicit Dispose.
        /// </summary>
        private void llbChangeUser_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            form_SwitchUser frmSwitchUser = new form_SwitchUser();
            frmSwitchUser.SwitchUserValid += new SwitchUserValidHandler(frmSwitchUser_SwitchUserValid);
            frmSwitchUser.ShowDialog();
            frmSwitchUser.Dispose();
        }

        private void frmSwitchUser_SwitchUserValid()
        {
            if (SwitchUserValid != null) SwitchUserValid();
        }

        #endregion

        /// <summary>
        /// The minimize picture swaps images by state: highlighted on hover, pressed on mouse down,
        /// and back to normal on mouse up or leave.
        /// </summary>
        private void pbxMinimize_MouseHover(object sender, EventArgs e)
        {
            pbxMinimize.Image = global::BradeLix.Properties.Resources.minimize_up;
        }

        private void pbxMinimize_MouseDown(object sender, MouseEventArgs e)
        {
            pbxMinimize.Image = global::BradeLix.Properties.Resources.minimize_dn;
        }

        private void pbxMinimize_MouseUp(object sender, MouseEventArgs e)
        {
            pbxMinimize.Image = global::BradeLix.Properties.Resources.minimize;
        }

        private void pbxMinimize_MouseLeave(object sender, EventArgs e)
        {
            pbxMinimize.Image = global::BradeLix.Properties.Resources.minimize;
        }


        private void pbxMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

    }
}
