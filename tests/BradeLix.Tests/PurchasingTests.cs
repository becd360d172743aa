using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using Xunit;

namespace BradeLix.Tests
{
    // The purchasing tests use a database of their own, made from dbsetup, and point the program's
    // database name at it; the collection runs alone so no other test sees that name.
    [CollectionDefinition("purchasing database", DisableParallelization = true)]
    public class PurchasingDatabaseCollection { }

    [Collection("purchasing database")]
    public class PurchasingTests : IDisposable
    {
        const string Db = "bradelix_purchasing_tests";
        readonly string keptDbName;

        public PurchasingTests()
        {
            keptDbName = APP_Config.bradeLix_dbName;
            // The server gets the password the program reads back from its registry "Access Code".
            Microsoft.Win32.Registry.LocalMachine.CreateSubKey(APP_Config.ApplicationRegistrySubKey).Close();
            Assert.True(UTIL_Database.SetDbAccessPassword(APP_Config.PgSuperPassword));
            Sql.AsPostgres("-d postgres -c \"ALTER USER postgres PASSWORD '" + UTIL_Database.GetDbAccessPassword() + "'\"");
            NpgsqlConnection.ClearAllPools();
            Sql.AsPostgres("-d postgres -c \"DROP DATABASE IF EXISTS " + Db + " WITH (FORCE)\"");
            Sql.AsPostgres("-d postgres -c \"CREATE DATABASE " + Db + " ENCODING 'UTF8' TEMPLATE template0\"");
            string dbsetup = Path.Combine(Sql.RepoRoot(), "001_BradeLix", "dbsetup");
            Sql.AsPostgres("-v ON_ERROR_STOP=1 -d " + Db + " -f " + Path.Combine(dbsetup, "schema.sql"));
            Sql.AsPostgres("-v ON_ERROR_STOP=1 -d " + Db + " -f " + Path.Combine(dbsetup, "seed.sql"));
            APP_Config.bradeLix_dbName = Db;
            APP_Config.UserId = (string)Sql.Scalar("SELECT user_id FROM sys_user ORDER BY user_id LIMIT 1");
            Sql.Exec(Fixture);
        }

        public void Dispose()
        {
            APP_Config.bradeLix_dbName = keptDbName;
            NpgsqlConnection.ClearAllPools();
        }

        // A vendor, a location, an item in one unit, and an open purchase order of 10 at 12.50
        // (7% VAT) waiting to be received.
        const string Fixture = @"
INSERT INTO inv_location (loc_id, loc_name) VALUES ('L1', 'Shelf 1');
INSERT INTO inv_unit (unit_id, unit_desc_local, scale) VALUES ('U1', 'box', 1);
INSERT INTO inv_item (item_code, trade_name, pur_unit_id, sal_unit_id) VALUES ('I1', 'Paracetamol', 'U1', 'U1');
INSERT INTO inv_item_unit_data (item_code, unit_id) VALUES ('I1', 'U1');
INSERT INTO sys_person (person_id, person_type_id, first_name) VALUES ('V1', 'V', 'Vendor');
INSERT INTO pur_vendor (vendor_id, company_name) VALUES ('V1', 'Vendor Co');
INSERT INTO pur_order (po_no, order_type, vendor_id, order_date, due_date, pay_due_date, order_status,
    total_amount, total_net_amount_exc_vat, total_vat_amount, total_net_amount_inc_vat)
    VALUES ('PO1', 'P', 'V1', now(), now(), now(), 'O', 125, 125, 8.75, 133.75);
INSERT INTO pur_order_detail (po_no, item_code, row_status, order_qty, order_unit_id,
    quote_unit_price, quote_amount, quote_net_amount_exc_vat, quote_vat_rate, quote_vat_amount, quote_net_amount_inc_vat,
    actual_qty, actual_unit_id, actual_unit_price, actual_amount, actual_net_amount_exc_vat, actual_vat_rate,
    actual_vat_amount, actual_net_amount_inc_vat)
    VALUES ('PO1', 'I1', 'O', 10, 'U1', 12.5, 125, 125, 7, 8.75, 133.75, 10, 'U1', 12.5, 125, 125, 7, 8.75, 133.75);
";

