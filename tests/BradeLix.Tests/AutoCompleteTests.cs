/*
 * Tests the item search box of the order page against a freshly seeded item table. The constructor
 * clears and refills the item tables; OnForm builds the form with the search list on a separate
 * STA thread, runs a test's steps there and rethrows any failure on the test thread. Type sets the
 * box's text and pumps messages until the list raises its match or no-match event, and ListedCodes
 * reads the item codes the list then shows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Npgsql;
using Xunit;

namespace BradeLix.Tests
{
    // The item search box of the purchase order page, set up as FormSPM's
    // ORD_build_cacUniversalSearch / ORD_finalset_cacUniversalSearch set it up, on a shown form.
    [Collection("bradelix database")]
    public class AutoCompleteTests : IClassFixture<DataClassDatabase>
    {
        public AutoCompleteTests()
        {
            // Unit data is deleted before the items it names. DR004 is suppressed, so the list's
            // "(NOT a.is_suppress)" condition hides it. DR002 goes in before DR001, so the listed
            // order comes from the list's own query rather than from insert order.
            UpgradeToolsSupport.Execute(DataClassDatabase.DbName,
                "DELETE FROM inv_item_unit_data; DELETE FROM inv_item; DELETE FROM inv_gen_name;" +
                "INSERT INTO inv_gen_name (generic_name_id, generic_name) VALUES (1, 'Paracetamol'), (2, 'Ibuprofen');" +
                "INSERT INTO inv_item (item_code, trade_name, generic_name_id, is_suppress) VALUES " +
                "('DR002', 'Sara', 1, false), ('DR001', 'Tylenol 500', 1, false), ('DR003', 'Brufen', 2, false), ('DR004', 'Paracap', 1, true);" +
                "INSERT INTO inv_item_unit_data (item_code, unit_id, barcode) VALUES ('DR003', 'STRIP', '8850001234567')");
        }

        /// <summary>
        /// Runs act on a form holding the search box and its list, on a UI thread of its own.
        /// </summary>
        private static void OnForm(Action<TextBox, CTL_AutoComplete> act)
        {
            Exception error = null;
            // WinForms needs an STA thread with its own message loop. An exception thrown there
            // would not fail the test, so it is kept and rethrown after Join.
            var thread = new Thread(() =>
            {
                try
                {
                    var form = new Form { Name = "FormSPM", Size = new Size(1000, 600) };
                    var textBox = new TextBox { Name = "ORD_cacUniversalSearch", Location = new Point(10, 10), Width = 300 };
                    form.Controls.Add(textBox);
                    // The list joins inv_item (a) to inv_gen_name (b) on generic_name_id and
                    // returns code, trade name and generic name in that order. ListedCodes relies
                    // on column 0 being the code.
                    var list = new CTL_AutoComplete(ref textBox,
                        new string[] { "inv_item", "inv_gen_name" },
                        new string[] { "generic_name_id", "generic_name_id" },
                        new JoinType[] { JoinType.Left },
                        new string[] { "a.item_code", "a.trade_name", "b.generic_name" },
                        "(NOT a.is_suppress)",
                        new string[] { "UPPER(a.item_code)" },
                        new string[] { "a.item_code", "a.trade_name", "b.generic_name" });
                    list.ColumnsFillWeight = new float[] { 20, 42, 38 };
                    list.DisplayedColumnIndex = 1;
                    list.ManageDelay = true;
                    list.SearchFromFirstChar = false;
                    list.FocusTextBoxAfterSelection = false;
                    list.ListAlignment = Alignment.BottomRight;
                    // Text whose length lies between the two barcode lengths is also looked up in
                    // inv_item_unit_data.barcode, returning item_code and unit_id.
                    list.ExtendSearch(APP_Config.ItemBarcodeMinLength, APP_Config.ItemBarcodeMaxLength,
                        "inv_item_unit_data", "barcode", new string[] { "item_code", "unit_id" });
                    list.Size = new Size(700, 260);
                    form.Controls.Add(list);
                    // The form is shown and its messages handled so the controls exist on screen
                    // before act runs.
                    form.Show();
                    Application.DoEvents();
                    act(textBox, list);
                    form.Close();
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // Releases pooled database connections the list opened, before the next test.
            NpgsqlConnection.ClearAllPools();
            if (error != null)
                throw new Exception("UI thread failed", error);
        }

        /// <summary>
        /// Types the text and waits, handling messages, for the list's delayed look-up.
        /// </summary>
        private static bool Type(TextBox textBox, CTL_AutoComplete list, string text)
        {
            // A null value means no answer yet. Both handlers are removed afterwards so that a
            // later Type call hears only its own look-up.
            bool? matched = null;
            SearchMatchHandler match = () => matched = true;
            SearchNotMatchHandler notMatch = () => matched = false;
            list.SearchMatch += match;
            list.SearchNotMatch += notMatch;
            textBox.Text = text;
            // The look-up is delayed, so this loop handles messages for up to 10 seconds. If
            // neither event fires, the assertion below fails.
            var until = DateTime.Now.AddSeconds(10);
            while (matched == null && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            list.SearchMatch -= match;
            list.SearchNotMatch -= notMatch;
            Assert.True(matched.HasValue, "the list did not look up \"" + text + "\"");
            return matched.Value;
        }

        private static string[] ListedCodes(CTL_AutoComplete list)
        {
            return list.GridView.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray();
        }

        // The typed text is looked for anywhere in the code, trade name or generic name; suppressed
        // items are left out; the list is in item code order.
        [Fact]
        public void TypedTextNarrowsTheListToTheMatchingItems()
        {
            OnForm((textBox, list) =>
            {
                // "cetam" is found in Paracetamol, which gives DR001 and DR002 but not the
                // suppressed DR004. "len" matches only Tylenol 500. "aspirin" matches nothing, and
                // the list hides.
                Assert.True(Type(textBox, list, "cetam"));
                Assert.True(list.Visible);
                Assert.Equal(new[] { "DR001", "DR002" }, ListedCodes(list));

                Assert.True(Type(textBox, list, "len"));
                Assert.Equal(new[] { "DR001" }, ListedCodes(list));

                Assert.False(Type(textBox, list, "aspirin"));
                Assert.False(list.Visible);
            });
        }

        // A scanned barcode (Enter on text of a barcode's length) finds its item and unit in
        // inv_item_unit_data, which the order page takes as the item to add.
        [Fact]
        public void ScannedBarcodeGivesItsItemAndUnit()
        {
            // The barcode lengths are read from the database before the form is built, because
            // ExtendSearch takes them when OnForm sets up the list.
            var vo = new VO_Item { Connection = new NpgsqlConnection(UTIL_Database.GetDataConnectionString()) };
            vo.dbOpen();
            vo.ResetItemBarcodeMinAndMaxLength(); // as MainMenu does at sign-in
            vo.dbClose();

            string[] found = null;
            OnForm((textBox, list) =>
            {
                list.ExtendedKeyFound += e => found = e.ExtendedReturnValues;
                textBox.Text = "8850001234567";
                // OnKeyDown is protected, so Enter is sent through reflection.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(textBox, new object[] { new KeyEventArgs(Keys.Return) });
                Assert.True(list.ExtendedActive);
            });
            // found is checked after OnForm returns; the Join there orders the UI thread's write
            // before this read.
            Assert.Equal(new[] { "DR003", "STRIP" }, found);
        }
    }
}
