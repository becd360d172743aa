using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using Xunit;

namespace BradeLix.Tests
{
    /// <summary>
    /// A database made from dbsetup with a location, a unit and an item for the inventory screen.
    /// </summary>
    public class InventoryDatabase : IDisposable
    {
        internal const string DbName = "bradelix_inventory_tests";
        private readonly string savedDbName = APP_Config.bradeLix_dbName;

        public InventoryDatabase()
        {
            UpgradeToolsSupport.PrepareServer(APP_Config.ApplicationRegistrySubKey, APP_Config.PgSuperPassword, UTIL_Database.SetDbAccessPassword);
            UpgradeToolsSupport.DropDatabase(DbName);
            UpgradeToolsSupport.CreateShippedDatabase(DbName);
            UpgradeToolsSupport.Execute(DbName, @"
INSERT INTO inv_location (loc_id, loc_name) VALUES ('L1', 'Shelf 1'), ('L2', 'Shelf 2');
INSERT INTO inv_unit (unit_id, unit_desc_local, scale) VALUES ('U1', 'box', 1), ('U2', 'tablet', 2);
INSERT INTO inv_item (item_code, trade_name, pur_unit_id, sal_unit_id, default_loc_id) VALUES ('I1', 'Paracetamol', 'U1', 'U1', 'L1');
INSERT INTO inv_item_unit_data (item_code, unit_id) VALUES ('I1', 'U1'), ('I1', 'U2');
INSERT INTO inv_item_unit_conv (item_code, from_unit_id, to_unit_id, factor) VALUES ('I1', 'U1', 'U2', 10);");
            APP_Config.bradeLix_dbName = DbName;
            APP_Config.UserId = "admin";
        }

        public void Dispose()
        {
            APP_Config.bradeLix_dbName = savedDbName;
            NpgsqlConnection.ClearAllPools();
            UpgradeToolsSupport.DropDatabase(DbName);
        }
    }

    [Collection("bradelix database")]
    public class InventoryTests : IClassFixture<InventoryDatabase>
    {
        public InventoryTests()
        {
            UpgradeToolsSupport.Execute(InventoryDatabase.DbName, "DELETE FROM inv_history; DELETE FROM inv_loc_onhand; DELETE FROM inv_lot_unit_data; DELETE FROM inv_lot;"
                + " UPDATE inv_location SET loc_id='L1' WHERE loc_id='L9';");
        }

        static object Scalar(string sql)
        {
            return UpgradeToolsSupport.Scalar(InventoryDatabase.DbName, sql);
        }

        /// <summary>
        /// Stock adjustment tab: 10 boxes worth 100.00 put on a new lot at L1 are on hand there,
        /// and the movement is in the history.
        /// </summary>
        [Fact]
        public void AdjustmentChangesStockOnHandAndWritesHistory()
        {
            RunAdjustTab((f, adj) => Adjust(adj, 0, "10", "100"), d => null);

            Assert.Equal(10m, Scalar("SELECT sum(loc_onhand) FROM inv_loc_onhand WHERE item_code='I1' AND loc_id='L1'"));
            Assert.Equal(new object[] { "ADJ", 10m, 100m },
                new object[] { Scalar("SELECT t_type FROM inv_history"), Scalar("SELECT t_qty FROM inv_history"), Scalar("SELECT t_amount FROM inv_history") });
        }

        /// <summary>
        /// Taking more than is on hand asks first; answered No, nothing changes.
        /// </summary>
        [Fact]
        public void AdjustmentBelowZeroIsAskedAndNoLeavesStock()
        {
            List<string> seen = RunAdjustTab((f, adj) =>
            {
                Adjust(adj, 0, "10", "100");
                Adjust(adj, 1, "-15", "-150");
            }, d => d.Text == "คำเตือน" ? DialogResult.No : (DialogResult?)null);

            Assert.Contains(seen, box => box.Contains("หลังการปรับยอด มีค่าน้อยกว่า ศูนย์"));
            Assert.Equal(10m, Scalar("SELECT sum(loc_onhand) FROM inv_loc_onhand WHERE item_code='I1'"));
            Assert.Equal(1L, Scalar("SELECT count(*) FROM inv_history"));
        }