        /// <summary>
        /// Goods receipt: a new receipt for the vendor, then the order line received (the receive
        /// prompt accepted) puts the 10 boxes on the shelf in a new lot.
        /// </summary>
        [Fact]
        public void ReceivingAnOrderLineRaisesStockOnHandInANewLot()
        {
            Ui.Run(f => ReceiveOrderLine(f), AcceptReceiveAlert);

            Assert.Equal("R", Sql.Scalar("SELECT row_status FROM pur_order_detail WHERE po_no='PO1'").ToString());
            string lotNo = Sql.Scalar("SELECT receive_lot_no FROM pur_order_detail WHERE po_no='PO1'").ToString();
            Assert.Equal("I1", Sql.Scalar("SELECT item_code FROM inv_lot WHERE lot_no=@p0", lotNo));
            Assert.Equal(10m, Sql.Scalar("SELECT sum(loc_onhand) FROM inv_loc_onhand WHERE lot_no=@p0 AND loc_id='L1' AND unit_id='U1'", lotNo));
        }

        /// <summary>
        /// Return to vendor: 4 of the received boxes on a new return note, confirmed, leave 6.
        /// </summary>
        [Fact]
        public void ReturningToTheVendorLowersStockOnHand()
        {
            Ui.Run(f =>
            {
                ReceiveOrderLine(f);
                StartReturnNote(f);
                Ui.Type(f, "RJC_tbxQty", "4");
                Ui.Click(f, "RJC_btAddRow_Click");
                Ui.Click(f, "RJC_btReject_Click");
            }, d => AcceptReceiveAlert(d) ?? (d.Text == "บันทึกการส่งคืนสินค้า" ? DialogResult.Yes : (DialogResult?)null));

            Assert.Equal("L", Sql.Scalar("SELECT reject_status FROM pur_reject").ToString());
            Assert.Equal(6m, Sql.Scalar("SELECT sum(loc_onhand) FROM inv_loc_onhand WHERE item_code='I1'"));
        }

        /// <summary>
        /// A returned line is credited at the received unit price before VAT; the VAT is taken on
        /// that net amount and the credit note is the two added: 2 x 12.50 = 25.00 + 1.75.
        /// </summary>
        [Fact]
        public void ReturnLineIsCreditedAtTheNetPricePlusVat()
        {
            Ui.Run(f =>
            {
                ReceiveOrderLine(f);
                StartReturnNote(f);
                Ui.Type(f, "RJC_tbxQty", "2");
                Ui.Click(f, "RJC_btAddRow_Click");
            }, AcceptReceiveAlert);

            Assert.Equal(new object[] { 25m, 7m, 1.75m, 26.75m },
                Sql.Row("SELECT amount, vat_rate, vat_amount, creditnote_amount FROM pur_reject_detail"));
        }

        /// <summary>
        /// A return of more than is on hand is refused with a warning, and nothing is added.
        /// </summary>
        [Fact]
        public void ReturnOfMoreThanIsOnHandIsRefused()
        {
            List<string> seen = Ui.Run(f =>
            {
                ReceiveOrderLine(f);
                StartReturnNote(f);
                Ui.Type(f, "RJC_tbxQty", "11");
                Ui.Click(f, "RJC_btAddRow_Click");
            }, d => AcceptReceiveAlert(d) ?? (d.Text == APP_Config.CaptionWarning ? DialogResult.OK : (DialogResult?)null));

            Assert.Contains(seen, box => box.Contains("ไม่เพียงพอสำหรับส่งคืน"));
            Assert.Equal(0L, Sql.Scalar("SELECT count(*) FROM pur_reject_detail"));
            Assert.Equal(10m, Sql.Scalar("SELECT sum(loc_onhand) FROM inv_loc_onhand WHERE item_code='I1'"));
        }

        /// <summary>
        /// Vendor payment: 100.00 paid on the 133.75 receipt leaves 33.75 owed.
        /// </summary>
        [Fact]
        public void PayingTheVendorLowersWhatIsOwed()
        {
            Ui.Run(f =>
            {
                ReceiveOrderLine(f);
                SelectReceiptToPay(f);
                Ui.Edit(f, "PAY_dgvPaymentList", "payAmount", 0, "100");
                DataGridView receipts = Ui.Field<DataGridView>(f, "PAY_dgvReceiptList");
                Assert.Equal(33.75m, UTIL_Data.ToDecimal(receipts.SelectedRows[0].Cells["pendingAmount"].Value));
            }, AcceptReceiveAlert);

            Assert.Equal(100m, Sql.Scalar("SELECT sum(pay_amount) FROM pur_payment WHERE receipt_no=(SELECT receipt_no FROM pur_receipt)"));
        }

