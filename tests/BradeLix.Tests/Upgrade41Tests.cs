/*
 * Drives the 4.1 upgrade window against a fresh bradelix database built from a 4.0.7 fixture. Any
 * existing bradelix database is renamed aside first and restored in Dispose. Upgrade types the
 * connection details into the window's text boxes and clicks btnProcess, answering every box OK.
 * The tests then check the version row and the migrated columns, or check that a failed or
 * misdirected run leaves the database at 4.0.7.
 */
extern alias upgrade41;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using Config = upgrade41::BradeLix.APP_Config;
using Tool = upgrade41::Database_Upgrade_to_4_1;
using static BradeLix.Tests.UpgradeToolsSupport;

namespace BradeLix.Tests
{
    // 002_DatabaseUpgradeto41: the user types the database's host, name, user and password and
    // clicks the button; the window upgrades that 4.0.7 database to 4.1.
    [Collection("bradelix database")]
    public class Upgrade41Tests : IDisposable
    {
        /// <summary>
        /// Null when no bradelix existed beforehand, in which case Restore only drops the test's
        /// copy.
        /// </summary>
        private readonly string kept;

        public Upgrade41Tests()
        {
            PrepareServer(Config.ApplicationRegistrySubKey, Config.PgSuperPassword, upgrade41::BradeLix.UTIL_Database.SetDbAccessPassword);
            kept = MoveAside("bradelix");
            // Every test therefore starts from the same 4.0.7 data, whatever an earlier test did
            // to it.
            CreateDatabase("bradelix", "bradelix_4_0_7.sql");
        }

        public void Dispose()
        {
            Restore(kept, "bradelix");
        }

        /// <summary>
        /// Controls.Find searches nested containers. A missing control name throws on the UI
        /// thread, and Click rethrows that exception to the test.
        /// </summary>
        private static List<string> Upgrade(string databaseName)
        {
            return Click(() => new Tool.MainForm(), form =>
            {
                form.Controls.Find("tbDBAddress", true)[0].Text = "localhost";
                form.Controls.Find("tbDBName", true)[0].Text = databaseName;
                form.Controls.Find("tbUser", true)[0].Text = "postgres";
                // This is the password PrepareServer gave the postgres user, so the connection can
                // succeed.
                form.Controls.Find("tbPassword", true)[0].Text = Config.PgSuperPassword;
            }, "btnProcess", (caption, text) => DialogResult.OK);
        }

        [Fact]
        public void Database407IsUpgradedTo41()
        {
            var boxes = Upgrade("bradelix");

            // Unlike the 4.0.7 tool, no confirmation appears, so the completion message is the
            // only box.
            Assert.True(boxes.Count == 1, string.Join("\n", boxes));
            Assert.EndsWith("เป็นรุ่น 4.1 เสร็จสมบูรณ์", boxes[0]);
            Assert.Equal("4.1", Scalar("bradelix", "SELECT cnf_value FROM sys_config WHERE cnf_id='ProductVersion'"));
            // The upgrade removes the acSaleLocation setting.
            Assert.Equal(0L, Scalar("bradelix", "SELECT count(*) FROM sys_config WHERE cnf_id='acSaleLocation'"));
            // renamed columns keep their values; added ones start from the old ones
            Assert.Equal(53.5m, Scalar("bradelix", "SELECT total_creditnote_amount FROM pur_reject"));
            Assert.Equal(53.5m, Scalar("bradelix", "SELECT creditnote_amount FROM pur_reject_detail"));
            // Receipt totals: 100 before VAT plus 7 VAT gives 107.
            Assert.Equal(100m, Scalar("bradelix", "SELECT total_net_amount_exc_vat FROM pur_receipt"));
            Assert.Equal(7m, Scalar("bradelix", "SELECT total_vat_amount FROM pur_receipt"));
            Assert.Equal(107m, Scalar("bradelix", "SELECT total_net_amount_inc_vat FROM pur_receipt"));
            Assert.Equal(true, Scalar("bradelix", "SELECT is_vat_registrant FROM pur_receipt"));
            Assert.Equal("P", Scalar("bradelix", "SELECT order_type FROM pur_receipt"));
            // The order follows the same pattern: 200 plus 14 VAT (7%) gives 214.
            Assert.Equal(200m, Scalar("bradelix", "SELECT total_net_amount_exc_vat FROM pur_order"));
            Assert.Equal(214m, Scalar("bradelix", "SELECT total_net_amount_inc_vat FROM pur_order"));
            Assert.Equal("BOX", Scalar("bradelix", "SELECT order_premium_unit_id FROM pur_order_detail WHERE order_unit_id='BOX'"));
            // The TAB line gets an empty string here, not a null.
            Assert.Equal("", Scalar("bradelix", "SELECT actual_premium_unit_id FROM pur_order_detail WHERE order_unit_id='TAB'"));
            Assert.Equal(214m, Scalar("bradelix", "SELECT quote_net_amount_inc_vat FROM pur_order_detail WHERE order_unit_id='BOX'"));
            Assert.Equal(200m, Scalar("bradelix", "SELECT actual_net_amount_exc_vat FROM pur_order_detail WHERE order_unit_id='BOX'"));
            Assert.Equal(false, Scalar("bradelix", "SELECT is_delete FROM inv_item"));
            Assert.Equal(1L, Scalar("bradelix", "SELECT count(*) FROM inv_reason WHERE reason_id='A21'"));
            Assert.Equal(0L, Scalar("bradelix", "SELECT count(*) FROM sal_product_set_child_label"));
            // information_schema reports the length as an integer, so 255 is compared as an int,
            // not a long.
            Assert.Equal(255, Scalar("bradelix", "SELECT character_maximum_length FROM information_schema.columns WHERE table_name='sys_person' AND column_name='address'"));
            Assert.Equal(true, Scalar("bradelix", "SELECT is_head_office FROM sys_shop"));
        }

        [Fact]
        public void AFailedStepLeavesTheVersionAt407()
        {
            // Dropping a table that the upgrade depends on makes one of its steps fail.
            Execute("bradelix", "DROP TABLE pur_item_receipt");

            var boxes = Upgrade("bradelix");

            // Other boxes may appear as well, so the test only checks that one with the error
            // caption is among them.
            Assert.Contains(boxes, b => b.StartsWith(Config.CaptionError + "|"));
            Assert.Equal("4.0.7", Scalar("bradelix", "SELECT cnf_value FROM sys_config WHERE cnf_id='ProductVersion'"));
        }

        [Fact]
        public void UnknownDatabaseNameIsReportedAndNothingChanges()
        {
            // Here the window is pointed at a database that does not exist, while the real
            // bradelix stays on the server.
            var boxes = Upgrade("no_such_database");

            Assert.True(boxes.Count == 1, string.Join("\n", boxes));
            Assert.StartsWith(Config.CaptionError + "|", boxes[0]);
            Assert.Contains("- ไม่พบฐานข้อมูล !", boxes[0]);
            Assert.Equal("4.0.7", Scalar("bradelix", "SELECT cnf_value FROM sys_config WHERE cnf_id='ProductVersion'"));
            // The pre-upgrade net_amount column of pur_reject is still present, so bradelix was
            // left untouched.
            Assert.Equal(1L, Scalar("bradelix", "SELECT count(*) FROM information_schema.columns WHERE table_name='pur_reject' AND column_name='net_amount'"));
        }
    }
}
