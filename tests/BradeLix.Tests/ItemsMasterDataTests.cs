/*
 * Drives the items screen's master-data tabs for generic names, manufacturers and importers, item
 * categories and medicine types, each through the same handlers its buttons call. Each test seeds
 * rows with PosDatabase.Execute and runs its steps inside OnScreen, whose second callback fills
 * any dialog a step opens. Afterwards the test checks the strings OnScreen returns and reads the
 * tables back. The class fixture builds the database and its shop-wide settings once. Each test's
 * constructor points APP_Config.bradeLix_dbName at that database before any handler opens a
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using Xunit;
using static BradeLix.Tests.ItemsCrmTests;

namespace BradeLix.Tests
{
    /// <summary>
    /// The sale-screen database under a name of its own, with the shop-wide settings made.
    /// </summary>
    public class ItemsMasterDataDatabase : PosDatabase
    {
        /// <summary>
        /// xUnit builds this fixture once for the whole class, so the settings below are made a
        /// single time before the first test runs.
        /// </summary>
        public ItemsMasterDataDatabase() : base("bradelix_itmaster_tests")
        {
            // The shop-wide settings MED_save reads, made at sign-in as MainMenu does.
            var sysConfig = new DTO_Sys_Config { Connection = new NpgsqlConnection(UTIL_Database.GetDataConnectionString()) };
            // SystemConfigStartup runs only between dbOpen and dbClose, on a connection built from
            // the program's own data connection string.
            sysConfig.dbOpen();
            sysConfig.SystemConfigStartup();
            sysConfig.dbClose();
        }
    }

    /// <summary>
    /// The master data tabs of the items screen (generic names, manufacturers and importers, item
    /// categories, medicine types) as MainMenu opens it, driven through their own handlers.
    /// </summary>
    [Collection("bradelix database")]
    public class ItemsMasterDataTests : IClassFixture<ItemsMasterDataDatabase>
    {
        /// <summary>
        /// xUnit makes a new instance for every test, so every test sets the program's database
        /// name to the fixture's database before it touches the screen.
        /// </summary>
        public ItemsMasterDataTests(ItemsMasterDataDatabase db)
        {
            APP_Config.bradeLix_dbName = db.DbName;
        }

        /// <summary>
        /// Returns the raw scalar, so callers compare against the provider's type: count(*) comes
        /// back as a long (hence 0L and 1L), while integer columns come back as int.
        /// </summary>
        private static object Value(string sql)
        {
            return PosDatabase.Scalar(sql);
        }

        // A generic name made on its tab is what an item takes when its name is typed on the
        // products tab; deleting the name, once confirmed as in use, takes it off the item.
        [Fact]
        public void GenericName_NewSaveAssignDelete()
        {
            // Item G1 starts with no generic name, so the later assertion can only pass if
            // MED_save sets one.
            PosDatabase.Execute("INSERT INTO inv_item (item_code, trade_name) VALUES ('G1', 'Amoxil')");
            var boxes = OnScreen(NewFormItem, form =>
            {
                Open(form, "tabPageGEN");
                // The New handler is called with the form as sender, matching its (object,
                // EventArgs) signature.
                Call(form, "GEN_btNew_Click", form, EventArgs.Empty);
                Set<RichTextBox>(form, "GEN_rtxGenName").Text = "Amoxicillin";
                Call(form, "GEN_imbSave_ImageButtonMouseClick");
                // The new row's id is read back here so that it can be compared with the item and
                // used to find the grid row to delete.
                int id = Convert.ToInt32(Value("SELECT generic_name_id FROM inv_gen_name WHERE generic_name='Amoxicillin'"));

                Open(form, "tabPageMED");
                // MED_save takes the item from the code box and resolves the typed generic name
                // text to its id.
                Set<TextBox>(form, "MED_tbxItemCode").Text = "G1";
                Set<TextBox>(form, "MED_mccGenericName").Text = "Amoxicillin";
                Call(form, "MED_save");
                Assert.Equal(id, Value("SELECT generic_name_id FROM inv_item WHERE item_code='G1'"));

                Open(form, "tabPageGEN");
                var grid = Set<DataGridView>(form, "GEN_dgvGenNameList");
                // The grid is put on the row whose genNameId column equals the saved id, so the
                // delete handler acts on that name and not on whatever row was current.
                UTIL_DataGridViewHelper.SeekRow(ref grid, "genNameId", id.ToString(), "genName");
                Call(form, "GEN_imbDelete_ImageButtonMouseClick");
            });
            // Exactly two strings must be returned over the whole run: the in-use confirmation and
            // one more; a missing or extra box fails the test.
            Assert.Equal(2, boxes.Count);
            Assert.Equal(0L, Value("SELECT count(*) FROM inv_gen_name WHERE generic_name='Amoxicillin'"));
            // After the delete the item's generic_name_id reads as 0 and not NULL, and it is
            // compared as an int.
            Assert.Equal(0, Value("SELECT generic_name_id FROM inv_item WHERE item_code='G1'"));
        }

        [Fact]
        public void GenericName_ANameAlreadyThereIsNotMadeTwice()
        {
            // The name is seeded before the screen opens, so saving the same text must be refused.
            PosDatabase.Execute("INSERT INTO inv_gen_name (generic_name) VALUES ('Ibuprofen')");
            var boxes = OnScreen(NewFormItem, form =>
            {
                Open(form, "tabPageGEN");
                Call(form, "GEN_btNew_Click", form, EventArgs.Empty);
                Set<RichTextBox>(form, "GEN_rtxGenName").Text = "Ibuprofen";
                Call(form, "GEN_imbSave_ImageButtonMouseClick");
            });
            // The refusal is recognised by a returned string that contains the duplicated name.
            Assert.Contains(boxes, b => b.Contains("Ibuprofen"));
            Assert.Equal(1L, Value("SELECT count(*) FROM inv_gen_name WHERE generic_name='Ibuprofen'"));
        }

        [Fact]
        public void ManufacturerImporter_NewSaveDelete()
        {
            var boxes = OnScreen(NewFormItem, form =>
            {
                Open(form, "tabPageMAI");
                Call(form, "MAI_btNew_Click", form, EventArgs.Empty);
                Set<RichTextBox>(form, "MAI_rtxManufacImporterName").Text = "Siam Pharma";
                // The importer radio button decides the stored mi_type; the assertion expects "I".
                Set<RadioButton>(form, "MAI_radImporter").Checked = true;
                Call(form, "MAI_imbSave_ImageButtonMouseClick");
                Assert.Equal("I", Value("SELECT mi_type FROM inv_manufac_importer WHERE mi_name='Siam Pharma'"));

                // The delete is done without picking a row, so it acts on the record the save has
                // just left on the tab.
                Call(form, "MAI_imbDelete_ImageButtonMouseClick");
            });
            Assert.Single(boxes);
            Assert.Equal(0L, Value("SELECT count(*) FROM inv_manufac_importer WHERE mi_name='Siam Pharma'"));
        }

        [Fact]
        public void ManufacturerImporter_ANameAlreadyThereIsNotMadeTwice()
        {
            // Only mi_name is seeded, so the duplicate check has to match on the name alone.
            PosDatabase.Execute("INSERT INTO inv_manufac_importer (mi_name) VALUES ('Berlin Pharma')");
            var boxes = OnScreen(NewFormItem, form =>
            {
                Open(form, "tabPageMAI");
                Call(form, "MAI_btNew_Click", form, EventArgs.Empty);
                Set<RichTextBox>(form, "MAI_rtxManufacImporterName").Text = "Berlin Pharma";
                Call(form, "MAI_imbSave_ImageButtonMouseClick");
            });
            Assert.Contains(boxes, b => b.Contains("Berlin Pharma"));
            Assert.Equal(1L, Value("SELECT count(*) FROM inv_manufac_importer WHERE mi_name='Berlin Pharma'"));
        }

        [Fact]
        public void ItemCategory_NewSaveDelete()
        {
            var boxes = OnScreen(NewFormItem, form =>
            {
                Open(form, "tabPageITT");
                Call(form, "ITT_btNew_Click", form, EventArgs.Empty);
                Set<TextBox>(form, "ITT_tbxItemType").Text = "HERB";
                Set<TextBox>(form, "ITT_tbxItemTypeDesc").Text = "สมุนไพร";
                Call(form, "ITT_imbSave_ImageButtonMouseClick");
                // The Thai description is checked byte for byte, so the text has to survive the
                // save as UTF-8.
                Assert.Equal("สมุนไพร", Value("SELECT item_type_desc FROM inv_item_type WHERE item_type='HERB'"));

                Call(form, "ITT_imbDelete_ImageButtonMouseClick");
            });
            Assert.Single(boxes);
            Assert.Equal(0L, Value("SELECT count(*) FROM inv_item_type WHERE item_type='HERB'"));
        }

        // A category's code changed through its dialog moves the items filed under it.
        [Fact]
        public void ItemCategory_ChangedCodeMovesItsItems()
        {
            // Both statements go in one Execute call, separated by a semicolon; the item is filed
            // under TOY.
            PosDatabase.Execute("INSERT INTO inv_item_type (item_type, item_type_desc) VALUES ('TOY', 'ของเล่น');" +
                "INSERT INTO inv_item (item_code, trade_name, item_type) VALUES ('T1', 'Teddy', 'TOY')");
            var boxes = OnScreen(NewFormItem, form =>
            {
                Open(form, "tabPageITT");
                Set<TextBox>(form, "ITT_tbxItemType").Text = "TOY";
                // This click opens the change dialog; the second callback passed to OnScreen types
                // the new code into it and presses OK.
                Call(form, "ITT_imbChangeType_ImageButtonMouseClick");
            }, dialog =>
            {
                Set<TextBox>(dialog, "tbxToItemType").Text = "TOYS";
                Call(dialog, "btOk_Click", dialog, EventArgs.Empty);
            });
            Assert.Single(boxes);
            Assert.Equal("TOYS", Value("SELECT item_type FROM inv_item WHERE item_code='T1'"));
            // The old code is gone after the change, so the change moved the category rather than
            // copying it.
            Assert.Equal(0L, Value("SELECT count(*) FROM inv_item_type WHERE item_type='TOY'"));
        }

        [Fact]
        public void ItemCategory_InUseIsNotDeleted()
        {
            PosDatabase.Execute("INSERT INTO inv_item_type (item_type, item_type_desc) VALUES ('PET', 'สัตว์เลี้ยง');" +
                "INSERT INTO inv_item (item_code, trade_name, item_type) VALUES ('P1', 'Pet food', 'PET')");
            var boxes = OnScreen(NewFormItem, form =>
            {
                Open(form, "tabPageITT");
                Set<TextBox>(form, "ITT_tbxItemType").Text = "PET";
                Call(form, "ITT_imbDelete_ImageButtonMouseClick");
            });
            // The refusal is told apart by the quoted code 'PET' in the returned text.
            Assert.Contains(boxes, b => b.Contains("'PET'"));
            Assert.Equal(1L, Value("SELECT count(*) FROM inv_item_type WHERE item_type='PET'"));
        }

        // A new medicine type is given to an item by moving it across on the assign tab; its id
        // changed through the dialog then follows on the item.
        [Fact]
        public void MedicineType_NewSaveAssignChangeId()
        {
            // M1 starts with no medicine type, so it appears under the empty source type on the
            // assign tab.
            PosDatabase.Execute("INSERT INTO inv_item (item_code, trade_name) VALUES ('M1', 'Morphine')");
            var boxes = OnScreen(NewFormItem, form =>
            {
                Open(form, "tabPageMTM");
                Call(form, "MTM_btNew_Click", form, EventArgs.Empty);
                Set<TextBox>(form, "MTM_tbxMedTypeId").Text = "04";
                Set<TextBox>(form, "MTM_tbxMedTypeDesc").Text = "ยาเสพติดให้โทษ";
                Call(form, "MTM_imbSave_ImageButtonMouseClick");
                Assert.Equal("ยาเสพติดให้โทษ", Value("SELECT med_type_desc FROM inv_med_type WHERE med_type_id='04'"));

                Open(form, "tabPageDMT");
                // A combo position is found by looking up the type id in the form's parallel
                // Values array; "" selects the entry for items with no type.
                Set<ComboBox>(form, "DMT_cboSourceMedType").SelectedIndex = Array.IndexOf(Set<string[]>(form, "DMT_cboSourceMedTypeValues"), "");
                Set<ComboBox>(form, "DMT_cboTargetMedType").SelectedIndex = Array.IndexOf(Set<string[]>(form, "DMT_cboTargetMedTypeValues"), "04");
                var source = Set<DataGridView>(form, "DMT_dgvSourceItem");
                // The selection is cleared first so that only M1 is moved; Single also fails if M1
                // is missing or listed twice.
                source.ClearSelection();
                source.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["itemCode"].Value == "M1").Selected = true;
                Call(form, "DMT_btMoveForward_Click", form, EventArgs.Empty);
                Assert.Equal("04", Value("SELECT med_type_id FROM inv_item WHERE item_code='M1'"));

                // The id box still holds "04" from the save above, so that is the type the dialog
                // renames.
                Call(form, "MTM_imbChangeId_ImageButtonMouseClick");
            }, dialog =>
            {
                Set<TextBox>(dialog, "tbxToMedType").Text = "05";
                Call(dialog, "btOk_Click", dialog, EventArgs.Empty);
            });
            Assert.Single(boxes);
            Assert.Equal("05", Value("SELECT med_type_id FROM inv_item WHERE item_code='M1'"));
            // The old id "04" must be gone, so the change renamed the type rather than copying it.
            Assert.Equal(0L, Value("SELECT count(*) FROM inv_med_type WHERE med_type_id='04'"));
        }

        [Fact]
        public void MedicineType_IdIsNotChangedToOneAlreadyThere()
        {
            // Types 01 and 02 come from the database's seed data, with the descriptions checked at
            // the end.
            var boxes = OnScreen(NewFormItem, form =>
            {
                Open(form, "tabPageMTM");
                Set<TextBox>(form, "MTM_tbxMedTypeId").Text = "01";
                Call(form, "MTM_imbChangeId_ImageButtonMouseClick");
            }, dialog =>
            {
                Set<TextBox>(dialog, "tbxToMedType").Text = "02";
                Call(dialog, "btOk_Click", dialog, EventArgs.Empty);
                // The refused dialog is closed here so the steps can finish while it is still up.
                dialog.Close();
            });
            Assert.Contains(boxes, b => b.Contains("'02'"));
            Assert.Equal("ยาสามัญประจำบ้าน", Value("SELECT med_type_desc FROM inv_med_type WHERE med_type_id='01'"));
            Assert.Equal("ยาอันตราย", Value("SELECT med_type_desc FROM inv_med_type WHERE med_type_id='02'"));
        }

        /// <summary>
        /// Selecting the page through tabControl1 raises the tab's own change events, and DoEvents
        /// lets them finish before the next handler is called.
        /// </summary>
        private static void Open(Form form, string page)
        {
            Set<TabControl>(form, "tabControl1").SelectedTab = Set<TabPage>(form, page);
            Application.DoEvents();
        }
    }
}
