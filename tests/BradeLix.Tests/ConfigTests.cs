using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using Xunit;

namespace BradeLix.Tests
{
    /// <summary>
    /// A database made from dbsetup with a staff user for the settings screen.
    /// </summary>
    public class ConfigDatabase : IDisposable
    {
        internal const string DbName = "bradelix_config_tests";
        private readonly string savedDbName = APP_Config.bradeLix_dbName;

        public ConfigDatabase()
        {
            UpgradeToolsSupport.PrepareServer(APP_Config.ApplicationRegistrySubKey, APP_Config.PgSuperPassword, UTIL_Database.SetDbAccessPassword);
            UpgradeToolsSupport.DropDatabase(DbName);
            UpgradeToolsSupport.CreateShippedDatabase(DbName);
            UpgradeToolsSupport.Execute(DbName, @"
INSERT INTO sys_user (user_id, password, first_name) VALUES ('clerk', 'clerk1234', 'Clerk');
INSERT INTO sys_page_auth (user_id, auth_page_id) VALUES ('clerk', 'POS-SAL'), ('clerk', 'CRM-CUS');");
            APP_Config.bradeLix_dbName = DbName;
            APP_Config.UserId = "admin";
            // MainMenu builds the machine's default settings before any screen opens.
            var setting = new DTO_Sys_ComSetting { Connection = new NpgsqlConnection(UTIL_Database.GetDataConnectionString()) };
            setting.dbOpen();
            setting.TestAndReBuildDefaultComSetting(APP_Config.ClientId);
            setting.dbClose();
        }

        public void Dispose()
        {
            APP_Config.bradeLix_dbName = savedDbName;
            NpgsqlConnection.ClearAllPools();
            UpgradeToolsSupport.DropDatabase(DbName);
        }
    }

    [Collection("bradelix database")]
    public class ConfigTests : IClassFixture<ConfigDatabase>
    {
        public ConfigTests()
        {
            UpgradeToolsSupport.Execute(ConfigDatabase.DbName, "UPDATE sys_shop SET shop_name='Old Name', is_vat_registrant=false, price_inc_vat=true;");
        }

        static object Scalar(string sql)
        {
            return UpgradeToolsSupport.Scalar(ConfigDatabase.DbName, sql);
        }

        /// <summary>
        /// Shop information tab: a shop name typed and saved is the one in sys_shop, and listeners
        /// hear the VAT condition.
        /// </summary>
        [Fact]
        public void SavedShopNameIsStoredInSysShop()
        {
            VatConditionChangedArgs heard = null;
            Run(f =>
            {
                f.VatConditionChanged += e => heard = e;
                f.SelectTabShopInfo();
                Application.DoEvents();
                Field<TextBox>(f, "SIF_tbxShopName").Text = "Corner Pharmacy";
                Call(f, "SIF_btSave_Click", null, EventArgs.Empty);
            }, d => null);

            Assert.Equal("Corner Pharmacy", Scalar("SELECT shop_name FROM sys_shop"));
            Assert.NotNull(heard);
        }

        /// <summary>
        /// Shop information tab, VAT registrant: moving prices to exclude VAT asks first, and
        /// Cancel saves nothing (not even the new name) and puts the pricing choice back.
        /// </summary>
        [Fact]
        public void PricingChangeCancelledSavesNothing()
        {
            UpgradeToolsSupport.Execute(ConfigDatabase.DbName, "UPDATE sys_shop SET is_vat_registrant=true;");
            bool includeVatShown = false;
            List<string> seen = Run(f =>
            {
                f.VatConditionChanged += e => { };
                f.SelectTabShopInfo();
                Application.DoEvents();
                Field<TextBox>(f, "SIF_tbxShopName").Text = "Corner Pharmacy";
                Field<RadioButton>(f, "SIF_radPriceExcludeVAT").Checked = true;
                Call(f, "SIF_btSave_Click", null, EventArgs.Empty);
                Application.DoEvents();
                includeVatShown = Field<RadioButton>(f, "SIF_radPriceIncludeVAT").Checked;
            }, d => d.Text == APP_Config.CaptionWarning ? DialogResult.Cancel : (DialogResult?)null);

            Assert.Contains(seen, box => box.StartsWith(APP_Config.CaptionWarning + "|"));
            Assert.Equal("Old Name", Scalar("SELECT shop_name FROM sys_shop"));
            Assert.Equal(true, Scalar("SELECT price_inc_vat FROM sys_shop"));
            Assert.True(includeVatShown);
        }