        /// <summary>
        /// Location transfer tab: 4 of the 10 at L1 moved to L2 leave 6 at L1 and 4 at L2.
        /// </summary>
        [Fact]
        public void TransferMovesStockBetweenLocations()
        {
            RunAdjustTab((f, adj) =>
            {
                Adjust(adj, 0, "10", "100");
                Transfer(f, "4");
                Assert.True(Field<Button>(Field<CTL_UI_Transaction>(f, "ctl_transactionTRN"), "btSave").Enabled);
                Call(Field<CTL_UI_Transaction>(f, "ctl_transactionTRN"), "btSave_Click", null, EventArgs.Empty);
            }, d => null);

            Assert.Equal(6m, Scalar("SELECT sum(loc_onhand) FROM inv_loc_onhand WHERE loc_id='L1'"));
            Assert.Equal(4m, Scalar("SELECT sum(loc_onhand) FROM inv_loc_onhand WHERE loc_id='L2'"));
        }

        /// <summary>
        /// A transfer of more than is on hand cannot be saved.
        /// </summary>
        [Fact]
        public void TransferOfMoreThanIsOnHandCannotBeSaved()
        {
            RunAdjustTab((f, adj) =>
            {
                Adjust(adj, 0, "10", "100");
                Transfer(f, "15");
                Assert.False(Field<Button>(Field<CTL_UI_Transaction>(f, "ctl_transactionTRN"), "btSave").Enabled);
            }, d => null);

            Assert.Equal(0L, Scalar("SELECT count(*) FROM inv_loc_onhand WHERE loc_id='L2'"));
        }

        /// <summary>
        /// Unit conversion tab: 2 of the 10 boxes made into tablets at 10 a box leave 8 boxes and
        /// 20 tablets.
        /// </summary>
        [Fact]
        public void ConversionChangesUnitsAtTheFactor()
        {
            RunAdjustTab((f, adj) =>
            {
                Adjust(adj, 0, "10", "100");
                Field<TabControl>(f, "tabControl1").SelectedTab = Field<TabPage>(f, "tabPageCNV");
                Application.DoEvents();
                CTL_UI_Transaction cnv = Field<CTL_UI_Transaction>(f, "ctl_transactionCNV");
                Field<TextBox>(cnv, "atcItemCode").Text = "I1";
                Call(cnv, "ctl_atcItemCode_AutoCompleteSelected");
                Field<ComboBox>(cnv, "Cnv_cboTargetUnitId").SelectedValue = "U2";
                Field<TextBox>(cnv, "Cnv_tbxSourceQty").Text = "2";
                Application.DoEvents();
                Call(cnv, "btSave_Click", null, EventArgs.Empty);
            }, d => null);

            Assert.Equal(8m, Scalar("SELECT sum(loc_onhand) FROM inv_loc_onhand WHERE unit_id='U1'"));
            Assert.Equal(20m, Scalar("SELECT sum(loc_onhand) FROM inv_loc_onhand WHERE unit_id='U2'"));
        }

        /// <summary>
        /// Storage locations tab: L1 renamed L9 through the change-id dialog moves its stock and
        /// history to L9, and listeners hear both ids; L1 being a sale location, the sale
        /// locations list shows L9 too.
        /// </summary>
        [Fact]
        public void LocationIdChangeRenamesItEverywhere()
        {
            UpgradeToolsSupport.Execute(InventoryDatabase.DbName, "UPDATE inv_location SET is_sale_loc=true, sale_loc_seq=1 WHERE loc_id='L1'");
            LocationIdChangedArgs heard = null;
            RunAdjustTab((f, adj) =>
            {
                Adjust(adj, 0, "10", "100");
                f.LocationIdChanged += e => heard = e;
                ChangeLocationId(f, "L1");
                Assert.Equal("L9", Field<DataGridView>(f, "LOC_dgvSaleLoc")["locId", 0].Value);
            }, d => AnswerChangeLocId(d, "L9"));

            Assert.Equal(new[] { "L1", "L9" }, new[] { heard.ChangeFromLocationId, heard.ChangeToLocationId });
            Assert.Equal(0L, Scalar("SELECT count(*) FROM inv_location WHERE loc_id='L1'"));
            Assert.Equal(10m, Scalar("SELECT sum(loc_onhand) FROM inv_loc_onhand WHERE loc_id='L9'"));
            Assert.Equal("L9", Scalar("SELECT t_loc_id FROM inv_history"));
        }

        /// <summary>
        /// A location cannot take the id of another: the change is refused and nothing moves.
        /// </summary>
        [Fact]
        public void LocationIdChangeToAnIdInUseIsRefused()
        {
            List<string> seen = RunAdjustTab((f, adj) =>
            {
                Adjust(adj, 0, "10", "100");
                ChangeLocationId(f, "L1");
            }, d => AnswerChangeLocId(d, "L2"));

            Assert.Contains(seen, box => box.Contains("'L2' อยู่แล้ว"));
            Assert.Equal(1L, Scalar("SELECT count(*) FROM inv_location WHERE loc_id='L1'"));
            Assert.Equal(10m, Scalar("SELECT sum(loc_onhand) FROM inv_loc_onhand WHERE loc_id='L1'"));
        }

