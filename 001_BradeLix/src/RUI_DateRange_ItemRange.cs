/*
 * A report dialog that collects an item range and a date range, then opens a ReportView for
 * ProgramItemId with them. The item range is typed into two text boxes, each backed by a
 * CTL_AutoComplete list over inv_item, and is defined either by item code or by trade name. The
 * date range comes from two pickers, filled by five preset radio buttons whose meaning depends on
 * the report's DateRangeType. The Shown handler loads the per-client settings, builds both lists
 * and reads the report's date type and profit flag, in that order. The SwitchOn flags keep the
 * change handlers quiet during that load, because those handlers use the lists and write the
 * settings back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    public partial class RUI_DateRange_ItemRange : RUI_BASE
    {
        public RUI_DateRange_ItemRange()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Created by build_atcFromItem from the Shown handler and null before that, so any handler
        /// that touches it must not run earlier.
        /// </summary>
        private CTL_AutoComplete atc_listFromItem;
        private CTL_AutoComplete atc_listToItem;

        /// <summary>
        /// Overwritten in the Shown handler from the report item before rad1 is checked; every rad
        /// handler and set_date_range_label branch on it.
        /// </summary>
        private DateRangeType dateRangeType = DateRangeType.Daily;


        /// <summary>
        /// Order matters throughout: settings first, then the lists (which read the radio and
        /// checkbox state), then the date type, and only then rad1.
        /// </summary>
        private void RUI_DateRange_ItemRange_Shown(object sender, EventArgs e)
        {
            DTO_Sys_ComSetting sys_comsetting = new DTO_Sys_ComSetting();
            sys_comsetting.Connection = NewDbConnection();
            sys_comsetting.dbOpen();

            // Both radio handlers would otherwise fire while the saved mode is applied, reach into
            // atc_listFromItem/atc_listToItem while they are still null, and write the same
            // setting straight back.
            SwitchOn_radDefinedByItemCode_CheckedChanged = false;
            SwitchOn_radDefinedByTradeName_CheckedChanged = false;
            // The saved value is upper-cased, so the "ItemCode" written by
            // radDefinedByItemCode_CheckedChanged matches; any other value, including "TradeName",
            // selects trade name mode.
            if (sys_comsetting.GetComSettingString(APP_Config.ClientId, ComSetting.RUI_DefinedBy).ToUpper() == "ITEMCODE")
            {
                radDefinedByItemCode.Checked = true;
                // Blue marks item code mode and firebrick marks trade name mode; the radio
                // handlers use the same pairing.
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
            
            // Suppressed for the same reason as the radio handlers:
            // cbxSearchFromFirstChar_CheckedChanged pushes the value into the not yet built lists
            // and saves it again.
            SwitchOn_cbxSearchFromFirstChar_CheckedChanged = false;
            cbxSearchFromFirstChar.Checked = sys_comsetting.GetComSettingBoolean(
                APP_Config.ClientId, ComSetting.RUI_SearchFromFirstChar);
            SwitchOn_cbxSearchFromFirstChar_CheckedChanged = true;

            sys_comsetting.dbClose();

            // Both builders read radDefinedByItemCode.Checked and cbxSearchFromFirstChar.Checked,
            // so they must run after those are restored above.
            build_atcFromItem();
            build_atcToItem();
            // The From list goes to its first row and the To list to its last, so by default the
            // range spans the whole list.
            atc_listFromItem.GotoFirstRow();
            atc_listToItem.GotoLastRow();


            // isShowSortSelector is normally set through IsShowSortSelector before the form is
            // shown; when false the sort choice is locked and btShowReport_Click uses item code
            // order.
            if (!isShowSortSelector) gbxSort.Enabled = false;

            DTO_Sys_ReportItem sys_reportitem = new DTO_Sys_ReportItem();
            sys_reportitem.Connection = NewDbConnection();
            sys_reportitem.dbOpen();
            DTO_Sys_ProgItemAuth sys_progitemauth = new DTO_Sys_ProgItemAuth();
            sys_progitemauth.Connection = NewDbConnection();
            sys_progitemauth.dbOpen();
            // dateRangeType must be set before set_date_range_label and before rad1 is checked,
            // since rad1_CheckedChanged computes the dates from it.
            dateRangeType = sys_reportitem.GetDateRangeType(ProgramItemId);
            set_date_range_label();
            // The designer leaves rad1 unchecked, so this raises rad1_CheckedChanged and fills
            // both date pickers.
            rad1.Checked = true;

            // For a report without profit the checkbox is hidden; with profit it is shown but
            // enabled only for users authorized for ALLOW_SHOW_PROFIT. It starts unchecked, so
            // ShowProfit is false unless the user can tick it.
            if (sys_reportitem.IsContainProfit(ProgramItemId))
            {
                if (sys_progitemauth.IsProgramAuthorized(APP_Config.UserId, "ALLOW_SHOW_PROFIT")) 
                    cbxShowProfit.Enabled = true; else cbxShowProfit.Enabled = false;
            }
            else
            {
                cbxShowProfit.Visible = false;
            }
            sys_progitemauth.dbClose();
            sys_reportitem.dbClose();

            atcFromItem.Focus();


        }

        #region "-----ATCFROMITEM-SETUP(BY ITEMCODE OR TRADENAME)-----"

        /// <summary>
        /// Builds the From list around atcFromItem. In each array the defining field comes first,
        /// so column 0 is what is shown and ordered by: trade_name then item_code in trade name
        /// mode, the reverse in item code mode, with the fill weights swapped to match (65/35 or
        /// 35/65).
        /// </summary>
        private void build_atcFromItem()
        {
            float[] atcFillWeight;
            if (!radDefinedByItemCode.Checked)
                atcFillWeight = new float[] { 65f, 35f };
            else
                atcFillWeight = new float[] { 35f, 65f };

            // -----------------------
            string[] tableFromWhere = { "inv_item" };

            string[] selectFields;

            if (!radDefinedByItemCode.Checked)
                selectFields = new string[] { "trade_name", "item_code" };
            else
                selectFields = new string[] { "item_code", "trade_name" };

            string conditionFields = "";

            string[] orderFields;
            if (!radDefinedByItemCode.Checked)
                orderFields = new string[] { "trade_name" };
            else
                orderFields = new string[] { "item_code" };


            string[] displayedColumnIndexByFields;
            if (!radDefinedByItemCode.Checked)
                displayedColumnIndexByFields = new string[] { "trade_name" };
            else
                displayedColumnIndexByFields = new string[] { "item_code" };


            // The constructor receives an empty condition string; the radio handlers later set
            // ConditionFields to the defining field.
            atc_listFromItem = new CTL_AutoComplete(
                    ref this.atcFromItem
                , tableFromWhere
                , selectFields
                , conditionFields
                , orderFields
                , displayedColumnIndexByFields
            );
            atc_listFromItem.ColumnsFillWeight = atcFillWeight;
            atc_listFromItem.AutoCompleteSelected +=
                new AutoCompleteSelectedHandler(atc_listFromItemCode_AutoCompleteSelected);
            atc_listFromItem.DisplayedColumnIndex = 0;
            atc_listFromItem.ManageDelay = true;
            atc_listFromItem.Size = new Size(416, 156);
            atc_listFromItem.ColumnHeaders =(!radDefinedByItemCode.Checked? 
                new string[] { "ชื่อทางการค้า", "รหัสสินค้า"} 
                : new string[] { "รหัสสินค้า", "ชื่อทางการค้า" });
            atc_listFromItem.SearchFromFirstChar = cbxSearchFromFirstChar.Checked;
            atc_listFromItem.FocusTextBoxAfterSelection = false;
            // The list is added to the form's own Controls rather than to groupBox2, which suits
            // its 416 by 156 size, larger than the group box leaves room for.
            Controls.Add(atc_listFromItem);

            // Item codes are typed in upper case; trade names keep the casing the user types.
            atcFromItem.CharacterCasing = radDefinedByItemCode.Checked ? 
                CharacterCasing.Upper : CharacterCasing.Normal;

        }

        /// <summary>
        /// Picking a From item copies it into the To box, so one pick gives a one-item range. Focus
        /// moves to To with its text selected so it can be typed over, and Off is called on the To
        /// list.
        /// </summary>
        private void atc_listFromItemCode_AutoCompleteSelected()
        {
            atcToItem.Text = atcFromItem.Text;
            atc_listToItem.Off();
            atcToItem.Focus();
            atcToItem.SelectAll();
        }

        #endregion

        #region "ATCTOITEM-SETUP(BY ITEMCODE OR TRADENAME)"

        /// <summary>
        /// Same construction as build_atcFromItem but bound to atcToItem; the two must stay in
        /// step, or the From and To boxes would show and order different fields.
        /// </summary>
        private void build_atcToItem()
        {

            float[] atcFillWeight;
            if (!radDefinedByItemCode.Checked)
                atcFillWeight = new float[] { 65f, 35f };
            else
                atcFillWeight = new float[] { 35f, 65f };

            // -----------------------
            string[] tableFromWhere = { "inv_item" };

            string[] selectFields;

            if (!radDefinedByItemCode.Checked)
                selectFields = new string[] { "trade_name", "item_code" };
            else
                selectFields = new string[] { "item_code", "trade_name" };

            string conditionFields = "";

            string[] orderFields;
            if (!radDefinedByItemCode.Checked)
                orderFields = new string[] { "trade_name" };
            else
                orderFields = new string[] { "item_code" };


            string[] displayedColumnIndexByFields;
            if (!radDefinedByItemCode.Checked)
                displayedColumnIndexByFields = new string[] { "trade_name" };
            else
                displayedColumnIndexByFields = new string[] { "item_code" };


            atc_listToItem = new CTL_AutoComplete(
                    ref this.atcToItem
                , tableFromWhere
                , selectFields
                , conditionFields
                , orderFields
                , displayedColumnIndexByFields
            );

            atc_listToItem.ColumnsFillWeight = atcFillWeight;
            atc_listToItem.AutoCompleteSelected +=
                new AutoCompleteSelectedHandler(atc_listToItemCode_AutoCompleteSelected);
            atc_listToItem.DisplayedColumnIndex = 0;
            atc_listToItem.ManageDelay = true;
            atc_listToItem.Size = new Size(416, 156);
            atc_listToItem.ColumnHeaders = (!radDefinedByItemCode.Checked ?
                new string[] { "ชื่อทางการค้า", "รหัสสินค้า" }
                : new string[] { "รหัสสินค้า", "ชื่อทางการค้า" });
            atc_listToItem.SearchFromFirstChar = cbxSearchFromFirstChar.Checked;
            atc_listToItem.FocusTextBoxAfterSelection = false;
            Controls.Add(atc_listToItem);

            atcToItem.CharacterCasing = radDefinedByItemCode.Checked ? 
                CharacterCasing.Upper : CharacterCasing.Normal;
        }

        /// <summary>
        /// Once both ends are picked, focus goes to the show button so Enter or Space runs the
        /// report.
        /// </summary>
        private void atc_listToItemCode_AutoCompleteSelected()
        {
            btShowReport.Focus();
        }
        #endregion
        

        /// <summary>
        /// Sets the five preset captions for the current dateRangeType. The rad handlers compute
        /// the matching ranges, so a caption change needs a matching date change there. Any other
        /// type leaves the captions empty.
        /// </summary>
        private void set_date_range_label()
        {
            switch (dateRangeType)
            {
                case DateRangeType.Daily:
                    rad1.Text = "เดือนปัจจุบัน";
                    rad2.Text = "เดือนที่แล้ว";
                    rad3.Text = "7 วันย้อนหลัง";
                    rad4.Text = "14 วันย้อนหลัง";
                    rad5.Text = "30 วันย้อนหลัง";
                    break;
                case DateRangeType.Weekly:
                    rad1.Text = "4 สัปดาห์ ย้อนหลัง";
                    rad2.Text = "3 เดือน (13 สัปดาห์) ย้อนหลัง";
                    rad3.Text = "6 เดือน (26 สัปดาห์) ย้อนหลัง";
                    rad4.Text = "9 เดือน (39 สัปดาห์) ย้อนหลัง";
                    rad5.Text = "1 ปี (52 สัปดาห์) ย้อนหลัง";
                    break;
                case DateRangeType.Monthly:
                    rad1.Text = "3 เดือน ย้อนหลัง";
                    rad2.Text = "6 เดือน ย้อนหลัง";
                    rad3.Text = "1 ปี ย้อนหลัง";
                    rad4.Text = "2 ปี ย้อนหลัง";
                    rad5.Text = "3 ปี ย้อนหลัง";
                    break;
            }
        }

        /// <summary>
        /// Returns the Monday of date's week, with weeks running Monday to Sunday. Example: a
        /// Wednesday goes back 2 days, a Sunday goes back 6. The time of day is kept.
        /// </summary>
        private DateTime get_firstdate_of_week(DateTime date)
        {
            DateTime firstDateOfWeek = new DateTime();

            switch (date.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    firstDateOfWeek = date;
                    break;
                case DayOfWeek.Tuesday:
                    firstDateOfWeek = date.AddDays(-1);
                    break;
                case DayOfWeek.Wednesday:
                    firstDateOfWeek = date.AddDays(-2);
                    break;
                case DayOfWeek.Thursday:
                    firstDateOfWeek = date.AddDays(-3);
                    break;
                case DayOfWeek.Friday:
                    firstDateOfWeek = date.AddDays(-4);
                    break;
                case DayOfWeek.Saturday:
                    firstDateOfWeek = date.AddDays(-5);
                    break;
                case DayOfWeek.Sunday:
                    firstDateOfWeek = date.AddDays(-6);
                    break;
            }

            return firstDateOfWeek;
        }

        /// <summary>
        /// Moves back Day - 1 days to reach day 1 of the same month. Example: the 17th adds -16 and
        /// lands on the 1st.
        /// </summary>
        private DateTime get_firstdate_of_month(DateTime date)
        {
            DateTime firstDateOfMonth = date.AddDays(date.Day * -1 + 1);

            return firstDateOfMonth;
        }

        /// <summary>
        /// Stays false until the Shown handler has built the lists, so CheckedChanged raised during
        /// setup is ignored.
        /// </summary>
        private bool SwitchOn_radDefinedByItemCode_CheckedChanged = false;
        /// <summary>
        /// CheckedChanged fires on both radios whenever the choice flips, so the Checked test makes
        /// this run only for the radio that became selected. It switches both lists to item code
        /// fields, headers, weights, colour and upper case, resets them to first and last row, and
        /// saves "ItemCode" for this client.
        /// </summary>
        private void radDefinedByItemCode_CheckedChanged(object sender, EventArgs e)
        {
            if (SwitchOn_radDefinedByItemCode_CheckedChanged)
            {
                if (radDefinedByItemCode.Checked)
                {
                    atc_listFromItem.SelectFields =
                        new string[] { "item_code", "trade_name" };
                    atc_listFromItem.OrderFields =
                        new string[] { "item_code" };
                    atc_listFromItem.ConditionFields =
                        new string[] { "item_code" };
                    atc_listFromItem.ColumnHeaders =
                        new string[] { "รหัสสินค้า", "ชื่อทางการค้า" };
                    atc_listFromItem.ColumnsFillWeight =
                        new float[] { 35f, 65f };
                    atc_listFromItem.TextBoxBackColor = Color.MediumBlue;
                    // The box colour is read back from the list, so the text box and the list show
                    // the same colour.
                    atcFromItem.BackColor = atc_listFromItem.TextBoxBackColor;
                    atcFromItem.CharacterCasing = CharacterCasing.Upper;

                    atc_listToItem.SelectFields =
                        new string[] { "item_code", "trade_name" };
                    atc_listToItem.OrderFields =
                        new string[] { "item_code" };
                    atc_listToItem.ConditionFields =
                        new string[] { "item_code" };
                    atc_listToItem.ColumnHeaders =
                        new string[] { "รหัสสินค้า", "ชื่อทางการค้า" };
                    atc_listToItem.ColumnsFillWeight =
                        new float[] { 35f, 65f };
                    atc_listToItem.TextBoxBackColor = Color.MediumBlue;
                    atcToItem.BackColor = atc_listToItem.TextBoxBackColor;
                    atcToItem.CharacterCasing = CharacterCasing.Upper;
                    
                    // The previous selection belonged to the other field, so both ends are reset
                    // to the full range.
                    atc_listFromItem.GotoFirstRow();
                    atc_listToItem.GotoLastRow();

                    atcFromItem.Focus();
                    atcFromItem.SelectAll();

                    DTO_Sys_ComSetting sys_comsetting
                        = new DTO_Sys_ComSetting();
                    sys_comsetting.Connection = NewDbConnection();
                    sys_comsetting.dbOpen();
                    sys_comsetting.SetComSetting(
                        APP_Config.ClientId, ComSetting.RUI_DefinedBy, "ItemCode");
                    sys_comsetting.dbClose();


                }
            }
        }

        /// <summary>
        /// Mirrors SwitchOn_radDefinedByItemCode_CheckedChanged for the trade name radio.
        /// </summary>
        private bool SwitchOn_radDefinedByTradeName_CheckedChanged = false;
        /// <summary>
        /// Mirror of radDefinedByItemCode_CheckedChanged for trade name mode. It switches to
        /// trade_name first, firebrick, normal casing and 65/35 weights, then saves "TradeName",
        /// which the Shown handler treats as the non-item-code case.
        /// </summary>
        private void radDefinedByTradeName_CheckedChanged(object sender, EventArgs e)
        {
            if (SwitchOn_radDefinedByTradeName_CheckedChanged)
            {
                if (radDefinedByTradeName.Checked)
                {
                    atc_listFromItem.SelectFields =
                        new string[] { "trade_name", "item_code" };
                    atc_listFromItem.OrderFields =
                        new string[] { "trade_name" };
                    atc_listFromItem.ConditionFields =
                        new string[] { "trade_name" };
                    atc_listFromItem.ColumnHeaders =
                        new string[] { "ชื่อทางการค้า", "รหัสสินค้า" };
                    atc_listFromItem.ColumnsFillWeight =
                        new float[] { 65f, 35f };
                    atc_listFromItem.TextBoxBackColor = Color.Firebrick;
                    atcFromItem.BackColor = atc_listFromItem.TextBoxBackColor;
                    atcFromItem.CharacterCasing = CharacterCasing.Normal;

                    atc_listToItem.SelectFields =
                        new string[] { "trade_name", "item_code" };
                    atc_listToItem.OrderFields =
                        new string[] { "trade_name" };
                    atc_listToItem.ConditionFields =
                        new string[] { "trade_name" };
                    atc_listToItem.ColumnHeaders =
                        new string[] { "ชื่อทางการค้า", "รหัสสินค้า" };
                    atc_listToItem.ColumnsFillWeight =
                        new float[] { 65f, 35f };
                    atc_listToItem.TextBoxBackColor = Color.Firebrick;
                    atcToItem.BackColor = atc_listToItem.TextBoxBackColor;
                    atcToItem.CharacterCasing = CharacterCasing.Normal;
                    
                    atc_listFromItem.GotoFirstRow();
                    atc_listToItem.GotoLastRow();

                    atcFromItem.Focus();
                    atcFromItem.SelectAll();

                    DTO_Sys_ComSetting sys_comsetting
                        = new DTO_Sys_ComSetting();
                    sys_comsetting.Connection = NewDbConnection();
                    sys_comsetting.dbOpen();
                    sys_comsetting.SetComSetting(
                        APP_Config.ClientId, ComSetting.RUI_DefinedBy, "TradeName");
                    sys_comsetting.dbClose();
                }
            }
        }


        private bool SwitchOn_cbxSearchFromFirstChar_CheckedChanged = false;
        /// <summary>
        /// Applies the checkbox to both lists together so From and To search alike, then saves it
        /// as a boolean setting for this client.
        /// </summary>
        private void cbxSearchFromFirstChar_CheckedChanged(object sender, EventArgs e)
        {
            if (SwitchOn_cbxSearchFromFirstChar_CheckedChanged)
            {
                atc_listFromItem.SearchFromFirstChar = cbxSearchFromFirstChar.Checked;
                atc_listToItem.SearchFromFirstChar = cbxSearchFromFirstChar.Checked;

                DTO_Sys_ComSetting sys_comsetting = new DTO_Sys_ComSetting();
                sys_comsetting.Connection = NewDbConnection();
                sys_comsetting.dbOpen();
                sys_comsetting.SetComSetting(
                    APP_Config.ClientId, ComSetting.RUI_SearchFromFirstChar, 
                    cbxSearchFromFirstChar.Checked);
                sys_comsetting.dbClose();
            }
        }

        /// <summary>
        /// Enter only moves focus from the From box to the To box; it doesn't pick a list row or
        /// run the report.
        /// </summary>
        private void atcFromItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                atcToItem.Focus();
            }
        }

        private void atcToItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btShowReport.Focus();
            }
        }

        #region "-----RAD1-RAD5-----"
        /// <summary>
        /// Daily: the 1st of this month to today. Weekly: Monday of this week minus 21 days, giving
        /// 4 weeks including the current one. Monthly: the 1st of this month minus 2 months, giving
        /// 3 months. Example: Thursday 17 April, Daily gives 1 to 17 April; Weekly gives Monday 14
        /// April minus 21 days, so 24 March. The To date is set to today in every case.
        /// </summary>
        private void rad1_CheckedChanged(object sender, EventArgs e)
        {
            if (rad1.Checked)
            {
                DateTime dtToday = DateTime.Now.Date;
                switch(dateRangeType)
                {
                    case DateRangeType.Daily:
                        dtpFromDate.Value = dtToday.AddDays(dtToday.Day * -1 + 1);
                        break;
                    case DateRangeType.Weekly:
                        DateTime firstDateThisWeek = get_firstdate_of_week(dtToday);
                        dtpFromDate.Value = firstDateThisWeek.AddDays(-21);
                        break;
                    case DateRangeType.Monthly:
                        DateTime firstDateThisMonth = get_firstdate_of_month(dtToday);
                        dtpFromDate.Value = firstDateThisMonth.AddMonths(-2);
                        break;
                }
                dtpToDate.Value = dtToday;
            }
        }

        /// <summary>
        /// Daily covers the whole previous month. Weekly goes back 84 days (12 weeks) from this
        /// Monday, so 13 weeks. Monthly goes back 5 months from the 1st, so 6 months.
        /// </summary>
        private void rad2_CheckedChanged(object sender, EventArgs e)
        {
            if (rad2.Checked)
            {
                DateTime dtToday = DateTime.Now.Date;

                switch(dateRangeType)
                {
                    case DateRangeType.Daily:
                        // Subtracting Day days gives the last day of the previous month, for
                        // example 17 March becomes 28 or 29 February. The From date is then taken
                        // from that To value, so this line must come first.
                        dtpToDate.Value = dtToday.AddDays(dtToday.Day * -1);
                        dtpFromDate.Value = (dtpToDate.Value).AddDays(dtpToDate.Value.Day * -1 + 1);
                        break;
                    case DateRangeType.Weekly:
                        DateTime firstDateThisWeek = get_firstdate_of_week(dtToday);
                        dtpFromDate.Value = firstDateThisWeek.AddDays(-84);
                        dtpToDate.Value = dtToday;
                        break;
                    case DateRangeType.Monthly:
                        DateTime firstDateThisMonth = get_firstdate_of_month(dtToday);
                        dtpFromDate.Value = firstDateThisMonth.AddMonths(-5);
                        dtpToDate.Value = dtToday;
                        break;
                }
            }
        }

        /// <summary>
        /// Daily: 6 days back, so 7 days including today. Weekly: 175 days, 25 weeks before this
        /// Monday, so 26 weeks. Monthly: 11 months before the 1st, so 12 months.
        /// </summary>
        private void rad3_CheckedChanged(object sender, EventArgs e)
        {
            if (rad3.Checked)
            {
                DateTime dtToday = DateTime.Now.Date;

                switch (dateRangeType)
                {
                    case DateRangeType.Daily:
                        dtpFromDate.Value = dtToday.AddDays(-6);
                        break;
                    case DateRangeType.Weekly:
                        DateTime firstDateThisWeek = get_firstdate_of_week(dtToday);
                        dtpFromDate.Value = firstDateThisWeek.AddDays(-175);
                        break;
                    case DateRangeType.Monthly:
                        DateTime firstDateThisMonth = get_firstdate_of_month(dtToday);
                        dtpFromDate.Value = firstDateThisMonth.AddMonths(-11);
                        break;
                }
                dtpToDate.Value = dtToday;
            }
        }

        /// <summary>
        /// Daily: 13 days back, so 14 days. Weekly: 266 days, 38 weeks before this Monday, so 39
        /// weeks. Monthly: 23 months before the 1st, so 24 months.
        /// </summary>
        private void rad4_CheckedChanged(object sender, EventArgs e)
        {
            if (rad4.Checked)
            {
                DateTime dtToday = DateTime.Now.Date;

                switch (dateRangeType)
                {
                    case DateRangeType.Daily:
                        dtpFromDate.Value = dtToday.AddDays(-13);
                        break;
                    case DateRangeType.Weekly:
                        DateTime firstDateThisWeek = get_firstdate_of_week(dtToday);
                        dtpFromDate.Value = firstDateThisWeek.AddDays(-266);
                        break;
                    case DateRangeType.Monthly:
                        DateTime firstDateThisMonth = get_firstdate_of_month(dtToday);
                        dtpFromDate.Value = firstDateThisMonth.AddMonths(-23);
                        break;
                }
                dtpToDate.Value = dtToday;
            }
        }

        /// <summary>
        /// Daily: 29 days back, so 30 days. Weekly: 357 days, 51 weeks before this Monday, so 52
        /// weeks. Monthly: 35 months before the 1st, so 36 months.
        /// </summary>
        private void rad5_CheckedChanged(object sender, EventArgs e)
        {
            if (rad5.Checked)
            {
                DateTime dtToday = DateTime.Now.Date;

                switch (dateRangeType)
                {
                    case DateRangeType.Daily:
                        dtpFromDate.Value = dtToday.AddDays(-29);
                        break;
                    case DateRangeType.Weekly:
                        DateTime firstDateThisWeek = get_firstdate_of_week(dtToday);
                        dtpFromDate.Value = firstDateThisWeek.AddDays(-357);
                        break;
                    case DateRangeType.Monthly:
                        DateTime firstDateThisMonth = get_firstdate_of_month(dtToday);
                        dtpFromDate.Value = firstDateThisMonth.AddMonths(-35);
                        break;
                }
                dtpToDate.Value = dtToday;
            }
        }

        #endregion

        /// <summary>
        /// Each click opens a new ReportView with Show, so this form stays open for further runs
        /// with other settings.
        /// </summary>
        private void btShowReport_Click(object sender, EventArgs e)
        {

            ReportView r = new ReportView(ProgramItemId);
            r.FromDateTime = dtpFromDate.Value;
            r.ToDateTime = dtpToDate.Value;
            // Only the pair matching the current mode is filled; the box text goes over as typed.
            if (radDefinedByItemCode.Checked)
            {
                r.FromItemCode = atcFromItem.Text;
                r.ToItemCode = atcToItem.Text;
            }
            else
            {
                r.FromTradeName = atcFromItem.Text;
                r.ToTradeName = atcToItem.Text;
            }
            r.ShowProfit = cbxShowProfit.Checked ;
            // Trade name order applies only when the sort selector is enabled and radSort2 is
            // checked; in every other case the report is ordered by item code.
            r.ReportOrderBy = isShowSortSelector ? 
                radSort2.Checked ? OrderBy.TradeName : OrderBy.ItemCode : OrderBy.ItemCode;
            r.Show();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// When set to true, radSort1 is checked so item code is the default; when false, both sort
        /// radios are cleared and the Shown handler disables gbxSort.
        /// </summary>
        public bool IsShowSortSelector
        {
            get { return isShowSortSelector; }
            set 
            {
                isShowSortSelector = value;
                if (value)
                {
                    radSort1.Checked = true;
                }
                else
                {
                    radSort1.Checked = false;
                    radSort2.Checked = false;
                }
            }
        }

        /// <summary>
        /// Defaults to true, so the sort selector is enabled unless the caller turns it off.
        /// </summary>
        private bool isShowSortSelector = true;


    }
}
