/*
 * Report option form: a checklist of customers, vendors, users, item types, customer types or
 * units, plus a date-and-time range, which together define one report. When the form is first
 * shown, the report's catalogue entry (read through ProgramItemId) decides which list fills the
 * grid and which preset ranges the five radio buttons offer. The radio handlers write the date
 * pickers, and the checkbox events keep the report button enabled only while a row is checked.
 * btShowReport_Click gathers the checked ids, the combined date and time bounds and the profit
 * flag into a new ReportView.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BradeLix.Properties;

namespace BradeLix
{
    public partial class RUI_DateTimeRange_CheckList : RUI_BASE
    {
        /// <summary>
        /// Preset family for the radio buttons; it starts as Daily and is replaced in the Shown
        /// handler before any radio handler reads it.
        /// </summary>
        private DateRangeType dateRangeType = DateRangeType.Daily;

        public RUI_DateTimeRange_CheckList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once per showing and builds the whole form state. The order matters: dateRangeType
        /// is read first, then the labels are set, and only then is rad1 checked. That last step
        /// fires rad1_CheckedChanged, which fills both date pickers using the range type just
        /// loaded.
        /// </summary>
        private void RUI_DateTimeRange_CheckList_Shown(object sender, EventArgs e)
        {
            // Two separate data objects, each with its own new connection; both are closed further
            // down once the list, authorisation and profit checks no longer need them.
            DTO_Sys_ReportItem tableRptItem = new DTO_Sys_ReportItem();
            tableRptItem.Connection = NewDbConnection();
            tableRptItem.dbOpen();

            DTO_Sys_ProgItemAuth tableProgItemAuth = new DTO_Sys_ProgItemAuth();
            tableProgItemAuth.Connection = NewDbConnection();
            tableProgItemAuth.dbOpen();   

            //set checklist
            CheckListType checkListType = tableRptItem.GetCheckListType(ProgramItemId);
            dateRangeType = tableRptItem.GetDateRangeType(ProgramItemId);   

            // There is no default branch, so a checklist type not listed here leaves the grid
            // without columns or rows and the title label unchanged.
            switch (checkListType)
            {
                case CheckListType.ItemType:
                    lbListTitle.Text = "เลือกหมวดสินค้าที่ต้องการแสดงในรายงาน";
                    set_dgv_checklist_itemtype();
                    reload_dgv_checklist_itemtype();
                    break;

                case CheckListType.Customer:
                    lbListTitle.Text = "เลือกลูกค้าที่ต้องการแสดงในรายงาน";
                    set_dgv_checklist_customers();
                    reload_dgv_checklist_customers();
                    break;

                case CheckListType.CustomerType:
                    lbListTitle.Text = "เลือกประเภทลูกค้าที่ต้องการแสดงในรายงาน";
                    set_dgv_checklist_customertype();
                    reload_dgv_checklist_customertype();
                    break;

                case CheckListType.Unit:
                    lbListTitle.Text = "เลือกหน่วยนับที่ต้องการแสดงในรายงาน";
                    set_dgv_checklist_unit();
                    reload_dgv_checklist_unit();
                    break;

                case CheckListType.Vendor:
                    lbListTitle.Text = "เลือกผู้ขายที่ต้องการแสดงในรายงาน";
                    set_dgv_checklist_vendors();
                    reload_dgv_checklist_vendors();
                    break;

                case CheckListType.User:
                    lbListTitle.Text = "เลือกผู้ใช้ที่ต้องการแสดงในรายงาน";
                    set_dgv_checklist_users();
                    reload_dgv_checklist_users();
                    break;
            }

            //set default selection in the checklist
            for (int rowIndex = 0; rowIndex < dgvCheckList.Rows.Count; rowIndex++)
            {
                // Starts with every row checked; the customer and vendor loaders do not check rows
                // themselves, so for those lists this loop is the only source of the initial
                // state.
                dgvCheckList["selected", rowIndex].Value = true;
            }
            if (dgvCheckList.Rows.Count > 0)
            {
                btShowReport.Enabled = true;
            }

            //set date range label
            set_date_range_label();

            //set radio check
            rad1.Checked = true;

            //set show profit checkbox / ให้ทำการ โชว์ หรือ ปิดหน่วย check box แสดงกำไร ตามความเหมาะสม 
            if (tableRptItem.IsContainProfit(ProgramItemId))
            {
                // The profit option is shown whenever the report supports profit, but it can be
                // ticked only when the current user holds that permission; a disabled box keeps
                // its Checked value, which is passed on to the report.
                if (tableProgItemAuth.IsProgramAuthorized(APP_Config.UserId, "ALLOW_SHOW_PROFIT")) cbxShowProfit.Enabled = true;
                else cbxShowProfit.Enabled = false;
            }
            else
            {
                // Reports without profit hide the option entirely; its Checked value still goes to
                // ReportView, staying at its designer default unless something else changes it.
                cbxShowProfit.Visible = false;
            }

            //release db object memory
            tableProgItemAuth.dbClose();
            tableRptItem.dbClose();

            //จำวันที่/เวลา ให้เท่ากับเวลาปัจจุบัน
            DateTime nowTime = DateTime.Today;
            var nowYear = nowTime.Year;
            var nowMonth = nowTime.Month;
            var nowDay = nowTime.Day;
            // Only TimeOfDay of these two pickers is used later, so their date part is irrelevant;
            // the default window spans the whole day, 00:00:00 to 23:59:59, and the seconds are
            // kept even though the HH:mm format hides them.
            this.dtpFromTime.Value = new DateTime(nowYear, nowMonth, nowDay, 0, 0, 0);
            this.dtpToTime.Value = new DateTime(nowYear, nowMonth, nowDay, 23, 59, 59);

            //set default focus
            btShowReport.Focus();
        }

        /// <summary>
        /// Writes the captions for the five radio buttons; for any other range type the captions
        /// stay as the designer left them, which is empty.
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

                default:
                    break;
            }
        }

        /// <summary>
        /// Shared grid layout for every list type. The column names selected, id and desc are
        /// looked up by name throughout the class, and the per-type setups rename headers by index
        /// 1 and 2, so the add order below must stay the same.
        /// </summary>
        private void set_dgv_checklist() // ตั้งค่า แบบย่อยได้ก่อน
        {
            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();

            //remove all columns 
            dgvHelper.RemoveAllColumns(ref dgvCheckList);

            //set default properties.
            dgvHelper.SetDefaultPropertiesType1(ref dgvCheckList);

            //create object columns 
            DataGridViewCheckBoxColumn checkBoxClm = dgvHelper.CreateDgvCheckBoxColumn("selected", "", "");

            // Relative fill weights of 30, 90 and 180 give the checkbox, id and description
            // columns a 1:3:6 width ratio when the grid fills its width.
            checkBoxClm.FillWeight = 30;
            checkBoxClm.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            checkBoxClm.CellTemplate = new DataGridViewCheckBoxCell();

            DataGridViewTextBoxColumn textBoxCodeClm = dgvHelper.CreateDgvTextBoxColumn("id", "", "");

            textBoxCodeClm.ReadOnly = true;
            textBoxCodeClm.FillWeight = 90;

            DataGridViewTextBoxColumn textBoxDescClm = dgvHelper.CreateDgvTextBoxColumn("desc", "", "");

            textBoxDescClm.ReadOnly = true;
            textBoxDescClm.FillWeight = 180;

            //Add custom columns in to DataGridView.    
            dgvCheckList.Columns.Add(checkBoxClm);
            dgvCheckList.Columns.Add(textBoxCodeClm);
            dgvCheckList.Columns.Add(textBoxDescClm);
        }

        private void set_dgv_checklist_customers()
        {
            set_dgv_checklist();

            dgvCheckList.Columns[1].HeaderText = "รหัสลูกค้า";
            dgvCheckList.Columns[2].HeaderText = "ชื่อลูกค้า";
        }

        /// <summary>
        /// Clears any existing rows, then adds one row per customer id in id order. The display
        /// name comes from a separate GetProperName call for each row, which means one lookup per
        /// customer.
        /// </summary>
        private void reload_dgv_checklist_customers()
        {
            dgvCheckList.Rows.Clear();

            DTO_Customer tableCustomer = new DTO_Customer();
            tableCustomer.Connection = NewDbConnection();
            tableCustomer.dbOpen();

            //get data from entity
            string[] selFields = { "customer_id" };
            string[] orderbyFields = { "customer_id" };
            DataTable dt = tableCustomer.GetDataTable(selFields, "", orderbyFields);
            if (dt.Rows.Count > 0)
            {
                int rowIndex = -1;
                for(int rowItem = 0; rowItem < dt.Rows.Count; rowItem++)
                {
                    rowIndex = dgvCheckList.Rows.Add();
                    dgvCheckList["id", rowIndex].Value = dt.Rows[rowItem]["customer_id"].ToString();
                    dgvCheckList["desc", rowIndex].Value = tableCustomer.GetProperName(dt.Rows[rowItem]["customer_id"].ToString());
                }
            }

            //release db memory
            tableCustomer.dbClose();
        }

        private void set_dgv_checklist_vendors()
        {
            set_dgv_checklist();

            dgvCheckList.Columns[1].HeaderText = "รหัสผู้ขาย";
            dgvCheckList.Columns[2].HeaderText = "ชื่อผู้ขาย";
        }

        /// <summary>
        /// Same pattern as the customer loader, keyed on vendor_id, with one GetProperName call per
        /// vendor row.
        /// </summary>
        private void reload_dgv_checklist_vendors()
        {
            dgvCheckList.Rows.Clear();

            DTO_Vendor tableVendor = new DTO_Vendor();
            tableVendor.Connection = NewDbConnection();
            tableVendor.dbOpen();

            //get data from entity
            string[] selFields = { "vendor_id" };
            string[] orderbyFields = { "vendor_id" };
            DataTable dt = tableVendor.GetDataTable(selFields, "", orderbyFields);
            if (dt.Rows.Count > 0)
            {
                int rowIndex = -1;
                for (int rowItem = 0; rowItem < dt.Rows.Count; rowItem++)
                {
                    rowIndex = dgvCheckList.Rows.Add();
                    dgvCheckList["id", rowIndex].Value = dt.Rows[rowItem]["vendor_id"].ToString();
                    dgvCheckList["desc", rowIndex].Value = tableVendor.GetProperName(dt.Rows[rowItem]["vendor_id"].ToString());
                }
            }

            //release db memory
            tableVendor.dbClose();
        }

        private void set_dgv_checklist_users()
        {
            set_dgv_checklist();

            dgvCheckList.Columns[1].HeaderText = "รหัสผู้ใช้";
            dgvCheckList.Columns[2].HeaderText = "ชื่อผู้ใช้";
        }

        /// <summary>
        /// Builds each user's label from first and last name, then checks every row.
        /// </summary>
        private void reload_dgv_checklist_users()
        {
            dgvCheckList.Rows.Clear();

            DTO_User tableUser = new DTO_User();
            tableUser.Connection = NewDbConnection();
            tableUser.dbOpen();

            //get data from entity
            string[] selFields = { "user_id", "first_name", "last_name" };
            string[] orderbyFields = { "user_id" };
            DataTable dt = tableUser.GetDataTable(selFields, "", orderbyFields);
            if (dt.Rows.Count > 0)
            {
                int rowIndex = -1;
                for (int rowItem = 0; rowItem < dt.Rows.Count; rowItem++)
                {
                    rowIndex = dgvCheckList.Rows.Add();

                    string userDesc = String.Empty;
                    string firstName = dt.Rows[rowItem]["first_name"].ToString();
                    string lastName = dt.Rows[rowItem]["last_name"].ToString();
                    userDesc = userDesc + firstName;
                    // The separating space appears only when both parts are non-empty; first name
                    // A with an empty last name gives A, not A followed by a space.
                    userDesc = userDesc + (firstName != String.Empty && lastName != String.Empty ? " " : "");
                    userDesc = userDesc + lastName;

                    dgvCheckList["id", rowIndex].Value = dt.Rows[rowItem]["user_id"].ToString();
                    dgvCheckList["desc", rowIndex].Value = userDesc;
                }
            }

            //release db memory
            tableUser.dbClose();

            //set default states
            for (int rowItem = 0; rowItem < dgvCheckList.Rows.Count; rowItem++)
            {
                dgvCheckList.Rows[rowItem].Cells["selected"].Value = true;
            }
        }

        private void set_dgv_checklist_itemtype()
        {
            set_dgv_checklist();

            dgvCheckList.Columns[1].HeaderText = "รหัส";
            dgvCheckList.Columns[2].HeaderText = "หมวดสินค้า";
        }

        /// <summary>
        /// Loads item types with codes and descriptions taken straight from the query, so no
        /// per-row lookup is needed, then checks every row.
        /// </summary>
        private void reload_dgv_checklist_itemtype()
        {
            dgvCheckList.Rows.Clear();

            DTO_ItemType tableType = new DTO_ItemType();
            tableType.Connection = NewDbConnection();
            tableType.dbOpen();

            //get data from entity
            DataTable dt = tableType.GetDataTable(new string[] { "item_type", "item_type_desc" }, "", new string[] { "item_type" });
            if (dt.Rows.Count > 0)
            {
                int rowIndex = -1;
                for (int rowItem = 0; rowItem < dt.Rows.Count; rowItem++)
                {
                    rowIndex = dgvCheckList.Rows.Add();
                    dgvCheckList["id", rowIndex].Value = dt.Rows[rowItem]["item_type"].ToString();
                    dgvCheckList["desc", rowIndex].Value = dt.Rows[rowItem]["item_type_desc"].ToString();
                }
            }

            //release db memory
            tableType.dbClose();

            //set default states
            for (int rowItem = 0; rowItem < dgvCheckList.Rows.Count; rowItem++)
            {
                dgvCheckList.Rows[rowItem].Cells["selected"].Value = true;
            }
        }

        private void set_dgv_checklist_customertype()
        {
            set_dgv_checklist();

            dgvCheckList.Columns[1].HeaderText = "รหัส";
            dgvCheckList.Columns[2].HeaderText = "ประเภทลูกค้า";
        }

        /// <summary>
        /// Like the item type loader, but it passes the condition NOT is_suppress where item types
        /// pass an empty one, and it reads the name from customer_type_name.
        /// </summary>
        private void reload_dgv_checklist_customertype()
        {
            dgvCheckList.Rows.Clear();

            DTO_CustomerType tableType = new DTO_CustomerType();
            tableType.Connection = NewDbConnection();
            tableType.dbOpen();

            //get data from entity
            DataTable dt = tableType.GetDataTable(new string[] { "customer_type", "customer_type_name" }, "NOT is_suppress", new string[] { "customer_type" });
            if (dt.Rows.Count > 0)
            {
                int rowIndex = -1;
                for (int rowItem = 0; rowItem < dt.Rows.Count; rowItem++)
                {
                    rowIndex = dgvCheckList.Rows.Add();
                    dgvCheckList["id", rowIndex].Value = dt.Rows[rowItem]["customer_type"].ToString();
                    dgvCheckList["desc", rowIndex].Value = dt.Rows[rowItem]["customer_type_name"].ToString();
                }
            }

            //release db memory
            tableType.dbClose();

            //set default states
            for (int rowItem = 0; rowItem < dgvCheckList.Rows.Count; rowItem++)
            {
                dgvCheckList.Rows[rowItem].Cells["selected"].Value = true;
            }
        }

        private void set_dgv_checklist_unit()
        {
            set_dgv_checklist();

            dgvCheckList.Columns[1].HeaderText = "รหัส";
            dgvCheckList.Columns[2].HeaderText = "หน่วยนับ";
        }

        /// <summary>
        /// Loads units with the same NOT is_suppress condition and shows the local-language
        /// description.
        /// </summary>
        private void reload_dgv_checklist_unit()
        {
            dgvCheckList.Rows.Clear();

            DTO_Unit tableUnit = new DTO_Unit();
            tableUnit.Connection = NewDbConnection();
            tableUnit.dbOpen();

            //get data from entity
            DataTable dt = tableUnit.GetDataTable(new string[] { "unit_id", "unit_desc_local" }, "NOT is_suppress", new string[] { "unit_id" });
            if (dt.Rows.Count > 0)
            {
                int rowIndex = -1;
                for (int rowItem = 0; rowItem < dt.Rows.Count; rowItem++)
                {
                    rowIndex = dgvCheckList.Rows.Add();
                    dgvCheckList["id", rowIndex].Value = dt.Rows[rowItem]["unit_id"].ToString();
                    dgvCheckList["desc", rowIndex].Value = dt.Rows[rowItem]["unit_desc_local"].ToString();
                }
            }

            //release db memory
            tableUnit.dbClose();

            //set default states
            for (int rowItem = 0; rowItem < dgvCheckList.Rows.Count; rowItem++)
            {
                dgvCheckList.Rows[rowItem].Cells["selected"].Value = true;
            }
        }

        /// <summary>
        /// Enables the report button as soon as any row is checked and stops scanning at the first
        /// one found. Convert.ToBoolean turns a null cell value into false, so a row that was never
        /// set counts as unchecked.
        /// </summary>
        private void test_show_report_button()
        {
            bool selected_flag = false;
            for (int rowIndex = 0; rowIndex < dgvCheckList.Rows.Count; rowIndex++)
            {
                if (Convert.ToBoolean(dgvCheckList.Rows[rowIndex].Cells["selected"].Value))
                {
                    selected_flag = true;
                    break;
                }
            }
            if (selected_flag) btShowReport.Enabled = true;
            else btShowReport.Enabled = false;
        }

        /// <summary>
        /// Collects the ids of checked rows in grid order, growing the array by one element per
        /// hit.
        /// </summary>
        private string[] make_selected_items_array() //ทำ การ เลือก สินค้าเป็น array
        {
            string[] arrSelectedItems = new string[0];
            for (int rowIndex = 0; rowIndex < dgvCheckList.Rows.Count; rowIndex++)
            {
                if (Convert.ToBoolean(dgvCheckList["selected", rowIndex].Value))
                {
                    int arrLength = arrSelectedItems.Length;
                    Array.Resize(ref arrSelectedItems, arrLength + 1);
                    arrSelectedItems[arrLength] = dgvCheckList["id", rowIndex].Value.ToString();
                }
            }

            // When every row is checked the result is an empty array, so an empty result means all
            // rows were chosen, not none; for example, 5 of 5 checked gives an empty array, while
            // 3 of 5 gives three ids. A grid with no rows also yields an empty array.
            if (arrSelectedItems.Length == dgvCheckList.Rows.Count) return new string[0];
            else return arrSelectedItems;
        }

        /// <summary>
        /// Weeks start on Monday: a Thursday steps back 3 days and a Sunday steps back 6. Any time
        /// of day on the input is carried through unchanged.
        /// </summary>
        private DateTime get_firstdate_of_week(DateTime date)
        {
            DateTime firstdate = new DateTime();

            switch (date.DayOfWeek)
            {
                case DayOfWeek.Monday:    firstdate = date;        break;
                case DayOfWeek.Tuesday:   firstdate = date.AddDays(-1); break;
                case DayOfWeek.Wednesday: firstdate = date.AddDays(-2); break;
                case DayOfWeek.Thursday:  firstdate = date.AddDays(-3); break;
                case DayOfWeek.Friday:    firstdate = date.AddDays(-4); break;
                case DayOfWeek.Saturday:  firstdate = date.AddDays(-5); break;
                case DayOfWeek.Sunday:    firstdate = date.AddDays(-6); break;
            }

            return firstdate;
        }

        private DateTime get_firstdate_of_month(DateTime date)
        {
            // Steps back Day minus 1 days, so the 15th moves back 14 days to the 1st, and the 1st
            // stays where it is.
            DateTime firstdate = date.AddDays((date.Day * -1) + 1);

            return firstdate;
        }

        /// <summary>
        /// First preset. Each radio handler acts only on the button that became checked, because
        /// CheckedChanged also fires on the button that lost its check.
        /// </summary>
        private void rad1_CheckedChanged(object sender, EventArgs e)
        {
            if (rad1.Checked)
            {
                DateTime today = DateTime.Now.Date;

                switch (dateRangeType)
                {
                    case DateRangeType.Daily:   
                                // Daily preset: runs from the first day of the current month
                                // through today.
                                dtpFromDate.Value = today.AddDays((today.Day * -1) + 1);
                                break;

                    case DateRangeType.Weekly:  
                                DateTime firstdate = get_firstdate_of_week(today);
                                // Going back 21 days from this week's Monday gives 3 full weeks
                                // plus the current one, which is the 4 weeks in the caption.
                                dtpFromDate.Value = firstdate.AddDays(-21);
                                break;

                    case DateRangeType.Monthly: 
                                DateTime firstdate2 = get_firstdate_of_month(today);
                                // Going back 2 months from the first of this month gives a 3-month
                                // span that includes the current month.
                                dtpFromDate.Value = firstdate2.AddMonths(-2);
                                break;
                }

                dtpToDate.Value = today;
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one sets the end date inside each case, so a range type
        /// outside the three listed leaves both pickers as they were.
        /// </summary>
        private void rad2_CheckedChanged(object sender, EventArgs e)
        {
            if (rad2.Checked)
            {
                DateTime nowtoday = DateTime.Now;
                DateTime today = nowtoday.Date;

                switch (dateRangeType)
                {
                    case DateRangeType.Daily:   
                                // Stepping back Day days lands on the last day of the previous
                                // month (from the 15th, 15 days back). The start is then the first
                                // of that same month, giving exactly the previous calendar month.
                                dtpToDate.Value = today.AddDays(today.Day * -1);
                                dtpFromDate.Value = dtpToDate.Value.AddDays((dtpToDate.Value.Day * -1) + 1);
                                break;

                    case DateRangeType.Weekly:  
                                DateTime firstdate1 = get_firstdate_of_week(today);
                                // 84 days is 12 weeks before this week's Monday, which with the
                                // current week makes 13 weeks.
                                dtpFromDate.Value = firstdate1.AddDays(-84);
                                dtpToDate.Value = today;
                                break;

                    case DateRangeType.Monthly: 
                                DateTime firstdate2 = get_firstdate_of_month(today);
                                // Five months before the first of the current month gives 6 months
                                // including the current one.
                                dtpFromDate.Value = firstdate2.AddMonths(-5);
                                dtpToDate.Value = today;
                                break;
                }
            }
        }

        private void rad3_CheckedChanged(object sender, EventArgs e)
        {
            if (rad3.Checked)
            {
                DateTime today = DateTime.Now.Date;

                switch (dateRangeType)
                {
                    // Six days back plus today gives 7 days; the weekly and monthly cases follow
                    // the same inclusive pattern.
                    case DateRangeType.Daily:   dtpFromDate.Value = today.AddDays(-6);
                        break;

                    case DateRangeType.Weekly:  
                                DateTime firstdate = get_firstdate_of_week(today);
                                // 175 days is 25 weeks before this Monday, so 26 weeks are covered
                                // including the current one.
                                dtpFromDate.Value = firstdate.AddDays(-175);
                                break;

                    case DateRangeType.Monthly: 
                                DateTime firstdate2 = get_firstdate_of_month(today);
                                // Eleven months back from the first of this month covers 12 months
                                // including the current one.
                                dtpFromDate.Value = firstdate2.AddMonths(-11);
                                break;
                }

                dtpToDate.Value = today;
            }
        }

        private void rad4_CheckedChanged(object sender, EventArgs e)
        {
            if (rad4.Checked)
            {
                DateTime today = DateTime.Now.Date;

                switch (dateRangeType)
                {
                    // Thirteen days back plus today gives 14 days.
                    case DateRangeType.Daily:   dtpFromDate.Value = today.AddDays(-13);
                                break;

                    case DateRangeType.Weekly:  
                                DateTime firstdate = get_firstdate_of_week(today);
                                // 266 days is 38 weeks before this Monday, which with the current
                                // week gives 39 weeks.
                                dtpFromDate.Value = firstdate.AddDays(-266);
                                break;

                    case DateRangeType.Monthly: 
                                DateTime firstdate2 = get_firstdate_of_month(today);
                                // Twenty-three months back from the first of this month gives 24
                                // months including the current one.
                                dtpFromDate.Value = firstdate2.AddMonths(-23);
                                break;
                }

                dtpToDate.Value = today;
            }
        }

        private void rad5_CheckedChanged(object sender, EventArgs e)
        {
            if (rad5.Checked)
            {
                DateTime today = DateTime.Now.Date;

                switch (dateRangeType)
                {
                    // Twenty-nine days back plus today gives 30 days.
                    case DateRangeType.Daily:   dtpFromDate.Value = today.AddDays(-29);
                                break;

                    case DateRangeType.Weekly:  
                                DateTime firstdate = get_firstdate_of_week(today);
                                // 357 days is 51 weeks before this Monday, so 52 weeks are covered
                                // including the current one.
                                dtpFromDate.Value = firstdate.AddDays(-357);
                                break;

                    case DateRangeType.Monthly: 
                                DateTime firstdate2 = get_firstdate_of_month(today);
                                // Thirty-five months back from the first of this month covers 36
                                // months including the current one.
                                dtpFromDate.Value = firstdate2.AddMonths(-35);
                                break;
                }

                dtpToDate.Value = today;
            }
        }

        private void dgvCheckList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A checkbox cell normally keeps its new value in edit mode until the cell loses
            // focus. Committing right away makes CellValueChanged fire on the click itself, so the
            // report button reacts immediately.
            dgvCheckList.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Also fires when code sets the selected cells, as in the select-all, select-none and load
        /// loops, so the button state follows those changes too.
        /// </summary>
        private void dgvCheckList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            string columnName = dgvCheckList.Columns[e.ColumnIndex].Name;
            if (columnName == "selected")
            {
                // A newly checked row is enough to enable the button, but an unchecked one needs a
                // full rescan, since other rows may still be checked.
                bool selected = (bool)dgvCheckList[e.ColumnIndex, e.RowIndex].FormattedValue;
                if (selected)
                {
                    // case true : make "Show Report" button enabled.
                    btShowReport.Enabled = true;
                }
                else
                {
                    //case False : Check button Show Report, if have True data in Grid , make button enabled.
                    test_show_report_button();
                }
            }
        }

        /// <summary>
        /// Checks every row; the button is enabled only when the grid actually has rows.
        /// </summary>
        private void btSelectAll_Click(object sender, EventArgs e)
        {
            for (int rowIndex = 0; rowIndex < dgvCheckList.Rows.Count; rowIndex++)
            {
                dgvCheckList.Rows[rowIndex].Cells["selected"].Value = true;
            }
            if (dgvCheckList.Rows.Count > 0)
            {
                btShowReport.Enabled = true;
            }
        }

        /// <summary>
        /// Unchecks every row and disables the report button without rescanning, since no row can
        /// be checked anymore.
        /// </summary>
        private void btSelectNone_Click(object sender, EventArgs e)
        {
            for (int rowIndex = 0; rowIndex < dgvCheckList.Rows.Count; rowIndex++)
            {
                dgvCheckList.Rows[rowIndex].Cells["selected"].Value = false;
            }
            btShowReport.Enabled = false;
        }

        /// <summary>
        /// Each click opens a new, non-modal ReportView, so several reports can be open at once.
        /// </summary>
        private void btShowReport_Click(object sender, EventArgs e)
        {
            ReportView reportview = new ReportView(ProgramItemId);
            reportview.SelectedIds = make_selected_items_array();
            // Combines the date picker's value with the time picker's time of day. The radio
            // presets store midnight dates, so the result is that date at the chosen time, for
            // example a start date at 00:00:00 and an end date at 23:59:59 by default.
            reportview.FromDateTime = dtpFromDate.Value + dtpFromTime.Value.TimeOfDay;
            reportview.ToDateTime = dtpToDate.Value + dtpToTime.Value.TimeOfDay;
            reportview.ShowProfit = cbxShowProfit.Checked;
            reportview.Show();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

    }
}
