using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using Xunit;
using static BradeLix.Tests.ItemsCrmTests;

namespace BradeLix.Tests
{
    public class ItemsProductDatabase : PosDatabase
    {
        public ItemsProductDatabase() : base("bradelix_itprod_tests")
        {
            // The shop-wide settings the items screen reads, made at sign-in as MainMenu does.
            var sysConfig = new DTO_Sys_Config { Connection = new NpgsqlConnection(UTIL_Database.GetDataConnectionString()) };
            sysConfig.dbOpen();
            sysConfig.SystemConfigStartup();
            sysConfig.dbClose();
            Execute("INSERT INTO inv_unit (unit_id, unit_desc_local) VALUES ('PCS', 'PCS')");
        }
    }

    /// <summary>
    /// The products page of the items screen and the dialogs it opens, driven through their own
    /// handlers as MainMenu opens the screen.
    /// </summary>
    [Collection("bradelix database")]
    public class ItemsProductTests : IClassFixture<ItemsProductDatabase>
    {
        public ItemsProductTests(ItemsProductDatabase db)
        {
        }

        private static object Value(string sql)
        {
            return PosDatabase.Scalar(sql);
        }

        /// <summary>
        /// An item of its own with a lot of qty tablets in location L1.
        /// </summary>
        private static void Stock(string itemCode, string lotNo, decimal qty)
        {
            PosDatabase.Execute(
                "INSERT INTO inv_item (item_code, trade_name, pur_unit_id, sal_unit_id, default_loc_id) VALUES (@i, @i, 'TAB', 'TAB', 'L1');" +
                "INSERT INTO inv_item_unit_data (item_code, unit_id, item_onhand, item_unit_cost) VALUES (@i, 'TAB', @q, 1);" +
                "INSERT INTO inv_lot (lot_no, item_code, owner_id, lot_receive_date) VALUES (@l, @i, @o, '2024-03-01');" +
                "INSERT INTO inv_lot_unit_data (lot_no, unit_id, lot_onhand, lot_unit_cost) VALUES (@l, 'TAB', @q, 1);" +
                "INSERT INTO inv_loc_onhand (item_code, owner_id, loc_id, lot_no, unit_id, loc_onhand) VALUES (@i, @o, 'L1', @l, 'TAB', @q);",
                new NpgsqlParameter("i", itemCode), new NpgsqlParameter("l", lotNo), new NpgsqlParameter("q", qty),
                new NpgsqlParameter("o", APP_Config.ShopOwnerCode));
        }

        /// <summary>
        /// An item with the one unit (PCS unless named) and no stock.
        /// </summary>
        private static void Product(string itemCode, string unitId = "PCS")
        {
            PosDatabase.Execute("INSERT INTO inv_item (item_code, trade_name, pur_unit_id, sal_unit_id) VALUES (@i, @i, @u, @u);" +
                "INSERT INTO inv_item_unit_data (item_code, unit_id) VALUES (@i, @u)", new NpgsqlParameter("i", itemCode), new NpgsqlParameter("u", unitId));
        }

        /// <summary>
        /// Runs an action that opens a dialog of type T modally; a timer hands the dialog to
        /// answer and closes it if still open. Message boxes are left to OnScreen.
        /// </summary>
        private static void Answer<T>(Action<T> answer, Action action) where T : Form
        {
            bool answered = false;
            var timer = new System.Windows.Forms.Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (answered || dialog == null) return;
                answered = true;
                answer(dialog);
                if (dialog.Visible) dialog.Close();
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            Assert.True(answered, typeof(T).Name + " was not shown");
        }

        /// <summary>
        /// Picks an existing item on the products page by typing its code.
        /// </summary>
        private static void SelectItem(Form form, string itemCode)
        {
            Set<TextBox>(form, "MED_tbxItemCode").Text = itemCode;
            Application.DoEvents();
        }

