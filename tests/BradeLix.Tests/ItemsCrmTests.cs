/*
 * Each test runs on a fresh copy of the database the program ships. The constructor sets that copy
 * aside and puts it in place, signs the admin user in and loads the shop-wide settings; Dispose
 * puts the kept database back. Screens are built as MainMenu builds them and shown on a UI thread
 * of their own by OnScreen. Their private fields and handlers are reached by reflection through
 * Set and Call. Results are then read back from the database. NewFormItem, Set, Call and OnScreen
 * are internal static, so other test classes use them too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using Xunit;
using static BradeLix.Tests.UpgradeToolsSupport;

namespace BradeLix.Tests
{
    // The items screen (FormItem) and its dialogs on the database the program ships, opened as
    // MainMenu opens them and driven through their own handlers.
    [Collection("bradelix database")]
    public class ItemsCrmTests : IDisposable
    {
        private readonly string kept;

        public ItemsCrmTests()
        {
            PrepareServer(APP_Config.ApplicationRegistrySubKey, APP_Config.PgSuperPassword, UTIL_Database.SetDbAccessPassword);
            // kept holds what MoveAside returns; Dispose hands it to Restore to bring the previous
            // database back.
            kept = MoveAside(APP_Config.bradeLix_dbName);
            CreateShippedDatabase(APP_Config.bradeLix_dbName);
            APP_Config.UserId = "admin";
            // The shop-wide settings MED_save reads, made at sign-in as MainMenu does.
            var sysConfig = new DTO_Sys_Config { Connection = new NpgsqlConnection(UTIL_Database.GetDataConnectionString()) };
            sysConfig.dbOpen();
            sysConfig.SystemConfigStartup();
            sysConfig.dbClose();
        }

        public void Dispose()
        {
            // Pools are cleared first, so Restore runs with no connection from the test still
            // open.
            NpgsqlConnection.ClearAllPools();
            Restore(kept, APP_Config.bradeLix_dbName);
        }

        [Fact]
        public void NewProductWithItsUnitIsWhatThePosLookUpFinds()
        {
            string itemCode = null;
            var boxes = OnScreen(NewFormItem, form =>
            {
                Call(form, "MED_newItem");
                Set<TextBox>(form, "MED_tbxTradeName").Text = "Paracetamol 500";
                // New gives the item a code in the code box. It is read before the save so the
                // assertion can find the saved row.
                itemCode = Set<TextBox>(form, "MED_tbxItemCode").Text;
                Call(form, "MED_save");
            });
            Assert.Empty(boxes);
            Assert.Equal("Paracetamol 500", Scalar(APP_Config.bradeLix_dbName, "SELECT trade_name FROM inv_item WHERE item_code=@p0", itemCode));

            // The unit dialog the screen opens for the saved item: a unit picked on its blank row.
            Execute(APP_Config.bradeLix_dbName, "INSERT INTO inv_unit (unit_id, unit_desc_local, scale) VALUES ('TAB', 'เม็ด', 1)");
            boxes = OnScreen(() => new form_ItemUnitData(itemCode), form =>
            {
                var grid = Set<DataGridView>(form, "dgvItemUnitData");
                // The grid's last row is its blank new row, where a user would pick the unit.
                grid.Rows[grid.Rows.Count - 1].Cells["unitId"].Value = "TAB";
            });
            Assert.Empty(boxes);

            // What the POS takes for the item when no barcode is scanned.
            var item = new DTO_Item();
            item.Connection = new NpgsqlConnection(UTIL_Database.GetDataConnectionString());
            item.dbOpen();
            Assert.Equal("TAB", item.GetSaleUnitId(itemCode));
            item.dbClose();
        }

        [Fact]
        public void ItemCodeIsNotChangedToACodeAlreadyInUse()
        {
            Execute(APP_Config.bradeLix_dbName, "INSERT INTO inv_item (item_code, trade_name) VALUES ('A1', 'Aspirin'), ('B1', 'Brufen')");
            // The dialog is opened for A1. Its target box is filled with B1, which already exists,
            // and btOk is clicked, with every box answered OK.
            var boxes = Click(() => new frmMedicine_ChangeItemCode("A1"),
                form => ((TextBox)form.Controls.Find("tbxToItem", true)[0]).Text = "B1", "btOk", (caption, text) => DialogResult.OK);
            Assert.Contains(boxes, b => b.Contains("'B1'"));
            Assert.Equal("Aspirin", Scalar(APP_Config.bradeLix_dbName, "SELECT trade_name FROM inv_item WHERE item_code='A1'"));
            Assert.Equal("Brufen", Scalar(APP_Config.bradeLix_dbName, "SELECT trade_name FROM inv_item WHERE item_code='B1'"));
        }

        [Fact]
        public void NewCustomerIsSavedUnderTheIdTheScreenGivesIt()
        {
            string customerId = null;
            bool saved = false;
            var boxes = OnScreen(() => { var form = new FormCRM(); form.SetupForm(); form.UserInterfaceStarter(); return form; }, form =>
            {
                Set<ListBox>(form, "CUS_lbxCustomerType").SelectedIndex = 0;
                Call(form, "CUS_btNew_Click", form, EventArgs.Empty);
                customerId = Set<TextBox>(form, "CUS_tbxCustomerId").Text;
                Set<TextBox>(form, "CUS_tbxFirstName").Text = "Somchai";
                // Invoked directly rather than through Call, because Call drops the bool the save
                // returns.
                saved = (bool)form.GetType().GetMethod("CUS_save", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            });
            Assert.True(saved, string.Join("\n", boxes));
            Assert.NotEqual(string.Empty, customerId);
            Assert.Equal("Somchai", Scalar(APP_Config.bradeLix_dbName, "SELECT first_name FROM sys_person WHERE person_id=@p0", customerId));
            Assert.Equal(1L, Scalar(APP_Config.bradeLix_dbName, "SELECT count(*) FROM sal_customer WHERE customer_id=@p0", customerId));
        }

        // The first unit saved on the inventory screen's units page, into the empty list of the
        // database the program ships, is stored and fills its row of the list.
        [Fact]
        public void FirstUnitSavedFillsItsRowOfTheUnitList()
        {
            string shown = null;
            var boxes = OnScreen(() => { var form = new FormIM(); form.SetupForm(); form.UserInterfaceStarter(); return form; }, form =>
            {
                Set<TabControl>(form, "tabControl1").SelectedTab = Set<TabPage>(form, "tabPageUNT");
                // Processes the tab change before the unit fields are filled.
                Application.DoEvents();
                Set<TextBox>(form, "UNT_tbxUnitId").Text = "TAB";
                Set<TextBox>(form, "UNT_tbxUnitDescLocal").Text = "เม็ด";
                Call(form, "UNT_save");
                // The list was empty, so the unit just saved must be in row 0.
                shown = (string)Set<DataGridView>(form, "UNT_dgvUnitList")["unitDescLocal", 0].Value;
            });
            Assert.Empty(boxes);
            Assert.Equal("เม็ด", shown);
            Assert.Equal("เม็ด", Scalar(APP_Config.bradeLix_dbName, "SELECT unit_desc_local FROM inv_unit WHERE unit_id='TAB'"));
        }

        // As MainMenu sets the screens up at sign-in, before they are shown.
        internal static Form NewFormItem()
        {
            var form = new FormItem();
            form.SetupForm();
            form.UserInterfaceStarter();
            return form;
        }

        internal static T Set<T>(object form, string field)
        {
            // Reads a field, public or not, by name. An unknown name fails with a
            // NullReferenceException, and a field of another type with an InvalidCastException.
            return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        internal static void Call(object form, string method, params object[] args)
        {
            // Unlike Invoke in DataMgrTests, this also finds public methods. Any return value is
            // dropped.
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
        }

        /// <summary>
        /// Shows the screen on a UI thread of its own, runs the steps and answers every message box
        /// with its first button (OK or Yes), returning them as "caption|text"; the first other
        /// modal dialog the screen opens is handed to dialog.
        /// </summary>
        internal static List<string> OnScreen(Func<Form> newForm, Action<Form> steps, Action<Form> dialog = null)
        {
            var seen = new List<string>();
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    var timer = new System.Windows.Forms.Timer { Interval = 100 };
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                        {
                            string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                            seen.Add(box.Text + "|" + text);
                            var buttons = (MessageBoxButtons)box.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                            // OK and OKCancel boxes get OK. Every other kind, such as YesNo, gets
                            // Yes.
                            box.DialogResult = buttons == MessageBoxButtons.OK || buttons == MessageBoxButtons.OKCancel ? DialogResult.OK : DialogResult.Yes;
                            box.Close();
                        }
                        Form other = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.GetType().Name != "MessageBoxForm");
                        if (dialog != null && other != null)
                        {
                            // dialog is cleared before the call is queued, so only the first other
                            // modal form is handed over, however many ticks see it.
                            var answer = dialog;
                            dialog = null;
                            // Queued so the handler runs after this tick. If it throws, the
                            // exception is kept and the dialog closed, so its modal loop ends and
                            // the steps can go on.
                            other.BeginInvoke((Action)(() =>
                            {
                                try { answer(other); }
                                catch (Exception ex) { error = ex; other.Close(); }
                            }));
                        }
                    };
                    timer.Start();
                    Form form = newForm();
                    form.Show();
                    Application.DoEvents();
                    steps(form);
                    timer.Stop();
                    timer.Dispose();
                    form.Close();
                    form.Dispose();
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                throw new Exception("UI thread failed", error);
            // Cleared after the UI thread ends, so no connection the screen opened stays pooled.
            NpgsqlConnection.ClearAllPools();
            return seen;
        }
    }
}