        /// <summary>
        /// Lot info tab: a general-customer price of 12.50 a box set in the item price dialog is
        /// the price the POS then takes, and listeners hear the item's price changed.
        /// </summary>
        [Fact]
        public void ItemPriceSetOnTheLotInfoTabIsWhatThePosReads()
        {
            string heard = null;
            RunAdjustTab((f, adj) =>
            {
                f.IM_PriceChanged += e => heard = e.ItemCode;
                f.SelectTabLotInfo();
                Application.DoEvents();
                f.LIF_SelectItem("I1");
                Application.DoEvents();
                DataGridView prices = Field<DataGridView>(f, "LIF_dgvItemPriceList");
                int row = 0;
                while (prices["unitId", row].Value.ToString() != "U1") row++;
                prices.CurrentCell = prices["btItemUnitPrice", row];
                Call(f, "LIF_dgvItemPriceList_CellContentClick", prices, new DataGridViewCellEventArgs(prices.Columns["btItemUnitPrice"].Index, row));
            }, d =>
            {
                if (!(d is form_ItemUnitPrice)) return null;
                d.BeginInvoke(new Action(() =>
                {
                    DataGridView grid = (DataGridView)d.Controls["dgvItemUnitPrice"];
                    grid.CurrentCell = grid["itemUnitPrice", 0];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = "12.50";
                    grid.EndEdit();
                    d.Close();
                }));
                return DialogResult.None;
            });

            Assert.Equal("I1", heard);
            var sale = new VO_Sale { Connection = new NpgsqlConnection(UTIL_Database.GetDataConnectionString()) };
            sale.Connection.Open();
            Assert.Equal(12.50m, sale.GetDefaultUnitPriceByCustomerType("01", "I1", string.Empty, "U1").UnitPrice);
            sale.Connection.Close();
        }