        // A changed item code carries the item's lots, stock, units and history with it.
        [Fact]
        public void ChangedItemCodeMovesItsLotsAndHistory()
        {
            Stock("B001", "LB1", 10);
            PosDatabase.Execute("INSERT INTO inv_history (t_type, item_code, lot_no, t_unit_id, t_qty) VALUES ('RCV', 'B001', 'LB1', 'TAB', 10)");

            var boxes = OnScreen(NewFormItem, form =>
            {
                SelectItem(form, "B001");
                Answer<frmMedicine_ChangeItemCode>(dialog =>
                {
                    Set<TextBox>(dialog, "tbxToItem").Text = "B002";
                    PosTests.Click(dialog, "btOk_Click");
                }, () => Call(form, "MED_imbChangeId_ImageButtonMouseClick"));
            });

            Assert.Empty(boxes);
            Assert.Equal(0L, Value("SELECT count(*) FROM inv_item WHERE item_code='B001'"));
            Assert.Equal("B001", Value("SELECT trade_name FROM inv_item WHERE item_code='B002'"));
            Assert.Equal("B002", Value("SELECT item_code FROM inv_lot WHERE lot_no='LB1'"));
            Assert.Equal("B002", Value("SELECT item_code FROM inv_loc_onhand WHERE lot_no='LB1'"));
            Assert.Equal(1L, Value("SELECT count(*) FROM inv_item_unit_data WHERE item_code='B002'"));
            Assert.Equal(1L, Value("SELECT count(*) FROM inv_history WHERE item_code='B002' AND lot_no='LB1'"));
        }

        // A new code outside the code pattern (capitals, digits, - and _) is refused and the
        // item keeps its code.
        [Fact]
        public void ItemCodeIsNotChangedToAnInvalidCode()
        {
            Stock("B003", "LB3", 10);

            var boxes = OnScreen(() => new frmMedicine_ChangeItemCode("B003"), dialog =>
            {
                Set<TextBox>(dialog, "tbxToItem").Text = "b 004";
                PosTests.Click(dialog, "btOk_Click");
            });

            Assert.Contains(boxes, b => b.Contains("รูปแบบรหัสไม่ถูกต้อง"));
            Assert.Equal(1L, Value("SELECT count(*) FROM inv_item WHERE item_code='B003'"));
            Assert.Equal("B003", Value("SELECT item_code FROM inv_lot WHERE lot_no='LB3'"));
        }

        // A product with only its units set up is deleted with them.
        [Fact]
        public void ProductDeleteRemovesTheItemAndItsUnits()
        {
            PosDatabase.Execute("INSERT INTO inv_item (item_code, trade_name) VALUES ('D001', 'Dettol');" +
                "INSERT INTO inv_item_unit_data (item_code, unit_id) VALUES ('D001', 'TAB')");

            var boxes = OnScreen(NewFormItem, form =>
            {
                SelectItem(form, "D001");
                PosTests.Click(form, "MED_lbItemsDelete1_Click");
            });

            Assert.Contains(boxes, b => b.Contains("'D001'"));
            Assert.Equal(0L, Value("SELECT count(*) FROM inv_item WHERE item_code='D001'"));
            Assert.Equal(0L, Value("SELECT count(*) FROM inv_item_unit_data WHERE item_code='D001'"));
        }

        // A product that has lots is not deleted: the screen says why.
        [Fact]
        public void ProductWithLotsIsNotDeleted()
        {
            Stock("E001", "LE1", 5);

            var boxes = OnScreen(NewFormItem, form =>
            {
                SelectItem(form, "E001");
                PosTests.Click(form, "MED_lbItemsDelete1_Click");
            });

            Assert.Contains(boxes, b => b.Contains("ไม่สามารถลบรายการสินค้าได้"));
            Assert.Equal(1L, Value("SELECT count(*) FROM inv_item WHERE item_code='E001'"));
            Assert.Equal(1L, Value("SELECT count(*) FROM inv_item_unit_data WHERE item_code='E001'"));
        }

        // A barcode typed into the unit grid is what the POS look-up by barcode finds. The grid
        // saves the row by the unit's shown description (TAB shows as เม็ด).
        [Fact]
        public void BarcodeEnteredInTheUnitGridIsFoundByThePos()
        {
            Product("F001", "TAB");

            var boxes = OnScreen(NewFormItem, form =>
            {
                SelectItem(form, "F001");
                Answer<form_ItemUnitData>(dialog =>
                {
                    var grid = Set<DataGridView>(dialog, "dgvItemUnitData");
                    grid.Rows[0].Cells["barcode"].Value = "8851234567890";
                }, () => Call(form, "MED_call_itemUnitData_form"));
            });

            Assert.Empty(boxes);
            var itemUnit = new DTO_ItemUnitData { Connection = new NpgsqlConnection(UTIL_Database.GetDataConnectionString()) };
            itemUnit.dbOpen();
            Assert.Equal("TAB", itemUnit.GetUnitIdFromBarcode("8851234567890"));
            itemUnit.dbClose();
            Assert.Equal("F001", Value("SELECT item_code FROM inv_item_unit_data WHERE barcode='8851234567890'"));
        }