        /// <summary>
        /// A second stock row picked for the return note (under Mono its RowEnter comes before
        /// the selection moves) is priced from its own lot: 20.00 without VAT, not 12.50 + 7%.
        /// </summary>
        [Fact]
        public void ReturnNotePricesTheStockRowPicked()
        {
            Sql.Exec("INSERT INTO pur_order_detail (po_no, item_code, row_status, order_qty, order_unit_id, actual_qty, actual_unit_id," +
                " actual_unit_price, actual_amount, actual_net_amount_exc_vat, actual_vat_rate, actual_net_amount_inc_vat)" +
                " VALUES ('PO1', 'I1', 'O', 5, 'U1', 5, 'U1', 20, 100, 100, 0, 100)");
            Ui.Run(f =>
            {
                ReceiveOrderLine(f);
                Ui.CellClick(f, "RCP_dgvPODetail", "RCP_dgvPODetail_CellContentClick", "receipt", 1);
                StartReturnNote(f);
                Ui.SelectRow(f, "RJC_dgvStockList", 1);
                Assert.Equal(new[] { "20", "-" }, new[] { Ui.Field<TextBox>(f, "RJC_tbxUnitPriceExcVat").Text, Ui.Field<TextBox>(f, "RJC_tbxVatRate").Text });
            }, AcceptReceiveAlert);
        }

        /// <summary>
        /// The vendor typed into the id box is the one renamed in the list, though the list's
        /// current row is another vendor.
        /// </summary>
        [Fact]
        public void VendorChangeIdRenamesTheVendorPickedInTheList()
        {
            Sql.Exec("INSERT INTO sys_person (person_id, person_type_id, first_name) VALUES ('V2', 'V', 'Zeta');" +
                "INSERT INTO pur_vendor (vendor_id, company_name) VALUES ('V2', 'Zeta Co')");
            Ui.Run(f =>
            {
                Ui.Select(f, "tabPageVND");
                Ui.Type(f, "VND_tbxVendorId", "V2");
                Ui.Call(f, "VND_imbChangeId_ImageButtonMouseClick");
                DataGridView list = Ui.Field<DataGridView>(f, "VND_dgvVendorList");
                Assert.Equal(new[] { "V1", "V9" }, new[] { list["vendorId", 0].Value, list["vendorId", 1].Value });
            }, d =>
            {
                if (!(d is frmPurchase_ChangeVendorId)) return null;
                d.Controls["tbxToVendorId"].Text = "V9";
                ((Button)d.Controls["btOk"]).PerformClick();
                return null;
            });
        }