        /// <summary>
        /// Shop information tab, VAT registrant: moving prices to exclude VAT and answering Yes
        /// takes the VAT out of the lot prices too.
        /// </summary>
        [Fact]
        public void PricingChangeRecalculatesLotPrices()
        {
            UpgradeToolsSupport.Execute(ConfigDatabase.DbName, "UPDATE sys_shop SET is_vat_registrant=true, vat_rate=7; DELETE FROM inv_lot_unit_price;"
                + " INSERT INTO inv_lot_unit_price (lot_no, unit_id, customer_type, lot_unit_price) VALUES ('L1', 'U1', 'A', 107);");
            Run(f =>
            {
                f.VatConditionChanged += e => { };
                f.SelectTabShopInfo();
                Application.DoEvents();
                Field<RadioButton>(f, "SIF_radPriceExcludeVAT").Checked = true;
                Call(f, "SIF_btSave_Click", null, EventArgs.Empty);
            }, d => d.Text == APP_Config.CaptionWarning ? DialogResult.Yes : (DialogResult?)null);

            Assert.Equal(false, Scalar("SELECT price_inc_vat FROM sys_shop"));
            Assert.Equal(100m, Convert.ToDecimal(Scalar("SELECT lot_unit_price FROM inv_lot_unit_price WHERE lot_no='L1'")));
        }

        /// <summary>
        /// Users tab: a page unticked in the rights tree for a user is a page IsPageAuthorized then
        /// refuses that user, while the rights left stand.
        /// </summary>
        [Fact]
        public void RightRemovedFromUserIsRefused()
        {
            Run(f =>
            {
                Field<TabControl>(f, "tabControl1").SelectedTab = Field<TabPage>(f, "tabPageUAC");
                Application.DoEvents();
                DataGridView users = Field<DataGridView>(f, "UAC_dgvUserList");
                int row = 0;
                while (users["userId", row].Value.ToString() != "clerk") row++;
                users.CurrentCell = users["userId", row];
                Call(f, "UAC_dgvUserList_RowEnter", users, new DataGridViewCellEventArgs(0, row));
                Application.DoEvents();
                TreeNode page = Field<TreeView>(f, "UAC_trvPageList").Nodes.Find("CRM-CUS", true)[0];
                Assert.True(page.Checked);
                page.Checked = false;
                Application.DoEvents();
            }, d => null);

            var auth = new DTO_Sys_PageAuth { Connection = new NpgsqlConnection(UTIL_Database.GetDataConnectionString()) };
            auth.dbOpen();
            Assert.False(auth.IsPageAuthorized("clerk", "CRM-CUS"));
            Assert.True(auth.IsPageAuthorized("clerk", "POS-SAL"));
            auth.dbClose();
        }

        /// <summary>
        /// Shop information tab: a logo loaded from a file is copied to the logo pictures under its
        /// file name, which sys_shop keeps, and shown.
        /// </summary>
        [Fact]
        public void LoadedLogoIsCopiedUnderItsFileName()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bradelix_config_logos") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            string picture = Path.Combine(Path.GetTempPath(), "bradelix_config_logo0.png");
            using (var bitmap = new System.Drawing.Bitmap(8, 8)) bitmap.Save(picture, System.Drawing.Imaging.ImageFormat.Png);
            string kept = APP_Config.Directory_ImageLogo;
            APP_Config.Directory_ImageLogo = dir;
            bool shown = false;
            List<string> boxes;
            try
            {
                boxes = Run(f =>
                {
                    f.SelectTabShopInfo();
                    Field<OpenFileDialog>(f, "openFile_Logo").FileName = picture;
                    // Mono's file dialog: its Open button takes the file name it was given.
                    var timer = new System.Windows.Forms.Timer { Interval = 200 };
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form d in Application.OpenForms.Cast<Form>().Where(d => d.GetType().FullName.Contains("CommonDialog")).ToList())
                            d.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                    };
                    timer.Start();
                    Call(f, "SIF_btLoadLogo0_Click", null, EventArgs.Empty);
                    timer.Stop();
                    shown = (bool)typeof(FormConfig).GetProperty("SIF_ImageValid0", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                }, d => d.GetType().FullName.Contains("CommonDialog") ? DialogResult.None : (DialogResult?)null);
            }
            finally
            {
                APP_Config.Directory_ImageLogo = kept;
            }

            Assert.All(boxes, b => Assert.Equal("Open|", b));
            Assert.Equal("bradelix_config_logo0.png", Scalar("SELECT logo0_filename FROM sys_shop"));
            Assert.True(File.Exists(dir + "bradelix_config_logo0.png"));
            Assert.True(shown);
        }

        /// <summary>
        /// Devices tab: the stand-in printer chosen for the short receipt is kept with the width of
        /// its widest paper (Letter, 8.5 inches, in its PPD).
        /// </summary>
        [Fact]
        public void ShortReceiptPrinterKeepsItsWidestPaper()
        {
            Run(f =>
            {
                Field<TabControl>(f, "tabControl1").SelectedTab = Field<TabPage>(f, "tabPageDEV");
                Application.DoEvents();
                Field<ComboBox>(f, "DEV_cboPrinterList2").SelectedItem = UpgradeToolsSupport.PrinterName;
            }, d => null);

            Assert.Equal(UpgradeToolsSupport.PrinterName, Scalar("SELECT value FROM sys_com_setting WHERE setting_name_id=4"));
            Assert.Equal("850", Scalar("SELECT value FROM sys_com_setting WHERE setting_name_id=78"));
        }