        // A unit picked from the unit grid's drop-down on its blank row is saved by its id (TAB),
        // not by the description the drop-down shows (เม็ด).
        [Fact]
        public void UnitPickedInTheUnitGridIsSavedByItsId()
        {
            Product("U001");

            var boxes = OnScreen(() => new form_ItemUnitData("U001"), form =>
            {
                var grid = Set<DataGridView>(form, "dgvItemUnitData");
                grid.CurrentCell = grid.Rows[1].Cells["unitId"];
                grid.BeginEdit(false);
                var combo = (ComboBox)grid.EditingControl;
                combo.SelectedIndex = combo.FindStringExact("เม็ด");
                grid.EndEdit();
            });

            Assert.Empty(boxes);
            Assert.Equal(1L, Value("SELECT count(*) FROM inv_item_unit_data WHERE item_code='U001' AND unit_id='TAB'"));
        }

        // A unit drop-down of the conversion grid or the unit grid (its blank row too) opened and
        // left without a pick changes no unit, adds none, does not turn the conversion round and
        // does not move the purchase and sale units.
        [Fact]
        public void UnitDropDownLeftWithoutAPickChangesNothing()
        {
            PosDatabase.Execute("INSERT INTO inv_unit (unit_id, unit_desc_local) VALUES ('STRIP', 'แผง');" +
                "INSERT INTO inv_item (item_code, trade_name, pur_unit_id, sal_unit_id) VALUES ('V001', 'V001', 'STRIP', 'TAB');" +
                "INSERT INTO inv_item_unit_data (item_code, unit_id) VALUES ('V001', 'TAB'), ('V001', 'STRIP');" +
                "INSERT INTO inv_item_unit_conv (item_code, from_unit_id, to_unit_id, factor, scale_order) VALUES ('V001', 'TAB', 'STRIP', 10, 1)");

            var boxes = OnScreen(() => new form_ItemUnitData("V001"), form =>
            {
                foreach (var cell in new[] { "dgvItemUnitConv|0|fromUnitId", "dgvItemUnitConv|0|toUnitId", "dgvItemUnitData|0|unitId", "dgvItemUnitData|1|unitId", "dgvItemUnitData|2|unitId" })
                {
                    var at = cell.Split('|');
                    var grid = Set<DataGridView>(form, at[0]);
                    grid.CurrentCell = grid.Rows[int.Parse(at[1])].Cells[at[2]];
                    grid.BeginEdit(false);
                    grid.EndEdit();
                }
            });

            Assert.Empty(boxes);
            Assert.Equal(1L, Value("SELECT count(*) FROM inv_item_unit_conv WHERE item_code='V001' AND from_unit_id='TAB' AND to_unit_id='STRIP' AND factor=10"));
            Assert.Equal(2L, Value("SELECT count(*) FROM inv_item_unit_data WHERE item_code='V001' AND unit_id IN ('TAB', 'STRIP')"));
            Assert.Equal(2L, Value("SELECT count(*) FROM inv_item_unit_data WHERE item_code='V001'"));
            Assert.Equal(1L, Value("SELECT count(*) FROM inv_item WHERE item_code='V001' AND pur_unit_id='STRIP' AND sal_unit_id='TAB'"));
        }

        // The delete button of a unit the item has stock in says where the unit is used, and the
        // unit stays.
        [Fact]
        public void UnitInUseIsNotDeletedFromTheUnitGrid()
        {
            Stock("U002", "LU2", 5);

            var boxes = OnScreen(() => new form_ItemUnitData("U002"), form =>
            {
                var grid = Set<DataGridView>(form, "dgvItemUnitData");
                PosTests.Click(form, "dgvItemUnitData_CellContentClick", new DataGridViewCellEventArgs(grid.Columns["btDel"].Index, 0));
            });

            Assert.Single(boxes);
            Assert.DoesNotContain(boxes, b => b.Contains("แน่ใจว่าต้องการลบหน่วยนับ"));
            Assert.Equal(1L, Value("SELECT count(*) FROM inv_item_unit_data WHERE item_code='U002' AND unit_id='TAB'"));
        }

