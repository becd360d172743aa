/*
 * Drives the 4.0.7 upgrade window end to end against the local PostgreSQL server. The constructor
 * points the tool at the server and renames any pharmasys2, pharmasys and bradelix databases out
 * of the way. Each test builds what it needs, then clicks btUpgrade through Click. Dispose drops
 * what the test left and renames the kept databases back. Results are read back with Scalar, where
 * counts arrive as long and numeric columns as decimal.
 */
extern alias upgrade407;
using System;
using System.Windows.Forms;
using Xunit;
using Tool = upgrade407::Database_Upgrade_to_4_0_7;
using static BradeLix.Tests.UpgradeToolsSupport;

namespace BradeLix.Tests
{
    // 003_DatabaseUpgradeto407: after the user confirms, the window brings an older database under
    // the name bradelix and upgrades it to 4.0.7.
    [Collection("bradelix database")]
    public class Upgrade407Tests : IDisposable
    {
        /// <summary>
        /// Order matters: kept[i] holds the moved-aside name for Names[i], and Dispose pairs them
        /// by index.
        /// </summary>
        private static readonly string[] Names = { "pharmasys2", "pharmasys", "bradelix" };
        /// <summary>
        /// A slot stays null when that database did not exist, so Restore then only drops whatever
        /// the test created under that name.
        /// </summary>
        private readonly string[] kept = new string[3];

        public Upgrade407Tests()
        {
            // The tool's APP_Config type is found by its full name, and its static string fields
            // are read by reflection.
            var config = typeof(Tool.MainForm).Assembly.GetType("Database_Upgrade_to_4_0_7.APP_Config");
            Func<string, string> get = name => (string)config.GetField(name).GetValue(null);
            // Sets the postgres password and stores the registry access code through the
            // UTIL_Database setter in the same referenced assembly, before any window opens.
            PrepareServer(get("ApplicationRegistrySubKey"), get("PgSuperPassword"), upgrade407::Database_Upgrade_to_4_1.UTIL_Database.SetDbAccessPassword);
            for (int i = 0; i < Names.Length; i++)
                kept[i] = MoveAside(Names[i]);
        }

        public void Dispose()
        {
            for (int i = 0; i < Names.Length; i++)
                Restore(kept[i], Names[i]);
        }

        private static System.Collections.Generic.List<string> ClickUpgrade()
        {
            // The confirmation is answered Yes, every other box OK.
            return Click(() => new Tool.MainForm(), form => { }, "btUpgrade",
                (caption, text) => caption.EndsWith("Database Upgrade to 4.0.7") ? DialogResult.Yes : DialogResult.OK);
        }

        [Fact]
        public void Pharmasys2DatabaseIsRenamedAndUpgradedTo407()
        {
            CreateDatabase("pharmasys2", "pharmasys_3_1.sql");

            var boxes = ClickUpgrade();

            // Two boxes are expected, the confirmation and then the completion message; on
            // failure, every box seen is listed in the assertion message.
            Assert.True(boxes.Count == 2, string.Join("\n", boxes));
            Assert.EndsWith("เป็นรุ่น 4.0.7 เสร็จสมบูรณ์", boxes[1]);
            // Neither older name survives the upgrade; the data is found under bradelix only.
            Assert.False(DatabaseExists("pharmasys2"));
            Assert.False(DatabaseExists("pharmasys"));
            Assert.Equal("4.0.7", Scalar("bradelix", "SELECT cnf_value FROM sys_config WHERE cnf_id='ProductVersion'"));
            // count(*) is a bigint, hence 5L; the numeric columns below compare as decimal.
            Assert.Equal(5L, Scalar("bradelix", "SELECT count(*) FROM sys_paper_size"));
            Assert.Equal(0L, Scalar("bradelix", "SELECT count(*) FROM inv_manufac_importer"));
            Assert.Equal("กล่อง", Scalar("bradelix", "SELECT unit_desc_local FROM inv_unit WHERE unit_id='BOX'"));
            Assert.Equal(214m, Scalar("bradelix", "SELECT net_amount_inc_vat FROM sal_invoice WHERE invoice_no='INV1'"));
            Assert.Equal(7m, Scalar("bradelix", "SELECT vat_amount FROM sal_invoice_detail WHERE seq_no=1"));
            Assert.Equal("V1", Scalar("bradelix", "SELECT vendor_id FROM inv_lot WHERE lot_no='L1'"));
            Assert.Equal(true, Scalar("bradelix", "SELECT is_set_label FROM sal_invoice_detail WHERE seq_no=2"));
            // generic names get integer keys and the items follow them
            Assert.Equal("Ibuprofen", Scalar("bradelix", "SELECT g.generic_name FROM inv_item i JOIN inv_gen_name g ON g.generic_name_id=i.generic_name_id WHERE i.item_code='A0002'"));
            Assert.Equal("After meals", Scalar("bradelix", "SELECT l.instruction FROM inv_gen_name_label l JOIN inv_gen_name g ON g.generic_name_id=l.generic_name_id WHERE g.generic_name='Ibuprofen'"));
        }

        [Fact]
        public void OnlyTheFirstLineOfAnItemAndUnitIsMarkedFirst()
        {
            CreateDatabase("pharmasys2", "pharmasys_3_1.sql");

            ClickUpgrade();

            Assert.Equal(true, Scalar("bradelix", "SELECT is_first_row_of_item_unit FROM sal_invoice_detail WHERE seq_no=1"));
            Assert.Equal(false, Scalar("bradelix", "SELECT is_first_row_of_item_unit FROM sal_invoice_detail WHERE seq_no=2"));
        }

        [Fact]
        public void WithoutAnyOfTheThreeDatabasesItOnlyWarns()
        {
            // The constructor moved all three names aside and this test creates none, so the click
            // finds no database to upgrade.
            var boxes = ClickUpgrade();

            // The confirmation comes first, then the warning.
            Assert.Equal(2, boxes.Count);
            Assert.StartsWith("คำเตือน|ไม่พบฐานข้อมูลสำหรับ PharmaSys 4.0.7!", boxes[1]);
            Assert.False(DatabaseExists("bradelix"));
        }
    }
}