        /// <summary>
        /// A mouse click in the top right corner of an order line's receive cell receives the line:
        /// the grid's CellContentClick answers over the cell's image, which fills the cell.
        /// </summary>
        [Fact]
        public void ClickAnywhereInTheReceiveCellReceivesTheLine()
        {
            Ui.Run(f =>
            {
                Ui.Select(f, "tabPageRCP");
                Ui.Click(f, "RCP_btNewRc_Click");
                Ui.Type(f, "RCP_mccVendorId", "V1");
                Ui.Type(f, "RCP_mccLocation", "L1");
                Ui.Click(f, "RCP_btSaveNew_Click");
                DataGridView grid = Ui.Field<DataGridView>(f, "RCP_dgvPODetail");
                var cell = grid.GetCellDisplayRectangle(grid.Columns["receipt"].Index, 0, false);
                typeof(DataGridView).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.Right - 2, cell.Top + 1, 0) });
                Application.DoEvents();
            }, AcceptReceiveAlert);

            Assert.Equal("R", Sql.Scalar("SELECT row_status FROM pur_order_detail WHERE po_no='PO1'").ToString());
        }

        /// <summary>
        /// The purchase summary by item adds up every received order line, also two that are alike
        /// in item, lot, quantity, price and date.
        /// </summary>
        [Fact]
        public void PurchaseSummaryByItemCountsTwoAlikeReceivedLines()
        {
            const string received = "po_no, item_code, row_status, actual_qty, actual_unit_id, actual_unit_price, actual_amount, " +
                "actual_vat_rate, actual_vat_amount, actual_net_amount_inc_vat, receive_lot_no, receive_loc_id, actual_received_date";
            Sql.Exec("UPDATE pur_order_detail SET row_status='R', receive_lot_no='LOT1', receive_loc_id='L1', actual_received_date=CURRENT_DATE;" +
                "INSERT INTO pur_order_detail (" + received + ") SELECT " + received + " FROM pur_order_detail WHERE po_no='PO1'");

            var vo = new VO_Purchasing { Connection = new NpgsqlConnection(UTIL_Database.GetDataConnectionString()) };
            var sum = vo.GetPurchaseDataTable_SumByItem("", "", DateTime.Today, DateTime.Today, new string[0], new bool[0], "");

            Assert.Equal(20m, Convert.ToDecimal(sum.Rows[0]["sum_qty"]));
        }

        /// <summary>
        /// Rebuilding one receipt for a return rewrites only its own pending lines: a pending line
        /// of another receipt keeps its share of that receipt's bill discount.
        /// </summary>
        [Fact]
        public void RebuildingAReceiptLeavesPendingLinesOfOtherReceipts()
        {
            Sql.Exec("INSERT INTO pur_receipt (receipt_no, vendor_id) VALUES ('RC1', 'V1'), ('RC2', 'V1');" +
                "UPDATE pur_order_detail SET receipt_no='RC1', row_status='P', actual_bill_discount_amount=10");

            var vo = new VO_PurReceive { Connection = Sql.Open() };
            Assert.True(vo.RebuildAllReceiptAmount("RC2", false));

            Assert.Equal(10m, Sql.Scalar("SELECT actual_bill_discount_amount FROM pur_order_detail WHERE receipt_no='RC1'"));
        }

        /// <summary>
        /// An order line's net amount typed while the discount is 100 percent by rate is worked
        /// back without dividing by zero: the amount is the net amount itself.
        /// </summary>
        [Fact]
        public void OrderNetAmountAtAFullDiscountRateIsWorkedBack()
        {
            Ui.Run(f =>
            {
                Ui.Select(f, "tabPageORD");
                Ui.Field<TextBox>(f, "ORD_tbxRowDiscountRate").Text = "100";
                Ui.Field<TextBox>(f, "ORD_tbxRowNetAmountExcVat").Text = "90";
                Assert.Equal("90", Ui.Field<TextBox>(f, "ORD_tbxRowAmount").Text);
            }, null);
        }

        /// <summary>
        /// A payment amount refused as not a number is checked again when the user leaves the
        /// cell a second time without changing it, so the grid never keeps the unsaved text.
        /// </summary>
        [Fact]
        public void RefusedPaymentAmountIsRefusedAgainOnLeavingTheCellAgain()
        {
            Ui.Run(f =>
            {
                ReceiveOrderLine(f);
                SelectReceiptToPay(f);
                DataGridView grid = Ui.Field<DataGridView>(f, "PAY_dgvPaymentList");
                grid.Focus();
                grid.CurrentCell = grid["payAmount", 0];
                Assert.True(grid.BeginEdit(true));
                grid.EditingControl.Text = "1O0";
                grid.NotifyCurrentCellDirty(true);
                Assert.False(grid.EndEdit());
                Assert.False(grid.EndEdit());
            }, AcceptReceiveAlert);
        }

        static void ReceiveOrderLine(FormSPM f)
        {
            Ui.Select(f, "tabPageRCP");
            Ui.Click(f, "RCP_btNewRc_Click");
            Ui.Type(f, "RCP_mccVendorId", "V1");
            Ui.Type(f, "RCP_mccLocation", "L1");
            Ui.Click(f, "RCP_btSaveNew_Click");
            Assert.Equal("PO1", Ui.Call(f, "RCP_get_selected_pono"));
            Ui.CellClick(f, "RCP_dgvPODetail", "RCP_dgvPODetail_CellContentClick", "receipt", 0);
        }

        static void SelectReceiptToPay(FormSPM f)
        {
            Ui.Select(f, "tabPagePAY");
            Ui.Pick(f, "PAY_mccVendorId", "V1", "PAY_mcc_listVendorId_AutoCompleteSelected");
            Ui.SelectRow(f, "PAY_dgvReceiptList", 0);
        }

        static void StartReturnNote(FormSPM f)
        {
            Ui.Select(f, "tabPageRJC");
            Ui.Click(f, "RJC_btNewRJ_Click");
            Ui.Pick(f, "RJC_mccVendorId", "V1", "RJC_mcc_listVendorId_AutoCompleteSelected");
            Ui.Click(f, "RJC_btSaveNewReject_Click");
            Ui.SelectRow(f, "RJC_dgvStockList", 0);
        }

        static DialogResult? AcceptReceiveAlert(Form dialog)
        {
            if (dialog is frmPurchase_ReceiveAlert)
                ((Button)dialog.Controls["btAccept"]).PerformClick();
            // The receive page's guide starts 700 ms after the page is shown; when the order is
            // received sooner, it finds no order waiting and opens. It is closed as a user would.
            if (dialog is GuideInitOrderReceipt)
                return DialogResult.Cancel;
            return null;
        }

        static class Sql
        {
            internal static string RepoRoot()
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (dir != null && !File.Exists(Path.Combine(dir, "BradeLix.sln")))
                    dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
                return dir;
            }

            internal static void AsPostgres(string psqlArgs)
            {
                var psi = new ProcessStartInfo("runuser", "-u postgres -- psql -X -q " + psqlArgs)
                { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true };
                using (var p = Process.Start(psi))
                {
                    p.StandardOutput.ReadToEnd();
                    string err = p.StandardError.ReadToEnd();
                    p.WaitForExit();
                    Assert.True(p.ExitCode == 0, err);
                }
            }

            internal static NpgsqlConnection Open()
            {
                var cn = new NpgsqlConnection(UTIL_Database.GetDataConnectionString());
                cn.Open();
                return cn;
            }

            internal static object Scalar(string sql, params object[] values)
            {
                using (var cn = Open())
                using (var cmd = new NpgsqlCommand(sql, cn))
                {
                    for (int i = 0; i < values.Length; i++)
                        cmd.Parameters.AddWithValue("p" + i, values[i]);
                    return cmd.ExecuteScalar();
                }
            }

            internal static object[] Row(string sql)
            {
                using (var cn = Open())
                using (var cmd = new NpgsqlCommand(sql, cn))
                using (var r = cmd.ExecuteReader())
                {
                    Assert.True(r.Read(), "no row: " + sql);
                    var values = new object[r.FieldCount];
                    r.GetValues(values);
                    return values;
                }
            }

            internal static void Exec(string sql)
            {
                using (var cn = Open())
                using (var cmd = new NpgsqlCommand(sql, cn))
                    cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs FormSPM on a UI thread of its own, set up as MainMenu sets it up, and answers each
        /// message box and dialog it opens (caption and text given to answer) from a timer.
        /// </summary>
        static class Ui
        {
            internal static List<string> Run(Action<FormSPM> steps, Func<Form, DialogResult?> answer)
            {
                var seen = new List<string>();
                Exception error = null;
                var thread = new Thread(() =>
                {
                    FormSPM form = null;
                    var timer = new System.Windows.Forms.Timer { Interval = 100 };
                    var answered = new HashSet<Form>();
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form open in OpenForms())
                        {
                            if (open == form || !open.Visible || answered.Contains(open)) continue;
                            answered.Add(open);
                            // Mono's message box paints its text; it is kept in a field.
                            FieldInfo boxText = open.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                            string text = boxText != null ? (string)boxText.GetValue(open) : string.Join(" ", TextsOf(open));
                            seen.Add(open.GetType().Name + "|" + open.Text + "|" + text);
                            // Answered after this tick returns, so a box the answer opens gets a tick too.
                            Form dialog = open;
                            dialog.BeginInvoke((Action)(() =>
                            {
                                DialogResult? r = answer == null ? null : answer(dialog);
                                if (r.HasValue) { dialog.DialogResult = r.Value; dialog.Close(); }
                                else if (boxText != null) dialog.Close();   // a box nobody expected: closed as is
                            }));
                        }
                    };
                    try
                    {
                        timer.Start();
                        form = new FormSPM();
                        form.SetupForm();
                        form.UserInterfaceStarter();
                        form.Show();
                        Application.DoEvents();
                        steps(form);
                        Application.DoEvents();
                    }
                    catch (Exception ex) { error = ex; }
                    finally
                    {
                        timer.Stop();
                        if (form != null) { form.Close(); form.Dispose(); }
                    }
                });
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                Assert.True(thread.Join(TimeSpan.FromMinutes(3)), "the screen did not finish");
                if (error != null) throw new Exception("on the screen: " + error, error);
                return seen;
            }

            static List<Form> OpenForms()
            {
                var forms = new List<Form>();
                foreach (Form f in Application.OpenForms) forms.Add(f);
                return forms;
            }

            static IEnumerable<string> TextsOf(Control c)
            {
                foreach (Control child in c.Controls)
                {
                    if (child is Label || child is TextBox) yield return child.Text;
                    foreach (string t in TextsOf(child)) yield return t;
                }
            }

            internal static void Select(FormSPM f, string tabPageName)
            {
                TabControl tabs = Field<TabControl>(f, "tabControl1");
                tabs.SelectedTab = Field<TabPage>(f, tabPageName);
                Application.DoEvents();
            }

            internal static void Click(FormSPM f, string handler)
            {
                Call(f, handler, f, EventArgs.Empty);
                Application.DoEvents();
            }

            /// <summary>
            /// Types into a text box as a user would and leaves its look-up list closed.
            /// </summary>
            internal static void Type(FormSPM f, string textBoxName, string text)
            {
                TextBox box = Field<TextBox>(f, textBoxName);
                box.Focus();
                box.Text = text;
                Application.DoEvents();
                box.Parent.SelectNextControl(box, true, true, true, true);
                Application.DoEvents();
            }

            /// <summary>
            /// Types into a look-up box and picks the typed entry from its list.
            /// </summary>
            internal static void Pick(FormSPM f, string textBoxName, string text, string selectedHandler)
            {
                TextBox box = Field<TextBox>(f, textBoxName);
                box.Focus();
                box.Text = text;
                Application.DoEvents();
                Call(f, selectedHandler);
                Application.DoEvents();
            }

            internal static void SelectRow(FormSPM f, string gridName, int rowIndex)
            {
                DataGridView grid = Field<DataGridView>(f, gridName);
                Assert.True(grid.Rows.Count > rowIndex, gridName + " has no row " + rowIndex);
                grid.Focus();
                grid.CurrentCell = grid.Rows[rowIndex].Cells[FirstVisibleColumn(grid)];
                grid.Rows[rowIndex].Selected = true;
                Application.DoEvents();
            }

            /// <summary>
            /// Edits one cell as a user does: into the cell, type, leave it.
            /// </summary>
            internal static void Edit(FormSPM f, string gridName, string columnName, int rowIndex, string text)
            {
                DataGridView grid = Field<DataGridView>(f, gridName);
                grid.Focus();
                grid.CurrentCell = grid[columnName, rowIndex];
                Assert.True(grid.BeginEdit(true));
                grid.EditingControl.Text = text;
                grid.NotifyCurrentCellDirty(true);
                Assert.True(grid.EndEdit());
                Application.DoEvents();
            }

            static int FirstVisibleColumn(DataGridView grid)
            {
                foreach (DataGridViewColumn c in grid.Columns)
                    if (c.Visible) return c.Index;
                return 0;
            }

            internal static void CellClick(FormSPM f, string gridName, string handler, string columnName, int rowIndex)
            {
                DataGridView grid = Field<DataGridView>(f, gridName);
                Call(f, handler, grid, new DataGridViewCellEventArgs(grid.Columns[columnName].Index, rowIndex));
                Application.DoEvents();
            }

            internal static T Field<T>(object o, string name)
            {
                return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
            }

            internal static object Call(object o, string name, params object[] args)
            {
                foreach (MethodInfo m in o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                    if (m.Name == name && m.GetParameters().Length == args.Length)
                        return m.Invoke(o, args);
                throw new MissingMethodException(o.GetType().Name, name);
            }
        }
    }
}