        // An item list reloaded as the data manager's Excel import tells it, before the products
        // page was ever viewed, gives no error; the page lists the items on its first view.
        [Fact]
        public void ItemListReloadedBeforeTheProductsPageIsViewedGivesNoError()
        {
            Product("R001");
            var form = (FormItem)NewFormItem();
            var boxes = PosTests.Boxes(() => form.MED_reload_dgvItemList());
            form.Show();
            Application.DoEvents();
            var listed = Set<DataGridView>(form, "MED_dgvItemList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["itemCode"].Value).ToList();
            form.Close();

            Assert.Empty(boxes);
            Assert.Contains("R001", listed);
        }

        // A barcode another item already holds is refused and not stored.
        [Fact]
        public void BarcodeOfAnotherItemIsRefused()
        {
            Product("G001");
            Product("G002");
            PosDatabase.Execute("UPDATE inv_item_unit_data SET barcode='8850000000011' WHERE item_code='G001'");

            var boxes = OnScreen(() => new form_ItemUnitData("G002"),
                form => Set<DataGridView>(form, "dgvItemUnitData").Rows[0].Cells["barcode"].Value = "8850000000011");

            Assert.Contains(boxes, b => b.Contains("8850000000011") && b.Contains("G001"));
            Assert.Equal("", Value("SELECT barcode FROM inv_item_unit_data WHERE item_code='G002'"));
        }

        /// <summary>
        /// In the bill-of-materials dialog: picks a component by its code as its code list does,
        /// sets the quantity and adds it.
        /// </summary>
        private static void AddComponent(form_SetBOM bom, string itemCode, string qty)
        {
            Set<TextBox>(bom, "atcItemCode").Text = itemCode;
            Call(bom, "ctl_atcItemCode_AutoCompleteSelected");
            Set<TextBox>(bom, "tbxReqQty").Text = qty;
            PosTests.Click(bom, "btAddToBom_Click");
        }

        // A set made of 2 tablets of a component: the bill of materials is kept for the set's
        // unit, and making 3 sets takes 6 tablets from the component's lot into a new lot of
        // the set, which the set detail then shows.
        [Fact]
        public void BillOfMaterialsMakesProductSets()
        {
            Stock("K001", "LK1", 20);
            Stock("S001", "LS1", 0);
            int detailLots = -1;

            var boxes = OnScreen(NewFormItem, form =>
            {
                SelectItem(form, "S001");
                Answer<form_SetBOM>(bom =>
                {
                    AddComponent(bom, "K001", "2");
                    Answer<form_SetProduct>(set =>
                    {
                        Set<TextBox>(set, "tbxLocId").Text = "L1";
                        Set<TextBox>(set, "tbxSetQty").Text = "3";
                        PosTests.Click(set, "btSetProduct_Click");
                    }, () => PosTests.Click(bom, "btSetProduct_Click"));
                    Answer<form_SetProductDetail>(detail => detailLots = Set<DataGridView>(detail, "dgvParentLotList").Rows.Count,
                        () => PosTests.Click(bom, "pbxShowParentDetail_Click"));
                }, () => Call(form, "MED_call_setBOM_form"));
            });

            Assert.Equal(new[] { "|จัดชุดสินค้าเรียบร้อยแล้ว" }, boxes);
            Assert.Equal("TAB", Value("SELECT parent_unit_id FROM mfg_bom_parent WHERE parent_code='S001'"));
            Assert.Equal(2m, Value("SELECT req_qty FROM mfg_bom_child WHERE child_code='K001'"));
            Assert.Equal(14m, Value("SELECT loc_onhand FROM inv_loc_onhand WHERE lot_no='LK1'"));
            Assert.Equal(3m, Value("SELECT sum(loc_onhand) FROM inv_loc_onhand WHERE item_code='S001' AND loc_id='L1'"));
            Assert.Equal(6m, Value("SELECT c.qty FROM mfg_product_set_child c JOIN mfg_product_set s ON s.set_id=c.set_id WHERE s.parent_code='S001' AND c.lot_no='LK1'"));
            Assert.Equal(1, detailLots);
        }

        // More sets than the component's stock covers are not made.
        [Fact]
        public void ProductSetIsNotMadeBeyondTheComponentStock()
        {
            Stock("K002", "LK2", 4);
            Stock("S002", "LS2", 0);
            bool enabled = true;

            var boxes = OnScreen(() => new form_SetBOM("S002"), bom =>
            {
                AddComponent((form_SetBOM)bom, "K002", "2");
                Answer<form_SetProduct>(set =>
                {
                    Set<TextBox>(set, "tbxLocId").Text = "L1";
                    Set<TextBox>(set, "tbxSetQty").Text = "3";
                    enabled = Set<Button>(set, "btSetProduct").Enabled;
                    PosTests.Click(set, "btSetProduct_Click");
                }, () => PosTests.Click(bom, "btSetProduct_Click"));
            });

            Assert.Empty(boxes);
            Assert.False(enabled);
            Assert.Equal(4m, Value("SELECT loc_onhand FROM inv_loc_onhand WHERE lot_no='LK2'"));
            Assert.Equal(0L, Value("SELECT count(*) FROM mfg_product_set WHERE parent_code='S002'"));
        }

        // A component added after the recipe's last one was deleted is kept in a recipe of the
        // set.
        [Fact]
        public void ComponentAddedAfterTheLastOneIsDeletedIsKept()
        {
            Stock("K005", "LK5", 4);
            Stock("K006", "LK6", 4);
            Stock("S005", "LS5", 0);

            OnScreen(() => new form_SetBOM("S005"), bom =>
            {
                AddComponent((form_SetBOM)bom, "K005", "2");
                var grid = Set<DataGridView>(bom, "dgvBomChild");
                PosTests.Click(bom, "dgvBomChild_CellContentClick", new DataGridViewCellEventArgs(grid.Columns["btDel"].Index, 0));
                AddComponent((form_SetBOM)bom, "K006", "1");
            });

            Assert.Equal(1L, Value("SELECT count(*) FROM mfg_bom_child c JOIN mfg_bom_parent p ON p.bom_parent_id=c.bom_parent_id WHERE p.parent_code='S005' AND c.child_code='K006'"));
        }

        // The label text typed in the item label dialog is kept for the item in its language.
        [Fact]
        public void ItemLabelIsSavedForTheItem()
        {
            Product("H001");

            var boxes = OnScreen(NewFormItem, form =>
            {
                SelectItem(form, "H001");
                Answer<form_SetItemLabel>(label =>
                {
                    Set<TextBox>(label, "tbxInstruction").Text = "ครั้งละ 1 เม็ด";
                    Set<TextBox>(label, "tbxWarning").Text = "ห้ามใช้ในเด็ก";
                    PosTests.Click(label, "btSave_Click");
                }, () => PosTests.Click(form, "MED_btSetLabel_Click"));
                Assert.True(Set<bool>(form, "MED_isExistLabel"));
            });

            Assert.Empty(boxes);
            Assert.Equal("ครั้งละ 1 เม็ด", Value("SELECT instruction FROM inv_item_label WHERE item_code='H001'"));
            Assert.Equal("ห้ามใช้ในเด็ก", Value("SELECT warning FROM inv_item_label WHERE item_code='H001'"));
        }

        // A label saved blank in Thai keeps the row while the English label still has text, and
        // removes it once both are blank.
        [Fact]
        public void BlankLabelIsRemovedOnlyWhenBothLanguagesAreBlank()
        {
            Product("H002");
            PosDatabase.Execute("INSERT INTO inv_item_label (item_code, instruction, warning_en) VALUES ('H002', 'ครั้งละ 1 เม็ด', 'Keep dry')");

            Func<Form> newLabel = () => new form_SetItemLabel("H002");
            Assert.Empty(OnScreen(newLabel, label =>
            {
                PosTests.Click(label, "btClear_Click");
                PosTests.Click(label, "btSave_Click");
            }));
            Assert.Equal("", Value("SELECT instruction FROM inv_item_label WHERE item_code='H002'"));
            Assert.Equal("Keep dry", Value("SELECT warning_en FROM inv_item_label WHERE item_code='H002'"));

            Assert.Empty(OnScreen(newLabel, label =>
            {
                Set<RadioButton>(label, "radEng").Checked = true;
                PosTests.Click(label, "btClear_Click");
                PosTests.Click(label, "btSave_Click");
            }));
            Assert.Equal(0L, Value("SELECT count(*) FROM inv_item_label WHERE item_code='H002'"));
        }

        // A picture loaded for the item is copied to the product pictures under the item code,
        // named on the item and shown; removing it deletes the file and the name.
        [Fact]
        public void PictureIsStoredUnderTheItemCodeAndRemoved()
        {
            Product("P001");
            string dir = Path.Combine(Path.GetTempPath(), "bradelix_itprod_pictures") + Path.DirectorySeparatorChar;
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            string picture = Path.Combine(Path.GetTempPath(), "bradelix_itprod_aspirin.png");
            using (var bitmap = new Bitmap(8, 8)) bitmap.Save(picture, ImageFormat.Png);
            string kept = APP_Config.Directory_ImageProduct;
            APP_Config.Directory_ImageProduct = dir;
            try
            {
                object stored = null;
                bool shown = false, stillThere = true;
                var boxes = OnScreen(NewFormItem, form =>
                {
                    SelectItem(form, "P001");
                    Set<OpenFileDialog>(form, "openFile_Photo").FileName = picture;
                    // Mono's file dialog: its Open button takes the file name it was given.
                    var timer = new System.Windows.Forms.Timer { Interval = 200 };
                    timer.Tick += (s, e) =>
                    {
                        foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName.Contains("CommonDialog")).ToList())
                            f.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                    };
                    timer.Start();
                    Call(form, "MED_imbLoadPicItem_ImageButtonMouseClick");
                    timer.Stop();
                    stored = Value("SELECT photo_filename FROM inv_item WHERE item_code='P001'");
                    stillThere = File.Exists(dir + "P001.png");
                    shown = Set<bool>(form, "MED_imageValid");

                    Call(form, "MED_imbRemovePicItem_ImageButtonMouseClick");
                });

                Assert.Equal("P001.png", stored);
                Assert.True(stillThere);
                Assert.True(shown);
                Assert.Single(boxes);
                Assert.Equal("", Value("SELECT photo_filename FROM inv_item WHERE item_code='P001'"));
                Assert.False(File.Exists(dir + "P001.png"));
            }
            finally
            {
                APP_Config.Directory_ImageProduct = kept;
            }
        }

