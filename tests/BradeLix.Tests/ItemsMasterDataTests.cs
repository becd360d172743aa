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
    public class ItemsMasterDataDatabase : PosDatabase
    {
        public ItemsMasterDataDatabase() : base("bradelix_itmaster_tests")
        {
            // The shop-wide settings MED_save reads, made at sign-in as MainMenu does.
            var sysConfig = new DTO_Sys_Config { Connection = new NpgsqlConnection(UTIL_Database.GetDataConnectionString()) };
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
        public ItemsMasterDataTests(ItemsMasterDataDatabase db)
        {
            APP_Config.bradeLix_dbName = db.DbName;
        }

        private static object Value(string sql, params object[] values)
        {
            return PosDatabase.Scalar(sql, values.Select((v, i) => new NpgsqlParameter("p" + i, v)).ToArray());
        }

        // A generic name made on its tab is what an item takes when its name is typed on the
        // products tab; deleting the name takes it off the item.
        [Fact]
        public void GenericName_NewSaveAssignDelete()
        {
            var boxes = Run(form =>
            {
                Call(form, "GEN_btNew_Click", form, EventArgs.Empty);
                Set<RichTextBox>(form, "GEN_rtxGenName").Text = "Amoxicillin";
                Call(form, "GEN_imbSave_ImageButtonMouseClick");
                int id = Convert.ToInt32(Value("SELECT generic_name_id FROM inv_gen_name WHERE generic_name='Amoxicillin'"));

                Set<TextBox>(form, "MED_tbxItemCode").Text = "A001";
                Set<Control>(form, "MED_mccGenericName").Text = "Amoxicillin";
                Call(form, "MED_save");
                Assert.Equal(id, Convert.ToInt32(Value("SELECT generic_name_id FROM inv_item WHERE item_code='A001'")));

                var grid = Set<DataGridView>(form, "GEN_dgvGenNameList");
                UTIL_DataGridViewHelper.SeekRow(ref grid, "genNameId", id.ToString(), "genName");
                Call(form, "GEN_imbDelete_ImageButtonMouseClick");
            });
            Assert.Equal(0L, Value("SELECT count(*) FROM inv_gen_name WHERE generic_name='Amoxicillin'"));
            Assert.Equal(0, Convert.ToInt32(Value("SELECT generic_name_id FROM inv_item WHERE item_code='A001'")));
            Assert.Equal(2, boxes.Count);
        }

        /// <summary>
        /// Opens the items screen as MainMenu does on a UI thread of its own, runs the steps and
        /// answers every message box with its first button (OK or Yes), returning the box texts.
        /// </summary>
        private static List<string> Run(Action<Form> steps)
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
                            seen.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                            var buttons = (MessageBoxButtons)box.GetType().GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                            box.DialogResult = buttons == MessageBoxButtons.OK || buttons == MessageBoxButtons.OKCancel ? DialogResult.OK : DialogResult.Yes;
                            box.Close();
                        }
                    };
                    timer.Start();
                    Form form = NewFormItem();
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
            NpgsqlConnection.ClearAllPools();
            return seen;
        }
    }
}
