#pragma warning disable 1591

namespace BradeLix
{
    partial class MainMenu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainMenu));
            this.pbxHelp = new System.Windows.Forms.PictureBox();
            this.pbxBackup = new System.Windows.Forms.PictureBox();
            this.pbxConfig = new System.Windows.Forms.PictureBox();
            this.pbxItem = new System.Windows.Forms.PictureBox();
            this.pbxReport = new System.Windows.Forms.PictureBox();
            this.pbxIM = new System.Windows.Forms.PictureBox();
            this.pbxSPM = new System.Windows.Forms.PictureBox();
            this.pbxPOS = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.linkRegister = new System.Windows.Forms.LinkLabel();
            this.linkOrder = new System.Windows.Forms.LinkLabel();
            this.pbxLogo = new System.Windows.Forms.PictureBox();
            this.pbxVerifyLicense = new System.Windows.Forms.PictureBox();
            this.pbxIPUpdate = new System.Windows.Forms.PictureBox();
            this.linkGardeRo = new System.Windows.Forms.LinkLabel();
            this.timerTrialVersionCheckDateTime = new System.Windows.Forms.Timer(this.components);
            this.linkChangePassword = new System.Windows.Forms.LinkLabel();
            this.lbTrialInfo = new System.Windows.Forms.Label();
            this.pbxExit = new System.Windows.Forms.PictureBox();
            this.lbUserId = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pbxCompanyLogo = new System.Windows.Forms.PictureBox();
            this.pbxCRM = new System.Windows.Forms.PictureBox();
            this.pbxTrialInfo = new System.Windows.Forms.PictureBox();
            this.pbxScProducts = new System.Windows.Forms.PictureBox();
            this.pbxScLotInfo = new System.Windows.Forms.PictureBox();
            this.pbxScCustomers = new System.Windows.Forms.PictureBox();
            this.pbxScReportSale = new System.Windows.Forms.PictureBox();
            this.pbxScReportPur = new System.Windows.Forms.PictureBox();
            this.pbxScReportInv = new System.Windows.Forms.PictureBox();
            this.pbxScReportItem = new System.Windows.Forms.PictureBox();
            this.pbxScReportFinance = new System.Windows.Forms.PictureBox();
            this.llbChangeUser = new System.Windows.Forms.LinkLabel();
            this.timerIServiceUpdateIpAddress = new System.Windows.Forms.Timer(this.components);
            this.lbVerifyLicense = new System.Windows.Forms.Label();
            this.timerReadVerificationCode = new System.Windows.Forms.Timer(this.components);
            this.timerRequestVerificationCode = new System.Windows.Forms.Timer(this.components);
            this.pbxShopLogo = new System.Windows.Forms.PictureBox();
            this.timerReadVerificationCodeDelay = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbxHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSPM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxVerifyLicense)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIPUpdate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCompanyLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCRM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTrialInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScProducts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScLotInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScCustomers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScReportSale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScReportPur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScReportInv)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScReportItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScReportFinance)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxShopLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxHelp
            // 
            this.pbxHelp.BackColor = System.Drawing.Color.Transparent;
            this.pbxHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxHelp.Image = global::BradeLix.Properties.Resources.menu_help;
            this.pbxHelp.Location = new System.Drawing.Point(521, 549);
            this.pbxHelp.Name = "pbxHelp";
            this.pbxHelp.Size = new System.Drawing.Size(146, 123);
            this.pbxHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxHelp.TabIndex = 10;
            this.pbxHelp.TabStop = false;
            this.pbxHelp.MouseLeave += new System.EventHandler(this.pbxHelp_MouseLeave);
            this.pbxHelp.Click += new System.EventHandler(this.pbxHelp_Click);
            this.pbxHelp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxHelp_MouseDown);
            this.pbxHelp.MouseHover += new System.EventHandler(this.pbxHelp_MouseHover);
            this.pbxHelp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxHelp_MouseUp);
            // 
            // pbxBackup
            // 
            this.pbxBackup.BackColor = System.Drawing.Color.Transparent;
            this.pbxBackup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxBackup.Image = global::BradeLix.Properties.Resources.menu_backup;
            this.pbxBackup.Location = new System.Drawing.Point(321, 549);
            this.pbxBackup.Name = "pbxBackup";
            this.pbxBackup.Size = new System.Drawing.Size(146, 126);
            this.pbxBackup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxBackup.TabIndex = 9;
            this.pbxBackup.TabStop = false;
            this.pbxBackup.MouseLeave += new System.EventHandler(this.pbxBackup_MouseLeave);
            this.pbxBackup.Click += new System.EventHandler(this.pbxBackup_Click);
            this.pbxBackup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxBackup_MouseDown);
            this.pbxBackup.MouseHover += new System.EventHandler(this.pbxBackup_MouseHover);
            this.pbxBackup.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxBackup_MouseUp);
            // 
            // pbxConfig
            // 
            this.pbxConfig.BackColor = System.Drawing.Color.Transparent;
            this.pbxConfig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxConfig.Image = global::BradeLix.Properties.Resources.menu_config;
            this.pbxConfig.Location = new System.Drawing.Point(117, 549);
            this.pbxConfig.Name = "pbxConfig";
            this.pbxConfig.Size = new System.Drawing.Size(146, 123);
            this.pbxConfig.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxConfig.TabIndex = 8;
            this.pbxConfig.TabStop = false;
            this.pbxConfig.MouseLeave += new System.EventHandler(this.pbxConfig_MouseLeave);
            this.pbxConfig.Click += new System.EventHandler(this.pbxConfig_Click);
            this.pbxConfig.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxConfig_MouseDown);
            this.pbxConfig.MouseHover += new System.EventHandler(this.pbxConfig_MouseHover);
            this.pbxConfig.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxConfig_MouseUp);
            // 
            // pbxItem
            // 
            this.pbxItem.BackColor = System.Drawing.Color.Transparent;
            this.pbxItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxItem.Image = global::BradeLix.Properties.Resources.menu_item;
            this.pbxItem.Location = new System.Drawing.Point(521, 235);
            this.pbxItem.Name = "pbxItem";
            this.pbxItem.Size = new System.Drawing.Size(146, 123);
            this.pbxItem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxItem.TabIndex = 7;
            this.pbxItem.TabStop = false;
            this.pbxItem.MouseLeave += new System.EventHandler(this.pbxItem_MouseLeave);
            this.pbxItem.Click += new System.EventHandler(this.pbxItem_Click);
            this.pbxItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxItem_MouseDown);
            this.pbxItem.MouseHover += new System.EventHandler(this.pbxItem_MouseHover);
            this.pbxItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxItem_MouseUp);
            // 
            // pbxReport
            // 
            this.pbxReport.BackColor = System.Drawing.Color.Transparent;
            this.pbxReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxReport.Image = global::BradeLix.Properties.Resources.menu_report;
            this.pbxReport.Location = new System.Drawing.Point(521, 391);
            this.pbxReport.Name = "pbxReport";
            this.pbxReport.Size = new System.Drawing.Size(146, 123);
            this.pbxReport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxReport.TabIndex = 6;
            this.pbxReport.TabStop = false;
            this.pbxReport.MouseLeave += new System.EventHandler(this.pbxReport_MouseLeave);
            this.pbxReport.Click += new System.EventHandler(this.pbxReport_Click);
            this.pbxReport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxReport_MouseDown);
            this.pbxReport.MouseHover += new System.EventHandler(this.pbxReport_MouseHover);
            this.pbxReport.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxReport_MouseUp);
            // 
            // pbxIM
            // 
            this.pbxIM.BackColor = System.Drawing.Color.Transparent;
            this.pbxIM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxIM.Image = global::BradeLix.Properties.Resources.menu_im;
            this.pbxIM.Location = new System.Drawing.Point(321, 391);
            this.pbxIM.Name = "pbxIM";
            this.pbxIM.Size = new System.Drawing.Size(146, 123);
            this.pbxIM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxIM.TabIndex = 5;
            this.pbxIM.TabStop = false;
            this.pbxIM.MouseLeave += new System.EventHandler(this.pbxIM_MouseLeave);
            this.pbxIM.Click += new System.EventHandler(this.pbxIM_Click);
            this.pbxIM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxIM_MouseDown);
            this.pbxIM.MouseHover += new System.EventHandler(this.pbxIM_MouseHover);
            this.pbxIM.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxIM_MouseUp);
            // 
            // pbxSPM
            // 
            this.pbxSPM.BackColor = System.Drawing.Color.Transparent;
            this.pbxSPM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxSPM.Image = global::BradeLix.Properties.Resources.menu_spm;
            this.pbxSPM.Location = new System.Drawing.Point(117, 391);
            this.pbxSPM.Name = "pbxSPM";
            this.pbxSPM.Size = new System.Drawing.Size(146, 123);
            this.pbxSPM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxSPM.TabIndex = 4;
            this.pbxSPM.TabStop = false;
            this.pbxSPM.MouseLeave += new System.EventHandler(this.pbxSPM_MouseLeave);
            this.pbxSPM.Click += new System.EventHandler(this.pbxSPM_Click);
            this.pbxSPM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxSPM_MouseDown);
            this.pbxSPM.MouseHover += new System.EventHandler(this.pbxSPM_MouseHover);
            this.pbxSPM.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxSPM_MouseUp);
            // 
            // pbxPOS
            // 
            this.pbxPOS.BackColor = System.Drawing.Color.Transparent;
            this.pbxPOS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxPOS.Image = global::BradeLix.Properties.Resources.menu_pos;
            this.pbxPOS.Location = new System.Drawing.Point(117, 235);
            this.pbxPOS.Name = "pbxPOS";
            this.pbxPOS.Size = new System.Drawing.Size(146, 123);
            this.pbxPOS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxPOS.TabIndex = 3;
            this.pbxPOS.TabStop = false;
            this.pbxPOS.MouseLeave += new System.EventHandler(this.pbxPOS_MouseLeave);
            this.pbxPOS.Click += new System.EventHandler(this.pbxPOS_Click);
            this.pbxPOS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxPOS_MouseDown);
            this.pbxPOS.MouseHover += new System.EventHandler(this.pbxPOS_MouseHover);
            this.pbxPOS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxPOS_MouseUp);
            // 
            // toolTip1
            // 
            this.toolTip1.UseFading = false;
            // 
            // linkRegister
            // 
            this.linkRegister.AutoSize = true;
            this.linkRegister.BackColor = System.Drawing.Color.Transparent;
            this.linkRegister.LinkColor = System.Drawing.Color.Yellow;
            this.linkRegister.Location = new System.Drawing.Point(135, 700);
            this.linkRegister.Name = "linkRegister";
            this.linkRegister.Size = new System.Drawing.Size(129, 18);
            this.linkRegister.TabIndex = 4;
            this.linkRegister.TabStop = true;
            this.linkRegister.Text = "ลงทะเบียนโปรแกรม";
            this.toolTip1.SetToolTip(this.linkRegister, "1.) หลังจากสั่งซื้อแล้ว คลิ๊กเพื่อดูรหัสติดต่อ\r\nและแจ้งกลับมาทางอีเมล support@me" +
        "rcury-dev.example\r\n2.) เมื่อได้กุญแจถอดรหัสแล้ว คลิ๊กลงทะเบียน\r\nเพื่อป้อนกุญแจถอดร" +
        "หัส");
            this.linkRegister.Visible = false;
            this.linkRegister.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkRegister_LinkClicked);
            // 
            // linkOrder
            // 
            this.linkOrder.AutoSize = true;
            this.linkOrder.BackColor = System.Drawing.Color.Transparent;
            this.linkOrder.LinkColor = System.Drawing.Color.Lime;
            this.linkOrder.Location = new System.Drawing.Point(17, 700);
            this.linkOrder.Name = "linkOrder";
            this.linkOrder.Size = new System.Drawing.Size(98, 18);
            this.linkOrder.TabIndex = 3;
            this.linkOrder.TabStop = true;
            this.linkOrder.Text = "สั่งซื้อโปรแกรม";
            this.toolTip1.SetToolTip(this.linkOrder, "เปิดหน้าเวบเพจเพื่อสั่งซื้อโปรแกรม");
            this.linkOrder.Visible = false;
            this.linkOrder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkOrder_LinkClicked);
            // 
            // pbxLogo
            // 
            this.pbxLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbxLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxLogo.Location = new System.Drawing.Point(503, 12);
            this.pbxLogo.Name = "pbxLogo";
            this.pbxLogo.Size = new System.Drawing.Size(257, 78);
            this.pbxLogo.TabIndex = 18;
            this.pbxLogo.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxLogo, "เกี่ยวกับโปรแกรม");
            this.pbxLogo.Click += new System.EventHandler(this.pbxLogo_Click);
            // 
            // pbxVerifyLicense
            // 
            this.pbxVerifyLicense.BackColor = System.Drawing.Color.Transparent;
            this.pbxVerifyLicense.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxVerifyLicense.Image = global::BradeLix.Properties.Resources.ico_verify;
            this.pbxVerifyLicense.Location = new System.Drawing.Point(16, 193);
            this.pbxVerifyLicense.Name = "pbxVerifyLicense";
            this.pbxVerifyLicense.Size = new System.Drawing.Size(22, 22);
            this.pbxVerifyLicense.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxVerifyLicense.TabIndex = 36;
            this.pbxVerifyLicense.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxVerifyLicense, "คลิก ! เพื่อป้อนรหัสยืนยันสิทธิ์ด้วยตนเอง");
            this.pbxVerifyLicense.Click += new System.EventHandler(this.pbxVerifyLicense_Click);
            // 
            // pbxIPUpdate
            // 
            this.pbxIPUpdate.BackColor = System.Drawing.Color.Transparent;
            this.pbxIPUpdate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxIPUpdate.Image = global::BradeLix.Properties.Resources.ico_update_ip;
            this.pbxIPUpdate.Location = new System.Drawing.Point(17, 671);
            this.pbxIPUpdate.Name = "pbxIPUpdate";
            this.pbxIPUpdate.Size = new System.Drawing.Size(56, 53);
            this.pbxIPUpdate.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxIPUpdate.TabIndex = 35;
            this.pbxIPUpdate.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxIPUpdate, "ส่งค่า IP Address ใหม่ !");
            this.pbxIPUpdate.Visible = false;
            this.pbxIPUpdate.Click += new System.EventHandler(this.pbxIPUpdate_Click);
            // 
            // linkGardeRo
            // 
            this.linkGardeRo.AutoSize = true;
            this.linkGardeRo.BackColor = System.Drawing.Color.Transparent;
            this.linkGardeRo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.linkGardeRo.LinkColor = System.Drawing.Color.Gold;
            this.linkGardeRo.Location = new System.Drawing.Point(19, 86);
            this.linkGardeRo.Name = "linkGardeRo";
            this.linkGardeRo.Size = new System.Drawing.Size(222, 16);
            this.linkGardeRo.TabIndex = 126;
            this.linkGardeRo.TabStop = true;
            this.linkGardeRo.Text = "Mercury Development Limited Partnership";
            this.toolTip1.SetToolTip(this.linkGardeRo, "ผู้พัฒนาโปรแกรม");
            this.linkGardeRo.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkGardeRo_LinkClicked);
            // 
            // timerTrialVersionCheckDateTime
            // 
            this.timerTrialVersionCheckDateTime.Interval = 1800000;
            this.timerTrialVersionCheckDateTime.Tick += new System.EventHandler(this.timerTrialVersionCheckDateTime_Tick);
            // 
            // linkChangePassword
            // 
            this.linkChangePassword.AutoSize = true;
            this.linkChangePassword.BackColor = System.Drawing.Color.Transparent;
            this.linkChangePassword.Font = new System.Drawing.Font("Cordia New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.linkChangePassword.LinkColor = System.Drawing.Color.Aqua;
            this.linkChangePassword.Location = new System.Drawing.Point(641, 730);
            this.linkChangePassword.Name = "linkChangePassword";
            this.linkChangePassword.Size = new System.Drawing.Size(108, 26);
            this.linkChangePassword.TabIndex = 5;
            this.linkChangePassword.TabStop = true;
            this.linkChangePassword.Text = "เปลี่ยนรหัสผ่าน";
            this.linkChangePassword.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.linkChangePassword.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkChangePassword_LinkClicked);
            // 
            // lbTrialInfo
            // 
            this.lbTrialInfo.AutoSize = true;
            this.lbTrialInfo.BackColor = System.Drawing.Color.LemonChiffon;
            this.lbTrialInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTrialInfo.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTrialInfo.ForeColor = System.Drawing.Color.Chocolate;
            this.lbTrialInfo.Location = new System.Drawing.Point(61, 200);
            this.lbTrialInfo.Name = "lbTrialInfo";
            this.lbTrialInfo.Size = new System.Drawing.Size(35, 16);
            this.lbTrialInfo.TabIndex = 2;
            this.lbTrialInfo.Text = "Title";
            this.lbTrialInfo.Visible = false;
            // 
            // pbxExit
            // 
            this.pbxExit.BackColor = System.Drawing.Color.Transparent;
            this.pbxExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxExit.Image = global::BradeLix.Properties.Resources.menu_exit;
            this.pbxExit.Location = new System.Drawing.Point(668, 86);
            this.pbxExit.Name = "pbxExit";
            this.pbxExit.Size = new System.Drawing.Size(92, 54);
            this.pbxExit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxExit.TabIndex = 19;
            this.pbxExit.TabStop = false;
            this.pbxExit.MouseLeave += new System.EventHandler(this.pbxExit_MouseLeave);
            this.pbxExit.Click += new System.EventHandler(this.pbxExit_Click);
            this.pbxExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxExit_MouseDown);
            this.pbxExit.MouseHover += new System.EventHandler(this.pbxExit_MouseHover);
            this.pbxExit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxExit_MouseUp);
            // 
            // lbUserId
            // 
            this.lbUserId.AutoSize = true;
            this.lbUserId.BackColor = System.Drawing.Color.Transparent;
            this.lbUserId.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbUserId.ForeColor = System.Drawing.Color.White;
            this.lbUserId.Location = new System.Drawing.Point(103, 116);
            this.lbUserId.Name = "lbUserId";
            this.lbUserId.Size = new System.Drawing.Size(35, 18);
            this.lbUserId.TabIndex = 1;
            this.lbUserId.Text = "xxx";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.Gainsboro;
            this.label1.Location = new System.Drawing.Point(18, 116);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "User ID. :";
            // 
            // pbxCompanyLogo
            // 
            this.pbxCompanyLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbxCompanyLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbxCompanyLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxCompanyLogo.Image = global::BradeLix.Properties.Resources.logo___platonic_software;
            this.pbxCompanyLogo.Location = new System.Drawing.Point(22, 15);
            this.pbxCompanyLogo.Name = "pbxCompanyLogo";
            this.pbxCompanyLogo.Size = new System.Drawing.Size(264, 75);
            this.pbxCompanyLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxCompanyLogo.TabIndex = 22;
            this.pbxCompanyLogo.TabStop = false;
            this.pbxCompanyLogo.Click += new System.EventHandler(this.pbxCompanyLogo_Click);
            // 
            // pbxCRM
            // 
            this.pbxCRM.BackColor = System.Drawing.Color.Transparent;
            this.pbxCRM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxCRM.Image = global::BradeLix.Properties.Resources.menu_crm;
            this.pbxCRM.Location = new System.Drawing.Point(321, 235);
            this.pbxCRM.Name = "pbxCRM";
            this.pbxCRM.Size = new System.Drawing.Size(146, 123);
            this.pbxCRM.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxCRM.TabIndex = 23;
            this.pbxCRM.TabStop = false;
            this.pbxCRM.MouseLeave += new System.EventHandler(this.pbxCRM_MouseLeave);
            this.pbxCRM.Click += new System.EventHandler(this.pbxCRM_Click);
            this.pbxCRM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxCRM_MouseDown);
            this.pbxCRM.MouseHover += new System.EventHandler(this.pbxCRM_MouseHover);
            this.pbxCRM.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxCRM_MouseUp);
            // 
            // pbxTrialInfo
            // 
            this.pbxTrialInfo.BackColor = System.Drawing.Color.Transparent;
            this.pbxTrialInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxTrialInfo.Image = global::BradeLix.Properties.Resources.emyller_alert_size01;
            this.pbxTrialInfo.Location = new System.Drawing.Point(17, 192);
            this.pbxTrialInfo.Name = "pbxTrialInfo";
            this.pbxTrialInfo.Size = new System.Drawing.Size(35, 35);
            this.pbxTrialInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxTrialInfo.TabIndex = 25;
            this.pbxTrialInfo.TabStop = false;
            this.pbxTrialInfo.Visible = false;
            this.pbxTrialInfo.MouseLeave += new System.EventHandler(this.pbxTrialInfo_MouseLeave);
            this.pbxTrialInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxTrialInfo_MouseDown);
            this.pbxTrialInfo.MouseHover += new System.EventHandler(this.pbxTrialInfo_MouseHover);
            this.pbxTrialInfo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxTrialInfo_MouseUp);
            // 
            // pbxScProducts
            // 
            this.pbxScProducts.BackColor = System.Drawing.Color.Gainsboro;
            this.pbxScProducts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxScProducts.Image = global::BradeLix.Properties.Resources.sc_products;
            this.pbxScProducts.Location = new System.Drawing.Point(797, 225);
            this.pbxScProducts.Name = "pbxScProducts";
            this.pbxScProducts.Size = new System.Drawing.Size(197, 53);
            this.pbxScProducts.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxScProducts.TabIndex = 26;
            this.pbxScProducts.TabStop = false;
            this.pbxScProducts.MouseLeave += new System.EventHandler(this.pbxScProducts_MouseLeave);
            this.pbxScProducts.Click += new System.EventHandler(this.pbxScProducts_Click);
            this.pbxScProducts.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScProducts_MouseDown);
            this.pbxScProducts.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxScProducts_MouseUp);
            // 
            // pbxScLotInfo
            // 
            this.pbxScLotInfo.BackColor = System.Drawing.Color.Gainsboro;
            this.pbxScLotInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxScLotInfo.Image = global::BradeLix.Properties.Resources.sc_lot_info;
            this.pbxScLotInfo.Location = new System.Drawing.Point(797, 287);
            this.pbxScLotInfo.Name = "pbxScLotInfo";
            this.pbxScLotInfo.Size = new System.Drawing.Size(197, 53);
            this.pbxScLotInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxScLotInfo.TabIndex = 27;
            this.pbxScLotInfo.TabStop = false;
            this.pbxScLotInfo.MouseLeave += new System.EventHandler(this.pbxScLotInfo_MouseLeave);
            this.pbxScLotInfo.Click += new System.EventHandler(this.pbxScLotInfo_Click);
            this.pbxScLotInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScLotInfo_MouseDown);
            this.pbxScLotInfo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxScLotInfo_MouseUp);
            // 
            // pbxScCustomers
            // 
            this.pbxScCustomers.BackColor = System.Drawing.Color.Gainsboro;
            this.pbxScCustomers.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxScCustomers.Image = global::BradeLix.Properties.Resources.sc_customers;
            this.pbxScCustomers.Location = new System.Drawing.Point(797, 349);
            this.pbxScCustomers.Name = "pbxScCustomers";
            this.pbxScCustomers.Size = new System.Drawing.Size(197, 53);
            this.pbxScCustomers.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxScCustomers.TabIndex = 28;
            this.pbxScCustomers.TabStop = false;
            this.pbxScCustomers.MouseLeave += new System.EventHandler(this.pbxScCustomers_MouseLeave);
            this.pbxScCustomers.Click += new System.EventHandler(this.pbxScCustomers_Click);
            this.pbxScCustomers.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScCustomers_MouseDown);
            this.pbxScCustomers.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxScCustomers_MouseUp);
            // 
            // pbxScReportSale
            // 
            this.pbxScReportSale.BackColor = System.Drawing.Color.Gainsboro;
            this.pbxScReportSale.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxScReportSale.Image = global::BradeLix.Properties.Resources.sc_report_sale;
            this.pbxScReportSale.Location = new System.Drawing.Point(797, 411);
            this.pbxScReportSale.Name = "pbxScReportSale";
            this.pbxScReportSale.Size = new System.Drawing.Size(197, 53);
            this.pbxScReportSale.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxScReportSale.TabIndex = 29;
            this.pbxScReportSale.TabStop = false;
            this.pbxScReportSale.MouseLeave += new System.EventHandler(this.pbxScReportSale_MouseLeave);
            this.pbxScReportSale.Click += new System.EventHandler(this.pbxScReportSale_Click);
            this.pbxScReportSale.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScReportSale_MouseDown);
            this.pbxScReportSale.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxScReportSale_MouseUp);
            // 
            // pbxScReportPur
            // 
            this.pbxScReportPur.BackColor = System.Drawing.Color.Gainsboro;
            this.pbxScReportPur.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxScReportPur.Image = global::BradeLix.Properties.Resources.sc_report_pur;
            this.pbxScReportPur.Location = new System.Drawing.Point(797, 471);
            this.pbxScReportPur.Name = "pbxScReportPur";
            this.pbxScReportPur.Size = new System.Drawing.Size(197, 53);
            this.pbxScReportPur.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxScReportPur.TabIndex = 30;
            this.pbxScReportPur.TabStop = false;
            this.pbxScReportPur.MouseLeave += new System.EventHandler(this.pbxScReportPur_MouseLeave);
            this.pbxScReportPur.Click += new System.EventHandler(this.pbxScReportPur_Click);
            this.pbxScReportPur.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScReportPur_MouseDown);
            this.pbxScReportPur.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxScReportPur_MouseUp);
            // 
            // pbxScReportInv
            // 
            this.pbxScReportInv.BackColor = System.Drawing.Color.Gainsboro;
            this.pbxScReportInv.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxScReportInv.Image = global::BradeLix.Properties.Resources.sc_report_inv;
            this.pbxScReportInv.Location = new System.Drawing.Point(797, 533);
            this.pbxScReportInv.Name = "pbxScReportInv";
            this.pbxScReportInv.Size = new System.Drawing.Size(197, 53);
            this.pbxScReportInv.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxScReportInv.TabIndex = 31;
            this.pbxScReportInv.TabStop = false;
            this.pbxScReportInv.MouseLeave += new System.EventHandler(this.pbxScReportInv_MouseLeave);
            this.pbxScReportInv.Click += new System.EventHandler(this.pbxScReportInv_Click);
            this.pbxScReportInv.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScReportInv_MouseDown);
            this.pbxScReportInv.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxScReportInv_MouseUp);
            // 
            // pbxScReportItem
            // 
            this.pbxScReportItem.BackColor = System.Drawing.Color.Gainsboro;
            this.pbxScReportItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxScReportItem.Image = global::BradeLix.Properties.Resources.sc_report_item;
            this.pbxScReportItem.Location = new System.Drawing.Point(797, 595);
            this.pbxScReportItem.Name = "pbxScReportItem";
            this.pbxScReportItem.Size = new System.Drawing.Size(197, 53);
            this.pbxScReportItem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxScReportItem.TabIndex = 32;
            this.pbxScReportItem.TabStop = false;
            this.pbxScReportItem.MouseLeave += new System.EventHandler(this.pbxScReportItem_MouseLeave);
            this.pbxScReportItem.Click += new System.EventHandler(this.pbxScReportItem_Click);
            this.pbxScReportItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScReportItem_MouseDown);
            this.pbxScReportItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxScReportItem_MouseUp);
            // 
            // pbxScReportFinance
            // 
            this.pbxScReportFinance.BackColor = System.Drawing.Color.Gainsboro;
            this.pbxScReportFinance.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxScReportFinance.Image = global::BradeLix.Properties.Resources.sc_report_finance;
            this.pbxScReportFinance.Location = new System.Drawing.Point(797, 657);
            this.pbxScReportFinance.Name = "pbxScReportFinance";
            this.pbxScReportFinance.Size = new System.Drawing.Size(197, 53);
            this.pbxScReportFinance.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxScReportFinance.TabIndex = 33;
            this.pbxScReportFinance.TabStop = false;
            this.pbxScReportFinance.MouseLeave += new System.EventHandler(this.pbxScReportFinance_MouseLeave);
            this.pbxScReportFinance.Click += new System.EventHandler(this.pbxScReportFinance_Click);
            this.pbxScReportFinance.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxScReportFinance_MouseDown);
            this.pbxScReportFinance.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbxScReportFinance_MouseUp);
            // 
            // llbChangeUser
            // 
            this.llbChangeUser.AutoSize = true;
            this.llbChangeUser.BackColor = System.Drawing.Color.Transparent;
            this.llbChangeUser.Font = new System.Drawing.Font("Cordia New", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.llbChangeUser.LinkColor = System.Drawing.Color.Cyan;
            this.llbChangeUser.Location = new System.Drawing.Point(228, 112);
            this.llbChangeUser.Name = "llbChangeUser";
            this.llbChangeUser.Size = new System.Drawing.Size(75, 29);
            this.llbChangeUser.TabIndex = 34;
            this.llbChangeUser.TabStop = true;
            this.llbChangeUser.Text = "เปลี่ยนผู้ใช้";
            this.llbChangeUser.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llbChangeUser_LinkClicked);
            // 
            // timerIServiceUpdateIpAddress
            // 
            this.timerIServiceUpdateIpAddress.Interval = 1800000;
            this.timerIServiceUpdateIpAddress.Tick += new System.EventHandler(this.timerIServiceUpdateIpAddress_Tick);
            // 
            // lbVerifyLicense
            // 
            this.lbVerifyLicense.AutoSize = true;
            this.lbVerifyLicense.BackColor = System.Drawing.Color.Transparent;
            this.lbVerifyLicense.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbVerifyLicense.ForeColor = System.Drawing.Color.DimGray;
            this.lbVerifyLicense.Location = new System.Drawing.Point(41, 197);
            this.lbVerifyLicense.Name = "lbVerifyLicense";
            this.lbVerifyLicense.Size = new System.Drawing.Size(164, 14);
            this.lbVerifyLicense.TabIndex = 37;
            this.lbVerifyLicense.Text = "กรุณาเชื่อมต่ออินเทอร์เนตภายใน";
            // 
            // timerReadVerificationCode
            // 
            this.timerReadVerificationCode.Interval = 3600000;
            this.timerReadVerificationCode.Tick += new System.EventHandler(this.timerReadVerificationCode_Tick);
            // 
            // timerRequestVerificationCode
            // 
            this.timerRequestVerificationCode.Interval = 3600000;
            this.timerRequestVerificationCode.Tick += new System.EventHandler(this.timerRequestVerificationCode_Tick);
            // 
            // pbxShopLogo
            // 
            this.pbxShopLogo.BackColor = System.Drawing.Color.Transparent;
            this.pbxShopLogo.Cursor = System.Windows.Forms.Cursors.Default;
            this.pbxShopLogo.Location = new System.Drawing.Point(256, 15);
            this.pbxShopLogo.Name = "pbxShopLogo";
            this.pbxShopLogo.Size = new System.Drawing.Size(241, 65);
            this.pbxShopLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxShopLogo.TabIndex = 125;
            this.pbxShopLogo.TabStop = false;
            // 
            // timerReadVerificationCodeDelay
            // 
            this.timerReadVerificationCodeDelay.Interval = 360000;
            this.timerReadVerificationCodeDelay.Tick += new System.EventHandler(this.timerReadVerificationCodeDelay_Tick);
            // 
            // MainMenu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = global::BradeLix.Properties.Resources.BG_MainMenu01;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(1024, 764);
            this.ControlBox = false;
            this.Controls.Add(this.linkGardeRo);
            this.Controls.Add(this.pbxCompanyLogo);
            this.Controls.Add(this.pbxShopLogo);
            this.Controls.Add(this.lbVerifyLicense);
            this.Controls.Add(this.pbxVerifyLicense);
            this.Controls.Add(this.pbxIPUpdate);
            this.Controls.Add(this.llbChangeUser);
            this.Controls.Add(this.pbxScReportFinance);
            this.Controls.Add(this.pbxScReportItem);
            this.Controls.Add(this.pbxScReportInv);
            this.Controls.Add(this.pbxScReportPur);
            this.Controls.Add(this.pbxScReportSale);
            this.Controls.Add(this.pbxScCustomers);
            this.Controls.Add(this.pbxScLotInfo);
            this.Controls.Add(this.pbxScProducts);
            this.Controls.Add(this.pbxTrialInfo);
            this.Controls.Add(this.pbxCRM);
            this.Controls.Add(this.lbUserId);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pbxExit);
            this.Controls.Add(this.pbxLogo);
            this.Controls.Add(this.lbTrialInfo);
            this.Controls.Add(this.linkRegister);
            this.Controls.Add(this.linkOrder);
            this.Controls.Add(this.linkChangePassword);
            this.Controls.Add(this.pbxHelp);
            this.Controls.Add(this.pbxBackup);
            this.Controls.Add(this.pbxConfig);
            this.Controls.Add(this.pbxItem);
            this.Controls.Add(this.pbxReport);
            this.Controls.Add(this.pbxIM);
            this.Controls.Add(this.pbxSPM);
            this.Controls.Add(this.pbxPOS);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainMenu";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.MainMenu_Load);
            this.Shown += new System.EventHandler(this.MainMenu_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainMenu_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbxHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSPM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxVerifyLicense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIPUpdate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCompanyLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCRM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxTrialInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScProducts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScLotInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScCustomers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScReportSale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScReportPur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScReportInv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScReportItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxScReportFinance)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxShopLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pbxPOS;
        private System.Windows.Forms.PictureBox pbxSPM;
        private System.Windows.Forms.PictureBox pbxIM;
        private System.Windows.Forms.PictureBox pbxReport;
        private System.Windows.Forms.PictureBox pbxHelp;
        private System.Windows.Forms.PictureBox pbxBackup;
        private System.Windows.Forms.PictureBox pbxConfig;
        private System.Windows.Forms.PictureBox pbxItem;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Timer timerTrialVersionCheckDateTime;
        private System.Windows.Forms.LinkLabel linkRegister;
        private System.Windows.Forms.LinkLabel linkOrder;
        private System.Windows.Forms.LinkLabel linkChangePassword;
        private System.Windows.Forms.Label lbTrialInfo;
        private System.Windows.Forms.PictureBox pbxLogo;
        private System.Windows.Forms.PictureBox pbxExit;
        private System.Windows.Forms.Label lbUserId;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pbxCompanyLogo;
        private System.Windows.Forms.PictureBox pbxCRM;
        private System.Windows.Forms.PictureBox pbxTrialInfo;
        private System.Windows.Forms.PictureBox pbxScProducts;
        private System.Windows.Forms.PictureBox pbxScLotInfo;
        private System.Windows.Forms.PictureBox pbxScCustomers;
        private System.Windows.Forms.PictureBox pbxScReportSale;
        private System.Windows.Forms.PictureBox pbxScReportPur;
        private System.Windows.Forms.PictureBox pbxScReportInv;
        private System.Windows.Forms.PictureBox pbxScReportItem;
        private System.Windows.Forms.PictureBox pbxScReportFinance;
        private System.Windows.Forms.LinkLabel llbChangeUser;
        private System.Windows.Forms.Timer timerIServiceUpdateIpAddress;
        private System.Windows.Forms.PictureBox pbxIPUpdate;
        private System.Windows.Forms.PictureBox pbxVerifyLicense;
        private System.Windows.Forms.Label lbVerifyLicense;
        private System.Windows.Forms.Timer timerReadVerificationCode;
        private System.Windows.Forms.Timer timerRequestVerificationCode;
        private System.Windows.Forms.PictureBox pbxShopLogo;
        private System.Windows.Forms.LinkLabel linkGardeRo;
        private System.Windows.Forms.Timer timerReadVerificationCodeDelay;
    }
}

#pragma warning restore 1591
