/*
 * Lets the user pick a from/to item range over inv_item, either by item code or by trade name, and
 * opens a ReportView for that range. When the form is first shown it reads two per-client settings
 * from the database, sets the matching radio button and checkbox with their handlers switched off,
 * and only then builds the two autocomplete lists, because the build methods read those controls.
 * The mode and search handlers later reconfigure both lists together and save the new choice, so
 * the next opening starts in the same mode. The suppress checkbox only changes the lists' filter
 * and is not saved.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BradeLix
{
    public partial class RUI_ItemRange : RUI_BASE
    {
        /// <summary>
        /// Both lists stay null until the Shown handler builds them, so no handler that touches
        /// them may do work before then.
        /// </summary>
        CTL_AutoComplete atc_listFromItem;
        CTL_AutoComplete atc_listToItem;

        /// <summary>
        /// These start false so that checks set in code while restoring saved settings neither
        /// touch the still-null lists nor write the same value back to the database. Shown turns
        /// each one on once its control matches the stored value.
        /// </summary>
        bool SwitchOn_radDefinedByItemCode_CheckedChanged = false;
        bool SwitchOn_radDefinedByTradeName_CheckedChanged = false;
        bool SwitchOn_cbxSearchFromFirstChar_CheckedChanged = false;

        /// <summary>
        /// When false, Shown disables the sort group and the report is always ordered by item code.
        /// Only Shown reads it for the group box, so a caller has to set it before the form is
        /// shown.
        /// </summary>
        bool isShowSortSelector = true;
        public bool IsShowSortSelector
        {
            get { return isShowSortSelector; }
            set { isShowSortSelector = value; }
        }

        public RUI_ItemRange()
        {
            InitializeComponent();
        }

        private void RUI_ItemRange_Shown(object sender, EventArgs e)
        {
            DTO_Sys_ComSetting ds_ComSetting = new DTO_Sys_ComSetting();
            ds_ComSetting.Connection = NewDbConnection();
            ds_ComSetting.dbOpen();

            SwitchOn_radDefinedByItemCode_CheckedChanged = false;
            SwitchOn_radDefinedByTradeName_CheckedChanged = false;
            // ToUpper makes the match case-insensitive, so the value "ItemCode" written by the
            // item-code handler selects item-code mode. "TradeName", or any other string, falls to
            // the trade-name branch.
            if (ds_ComSetting.GetComSettingString(APP_Config.ClientId, ComSetting.RUI_DefinedBy).ToUpper() == "ITEMCODE")
            {
                radDefinedByItemCode.Checked = true;
                atcFromItem.BackColor = Color.MediumBlue;
                atcToItem.BackColor = Color.MediumBlue;
            }
            else
            {
                radDefinedByTradeName.Checked = true;
                atcFromItem.BackColor = Color.Firebrick;
                atcToItem.BackColor = Color.Firebrick;                
            }
            SwitchOn_radDefinedByItemCode_CheckedChanged = true;
            SwitchOn_radDefinedByTradeName_CheckedChanged = true;

            SwitchOn_cbxSearchFromFirstChar_CheckedChanged = false;
            // The switch is turned off so that restoring the saved value does not count as a user
            // change and save it again.
            cbxSearchFromFirstChar.Checked = ds_ComSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.RUI_SearchFromFirstChar);
            SwitchOn_cbxSearchFromFirstChar_CheckedChanged = true;
            ds_ComSetting.dbClose();

            // The lists are built after the radio buttons and the checkbox are restored, because
            // the build methods choose columns, ordering and search mode from those controls.
            // Moving to the first and last rows fills the range so that it covers the whole list.
            build_atcFromItem();
            build_atcToItem();
            atc_listFromItem.GotoFirstRow();
            atc_listToItem.GotoLastRow();

            if (!isShowSortSelector)
                gbxSort.Enabled = false;

            atcFromItem.Focus();
        }

        private void build_atcFromItem()
        {
            // The leading field follows the mode, and DisplayedColumnIndex 0 makes the text box
            // show that field. For example, in item-code mode the columns are item_code then
            // trade_name, weighted 35/65; in trade-name mode they are reversed and weighted 65/35.
            float[] columnsFillWeight = !radDefinedByItemCode.Checked ? new float[] { 65, 35 } : new float[] { 35, 65 };
            string[] from = new string[] { "inv_item" };
            string[] selectFields = !radDefinedByItemCode.Checked ? new string[] { "trade_name", "item_code" } : new string[] { "item_code", "trade_name" };
            // Suppressed items are left out unless cbxShowSuppress is checked; the suppress
            // handler later swaps this same text.
            string sqlWhereText = cbxShowSuppress.Checked ? "" : "(NOT is_suppress)";
            string[] orderFields = !radDefinedByItemCode.Checked ? new string[] { "trade_name" } : new string[] { "item_code" };
            string[] conditionFields = !radDefinedByItemCode.Checked ? new string[] { "trade_name" } : new string[] { "item_code" };
            atc_listFromItem = new CTL_AutoComplete(ref atcFromItem, from, selectFields, sqlWhereText, orderFields, conditionFields);
            atc_listFromItem.ColumnsFillWeight = columnsFillWeight;
            atc_listFromItem.AutoCompleteSelected += new AutoCompleteSelectedHandler(atc_listFromItemCode_AutoCompleteSelected);
            atc_listFromItem.DisplayedColumnIndex = 0;
            atc_listFromItem.ManageDelay = true;
            atc_listFromItem.Size = new Size(416, 156);
            atc_listFromItem.ColumnHeaders = !radDefinedByItemCode.Checked ? new string[] { "ชื่อทางการค้า", "รหัสสินค้า" } : new string[] { "รหัสสินค้า", "ชื่อทางการค้า" };
            atc_listFromItem.SearchFromFirstChar = cbxSearchFromFirstChar.Checked;
            atc_listFromItem.FocusTextBoxAfterSelection = false;
            // The list is added to the form's own Controls, not to the group box that holds its
            // text box.
            this.Controls.Add(atc_listFromItem);
            // Typing is forced to upper case only in item-code mode.
            atcFromItem.CharacterCasing = radDefinedByItemCode.Checked ? CharacterCasing.Upper : CharacterCasing.Normal;
        }
        /// <summary>
        /// The chosen from value is copied into the to box so that a single-item range needs only
        /// one pick. Off is called on the to list before focus moves there, and the copied text is
        /// selected so that typing replaces it.
        /// </summary>
        private void atc_listFromItemCode_AutoCompleteSelected()
        {
            atcToItem.Text = atcFromItem.Text;
            atc_listToItem.Off();
            atcToItem.Focus();
            atcToItem.SelectAll();
        }

        /// <summary>
        /// Mirrors build_atcFromItem for the to box, with the same arrays and filter. The two mode
        /// handlers set these same values again, so all four places must change together.
        /// </summary>
        private void build_atcToItem()
        {
            float[] columnsFillWeight = !radDefinedByItemCode.Checked ? new float[] { 65, 35 } : new float[] { 35, 65 };
            string[] from = new string[] { "inv_item" };
            string[] selectFields = !radDefinedByItemCode.Checked ? new string[] { "trade_name", "item_code" } : new string[] { "item_code", "trade_name" };
            string sqlWhereText = cbxShowSuppress.Checked ? "" : "(NOT is_suppress)";
            string[] orderFields = !radDefinedByItemCode.Checked ? new string[] { "trade_name" } : new string[] { "item_code" };
            string[] conditionFields = !radDefinedByItemCode.Checked ? new string[] { "trade_name" } : new string[] { "item_code" };
            atc_listToItem = new CTL_AutoComplete(ref atcToItem, from, selectFields, sqlWhereText, orderFields, conditionFields);
            atc_listToItem.ColumnsFillWeight = columnsFillWeight;
            atc_listToItem.AutoCompleteSelected += new AutoCompleteSelectedHandler(atc_listToItemCode_AutoCompleteSelected);
            atc_listToItem.DisplayedColumnIndex = 0;
            atc_listToItem.ManageDelay = true;
            atc_listToItem.Size = new Size(416, 156);
            atc_listToItem.ColumnHeaders = !radDefinedByItemCode.Checked ? new string[] { "ชื่อทางการค้า", "รหัสสินค้า" } : new string[] { "รหัสสินค้า", "ชื่อทางการค้า" };
            atc_listToItem.SearchFromFirstChar = cbxSearchFromFirstChar.Checked;
            atc_listToItem.FocusTextBoxAfterSelection = false;
            this.Controls.Add(atc_listToItem);
            atcToItem.CharacterCasing = radDefinedByItemCode.Checked ? CharacterCasing.Upper : CharacterCasing.Normal;
        }
        /// <summary>
        /// After the to value is chosen, focus moves to the report button, which finishes the
        /// keyboard path through the form.
        /// </summary>
        private void atc_listToItemCode_AutoCompleteSelected()
        {
            btShowReport.Focus();
        }

        //Event Handler ----------------------------------------------------------
        private void radDefinedByItemCode_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged is raised both when this radio button is checked and when it is
            // unchecked, so the inner test acts only on the button that became checked. Switching
            // mode therefore does its work once, in the newly checked button's handler.
            if (SwitchOn_radDefinedByItemCode_CheckedChanged)
            {
                if (radDefinedByItemCode.Checked)
                {
                    atc_listFromItem.SelectFields = new string[] { "item_code", "trade_name" };
                    atc_listFromItem.OrderFields = new string[] { "item_code" };
                    atc_listFromItem.ConditionFields = new string[] { "item_code" };
                    atc_listFromItem.ColumnHeaders = new string[] { "รหัสสินค้า", "ชื่อทางการค้า" }; 
                    atc_listFromItem.ColumnsFillWeight = new float[] { 35, 65 };
                    atc_listFromItem.TextBoxBackColor = Color.MediumBlue;
                    atcFromItem.BackColor = atc_listFromItem.TextBoxBackColor;
                    atcFromItem.CharacterCasing = CharacterCasing.Upper;

                    atc_listToItem.SelectFields = new string[] { "item_code", "trade_name" };
                    atc_listToItem.OrderFields = new string[] { "item_code" };
                    atc_listToItem.ConditionFields = new string[] { "item_code" };
                    atc_listToItem.ColumnHeaders = new string[] { "รหัสสินค้า", "ชื่อทางการค้า" };
                    atc_listToItem.ColumnsFillWeight = new float[] { 35, 65 };
                    atc_listToItem.TextBoxBackColor = Color.MediumBlue;
                    atcToItem.BackColor = atc_listToItem.TextBoxBackColor;
                    atcToItem.CharacterCasing = CharacterCasing.Upper;

                    // The old range text belongs to the other field, so the range is reset to the
                    // first and last rows of the re-sorted lists.
                    atc_listFromItem.GotoFirstRow();
                    atc_listToItem.GotoLastRow();

                    atcFromItem.Focus();
                    atcFromItem.SelectAll();

                    DTO_Sys_ComSetting ds_ComSetting = new DTO_Sys_ComSetting();
                    ds_ComSetting.Connection = NewDbConnection();
                    ds_ComSetting.dbOpen();
                    // This value is saved for the client and read back by Shown when the form next
                    // opens.
                    ds_ComSetting.SetComSetting(APP_Config.ClientId, ComSetting.RUI_DefinedBy, "ItemCode");
                    ds_ComSetting.dbClose();
                }
            }
        }

        /// <summary>
        /// Mirrors the item-code handler with trade_name leading, 65/35 weights, Firebrick boxes
        /// and normal casing. It saves "TradeName", which Shown treats as trade-name mode because
        /// it is not "ITEMCODE".
        /// </summary>
        private void radDefinedByTradeName_CheckedChanged(object sender, EventArgs e)
        {
            if (SwitchOn_radDefinedByTradeName_CheckedChanged)
            {
                if (radDefinedByTradeName.Checked)
                {
                    atc_listFromItem.SelectFields = new string[] { "trade_name", "item_code" };
                    atc_listFromItem.OrderFields = new string[] { "trade_name" };
                    atc_listFromItem.ConditionFields = new string[] { "trade_name" };
                    atc_listFromItem.ColumnHeaders = new string[] { "ชื่อทางการค้า", "รหัสสินค้า" }; 
                    atc_listFromItem.ColumnsFillWeight = new float[] { 65, 35 };
                    atc_listFromItem.TextBoxBackColor = Color.Firebrick;
                    atcFromItem.BackColor = atc_listFromItem.TextBoxBackColor;
                    atcFromItem.CharacterCasing = CharacterCasing.Normal;

                    atc_listToItem.SelectFields = new string[] { "trade_name", "item_code" };
                    atc_listToItem.OrderFields = new string[] { "trade_name" };
                    atc_listToItem.ConditionFields = new string[] { "trade_name" };
                    atc_listToItem.ColumnHeaders = new string[] { "ชื่อทางการค้า", "รหัสสินค้า" };
                    atc_listToItem.ColumnsFillWeight = new float[] { 65, 35 };
                    atc_listToItem.TextBoxBackColor = Color.Firebrick;
                    atcToItem.BackColor = atc_listToItem.TextBoxBackColor;
                    atcToItem.CharacterCasing = CharacterCasing.Normal;

                    atc_listFromItem.GotoFirstRow();
                    atc_listToItem.GotoLastRow();

                    atcFromItem.Focus();
                    atcFromItem.SelectAll();

                    DTO_Sys_ComSetting ds_ComSetting = new DTO_Sys_ComSetting();
                    ds_ComSetting.Connection = NewDbConnection();
                    ds_ComSetting.dbOpen();
                    ds_ComSetting.SetComSetting(APP_Config.ClientId, ComSetting.RUI_DefinedBy, "TradeName");
                    ds_ComSetting.dbClose();
                }
            }
        }

        /// <summary>
        /// The designer wires this handler to cbxSearchFromFirstChar. It passes the new state to
        /// both lists and saves it as a boolean client setting.
        /// </summary>
        private void cbxSearchFromAllText_CheckedChanged(object sender, EventArgs e)
        {
            if (SwitchOn_cbxSearchFromFirstChar_CheckedChanged)
            {
                atc_listFromItem.SearchFromFirstChar = cbxSearchFromFirstChar.Checked;
                atc_listToItem.SearchFromFirstChar = cbxSearchFromFirstChar.Checked;

                DTO_Sys_ComSetting ds_ComSetting = new DTO_Sys_ComSetting();
                ds_ComSetting.Connection = NewDbConnection();
                ds_ComSetting.dbOpen();
                ds_ComSetting.SetComSetting(APP_Config.ClientId, ComSetting.RUI_SearchFromFirstChar, cbxSearchFromFirstChar.Checked);
                ds_ComSetting.dbClose();
            }
        }

        private void atcFromItem_KeyDown(object sender, KeyEventArgs e)
        {
            // With Enter, the keyboard path goes from the from box to the to box and then to the
            // report button.
            if (e.KeyCode == Keys.Return) atcToItem.Focus();
        }

        private void atcToItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) btShowReport.Focus();
        }

        /// <summary>
        /// Both branches reset the range to the first and last rows, because the set of rows, and
        /// so its ends, changes when suppressed items are shown or hidden.
        /// </summary>
        private void cbxShowSuppress_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxShowSuppress.Checked)
            {
                atc_listFromItem.SqlWhereText = "";
                atc_listToItem.SqlWhereText = "";
                atc_listFromItem.GotoFirstRow();
                atc_listToItem.GotoLastRow();
            }
            else
            {
                // This is the same filter text the build methods use, so the filter is identical
                // whichever way it was set.
                atc_listFromItem.SqlWhereText = "(NOT is_suppress)";
                atc_listToItem.SqlWhereText = "(NOT is_suppress)";
                atc_listFromItem.GotoFirstRow();
                atc_listToItem.GotoLastRow();
            }
        }

        /// <summary>
        /// The box text is passed as typed, as codes or as trade names according to the current
        /// mode; only the fields of that mode are set.
        /// </summary>
        private void btShowReport_Click(object sender, EventArgs e)
        {
            ReportView rw = new ReportView(ProgramItemId);
            if (radDefinedByItemCode.Checked)
            {
                rw.FromItemCode = atcFromItem.Text;
                rw.ToItemCode = atcToItem.Text;
            }
            else
            {
                rw.FromTradeName = atcFromItem.Text;
                rw.ToTradeName = atcToItem.Text;
            }
            rw.IsShowSuppressItems = cbxShowSuppress.Checked;
            // The sort choice counts only while the selector is shown. For example, if radSort2 is
            // checked but IsShowSortSelector is false, the report is still ordered by item code.
            rw.ReportOrderBy = isShowSortSelector ? (radSort2.Checked ? OrderBy.TradeName : OrderBy.ItemCode) : OrderBy.ItemCode;
            rw.Show();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
