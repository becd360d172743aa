/*
 * Collects the parameters for one report and opens it in a ReportView window: a checklist of ids
 * of one kind of record, a from/to date range and a show-profit flag. When the form is shown, the
 * report's ProgramItemId is looked up through DTO_Sys_ReportItem to decide which kind of list
 * fills the grid and whether ranges are daily, weekly or monthly. That range type is kept in a
 * field and drives both the five radio captions and the dates each radio handler writes into the
 * two pickers. Each list is built by two calls: a set_* method that rebuilds the three grid
 * columns, then a reload_* method that fills rows from its own DTO connection. Grid checkbox
 * events and the select-all and select-none buttons switch btShowReport on and off as rows are
 * ticked and unticked. btShowReport_Click packs the ticked ids, the dates and the flag into a new
 * ReportView.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace BradeLix
{
    public partial class RUI_DateRange_CheckList : RUI_BASE
    {
        /// <summary>
        /// Daily is only the value held until the Shown handler reads the report's real type. Every
        /// rad handler and set_date_range_label switch on this field, so it must be assigned before
        /// either of them runs.
        /// </summary>
        private DateRangeType dateRangeType = DateRangeType.Daily;



        public RUI_DateRange_CheckList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The lookups below use ProgramItemId, so it has to hold the report's id before the form
        /// is shown.
        /// </summary>
        private void RUI_DateRange_CheckList_Shown(object sender, EventArgs e)
        {
            // Two separate connections are opened here and kept open until the end of the handler;
            // the reload_* methods open their own connections in the meantime.
            DTO_Sys_ReportItem dtoRI = new DTO_Sys_ReportItem();
            dtoRI.Connection = NewDbConnection();
            dtoRI.dbOpen();

            DTO_Sys_ProgItemAuth dtoPIA = new DTO_Sys_ProgItemAuth();
            dtoPIA.Connection = NewDbConnection();
            dtoPIA.dbOpen();

            //ตั้งค่าสำหรับ CheckList Title ให้ถูกต้อง
            CheckListType cType = dtoRI.GetCheckListType(ProgramItemId);
            // Read here, before the radio captions are set and rad1 is checked further down,
            // because both of those switch on dateRangeType.
            dateRangeType = dtoRI.GetDateRangeType(ProgramItemId);

            // Each case rebuilds the columns first and then loads the rows. The order matters
            // because the reload methods write cells by the column names that set_dgv_checklist
            // creates. A type matching no case leaves the grid unbuilt and the title showing the
            // designer's placeholder text.
            switch (cType)
            {
                case CheckListType.ItemType:
                    //หมวดสินค้า
                    lbListTitle.Text = "เลือกหมวดสินค้าที่ต้องการแสดงในรายงาน";
                    set_dgv_checklist_itemtype();
                    reload_dgv_checklist_itemtype();
                    break;
                case CheckListType.Customer: 
                    //ลูกค้า
                    lbListTitle.Text = "เลือกลูกค้าที่ต้องการแสดงในรายงาน";
                    set_dgv_checklist_customers();
                    reload_dgv_checklist_customers();
                    break;
                case CheckListType.CustomerType:
                    //ประเภทลูกค้า
                    lbListTitle.Text = "เลือกประเภทลูกค้าที่ต้องการแสดงในรายงาน";
                    set_dgv_checklist_customertype();
                    reload_dgv_checklist_customertype();
                    break;
                case CheckListType.Unit:
                    //หน่วยนับสินค้า
                    lbListTitle.Text = "เลือกหน่วยนับที่ต้องการแสดงในรายงาน";
                    set_dgv_checklist_unit();
                    reload_dgv_checklist_unit();
                    break;
                case CheckListType.Vendor:
                    //ตัวแทนขาย
                    lbListTitle.Text = "เลือกผู้ขายที่ต้องการแสดงในรายงาน";
                    set_dgv_checklist_vendors();
                    reload_dgv_checklist_vendors();
                    break;
                case CheckListType.User:
                    // ผู้ใช้
                    lbListTitle.Text = "เลือกผู้ใช้ที่ต้องการแสดงในรายงาน";
                    set_dgv_checklist_users();
                    reload_dgv_checklist_users();
                    break;
            }

            //เลือกทั้งหมดทีแรก
            for (int i = 0; i < dgvCheckList.Rows.Count; i++)
            {
                // Every row starts ticked, so make_selected_items_array returns an empty array
                // unless the user unticks something. Each assignment also raises CellValueChanged.
                dgvCheckList["selected", i].Value = true;
            }
            // With no rows the button is left in whatever state it already had.
            if (dgvCheckList.Rows.Count > 0)
            {
                btShowReport.Enabled = true;
            }

            //ตั้งชื่อของ Date Range Desc
            set_date_range_label();

            //กำหนด วันที่
            rad1.Checked = true;

            //กำหนด visibility ของ cbxShowProfit
            if (dtoRI.IsContainProfit(ProgramItemId))
            {
                // บอกว่ารายงานต้องการแสดงกำไร
                // ต้องดูด้วยว่า user ได้รับอนุญาตให้ดูข้อมูลกำไรได้หรือไม่
                if (dtoPIA.IsProgramAuthorized(APP_Config.UserId, "ALLOW_SHOW_PROFIT"))
                    cbxShowProfit.Enabled = true;
                else
                    cbxShowProfit.Enabled = false;
            }
            else
            {
                // Reports that carry no profit figures hide the checkbox. For reports that do, the
                // box stays visible and is enabled only when the user holds the ALLOW_SHOW_PROFIT
                // right. Nothing here ticks it, so a hidden or disabled box leaves ShowProfit
                // false when the report is opened.
                cbxShowProfit.Visible = false;
            }

            

            //ปิดการเชื่อมต่อ
            dtoPIA.dbClose();
            // By this point rad1 has been checked, which runs rad1_CheckedChanged and fills both
            // pickers. The connections are closed last because the profit check above still uses
            // them.
            dtoRI.dbClose();

            btShowReport.Focus();
        }

        #region dateRangeType methods

        /// <summary>
        /// Gives the five radios their captions for the current dateRangeType; each caption matches
        /// the range the rad handler of the same number computes for that type. For any other value
        /// the switch sets nothing, and the radios keep their empty designer text.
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
        #endregion

        #region dgv & List methods

        /// <summary>
        /// Rebuilds the grid from scratch with three columns named selected, id and desc. Every
        /// other method reads and writes cells by these names, and the set_* wrappers set headers
        /// by index 1 and 2. The add order below must therefore stay checkbox, id, description.
        /// </summary>
        private void set_dgv_checklist()
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
            dgvHelper.RemoveAllColumns(ref dgvCheckList);
            dgvHelper.SetDefaultPropertiesType1(ref dgvCheckList);

            DataGridViewCheckBoxColumn c1 = dgvHelper.CreateDgvCheckBoxColumn("selected", "", "");
            // Relative weights of 30:90:180 give the description column six times the checkbox
            // column's share of the width when columns are in fill mode.
            c1.FillWeight = 30;
            c1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            c1.CellTemplate = new DataGridViewCheckBoxCell();

            DataGridViewTextBoxColumn c2 = dgvHelper.CreateDgvTextBoxColumn("id", "", "");
            // Only the checkbox column is editable; ids and names are read-only.
            c2.ReadOnly = true;
            c2.FillWeight = 90;

            DataGridViewTextBoxColumn c3 = dgvHelper.CreateDgvTextBoxColumn("desc", "", "");
            c3.ReadOnly = true;
            c3.FillWeight = 180;

            dgvCheckList.Columns.Add(c1);
            dgvCheckList.Columns.Add(c2);
            dgvCheckList.Columns.Add(c3);
        }

        private void set_dgv_checklist_customers()
        {
            set_dgv_checklist();
            dgvCheckList.Columns[1].HeaderText = "รหัสลูกค้า";
            dgvCheckList.Columns[2].HeaderText = "ชื่อลูกค้า";
        }
        /// <summary>
        /// Loads every customer id in id order, then fetches each display name with a separate
        /// GetProperName call on the same open connection, so dbClose must stay after the loop.
        /// Unlike most of the other reload methods, it does not tick the rows; the Shown handler
        /// does that.
        /// </summary>
        private void reload_dgv_checklist_customers()
        {
            dgvCheckList.Rows.Clear();

            //อ่านรายชื่อลูกค้าขึ้นไป
            DTO_Customer dtoC = new DTO_Customer();
            dtoC.Connection = NewDbConnection();

            dtoC.dbOpen();

            string[] fields = new string[] { "customer_id" };
            string[] sort_fields = new string[] { "customer_id" };

            DataTable dt = dtoC.GetDataTable(fields, "", sort_fields);

            if (dt.Rows.Count > 0)
            {
                int c = -1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Rows.Add returns the index of the new row, which the next two lines use to
                    // address its cells.
                    c = dgvCheckList.Rows.Add();

                    dgvCheckList["id", c].Value = dt.Rows[i]["customer_id"].ToString();
                    dgvCheckList["desc", c].Value = dtoC.GetProperName(dt.Rows[i]["customer_id"].ToString());
                }
            }

            dtoC.dbClose();
        }

        private void set_dgv_checklist_vendors()
        {
            set_dgv_checklist();
            dgvCheckList.Columns[1].HeaderText = "รหัสผู้ขาย";
            dgvCheckList.Columns[2].HeaderText = "ชื่อผู้ขาย";
        }

        /// <summary>
        /// Follows the same pattern as the customer list, keyed on vendor_id with one GetProperName
        /// call per row, and it likewise leaves the rows unticked.
        /// </summary>
        private void reload_dgv_checklist_vendors()
        {
            dgvCheckList.Rows.Clear();

            //อ่านรายชื่อผู้ขายขึ้นไป
            DTO_Vendor dtoV = new DTO_Vendor();
            dtoV.Connection = NewDbConnection();

            dtoV.dbOpen();

            string[] fields = new string[] { "vendor_id" };
            string[] sort_fields = new string[] { "vendor_id" };

            DataTable dt = dtoV.GetDataTable(fields, "", sort_fields);

            if (dt.Rows.Count > 0)
            {
                int c = -1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    c = dgvCheckList.Rows.Add();

                    dgvCheckList["id", c].Value = dt.Rows[i]["vendor_id"].ToString();
                    dgvCheckList["desc", c].Value = dtoV.GetProperName(dt.Rows[i]["vendor_id"].ToString());
                }
            }

            dtoV.dbClose();

        }

        private void set_dgv_checklist_users()
        {
            set_dgv_checklist();
            dgvCheckList.Columns[1].HeaderText = "รหัสผู้ใช้";
            dgvCheckList.Columns[2].HeaderText = "ชื่อผู้ใช้";
        }

        private void reload_dgv_checklist_users()
        {
            dgvCheckList.Rows.Clear();

            //อ่านรายชื่อผู้ใช้ขึ้นไป
            DTO_User dtoU = new DTO_User();
            dtoU.Connection = NewDbConnection();

            dtoU.dbOpen();

            // First and last names come back in the same query, so no second lookup per row is
            // needed here.
            string[] fields = new string[] { "user_id", "first_name", "last_name" };
            string[] sort_fields = new string[] { "user_id" };

            DataTable dt = dtoU.GetDataTable(fields, "", sort_fields);

            if (dt.Rows.Count > 0)
            {
                int c = -1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    c = dgvCheckList.Rows.Add();

                    string proper_name = string.Empty;
                    string t1 = dt.Rows[i]["first_name"].ToString();
                    string t2 = dt.Rows[i]["last_name"].ToString();
                    proper_name += t1;
                    // Adds the separating space only when both parts are present. First name A and
                    // last name B give "A B", while an empty last name gives just "A" with no
                    // trailing space.
                    proper_name += (t1 != string.Empty && t2 != string.Empty) ? " " : "";
                    proper_name += t2;

                    dgvCheckList["id", c].Value = dt.Rows[i]["user_id"].ToString();
                    dgvCheckList["desc", c].Value = proper_name;
                }
            }

            dtoU.dbClose();

            // Ticks every loaded row, so this list arrives fully selected even before the Shown
            // handler ticks the rows again.
            for (int i = 0; i < dgvCheckList.Rows.Count; i++)
            {
                dgvCheckList.Rows[i].Cells["selected"].Value = true;
            }

        }

        private void set_dgv_checklist_itemtype()
        {
            set_dgv_checklist();
            dgvCheckList.Columns[1].HeaderText = "รหัส";
            dgvCheckList.Columns[2].HeaderText = "หมวดสินค้า";
        }

        private void reload_dgv_checklist_itemtype()
        {
            dgvCheckList.Rows.Clear();

            DTO_ItemType dtoIT = new DTO_ItemType();
            dtoIT.Connection = NewDbConnection();

            dtoIT.dbOpen();

            // Item types come with their descriptions straight from the query, ordered by
            // item_type and with no row filter.
            DataTable dt = dtoIT.GetDataTable(
                                    new string[] { "item_type", "item_type_desc" },
                                    "",
                                    new string[] { "item_type" }
                                );
            if (dt.Rows.Count > 0)
            {
                int c = -1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    c = dgvCheckList.Rows.Add();

                    dgvCheckList["id", c].Value = dt.Rows[i]["item_type"].ToString();
                    dgvCheckList["desc", c].Value = dt.Rows[i]["item_type_desc"].ToString();
                }

            }

            dtoIT.dbClose();

            for (int i = 0; i < dgvCheckList.Rows.Count; i++)
            {
                dgvCheckList.Rows[i].Cells["selected"].Value = true;
            }

        }

        private void set_dgv_checklist_customertype()
        {
            set_dgv_checklist();
            dgvCheckList.Columns[1].HeaderText = "รหัส";
            dgvCheckList.Columns[2].HeaderText = "ประเภทลูกค้า";
        }

        private void reload_dgv_checklist_customertype()
        {
            dgvCheckList.Rows.Clear();

            DTO_CustomerType dtoTT = new DTO_CustomerType();
            dtoTT.Connection = NewDbConnection();

            dtoTT.dbOpen();

            // The filter leaves out customer types whose is_suppress flag is set, so those types
            // never appear in the list.
            DataTable dt = dtoTT.GetDataTable(
                                    new string[] { "customer_type", "customer_type_name" },
                                    "NOT is_suppress",// is_suppress = false
                                    new string[] { "customer_type" }
                                );

            if (dt.Rows.Count > 0)
            {
                int c = -1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    c = dgvCheckList.Rows.Add();

                    dgvCheckList["id", c].Value = dt.Rows[i]["customer_type"].ToString();
                    dgvCheckList["desc", c].Value = dt.Rows[i]["customer_type_name"].ToString();
                }

            }

            dtoTT.dbClose();

            for (int i = 0; i < dgvCheckList.Rows.Count; i++)
            {
                dgvCheckList.Rows[i].Cells["selected"].Value = true;
            }
        }

        private void set_dgv_checklist_unit()
        {
            set_dgv_checklist();
            dgvCheckList.Columns[1].HeaderText = "รหัส";
            dgvCheckList.Columns[2].HeaderText = "หน่วยนับ";
        }

        private void reload_dgv_checklist_unit()
        {
            dgvCheckList.Rows.Clear();

            DTO_Unit dtoIT = new DTO_Unit();
            dtoIT.Connection = NewDbConnection();

            dtoIT.dbOpen();

            // Applies the same is_suppress filter as the customer-type list, so suppressed units
            // are not listed.
            DataTable dt = dtoIT.GetDataTable(
                                    new string[] { "unit_id", "unit_desc_local" },
                                    "NOT is_suppress",
                                    new string[] { "unit_id" }
                                );
            if (dt.Rows.Count > 0)
            {
                int c = -1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    c = dgvCheckList.Rows.Add();

                    dgvCheckList["id", c].Value = dt.Rows[i]["unit_id"].ToString();
                    dgvCheckList["desc", c].Value = dt.Rows[i]["unit_desc_local"].ToString();
                }
            }

            dtoIT.dbClose();

            for (int i = 0; i < dgvCheckList.Rows.Count; i++)
            {
                dgvCheckList.Rows[i].Cells["selected"].Value = true;
            }
        }


        /// <summary>
        /// Enables btShowReport when at least one row is ticked and disables it otherwise, stopping
        /// at the first ticked row it finds. Convert.ToBoolean turns a null cell value into false,
        /// so a row whose checkbox was never set counts as unticked.
        /// </summary>
        private void test_show_report_button()
        {
            bool selected = false;

            int i = 0;
            while (i < dgvCheckList.Rows.Count)
            {
                if (Convert.ToBoolean(dgvCheckList.Rows[i].Cells["selected"].Value) == true)
                {
                    selected = true;
                    break;
                }
                i++;
            }

            if (selected) btShowReport.Enabled = true; else btShowReport.Enabled = false;
        }

        /// <summary>
        /// Returns the ids of the ticked rows in grid order, growing the array by one for each hit.
        /// When every row is ticked it returns an empty array instead. For example, with 5 rows and
        /// 3 ticked the result holds those 3 ids, and with all 5 ticked it is empty. With none
        /// ticked the result is also empty; the checkbox handlers disable btShowReport in that
        /// state.
        /// </summary>
        private string[] make_selected_items_array()
        {
            string[] arr = new string[] { };

            for (int i = 0; i < dgvCheckList.Rows.Count; i++)
            {
                if (Convert.ToBoolean(dgvCheckList["selected", i].Value) == true)
                {
                    int c = arr.Length;
                    Array.Resize<string>(ref arr, c + 1);
                    arr[c] = dgvCheckList["id", i].Value.ToString();
                }
            }


            //เป็นการเลือกทั้งหมด ให้ arr มีค่า เป็นศูนย์ (ใส่ ‘’ ทั้งหมดเพราะ select all)
            //เชื่อมโยงต่อที่คริสตัลรีพอร์ตเพราะจะดูว่า selectionformula เป็น True หรือ ไม่ ถ้าค่า arr เป็น ศูนย์ คือ เลือกทั้งหมด
            if (arr.Length == dgvCheckList.Rows.Count) return new string[] { }; else return arr;
        }

        #endregion

        #region DateRange Helper methods

        /// <summary>
        /// Steps back to the Monday of the same week and keeps the time part, so weeks run Monday
        /// to Sunday. A Thursday moves back 3 days and a Sunday back 6. Every DayOfWeek value has a
        /// case, so the default DateTime first stored in d is always replaced.
        /// </summary>
        private DateTime get_firstdate_of_week(DateTime date)
        {
            DateTime d = new DateTime();

            switch (date.DayOfWeek)
            {
                case DayOfWeek.Monday:
                    d = date;
                    break;
                case DayOfWeek.Tuesday:
                    d = date.AddDays(-1);
                    break;
                case DayOfWeek.Wednesday:
                    d = date.AddDays(-2);
                    break;
                case DayOfWeek.Thursday:
                    d = date.AddDays(-3);
                    break;
                case DayOfWeek.Friday:
                    d = date.AddDays(-4);
                    break;
                case DayOfWeek.Saturday:
                    d = date.AddDays(-5);
                    break;
                case DayOfWeek.Sunday:
                    d = date.AddDays(-6);
                    break;
            }

            return d;
        }

        /// <summary>
        /// Moves back Day minus 1 days to reach the 1st of the same month; on the 17th it adds -16.
        /// The time of day is kept.
        /// </summary>
        private DateTime get_firstdate_of_month(DateTime date)
        {
            DateTime d = date.AddDays((date.Day * -1) + 1); //กลับไปก่อนหน้าวันนี้กี่วัน แล้วบวก 1 วัน

            return d;
        }
        #endregion

        #region Radio button click on Date Range Panel

        /// <summary>
        /// CheckedChanged fires on both check and uncheck, so each rad handler acts only when its
        /// own radio becomes checked. For Daily the start is the 1st of the current month, and for
        /// every type the end is today.
        /// </summary>
        private void rad1_CheckedChanged(object sender, EventArgs e)
        {
            if (rad1.Checked)
            {
                // Date strips the time of day, so every value these handlers write into the
                // pickers is at midnight.
                DateTime date = DateTime.Now.Date;

                switch (dateRangeType)
                {
                    case DateRangeType.Daily:
                        // เป็นรายงานแบบวัน

                        dtpFromDate.Value = date.AddDays((date.Day * -1) + 1);//เดือนนี้
                        break;

                    case DateRangeType.Weekly:
                        //เป็นรายงานแบบสัปดาห์
                        DateTime date2 = get_firstdate_of_week(date);
                        // Monday of this week minus 21 days covers the current partial week plus
                        // the three full weeks before it, the four weeks named in the caption.
                        dtpFromDate.Value = date2.AddDays(-21);//กลับไป 3 สัปดาห์ (21 วัน)

                        break;

                    case DateRangeType.Monthly:
                        //เป็นรายงานแบบเดือน
                        DateTime date3 = get_firstdate_of_month(date);
                        // The 1st of the month two months back, which together with the current
                        // month spans three calendar months.
                        dtpFromDate.Value = date3.AddMonths(-2);//กลับไป 3 เดือน 

                        break;
                }

                dtpToDate.Value = date; //วันนี้

            }
        }

        private void rad2_CheckedChanged(object sender, EventArgs e)
        {
            if (rad2.Checked)
            {
                DateTime date = DateTime.Now.Date;

                switch (dateRangeType)
                {
                    case DateRangeType.Daily:
                        // เป็นรายงานแบบ วัน
                        dtpToDate.Value = date.AddDays(date.Day * -1);//สิ้นเดือนที่แล้ว
                        // Builds on the end date set just above, which is today's date minus its
                        // own day number, for example the 17th minus 17 days, giving the last day
                        // of the previous month. Subtracting that day number less one lands on its
                        // 1st; for a 30-day previous month that adds -29. The end is set first
                        // because the start is derived from it.
                        dtpFromDate.Value = dtpToDate.Value.AddDays((dtpToDate.Value.Day * -1) + 1);//ต้นเดือนที่แล้ว

                        break;

                    case DateRangeType.Weekly:
                        //เป็นรายงานแบบสัปดาห์
                        DateTime date2 = get_firstdate_of_week(date);
                        // 84 days is 12 weeks before this week's Monday, which gives 13 weeks
                        // counting the current one.
                        dtpFromDate.Value = date2.AddDays(-84);//สัปดาห์ที่ 12 ย้อนหลัง
                        dtpToDate.Value = date; //วันนี้
                        break;

                    case DateRangeType.Monthly:
                        //เป็นรายงานแบบเดือน
                        DateTime date3 = get_firstdate_of_month(date);
                        // Going back 5 months from this month's 1st spans six calendar months
                        // including the current one.
                        dtpFromDate.Value = date3.AddMonths(-5);//กลับไป 6 เดือน 
                        dtpToDate.Value = date; //วันนี้

                        break;
                }
            }
        }

        /// <summary>
        /// Uses the same scheme as rad1 with longer spans, and each start counts the current day,
        /// week or month as one of the units in the caption. For Daily it goes back 6 days, giving
        /// 7 days in all with today.
        /// </summary>
        private void rad3_CheckedChanged(object sender, EventArgs e)
        {
            if (rad3.Checked)
            {
                DateTime date = DateTime.Now.Date;

                switch (dateRangeType)
                {
                    case DateRangeType.Daily:
                        // เป็นรายงานแบบวัน

                        dtpFromDate.Value = date.AddDays(-6);//7 วันย้อนหลัง
                        break;

                    case DateRangeType.Weekly:
                        //เป็นรายงานแบบสัปดาห์
                        DateTime date2 = get_firstdate_of_week(date);
                        // 175 days is 25 weeks back, which gives 26 weeks with the current one.
                        dtpFromDate.Value = date2.AddDays(-175);//กลับไป 25 สัปดาห์ (6 เดือน)

                        break;

                    case DateRangeType.Monthly:
                        //เป็นรายงานแบบเดือน
                        DateTime date3 = get_firstdate_of_month(date);
                        // Going back 11 months gives twelve months including the current one.
                        dtpFromDate.Value = date3.AddMonths(-11);//กลับไป 11 เดือน (1 ปี)
                        break;
                }

                dtpToDate.Value = date; //วันนี้

            }
        }

        /// <summary>
        /// For Daily it goes back 13 days, giving 14 days counting today.
        /// </summary>
        private void rad4_CheckedChanged(object sender, EventArgs e)
        {
            if (rad4.Checked)
            {
                DateTime date = DateTime.Now.Date;

                switch (dateRangeType)
                {
                    case DateRangeType.Daily:
                        // เป็นรายงานแบบวัน

                        dtpFromDate.Value = date.AddDays(-13);//14 วันย้อนหลัง
                        break;

                    case DateRangeType.Weekly:
                        //เป็นรายงานแบบสัปดาห์
                        DateTime date2 = get_firstdate_of_week(date);
                        // 266 days is 38 weeks back, which gives 39 weeks with the current week.
                        dtpFromDate.Value = date2.AddDays(-266);//กลับไป 38 สัปดาห์ (9 เดือน)
                        break;

                    case DateRangeType.Monthly:
                        //เป็นรายงานแบบเดือน
                        DateTime date3 = get_firstdate_of_month(date);
                        // Going back 23 months gives 24 months, two years, counting this month.
                        dtpFromDate.Value = date3.AddMonths(-23);//กลับไป 23 เดือน (2 ปี)

                        break;
                }

                dtpToDate.Value = date; //วันนี้

            }
        }

        /// <summary>
        /// For Daily it goes back 29 days, giving 30 days counting today.
        /// </summary>
        private void rad5_CheckedChanged(object sender, EventArgs e)
        {
            if (rad5.Checked)
            {
                DateTime date = DateTime.Now.Date;

                switch (dateRangeType)
                {
                    case DateRangeType.Daily:
                        // เป็นรายงานแบบวัน

                        dtpFromDate.Value = date.AddDays(-29);//30 วันย้อนหลัง
                        break;

                    case DateRangeType.Weekly:
                        //เป็นรายงานแบบสัปดาห์
                        DateTime date2 = get_firstdate_of_week(date);
                        // 357 days is 51 weeks back, which gives 52 weeks with the current one.
                        dtpFromDate.Value = date2.AddDays(-357);//กลับไป 51 สัปดาห์ (1 ปี)

                        break;

                    case DateRangeType.Monthly:
                        //เป็นรายงานแบบเดือน
                        DateTime date3 = get_firstdate_of_month(date);
                        // Going back 35 months gives 36 months counting the current one.
                        dtpFromDate.Value = date3.AddMonths(-35);//กลับไป 35 เดือน (3 ปี)

                        break;
                }

                dtpToDate.Value = date; //วันนี้
            }
        }
        #endregion

        #region Event handlers

        /// <summary>
        /// Commits a checkbox click at once. Without this, the DataGridView holds the new state as
        /// an uncommitted edit, and CellValueChanged would not fire until the cell leaves edit
        /// mode.
        /// </summary>
        private void dgvCheckList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            dgvCheckList.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Fires both for user clicks, after the commit above, and for values set in code, such as
        /// the select-all loops. A tick enables the button straight away, while an untick needs a
        /// full scan because other rows may still be ticked.
        /// </summary>
        private void dgvCheckList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            string columnname = dgvCheckList.Columns[e.ColumnIndex].Name;
            if (columnname == "selected")
            {
                // For a two-state checkbox cell, FormattedValue is a bool, and this cast depends
                // on that.
                bool u = (bool)dgvCheckList[e.ColumnIndex, e.RowIndex].FormattedValue;

                if (u == true)
                {
                    btShowReport.Enabled = true;
                }
                else
                {
                    test_show_report_button();
                }

            }
        }

        /// <summary>
        /// Ticks every row, and each assignment also passes through CellValueChanged. With no rows
        /// the button is left as it is.
        /// </summary>
        private void btSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvCheckList.Rows.Count; i++)
            {
                dgvCheckList.Rows[i].Cells["selected"].Value = true;
            }

            if (dgvCheckList.Rows.Count > 0)
            {
                btShowReport.Enabled = true;
            }
        }

        /// <summary>
        /// Unticks every row and then disables the button directly, whatever the row count.
        /// </summary>
        private void btSelectNone_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvCheckList.Rows.Count; i++)
            {
                dgvCheckList.Rows[i].Cells["selected"].Value = false;
            }

            btShowReport.Enabled = false;
        }

        /// <summary>
        /// Opens a new, modeless ReportView on each click, so several report windows can be open at
        /// once while this form stays usable. An empty SelectedIds means every row was ticked, as
        /// built by make_selected_items_array.
        /// </summary>
        private void btShowReport_Click(object sender, EventArgs e)
        {
            //เอา Report View ไปไว้ที่หน้าต่าง ReportResultWindow
            ReportView f = new ReportView(ProgramItemId);

            //จะได้ assign ค่าของตัวแปร Public Variable ได้ก่อนล่วงหน้า
            f.SelectedIds = make_selected_items_array();
            // The rad handlers give the pickers midnight dates, but the user can also edit either
            // picker by hand before this runs.
            f.FromDateTime = dtpFromDate.Value; //op_From
            f.ToDateTime = dtpToDate.Value; //op_To
            f.ShowProfit = cbxShowProfit.Checked;

            //แล้ว Form ข้างล่างนี้จะต้อง Form ข้ามไปใช้ Public Variable ใน Form นี้ให้ได้
            //เป็น Modalless
            f.Show();

        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

    }
}