        /// <summary>
        /// Lot info tab, round prices to the quarter baht: item, lot and level prices alike
        /// (12.30 to 12.25, 10.10 to 10.00, 33.40 to 33.50).
        /// </summary>
        [Fact]
        public void RoundPricesRoundsEveryPriceToTheQuarterBaht()
        {
            UpgradeToolsSupport.Execute(InventoryDatabase.DbName, @"
DELETE FROM inv_item_unit_price; DELETE FROM inv_lot_unit_price; DELETE FROM inv_item_level_price;
INSERT INTO inv_item_unit_price (item_code, unit_id, customer_type, item_unit_price) VALUES ('I1', 'U1', '01', 12.30);
INSERT INTO inv_lot_unit_price (lot_no, unit_id, customer_type, lot_unit_price) VALUES ('LOT1', 'U1', '01', 10.10);
INSERT INTO inv_item_level_price (item_code, unit_id, min_qty, item_level_amount) VALUES ('I1', 'U1', 3, 33.40);");

            RunAdjustTab((f, adj) =>
            {
                f.SelectTabLotInfo();
                Application.DoEvents();
                Call(f, "LIF_imbRoundPrice_ImageButtonMouseClick");
            }, d =>
            {
                if (!(d is form_RoundPrice)) return null;
                d.BeginInvoke(new Action(() => ((Button)d.Controls["btOk"]).PerformClick()));
                return DialogResult.None;
            });

            Assert.Equal(12.25m, Scalar("SELECT item_unit_price FROM inv_item_unit_price"));
            Assert.Equal(10.00m, Scalar("SELECT lot_unit_price FROM inv_lot_unit_price"));
            Assert.Equal(33.50m, Scalar("SELECT item_level_amount FROM inv_item_level_price"));
        }

        /// <summary>
        /// A lot's stock as it stood at a moment: 10 boxes now at two locations, 4 of the shop's
        /// own boxes came in later (and 3 consignment ones), so the shop's own stock then was 6.
        /// </summary>
        [Fact]
        public void ProjectedOnhandTakesLaterOwnMovementsOffOnce()
        {
            UpgradeToolsSupport.Scalar(InventoryDatabase.DbName, @"
INSERT INTO inv_lot (lot_no, item_code, owner_id) VALUES ('LOT1', 'I1', @p0);
INSERT INTO inv_loc_onhand (item_code, owner_id, loc_id, lot_no, unit_id, loc_onhand) VALUES
 ('I1', @p0, 'L1', 'LOT1', 'U1', 6), ('I1', @p0, 'L2', 'LOT1', 'U1', 4), ('I1', 'V1', 'L2', 'LOT1', 'U1', 3);
INSERT INTO inv_history (t_type, t_datetime, item_code, lot_no, owner_id, t_loc_id, t_unit_id, t_qty) VALUES
 ('ADJ', '2024-03-05 10:00', 'I1', 'LOT1', @p0, 'L1', 'U1', 4), ('ADJ', '2024-03-05 11:00', 'I1', 'LOT1', 'V1', 'L2', 'U1', 3);",
                APP_Config.ShopOwnerCode);

            var dto = new DTO_LocOnhand { Connection = new NpgsqlConnection(UTIL_Database.GetDataConnectionString()) };
            dto.dbOpen();
            decimal onhand = dto.GetProjectOnhandByLotNo(new DateTime(2024, 3, 1), "LOT1", "U1", false);
            dto.dbClose();

            Assert.Equal(6m, onhand);
        }

        static void ChangeLocationId(FormIM f, string locId)
        {
            Field<TabControl>(f, "tabControl1").SelectedTab = Field<TabPage>(f, "tabPageLOC");
            Application.DoEvents();
            // The list's current row is left on the last location (L2); the id typed is only selected.
            DataGridView list = Field<DataGridView>(f, "LOC_dgvLocationList");
            list.CurrentCell = list["locId", list.Rows.Count - 1];
            Field<TextBox>(f, "LOC_tbxLocId").Text = locId;
            Application.DoEvents();
            Call(f, "LOC_imbChangeId_ImageButtonMouseClick");
            Application.DoEvents();
        }

        /// <summary>
        /// Types the new id into the change-id dialog and presses OK; any other box gets OK.
        /// </summary>
        static DialogResult? AnswerChangeLocId(Form d, string newLocId)
        {
            if (!(d is frmInventory_ChangeLocId)) return null;
            d.Controls["tbxToLocId"].Text = newLocId;
            d.BeginInvoke(new Action(() =>
            {
                ((Button)d.Controls["btOk"]).PerformClick();
                if (d.Visible) d.Close();
            }));
            return DialogResult.None;
        }

        static void Transfer(FormIM f, string qty)
        {
            Field<TabControl>(f, "tabControl1").SelectedTab = Field<TabPage>(f, "tabPageTRN");
            Application.DoEvents();
            CTL_UI_Transaction trn = Field<CTL_UI_Transaction>(f, "ctl_transactionTRN");
            Field<TextBox>(trn, "atcItemCode").Text = "I1";
            Call(trn, "ctl_atcItemCode_AutoCompleteSelected");
            Application.DoEvents();
            Field<TextBox>(trn, "Trn_mccTargetLoc").Text = "L2";
            Field<TextBox>(trn, "Trn_tbxQty").Text = qty;
            Application.DoEvents();
        }

        /// <summary>
        /// Picks item I1, the stock row (0 is the new-lot row), the target location, the quantity
        /// and amount, and saves.
        /// </summary>
        static void Adjust(CTL_UI_Transaction adj, int stockRow, string qty, string amount)
        {
            Field<TextBox>(adj, "Adj_mccTargetLoc").Text = "L1";
            Field<TextBox>(adj, "atcItemCode").Text = "I1";
            Call(adj, "ctl_atcItemCode_AutoCompleteSelected");
            DataGridView stock = Field<DataGridView>(adj, "dgvStockList");
            Assert.True(stock.Rows.Count > stockRow, "no stock row " + stockRow);
            stock.CurrentCell = stock.Rows[stockRow].Cells["locId"];
            stock.Rows[stockRow].Selected = true;
            Field<ComboBox>(adj, "cboUnitId").SelectedValue = "U1";
            Application.DoEvents();
            Field<TextBox>(adj, "Adj_tbxQty").Text = qty;
            Field<TextBox>(adj, "Adj_tbxAmount").Text = amount;
            Application.DoEvents();
            Call(adj, "btSave_Click", adj, EventArgs.Empty);
            Application.DoEvents();
        }

        /// <summary>
        /// Runs FormIM as MainMenu starts it, on the stock adjustment tab, as
        /// UpgradeToolsSupport.RunScreen does.
        /// </summary>
        static List<string> RunAdjustTab(Action<FormIM, CTL_UI_Transaction> steps, Func<Form, DialogResult?> answer)
        {
            return UpgradeToolsSupport.RunScreen(() =>
            {
                var form = new FormIM();
                form.SetupForm();
                form.UserInterfaceStarter();
                form.Show();
                form.SelectTabAdjust();
                return form;
            }, form => steps(form, Field<CTL_UI_Transaction>(form, "ctl_transactionADJ")), answer);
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
