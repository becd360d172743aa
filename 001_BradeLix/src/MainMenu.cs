/*
 * Runs the application's startup checks and then acts as the hub between its module forms. Load
 * checks, in turn, the database engine (Standard edition), the registered or trial license and the
 * database version; start_program then registers this machine as a client, repairs the schema and
 * shows the sign-in modally. A valid sign-in creates the nine module forms, routes their events
 * back to handlers here and shows the menu. From then on, switching pages mostly means stopping
 * the alert panel and backup timer of the form being left, hiding it, and starting them on the
 * form shown. Each Application.Exit call in this class is preceded by CloseImageServer, and exits
 * from the menu or a module pass through an optional backup.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Threading;
using System.Globalization;
using System.Xml;

namespace BradeLix
{
    /// <summary>
    /// Main menu interface for user
    /// </summary>
    public partial class MainMenu : UI_FORM_BASE_DB
    {
        /// <summary>
        /// Set only by ui_signin_LoginValid. After the sign-in dialog returns, start_program reads
        /// it to tell a real sign-in apart from a dialog closed by Exit. main_guide shows its
        /// guides only when it is true.
        /// </summary>
        bool isLogOnSuccess = false;

        /// <summary>
        /// main_guide resets this to true on each call. A guide handler that moves the user to
        /// another form sets it to false, so guides still pending in that same call do not open
        /// over the form the user was just sent to.
        /// </summary>
        bool doNextGuide = true;

        /// <summary>
        /// CloseImageServer is called on it just before each Application.Exit in this class;
        /// start_program also shows and disposes it on some paths.
        /// </summary>
        NET_WebService imageServer = new NET_WebService();

        /// <summary>
        /// Its events are wired in the constructor. Load disposes it for a Registered copy.
        /// Otherwise it stays alive for the trial-expiry path, the unlicensed path and the register
        /// link. start_program makes that link visible only for Trial copies, so the link never
        /// reaches the disposed instance.
        /// </summary>
        form_Register regForm = new form_Register();
        /// <summary>
        /// Used only to create a new database by restoring the setup backup when none exists. Load
        /// disposes it once start_program has returned or the restore dialog has closed.
        /// </summary>
        form_BackupProcess form_backupProcess = new form_BackupProcess();

        /// <summary>
        /// The constructor wires its three events. On first start, start_program shows it with
        /// ShowDialog; after a logout it is shown with Show. Its Modal property therefore tells the
        /// handlers which of the two situations they are in.
        /// </summary>
        UI_LogIn ui_login = new UI_LogIn();
        /// <summary>
        /// Shown during ui_signin_LoginValid with a range of 0 to 12 and hidden again at the end of
        /// that method.
        /// </summary>
        form_Progress frmProgress = new form_Progress();

        /// <summary>
        /// The nine module forms stay null until the first successful sign-in, when
        /// ui_signin_LoginValid creates and wires them. A logout closes and disposes all nine, and
        /// the next sign-in creates new ones, so the handlers that use them only run while a user
        /// is signed in.
        /// </summary>
        FormPOS frmPOS;
        FormCRM frmCRM;
        FormSPM frmSPM;
        FormIM frmIM;
        FormReport frmReport;
        FormItem frmItem;
        FormConfig frmConfig;
        FormDataMgr frmDataMgr;
        FormHelp frmHelp;

        /// <summary>
        /// Counts failed sign-ins. This class only ever increments it and never resets it. At 3 the
        /// sign-in closes and the program ends.
        /// </summary>
        int verifyCounter = 0;

        /// <summary>
        /// Set in Load when the trial or license check fails. The last step of Load then closes the
        /// image server and exits.
        /// </summary>
        bool systemFailed = false;

        /// <summary>
        /// Auto-backup panel. It is added to the form at each sign-in. Its timer runs while the
        /// main menu is in front and is switched off when another form takes over.
        /// </summary>
        CTL_AutoBackup ctl_autoBackup = new CTL_AutoBackup();
        /// <summary>
        /// Alert panel. It is switched through InfoAlertOn and InfoAlertOff, and its purchase-order
        /// link opens the purchasing form's order page.
        /// </summary>
        CTL_InfoAlert ctl_info_alert = new CTL_InfoAlert();

        /// <summary>
        /// Set to true once the restore path has run start_program to its end.
        /// </summary>
        bool isDbSetupCompleted = false;

        /// <summary>
        /// Builds the controls, clips the window shape, picks the edition logo and wires the
        /// sign-in and registration events. No database or license work happens here; that starts
        /// in Load.
        /// </summary>
        public MainMenu()
        {
            InitializeComponent();
            // Clips the borderless window to a rounded rectangle. With the designer's 1024 by 764
            // size and a 60 by 60 corner ellipse, each corner is rounded with a radius of about 30
            // pixels, and clicks in the cut-off corners do not reach the form.
            this.Region = Region.FromHrgn(CreateRoundRectRgn(0, 0, this.Width, this.Height, 60, 60));

            // Choose Logo
            if (APP_Config.Edition == ApplicationEdition.Standard)
                pbxLogo.Image = Properties.Resources.logo_pharmasys_standard;
            else
                pbxLogo.Image = Properties.Resources.logo_pharmasys_client;

            // ToolTip Text
            toolTip1.SetToolTip(pbxCompanyLogo, APP_Config.WebSite);

            // Raise LoginLiquidator
            ui_login.LoginValid += new LoginValidHandler(ui_signin_LoginValid);
            // The sign-in handlers must be wired before Load runs, because start_program shows the
            // sign-in from inside Load and only these handlers move the program past it.
            ui_login.LoginInvalid += new LoginInvalidHandler(ui_signin_LoginInvalid);
            ui_login.ApplicationClose += new ApplicationCloseHandler(ui_login_ApplicationClose);

            // Raise RegisterForm
            regForm.RegisterValid += new RegisterValidHandler(regForm_RegisterValid);
            // RegisterClose exits the program. RegisterValid may first build the database, and
            // then always asks for a restart and exits, so a registration never continues into the
            // menu in the same run.
            regForm.RegisterClose += new RegisterCloseHandler(regForm_RegisterClose);
        }
        #region ฟอร์มหลัก
        /// <summary>
        /// Decides whether the program may start. For the Standard edition it first makes sure
        /// PostgreSQL is installed. It then checks the license, either the registered verification
        /// code or the trial days, and then the database: reachable, present and of the same
        /// version as the program. Only after all of these does start_program show the sign-in.
        /// Each failure shows a message and exits.
        /// </summary>
        private void MainMenu_Load(object sender, EventArgs e)
        {
            // Hidden first, so the empty menu is not on screen during the checks, dialogs and
            // sign-in. ui_signin_LoginValid shows it later.
            this.Hide();

            // Standard Edition : Check PostgreSQL is installed ?
            bool justInstallPostgreSQL = false;
            // Only the Standard edition installs and runs its own PostgreSQL, so only it runs the
            // install check.
            if (APP_Config.Edition == ApplicationEdition.Standard)
            {
                // When no PostgreSQL location is found, a silent install is tried. Success shows a
                // notice and continues with the license check; failure shows the installer's error
                // text and exits.
                if (!UTIL_Database.GetDatabaseSystemLocation().Found)
                {
                    if (UTIL_Database.PostgreSQL_SilentInstall())
                    {
                        justInstallPostgreSQL = true;
                        MessageBox.Show("การติดตั้งระบบจัดการฐานข้อมูล PostgreSQL เสร็จสมบูรณ์", APP_Config.ProductName,
                             MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        // A box with only an OK button returns OK however it is closed, so this
                        // branch always exits. The same MessageBox-then-exit pattern guards every
                        // other fatal case in Load.
                        if (MessageBox.Show(UTIL_Database.PostgreSQL_SilentInstallErrorMessage,
                            APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                        {
                            imageServer.CloseImageServer();
                            Application.Exit();
                            return;
                        }
                    }
                }
            }

            // Trial Version (Licensed) ?
            if (License.TestLicense())
            {
                // Becomes true only when the registered code or the trial period allows use. While
                // it stays false, the database checks below are skipped and Load ends the program
                // through systemFailed.
                bool isAppVerifyOk = false;

                // Registered Version ?
                if (APP_Config.ProgramRegistryVersion == RegistryVersion.Registered)
                {
                    // A registered copy never registers again, and the register link stays hidden
                    // for any copy that is not Trial, so the dialog can be released here.
                    regForm.Dispose();

                    // Connectivity decides whether the server is contacted now. It also picks the
                    // wording of any license message shown below.
                    bool isInternetConnected = UTIL_Network.TestNetworkConnection();

                    if (isInternetConnected)
                    {
                        // The two registry dates record the last day a verification code was taken
                        // from the server and the last day a request was accepted. Comparing each
                        // with today limits each server call to once per calendar day.
                        DateTime lastVerifyRequestDate = UTIL_Registry.GetLastVerifyRequestDate();
                        DateTime lastVerifyReadDate    = UTIL_Registry.GetLastVerifyReadDate();

                        // Read verify code from server
                        if (DateTime.Today.Date > lastVerifyReadDate)
                        {
                            // ต่อเน็ทครั้งแรกในวันใหม่ หรือ มีการร้องขอการอนุญาติ
                            // กรุณาอ่านเชคโค้ด
                            ReadVerificationCode();
                        }
                        // The read runs before the request, so a code the server has already
                        // issued is stored before VerifyLicenseFromRegistry checks it. Example: if
                        // both dates are yesterday, both calls run today; once each succeeds and
                        // stores today, neither runs again until tomorrow.
                        if (DateTime.Today.Date > lastVerifyRequestDate)
                        {
                            // ควรส่งคำขอ เนื่องจากเป็นการต่อเน็ทรอบแรกในวันใหม่ และ มีบันทึก verify code ไว้แล้ว
                            SendRequestVerificationCode();
                        }
                    }

                    // Runs even when offline, because it checks only the code stored in the
                    // registry. A code read just above therefore takes effect in this same launch.
                    isAppVerifyOk = VerifyLicenseFromRegistry(isInternetConnected);
                }
                // Trial Version
                else
                {
                    // Every state other than Registered has no verification code, so the code
                    // status icon and its label are hidden.
                    pbxVerifyLicense.Visible = false;
                    lbVerifyLicense.Visible  = false;

                    // Allow to use commercial application before expired
                    try
                    {
                        // The last recorded access time is parsed with en-GB rules, day before
                        // month. A value that does not parse throws and lands in the catch below,
                        // which treats it the same as a clock set backwards.
                        DateTime LastAccessDateTime = Convert.ToDateTime(
                            License.GetLastDateTimeString(), new CultureInfo("en-GB"));

                        // System Time is right ?
                        if (DateTime.Now > LastAccessDateTime)
                        {
                            // Reached only when the current time is later than the last recorded
                            // access, so the clock has not been set back. Any positive remainder
                            // allows the start: for example, 0.3 days left still opens. Zero or
                            // less shows the expiry notice and the registration dialog, and
                            // isAppVerifyOk stays false.
                            if (License.GetLeftDays().TotalDays > 0)
                            {
                                isAppVerifyOk = true;

                                // Records the new access time, so the next launch's clock check
                                // compares against this moment. This runs only for the actual
                                // Trial registry state.
                                if (APP_Config.ProgramRegistryVersion == RegistryVersion.Trial)
                                    License.TrialVersionRecordLastDateTime(false);
                            }
                            else
                            {
                                if (MessageBox.Show("สิ้นสุดระยะเวลาทดลองใช้งาน 30 วัน !\n" +
                                "เมื่อท่านสั่งซื้อและป้อน Key code แล้ว ท่านสามารถใช้ฐานข้อมูลเดิมต่อไปได้.",
                                "สิ้นสุดระยะเวลาทดลองใช้งาน 30 วัน !", MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                                {
                                    // Offers key entry after expiry. isAppVerifyOk is not changed
                                    // afterwards, so Load still ends through systemFailed unless
                                    // the dialog's own events have already ended the program.
                                    regForm.ShowDialog();
                                }
                            }
                        }
                        else
                        {
                            // The clock reads earlier than the last recorded access, so the
                            // program refuses to run.
                            if (MessageBox.Show("ระบบเวลาไม่ถูกต้อง !\n" +
                            "โปรแกรมไม่สามารถทำงานได้.",
                            APP_Config.GetShortTitleBarText(), MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                            {
                                systemFailed = true;
                            }
                        }
                    }
                    // Internal Error ...
                    catch
                    {                        
                        // A date that fails to parse, or any other failure in the block above,
                        // gives the same clock message and the same outcome.
                        if (MessageBox.Show("ระบบเวลาไม่ถูกต้อง !\n" +
                            "โปรแกรมไม่สามารถทำงานได้.",
                            APP_Config.GetShortTitleBarText(), MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                        {
                            systemFailed = true;
                        }
                    }
                }

                // The database checks differ by edition. Each path ends either in start_program or
                // in an exit.
                if (isAppVerifyOk)
                {
                    // Standard Edition : Is PostgreSQL Service Started ?
                    if (APP_Config.Edition == ApplicationEdition.Standard)
                    {
                        // TestSystemDbAccess checks that the engine answers, and
                        // TestApplicationDbAccess checks that this program's database exists. Only
                        // when both succeed are the stored version and the program version
                        // compared.
                        if (UTIL_Database.TestSystemDbAccess() == DatabaseAccessResult.Success)
                        {
                            // Check database version
                            if (UTIL_Database.TestApplicationDbAccess() == DatabaseAccessResult.Success)
                            {
                                // Opens a connection only long enough to read the version string
                                // stored in the database.
                                UTIL_System sys = new UTIL_System();
                                sys.Connection = NewDbConnection();
                                sys.dbOpen();
                                string database_version = sys.GetDatabaseVersion();
                                sys.dbClose();

                                // Both versions are turned into integers so they can be compared
                                // with > and <. Example: if the program maps to a higher number
                                // than the database, the database is older and must be upgraded
                                // first. If lower, the database belongs to a newer program. Only
                                // equal values go on to the sign-in.
                                int int_db_version   = UTIL_System.VersionStringToInteger(database_version);
                                int int_prog_version = UTIL_System.VersionStringToInteger(APP_Config.ProductVersion);

                                // ซ้ายมือ มากกว่า โปรแกรม แปลว่าฐานข้อมูลเก่า
                                if (int_prog_version > int_db_version)
                                {
                                    string[] str_alert = { "ฐานข้อมูลเป็นเวอร์ชันเก่า (version ", database_version, ")", Environment.NewLine,
                                                               "ไม่สอดคล้องกับเวอร์ชันของโปรแกรม (version ",
                                                               APP_Config.ProductVersion, ")", Environment.NewLine, Environment.NewLine,
                                                               "จะต้องดำเนินการอัปเกรดโปรแกรมด้วยโปรแกรม PharmaSys ",
                                                               APP_Config.ProductVersion, " Database Upgrade ก่อน จึงจะใช้งานต่อไปได้" };
                                    if (MessageBox.Show(string.Concat(str_alert), APP_Config.CaptionWarning, MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning) == DialogResult.OK)
                                    {
                                        imageServer.CloseImageServer();
                                        Application.Exit();
                                        return;
                                    }
                                }
                                // ซ้ายมือ น้อยกว่า โปรแกรม แปลว่าฐานข้อมูลใหม่
                                else if (int_prog_version < int_db_version)
                                {
                                    string[] str_alert = { "ฐานข้อมูลเป็นเวอร์ชัน ", database_version, " ซึ่งใหม่กว่าเวอร์ชันของโปรแกรม (", 
                                                               APP_Config.ProductVersion, ")", Environment.NewLine, 
                                                               "ต้องดำเนินการติดตั้งโปรแกรมเวอร์ชัน ", database_version, " จึงจะใช้งานได้" };
                                    if (MessageBox.Show(string.Concat(str_alert), APP_Config.CaptionWarning, MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning) == DialogResult.OK)
                                    {
                                        imageServer.CloseImageServer();
                                        Application.Exit();
                                        return;
                                    }
                                }
                                else
                                {
                                    // The versions match, so the sign-in is shown. This call
                                    // returns only after the sign-in dialog has closed.
                                    start_program();
                                    // don't forget !
                                    form_backupProcess.Dispose();
                                }
                            }
                            else
                            {
                                // Check previous version ...
                                if (UTIL_Database.TestPharmaSys3DbAccess() == DatabaseAccessResult.Success)
                                {
                                    // No current database was found. Databases of two earlier
                                    // generations are looked for, the newer first, and finding
                                    // either one ends the program with an upgrade notice.
                                    if (MessageBox.Show(
                                        "พบฐานข้อมูลของเวอร์ชันเก่า (PharmaSys 3) !" + Environment.NewLine +
                                        "กรุณารันโปรแกรม PharmaSys Database Upgrade เพื่ออัปเกรดฐานข้อมูลหลังจากที่โปรแกรมนี้ปิดตัวลง",
                                        APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                                    {
                                        // EXIT PROGRAM !
                                        imageServer.CloseImageServer();
                                        Application.Exit();
                                        return;
                                    }
                                }
                                else
                                {   // Check previous version ...
                                    if (UTIL_Database.TestPharmaSys2DbAccess() == DatabaseAccessResult.Success)
                                    {
                                        if (MessageBox.Show(
                                            "พบฐานข้อมูลของเวอร์ชันเก่า (PharmaSys 2) !" + Environment.NewLine +
                                            "กรุณารันโปรแกรม PharmaSys Database Upgrade เพื่ออัปเกรดฐานข้อมูลหลังจากที่โปรแกรมนี้ปิดตัวลง",
                                            APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                                        {
                                            // EXIT PROGRAM !
                                            imageServer.CloseImageServer();
                                            Application.Exit();
                                            return;
                                        }
                                    }
                                    else
                                    {   // Not found both version ...
                                        // No database of any generation was found. Yes creates one
                                        // from the bundled setup backup; No exits without touching
                                        // anything.
                                        if (MessageBox.Show("ไม่พบฐานข้อมูลสำหรับ" + APP_Config.GetShortTitleBarText() + Environment.NewLine +
                                                "ต้องการให้สร้างฐานข้อมูลขึ้นใหม่ในขณะนี้หรือไม่ ?",
                                                APP_Config.CaptionWarning, MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                        {
                                            // Configures a restore into a newly created database,
                                            // with no backup taken first, from the setup file in
                                            // the dbsetup folder.
                                            form_backupProcess.DbAction = DatabaseAction.Restore;
                                            form_backupProcess.DoBackupFirst = false;
                                            form_backupProcess.CreateNewDatabase = true;
                                            // The folder is built from the process's current
                                            // working directory, which depends on how the program
                                            // was launched.
                                            form_backupProcess.BackupDirectory = Directory.GetCurrentDirectory() + @"\dbsetup";
                                            form_backupProcess.BackupFileName = APP_Config.OriginalDatabaseBackupFileName;

                                            // When the restore window closes after success,
                                            // form_backupProcess_RestoreCloseCompleted runs
                                            // start_program. The sign-in therefore opens while
                                            // this ShowDialog is still on the stack. A connection
                                            // error exits instead.
                                            form_backupProcess.RestoreCloseCompleted += new RestoreCloseCompletedHandler(form_backupProcess_RestoreCloseCompleted);
                                            form_backupProcess.ConnectionError += new ConnectionErrorHandler(form_backupProcess_ConnectionError);
                                            form_backupProcess.ShowDialog();
                                            // Advanced with cancellation : don't forget !
                                            form_backupProcess.Dispose();
                                        }
                                        else  // ไม่สร้างฐานข้อมูลใหม่ แปลว่าทำการติดตั้งโปรแกรมเพื่อใช้ข้อมูลเดิม
                                        {
                                            imageServer.CloseImageServer();
                                            Application.Exit();
                                            return;
                                        }
                                    } // End of: check previous version
                                } // End of: check current version                                
                            }
                        }
                        else
                        {
                            // The engine did not answer. The message asks the user to start the
                            // database service and gives the support address, then the program
                            // exits.
                            string[] str = { "ไม่สามารถติดต่อระบบจัดการฐานข้อมูล PosgreSQL ได้ !",
                                           Environment.NewLine,
                                           "เป็นไปได้ว่า Service ของระบบจัดการฐานข้อมูล PosgreSQL หยุดทำงาน",
                                           Environment.NewLine,
                                           "กรุณาเข้าสู่ Services ของ Windows เพื่อเปิดการทำงานของ PostgreSQL อีกครั้งหนึ่ง",
                                           Environment.NewLine,
                                           "หากพบปัญหากรุณาติดต่อ ", APP_Config.Email_Support };
                            if (MessageBox.Show(string.Concat(str), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error) == DialogResult.OK)
                            {
                                imageServer.CloseImageServer();
                                Application.Exit();
                                return;
                            }
                        }

                    }
                    // Client/Server & Medium Version (3-Tier) : Is the database accessable ...
                    else
                    {
                        // Editions without a local engine. The system database must answer, and a
                        // missing application database ends the program; unlike the Standard
                        // edition, there is no option to create it.
                        if (UTIL_Database.TestSystemDbAccess() == DatabaseAccessResult.Success)
                        {
                            // With the correct system database ...
                            if (UTIL_Database.TestApplicationDbAccess() == DatabaseAccessResult.Success)
                            {
                                start_program();
                                // don't forget !
                                form_backupProcess.Dispose();
                            }
                            else
                            {
                                if (MessageBox.Show("ไม่พบฐานข้อมูลสำหรับ" + APP_Config.GetShortTitleBarText() + Environment.NewLine +
                                        "ไม่สามารถดำเนินการต่อได้ !",
                                        APP_Config.CaptionWarning, MessageBoxButtons.OK,
                                        MessageBoxIcon.Warning) == DialogResult.OK)
                                {
                                    imageServer.CloseImageServer();
                                    Application.Exit();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // The server cannot be reached. The host dialog lets the user change
                            // the connection. A successful change asks for a restart and exits,
                            // and closing the dialog also exits.
                            form_ChangeDbHost frmChangeDbHost = new form_ChangeDbHost();
                            frmChangeDbHost.DbConnectionInfo_ChangeSuccess += new DbConnectionInfo_ChangeSuccessHandler(
                                frmChangeDbHost_DbConnectionInfo_ChangeSuccess);
                            frmChangeDbHost.ApplicationClose += new ApplicationCloseHandler(frmChangeDbHost_ApplicationClose);
                            frmChangeDbHost.ShowDialog();
                        }
                    }

                }
                else
                {
                    // Reached when the registered check returned false, or the trial has expired
                    // or failed its clock check.
                    systemFailed = true;
                }

            }
            // Trial Version ...
            else
            {
                regForm.ShowDialog();
            }

            // Checked last, so the license branches above only need to set the flag. The exit runs
            // after their dialogs have been answered.
            if (systemFailed)
            {
                imageServer.CloseImageServer();
                Application.Exit();
            }
        }

        /// <summary>
        /// Shows the shop's own logo in place of the company logo when a shop logo file name is
        /// stored, and the company logo otherwise. The linkGardeRo link is visible only together
        /// with a shop logo.
        /// </summary>
        private void RenderShopLogo()
        {
            DTO_Shop objShop = new DTO_Shop();
            objShop.Connection = NewDbConnection();
            objShop.dbOpen();

            string shopLogo = objShop.GetLogo0FileName(); 
            // An empty file name means no shop logo is set.
            if (shopLogo != string.Empty)
            {
                UTIL_Image.ImageRender(ref pbxShopLogo, "logo", shopLogo, Properties.Resources.pic_no_image);
                // The box takes the width UTIL_Image reports after rendering and keeps its height,
                // then moves to x 22, where the company logo sits. Example: a render 180 pixels
                // wide gives a box 180 by 65 at (22, 15).
                pbxShopLogo.Size = new Size(UTIL_Image.FinalImageSize.Width, pbxShopLogo.Height);
                pbxShopLogo.Location = new Point(22, pbxShopLogo.Location.Y);

                pbxCompanyLogo.Visible = false;
                pbxShopLogo.Visible    = true;
                linkGardeRo.Visible = true;
            }
            else
            {
                pbxCompanyLogo.Visible = true;
                pbxShopLogo.Visible    = false;
                linkGardeRo.Visible = false;
            }

            objShop.dbClose();
        }

        /// <summary>
        /// Runs when the form is shown, to render the shop logo and start the guides. Returning to
        /// the menu through ShowMenuItem repeats both steps.
        /// </summary>
        private void MainMenu_Shown(object sender, EventArgs e)
        {
            // Display Shop Logo
            RenderShopLogo();
            main_guide();
        }

        /// <summary>
        /// The backup window could not connect, so the program marks this copy offline and exits
        /// without further prompts.
        /// </summary>
        private void form_backupProcess_ConnectionError()
        {
            imageServer.CloseImageServer();
            UTIL_iService.UpdateOnlineStatus(false);
            Application.Exit();
        }

        private void form_backupProcess_RestoreCloseCompleted()
        {
            // The restore window is disposed once its ShowDialog has returned (MainMenu_Load), not
            // here: this runs from its Close while that ShowDialog still runs, and disposing it
            // here would make the sign-in below return at once.

            // Perform next action ...
            start_program();

            isDbSetupCompleted = true;
        }
        private void form_backupProcess_RestoreCloseCompleted_fromRegister()
        {
        }

        /// <summary>
        /// The new connection details are only used after a fresh start, so the program exits after
        /// this notice.
        /// </summary>
        private void frmChangeDbHost_DbConnectionInfo_ChangeSuccess()
        {
            if (MessageBox.Show("การแก้ไขหมายเลขไอพีสำหรับการเข้าถึงฐานข้อมูลเสร็จสมบูรณ์ !" + Environment.NewLine + Environment.NewLine +
                "โปรแกรมจะปิดตัวลง กรุณาเปิดโปรแกรมอีกครั้งหนึ่ง", APP_Config.GetShortTitleBarText(), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.OK)
            {
                imageServer.CloseImageServer();
                Application.Exit();
            }
        }

        /// <summary>
        /// Closing the registration dialog without registering ends the program.
        /// </summary>
        private void regForm_RegisterClose()
        {
            imageServer.CloseImageServer();
            Application.Exit();
        }

        /// <summary>
        /// After a successful registration, the Standard edition makes sure a database exists. If
        /// the program's database is missing and no older one is found, one is created from the
        /// setup backup, as in Load. In every case the user is then told to restart and the program
        /// exits, so the new registration is read on the next launch.
        /// </summary>
        private void regForm_RegisterValid()
        {
            // Standard Edition : Check previous version ...
            if (APP_Config.Edition == ApplicationEdition.Standard)
            {
                if (UTIL_Database.TestSystemDbAccess() == DatabaseAccessResult.Success)
                {
                    // Only the Unsuccess result leads to the database checks. Any other result
                    // leaves the database untouched.
                    if (UTIL_Database.TestApplicationDbAccess() == DatabaseAccessResult.Unsuccess)
                    {   // Check Previous version ...
                        // Only the oldest generation is checked here. Finding it ends the program
                        // with an upgrade notice instead of creating a new database.
                        if (UTIL_Database.TestPharmaSys2DbAccess() == DatabaseAccessResult.Success)
                        {
                            if (MessageBox.Show(
                                "พบฐานข้อมูลของเวอร์ชันเก่า (PharmaSys 2) !" + Environment.NewLine +
                                "กรุณารันโปรแกรม PharmaSys Upgrade เพื่ออัปเกรดฐานข้อมูลหลังจากที่โปรแกรมนี้ปิดตัวลง",
                                APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                            {
                                // EXIT PROGRAM !
                                imageServer.CloseImageServer();
                                Application.Exit();
                                return;
                            }
                        }
                        else    // สร้างใหม่
                        {
                            form_backupProcess.DbAction = DatabaseAction.Restore;
                            form_backupProcess.DoBackupFirst = false;
                            form_backupProcess.CreateNewDatabase = true;
                            form_backupProcess.BackupDirectory = Directory.GetCurrentDirectory() + @"\dbsetup";
                            form_backupProcess.BackupFileName = APP_Config.OriginalDatabaseBackupFileName;

                            // This restore's completion handler does nothing, so no sign-in
                            // starts. The restart notice below follows once the restore dialog
                            // returns.
                            form_backupProcess.RestoreCloseCompleted += new RestoreCloseCompletedHandler(form_backupProcess_RestoreCloseCompleted_fromRegister);
                            form_backupProcess.ConnectionError += new ConnectionErrorHandler(form_backupProcess_ConnectionError);
                            form_backupProcess.ShowDialog();
                        }
                    }
                }
            }

            // Reached whatever happened above. With only an OK button, this always exits.
            if (MessageBox.Show("โปรแกรมจะปิดตัวลง ! กรุณาเปิดโปรแกรมใหม่อีกครั้ง", "การลงทะเบียนโปรแกรม",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
            {
                imageServer.CloseImageServer();
                Application.Exit();
            }
        }

        /// <summary>
        /// Verify by Registry
        /// </summary>
        /// <returns>true / false</returns>
        private bool VerifyLicenseFromRegistry(bool isInternetConnected)
        {
            // Decides from the registry alone whether a registered copy may run. The stored code
            // must decode to this machine's license id, and its expiry date, the begin date plus
            // the code's day count, must not be before today. Only then does it return true and
            // show the status label. Every other case shows the contact form and returns false.
            // isInternetConnected only picks the wording.
            bool result = false;

            string verifyCode = UTIL_Registry.GetVerificationCode();
            string exrCode    = UTIL_Registry.GetExrCode();
            // An empty code means none has been stored yet. That branch explains why, using the
            // stored exr code.
            if (verifyCode != string.Empty)
            {
                LicenseDecodeResult decoder = UTIL_VerifyLicense.ExtractVerificationCode(verifyCode);
                // A code issued for another license id is refused, even if its date is still
                // valid.
                if (decoder.LicenseId == License.GetLicenseId())
                {
                    // Authenticated by Registry Verification Code
                    DateTime expireDate = APP_Config.LicenseVerificationBeginDate.AddDays(decoder.AuthorizeDaysCount);
                    // The expiry is the configured begin date plus the days carried in the code.
                    // Because the test is >=, the copy still runs on the expiry day itself.
                    // Example: expiry today passes; expiry yesterday goes to the expired branch.
                    if (expireDate >= DateTime.Today.Date)
                    {
                        // Ask for license verify status
                        pbxVerifyLicense.Visible = true;
                        lbVerifyLicense.Visible  = true;
                        // Fewer than 5 whole days left switches the label to a warning that shows
                        // the expiry date, formatted dd/MM/yyyy with
                        // APP_Config.BuddhistCultureInfo. Example: expiry in 4 days, or today (0),
                        // gives the warning; 5 or more days give the manual-entry hint.
                        if ((expireDate - DateTime.Today.Date).Days < 5)
                        {
                            lbVerifyLicense.Text = "กรุณาเชื่อมต่ออินเทอร์เนตภายในวันที่ ";
                            lbVerifyLicense.Text += expireDate.ToString("dd/MM/yyyy", APP_Config.BuddhistCultureInfo) + " เพื่อตรวจสอบสิทธิ์การใช้งานโปรแกรม";
                            lbVerifyLicense.Text += Environment.NewLine + "หรือในกรณีที่ไม่ต้องการเชื่อมต่ออินเทอร์เนตเป็นการถาวร กรุณาติดต่อ หจก.เมอร์คิวรี ดีเวลลอปเมนต์ เพื่อขอรับ Verification code";
                        }
                        else
                        {
                            lbVerifyLicense.Text = "ป้อน Verification code ด้วยตนเองในกรณีที่ไม่มีการเชื่อมต่ออินเทอร์เนต";
                        }

                        result = true;
                    }
                    else
                    {
                        // Verification code is out of date
                        // Contact is request !
                        form_PleaseContact form_contact = new form_PleaseContact(true);
                        // The code has expired. When online, the user is told to close, wait and
                        // reopen; when offline, to connect. In both cases the contact form offers
                        // manual entry of a new code.
                        if (isInternetConnected)
                        {
                            form_contact.Info = "Verification Code หมดอายุ !" + Environment.NewLine +
                            "กรุณาปิดโปรแกรม และรอประมาณ 5 นาที จากนั้นจึงค่อยเปิดโปรแกรมขึ้นใหม่อีกครั้ง";
                        }
                        else
                        {
                            form_contact.Info = "Verification Code หมดอายุ !" + Environment.NewLine +
                                                "กรุณาเชื่อมต่ออินเทอร์เนต และเปิดโปรแกรมใหม่อีกครั้งเพื่อตรวจสอบสิทธิ์การใช้งานโปรแกรม" + Environment.NewLine +
                                                "หรือในกรณีที่ไม่ต้องการเชื่อมต่ออินเทอร์เนตเป็นการถาวร กรุณาติดต่อ หจก.เมอร์คิวรี ดีเวลลอปเมนต์ เพื่อขอรับ Verification code";
                        }
                        // Manual entry from the contact form runs this whole check again through
                        // form_VerificationCodeChanged. That run can open a further contact form
                        // on top of this one.
                        form_contact.VerifyLicenseButtonClick += new VerifyLicenseButtonClickHandler(form_contact_VerifyLicenseButtonClick);
                        form_contact.ShowDialog();
                        form_contact.Dispose();
                    }
                }
                else
                {
                    // License id. is incorrect
                    form_PleaseContact form_contact = new form_PleaseContact(true);
                    // The message shows the formatted license id, so the user can quote it when
                    // asking for a code.
                    string[] str = { "ไม่สามารถเปิดใช้งานโปรแกรมได้ !", Environment.NewLine, "License id. (", License.GetFormattedLicenseId(), ") ไม่ถูกต้อง" };
                    form_contact.Info = string.Concat(str);
                    form_contact.VerifyLicenseButtonClick += new VerifyLicenseButtonClickHandler(form_contact_VerifyLicenseButtonClick);
                    form_contact.ShowDialog();
                    form_contact.Dispose();
                }

            }
            // No verification code
            else
            {
                // ตรวจข้อมูลเหตุผล !
                DTO_Acc_LicenseExpiredReason objLicenseExpRes = new DTO_Acc_LicenseExpiredReason();
                // The database is used here, before start_program, only to look up the text for
                // the stored exr code.
                objLicenseExpRes.Connection = NewDbConnection();
                objLicenseExpRes.dbOpen();

                string internetUsageReason = string.Empty;
                if (isInternetConnected)
                {
                    internetUsageReason = "ไม่สามารถเปิดใช้งานได้ ! กรุณารอประมาณ 5 นาที จากนั้นจึงค่อยเปิดโปรแกรมใหม่อีกครั้ง";
                }
                else
                {
                    internetUsageReason = "ไม่สามารถเปิดใช้งานได้ ! กรุณาเชื่อมต่ออินเทอร์เน็ตแล้วจึงเปิดโปรแกรมขึ้นใหม่ การเปิดครั้งนี้จะยังไม่สามารถเข้าโปรแกรมได้ ให้ปิดโปรแกรมลงอีกครั้ง และรอประมาณ 5 นาที จากนั้นจึงค่อยเปิดโปรแกรมใหม่อีกครั้งหนึ่ง";
                }


                form_PleaseContact form_contact = new form_PleaseContact(true);
                // An empty exr code selects the wait-or-connect text and the permanent-offline
                // contact line. A non-empty one selects the invalid-rights wording and the general
                // contact line. The reason text from the table is shown in both cases.
                string[] str = { "License id. ", License.GetFormattedLicenseId() , Environment.NewLine,
                                        objLicenseExpRes.GetExpiredReason(exrCode) , Environment.NewLine,
                                        exrCode == string.Empty ? internetUsageReason : "สิทธิ์การใช้งานไม่ถูกต้อง", Environment.NewLine,
                                        exrCode == string.Empty ? "หรือในกรณีที่ไม่ต้องการเชื่อมต่ออินเทอร์เนตเป็นการถาวร กรุณาติดต่อ..." : "หากมีข้อสงสัย กรุณาติดต่อ..."};
                form_contact.Info = string.Concat(str);
                form_contact.VerifyLicenseButtonClick += new VerifyLicenseButtonClickHandler(form_contact_VerifyLicenseButtonClick);
                form_contact.ShowDialog();
                form_contact.Dispose();

                objLicenseExpRes.dbClose();
            }

            return result;
        }

        /// <summary>
        /// Opens manual code entry on top of the contact form. A changed code runs the registry
        /// check again.
        /// </summary>
        private void form_contact_VerifyLicenseButtonClick()
        {
            form_VerifyLicenseCode form_verify_license = new form_VerifyLicenseCode();
            form_verify_license.VerificationCodeChanged += new VerificationCodeChangedHandler(form_VerificationCodeChanged);
            form_verify_license.ShowDialog();
            form_verify_license.Dispose();
        }

        /// <summary>
        /// Fills in a default spreadsheet import path for this client only when none is stored, so
        /// a path the user chose is never overwritten. Example: for working directory D, the
        /// default becomes D\data\ followed by the configured import file name.
        /// </summary>
        private void setup_userPropertiesSetting()
        {
            DTO_Sys_ComSetting objSetting = new DTO_Sys_ComSetting();
            objSetting.Connection = NewDbConnection();
            objSetting.dbOpen();

            // Default downloaded Excel file (FlexPrice)
            if (objSetting.GetComSettingString(APP_Config.ClientId, ComSetting.ImportExcelFullFileName) == string.Empty)
            {
                string tempDir = Directory.GetCurrentDirectory() + @"\data\";
                objSetting.SetComSetting(APP_Config.ClientId, ComSetting.ImportExcelFullFileName, tempDir + APP_Config.ExcelImportFileName);
            }

            objSetting.dbClose();
        }
        private bool database_version_is_out_of_date()
        {
            bool result = false;
            UTIL_System objSys = new UTIL_System();
            objSys.Connection = NewDbConnection();
            objSys.dbOpen();

            int db_version = objSys.GetDatabaseVersionNum();
            int prog_version = UTIL_System.VersionStringToInteger(APP_Config.ProductVersion);

            if (db_version < prog_version)
            {
                result = true;
            }

            objSys.dbClose();

            return result;
        }
        #endregion

        #region Auto Repair Sub : ซ่อมแซมข้อมูลส่วนต่างๆ
        /// <summary>
        /// Auto-repair last sequence number after restore the ipmortant data.
        /// (This program not really use. But for insert specify sequence no,
        /// this program MUST reset the sequence no after every time restore the 
        /// data (Transaction : t_invoice, t_pr_state, t_order_point, t_vendor_price).
        /// Also the database constraint : PRIMARY KEY MUST BE NEW NO ....
        /// </summary>
        private void AutoRepair_Sequence()
        {
            // Each statement moves a PostgreSQL sequence to its table's largest id, or to 1 when
            // the table is empty or has no positive id. setval with two arguments marks that value
            // as used, so the next nextval returns one more. Example: a largest invoice_detail_id
            // of 120 makes the next id 121; an empty table makes it 2.
            DTO_BASE objSys = new DTO_BASE();
            objSys.Connection = NewDbConnection();
            objSys.dbOpen();

            // The array holds exactly the 25 statements below, with s running from 0 to 24. A
            // statement added without enlarging the array would overflow it, and unfilled slots
            // would pass null to Execute.
            string[] sqlseq = new string[25];

            int s = 0;

sqlseq[s] = "SELECT setval('crm_customer_appoint_customer_appoint_id_seq', (SELECT CASE WHEN max(customer_appoint_id)>0 THEN max(customer_appoint_id) ELSE 1 END FROM crm_customer_appoint));";
s++;
sqlseq[s] = "SELECT setval('fin_cash_draw_history_cash_draw_id_seq', (SELECT CASE WHEN max(cash_draw_id)>0 THEN max(cash_draw_id) ELSE 1 END FROM fin_cash_draw_history));";
s++;
sqlseq[s] = "SELECT setval('inv_gen_name_generic_name_id_seq', (SELECT CASE WHEN max(generic_name_id)>0 THEN max(generic_name_id) ELSE 1 END FROM inv_gen_name));";
s++;
sqlseq[s] = "SELECT setval('inv_history_history_id_seq', (SELECT CASE WHEN max(history_id)>0 THEN max(history_id) ELSE 1 END FROM inv_history));";
s++;
sqlseq[s] = "SELECT setval('inv_item_level_price_lp_id_seq', (SELECT CASE WHEN max(lp_id)>0 THEN max(lp_id) ELSE 1 END FROM inv_item_level_price));";
s++;
sqlseq[s] = "SELECT setval('inv_loc_onhand_lo_id_seq', (SELECT CASE WHEN max(lo_id)>0 THEN max(lo_id) ELSE 1 END FROM inv_loc_onhand));";
s++;
sqlseq[s] = "SELECT setval('inv_manufac_importer_mi_id_seq', (SELECT CASE WHEN max(mi_id)>0 THEN max(mi_id) ELSE 1 END FROM inv_manufac_importer));";
s++;
sqlseq[s] = "SELECT setval('mfg_bom_child_bom_child_id_seq', (SELECT CASE WHEN max(bom_child_id)>0 THEN max(bom_child_id) ELSE 1 END FROM mfg_bom_child));";
s++;
sqlseq[s] = "SELECT setval('mfg_bom_parent_bom_parent_id_seq', (SELECT CASE WHEN max(bom_parent_id)>0 THEN max(bom_parent_id) ELSE 1 END FROM mfg_bom_parent));";
s++;
sqlseq[s] = "SELECT setval('mfg_product_set_child_set_list_id_seq', (SELECT CASE WHEN max(set_list_id)>0 THEN max(set_list_id) ELSE 1 END FROM mfg_product_set_child));";
s++;
sqlseq[s] = "SELECT setval('mfg_product_set_set_id_seq', (SELECT CASE WHEN max(set_id)>0 THEN max(set_id) ELSE 1 END FROM mfg_product_set));";
s++;
sqlseq[s] = "SELECT setval('pur_item_receipt_rc_id_seq', (SELECT CASE WHEN max(rc_id)>0 THEN max(rc_id) ELSE 1 END FROM pur_item_receipt));";
s++;
sqlseq[s] = "SELECT setval('pur_order_detail_po_detail_id_seq', (SELECT CASE WHEN max(po_detail_id)>0 THEN max(po_detail_id) ELSE 1 END FROM pur_order_detail));";
s++;
sqlseq[s] = "SELECT setval('pur_payment_payment_id_seq', (SELECT CASE WHEN max(payment_id)>0 THEN max(payment_id) ELSE 1 END FROM pur_payment));";
s++;
sqlseq[s] = "SELECT setval('pur_reject_detail_rj_detail_id_seq', (SELECT CASE WHEN max(rj_detail_id)>0 THEN max(rj_detail_id) ELSE 1 END FROM pur_reject_detail));";
s++;
sqlseq[s] = "SELECT setval('sal_goodsreturn_row_gr_row_id_seq', (SELECT CASE WHEN max(gr_row_id)>0 THEN max(gr_row_id) ELSE 1 END FROM sal_goodsreturn_row));";
s++;
sqlseq[s] = "SELECT setval('sal_invoice_detail_invoice_detail_id_seq', (SELECT CASE WHEN max(invoice_detail_id)>0 THEN max(invoice_detail_id) ELSE 1 END FROM sal_invoice_detail));";
s++;
sqlseq[s] = "SELECT setval('sal_invoice_footer_default_footer_text_id_seq', (SELECT CASE WHEN max(footer_text_id)>0 THEN max(footer_text_id) ELSE 1 END FROM sal_invoice_footer_default));";
s++;
sqlseq[s] = "SELECT setval('sal_invoice_footer_footer_text_id_seq', (SELECT CASE WHEN max(footer_text_id)>0 THEN max(footer_text_id) ELSE 1 END FROM sal_invoice_footer));";
s++;
sqlseq[s] = "SELECT setval('sal_receipt_receipt_id_seq', (SELECT CASE WHEN max(receipt_id)>0 THEN max(receipt_id) ELSE 1 END FROM sal_receipt));";
s++;
sqlseq[s] = "SELECT setval('sys_drug_label_size_size_id_seq', (SELECT CASE WHEN max(size_id)>0 THEN max(size_id) ELSE 1 END FROM sys_drug_label_size));";
s++;
sqlseq[s] = "SELECT setval('sys_paper_size_size_id_seq', (SELECT CASE WHEN max(size_id)>0 THEN max(size_id) ELSE 1 END FROM sys_paper_size));";
s++;
sqlseq[s] = "SELECT setval('sys_product_label_format_format_id_seq', (SELECT CASE WHEN max(format_id)>0 THEN max(format_id) ELSE 1 END FROM sys_product_label_format));";
s++;
sqlseq[s] = "SELECT setval('sys_product_label_itemgroup_itemgroup_id_seq', (SELECT CASE WHEN max(itemgroup_id)>0 THEN max(itemgroup_id) ELSE 1 END FROM sys_product_label_itemgroup));";
s++;
sqlseq[s] = "SELECT setval('sys_product_label_itemgroup_list_itemgroup_list_id_seq', (SELECT CASE WHEN max(itemgroup_list_id)>0 THEN max(itemgroup_list_id) ELSE 1 END FROM sys_product_label_itemgroup_list));";

            // All 25 statements run on one connection, on every Standard-edition start.
            foreach (string s_sql in sqlseq)
                objSys.Execute(s_sql);

            objSys.dbClose();
        }

        /// <summary>
        /// Changes the paper size width and height from integer to decimal columns, passing 6 and 2
        /// to the change. The type check comes first, so once a column is converted, later starts
        /// change nothing.
        /// </summary>
        private void AutoRepair_ModifyTable__sys_paper_size__WidthHeight()
        {
            UTIL_Upgrade objUpgrade = new UTIL_Upgrade();
            objUpgrade.Connection = NewDbConnection();
            objUpgrade.dbOpen();

            // ตรวจสอบ แก้ไข width, height
            if (objUpgrade.GetDataType("sys_paper_size", "width").ToLower() == "system.int32")
            {
                // The type name is lower-cased before comparing, so System.Int32 in any letter
                // case matches. Any other type, including an already converted column, is left as
                // it is.
                objUpgrade.ModifyColumn_ChangeIntegerToDecimal("sys_paper_size", "width", 6, 2);
            }
            if (objUpgrade.GetDataType("sys_paper_size", "height").ToLower() == "system.int32")
            {
                objUpgrade.ModifyColumn_ChangeIntegerToDecimal("sys_paper_size", "height", 6, 2);
            }

            objUpgrade.dbClose();
        }

        /// <summary>
        /// Adds the boolean is_temporary column to sal_customer with a default of false, but only
        /// when it is missing. Later starts find the column and do nothing.
        /// </summary>
        private void AutoUpgrade_Add_is_temporary_In_sal_customer()
        {
            UTIL_Upgrade objUpgrade = new UTIL_Upgrade();
            objUpgrade.Connection = NewDbConnection();
            objUpgrade.dbOpen();

            if (!objUpgrade.IsExistsColumn("sal_customer", "is_temporary"))
            {
                objUpgrade.AddNewColumn("sal_customer", "is_temporary",
                    ColumnDataType.Boolean, "", "false", true);
            }

            objUpgrade.dbClose();

        }

        /// <summary>
        /// Makes sure this client's default settings exist, and exits if they cannot be rebuilt.
        /// Otherwise it reads the full receipt, abbreviated receipt and drug label printer names
        /// and passes each to its own test-and-repair call.
        /// </summary>
        private void AutoRepair_TestAndBuild_ComSetting()
        {
            DTO_Sys_ComSetting objComSetting = new DTO_Sys_ComSetting();
            objComSetting.Connection = NewDbConnection();
            objComSetting.dbOpen();

            // The rebuild works on APP_Config.ClientId, so it depends on start_program having set
            // that id first.
            if (!objComSetting.TestAndReBuildDefaultComSetting(APP_Config.ClientId))
            {
                if (MessageBox.Show("ไม่สามารถกำหนดค่าเริ่มต้นของโปรแกรมได้",
                    APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
                {
                    imageServer.CloseImageServer();
                    UTIL_iService.UpdateOnlineStatus(false);
                    Application.Exit();
                    return;
                }
            }
            else
            {
                // ReceiptPrinterName1 
                string RecPrn1 = objComSetting.GetComSettingString(
                    APP_Config.ClientId, ComSetting.PosFullReceiptPrinterName);

                // Each printer check receives the name just read from settings for the same
                // client.
                objComSetting.ReceiptPrinterName1_TestAndRepair(APP_Config.ClientId, RecPrn1);

                // ReceiptPrinterName2 
                string RecPrn2 = objComSetting.GetComSettingString(
                    APP_Config.ClientId, ComSetting.PosAbbReceiptPrinterName);

                objComSetting.ReceiptPrinterName2_TestAndRepair(APP_Config.ClientId, RecPrn2);


                // LabelPrinterName1
                string LblPrn1 = objComSetting.GetComSettingString(
                    APP_Config.ClientId, ComSetting.DevDrugLabelPrinterName);

                objComSetting.LabelPrinterName1_TestAndRepair(APP_Config.ClientId, LblPrn1);
            }

            objComSetting.dbClose();
        }

        /// <summary>
        /// VACUUM FULL ANALYZE rewrites every table in the connected database and refreshes planner
        /// statistics. PostgreSQL locks each table exclusively while rewriting it and rejects the
        /// command inside a transaction block. It is only called from the once-a-day block in
        /// ui_signin_LoginValid.
        /// </summary>
        private void AutoMaintenance_Vacuum()
        {
            DTO_BASE objSys = new DTO_BASE();

            objSys.Connection = NewDbConnection();
            objSys.dbOpen();

            // The whole database is processed, not a single table.
            string sql_vacuum = "VACUUM FULL ANALYZE;";

            objSys.Execute(sql_vacuum);

            objSys.dbClose();
        }
        /// <summary>
        /// Each wrong password adds one to the count. The third failure closes the sign-in.
        /// </summary>
        private void ui_signin_LoginInvalid()
        {
            verifyCounter++;

            // Example: after two failures the sign-in stays open; the third reaches 3 and ends the
            // program. The count is not reset in this class, so failures before a logout also
            // count afterwards.
            if (verifyCounter >= 3)
            {
                imageServer.CloseImageServer();
                // The online status is cleared only for the Standard edition.
                if (APP_Config.Edition == ApplicationEdition.Standard)
                    UTIL_iService.UpdateOnlineStatus(false);
                // Application.Exit inside the sign-in's ShowDialog (start_program) would end only
                // that dialog's loop under Mono: the sign-in closes and start_program ends the
                // program. After a logout the sign-in is not modal, and the program ends here.
                if (ui_login.Modal) ui_login.Close(); else Application.Exit();
            }
        }

        /// <summary>
        /// Builds the signed-in session. It loads system config, draws the menu for the user's
        /// rights and creates the nine module forms with their events routed here. For a local
        /// Standard install it runs daily maintenance. It then starts alerts and auto backup and
        /// shows the menu. The progress window's maximum is 12, and exactly 12 PerformStep calls
        /// follow, so it fills just before it is hidden.
        /// </summary>
        private void ui_signin_LoginValid()
        {
            // Set first, so that start_program, once the sign-in dialog returns, skips the exit
            // path.
            isLogOnSuccess = true;

            DTO_Sys_Config objSysConfig = new DTO_Sys_Config();
            objSysConfig.Connection = NewDbConnection();
            objSysConfig.dbOpen();
            // SystemConfigStartup runs before anything else reads system config. This connection
            // stays open until the daily maintenance block near the end.
            objSysConfig.SystemConfigStartup();

            frmProgress.Text = "กระบวนการเริ่มต้นการทำงานของโปรแกรม";
            frmProgress.ProgressMessage = "เริ่มต้นโปรแกรม...";
            frmProgress.Minimum = 0;
            frmProgress.Maximum = 12;
            frmProgress.Step = 1;
            frmProgress.Value = 0;
            frmProgress.Show();
            frmProgress.Refresh();

            setup_userPropertiesSetting();
            frmProgress.PerformStep();

            // Example: lbUserId starts at x 103. A name 60 pixels wide ends at 163, so the
            // change-user link moves to x 170.
            lbUserId.Text = APP_Config.UserId;
            llbChangeUser.Location = new Point(lbUserId.Right + 7, llbChangeUser.Location.Y);
            // The main buttons and shortcuts are enabled or greyed out according to the signed-in
            // user's rights.
            RenderMainMenu();
            RenderShortCut();

            // The panel reports three backup problems through these events, and each one can lead
            // to the data manager's settings page.
            ctl_autoBackup.AutoBackupOpenConfigPage += new AutoBackupOpenConfigPageHandler(ctl_autoBackup_AutoBackupOpenConfigPage);
            ctl_autoBackup.AutoBackupFailed += new AutoBackupFailedHandler(ctl_autoBackup_AutoBackupFailed);
            ctl_autoBackup.AutoBackupInvalidDirectory += new AutoBackupInvalidDirectoryHandler(ctl_autoBackup_AutoBackupInvalidDirectory);
            ctl_autoBackup.Location = new Point(14, 170);
            this.Controls.Add(ctl_autoBackup);

            // The alert panel's purchase-order link leaves the menu for the purchasing form's
            // order page.
            ctl_info_alert.SPM_OpenPagePurchaseOrder += new SPM_OpenPagePurchaseOrderHandler(ctl_info_alert_SPM_OpenPurchaseOrder);
            ctl_info_alert.Location = new Point(700, 170);
            this.Controls.Add(ctl_info_alert);

            // New instances are created at each sign-in, because a logout disposed the previous
            // ones.
            frmPOS = new FormPOS();
            frmCRM = new FormCRM();
            frmSPM = new FormSPM();
            frmIM = new FormIM();
            frmReport = new FormReport();
            frmItem = new FormItem();
            frmConfig = new FormConfig();
            frmDataMgr = new FormDataMgr();
            frmHelp = new FormHelp();

            // Ends the login dialog's ShowDialog, which gives back input to the windows it disabled.
            ui_login.DialogResult = DialogResult.OK;
            // Hiding also covers a sign-in shown without ShowDialog after a logout. On a modeless
            // form, setting DialogResult does not take it off screen.
            ui_login.Hide();
            this.Refresh();

            VO_Item vo = new VO_Item();
            vo.Connection = NewDbConnection();
            vo.dbOpen();
            // The barcode length bounds for items and customers are recomputed before the POS form
            // is set up.
            vo.ResetItemBarcodeMinAndMaxLength();
            vo.dbClose();

            VO_Customer voC = new VO_Customer();
            voC.Connection = NewDbConnection();
            voC.dbOpen();
            voC.ResetCustomerBarcodeMinAndMaxLength();
            voC.dbClose();

            // Each form is set up and started in turn, with one progress step each: POS, CRM,
            // Item, SPM, IM, Report, Config, DataMgr and Help.
            frmPOS.SetupForm();
            frmPOS.UserInterfaceStarter();
            frmProgress.PerformStep();

            frmCRM.SetupForm();
            frmCRM.UserInterfaceStarter();
            frmProgress.PerformStep();

            frmItem.SetupForm();
            frmItem.UserInterfaceStarter();
            frmProgress.PerformStep();

            frmSPM.SetupForm();
            frmSPM.UserInterfaceStarter();
            frmProgress.PerformStep();

            frmIM.SetupForm();
            frmIM.UserInterfaceStarter();
            frmProgress.PerformStep();

            frmReport.SetupForm();
            frmReport.UserInterfaceStarter();
            frmProgress.PerformStep();

            frmConfig.SetupForm();
            frmConfig.UserInterfaceStarter();
            frmProgress.PerformStep();

            frmDataMgr.SetupForm();
            frmDataMgr.UserInterfaceStarter();
            frmProgress.PerformStep();

            frmHelp.SetupForm();
            frmHelp.UserInterfaceStarter();
            frmProgress.PerformStep();

            // Every module form opens at the menu's screen position, so switching looks like one
            // window changing pages.
            frmPOS.Location = this.Location;
            frmCRM.Location = this.Location;
            frmItem.Location = this.Location;
            frmSPM.Location = this.Location;
            frmIM.Location = this.Location;
            frmReport.Location = this.Location;
            frmConfig.Location = this.Location;
            frmDataMgr.Location = this.Location;
            frmHelp.Location = this.Location;

            frmPOS.ResetTitleBar();
            frmCRM.ResetTitleBar();
            frmItem.ResetTitleBar();
            frmSPM.ResetTitleBar();
            frmIM.ResetTitleBar();
            frmReport.ResetTitleBar();
            frmConfig.ResetTitleBar();
            frmDataMgr.ResetTitleBar();
            frmHelp.ResetTitleBar();

            /// --------------------------------------------
            // Raise MenuLiquidator
            /// --------------------------------------------
            frmPOS.SelectMenuBarItem += new SelectMenuBarItemHandler(frmPOS_SelectMenuBarItem);
            // A menu bar choice in any module goes through ShowMenuItem, which quiets the sending
            // form and shows the chosen page.
            frmCRM.SelectMenuBarItem += new SelectMenuBarItemHandler(frmCRM_SelectMenuBarItem);
            frmItem.SelectMenuBarItem += new SelectMenuBarItemHandler(frmItem_SelectMenuBarItem);
            frmSPM.SelectMenuBarItem += new SelectMenuBarItemHandler(frmSPM_SelectMenuBarItem);
            frmIM.SelectMenuBarItem += new SelectMenuBarItemHandler(frmIM_SelectMenuBarItem);
            frmReport.SelectMenuBarItem += new SelectMenuBarItemHandler(frmReport_SelectMenuBarItem);
            frmConfig.SelectMenuBarItem += new SelectMenuBarItemHandler(frmConfig_SelectMenuBarItem);
            frmDataMgr.SelectMenuBarItem += new SelectMenuBarItemHandler(frmBackup_SelectMenuBarItem);
            frmHelp.SelectMenuBarItem += new SelectMenuBarItemHandler(frmHelp_SelectMenuBarItem);

            /// --------------------------------------------
            // Raise SPM_Liquidator
            /// --------------------------------------------
            frmPOS.SPM_OpenPurchaseOrder += new SPM_OpenPagePurchaseOrderHandler(frmPOS_SPM_OpenPurchaseOrder);
            // A purchase-order link from any module lands on the SPM order tab. From SPM itself,
            // only the tab changes.
            frmCRM.SPM_OpenPurchaseOrder += new SPM_OpenPagePurchaseOrderHandler(frmCRM_SPM_OpenPurchaseOrder);
            frmItem.SPM_OpenPurchaseOrder+= new SPM_OpenPagePurchaseOrderHandler(frmItem_SPM_OpenPurchaseOrder);
            frmSPM.SPM_OpenPurchaseOrder += new SPM_OpenPagePurchaseOrderHandler(frmSPM_SPM_OpenPurchaseOrder);
            frmIM.SPM_OpenPurchaseOrder  += new SPM_OpenPagePurchaseOrderHandler(frmIM_SPM_OpenPurchaseOrder);
            frmReport.SPM_OpenPurchaseOrder += new SPM_OpenPagePurchaseOrderHandler(frmReport_SPM_OpenPurchaseOrder);
            frmConfig.SPM_OpenPurchaseOrder += new SPM_OpenPagePurchaseOrderHandler(frmConfig_SPM_OpenPurchaseOrder);
            frmDataMgr.SPM_OpenPurchaseOrder += new SPM_OpenPagePurchaseOrderHandler(frmBackup_SPM_OpenPurchaseOrder);
            frmHelp.SPM_OpenPurchaseOrder += new SPM_OpenPagePurchaseOrderHandler(frmHelp_SPM_OpenPurchaseOrder);
            // Goods return stays inside POS: the handler only switches the POS tab.
            frmPOS.SAL_OpenPageGoodsReturn += new SAL_OpenPageGoodsReturnHandler(frmPOS_SAL_OpenPageGoodsReturn);

            /// --------------------------------------------
            // Raise SwitchUser
            /// --------------------------------------------
            frmPOS.SwitchUserValid      += new SwitchUserValidHandler(frmPOS_SwitchUserValid);
            // A successful user switch in any module redraws every form's rights through
            // SwitchUser.
            frmCRM.SwitchUserValid      += new SwitchUserValidHandler(frmCRM_SwitchUserValid);
            frmItem.SwitchUserValid     += new SwitchUserValidHandler(frmItem_SwitchUserValid);
            frmSPM.SwitchUserValid      += new SwitchUserValidHandler(frmSPM_SwitchUserValid);
            frmIM.SwitchUserValid       += new SwitchUserValidHandler(frmIM_SwitchUserValid);
            frmReport.SwitchUserValid   += new SwitchUserValidHandler(frmReport_SwitchUserValid);
            frmConfig.SwitchUserValid   += new SwitchUserValidHandler(frmConfig_SwitchUserValid);
            frmDataMgr.SwitchUserValid  += new SwitchUserValidHandler(frmBackup_SwitchUserValid);
            frmHelp.SwitchUserValid     += new SwitchUserValidHandler(frmHelp_SwitchUserValid);

            /// --------------------------------------------
            // Raise AutoBackup
            /// --------------------------------------------
            frmPOS.AutoBackupOpenConfigPage     += new AutoBackupOpenConfigPageHandler(frmPOS_AutoBackupOpenConfigPage);
            // A request for the auto-backup settings hides the asking module and shows the data
            // manager's settings tab.
            frmCRM.AutoBackupOpenConfigPage     += new AutoBackupOpenConfigPageHandler(frmCRM_AutoBackupOpenConfigPage);
            frmItem.AutoBackupOpenConfigPage    += new AutoBackupOpenConfigPageHandler(frmItem_AutoBackupOpenConfigPage);
            frmSPM.AutoBackupOpenConfigPage     += new AutoBackupOpenConfigPageHandler(frmSPM_AutoBackupOpenConfigPage);
            frmIM.AutoBackupOpenConfigPage      += new AutoBackupOpenConfigPageHandler(frmIM_AutoBackupOpenConfigPage);
            frmReport.AutoBackupOpenConfigPage  += new AutoBackupOpenConfigPageHandler(frmReport_AutoBackupOpenConfigPage);
            frmConfig.AutoBackupOpenConfigPage  += new AutoBackupOpenConfigPageHandler(frmConfig_AutoBackupOpenConfigPage);
            frmDataMgr.AutoBackupOpenConfigPage += new AutoBackupOpenConfigPageHandler(frmBackup_AutoBackupOpenConfigPage);
            frmHelp.AutoBackupOpenConfigPage    += new AutoBackupOpenConfigPageHandler(frmHelp_AutoBackupOpenConfigPage);

            // Exit from any module asks for confirmation and then runs the exit backup.
            // ApplicationCloseImmediately from the data manager skips both.
            frmPOS.ApplicationClose     += new ApplicationCloseHandler(frmPOS_ApplicationClose);
            frmCRM.ApplicationClose     += new ApplicationCloseHandler(frmCRM_ApplicationClose);
            frmItem.ApplicationClose    += new ApplicationCloseHandler(frmItem_ApplicationClose);
            frmSPM.ApplicationClose     += new ApplicationCloseHandler(frmSPM_ApplicationClose);
            frmIM.ApplicationClose      += new ApplicationCloseHandler(frmIM_ApplicationClose);
            frmReport.ApplicationClose  += new ApplicationCloseHandler(frmReport_ApplicationClose);
            frmConfig.ApplicationClose  += new ApplicationCloseHandler(frmConfig_ApplicationClose);
            frmDataMgr.ApplicationClose += new ApplicationCloseHandler(frmDataMgr_ApplicationClose);
            frmHelp.ApplicationClose    += new ApplicationCloseHandler(frmHelp_ApplicationClose);
            frmDataMgr.ApplicationCloseImmediately += new ApplicationCloseHandler(frmDataMgr_ApplicationCloseImmediately);

            /// --------------------------------------------
            // Raise IM_Liquidator
            /// --------------------------------------------
            frmPOS.IM_OpenLotInfo       += new IM_OpenPageLotInfoHandler(frmPOS_IM_OpenLotInfo);
            // POS links to other forms: lot info and stock adjustment in IM, and customer editing
            // and lookup in CRM. A new customer refreshes CRM's list.
            frmPOS.IM_OpenPageAdjust    += new IM_OpenPageAdjustHandler(frmPOS_IM_OpenPageAdjust);
            frmPOS.EditCustomerData     += new EditCustomerDataHandler(frmPOS_EditCustomerData);
            frmPOS.CreatedNewCustomer   += new CreatedNewCustomerHandler(frmPOS_CreatedNewCustomer);
            frmPOS.GotoCustomer         += new GotoCustomerHandler(frmPOS_GotoCustomer);

            // Config changes are passed on to the forms that display the changed setting.
            frmConfig.ManyAuthorityChanged                   += new ManyAuthorityChangedHandler(frmConfig_ManyAuthorityChanged);
            frmConfig.PageAuthorityChanged                   += new PageAuthorityChangedHandler(frmConfig_PageAuthorityChanged);
            frmConfig.ReportTreeviewListChanged              += new ReportTreeviewListChangedHandler(frmConfig_ReportTreeviewListChanged);
            frmConfig.VatRegistrantChanged                   += new VatRegistrantChangedHandler(frmConfig_VatRegistrantChanged);
            frmConfig.SalePostBeforePrintReceiptSettingChanged += new SalePostBeforePrintReceiptSettingChangedHandler(frmConfig_SalePostBeforePrintReceiptSettingChanged);

            // Price, unit, location and item list changes are forwarded to the forms that hold
            // copies of that data.
            frmCRM.PriceSourceChanged           += new PriceSourceChangedHandler(frmCRM_PriceSourceChanged);
            frmSPM.IM_OpenPageAdjust            += new IM_OpenPageAdjustHandler(frmSPM_IM_OpenPageAdjust);
            frmItem.IM_PriceChanged             += new IM_PriceChangedHandler(frmItem_IM_PriceChanged);
            frmSPM.IM_PriceChanged              += new IM_PriceChangedHandler(frmSPM_IM_PriceChanged);
            frmIM.IM_PriceChanged               += new IM_PriceChangedHandler(frmIM_IM_PriceChanged);
            frmIM.IM_SelectSaleLocationMethodChanged += new IM_SelectSaleLocationMethodChangedHandler(frmIM_IM_SelectSaleLocationMethodChanged);
            frmIM.LocationIdChanged             += new LocationIdChangedHandler(frmIM_LocationIdChanged);
            frmIM.LocationIdDeleted             += new LocationIdDeletedHandler(frmIM_LocationIdDeleted);

            // An import in the data manager refreshes the item and generic name lists held by Item
            // and IM.
            frmItem.IM_ReloadItemList           += new IM_ReloadItemListHandler(frmItem_IM_ReloadItemList);
            frmDataMgr.ItemListChanged          += new ItemListChangedHadler(frmBackup_ItemListChanged);
            frmDataMgr.GenericNameListChanged   += new GenericNameListChangedHadler(frmBackup_GenericNameListChanged);
            frmItem.ItemUnitsChanged            += new ItemUnitsChangedHandler(frmItem_ItemUnitsChanged);
            frmSPM.ItemUnitsChanged             += new ItemUnitsChangedHandler(frmSPM_ItemUnitsChanged);
            
            // Barcode edits in CRM or Item make POS reload its length bounds for barcode input.
            frmCRM.BarcodeOfCustomerMayChanged  += new BarcodeOfCustomerMayChangedHandler(frmCRM_BarcodeOfCustomerMayChanged);
            frmItem.BarcodeOfItemMayChanged     += new BarcodeOfItemMayChangedHandler(frmItem_BarcodeOfItemMayChanged);
            frmItem.Cmd_OpenPageProductLabelFormatSetting += new Cmd_OpenPageProductLabelFormatSettingHandler(frmItem_Cmd_OpenPageProductLabelFormatSetting);
            
            frmConfig.ProductLabelPrinterChanged += new ProductLabelPrinterChangedHandler(frmConfig_ProductLabelPrinterChanged);
            frmConfig.Cmd_Rebuild_Item_PBL_cboProductLabelFormat += new Cmd_Rebuild_Item_PBL_cboProductLabelFormatHandler(frmConfig_Cmd_Rebuild_Item_PBL_cboProductLabelFormat);
            frmConfig.ProductLabelFormatChanged  += new ProductLabelFormatEditedHandler(frmConfig_ProductLabelFormatChanged);
            frmConfig.VatConditionChanged        += new VatConditionChangedHandler(frmConfig_VatConditionChanged);

            // The iLink and iView switches set the online status and start or stop the 30-minute
            // address timer.
            frmConfig.iLinkStatusChanged         += new iLinkStatusChangedHandler(frmConfig_iLinkStatusChanged);
            frmConfig.iViewStatusChanged         += new iViewStatusChangedHandler(frmConfig_iViewStatusChanged);

            // The eleventh step; the last one follows once alerts and backup have started.
            frmProgress.PerformStep();

            // Maintenance : ไม่ใช้ระบบแม่ข่าย และ ไม่ได้ใช้เครื่องข่ายของ PharmaSys
            if (APP_Config.Edition == ApplicationEdition.Standard && APP_Config.iService_DatabaseServerIP == string.Empty)
            {
                // Maintenance:  ทำงานเพียงวันละครั้งเดียว
                DTO_Sys_ComSetting objComSetting = new DTO_Sys_ComSetting();
                // Daily maintenance runs only for a Standard install with no iService database
                // server address set.
                objComSetting.Connection = NewDbConnection();
                objComSetting.dbOpen();

                // It also needs the sensor alert setting to be on for this client.
                if (objComSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.SensorAlert))
                {
                    DateTime dt_sensorLastRebuildDate = default(DateTime);
                    string str_sensorLastRebuildDate = objSysConfig.GetSystemConfigString(DTO_Sys_Config.sysConfigId_sensorLastRebuildDate);
                    // A missing date is stored as yesterday, so the comparison below is true and
                    // maintenance runs today. Example: on the very first sign-in, yesterday is
                    // saved, the vacuum and rechecks run, and then today is saved.
                    if (str_sensorLastRebuildDate != string.Empty)
                    {
                        // Read with the same Christian-era culture and dd/MM/yyyy pattern that is
                        // used to write the value.
                        dt_sensorLastRebuildDate = Convert.ToDateTime(str_sensorLastRebuildDate, APP_Config.ChristianCultureInfo);
                    }
                    else
                    {
                        dt_sensorLastRebuildDate = DateTime.Today.Subtract(new TimeSpan(1, 0, 0, 0));
                        objSysConfig.SetSystemConfig(DTO_Sys_Config.sysConfigId_sensorLastRebuildDate, dt_sensorLastRebuildDate.ToString("dd/MM/yyyy", APP_Config.ChristianCultureInfo));
                    }

                    // Runs at most once per calendar day: afterwards today's date is stored, and
                    // later sign-ins that day find the date equal to today, not earlier.
                    if (dt_sensorLastRebuildDate < DateTime.Today)
                    {
                        // อัปเดต Sensor อ่านค่าสินค้าเกินเวลา จำนวนที่น้อยกว่าจุดสั่งซื้อ เป็น silent
                        AutoMaintenance_Vacuum();

                        ctl_info_alert.RecheckProductsExpire(false);
                        ctl_info_alert.RecheckReOrderPoint(false);
                        objSysConfig.SetSystemConfig(DTO_Sys_Config.sysConfigId_sensorLastRebuildDate, DateTime.Today.ToString("dd/MM/yyyy", APP_Config.ChristianCultureInfo));
                    }
                }
                objComSetting.dbClose();
            }

            objSysConfig.dbClose();

            // Alerts and the backup timer start only after every form is set up. The backup config
            // is reloaded before the timer is switched on, so the timer uses the current settings.
            InfoAlertOn();
            ReloadAutoBackupConfig();
            AutoBackupSwitchOn();

            frmProgress.PerformStep();
            frmProgress.Hide();

            // OH! HA HA HA !! AND FINALLY ...
            APP_Config.IsFirstLogIn = false;
            // The menu appears only now, after the progress window is hidden. Focus goes to the
            // exit button rather than to a module button.
            this.Show();
            pbxExit.Focus();
        }

        /// <summary>
        /// A customer created in POS is loaded into CRM's list by id, so CRM shows it without a
        /// restart.
        /// </summary>
        private void frmPOS_CreatedNewCustomer(CreatedNewCustomerArgs e)
        {
            frmCRM.CUS_ReloadCustomerList(e.CustomerId);
        }

        /// <summary>
        /// Moves from POS to the CRM customer page with this customer selected. POS alerts stop and
        /// CRM's start, but neither form's backup timer is touched here.
        /// </summary>
        private void frmPOS_GotoCustomer(GotoCustomerArgs e)
        {
            frmPOS.InfoAlertOff();
            frmPOS.Hide();

            frmCRM.Show();
            frmCRM.Activate();
            frmCRM.InfoAlertOn();

            frmCRM.CUS_SelectCustomer(e.CustomerId);
        }
        #endregion

        #region Raise - Refresh Data
        /// <summary>
        /// Item re-tests its printer setting when Config changes the product label printer.
        /// </summary>
        private void frmConfig_ProductLabelPrinterChanged()
        {
            frmItem.PBL_printer_setting_test();
        }

        /// <summary>
        /// The event arguments are not used; the new bounds are read from APP_Config, which Item
        /// has already updated.
        /// </summary>
        private void frmItem_BarcodeOfItemMayChanged(BarcodeOfItemMayChangedArgs e)
        {
            frmPOS.SAL_ResetItemBarcodeMinAndMaxLength(APP_Config.ItemBarcodeMinLength, APP_Config.ItemBarcodeMaxLength);
        }

        /// <summary>
        /// Works the same way for customer barcodes: the bounds come from APP_Config.
        /// </summary>
        private void frmCRM_BarcodeOfCustomerMayChanged(BarcodeOfCustomerMayChangedArgs e)
        {
            frmPOS.SAL_ResetCustomerBarcodeMinAndMaxLength(APP_Config.CustomerBarcodeMinLength, APP_Config.CustomerBarcodeMaxLength);
        }

        /// <summary>
        /// POS re-reads this setting straight away, without waiting for the next start.
        /// </summary>
        private void frmConfig_SalePostBeforePrintReceiptSettingChanged()
        {
            frmPOS.SAL_test_saleRecord_enable();
        }

        /// <summary>
        /// A price source chosen for a customer in CRM is applied to the same customer in POS.
        /// </summary>
        private void frmCRM_PriceSourceChanged(PriceSourceChangedArgs e)
        {
            frmPOS.SAL_ChangePriceSource(e.CustomerId, e.PriceSource);
        }
        /// <summary>
        /// Deleting or changing an IM location reloads SPM's receiving location list, so it matches
        /// IM.
        /// </summary>
        private void frmIM_LocationIdDeleted(LocationIdDeletedArgs e)
        {
            frmSPM.RCP_ReloadReceivedLocation();
        }

        private void frmIM_LocationIdChanged(LocationIdChangedArgs e)
        {
            frmSPM.RCP_ReloadReceivedLocation();
        }

        /// <summary>
        /// The order matters: POS first shows or hides its location option, then clears the lot
        /// grid, reformats it and refills it for the new method.
        /// </summary>
        private void frmIM_IM_SelectSaleLocationMethodChanged()
        {
            frmPOS.SAL_ShowHideLocationOption();
            frmPOS.SAL_dgvLotList_RowsClear();
            frmPOS.SAL_set_dgv_lotlist();
            frmPOS.SAL_reload_dgvLotList();
        }

        /// <summary>
        /// Turning iView on sets the online status and starts the address timer. Turning it off
        /// keeps both on unless the registry says iLink is OFF. Any other iLink value, even an
        /// empty one, keeps the copy online.
        /// </summary>
        private void frmConfig_iViewStatusChanged(iViewStatusChangedArgs e)
        {
            // ถ้าเปิดบริการ iView ต้องเปิดบริการ iLink ด้วย
            if (e.Status.ToUpper() == "ON")
            {
                UTIL_iService.UpdateOnlineStatus(true);
                timerIServiceUpdateIpAddress.Enabled = true;
                return;
            }
            // ถ้าปิดบริการ iView ให้ตรวจสอบดูว่าทาง iLink เปิด หรือ ปิด
            else
            {
                string str_iLinkStatus = UTIL_Registry.GetIServiceStringValue("iLink Status").ToUpper();

                if (str_iLinkStatus == "OFF")
                {
                    UTIL_iService.UpdateOnlineStatus(false);
                    timerIServiceUpdateIpAddress.Enabled = false;
                }
                else
                {
                    UTIL_iService.UpdateOnlineStatus(true);
                    timerIServiceUpdateIpAddress.Enabled = true;
                }
            }
        }

        /// <summary>
        /// The mirror of the iView handler, with the roles of iLink and iView swapped.
        /// </summary>
        private void frmConfig_iLinkStatusChanged(iLinkStatusChangedArgs e)
        {
            // ถ้าเปิดบริการ iLink ต้องเปิดบริการ iView ด้วย
            if (e.Status.ToUpper() == "ON")
            {
                UTIL_iService.UpdateOnlineStatus(true);
                timerIServiceUpdateIpAddress.Enabled = true;
                return;
            }
            // ถ้าปิดบริการ iLink ให้ตรวจสอบดูว่าทาง iView เปิด หรือ ปิด
            else
            {
                string str_iViewStatus = UTIL_Registry.GetIServiceStringValue("iView Status").ToUpper();

                if (str_iViewStatus == "OFF")
                {
                    UTIL_iService.UpdateOnlineStatus(false);
                    timerIServiceUpdateIpAddress.Enabled = false;
                }
                else
                {
                    UTIL_iService.UpdateOnlineStatus(true);
                    timerIServiceUpdateIpAddress.Enabled = true;
                }
            }
        }
        
        /// <summary>
        /// VAT registration changes the labels in both POS and SPM, and SPM also reloads its
        /// registrant state.
        /// </summary>
        private void frmConfig_VatRegistrantChanged()
        {
            frmPOS.ResetVatRegisteredLabel();
            frmSPM.ResetVatRegisteredLabel();
            frmSPM.ResetVatRegistrant();
        }

        private void frmConfig_VatConditionChanged(VatConditionChangedArgs e)
        {
            frmPOS.SAL_RedrawVatCondtion(e.VatCondition);
        }

        /// <summary>
        /// Editing a format and the explicit rebuild command below both refill Item's label format
        /// list for the given format id.
        /// </summary>
        private void frmConfig_ProductLabelFormatChanged(ProductLabelFormatChangedArg e)
        {
            frmItem.PBL_Rebuild_cboProductLabelFormat(e.FormatId);
        }

        private void frmConfig_Cmd_Rebuild_Item_PBL_cboProductLabelFormat(Cmd_Rebuild_Item_PBL_cboProductLabelFormatArg e)
        {
            frmItem.PBL_Rebuild_cboProductLabelFormat(e.FormatId);
        }

        /// <summary>
        /// Moves from Item to Config's product label tab and selects the format the user asked for.
        /// </summary>
        private void frmItem_Cmd_OpenPageProductLabelFormatSetting(Cmd_OpenPageProductLabelFormatSettingArg e)
        {
            frmItem.InfoAlertOff();

            frmItem.Hide();
            frmConfig.Show();
            frmConfig.Activate();
            frmConfig.SelectTabProductLabelSetting();
            frmConfig.PLS_SelectProductLabelFormat(e.FormatId);
            frmConfig.InfoAlertOn();
        }

        /// <summary>
        /// Rights changed on many pages at once, so everything is redrawn.
        /// </summary>
        private void frmConfig_ManyAuthorityChanged()
        {
            render_whole_program();
        }

        /// <summary>
        /// Only the report pages have tree views; other page items are ignored.
        /// </summary>
        private void frmConfig_ReportTreeviewListChanged(ReportTreeviewListChangedArg e)
        {
            switch (e.PageItem)
            {
                case PageItems.Report_Sales:
                case PageItems.Report_Purchasing:
                case PageItems.Report_Inventory:
                case PageItems.Report_Product:
                case PageItems.Report_Financial:
                    frmReport.RebuildTreeview(e.PageItem);
                    break;
            }
        }

        /// <summary>
        /// The changed page's module resets the rights for that page. Then, whatever the page was,
        /// the menu bars of all modules except Help are redrawn, along with the main menu and its
        /// shortcuts.
        /// </summary>
        private void frmConfig_PageAuthorityChanged(PageAuthorityChangedArgs e)
        {
            switch (e.PageItem)
            {
                case PageItems.POS_CustomerInformation :
                case PageItems.POS_Sale :
                    frmPOS.ResetPagesAuthority(e.PageItem);
                    break;

                case PageItems.CRM_CustomerType:
                case PageItems.CRM_Customer:
                case PageItems.CRM_Receive:
                    frmCRM.ResetPagesAuthority(e.PageItem);
                    break;

                case PageItems.Item_Product:
                case PageItems.Item_ItemType:
                case PageItems.Item_GenericName:
                case PageItems.Item_MedicalType:
                case PageItems.Item_DefineMedicalType:
                    frmItem.ResetPagesAuthority(e.PageItem);
                    break;

                case PageItems.SPM_Vendor:
                case PageItems.SPM_PurchaseOrder:
                case PageItems.SPM_ItemReceive:
                case PageItems.SPM_Payment:
                case PageItems.SPM_Reject:
                    frmSPM.ResetPagesAuthority(e.PageItem);
                    break;

                case PageItems.IM_LotInformation:
                case PageItems.IM_Location:
                case PageItems.IM_Unit:
                case PageItems.IM_Conversion:
                case PageItems.IM_Transfer:
                case PageItems.IM_Adjust:
                case PageItems.IM_PresaleMaintenance:
                    frmIM.ResetPagesAuthority(e.PageItem);
                    break;

                case PageItems.Report_Sales:
                case PageItems.Report_Purchasing:
                case PageItems.Report_Inventory:
                case PageItems.Report_Product:
                case PageItems.Report_Financial:
                    frmReport.ResetPagesAuthority(e.PageItem);
                    break;

                case PageItems.Config_ShopInformation:
                case PageItems.Config_UserAccount:
                case PageItems.Config_Document:
                case PageItems.Config_DeviceIntegration:
                case PageItems.Config_ReceiptPrintSetting:
                    frmConfig.ResetPagesAuthority(e.PageItem);
                    break;

                case PageItems.Backup_Backup:
                case PageItems.Backup_AutoBackupSetting:
                case PageItems.Backup_ExportImport:
                    frmDataMgr.ResetPagesAuthority(e.PageItem);
                    break;
                    
                case PageItems.Item_ManufacImporter:

                    break;

                case PageItems.Item_ProductLabel:

                    break;

                case PageItems.IM_RemoteRequisition:
                    
                    break;

                case PageItems.IM_RemoteTransfer:
                    
                    break;

                case PageItems.IM_RemoteReceive:
                    
                    break;

                case PageItems.Config_DrugLabelSetting:
                    
                    break;

                case PageItems.Config_ProductLabelSetting:

                    break;
                    
                case PageItems.Config_NetworkSetting:

                    break;

                case PageItems.Config_PosMachineConfig:

                    break;
            }

            // Re-render whole auhtority
            frmPOS.RenderMenuBar();
            frmCRM.RenderMenuBar();
            frmItem.RenderMenuBar();
            frmSPM.RenderMenuBar();
            frmIM.RenderMenuBar();
            frmReport.RenderMenuBar();
            frmConfig.RenderMenuBar();
            frmDataMgr.RenderMenuBar();
            RenderMainMenu();
            RenderShortCut();
        }

        private void frmPOS_PriceSourceChanged(PriceSourceChangedArgs e)
        {
            frmCRM.CUS_SelectPriceSource(e.CustomerId, e.PriceSource);
        }

        /// <summary>
        /// A unit change from SPM, or from Item below, refreshes IM's adjustment and conversion
        /// pages for that item code.
        /// </summary>
        private void frmSPM_ItemUnitsChanged(ItemUnitsChangedArgs e)
        {
            frmIM.ADJ_ChangeItemUnits(e.ItemCode);
            frmIM.CNV_ChangeItemUnits(e.ItemCode);
        }

        private void frmItem_ItemUnitsChanged(ItemUnitsChangedArgs e)
        {
            frmIM.ADJ_ChangeItemUnits(e.ItemCode);
            frmIM.CNV_ChangeItemUnits(e.ItemCode);
        }

        private void frmPOS_EditCustomerData(EditCustomerDataArgs e)
        {
            frmPOS.InfoAlertOff();
            frmPOS.Hide();

            frmCRM.Show();
            frmCRM.Activate();
            frmCRM.InfoAlertOn();

            frmCRM.CUS_SelectCustomer(e.CustomerId);
        }
        /// <summary>
        /// A data manager change to generic names refreshes Item's generic name grid.
        /// </summary>
        private void frmBackup_GenericNameListChanged()
        {
            frmItem.GEN_reload_dgvGenNameList();
        }

        /// <summary>
        /// An item list change refreshes three Item views and IM's lot info list.
        /// </summary>
        private void frmBackup_ItemListChanged()
        {
            frmItem.MED_reload_dgvItemList();
            frmItem.DMT_reload_dgvSource();
            frmItem.DMT_reload_dgvTarget();
            frmIM.LIF_reload_dgv_itemlist();
        }

        /// <summary>
        /// All nine modules and the change-user dialog send a successful user switch to SwitchUser.
        /// </summary>
        private void frmHelp_SwitchUserValid()
        {
            SwitchUser();
        }

        private void frmBackup_SwitchUserValid()
        {
            SwitchUser();
        }

        private void frmConfig_SwitchUserValid()
        {
            SwitchUser();
        }

        private void frmReport_SwitchUserValid()
        {
            SwitchUser();
        }

        private void frmIM_SwitchUserValid()
        {
            SwitchUser();
	    }

        private void frmSPM_SwitchUserValid()
        {
            SwitchUser();
        }

        private void frmItem_SwitchUserValid()
        {
            SwitchUser();
        }

        private void frmCRM_SwitchUserValid()
        {
            SwitchUser();
        }

        private void frmPOS_SwitchUserValid()
        {
            SwitchUser();
        }

        /// <summary>
        /// The switch dialog is modal and is disposed when it returns. On success, SwitchUser runs
        /// while the dialog is still open.
        /// </summary>
        private void llbChangeUser_LinkClicked(object sender, 
            LinkLabelLinkClickedEventArgs e)
        {
            form_SwitchUser form_s = new form_SwitchUser();
            form_s.SwitchUserValid += new SwitchUserValidHandler(frmSwitchUser_SwitchUserValid);
            form_s.ShowDialog();
            form_s.Dispose();
        }

        private void frmSwitchUser_SwitchUserValid()
        {
            SwitchUser();
        }

        // แสดง Authority Menu ใหม่ที่ตัดลำดับสิทธิ์ออกแล้ว !
        private void render_whole_program()
        {
            // Redraws the menus, title bars and page rights of every form for the current user.
            // POS also re-reads its show-cost and cash drawer permissions, and Item goes back to
            // its default tab. Help gets only its title and menu bar.
            RenderMainMenu();
            RenderShortCut();
            
            frmPOS.ResetTitleBar();
            frmPOS.RenderMenuBar();
	        frmPOS.SAL_RecheckShowCostEnable();
	      	frmPOS.SAL_RecheckOpenCashDrawerEnable();			
            frmPOS.ResetPagesAuthority();

            frmCRM.ResetTitleBar();
            frmCRM.RenderMenuBar();
            frmCRM.ResetPagesAuthority();

            frmItem.ResetTitleBar();
            frmItem.RenderMenuBar();
            frmItem.ResetPagesAuthority();
            frmItem.TabPageActivate(); // defaultframe

            frmSPM.ResetTitleBar();
            frmSPM.RenderMenuBar();
            frmSPM.ResetPagesAuthority();

            frmIM.ResetTitleBar();
            frmIM.RenderMenuBar();
            frmIM.ResetPagesAuthority();
            
            frmReport.ResetTitleBar();
            frmReport.RenderMenuBar();
            frmReport.ResetPagesAuthority();

            frmConfig.ResetTitleBar();
            frmConfig.RenderMenuBar();
            frmConfig.ResetPagesAuthority();

            frmDataMgr.ResetTitleBar();
            frmDataMgr.RenderMenuBar();
            frmDataMgr.ResetPagesAuthority();

            frmHelp.ResetTitleBar();
            frmHelp.RenderMenuBar();
        }

        /// <summary>
        /// Updates the user label and link position the same way as at sign-in, redraws all rights,
        /// and then has POS reload its sale settings in this order: allowed items, bottom bar,
        /// price source, then discount options and formats.
        /// </summary>
        public void SwitchUser()
        {
            lbUserId.Text       = APP_Config.UserId;
            llbChangeUser.Location = new Point(lbUserId.Right + 7, llbChangeUser.Location.Y);
            render_whole_program();
            frmPOS.SAL_read_allowProgrameItems();
            frmPOS.SAL_reset_bottomBar();
            frmPOS.SAL_reset_priceSource();
            frmPOS.SAL_reset_form_allowDiscountWhileSelling();
            frmPOS.SAL_set_row_discount_mode_format();
            frmPOS.SAL_set_bill_discount_mode_format();
        }

        /// <summary>
        /// Reloading the item list in Item also reloads IM's lot info item list.
        /// </summary>
        private void frmItem_IM_ReloadItemList()
        {
            frmIM.LIF_ReloadItemList();
        }

        private void frmSPM_IM_PriceChanged(IM_PriceChangedArgs e)
        {

        }

        private void frmItem_IM_PriceChanged(IM_PriceChangedArgs e)
        {

        }

        private void frmIM_IM_PriceChanged(IM_PriceChangedArgs e)
        {

        }

        /// <summary>
        /// Shows the first-run guides one after another on a single connection, and only once a
        /// user is signed in. The shop setup guide comes first, when IsGuideToInitShop says so.
        /// Then, for a local Standard install, the auto-backup guide follows. A guide that
        /// navigates elsewhere clears doNextGuide, which skips the rest.
        /// </summary>
        private void main_guide()
        {
            // The first check below therefore always passes; the flag only matters for the second
            // one.
            doNextGuide = true;

            if (isLogOnSuccess)
            {
                GuideToInit objShopInit = new GuideToInit();
                objShopInit.Connection = NewDbConnection();
                objShopInit.dbOpen();

                if (doNextGuide)
                {
                    if (objShopInit.IsGuideToInitShop())
                    {
                        GuideInitShop form_guideInitShop = new GuideInitShop();
                        form_guideInitShop.Config_OpenPageShopInfo += new Config_OpenPageShopInfoHandler(guideInitShop_Config_OpenPageShopInfo);
                        // The guide is modal. If the user follows its link,
                        // guideInitShop_Config_OpenPageShopInfo runs inside this call and clears
                        // doNextGuide before the next check.
                        form_guideInitShop.ShowDialog();
                    }
                }

                if (doNextGuide)
                {
                    if (APP_Config.Edition == ApplicationEdition.Standard && APP_Config.iService_DatabaseServerIP == string.Empty)
                    {
                        if (objShopInit.IsGuideToSafeAutoBackup())
                        {
                            // Passes in the system drive value that objShopInit holds after the
                            // check above.
                            GuideSafeAutoBackup form_guideSafeAutoBackup = new GuideSafeAutoBackup(true, objShopInit.SafeAutoBackup_systemDrive);
                            form_guideSafeAutoBackup.AutoBackupOpenConfigPage += new AutoBackupOpenConfigPageHandler(guideSafeAutoBackup_AutoBackupOpenConfigPage);
                            form_guideSafeAutoBackup.ShowDialog();
                        }
                    }
                }

                objShopInit.dbClose();
            }
        }

        /// <summary>
        /// Leaves the menu for Config's shop page. The menu's alerts and backup timer stop and
        /// Config's start, so only the form in front runs them.
        /// </summary>
        private void guideInitShop_Config_OpenPageShopInfo()
        {
            InfoAlertOff();
            AutoBackupSwitchOff();
            this.Hide();

            frmConfig.Show();
            frmConfig.Activate();
            frmConfig.SelectTabShopInfo();
            frmConfig.InfoAlertOn();
            frmConfig.ReloadAutoBackupConfig();
            frmConfig.AutoBackupSwitchOn();

            doNextGuide = false;
        }

        /// <summary>
        /// The same hand-off, to the data manager's settings tab, when the user follows the
        /// auto-backup guide.
        /// </summary>
        private void guideSafeAutoBackup_AutoBackupOpenConfigPage()
        {
            InfoAlertOff();
            AutoBackupSwitchOff();
            this.Hide();

            frmDataMgr.Show();
            frmDataMgr.Activate();
            frmDataMgr.SelectTabConfig();
            frmDataMgr.InfoAlertOn();
            frmDataMgr.ReloadAutoBackupConfig();
            frmDataMgr.AutoBackupSwitchOn();

            doNextGuide = false;
        }

        /// <summary>
        /// POS to IM's adjustment tab. The source stops its alerts and backup timer and the target
        /// starts its own; the handlers below use the same hand-off.
        /// </summary>
        private void frmPOS_IM_OpenPageAdjust()
        {
            frmPOS.InfoAlertOff();
            frmPOS.AutoBackupSwitchOff();
            frmPOS.Hide();

            frmIM.Show();
            frmIM.Activate();
            frmIM.SelectTabAdjust();
            frmIM.InfoAlertOn();
            frmIM.ReloadAutoBackupConfig();
            frmIM.AutoBackupSwitchOn();
        }

        /// <summary>
        /// The same hand-off from SPM to IM's adjustment tab.
        /// </summary>
        private void frmSPM_IM_OpenPageAdjust()
        {
            frmSPM.InfoAlertOff();
            frmSPM.AutoBackupSwitchOff();
            frmSPM.Hide();

            frmIM.Show();
            frmIM.Activate();
            frmIM.SelectTabAdjust();
            frmIM.InfoAlertOn();
            frmIM.ReloadAutoBackupConfig();
            frmIM.AutoBackupSwitchOn();
        }

        /// <summary>
        /// POS to IM's lot info tab. The item is selected before the lot.
        /// </summary>
        private void frmPOS_IM_OpenLotInfo(
            IM_OpenLotInfoArgs e)
        {
            frmPOS.InfoAlertOff();
            frmPOS.AutoBackupSwitchOff();
            frmPOS.Hide();

            frmIM.Show();
            frmIM.Activate();
            frmIM.SelectTabLotInfo();
            frmIM.LIF_SelectItem(e.ItemCode);
            frmIM.LIF_SelectLot(e.LotNo);
            frmIM.InfoAlertOn();
            frmIM.ReloadAutoBackupConfig();
            frmIM.AutoBackupSwitchOn();
        }

        /// <summary>
        /// Every module's purchase-order link follows the same steps. It hands off from the source,
        /// selects SPM's order tab and then the order, and starts the guide for whichever tab is in
        /// front at that point.
        /// </summary>
        private void frmHelp_SPM_OpenPurchaseOrder(
            SPM_OpenPurchaseOrderArgs e)
        {
            frmHelp.InfoAlertOff();
            frmHelp.AutoBackupSwitchOff();
            frmHelp.Hide();

            frmSPM.Show();
            frmSPM.Activate();
            frmSPM.SelectTabOrder();
            frmSPM.ORD_SelectPurchaseOrder(e.PurchaseOrderNumber);
            // The tab name is read after ORD_SelectPurchaseOrder, so the tab in front at that
            // moment decides which guide starts. At most one of the two names matches.
            if (frmSPM.GetSelectedTabName() == "tabPageORD") frmSPM.StartGuideToPurOrder();
            if (frmSPM.GetSelectedTabName() == "tabPageRCP") frmSPM.StartGuideToInitOrderReceipt();
            frmSPM.InfoAlertOn();
            frmSPM.ReloadAutoBackupConfig();
            frmSPM.AutoBackupSwitchOn();
        }

        private void frmBackup_SPM_OpenPurchaseOrder(
            SPM_OpenPurchaseOrderArgs e)
        {
            frmDataMgr.InfoAlertOff();
            frmDataMgr.AutoBackupSwitchOff();
            frmDataMgr.Hide();

            frmSPM.Show();
            frmSPM.Activate();
            frmSPM.SelectTabOrder();
            frmSPM.ORD_SelectPurchaseOrder(e.PurchaseOrderNumber);
            if (frmSPM.GetSelectedTabName() == "tabPageORD") frmSPM.StartGuideToPurOrder();
            if (frmSPM.GetSelectedTabName() == "tabPageRCP") frmSPM.StartGuideToInitOrderReceipt();
            frmSPM.InfoAlertOn();
            frmSPM.ReloadAutoBackupConfig();
            frmSPM.AutoBackupSwitchOn();
        }

        private void frmConfig_SPM_OpenPurchaseOrder(
            SPM_OpenPurchaseOrderArgs e)
        {
            frmConfig.InfoAlertOff();
            frmConfig.AutoBackupSwitchOff();
            frmConfig.Hide();

            frmSPM.Show();
            frmSPM.Activate();
            frmSPM.SelectTabOrder();
            frmSPM.ORD_SelectPurchaseOrder(e.PurchaseOrderNumber);
            if (frmSPM.GetSelectedTabName() == "tabPageORD") frmSPM.StartGuideToPurOrder();
            if (frmSPM.GetSelectedTabName() == "tabPageRCP") frmSPM.StartGuideToInitOrderReceipt();
            frmSPM.InfoAlertOn();
            frmSPM.ReloadAutoBackupConfig();
            frmSPM.AutoBackupSwitchOn();
        }

        private void frmReport_SPM_OpenPurchaseOrder(
            SPM_OpenPurchaseOrderArgs e)
        {
            frmReport.InfoAlertOff();
            frmReport.AutoBackupSwitchOff();
            frmReport.Hide();

            frmSPM.Show();
            frmSPM.Activate();
            frmSPM.SelectTabOrder();
            frmSPM.ORD_SelectPurchaseOrder(e.PurchaseOrderNumber);
            if (frmSPM.GetSelectedTabName() == "tabPageORD") frmSPM.StartGuideToPurOrder();
            if (frmSPM.GetSelectedTabName() == "tabPageRCP") frmSPM.StartGuideToInitOrderReceipt();
            frmSPM.InfoAlertOn();
            frmSPM.ReloadAutoBackupConfig();
            frmSPM.AutoBackupSwitchOn();
        }

        private void frmIM_SPM_OpenPurchaseOrder(
            SPM_OpenPurchaseOrderArgs e)
        {
            frmIM.InfoAlertOff();
            frmIM.AutoBackupSwitchOff();
            frmIM.Hide();

            frmSPM.Show();
            frmSPM.Activate();
            frmSPM.SelectTabOrder();
            frmSPM.ORD_SelectPurchaseOrder(e.PurchaseOrderNumber);
            if (frmSPM.GetSelectedTabName() == "tabPageORD") frmSPM.StartGuideToPurOrder();
            if (frmSPM.GetSelectedTabName() == "tabPageRCP") frmSPM.StartGuideToInitOrderReceipt();
            frmSPM.InfoAlertOn();
            frmSPM.ReloadAutoBackupConfig();
            frmSPM.AutoBackupSwitchOn();
        }

        /// <summary>
        /// SPM is already in front, so there is no hand-off and no guide; only the tab and the
        /// order change.
        /// </summary>
        private void frmSPM_SPM_OpenPurchaseOrder(SPM_OpenPurchaseOrderArgs e)
        {
            frmSPM.SelectTabOrder();
            frmSPM.ORD_SelectPurchaseOrder(e.PurchaseOrderNumber);
        }

        private void frmItem_SPM_OpenPurchaseOrder(SPM_OpenPurchaseOrderArgs e)
        {
            frmItem.InfoAlertOff();
            frmItem.AutoBackupSwitchOff();
            frmItem.Hide();

            frmSPM.Show();
            frmSPM.Activate();
            frmSPM.SelectTabOrder();
            frmSPM.ORD_SelectPurchaseOrder(e.PurchaseOrderNumber);
            if (frmSPM.GetSelectedTabName() == "tabPageORD") frmSPM.StartGuideToPurOrder();
            if (frmSPM.GetSelectedTabName() == "tabPageRCP") frmSPM.StartGuideToInitOrderReceipt();
            frmSPM.InfoAlertOn();
            frmSPM.ReloadAutoBackupConfig();
            frmSPM.AutoBackupSwitchOn();
        }

        private void frmCRM_SPM_OpenPurchaseOrder(
            SPM_OpenPurchaseOrderArgs e)
        {
            frmCRM.InfoAlertOff();
            frmCRM.AutoBackupSwitchOff();
            frmCRM.Hide();

            frmSPM.Show();
            frmSPM.Activate();
            frmSPM.SelectTabOrder();
            frmSPM.ORD_SelectPurchaseOrder(e.PurchaseOrderNumber);
            if (frmSPM.GetSelectedTabName() == "tabPageORD") frmSPM.StartGuideToPurOrder();
            if (frmSPM.GetSelectedTabName() == "tabPageRCP") frmSPM.StartGuideToInitOrderReceipt();
            frmSPM.InfoAlertOn();
            frmSPM.ReloadAutoBackupConfig();
            frmSPM.AutoBackupSwitchOn();
        }

        private void frmPOS_SPM_OpenPurchaseOrder(
            SPM_OpenPurchaseOrderArgs e)
        {
            frmPOS.InfoAlertOff();
            frmPOS.AutoBackupSwitchOff();
            frmPOS.Hide();

            frmSPM.Show();
            frmSPM.Activate();
            frmSPM.SelectTabOrder();
            frmSPM.ORD_SelectPurchaseOrder(e.PurchaseOrderNumber);
            if (frmSPM.GetSelectedTabName() == "tabPageORD") frmSPM.StartGuideToPurOrder();
            if (frmSPM.GetSelectedTabName() == "tabPageRCP") frmSPM.StartGuideToInitOrderReceipt();
            frmSPM.InfoAlertOn();
            frmSPM.ReloadAutoBackupConfig();
            frmSPM.AutoBackupSwitchOn();
        }

        /// <summary>
        /// Stays inside POS; no hand-off is needed.
        /// </summary>
        private void frmPOS_SAL_OpenPageGoodsReturn()
        {
            frmPOS.SelectTabGoodsReturn();
        }

        /// <summary>
        /// The link comes from the main menu's alert panel, so the menu itself hands off to SPM.
        /// </summary>
        private void ctl_info_alert_SPM_OpenPurchaseOrder(SPM_OpenPurchaseOrderArgs e)
        {
            InfoAlertOff();
            AutoBackupSwitchOff();
            this.Hide();

            frmSPM.Show();
            frmSPM.Activate();
            frmSPM.SelectTabOrder();
            frmSPM.ORD_SelectPurchaseOrder(e.PurchaseOrderNumber);
            if (frmSPM.GetSelectedTabName() == "tabPageORD") frmSPM.StartGuideToPurOrder();
            if (frmSPM.GetSelectedTabName() == "tabPageRCP") frmSPM.StartGuideToInitOrderReceipt();
            frmSPM.InfoAlertOn();
            frmSPM.ReloadAutoBackupConfig();
            frmSPM.AutoBackupSwitchOn();
        }

        /// <summary>
        /// The panel reported an invalid backup folder. Yes opens the data manager's settings. No
        /// leaves everything as it is, including the menu's running backup timer.
        /// </summary>
        private void ctl_autoBackup_AutoBackupInvalidDirectory()
        {
            if (MessageBox.Show("โฟลเดอร์ที่กำหนดเป็นที่เก็บไฟล์สำรองข้อมูล ไม่ถูกต้อง ไม่สามารถสำรองข้อมูลอัตโนมัติได้ !" + Environment.NewLine +
                Environment.NewLine + "ต้องการตรวจสอบการกำหนดค่าโฟลเดอร์สำรองข้อมูลหรือไม่ ?", APP_Config.CaptionWarning,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                InfoAlertOff();
                AutoBackupSwitchOff();
                this.Hide();

                frmDataMgr.Show();
                frmDataMgr.Activate();
                frmDataMgr.SelectTabConfig();
                frmDataMgr.InfoAlertOn();
                frmDataMgr.ReloadAutoBackupConfig();
                frmDataMgr.AutoBackupSwitchOn();
			}
		}

        /// <summary>
        /// The same question and hand-off, for a failed automatic backup.
        /// </summary>
        private void ctl_autoBackup_AutoBackupFailed()
        {
            if (MessageBox.Show("พบข้อผิดพลาดในการสำรองข้อมูลอัตโนมัติ !" + Environment.NewLine +
                Environment.NewLine + "ต้องการตรวจสอบการตั้งค่าการสำรองข้อมูลอัตโนมัติหรือไม่ ?", APP_Config.CaptionWarning,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                InfoAlertOff();
                AutoBackupSwitchOff();
                this.Hide();

                frmDataMgr.Show();
                frmDataMgr.Activate();
                frmDataMgr.SelectTabConfig();
                frmDataMgr.InfoAlertOn();
                frmDataMgr.ReloadAutoBackupConfig();
                frmDataMgr.AutoBackupSwitchOn();
            }
        }

        /// <summary>
        /// The panel asked for the settings page directly, so there is no question first.
        /// </summary>
        private void ctl_autoBackup_AutoBackupOpenConfigPage()
        {
            InfoAlertOff();
            AutoBackupSwitchOff();
            this.Hide();

            frmDataMgr.Show();
            frmDataMgr.Activate();
            frmDataMgr.SelectTabConfig();
            frmDataMgr.InfoAlertOn();
            frmDataMgr.ReloadAutoBackupConfig();
            frmDataMgr.AutoBackupSwitchOn();
        }

        private void frmHelp_AutoBackupOpenConfigPage()
        {
            frmHelp.InfoAlertOff();
            frmHelp.AutoBackupSwitchOff();
            frmHelp.Hide();
            
            frmDataMgr.Show();
            frmDataMgr.Activate();
            frmDataMgr.SelectTabConfig();
            frmDataMgr.InfoAlertOn();
            frmDataMgr.ReloadAutoBackupConfig();
            frmDataMgr.AutoBackupSwitchOn();
        }

        /// <summary>
        /// The data manager is already in front, so only its settings tab is selected.
        /// </summary>
        private void frmBackup_AutoBackupOpenConfigPage()
        {
            frmDataMgr.SelectTabConfig();
        }

        private void frmConfig_AutoBackupOpenConfigPage()
        {
            frmConfig.InfoAlertOff();
            frmConfig.AutoBackupSwitchOff();
            frmConfig.Hide();
               
            frmDataMgr.Show();
            frmDataMgr.Activate();
            frmDataMgr.SelectTabConfig();
            frmDataMgr.InfoAlertOn();
            frmDataMgr.ReloadAutoBackupConfig();
            frmDataMgr.AutoBackupSwitchOn();
        }

        private void frmReport_AutoBackupOpenConfigPage()
        {
            frmReport.InfoAlertOff();
            frmReport.AutoBackupSwitchOff();
            frmReport.Hide();

            frmDataMgr.Show();
            frmDataMgr.Activate();
            frmDataMgr.SelectTabConfig();
            frmDataMgr.InfoAlertOn();
            frmDataMgr.ReloadAutoBackupConfig();
            frmDataMgr.AutoBackupSwitchOn();
        }

        private void frmIM_AutoBackupOpenConfigPage()
        {
            frmIM.InfoAlertOff();
            frmIM.AutoBackupSwitchOff();
            frmIM.Hide();

            frmDataMgr.Show();
            frmDataMgr.Activate();
            frmDataMgr.SelectTabConfig();
            frmDataMgr.InfoAlertOn();
            frmDataMgr.ReloadAutoBackupConfig();
            frmDataMgr.AutoBackupSwitchOn();
        }

        private void frmSPM_AutoBackupOpenConfigPage()
        {
            frmSPM.InfoAlertOff();
            frmSPM.AutoBackupSwitchOff();
            frmSPM.Hide();

            frmDataMgr.Show();
            frmDataMgr.Activate();
            frmDataMgr.SelectTabConfig();
            frmDataMgr.InfoAlertOn();
            frmDataMgr.ReloadAutoBackupConfig();
            frmDataMgr.AutoBackupSwitchOn();
        }

        private void frmItem_AutoBackupOpenConfigPage()
        {
            frmItem.InfoAlertOff();
            frmItem.AutoBackupSwitchOff();
            frmItem.Hide();

            frmDataMgr.Show();
            frmDataMgr.Activate();
            frmDataMgr.SelectTabConfig();
            frmDataMgr.InfoAlertOn();
            frmDataMgr.ReloadAutoBackupConfig();
            frmDataMgr.AutoBackupSwitchOn();
        }

        private void frmCRM_AutoBackupOpenConfigPage()
        {
            frmCRM.InfoAlertOff();
            frmCRM.AutoBackupSwitchOff();
            frmCRM.Hide();

            frmDataMgr.Show();
            frmDataMgr.Activate();
            frmDataMgr.SelectTabConfig();
            frmDataMgr.InfoAlertOn();
            frmDataMgr.ReloadAutoBackupConfig();
            frmDataMgr.AutoBackupSwitchOn();
        }

        private void frmPOS_AutoBackupOpenConfigPage()
        {
            frmPOS.InfoAlertOff();
            frmPOS.AutoBackupSwitchOff();
            frmPOS.Hide();
            
            frmDataMgr.Show();
            frmDataMgr.Activate();
            frmDataMgr.SelectTabConfig();
            frmDataMgr.InfoAlertOn();
            frmDataMgr.ReloadAutoBackupConfig();
            frmDataMgr.AutoBackupSwitchOn();
        }

        /// <summary>
        /// Each module's menu bar event carries the sending item and the chosen item. All nine
        /// handlers pass them on to ShowMenuItem unchanged.
        /// </summary>
        private void frmPOS_SelectMenuBarItem(SelectMenuBarItemArgs e)
        {
            ShowMenuItem(e.SenderMenuItem, e.SelectedMenuItem);
        }

        private void frmCRM_SelectMenuBarItem(SelectMenuBarItemArgs e)
        {
            ShowMenuItem(e.SenderMenuItem, e.SelectedMenuItem);
        }

        private void frmItem_SelectMenuBarItem(SelectMenuBarItemArgs e)
        {
            ShowMenuItem(e.SenderMenuItem, e.SelectedMenuItem);
        }

        private void frmSPM_SelectMenuBarItem(SelectMenuBarItemArgs e)
        {
            ShowMenuItem(e.SenderMenuItem, e.SelectedMenuItem);
        }

        private void frmIM_SelectMenuBarItem(SelectMenuBarItemArgs e)
        {
            ShowMenuItem(e.SenderMenuItem, e.SelectedMenuItem);
        }

        private void frmReport_SelectMenuBarItem(SelectMenuBarItemArgs e)
        {
            ShowMenuItem(e.SenderMenuItem, e.SelectedMenuItem);
        }

        private void frmConfig_SelectMenuBarItem(SelectMenuBarItemArgs e)
        {
            ShowMenuItem(e.SenderMenuItem, e.SelectedMenuItem);
        }

        private void frmBackup_SelectMenuBarItem(SelectMenuBarItemArgs e)
        {
            ShowMenuItem(e.SenderMenuItem, e.SelectedMenuItem);
        }

        private void frmHelp_SelectMenuBarItem(SelectMenuBarItemArgs e)
        {
            ShowMenuItem(e.SenderMenuItem, e.SelectedMenuItem);
        }

        /// <summary>
        /// Switches pages for a menu bar choice. The first switch stops the sending form's alert
        /// panel and backup timer, plus SPM's receive timer and IM's timers. The second shows the
        /// chosen form and starts its alerts, its backup timer and any timers or guides it has. The
        /// sending form is not hidden here.
        /// </summary>
        private void ShowMenuItem(MenuItems senderMenuItem, MenuItems selectedMenuItem) 
        {
            // Remove message alert in previous page ...
            switch (senderMenuItem)
            {
                case MenuItems.POS :
                    frmPOS.InfoAlertOff();
                    frmPOS.AutoBackupSwitchOff();
                    break;
                case MenuItems.CRM :
                    frmCRM.InfoAlertOff();
                    frmCRM.AutoBackupSwitchOff();
                    break;
                case MenuItems.ITEM:
                    frmItem.InfoAlertOff();
                    frmItem.AutoBackupSwitchOff();
                    break;
                case MenuItems.SPM :
                    frmSPM.InfoAlertOff();
                    frmSPM.AutoBackupSwitchOff();
                    // SPM's receive timer stops when SPM is left. RCP_ReceiveTimeEnable starts it
                    // again when SPM is chosen.
                    frmSPM.RCP_ReceiveTimeDisable();
                    break;
                case MenuItems.IM :
                    frmIM.InfoAlertOff();
                    frmIM.AutoBackupSwitchOff();
                    // IM's timers stop when IM is left. ResetAllTimers starts them again when IM
                    // is shown.
                    frmIM.AllTimersOff();
                    break;
                case MenuItems.REPORT :
                    frmReport.InfoAlertOff();
                    frmReport.AutoBackupSwitchOff();
                    break;
                case MenuItems.CONFIG :
                    frmConfig.InfoAlertOff();
                    frmConfig.AutoBackupSwitchOff();
                    break;
                case MenuItems.DATA_MANAGER :
                    frmDataMgr.InfoAlertOff();
                    frmDataMgr.AutoBackupSwitchOff();
                    break;
                case MenuItems.HELP :
                    frmHelp.InfoAlertOff();
                    frmHelp.AutoBackupSwitchOff();
                    break;
            }

            // Show next page ...
            switch (selectedMenuItem)
            {
                // Logout : แสดงหน้าจอ login
                case MenuItems.LOGOUT :
                    // Logout closes and disposes all nine module forms, and ui_signin_LoginValid
                    // builds new ones at the next sign-in.
                    frmPOS.Close();
                    frmPOS.Dispose();
                    frmCRM.Close();
                    frmCRM.Dispose();
                    frmSPM.Close();
                    frmSPM.Dispose();
                    frmIM.Close();
                    frmIM.Dispose();
                    frmReport.Close();
                    frmReport.Dispose();
                    frmItem.Close();
                    frmItem.Dispose();
                    frmConfig.Close();
                    frmConfig.Dispose();
                    frmDataMgr.Close();
                    frmDataMgr.Dispose();
                    frmHelp.Close();
                    frmHelp.Dispose();
                    
                    // The copy stays online while logged out. Turning the timer off and on again
                    // restarts its 30-minute countdown, so the next tick is a full interval away.
                    UTIL_iService.UpdateOnlineStatus(true);
                    timerIServiceUpdateIpAddress.Enabled = false;
                    timerIServiceUpdateIpAddress.Enabled = true;

                    // The user id is cleared before the sign-in appears. The sign-in is shown with
                    // Show, not ShowDialog, so its Modal property is false from here on, and it
                    // reloads its logo, user list and iLink license list.
                    APP_Config.UserId = string.Empty;
                    ui_login.Show();
                    ui_login.RederShopLogo();
                    ui_login.ReBuildUserAccountList();
                    ui_login.ReBuildILinkLicenseList();
                    break;
                // Back to the menu. The logo and guides are refreshed as on first show, so a guide
                // can appear again while its condition still holds.
                case MenuItems.MAINFORM :
                    this.Show();
                    this.InfoAlertOn();
                    this.ReloadAutoBackupConfig();
                    this.AutoBackupSwitchOn();
                    this.RenderShopLogo();
                    this.main_guide();
                    break;
                case MenuItems.POS :
                    frmPOS.Show();
                    frmPOS.InfoAlertOn();
                    frmPOS.ReloadAutoBackupConfig();
                    frmPOS.AutoBackupSwitchOn();
                    // POS runs its sale guide each time it is chosen.
                    frmPOS.GuideToInitSale();
                    break;
                case MenuItems.CRM :
                    frmCRM.Show();
                    frmCRM.InfoAlertOn();
                    frmCRM.ReloadAutoBackupConfig();
                    frmCRM.AutoBackupSwitchOn();
                    break;
                case MenuItems.ITEM :
                    frmItem.Show();
                    frmItem.InfoAlertOn();
                    frmItem.ReloadAutoBackupConfig();
                    frmItem.AutoBackupSwitchOn();
                    break;
                // SPM starts the guide for whichever of its order or receipt tabs is in front, and
                // restarts the receive timer that the first switch stopped.
                case MenuItems.SPM :
                    frmSPM.Show();
                    if (frmSPM.GetSelectedTabName() == "tabPageORD") frmSPM.StartGuideToPurOrder();
                    if (frmSPM.GetSelectedTabName() == "tabPageRCP") frmSPM.StartGuideToInitOrderReceipt();
                    frmSPM.InfoAlertOn();
                    frmSPM.ReloadAutoBackupConfig();
                    frmSPM.AutoBackupSwitchOn();
                    frmSPM.RCP_ReceiveTimeEnable();
                    break;
                case MenuItems.IM :
                    frmIM.Show();
                    frmIM.InfoAlertOn();
                    frmIM.ReloadAutoBackupConfig();
                    frmIM.AutoBackupSwitchOn();
                    frmIM.ResetAllTimers();
                    break;
                case MenuItems.REPORT :
                    frmReport.Show();
                    frmReport.InfoAlertOn();
                    frmReport.ReloadAutoBackupConfig();
                    frmReport.AutoBackupSwitchOn();
                    break;
                case MenuItems.CONFIG :
                    frmConfig.Show();
                    frmConfig.InfoAlertOn();
                    frmConfig.ReloadAutoBackupConfig();
                    frmConfig.AutoBackupSwitchOn();
                    break;			
                case MenuItems.DATA_MANAGER :
                    frmDataMgr.Show();
                    frmDataMgr.InfoAlertOn();
                    frmDataMgr.ReloadAutoBackupConfig();
                    frmDataMgr.AutoBackupSwitchOn();
                    break;				
                case MenuItems.HELP :
                    frmHelp.Show();
                    frmHelp.InfoAlertOn();
                    frmHelp.ReloadAutoBackupConfig();
                    frmHelp.AutoBackupSwitchOn();
                    break;
            }
        }

        /// <summary>
        /// Asks UTIL_Network to open two TCP ports through the Windows Firewall COM types, for all
        /// scopes and any IP version: 5432, PostgreSQL's default port, and 5050 under a second rule
        /// name. start_program calls it on every Standard-edition start.
        /// </summary>
        private void open_essential_ports()
        {
            UTIL_Network.GloballyOpenPort("PostgreSQL", 5432,
                NetFwTypeLib.NET_FW_SCOPE_.NET_FW_SCOPE_ALL,
                NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP,
                NetFwTypeLib.NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY);

            UTIL_Network.GloballyOpenPort("PharmaSys", 5050,
                NetFwTypeLib.NET_FW_SCOPE_.NET_FW_SCOPE_ALL,
                NetFwTypeLib.NET_FW_IP_PROTOCOL_.NET_FW_IP_PROTOCOL_TCP,
                NetFwTypeLib.NET_FW_IP_VERSION_.NET_FW_IP_VERSION_ANY);
        }

        /// <summary>
        /// Registers this machine as a database client. For a Standard install it also runs the
        /// schema repairs and the iService check. It then sets up the trial or licensed widgets and
        /// shows the sign-in modally. It returns only when the sign-in closes, whether after a
        /// sign-in, three failures or Exit.
        /// </summary>
        private void start_program()
        {
            DTO_Sys_Client voc = new DTO_Sys_Client();
            voc.Connection = this.NewDbConnection();
            voc.dbOpen();

            // The registry key code identifies this machine in the client table.
            string client_code = UTIL_Registry.GetKeyCode();

            // *** เช็คว่าเป็น standalone ???
            if (APP_Config.Edition == ApplicationEdition.Standard)
            {
                // Save register value for provide server
                DTO_Sys_Config objSysConfig = new DTO_Sys_Config();
                objSysConfig.Connection = NewDbConnection();
                objSysConfig.dbOpen();

                string prog_registry = License.GetFormatProgramRegistryNumber();
                objSysConfig.SetSystemConfig(DTO_Sys_Config.sysConfigId_serverLicenseId, prog_registry);
                objSysConfig.dbClose();

                // A Standard install is always client 1, and its code is refreshed from the
                // registry on each start.
                voc.SaveClient(1, client_code);

                open_essential_ports();

                APP_Config.ClientId = 1;

                // Standalone 1st terminals !
                if (voc.ClientCount() > 1)
                {
                    imageServer.Show();
                    imageServer.Dispose();
                }

                // Standalone : Check and register client id ?
                if (!voc.IsExistsClientId(APP_Config.ClientId))
                {
                    // A missing client 1 is recorded under the type "Server". Otherwise its stored
                    // code is rewritten only when it differs from this machine's.
                    voc.SaveClient(APP_Config.ClientId, 
                        "Server", client_code, string.Empty, false);
                }
                else
                {
                    if (!voc.CompareClientCode(APP_Config.ClientId, client_code))
                        voc.SaveClient(APP_Config.ClientId, client_code);
                }

                // Repairs and upgrades run on every Standard start, after the client is registered
                // and before the sign-in. The column changes check first and do nothing once
                // applied.
                AutoRepair_Sequence();
                AutoRepair_ModifyTable__sys_paper_size__WidthHeight();
                AutoRepair_TestAndBuild_ComSetting();

                AutoUpgrade_Add_is_temporary_In_sal_customer();

                // แม่ข่าย : ตรวจสอบหมายเลขชุดแม่ข่าย iLink ใหม่ครั้งสุดท้าย
                // เพื่อไม่ให้เกิดขัอมูลผิดพลาดในการพิมพ์รายงาน เนื่องจากยกเลิก online ผิดชั่วคราว ในช่วง boot
                if (APP_Config.ProgramRegistryVersion != RegistryVersion.Trial)
                {
                    // Non-trial copies check the iService license again. Only an Active result
                    // leads to reading the iLink and iView switches from the registry.
                    IServiceTestLicenseResult testResult = UTIL_iService.iServiceTestLicense();
                    if (testResult == IServiceTestLicenseResult.Active)
                    {
                        string str_iLinkStatus = UTIL_Registry.GetIServiceStringValue("iLink Status").ToUpper();
                        string str_iViewStatus = UTIL_Registry.GetIServiceStringValue("iView Status").ToUpper();

                        // If either switch is ON, the online status is set, the 30-minute address
                        // timer starts and the manual address button appears. iLink ON also
                        // records whether this copy holds the master license.
                        if (str_iLinkStatus == "ON" || str_iViewStatus == "ON")
                        {
                            // เมื่อก่อน update IP ทุก 30 นาที แก้เป็น query ทุก 30 นาที และขอ issue ค่าใหม่เมื่อ IP เปลี่ยน
                            UTIL_iService.UpdateOnlineStatus(true);
                            timerIServiceUpdateIpAddress.Enabled = true;
                            pbxIPUpdate.Visible = true;

                            if (str_iLinkStatus == "ON")
                            {
                                APP_Config.iService_IsMasterLicense = UTIL_iService.iServiceIsMasterLicense();
                            }

                        }
                        else
                        {
                            // Active license but both switches off: the manual address button
                            // stays hidden.
                            pbxIPUpdate.Visible = false;
                        }
                    }
                }
                
            }
            // ---------------
            // 3-Tier & Medium
            // ---------------
            else
            {
                imageServer.Show();
                imageServer.Dispose();

                // In other editions, the client id comes from looking up this machine's code in
                // the server's client table.
                APP_Config.ClientId = voc.IsExistsClientCode(client_code);

                // กรณีเป็น Terminal หรือ Laboratory และ รหัสชุด Client code นี้ ไม่มีอยู่ในฐานข้อมูล * Guest ใช้ได้หมด *
                if (APP_Config.ClientId < 2)
                {
                    // Values below 2 mean this machine has no terminal slot yet; id 1 is the slot
                    // the server itself uses. A free slot is then looked for.
                    string authErrMsg = string.Empty;

                    // Get from Registry
                    int max_terminal = voc.ClientCount();
                    // ClientCount is the number of slots, and 1 means a single-machine license
                    // with no terminals. Example: with 4 slots, a free id of 3 is saved as
                    // "Terminal-" plus 2 passed to ZeroLeadingNumber with width 2. A free id that
                    // is not above 1 means every slot is taken.
                    if (max_terminal > 1)
                    {
                        int new_id = voc.GetEmptyClientCode_Id();
                        if (new_id > 1)
                        {
                            string new_client_type = "Terminal-" + UTIL_Data.ZeroLeadingNumber(new_id - 1, 2);
                            if (voc.SaveClient(new_id, new_client_type, client_code, string.Empty, false))
                            {
                                APP_Config.ClientId = new_id;
                            }
                            else
                                authErrMsg = "พบข้อผิดพลาดขณะลงทะเบียนการใช้งานเครื่องลูกข่ายในเครือข่าย";
                        }
                        else
                            authErrMsg = "สิทธิ์การใช้งานเครื่องลูกข่ายจำนวน " + max_terminal.ToString() +
                                " ขณะนี้ได้รับการลงทะเบียนเครื่องลูกข่ายไว้ครบแล้ว หากต้องการแก้ไข กรุณาเปิดหน้าจอ 'ตั้งค่า->ตั้งค่าระบบเครือข่าย' ในเครื่องแม่ข่าย";
                    }
                    else
                    {
                        string[] str_work = { "ไม่พบสิทธิ์การใช้งานแบบเครือข่าย LAN", Environment.NewLine,
                                            "หากต้องการใช้งานโปรแกรม PharmaSys แบบเครือข่าย กรุณาติดต่อ", Environment.NewLine, Environment.NewLine,
                                            "เมอร์คิวรี ดีเวลลอปเมนต์", Environment.NewLine, "โทร. 08-0000-0000, 02-000-0000" };
                        authErrMsg = string.Concat(str_work);
                    }
                }


            }

            voc.dbClose();

            // The main buttons' tooltips come from the menu table in the database.
            set_buttons_tooltip();

            // ถ้ารุ่นนี้เป็น Trial ...
            if (APP_Config.ProgramRegistryVersion == RegistryVersion.Trial)
            {
                // Trial: the trial notice, the order and register links and the 30-minute clock
                // check are turned on, and the verification icon is hidden.
                lbTrialInfo.Text = APP_Config.GetEditionDescription();
                pbxTrialInfo.Visible = true;
                pbxVerifyLicense.Visible = false;
                lbVerifyLicense.Visible = false;
                linkOrder.Visible = true;
                linkRegister.Visible = true;

                timerTrialVersionCheckDateTime.Enabled = true;
            }
            else
            {
                // Any other state shows the verification status, hides the purchase links and
                // turns the trial timer off.
                lbTrialInfo.Visible = false;
                pbxTrialInfo.Visible = false;
                pbxVerifyLicense.Visible = true;
                lbVerifyLicense.Visible = true;
                linkOrder.Visible = false;
                linkRegister.Visible = false;
                timerTrialVersionCheckDateTime.Enabled = false;
            }

            this.Text = APP_Config.GetMediumTitleBarText();
            ui_login.TitleBarText = APP_Config.GetFullTitleBarText();
            // Blocks here until the sign-in closes. ui_signin_LoginValid runs inside this call, so
            // the whole session is set up before it returns.
            ui_login.ShowDialog();
            // Closed by the third wrong password (ui_signin_LoginInvalid): the exit runs once Load
            // is over, in the program's own message loop. Closed by Exit answered Yes
            // (ui_login_ApplicationClose): the exit backup runs here, then the program ends.
            if (verifyCounter >= 3) BeginInvoke(new MethodInvoker(Application.Exit));
            else if (!isLogOnSuccess) backupWhenExit(MenuItems.NONE);

        }

        /// <summary>
        /// Matches each menu row's id to a button, ignoring letter case, and sets that button's
        /// tooltip. The data manager button uses the id BACKUP. Ids that match none of the nine
        /// buttons are skipped.
        /// </summary>
        private void set_buttons_tooltip()
        {
            DTO_Sys_Menu objMenu = new DTO_Sys_Menu();
            objMenu.Connection = NewDbConnection();
            objMenu.dbOpen();

            string[] fields = { "menu_id", "menu_tool_tip_text" };
            DataTable dt = objMenu.GetDataTable(fields, string.Empty);

            if (dt.Rows.Count > 0)
            {
                for (int m = 0; m < dt.Rows.Count; m++)
                {
                    switch (dt.Rows[m]["menu_id"].ToString().ToUpper())
                    {
                        case "POS":
                            toolTip1.SetToolTip(pbxPOS, dt.Rows[m]["menu_tool_tip_text"].ToString());
                            break;
                        case "CRM":
                            toolTip1.SetToolTip(pbxCRM, dt.Rows[m]["menu_tool_tip_text"].ToString());
                            break;
                        case "ITEM":
                            toolTip1.SetToolTip(pbxItem, dt.Rows[m]["menu_tool_tip_text"].ToString());
                            break;
                        case "SPM":
                            toolTip1.SetToolTip(pbxSPM, dt.Rows[m]["menu_tool_tip_text"].ToString());
                            break;
                        case "IM":
                            toolTip1.SetToolTip(pbxIM, dt.Rows[m]["menu_tool_tip_text"].ToString());
                            break;
                        case "REPORT":
                            toolTip1.SetToolTip(pbxReport, dt.Rows[m]["menu_tool_tip_text"].ToString());
                            break;
                        case "CONFIG":
                            toolTip1.SetToolTip(pbxConfig, dt.Rows[m]["menu_tool_tip_text"].ToString());
                            break;
                        case "BACKUP":
                            toolTip1.SetToolTip(pbxBackup, dt.Rows[m]["menu_tool_tip_text"].ToString());
                            break;
                        case "HELP":
                            toolTip1.SetToolTip(pbxHelp, dt.Rows[m]["menu_tool_tip_text"].ToString());
                            break;
                    }
                }
            }

            objMenu.dbClose();
        }

        /// <summary>
        /// Returns the normal image for a menu. Any other value, such as LOGOUT, MAINFORM or NONE,
        /// gives null. The _up, _dn and _x versions below use the same mapping for the hover,
        /// pressed and no-rights states.
        /// </summary>
        private Image render_button(MenuItems menu)
        {
            Image _ImgRender = null;
            switch (menu)
            {
                case MenuItems.POS :
                    _ImgRender = Properties.Resources.menu_pos;
                    break;
                case MenuItems.CRM :
                    _ImgRender = Properties.Resources.menu_crm;
                    break;
                case MenuItems.ITEM:
                    _ImgRender = Properties.Resources.menu_item;
                    break;
                case MenuItems.SPM :
                    _ImgRender = Properties.Resources.menu_spm;
                    break;
                case MenuItems.IM :
                    _ImgRender = Properties.Resources.menu_im;
                    break;
                case MenuItems.REPORT :
                    _ImgRender = Properties.Resources.menu_report;
                    break;
                case MenuItems.CONFIG :
                    _ImgRender = Properties.Resources.menu_config;
                    break;			
                case MenuItems.DATA_MANAGER :
                    _ImgRender = Properties.Resources.menu_backup;
                    break;				
                case MenuItems.HELP :
                    _ImgRender = Properties.Resources.menu_help;
                    break;
            }

            return _ImgRender;
        }

        private Image render_button_up(MenuItems menu)
        {
            Image _ImgRender = null;
            switch (menu)
            {
                case MenuItems.POS :
                    _ImgRender = Properties.Resources.menu_pos_up;
                    break;
                case MenuItems.CRM :
                    _ImgRender = Properties.Resources.menu_crm_up;
                    break;
                case MenuItems.ITEM:
                    _ImgRender = Properties.Resources.menu_item_up;
                    break;
                case MenuItems.SPM :
                    _ImgRender = Properties.Resources.menu_spm_up;
                    break;
                case MenuItems.IM :
                    _ImgRender = Properties.Resources.menu_im_up;
                    break;

                case MenuItems.REPORT :
                    _ImgRender = Properties.Resources.menu_report_up;
                    break;
                case MenuItems.CONFIG :
                    _ImgRender = Properties.Resources.menu_config_up;
                    break;			
                case MenuItems.DATA_MANAGER :
                    _ImgRender = Properties.Resources.menu_backup_up;
                    break;				
                case MenuItems.HELP :
                    _ImgRender = Properties.Resources.menu_help_up;
                    break;
            }

            return _ImgRender;
        }

        private Image render_button_down(MenuItems menu)
        {
            Image _ImgRender = null;
            switch (menu)
            {
                case MenuItems.POS :
                    _ImgRender = Properties.Resources.menu_pos_dn;
                    break;
                case MenuItems.CRM :
                    _ImgRender = Properties.Resources.menu_crm_dn;
                    break;
                case MenuItems.ITEM:
                    _ImgRender = Properties.Resources.menu_item_dn;
                    break;
                case MenuItems.SPM :
                    _ImgRender = Properties.Resources.menu_spm_dn;
                    break;
                case MenuItems.IM :
                    _ImgRender = Properties.Resources.menu_im_dn;
                    break;
                case MenuItems.REPORT :
                    _ImgRender = Properties.Resources.menu_report_dn;
                    break;
                case MenuItems.CONFIG :
                    _ImgRender = Properties.Resources.menu_config_dn;
                    break;			
                case MenuItems.DATA_MANAGER :
                    _ImgRender = Properties.Resources.menu_backup_dn;
                    break;				
                case MenuItems.HELP :
                    _ImgRender = Properties.Resources.menu_help_dn;
                    break;
            }

            return _ImgRender;
        }

        /// <summary>
        /// RenderMainMenu uses these images for menus the signed-in user has no rights to.
        /// </summary>
        private Image render_button_disable(MenuItems menu)
        {
            Image _ImgRender = null;
            switch (menu)
            {
                case MenuItems.POS :
                    _ImgRender = Properties.Resources.menu_pos_x;
                    break;
                case MenuItems.CRM :
                    _ImgRender = Properties.Resources.menu_crm_x;
                    break;
                case MenuItems.ITEM:
                    _ImgRender = Properties.Resources.menu_item_x;
                    break;
                case MenuItems.SPM :
                    _ImgRender = Properties.Resources.menu_spm_x;
                    break;
                case MenuItems.IM :
                    _ImgRender = Properties.Resources.menu_im_x;
                    break;
                case MenuItems.REPORT :
                    _ImgRender = Properties.Resources.menu_report_x;
                    break;
                case MenuItems.CONFIG :
                    _ImgRender = Properties.Resources.menu_config_x;
                    break;			
                case MenuItems.DATA_MANAGER :
                    _ImgRender = Properties.Resources.menu_backup_x;
                    break;				
                case MenuItems.HELP :
                    _ImgRender = Properties.Resources.menu_help_x;
                    break;
            }

            return _ImgRender;
        }

        private void ReloadAutoBackupConfig()
        {
            ctl_autoBackup.ReloadAutoBackupConfig();
        }

        /// <summary>
        /// Each of the nine buttons gets its normal image and is enabled when the user has rights
        /// to that menu; otherwise it gets its _x image and is disabled. A disabled picture box
        /// receives no clicks or mouse events, so its hover and pressed images never show.
        /// </summary>
        public void RenderMainMenu()
        {
            DTO_Sys_PageAuth objPage = new DTO_Sys_PageAuth();
            objPage.Connection = NewDbConnection();
            objPage.dbOpen();

            // Reset in case the exit button was left showing its hover or pressed image.
            pbxExit.Image = Properties.Resources.menu_exit;

            if (objPage.IsMenuAuthorized(MenuItems.POS))
            {
                pbxPOS.Image   = this.render_button(MenuItems.POS);
                pbxPOS.Enabled = true;
            }
            else
            {
                pbxPOS.Image   = this.render_button_disable(MenuItems.POS);
                pbxPOS.Enabled = false;
            }

            if (objPage.IsMenuAuthorized(MenuItems.CRM))
            {
                pbxCRM.Image   = this.render_button(MenuItems.CRM);
                pbxCRM.Enabled = true;
            }
            else
            {
                pbxCRM.Image   = this.render_button_disable(MenuItems.CRM);
                pbxCRM.Enabled = false;
            }

            if (objPage.IsMenuAuthorized(MenuItems.ITEM))
            {
                pbxItem.Image   = this.render_button(MenuItems.ITEM);
                pbxItem.Enabled = true;
            }
            else
            {
                pbxItem.Image   = this.render_button_disable(MenuItems.ITEM);
                pbxItem.Enabled = false;
            }

            if (objPage.IsMenuAuthorized(MenuItems.SPM))
            {
                pbxSPM.Image   = this.render_button(MenuItems.SPM);
                pbxSPM.Enabled = true;
            }
            else
            {
                pbxSPM.Image   = this.render_button_disable(MenuItems.SPM);
                pbxSPM.Enabled = false;
            }

            if (objPage.IsMenuAuthorized(MenuItems.IM))
            {
                pbxIM.Image   = this.render_button(MenuItems.IM);
                pbxIM.Enabled = true;
            }
            else
            {
                pbxIM.Image   = this.render_button_disable(MenuItems.IM);
                pbxIM.Enabled = false;
            }

            if (objPage.IsMenuAuthorized(MenuItems.REPORT))
            {
                pbxReport.Image   = this.render_button(MenuItems.REPORT);
                pbxReport.Enabled = true;
            }
            else
            {
                pbxReport.Image   = this.render_button_disable(MenuItems.REPORT);
                pbxReport.Enabled = false;
            }

            if (objPage.IsMenuAuthorized(MenuItems.CONFIG))
            {
                pbxConfig.Image   = this.render_button(MenuItems.CONFIG);
                pbxConfig.Enabled = true;
            }
            else
            {
                pbxConfig.Image   = this.render_button_disable(MenuItems.CONFIG);
                pbxConfig.Enabled = false;
            }

            if (objPage.IsMenuAuthorized(MenuItems.DATA_MANAGER))
            {
                pbxBackup.Image   = this.render_button(MenuItems.DATA_MANAGER);
                pbxBackup.Enabled = true;
            }
            else
            {
                pbxBackup.Image   = this.render_button_disable(MenuItems.DATA_MANAGER);
                pbxBackup.Enabled = false;
            }

            if (objPage.IsMenuAuthorized(MenuItems.HELP))
            {
                pbxHelp.Image   = this.render_button(MenuItems.HELP);
                pbxHelp.Enabled = true;
            }
            else
            {
                pbxHelp.Image   = this.render_button_disable(MenuItems.HELP);
                pbxHelp.Enabled = false;
            }

            objPage.dbClose();
        }

        /// <summary>
        /// The same rule for the eight shortcuts, keyed by page codes: a shortcut needs rights to
        /// its target page, not to the whole menu.
        /// </summary>
        public void RenderShortCut()
        {
            DTO_Sys_PageAuth objPage = new DTO_Sys_PageAuth();
            objPage.Connection = NewDbConnection();
            objPage.dbOpen();
            
            if (objPage.IsPageAuthorized("ITEM-MED"))
            {
                pbxScProducts.Image   = Properties.Resources.sc_products;
                pbxScProducts.Enabled = true;
            }
            else
            {
                pbxScProducts.Image   = Properties.Resources.sc_products_x;
                pbxScProducts.Enabled = false;
            }
            
            if (objPage.IsPageAuthorized("IM-LIF"))
            {
                pbxScLotInfo.Image   = Properties.Resources.sc_lot_info;
                pbxScLotInfo.Enabled = true;
            }
            else
            {
                pbxScLotInfo.Image   = Properties.Resources.sc_lot_info_x;
                pbxScLotInfo.Enabled = false;
            }
            
            if (objPage.IsPageAuthorized("CRM-CUS"))
            {
                pbxScCustomers.Image   = Properties.Resources.sc_customers;
                pbxScCustomers.Enabled = true;
            }
            else
            {
                pbxScCustomers.Image   = Properties.Resources.sc_customers_x;
                pbxScCustomers.Enabled = false;
            }
            
            if (objPage.IsPageAuthorized("REPORT-SAL"))
            {
                pbxScReportSale.Image   = Properties.Resources.sc_report_sale;
                pbxScReportSale.Enabled = true;
            }
            else
            {
                pbxScReportSale.Image   = Properties.Resources.sc_report_sale_x;
                pbxScReportSale.Enabled = false;
            }
            
            if (objPage.IsPageAuthorized("REPORT-PUR"))
            {
                pbxScReportPur.Image   = Properties.Resources.sc_report_pur;
                pbxScReportPur.Enabled = true;
            }
            else
            {
                pbxScReportPur.Image   = Properties.Resources.sc_report_pur_x;
                pbxScReportPur.Enabled = false;
            }
            
            if (objPage.IsPageAuthorized("REPORT-INV"))
            {
                pbxScReportInv.Image   = Properties.Resources.sc_report_inv;
                pbxScReportInv.Enabled = true;
            }
            else
            {
                pbxScReportInv.Image   = Properties.Resources.sc_report_inv_x;
                pbxScReportInv.Enabled = false;
            }
            
            if (objPage.IsPageAuthorized("REPORT-PRD"))
            {
                pbxScReportItem.Image = Properties.Resources.sc_report_item;
                pbxScReportItem.Enabled = true;
            }
            else
            {
                pbxScReportItem.Image = Properties.Resources.sc_report_item_x;
                pbxScReportItem.Enabled = false;
            }

            if (objPage.IsPageAuthorized("REPORT-FIN"))
            {
                pbxScReportFinance.Image   = Properties.Resources.sc_report_finance;
                pbxScReportFinance.Enabled = true;
            }
            else
            {
                pbxScReportFinance.Image   = Properties.Resources.sc_report_finance_x;
                pbxScReportFinance.Enabled = false;
            }

            objPage.dbClose();
        }

        /// <summary>
        /// These four wrap the two panels, so the menu can be started and stopped the same way as
        /// the module forms.
        /// </summary>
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

        #region Mouse Events of POS Menu
        /// <summary>
        /// Hover shows the _up image and a press the _dn image; release and leave restore the
        /// normal one. Every main button has the same four handlers.
        /// </summary>
        private void pbxPOS_MouseHover(object sender, EventArgs e)
        {
            pbxPOS.Image = this.render_button_up(MenuItems.POS);
        }

        private void pbxPOS_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxPOS.Image = this.render_button_down(MenuItems.POS);
        }

        private void pbxPOS_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxPOS.Image = this.render_button(MenuItems.POS);
        }

        private void pbxPOS_MouseLeave(object sender, EventArgs e)
        {
            pbxPOS.Image = this.render_button(MenuItems.POS);
        }

        /// <summary>
        /// Menu hand-off to POS. The menu stops its alerts and backup timer and hides; POS is
        /// shown, starts its own and runs its sale guide. The other main-button clicks follow this
        /// pattern for their own forms.
        /// </summary>
        private void pbxPOS_Click(object sender, EventArgs e)
        {
            InfoAlertOff();
            AutoBackupSwitchOff();
            this.Hide();

            frmPOS.Show();
            frmPOS.Activate();
            frmPOS.InfoAlertOn();
            frmPOS.ReloadAutoBackupConfig();
            frmPOS.AutoBackupSwitchOn();
            frmPOS.GuideToInitSale();
        }
        #endregion

        #region Mouse Events of CRM Menu
        private void pbxCRM_MouseHover(object sender, EventArgs e)
        {
            pbxCRM.Image = this.render_button_up(MenuItems.CRM);
        }

        private void pbxCRM_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxCRM.Image = this.render_button_down(MenuItems.CRM);
        }

        private void pbxCRM_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxCRM.Image = this.render_button(MenuItems.CRM);
        }

        private void pbxCRM_MouseLeave(object sender, EventArgs e)
        {
            pbxCRM.Image = this.render_button(MenuItems.CRM);
        }

        private void pbxCRM_Click(object sender, EventArgs e)
        {
            InfoAlertOff();
            AutoBackupSwitchOff();
            this.Hide();

            frmCRM.Show();
            frmCRM.Activate();
            frmCRM.InfoAlertOn();
            frmCRM.ReloadAutoBackupConfig();
            frmCRM.AutoBackupSwitchOn();
        }
        #endregion

        #region Mouse Events of Item Menu
        private void pbxItem_MouseHover(object sender, EventArgs e)
        {
            pbxItem.Image = this.render_button_up(MenuItems.ITEM);
        }

        private void pbxItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxItem.Image = this.render_button_down(MenuItems.ITEM);
        }

        private void pbxItem_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxItem.Image = this.render_button(MenuItems.ITEM);
        }

        private void pbxItem_MouseLeave(object sender, EventArgs e)
        {
            pbxItem.Image = this.render_button(MenuItems.ITEM);
        }

        private void pbxItem_Click(object sender, EventArgs e)
        {
            InfoAlertOff();
            AutoBackupSwitchOff();
            this.Hide();

            frmItem.Show();
            frmItem.Activate();
            frmItem.InfoAlertOn();
            frmItem.ReloadAutoBackupConfig();
            frmItem.AutoBackupSwitchOn();
        }
        #endregion

        #region Mouse Events of SPM Menu
        private void pbxSPM_MouseHover(object sender, EventArgs e)
        {
            pbxSPM.Image = this.render_button_up(MenuItems.SPM);
        }

        private void pbxSPM_MouseDown(object sender, 
            System.Windows.Forms.MouseEventArgs e)
        {
            pbxSPM.Image = this.render_button_down(MenuItems.SPM);
        }

        private void pbxSPM_MouseUp(object sender, 
            System.Windows.Forms.MouseEventArgs e)
        {
            pbxSPM.Image = this.render_button(MenuItems.SPM);
        }

        private void pbxSPM_MouseLeave(object sender, EventArgs e)
        {
            pbxSPM.Image = this.render_button(MenuItems.SPM);
        }

        /// <summary>
        /// SPM also starts the guide for the tab that is in front.
        /// </summary>
        private void pbxSPM_Click(object sender, EventArgs e)
        {
            InfoAlertOff();
            AutoBackupSwitchOff();
            this.Hide();

            frmSPM.Show();
            frmSPM.Activate();
            if (frmSPM.GetSelectedTabName() == "tabPageORD") frmSPM.StartGuideToPurOrder();
            if (frmSPM.GetSelectedTabName() == "tabPageRCP") frmSPM.StartGuideToInitOrderReceipt();
            frmSPM.InfoAlertOn();
            frmSPM.ReloadAutoBackupConfig();
            frmSPM.AutoBackupSwitchOn();
        }
        #endregion

        #region Mouse Events of IM Menu
        private void pbxIM_MouseHover(object sender, EventArgs e)
        {
            pbxIM.Image = this.render_button_up(MenuItems.IM);
        }

        private void pbxIM_MouseDown(object sender, 
            System.Windows.Forms.MouseEventArgs e)
        {
            pbxIM.Image = this.render_button_down(MenuItems.IM);
        }

        private void pbxIM_MouseUp(object sender, 
            System.Windows.Forms.MouseEventArgs e)
        {
            pbxIM.Image = this.render_button(MenuItems.IM);
        }

        private void pbxIM_MouseLeave(object sender, EventArgs e)
        {
            pbxIM.Image = this.render_button(MenuItems.IM);
        }

        /// <summary>
        /// IM restarts its timers, which ShowMenuItem stops whenever IM is left.
        /// </summary>
        private void pbxIM_Click(object sender, EventArgs e)
        {
            InfoAlertOff();
            AutoBackupSwitchOff();
            this.Hide();

            frmIM.Show();
            frmIM.Activate();
            frmIM.InfoAlertOn();
            frmIM.ReloadAutoBackupConfig();
            frmIM.AutoBackupSwitchOn();
            frmIM.ResetAllTimers();
        }
        #endregion

        #region Mouse Events of Report Menu
        private void pbxReport_MouseHover(object sender, EventArgs e)
        {
            pbxReport.Image = this.render_button_up(MenuItems.REPORT);
        }

        private void pbxReport_MouseDown(object sender, 
            System.Windows.Forms.MouseEventArgs e)
        {
            pbxReport.Image = this.render_button_down(MenuItems.REPORT);

        }

        private void pbxReport_MouseUp(object sender, 
            System.Windows.Forms.MouseEventArgs e)
        {
            pbxReport.Image = this.render_button(MenuItems.REPORT);
        }

        private void pbxReport_MouseLeave(object sender, EventArgs e)
        {
            pbxReport.Image = this.render_button(MenuItems.REPORT);
        }

        private void pbxReport_Click(object sender, EventArgs e)
        {
            InfoAlertOff();
            AutoBackupSwitchOff();
            this.Hide();

            frmReport.Show();
            frmReport.Activate();
            frmReport.InfoAlertOn();
            frmReport.ReloadAutoBackupConfig();
            frmReport.AutoBackupSwitchOn();
        }
        #endregion

        #region Mouse Events of Config Menu
        private void pbxConfig_MouseHover(object sender, EventArgs e)
        {
            pbxConfig.Image = this.render_button_up(MenuItems.CONFIG);
        }

        private void pbxConfig_MouseDown(object sender, 
            System.Windows.Forms.MouseEventArgs e)
        {
            pbxConfig.Image = this.render_button_down(MenuItems.CONFIG);
        }

        private void pbxConfig_MouseUp(object sender, 
            System.Windows.Forms.MouseEventArgs e)
        {
            pbxConfig.Image = this.render_button(MenuItems.CONFIG);
        }

        private void pbxConfig_MouseLeave(object sender, EventArgs e)
        {
            pbxConfig.Image = this.render_button(MenuItems.CONFIG);
        }

        private void pbxConfig_Click(object sender, EventArgs e)
        {
            InfoAlertOff();
            AutoBackupSwitchOff();
            this.Hide();

            frmConfig.Show();
            frmConfig.Activate();
            frmConfig.InfoAlertOn();
            frmConfig.ReloadAutoBackupConfig();
            frmConfig.AutoBackupSwitchOn();
        }
        #endregion

        #region Mouse Events of Data Manager Menu
        private void pbxBackup_MouseHover(object sender, EventArgs e)
        {
            pbxBackup.Image = this.render_button_up(MenuItems.DATA_MANAGER);
        }

        private void pbxBackup_MouseDown(object sender, 
            System.Windows.Forms.MouseEventArgs e)
        {
            pbxBackup.Image = this.render_button_down(MenuItems.DATA_MANAGER);
        }
        private void pbxBackup_MouseUp(object sender, 
            System.Windows.Forms.MouseEventArgs e)
        {
            pbxBackup.Image = this.render_button(MenuItems.DATA_MANAGER);
        }

        private void pbxBackup_MouseLeave(object sender, EventArgs e)
        {
            pbxBackup.Image = this.render_button(MenuItems.DATA_MANAGER);
        }

        private void pbxBackup_Click(object sender, EventArgs e)
        {
            InfoAlertOff();
            AutoBackupSwitchOff();
            this.Hide();

            frmDataMgr.Show();
            frmDataMgr.Activate();
            frmDataMgr.InfoAlertOn();
            frmDataMgr.ReloadAutoBackupConfig();
            frmDataMgr.AutoBackupSwitchOn();
        }
        #endregion

        #region Mouse Events of Help Menu
        private void pbxHelp_MouseHover(object sender, EventArgs e)
        {
            pbxHelp.Image = this.render_button_up(MenuItems.HELP);
        }

        private void pbxHelp_MouseDown(object sender, 
            System.Windows.Forms.MouseEventArgs e)
        {
            pbxHelp.Image = this.render_button_down(MenuItems.HELP);
        }

        private void pbxHelp_MouseUp(object sender, 
            System.Windows.Forms.MouseEventArgs e)
        {
            pbxHelp.Image = this.render_button(MenuItems.HELP);
        }

        private void pbxHelp_MouseLeave(object sender, EventArgs e)
        {
            pbxHelp.Image = this.render_button(MenuItems.HELP);
        }

        private void pbxHelp_Click(object sender, EventArgs e)
        {
            InfoAlertOff();
            AutoBackupSwitchOff();
            this.Hide();

            frmHelp.Show();
            frmHelp.Activate();
            frmHelp.InfoAlertOn();
            frmHelp.ReloadAutoBackupConfig();
            frmHelp.AutoBackupSwitchOn();
        }
        #endregion

        #region Mouse Events of exit
        private void pbxExit_MouseHover(object sender, EventArgs e)
        {
            pbxExit.Image = Properties.Resources.menu_exit_up;
        }

        private void pbxExit_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxExit.Image = Properties.Resources.menu_exit_dn;
        }

        private void pbxExit_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxExit.Image = Properties.Resources.menu_exit;
        }

        private void pbxExit_MouseLeave(object sender, EventArgs e)
        {
            pbxExit.Image = Properties.Resources.menu_exit;
        }
        #endregion

        /// <summary>
        /// Modal password dialog, disposed as soon as it returns.
        /// </summary>
        private void linkChangePassword_LinkClicked(object sender, 
            LinkLabelLinkClickedEventArgs e)
        {
            form_ChangePassword frmChangePassword = new form_ChangePassword();
            frmChangePassword.ShowDialog();
            frmChangePassword.Dispose();
        }

        private void pbxLogo_Click(object sender, EventArgs e)
        {
            AboutBox1 aboutbox = new AboutBox1();
            aboutbox.ShowDialog();
            aboutbox.Dispose();
        }

        /// <summary>
        /// Passes the configured web site address to Process.Start.
        /// </summary>
        private void pbxCompanyLogo_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(APP_Config.WebSite);
        }

        private void linkGardeRo_LinkClicked(object sender, 
            LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start(APP_Config.WebSite);
        }

        /// <summary>
        /// While enabled, which start_program does only for Trial, this ticks every 30 minutes
        /// (1800000 ms). It first records the current time; a false result counts as a clock
        /// problem and exits. Then a negative remaining period also exits. Example: -0.2 days ends
        /// the program, while 0.2 days keeps it running.
        /// </summary>
        private void timerTrialVersionCheckDateTime_Tick(object sender, EventArgs e)
        {
            if (APP_Config.ProgramRegistryVersion == RegistryVersion.Trial)
            {
                if (!License.TrialVersionRecordLastDateTime())
                {
                    if (MessageBox.Show("ระบบเวลาไม่ถูกต้อง !\n" +
                        "โปรแกรมไม่สามารถทำงานได้.",
                            APP_Config.GetShortTitleBarText(), MessageBoxButtons.OK, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        imageServer.CloseImageServer();
                        Application.Exit();
                        return;
                    }
                }
                if (License.GetLeftDays().TotalDays < 0)
                {
                    if (MessageBox.Show("สิ้นสุดระยะเวลาทดลองใช้งาน 30 วัน !" + System.Environment.NewLine +
                    "เมื่อท่านสั่งซื้อและป้อน Key code แล้ว ท่านจะสามารถใช้ฐานข้อมูลเดิมต่อไปได้โดยไม่ต้องติดตั้งและป้อนข้อมูลใหม่.",
                    APP_Config.ProductName + " " + APP_Config.ProductVersion,
                    MessageBoxButtons.OK, MessageBoxIcon.Information)
                    == DialogResult.OK)
                    {
                        imageServer.CloseImageServer();
                        Application.Exit();
                    }
                }
            }
        }

        /// <summary>
        /// Opens the product ordering page under the configured site address.
        /// </summary>
        private void linkOrder_LinkClicked(object sender, 
            LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(APP_Config.WebSite + "/pages/products.php");
        }

        /// <summary>
        /// Hides the menu and shows the registration dialog with its try button turned off.
        /// Registering, or closing the dialog, then ends the program through the handlers wired in
        /// the constructor.
        /// </summary>
        private void linkRegister_LinkClicked(object sender, 
            LinkLabelLinkClickedEventArgs e)
        {
            this.Hide();

            regForm.DisalbledTry = true;
            regForm.ResetTrialButton();
            regForm.ShowDialog();
        }

        private void MainMenu_MouseDown(object sender, 
            System.Windows.Forms.MouseEventArgs e)
        {
            // Only the left button starts a drag. The designer gives the form no border or title
            // bar to drag it by.
            if (e.Button == MouseButtons.Left)
            { // move form by mouse button down
                ReleaseCapture();
                SendMessage(this.Handle, 0xA1, 0x2, 0);
            }
        }

        /// <summary>
        /// Pressing and holding the trial icon shows the edition text; releasing the button or
        /// leaving the icon hides it again.
        /// </summary>
        private void pbxTrialInfo_MouseHover(object sender, EventArgs e)
        {
            pbxTrialInfo.Image = Properties.Resources.emyller_alert_size01_up;
        }

        private void pbxTrialInfo_MouseDown(object sender, 
            System.Windows.Forms.MouseEventArgs e)
        {
            pbxTrialInfo.Image = Properties.Resources.emyller_alert_size01_dn;
            lbTrialInfo.Visible = true;
        }

        private void pbxTrialInfo_MouseUp(object sender, 
            System.Windows.Forms.MouseEventArgs e)
        {
            pbxTrialInfo.Image = Properties.Resources.emyller_alert_size01;
            lbTrialInfo.Visible = false;
        }

        private void pbxTrialInfo_MouseLeave(object sender, EventArgs e)
        {
            pbxTrialInfo.Image = Properties.Resources.emyller_alert_size01;
            lbTrialInfo.Visible = false;
        }

        #region Mouse Events of Short cut : Products
        /// <summary>
        /// Shortcuts have pressed images, whose resource names end in an underscore, but no hover
        /// handlers. Release and leave restore the normal image.
        /// </summary>
        private void pbxScProducts_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxScProducts.Image = Properties.Resources.sc_products_;
        }

        private void pbxScProducts_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxScProducts.Image = Properties.Resources.sc_products;
        }

        private void pbxScProducts_MouseLeave(object sender, EventArgs e)
        {
            pbxScProducts.Image = Properties.Resources.sc_products;
        }
        #endregion

        #region Mouse Events of Short cut : Lot Info
        private void pbxScLotInfo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxScLotInfo.Image = Properties.Resources.sc_lot_info_;
        }

        private void pbxScLotInfo_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxScLotInfo.Image = Properties.Resources.sc_lot_info;
        }

        private void pbxScLotInfo_MouseLeave(object sender, EventArgs e)
        {
            pbxScLotInfo.Image = Properties.Resources.sc_lot_info;
        }
        #endregion

        #region Mouse Events of Short cut : Customers
        private void pbxScCustomers_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxScCustomers.Image = Properties.Resources.sc_customers_;
        }

        private void pbxScCustomers_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxScCustomers.Image = Properties.Resources.sc_customers;
        }

        private void pbxScCustomers_MouseLeave(object sender, EventArgs e)
        {
            pbxScCustomers.Image = Properties.Resources.sc_customers;
        }
        #endregion

        #region Mouse Events of Short cut : Report-Sale
        private void pbxScReportSale_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxScReportSale.Image = Properties.Resources.sc_report_sale_;
        }

        private void pbxScReportSale_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxScReportSale.Image = Properties.Resources.sc_report_sale;
        }

        private void pbxScReportSale_MouseLeave(object sender, EventArgs e)
        {
            pbxScReportSale.Image = Properties.Resources.sc_report_sale;
        }
        #endregion

        #region Mouse Events of Short cut : Report-Purchasing
        private void pbxScReportPur_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxScReportPur.Image = Properties.Resources.sc_report_pur_;
        }

        private void pbxScReportPur_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxScReportPur.Image = Properties.Resources.sc_report_pur;
        }

        private void pbxScReportPur_MouseLeave(object sender, EventArgs e)
        {
            pbxScReportPur.Image = Properties.Resources.sc_report_pur;
        }
        #endregion

        #region Mouse Events of Short cut : Report-Inventory
        private void pbxScReportInv_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxScReportInv.Image = Properties.Resources.sc_report_inv_;
        }

        private void pbxScReportInv_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxScReportInv.Image = Properties.Resources.sc_report_inv;
        }

        private void pbxScReportInv_MouseLeave(object sender, EventArgs e)
        {
            pbxScReportInv.Image = Properties.Resources.sc_report_inv;
        }
        #endregion

        #region Mouse Events of Short cut : Report-Product
        private void pbxScReportItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxScReportItem.Image = Properties.Resources.sc_report_item_;
        }

        private void pbxScReportItem_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxScReportItem.Image = Properties.Resources.sc_report_item;
        }

        private void pbxScReportItem_MouseLeave(object sender, EventArgs e)
        {
            pbxScReportItem.Image = Properties.Resources.sc_report_item;
        }

        #endregion

        #region Mouse Events of Short cut : Report-Finance
        private void pbxScReportFinance_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxScReportFinance.Image = Properties.Resources.sc_report_finance_;
        }

        private void pbxScReportFinance_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            pbxScReportFinance.Image = Properties.Resources.sc_report_finance;
        }

        private void pbxScReportFinance_MouseLeave(object sender, EventArgs e)
        {
            pbxScReportFinance.Image = Properties.Resources.sc_report_finance;
        }
        #endregion

        /// <summary>
        /// Each shortcut hands off like a main button and also selects the target tab.
        /// </summary>
        private void pbxScProducts_Click(object sender, EventArgs e)
        {
            InfoAlertOff();
            AutoBackupSwitchOff();
            this.Hide();

            frmItem.Show();
            frmItem.Activate();
            frmItem.SelectTabProduct();
            frmItem.InfoAlertOn();
            frmItem.ReloadAutoBackupConfig();
            frmItem.AutoBackupSwitchOn();
        }

        private void pbxScLotInfo_Click(object sender, EventArgs e)
        {
            InfoAlertOff();
            AutoBackupSwitchOff();
            this.Hide();

            frmIM.Show();
            frmIM.Activate();
            frmIM.SelectTabLotInfo();
            frmIM.InfoAlertOn();
            frmIM.ReloadAutoBackupConfig();
            frmIM.AutoBackupSwitchOn();
        }

        private void pbxScCustomers_Click(object sender, EventArgs e)
        {
            InfoAlertOff();
            AutoBackupSwitchOff();
            this.Hide();

            frmCRM.Show();
            frmCRM.Activate();
            frmCRM.SelectTabCustomer();
            frmCRM.InfoAlertOn();
            frmCRM.ReloadAutoBackupConfig();
            frmCRM.AutoBackupSwitchOn();
        }

        private void pbxScReportSale_Click(object sender, EventArgs e)
        {
            InfoAlertOff();
            AutoBackupSwitchOff();
            this.Hide();

            frmReport.Show();
            frmReport.Activate();
            frmReport.SelectTabSale();
            frmReport.InfoAlertOn();
            frmReport.ReloadAutoBackupConfig();
            frmReport.AutoBackupSwitchOn();
        }

        private void pbxScReportPur_Click(object sender, EventArgs e)
        {
            InfoAlertOff();
            AutoBackupSwitchOff();
            this.Hide();

            frmReport.Show();
            frmReport.Activate();
            frmReport.SelectTabPurchasing();
            frmReport.InfoAlertOn();
            frmReport.ReloadAutoBackupConfig();
            frmReport.AutoBackupSwitchOn();
        }

        private void pbxScReportInv_Click(object sender, EventArgs e)
        {
            InfoAlertOff();
            AutoBackupSwitchOff();
            this.Hide();

            frmReport.Show();
            frmReport.Activate();
            frmReport.SelectTabInventory();
            frmReport.InfoAlertOn();
            frmReport.ReloadAutoBackupConfig();
            frmReport.AutoBackupSwitchOn();
        }

        private void pbxScReportItem_Click(object sender, EventArgs e)
        {
            InfoAlertOff();
            AutoBackupSwitchOff();
            this.Hide();

            frmReport.Show();
            frmReport.Activate();
            frmReport.SelectTabProduct();
            frmReport.InfoAlertOn();
            frmReport.ReloadAutoBackupConfig();
            frmReport.AutoBackupSwitchOn();
        }

        private void pbxScReportFinance_Click(object sender, EventArgs e)
        {
            InfoAlertOff();
            AutoBackupSwitchOff();
            this.Hide();

            frmReport.Show();
            frmReport.Activate();
            frmReport.SelectTabFinancial();
            frmReport.InfoAlertOn();
            frmReport.ReloadAutoBackupConfig();
            frmReport.AutoBackupSwitchOn();
        }

        /// <summary>
        /// Ticks every 30 minutes. If iLink or iView is ON, the online status is sent again. If
        /// iLink is ON and the sign-in is on screen, its iLink license list is also rebuilt.
        /// </summary>
        private void timerIServiceUpdateIpAddress_Tick(object sender, EventArgs e)
        {
            string str_iLinkStatus = UTIL_Registry.GetIServiceStringValue("iLink Status").ToUpper();
            string str_iViewStatus = UTIL_Registry.GetIServiceStringValue("iView Status").ToUpper();

            if (str_iLinkStatus == "ON" || str_iViewStatus == "ON")
            {
                UTIL_iService.UpdateOnlineStatus(true);
            }

            if (str_iLinkStatus == "ON")
            {
                if (ui_login.Visible)
                {
                    ui_login.ReBuildILinkLicenseList();
                }
            }
        }

        /// <summary>
        /// Manual resend that follows the same rule as the timer; it does nothing while both
        /// switches are off.
        /// </summary>
        private void pbxIPUpdate_Click(object sender, EventArgs e)
        {
            string str_iLinkStatus = UTIL_Registry.GetIServiceStringValue("iLink Status").ToUpper();
            string str_iViewStatus = UTIL_Registry.GetIServiceStringValue("iView Status").ToUpper();

            if (str_iLinkStatus == "ON" || str_iViewStatus == "ON")
            {
                UTIL_iService.UpdateOnlineStatus(true);
            }
        }

        /// <summary>
        /// Closing the host dialog without a change exits the program.
        /// </summary>
        private void frmChangeDbHost_ApplicationClose(ApplicationCloseArgs e)
        {
            imageServer.CloseImageServer();
            Application.Exit();
        }

        /// <summary>
        /// Ends the program; for the Standard edition, it may run a backup first. If the exit
        /// backup setting is on and the folder exists, a backup runs, old files are cleaned, the
        /// time is stored and the program exits. If the folder is missing, the user is asked: Yes
        /// hides the sending form and opens the data manager's settings while the program keeps
        /// running; No exits. Other editions exit at once.
        /// </summary>
        private void backupWhenExit(MenuItems senderMenuItem)
        {
            if (APP_Config.Edition == ApplicationEdition.Standard)
            {
                DTO_Sys_Config objConfig = new DTO_Sys_Config();
                objConfig.Connection = this.NewDbConnection();
                objConfig.dbOpen();

                string backupDirectory = UTIL_Database.DirectoryStringDecode(
                    objConfig.GetSystemConfigString(DTO_Sys_Config.sysConfigId_autoBackupDirectory));

                // The time is taken before the backup starts, so the stored last-backup time is
                // the start time, not the end time.
                string str_lastAutoBackupDateTime = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", new CultureInfo("en-GB"));

                try
                {
                    // With the exit backup setting off, the program exits without a backup.
                    if (objConfig.GetSystemConfigBoolean(DTO_Sys_Config.sysConfigId_autoBackupWhenExit))
                    {
                        DirectoryInfo di = new DirectoryInfo(backupDirectory);
                        if (di.Exists)
                        {
                            form_BackupProcess frmEXBP = new form_BackupProcess();

                            frmEXBP.DbAction = DatabaseAction.Backup;
                            frmEXBP.BackupDirectory = backupDirectory;
                            frmEXBP.BackupFileName = UTIL_Database.GetNewDatabaseBackupFileName();

                            frmEXBP.ShowDialog();
                            frmEXBP.Dispose();

                            ctl_autoBackup.CleanBackupFiles();

                            objConfig.SetSystemConfig(DTO_Sys_Config.sysConfigId_autoBackupLastBackup,
                                str_lastAutoBackupDateTime);

                            imageServer.CloseImageServer();
                            UTIL_iService.UpdateOnlineStatus(false);
                            Application.Exit();
                        }
                        else
                        {
                            string[] str_alert = { "ไม่พบโฟลเดอร์ ", Environment.NewLine, backupDirectory, Environment.NewLine,
                                "ไม่สามารถดำเนินการสำรองข้อมูลได้ ต้องการตรวจสอบการกำหนดค่าโฟลเดอร์สำรองข้อมูลหรือไม่ ?"};
                            if (MessageBox.Show(string.Concat(str_alert), APP_Config.CaptionWarning,
                                MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                            {
                                // Hides the form the exit came from. DATA_MANAGER is left as it
                                // is, because it stays in front and only its tab changes below.
                                switch (senderMenuItem)
                                {
                                    case MenuItems.MAINFORM :
                                        InfoAlertOff();
                                        AutoBackupSwitchOff();
                                        this.Hide();

                                        break;

                                    case MenuItems.POS :
                                        frmPOS.InfoAlertOff();
                                        frmPOS.AutoBackupSwitchOff();
                                        frmPOS.Hide();

                                        break;

                                    case MenuItems.CRM :
                                        frmCRM.InfoAlertOff();
                                        frmCRM.AutoBackupSwitchOff();
                                        frmCRM.Hide();

                                        break;

                                    case MenuItems.ITEM:
                                        frmItem.InfoAlertOff();
                                        frmItem.AutoBackupSwitchOff();
                                        frmItem.Hide();

                                        break;

                                    case MenuItems.SPM :
                                        frmSPM.InfoAlertOff();
                                        frmSPM.AutoBackupSwitchOff();
                                        frmSPM.Hide();

                                        break;

                                    case MenuItems.IM :
                                        frmIM.InfoAlertOff();
                                        frmIM.AutoBackupSwitchOff();
                                        frmIM.Hide();

                                        break;

                                    case MenuItems.REPORT :
                                        frmReport.InfoAlertOff();
                                        frmReport.AutoBackupSwitchOff();
                                        frmReport.Hide();

                                        break;

                                    case MenuItems.CONFIG :
                                        frmConfig.InfoAlertOff();
                                        frmConfig.AutoBackupSwitchOff();
                                        frmConfig.Hide();

                                        break;

                                    case MenuItems.DATA_MANAGER :
                                        break;

                                    case MenuItems.HELP :
                                        frmHelp.InfoAlertOff();
                                        frmHelp.AutoBackupSwitchOff();
                                        frmHelp.Hide();

                                        break;

                                }

                                // The settings tab is selected in every case. The data manager is
                                // shown and started only when it was not already the sender.
                                frmDataMgr.SelectTabConfig();
                                if (senderMenuItem != MenuItems.DATA_MANAGER)
                                {
                                    frmDataMgr.Show();
                                    frmDataMgr.Activate();
                                    frmDataMgr.InfoAlertOn();
                                    frmDataMgr.ReloadAutoBackupConfig();
                                    frmDataMgr.AutoBackupSwitchOn();
                                }
                            }
                            else
                            {
                                imageServer.CloseImageServer();
                                UTIL_iService.UpdateOnlineStatus(false);
                                Application.Exit();
                            }
                        }

                    }
                    else
                    {
                        imageServer.CloseImageServer();
                        UTIL_iService.UpdateOnlineStatus(false);
                        Application.Exit();
                    }
                }
                catch
                {
                    // Any exception from reading the setting, running the backup or cleaning old
                    // files ends here: a warning is shown and the program exits.
                    MessageBox.Show("พบความผิดพลาดขณะสำรองข้อมูล กรุณาตรวจสอบขนาดไฟล์สำรองข้อมูลว่ามีขนาดเล็กผิดปกติเมื่อเทียบกับไฟล์สำรองก่อนหน้านี้หรือไม่" + Environment.NewLine +
                        "(ไฟล์สำรองควรมีขนาดใหญ่ขึ้นตามปริมาณข้อมูลที่เพิ่มขึ้นในแต่ละวัน)",
                        APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    imageServer.CloseImageServer();
                    UTIL_iService.UpdateOnlineStatus(false);
                    Application.Exit();
                }
                finally
                {
                    // Runs on every path, including after Application.Exit, which returns to its
                    // caller instead of stopping this method.
                    objConfig.dbClose();
                }
            }
            else
            {
                imageServer.CloseImageServer();
                Application.Exit();
            }
        }

        /// <summary>
        /// Asks for confirmation. No leaves everything running. Yes runs the exit backup and passes
        /// the sender, so a missing folder can lead back from the right form.
        /// </summary>
        private void ExitApplication(MenuItems senderMenuItem)
        {
            if (MessageBox.Show(APP_Config.ApplicationExitMessage,
                    APP_Config.CaptionApplicationExit,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                backupWhenExit(senderMenuItem);
            }
        }

        private void ui_login_ApplicationClose(ApplicationCloseArgs e)
        {
            // Closing from the login screen exits without a confirmation prompt but still runs the
            // exit backup. Application.Exit inside the sign-in's ShowDialog (start_program) would
            // end only that dialog's loop under Mono: the sign-in closes and start_program goes on.
            if (ui_login.Modal) ui_login.Close(); else backupWhenExit(MenuItems.NONE);
        }

        private void frmHelp_ApplicationClose(ApplicationCloseArgs e)
        {
            ExitApplication(e.SenderMenuItem);
        }

        /// <summary>
        /// Ends the program with neither the confirmation nor the exit backup.
        /// </summary>
        private void frmDataMgr_ApplicationCloseImmediately(ApplicationCloseArgs e)
        {
            imageServer.CloseImageServer();
            UTIL_iService.UpdateOnlineStatus(false);
            // Renew raises this from the backup window's Close, inside its ShowDialog: the exit
            // waits until that window has returned.
            BeginInvoke(new MethodInvoker(Application.Exit));
        }

        private void frmDataMgr_ApplicationClose(ApplicationCloseArgs e)
        {
            ExitApplication(e.SenderMenuItem);
        }

        private void frmConfig_ApplicationClose(ApplicationCloseArgs e)
        {
            ExitApplication(e.SenderMenuItem);
        }

        private void frmReport_ApplicationClose(ApplicationCloseArgs e)
        {
            ExitApplication(e.SenderMenuItem);
        }

        private void frmIM_ApplicationClose(ApplicationCloseArgs e)
        {
            ExitApplication(e.SenderMenuItem);
        }

        private void frmSPM_ApplicationClose(ApplicationCloseArgs e)
        {
            ExitApplication(e.SenderMenuItem);
        }

        private void frmItem_ApplicationClose(ApplicationCloseArgs e)
        {
            ExitApplication(e.SenderMenuItem);
        }

        private void frmCRM_ApplicationClose(ApplicationCloseArgs e)
        {
            ExitApplication(e.SenderMenuItem);
        }

        private void frmPOS_ApplicationClose(ApplicationCloseArgs e)
        {
            ExitApplication(e.SenderMenuItem);
        }

        /// <summary>
        /// The main menu's exit passes MAINFORM, so a missing backup folder hides the menu before
        /// the data manager opens.
        /// </summary>
        private void pbxExit_Click(object sender, EventArgs e)
        {
            ExitApplication(MenuItems.MAINFORM);
        }

        /// <summary>
        /// Manual entry of a verification code; a changed code runs the registry check again.
        /// </summary>
        private void pbxVerifyLicense_Click(object sender, EventArgs e)
        {
            form_VerifyLicenseCode form_verify_license = new form_VerifyLicenseCode();
            form_verify_license.VerificationCodeChanged += new VerificationCodeChangedHandler(form_VerificationCodeChanged);
            form_verify_license.ShowDialog();
            form_verify_license.Dispose();
        }

        /// <summary>
        /// Connectivity is tested again only for the message wording. The check's boolean result is
        /// not used here; only its label updates and dialogs take effect.
        /// </summary>
        private void form_VerificationCodeChanged()
        {
            bool isInternetConnected = UTIL_Network.TestNetworkConnection();
            VerifyLicenseFromRegistry(isInternetConnected);
        }

        #region Check license server's verification code (Read Verification Code)
        /// <summary>
        /// Asks the license server for this license id's verification code and stores it in the
        /// registry according to the reply. Nothing is stored unless a code came back and the reply
        /// says it was not read yet. force_replace overwrites the stored code; otherwise the new
        /// code is kept only if it authorizes more days. The read date is recorded only when an
        /// unread code arrives.
        /// </summary>
        private void ReadVerificationCode()
        {
            string verifyCode = "";
            string exrCode = "";
            bool alread_read = false;
            bool force_replace = false;
            
            string ws_res = APP_Config.QubitServiceResponsePath + @"license_verify_read.php?lc=" + 
                License.GetLicenseId();
            string saveAnswer = UTIL_iService.GetWebResponseText(ws_res);

            try
            {
                #region Extract : xml code

                // An empty reply skips parsing and leaves all four values at their defaults, so
                // nothing below is stored.
                if (saveAnswer != string.Empty)
                {
                    XmlReader xmlReader = XmlReader.Create(new StringReader(saveAnswer));
                    while (xmlReader.Read())
                    {
                        switch (xmlReader.NodeType)
                        {
                            case XmlNodeType.Element:
                                switch (xmlReader.Name)
                                {
                                    case "verify_code":
                                        // Read moves from the element to its text. An empty
                                        // element has no value and leaves the default.
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                            verifyCode = xmlReader.Value.Trim();
                                        break;

                                    case "exr_code":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                            exrCode = xmlReader.Value.Trim();
                                        break;

                                    case "already_read":
                                        xmlReader.Read();
                                        // Any value other than F counts as true. Example: F gives
                                        // false, and T or anything else gives true; force_replace
                                        // below is read the same way.
                                        if (xmlReader.HasValue)
                                            alread_read = xmlReader.Value.Trim() == "F" ? false : true;
                                        break;

                                    case "force_replace":
                                        xmlReader.Read();
                                        if (xmlReader.HasValue)
                                            force_replace = xmlReader.Value.Trim() == "F" ? false : true;
                                        break;
                                }
                                break;
                        } // End of: switch (xmlReader.NodeType)

                    } // End-while

                } // End of: if (saveAnswer != string.Empty)

                #endregion
            }
            catch(Exception exp)
            {
                // A malformed reply shows the exception text. Values parsed before the error are
                // still used below.
                MessageBox.Show(exp.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (verifyCode != string.Empty)
            {
                // Authenticated by Registry Verification Code
                if (!alread_read)
                {
                    if (force_replace)
                    {
                        // Force replace
                        UTIL_Registry.SetVerificationCode(verifyCode);
                        UTIL_Registry.SetExrCode(exrCode);
                    }
                    else
                    {
                        // Only a code that authorizes more days replaces the stored one. Example:
                        // a stored code for 400 days and a new one for 430 means the new code is
                        // stored; a new code for 400 or fewer keeps the old one.
                        string curentVerifyCodeFromRegistry = UTIL_Registry.GetVerificationCode();
                        LicenseDecodeResult decoder1 = UTIL_VerifyLicense.ExtractVerificationCode(curentVerifyCodeFromRegistry);
                        LicenseDecodeResult decoder2 = UTIL_VerifyLicense.ExtractVerificationCode(verifyCode);
                        
                        // เกิน เบียดโค้ดเก่าได้
                        if (decoder2.AuthorizeDaysCount > decoder1.AuthorizeDaysCount)
                        {
                            // เงื่อนไขการเบียด
                            UTIL_Registry.SetVerificationCode(verifyCode);
                            UTIL_Registry.SetExrCode(exrCode);
                        }
                        // ใหม่ ไม่เบียด
                    }

                    // Recorded even when the stored code was kept, so Load's daily read does not
                    // repeat today.
                    UTIL_Registry.SetLastVerifyReadDate(DateTime.Today.Date);
                }
            }
        }
        #endregion

        #region Send License Request (Send Request Verification Code)
        /// <summary>
        /// Tells the server this license wants a code. Only a reply of TRUE, in any letter case,
        /// records today as the request date; any other reply leaves the request to be sent again
        /// next time.
        /// </summary>
        private void SendRequestVerificationCode()
        {
            string ws2 = APP_Config.QubitServiceResponsePath + @"license_verify_request.php?lc=" +
                License.GetLicenseId();
            string saveAnswer = UTIL_iService.GetWebResponseText(ws2);

            if (saveAnswer.ToUpper() == "TRUE")
            {
                UTIL_Registry.SetLastVerifyRequestDate(DateTime.Today.Date);
            }
        }
        #endregion

        #region Timer : Send Request Verification Code
        /// <summary>
        /// While enabled, ticks every hour (3600000 ms). When online, it sends the request at most
        /// once per calendar day, as Load does.
        /// </summary>
        private void timerRequestVerificationCode_Tick(object sender, EventArgs e)
        {
            bool isInternetConnected = UTIL_Network.TestNetworkConnection();

            if (isInternetConnected)
            {
                if (DateTime.Today.Date > UTIL_Registry.GetLastVerifyRequestDate())
                {
                    SendRequestVerificationCode();
                }
            }
        }
        #endregion

        #region Timer : Read Verification Code
        /// <summary>
        /// While enabled, ticks every hour. It reads only when the last read date is earlier than
        /// the last request date, that is, when a request was accepted after the last read.
        /// Example: request stored today and read stored yesterday means it reads; once a read
        /// stores today, later ticks skip.
        /// </summary>
        private void timerReadVerificationCode_Tick(object sender, EventArgs e)
        {
            bool isInternetConnected = UTIL_Network.TestNetworkConnection();

            if (isInternetConnected)
            {
                if (UTIL_Registry.GetLastVerifyReadDate() < UTIL_Registry.GetLastVerifyRequestDate())
                {
                    ReadVerificationCode();
                }

            }
        }
        #endregion

        #region Timer Read Verification Code : Delay Time
        /// <summary>
        /// While enabled, ticks every 6 minutes (360000 ms) and reads without checking either date.
        /// </summary>
        private void timerReadVerificationCodeDelay_Tick(object sender, EventArgs e)
        {
            ReadVerificationCode();
        }
        #endregion
        #endregion
    }
}