        /// <summary>
        /// Receipt texts tab: a line typed into the grid's empty last row is saved as a new footer
        /// text.
        /// </summary>
        [Fact]
        public void ReceiptTextTypedInTheNewRowIsSaved()
        {
            Run(f =>
            {
                Field<TabControl>(f, "tabControl1").SelectedTab = Field<TabPage>(f, "tabPagePRS");
                Application.DoEvents();
                DataGridView grid = Field<DataGridView>(f, "PRS1_dgvAddText");
                grid.CurrentCell = grid["footerTextLocal", grid.NewRowIndex];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "หายไวๆ";
                grid.EndEdit();
            }, d => null);

            Assert.Equal("หายไวๆ", Scalar("SELECT footer_text_local FROM sal_invoice_footer ORDER BY seq_no DESC LIMIT 1"));
        }

        /// <summary>
        /// Receipt texts tab: moving the last text down, onto the grid's empty new row, leaves its
        /// place in the order as it was.
        /// </summary>
        [Fact]
        public void LastReceiptTextShiftedDownKeepsItsPlace()
        {
            UpgradeToolsSupport.Execute(ConfigDatabase.DbName, "INSERT INTO sal_invoice_footer (seq_no, footer_text_local) SELECT COALESCE(MAX(seq_no), 0) + 1, 'last' FROM sal_invoice_footer;");
            object seqNo = Scalar("SELECT seq_no FROM sal_invoice_footer WHERE footer_text_local='last'");
            Run(f =>
            {
                Field<TabControl>(f, "tabControl1").SelectedTab = Field<TabPage>(f, "tabPagePRS");
                Application.DoEvents();
                DataGridView grid = Field<DataGridView>(f, "PRS1_dgvAddText");
                grid.CurrentCell = grid["footerTextLocal", grid.NewRowIndex - 1];
                Call(f, "PRS1_btDown_Click", null, EventArgs.Empty);
            }, d => null);

            Assert.Equal(seqNo, Scalar("SELECT seq_no FROM sal_invoice_footer WHERE footer_text_local='last'"));
        }

        /// <summary>
        /// Receipt texts tab: a Thai line is drawn in its row (Mono draws no text taller than its
        /// cell; the fonts dbsetup/setup.sh sets up fit).
        /// </summary>
        [Fact]
        public void ReceiptTextGridDrawsThai()
        {
            bool drawn = false;
            Run(f =>
            {
                Field<TabControl>(f, "tabControl1").SelectedTab = Field<TabPage>(f, "tabPagePRS");
                Application.DoEvents();
                DataGridView grid = Field<DataGridView>(f, "PRS1_dgvAddText");
                var bitmap = new System.Drawing.Bitmap(grid.Width, grid.Height);
                grid.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, grid.Width, grid.Height));
                System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(grid.Columns["footerTextLocal"].Index, 1, false);
                for (int x = cell.Left + 2; x < cell.Right - 2 && !drawn; x++)
                    for (int y = cell.Top + 2; y < cell.Bottom - 2 && !drawn; y++)
                        drawn = bitmap.GetPixel(x, y).R < 128;
            }, d => null);

            Assert.True(drawn);
        }

        /// <summary>
        /// Drug label tab: a margin typed into its masked box is kept as typed, a number the label
        /// printing reads.
        /// </summary>
        [Fact]
        public void TypedLabelMarginIsKeptAsANumber()
        {
            Run(f =>
            {
                Field<TabControl>(f, "tabControl1").SelectedTab = Field<TabPage>(f, "tabPageDLS");
                Application.DoEvents();
                MaskedTextBox margin = Field<MaskedTextBox>(f, "DLS_mtbMarginLeft");
                margin.Focus();
                margin.Text = "";
                Call(margin, "OnKeyPress", new KeyPressEventArgs('6'));
            }, d => null);

            var setting = new DTO_Sys_ComSetting { Connection = new NpgsqlConnection(UTIL_Database.GetDataConnectionString()) };
            setting.dbOpen();
            Assert.Equal(6, setting.GetComSettingInteger(APP_Config.ClientId, ComSetting.DlsMarginLeft));
            setting.dbClose();
        }

        /// <summary>
        /// Runs FormConfig as MainMenu starts it, as UpgradeToolsSupport.RunScreen does.
        /// </summary>
        static List<string> Run(Action<FormConfig> steps, Func<Form, DialogResult?> answer)
        {
            return UpgradeToolsSupport.RunScreen(() =>
            {
                var form = new FormConfig();
                form.SetupForm();
                form.UserInterfaceStarter();
                form.Show();
                return form;
            }, steps, answer);
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        static object Call(object o, string name, params object[] args)
        {
            foreach (MethodInfo m in o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                if (m.Name == name && m.GetParameters().Length == args.Length)
                    return m.Invoke(o, args);
            throw new MissingMethodException(o.GetType().Name, name);
        }
    }
}