        /// <summary>
        /// Opens the product label page of the items screen, as a click on its tab does.
        /// </summary>
        private static void OpenLabelPage(Form form)
        {
            Set<TabControl>(form, "tabControl1").SelectedTab = Set<TabPage>(form, "tabPagePBL");
            Application.DoEvents();
        }

        private static void SetLabelPrinter(string printerName)
        {
            var comSetting = new DTO_Sys_ComSetting { Connection = new NpgsqlConnection(UTIL_Database.GetDataConnectionString()) };
            comSetting.dbOpen();
            comSetting.SetComSetting(APP_Config.ClientId, ComSetting.DevProductLabelPrinterName, printerName);
            comSetting.dbClose();
        }

        // 40 labels of an item in the item group, on the shop's 4 by 8 label sheet, print on two
        // pages: the page's print button sends them to the label printer, after the page has
        // shown them in its preview.
        [Fact]
        public void ProductLabelsPrintOnAsManySheetsAsTheyFill()
        {
            Product("Q001");
            PosDatabase.Execute("UPDATE inv_item_unit_data SET barcode='8850000000028' WHERE item_code='Q001';" +
                "INSERT INTO sys_product_label_itemgroup_list (itemgroup_id, item_code, unit_id, qty) VALUES (1, 'Q001', 'PCS', 40)");
            SetLabelPrinter(UpgradeToolsSupport.PrinterName);
            string printed = null;
            string total = null;

            OnScreen(NewFormItem, form =>
            {
                OpenLabelPage(form);
                total = Set<TextBox>(form, "PBL_tbxTotal").Text;
                printed = UpgradeToolsSupport.PrintedJob(() => PosTests.Click(form, "PBL_btPrint_Click"));
            });

            Assert.Equal("40", total);
            Assert.Contains("%%Pages: 2", printed);
        }

        // Without a label printer set for this machine the page says so and keeps its print and
        // preview buttons off.
        [Fact]
        public void LabelPrintingWithoutAPrinterIsRefused()
        {
            SetLabelPrinter("");
            bool printEnabled = true, previewEnabled = true;

            var boxes = OnScreen(NewFormItem, form =>
            {
                OpenLabelPage(form);
                printEnabled = Set<Button>(form, "PBL_btPrint").Enabled;
                previewEnabled = Set<Button>(form, "PBL_btPreview").Enabled;
            });

            Assert.Contains(boxes, b => b.StartsWith("Printer setting|"));
            Assert.False(printEnabled);
            Assert.False(previewEnabled);
        }
    }
}
