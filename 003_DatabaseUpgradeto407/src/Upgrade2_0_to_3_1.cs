using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;

namespace Database_Upgrade_to_4_0_7
{
    class Upgrade2_0_to_3_1 : UTIL_BASE_DB
    {
        /// <summary>
        /// Progress window shared by every upgrade method. Each finished section calls PerformStep
        /// and then RefreshProgressBar, while Do alone sets the title, message, range and
        /// visibility. The Maximum that Do computes therefore has to equal the total number of
        /// those calls across all upgrade methods.
        /// </summary>
        private form_Progress frmProgress;

        /// <summary>
        /// Name of the database that Do checks with UTIL_Database.DatabaseExists before any upgrade
        /// runs. When that check fails, Do reports a missing database and performs no migration, so
        /// callers set this before calling Do.
        /// </summary>
        public string DatabaseName
        {
            get { return (this.databaseName); }
            set { this.databaseName = value; }
        }
        private string databaseName = string.Empty;

        /// <summary>
        /// Per-release progress step counts, starting empty. Each IncreaseStepOf* call appends one
        /// entry, and Do adds the entries together to size the progress bar. The entries are counts
        /// of PerformStep calls, not version numbers.
        /// </summary>
        private int[] stepNumbers = new int[] { };

        //---------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// class constructor
        /// </summary>
        public Upgrade2_0_to_3_1()
        {
            // The window is created together with this object, so every upgrade method has a
            // window to advance. It stays hidden until Do configures and shows it, and Do hides it
            // again before returning.
            this.frmProgress = new form_Progress();
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// ตรวจสอบว่ามีคอลัมน์ที่ระบุในตารางฐานข้อมูล หรือไม่ ?
        /// </summary>
        /// <param name="tableName">ชื่อตารางฐานข้อมูล</param>
        /// <param name="columnName">ชื่อคอลัมน์</param>
        /// <returns>คืนค่า true ถ้าพบคอลัมน์ และคืนค่า false ถ้าไม่พบคอลัมน์ หรือเกิดการผิดพลาดในการตรวจสอบ</returns>
        private bool IsExistsColumn(string tableName, string columnName)
        {
            // Reports whether the named table has the named column by querying the standard
            // Information_Schema.Columns view: one or more matching rows gives true, none gives
            // false. Every AddNewColumn call in this class is guarded by this check, which is what
            // lets an upgrade be rerun without failing on columns that already exist.
            bool isOK = false;
            DTO_BASE dto = new DTO_BASE();
            dto.Connection = this.Connection;
            // The filter compares exact strings against the catalog, where PostgreSQL stores
            // unquoted identifiers in lower case, so callers pass lower-case names. The match is
            // on table and column name only, across every schema the view exposes.
            string sql = "SELECT column_name FROM Information_Schema.Columns WHERE table_name='" + tableName + "' AND column_name='" + columnName + "'";
            DataTable dt = dto.GetDataTable(sql);
            // Any number of rows above zero counts as found. A table name that appears in several
            // schemas still yields a single true.
            if (dt.Rows.Count > 0)
            {
                isOK = true;
            }
            return (isOK);
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        private void AddPageAuthorization(string userId, string authPageId)
        {
            // Grants one page to one user in sys_page_auth, but only when that exact user-and-page
            // pair is not already present. Repeated calls therefore leave a single row per pair.
            DTO_BASE dto = new DTO_BASE("sys_page_auth");
            dto.Connection = this.Connection;
            DataTable dt = dto.GetDataTable(new string[] { "user_id" }, "user_id='" + userId + "' AND auth_page_id='" + authPageId + "'");
            if (dt.Rows.Count < 1)
            {
                dto.SetValue("user_id", userId);
                dto.SetValue("auth_page_id", authPageId);
                dto.Insert();
            }
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        private void AddPageAuthorizations_for_allUsers(string authPageId)
        {
            // Reads every row of sys_user with no filter and grants the given page to each user
            // through AddPageAuthorization, which skips users who already hold it. When there are
            // no users, nothing is written.
            DTO_BASE dto = new DTO_BASE("sys_user");
            dto.Connection = this.Connection;
            DataTable dt = dto.GetDataTable(new string[] { "*" }, "");
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    this.AddPageAuthorization(dt.Rows[i]["user_id"].ToString(), authPageId);
                }
            }
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// เพิ่มรายการเมนูย่อยใหม่
        /// </summary>
        /// <param name="pageId">รหัสเมนีย่อย</param>
        /// <param name="menuId">รหัสเมนูหลัก</param>
        /// <param name="pageDescription">รายละเอียดเมนูย่อย</param>
        /// <param name="pageSequence">ลำดับการแสดงผล</param>
        /// <param name="isDefaultAuthorize">ชนิดสิทธิ์การใช้งานเริ่มต้น เป็น true ถ้าเป็นแบบอนุญาตเข้าใช้/false ถ้าเป็นแบบห้ามใช้</param>
        /// <param name="isOwnerAuthorize">ใช้สิทธิ์ของความเป็นเจ้าของระบบคำนวนหาสิทธิ์ในการใช้งาน ให้กำหนดค่าเป็น true</param>
        private void AddNewPage(string pageId, string menuId, string pageDescription, int pageSequence, bool isDefaultAuthorize, bool isOwnerAuthorize)
        {

            // Inserts a menu page only when no page exists whose upper-cased id equals the
            // upper-cased argument, and stores the id in upper case. For example, a call with
            // Config-PRS stores CONFIG-PRS, and a later call with CONFIG-PRS or config-prs finds
            // that row and inserts nothing. An existing page keeps its menu, text and sequence;
            // SetPageSequence and ChangePageTitle change those.
            DTO_BASE dto = new DTO_BASE("sys_page");
            dto.Connection = this.Connection;
            DataTable dt = dto.GetDataTable(new string[] { "page_id" }, "upper(page_id)='" + pageId.ToUpper() + "'");
            if (dt.Rows.Count < 1)
            {
                dto.SetValue("page_id", pageId.ToUpper());
                dto.SetValue("menu_id", menuId);
                dto.SetValue("page_desc", pageDescription);
                dto.SetValue("page_sequence", pageSequence);
                dto.SetValue("is_default_auth", isDefaultAuthorize);
                dto.SetValue("is_owner_auth", isOwnerAuthorize);
                dto.Insert();
            }
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        private void SetPageSequence(string pageId, int pageSequence)
        {
            // Writes page_sequence for one page without checking that the page exists. Unlike
            // AddNewPage, the condition compares page_id exactly, so the id must be passed in its
            // stored case; an id that is not present updates no rows.
            DTO_BASE dto = new DTO_BASE("sys_page");
            dto.Connection = this.Connection;
            dto.SetValue("page_sequence", pageSequence);
            dto.Update("page_id='" + pageId + "'");
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        private void ChangePageTitle(string pageId, string title)
        {
            // Replaces the description of one page, matching page_id exactly as stored. No rows
            // change when the id is absent.
            DTO_BASE dto = new DTO_BASE("sys_page");
            dto.Connection = this.Connection;
            dto.SetValue("page_desc", title);
            dto.Update("page_id='" + pageId + "'");
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        public bool ReportExist(string reportItemId)
        {
            // Returns true only when sys_report_item has a row with this report_item_id. Any
            // exception from the lookup is swallowed and reported as false, so DBUpgrade_To_3_1_0
            // cannot tell a failed query from a missing report.
            bool isOK = false;

            try
            {
                DTO_BASE dto = new DTO_BASE("sys_report_item");
                dto.Connection = this.Connection;
                if (dto.IsDataExists("report_item_id", reportItemId))
                {
                    isOK = true;
                }
            }
            catch { }

            return (isOK);
        }
        
        //---------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// เพิ่มรายการรายงานใหม่เข้ารายการ
        /// </summary>
        /// <param name="reportItemId">รหัสรายการฟอร์ม/รายงาน</param>
        /// <param name="dateRangeType">รูปแบบของช่วงเวลาการแสดงรายงาน (0 : none, 1 : date range, 2 : duration range, 3 : month range, 4 : year range</param>
        /// <param name="checkListType">รูปแบบของข้อมูลที่ต้องการถูกระบุให้หน้ารายงาน (0 : none, 1 : vendor_status, 2 : vendor_id, 3 : invoice_status, 4 : customer_id, 5 : invoice_type, 6 : customer_type, 7 : unit_id)</param>
        /// <param name="rpeName">ชื่อคลาสนามสเปสของคลาสเอ็นจิ้นการบันทึกรายงาน</param>
        /// <param name="reportName">ชื่อคลาสนามสเปส ชื่อคลาส และชื่อเมธอดๆ ที่จะเอามาแสดงหน้ารายงานภาพ เช่น MyApp.Report.Accounting.CR_SaleDetail.ShowReport</param>
        /// <param name="pageId">รหัสรายการหนัาเมนูย่อย</param>
        /// <param name="itemGroupId">รหัสกลุ่มรายการ (ดูกลุ่มในตารางเก็บข้อมูล item_group_id ใน sys_report_item)</param>
        /// <param name="inquiryUiId">รหัสหน้าต่างการป้อนเงื่อนไขก่อนแสดงรายงาน</param>
        /// <param name="containProfit">เป็น true เมื่อข้อมูลในรายงานเกี่ยวขัอบกับการแสดงยอดขาย, ต้นทุน และกำไร แต่ไม่เกี่ยวข้องกับข้อมูลสมาชิก</param>
        /// <param name="itemDescription">รายละเอียดของรายการ</param>
        /// <param name="itemSequence">ลำดับในการแสดง</param>
        /// <param name="isDefaultAuth">ชนิดสิทธิ์การใช้งานเริ่มต้น เป็น true ถ้าเป็นแบบอนุญาตเข้าใช้/false ถ้าเป็นแบบห้ามใช้</param>
        /// <param name="isOwnerAuth">ใช้สิทธิ์ของความเป็นเจ้าของระบบคำนวนหาสิทธิ์ในการใช้งาน ให้กำหนดค่าเป็น true</param>
        public void AddNewReportItem(string reportItemId, int dateRangeType, int checkListType, string rpeName, string reportName, string pageId,
            string itemGroupId, string inquiryUiId, bool containProfit, string itemDescription, int itemSequence,
            bool isDefaultAuth, bool isOwnerAuth)
        {
            // Inserts a report item with all of its settings when the id is not yet present. An
            // existing item is left exactly as it is, so settings of items that may already exist
            // are changed through the SetReportItem_* helpers instead. The result of the insert is
            // not returned to the caller.
            DTO_BASE dto = new DTO_BASE("sys_report_item");
            dto.Connection = this.Connection;
            if (!dto.IsDataExists("report_item_id", reportItemId))
            {
                dto.SetValue("report_item_id", reportItemId);
                dto.SetValue("date_range_type", dateRangeType);
                dto.SetValue("check_list_type", checkListType);
                dto.SetValue("rpe_name", rpeName);
                dto.SetValue("report_name", reportName);
                dto.SetValue("page_id", pageId);
                dto.SetValue("item_group_id", itemGroupId);
                dto.SetValue("inquiry_ui_id", inquiryUiId);
                dto.SetValue("contain_profit", containProfit);
                dto.SetValue("item_desc", itemDescription);
                dto.SetValue("item_sequence", itemSequence);
                dto.SetValue("is_default_auth", isDefaultAuth);
                dto.SetValue("is_owner_auth", isOwnerAuth);
                dto.Insert();
            }
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        private void AddReportItemAuth(string userId, string reportItemId)
        {
            // Grants one report item to one user in sys_report_auth unless a row with that user
            // and item already exists. The table must exist first; DBUpgrade_To_2_2_0 creates it
            // when it is missing.
            DTO_BASE dto = new DTO_BASE("sys_report_auth");
            dto.Connection = this.Connection;
            if (!dto.IsRowExists("user_id='" + userId + "' AND report_item_id='" + reportItemId + "'"))
            {
                dto.SetValue("user_id", userId);
                dto.SetValue("report_item_id", reportItemId);
                dto.Insert();
            }
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        private void SetReportItem_Sequence(string reportItemId, int itemSequence)
        {
            // Changes the display order of an existing report item. Because of the existence
            // check, a missing id causes no update at all.
            DTO_BASE dto = new DTO_BASE("sys_report_item");
            dto.Connection = this.Connection;
            if (dto.IsDataExists("report_item_id", reportItemId))
            {
                dto.SetValue("item_sequence", itemSequence);
                dto.Update("report_item_id='" + reportItemId + "'");
            }
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        public bool SetReportItem_ItemDesc(string reportItemId, string itemDesc)
        {
            // Sets the description of an existing report item. It returns false only when an
            // exception escapes the lookup or the update; a missing item is skipped and the method
            // still returns true.
            bool isOK = true;
            try
            {
                DTO_BASE dto = new DTO_BASE("sys_report_item");
                dto.Connection = this.Connection;
                if (dto.IsDataExists("report_item_id", reportItemId))
                {
                    dto.SetValue("item_desc", itemDesc);
                    dto.Update("report_item_id='" + reportItemId + "'");
                }
            }
            catch { isOK = false; }

            return (isOK);

        }
        
        //---------------------------------------------------------------------------------------------------------------------------------

        private void SetReportItem_InquiryUiId(string reportItemId, string inquiryUiId)
        {
            // Points an existing report item at a different inquiry window id. Items that do not
            // exist are skipped.
            DTO_BASE dto = new DTO_BASE("sys_report_item");
            dto.Connection = this.Connection;
            if (dto.IsDataExists("report_item_id", reportItemId))
            {
                dto.SetValue("inquiry_ui_id", inquiryUiId);
                dto.Update("report_item_id='" + reportItemId + "'");
            }
        }
        
        //---------------------------------------------------------------------------------------------------------------------------------

        private void AddProgramItemAuth(string userId, string authProgItemId)
        {
            // Grants one program item permission to one user in sys_prog_item_auth when the pair
            // is not present, so repeated calls add at most one row.
            DTO_BASE dto = new DTO_BASE("sys_prog_item_auth");
            dto.Connection = this.Connection;
            DataTable dt = dto.GetDataTable(new string[] { "*" }, "user_id='" + userId + "' AND auth_prog_item_id='" + authProgItemId + "'");
            if (dt.Rows.Count == 0)
            {
                dto.SetValue("user_id", userId);
                dto.SetValue("auth_prog_item_id", authProgItemId);
                dto.Insert();
            }
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        private void AddProgramItemAuth_ref_profit_for_allUsers(string authProgItemId)
        {
            // Finds every user who already holds ALLOW_SHOW_PROFIT and grants each of them
            // ALLOW_SHOW_POS_CUST_ACCUM_AMOUNT through AddProgramItemAuth, so the new permission
            // follows the existing profit permission. Users without ALLOW_SHOW_PROFIT are left
            // unchanged.
            DTO_BASE dto = new DTO_BASE("sys_prog_item_auth");
            dto.Connection = this.Connection;
            DataTable dt = dto.GetDataTable(new string[] { "user_id" }, "auth_prog_item_id='ALLOW_SHOW_PROFIT'");
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    this.AddProgramItemAuth(dt.Rows[i]["user_id"].ToString(), "ALLOW_SHOW_POS_CUST_ACCUM_AMOUNT");
                }
            }
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        private void add_item_type_ifNotExists(string itemType, string itemTypeDesc, string itemPrefix)
        {
            // Adds one product category row to inv_item_type, with its description and two-letter
            // code prefix, unless that category key already exists.
            DTO_BASE dto = new DTO_BASE("inv_item_type");
            dto.Connection = this.Connection;
            DataTable dt = dto.GetDataTable(new string[] { "item_type" }, "item_type='" + itemType + "'");
            if (dt.Rows.Count <= 0)
            {
                dto.SetValue("item_type", itemType);
                dto.SetValue("item_type_desc", itemTypeDesc);
                dto.SetValue("item_prefix", itemPrefix);
                dto.Insert();
            }
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// ปรับขนาดคอลัมน์ชนิด varchar
        /// </summary>
        /// <param name="tableName">ชื่อตาราง</param>
        /// <param name="columnName">ชื่อคอลัมน์</param>
        /// <param name="newSize">ขนาดใหม่</param>
        /// <returns></returns>
        private bool ModifyColumn_VarCharColumnSize(string tableName, string columnName, int newSize)
        {
            // Builds and runs one ALTER TABLE statement that changes a column to varchar of the
            // given size, and returns the Execute result. For example, sal_customer, company_name
            // and 255 produce ALTER TABLE sal_customer ALTER COLUMN company_name TYPE
            // varchar(255);
            bool isOK = true;
            DTO_BASE dto = new DTO_BASE();
            dto.Connection = this.Connection;

            string sql = "ALTER TABLE " + tableName + " ALTER COLUMN " + columnName + " TYPE varchar(" + newSize.ToString() + ");";

            if (!dto.Execute(sql))
            {
                isOK = false;
            }
            return (isOK);
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// ปรับขนาดคอลัมน์ชนิด decimal
        /// </summary>
        /// <param name="tableName">ชื่อตาราง</param>
        /// <param name="columnName">ชื่อคอลัมน์</param>
        /// <param name="precision">ขนาดความยาวจ้านวนเต็ม รวมทศนิยม</param>
        /// <param name="scale">ขนาดความยาวทศนิยม</param>
        /// <returns></returns>
        private bool ModifyColumn_DecimalSize(string tableName, string columnName, int precision, int scale)
        {
            // Changes a column to decimal(precision, scale) with one ALTER TABLE statement and
            // returns whether Execute succeeded. With precision 11 and scale 4 the column holds 11
            // digits, 4 of them after the point, so the largest value is 9999999.9999; precision
            // 12 allows one more integer digit.
            bool isOK = true;
            DTO_BASE dto = new DTO_BASE();
            dto.Connection = this.Connection;

            string sql = "ALTER TABLE " + tableName + " ALTER COLUMN " + columnName + " TYPE decimal(" + precision.ToString() + "," + scale.ToString() + ");";

            if (!dto.Execute(sql))
            {
                isOK = false;
            }
            return (isOK);
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        private int CheckAndAddNewDrugLabelSize(string sizeName, int width, int height, bool isSystemSize)
        {
            // Adds a drug label size unless a row with the same width and height already exists.
            // It returns the new size_id, or 0 when the size already existed or the insert
            // reported no rows.
            int insertId = 0;
            DTO_BASE dto = new DTO_BASE("sys_drug_label_size");
            dto.Connection = this.Connection;
            // Duplicates are judged by dimensions alone and the size name plays no part, so a
            // second 90 by 45 size with a different name is not added.
            DataTable dt = dto.GetDataTable(new string[] { "size_id" }, "width=" + width.ToString() + " AND height=" + height.ToString());
            if (dt.Rows.Count == 0)
            {
                dto.SetValue("size_name", sizeName);
                dto.SetValue("width", width);
                dto.SetValue("height", height);
                dto.SetValue("is_system_size", isSystemSize);
                if (dto.Insert() > 0)
                {
                    // InsertId is read only after Insert reports at least one row; otherwise the
                    // method keeps its initial value of 0.
                    insertId = dto.InsertId;
                }
            }
            return (insertId);
        }

        //---------------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------------
        // Upgrade to 2.0.3
        //---------------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------------

        private void IncreaseStepOf2_0_3()
        {
            // Appends this release's step count by growing stepNumbers by one slot and filling
            // that slot. Starting from empty, the array becomes [4]; the calls that follow in Do
            // grow it to [4, 1], then [4, 1, 1], and so on. The 4 equals the four PerformStep
            // calls in DBUpgrade_To_2_0_3.
            int i = this.stepNumbers.Length;
            Array.Resize<int>(ref this.stepNumbers, (i + 1));
            stepNumbers[i] = 4;
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// ฟังก์ชั่นปรับรุ่นฐานข้อมูลของโปรแกรม PharmaSys เป็น 2.0.3
        /// </summary>
        public bool DBUpgrade_To_2_0_3()
        {
            // Adds two discount columns to sal_invoice, registers the import page and moves page
            // grants onto it, advancing the progress bar after each of the four sections. Only a
            // failed column addition sets the result to false; the page and grant inserts are not
            // checked.
            bool isOK = true;

            // table: sal_invoice
            DTO_BASE dtoInv = new DTO_BASE("sal_invoice");
            // The existence check turns the column addition into a no-op on a database that
            // already has discount_rate, so a rerun does not fail here.
            if (!this.IsExistsColumn("sal_invoice", "discount_rate"))
            {
                dtoInv.Connection = this.Connection;
                // Adds discount_rate as decimal(5, 2) with a default of 0, which holds values up
                // to 999.99.
                if (!dtoInv.AddNewColumn("discount_rate", ColumnDataType.Decimal, "(5, 2)", "0", true))
                {
                    isOK = false;
                }
            }

            // Each section ends with PerformStep and RefreshProgressBar, so the bar moves even
            // when the section found nothing to change.
            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: sal_invoice
            if (!this.IsExistsColumn("sal_invoice", "discount_mode"))
            {
                dtoInv.Connection = this.Connection;
                // Adds discount_mode as char(1) with a default of A, so existing invoices receive
                // A without any separate data update.
                if (!dtoInv.AddNewColumn("discount_mode", ColumnDataType.Character, "(1)", "A", true))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: sys_page
            DTO_BASE dtoPage = new DTO_BASE("sys_page");
            dtoPage.Connection = this.Connection;
            // Looks up the Backup-EXI page by its exact id and, only when it is missing, inserts
            // it under the Backup menu at position 3. The default-auth and owner-auth flags are
            // left out of this insert.
            DataTable dtPage = dtoPage.GetDataTable(new string[] { "page_id" }, "page_id='Backup-EXI'");
            if (dtPage.Rows.Count < 1)
            {
                dtoPage.SetValue("page_id", "Backup-EXI");
                dtoPage.SetValue("menu_id", "Backup");
                dtoPage.SetValue("page_desc", "นำเข้ารายการยาจาก MS Excel");
                dtoPage.SetValue("page_sequence", 3);
                dtoPage.Insert();
            }
            dtoPage = null;

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: sys_page_auth
            DTO_BASE dtoPageAuth = new DTO_BASE("sys_page_auth");
            dtoPageAuth.Connection = this.Connection;
            // Existing grants for Backup-RES are moved to Backup-EXI rather than copied. The
            // update rewrites auth_page_id on every matching row, so users who could open
            // Backup-RES now hold the new page id in its place.
            DataTable dt = dtoPageAuth.GetDataTable(new string[] { "auth_page_id" }, "auth_page_id='Backup-RES'");
            if (dt.Rows.Count > 0)
            {
                dtoPageAuth.SetValue("auth_page_id", "Backup-EXI");
                dtoPageAuth.Update("auth_page_id='Backup-RES'");
            }
            else
            {
                // When nobody held Backup-RES, the page is granted to the admin user, but only if
                // no user at all holds Backup-EXI yet. The check ignores user_id, so any existing
                // grant to another user blocks this insert.
                dt = dtoPageAuth.GetDataTable(new string[] { "auth_page_id" }, "auth_page_id='Backup-EXI'");
                if (dt.Rows.Count <= 0)
                {
                    // ClearValues drops whatever was set earlier on this DTO, so the insert
                    // carries only the two fields set next.
                    dtoPageAuth.ClearValues();
                    dtoPageAuth.SetValue("user_id", "admin");
                    dtoPageAuth.SetValue("auth_page_id", "Backup-EXI");
                    dtoPageAuth.Insert();
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // return
            return (isOK);
        }

        //---------------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------------
        // Upgrade to 2.0.3-r1
        //---------------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------------

        private void IncreaseStepOf2_0_3_r1()
        {
            // Registers one progress step for the 2.0.3-r1 upgrade, matching its single
            // PerformStep call.
            int i = this.stepNumbers.Length;
            Array.Resize<int>(ref this.stepNumbers, (i + 1));
            stepNumbers[i] = 1;
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// ฟังก์ชั่นปรับรุ่นฐานข้อมูลของโปรแกรม PharmaSys เป็น 2.0.3r1
        /// </summary>
        public bool DBUpgrade_To_2_0_3_r1()
        {
            // Adds the extended daily sale detail report and, in the same branch, renumbers four
            // existing sale detail reports so that the new item takes position 3 and the others
            // move to 4 through 7. Because the renumbering sits inside the insert branch, it runs
            // only on the run that creates the report; a rerun changes no sequences.
            bool isOK = true;
            DTO_BASE dtoReportItem = new DTO_BASE("sys_report_item");
            dtoReportItem.Connection = this.Connection;
            DataTable dt = dtoReportItem.GetDataTable(new string[] { "report_item_id" }, "report_item_id='REPORT-SAL-DET-DAILY-EXT'");
            if (dt.Rows.Count <= 0)
            {
                dtoReportItem.SetValue("report_item_id", "REPORT-SAL-DET-DAILY-EXT");
                dtoReportItem.SetValue("rpe_name", "RPE_SaleDetailDailyExtend");
                dtoReportItem.SetValue("report_name", "CR_SaleDetailDailyExtend");
                dtoReportItem.SetValue("page_id", "REPORT-SAL");
                dtoReportItem.SetValue("item_group_id", "DET");
                dtoReportItem.SetValue("inquiry_ui_id", "RUI_DateRange");
                dtoReportItem.SetValue("contain_profit", true);
                dtoReportItem.SetValue("item_desc", "รายงานการขายรายวัน (รายละเอียด)");
                dtoReportItem.SetValue("item_sequence", 3);
                dtoReportItem.Insert();

                // Each update first clears the values set for the insert, so only item_sequence is
                // written to the matching report. A missing report id simply updates nothing.
                dtoReportItem.ClearValues();
                dtoReportItem.SetValue("item_sequence", 4);
                dtoReportItem.Update("report_item_id='REPORT-SAL-DET-DAILY_BY_INV'");

                dtoReportItem.ClearValues();
                dtoReportItem.SetValue("item_sequence", 5);
                dtoReportItem.Update("report_item_id='REPORT-SAL-DET-DAILY_BY_CUST'");

                dtoReportItem.ClearValues();
                dtoReportItem.SetValue("item_sequence", 6);
                dtoReportItem.Update("report_item_id='REPORT-SAL-DET-DAILY_BY_USER'");

                dtoReportItem.ClearValues();
                dtoReportItem.SetValue("item_sequence", 7);
                dtoReportItem.Update("report_item_id='REPORT-SAL-DET-REJECT'");
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            return (isOK);
        }

        //---------------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------------
        // Upgrade to 2.0.3-r3
        //---------------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------------

        private void IncreaseStepOf2_0_3_r3()
        {
            // One progress step for 2.0.3-r3, matching the single PerformStep call in its upgrade
            // method.
            int i = this.stepNumbers.Length;
            Array.Resize<int>(ref this.stepNumbers, (i + 1));
            stepNumbers[i] = 1;
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// ฟังก์ชั่นปรับรุ่นฐานข้อมูลของโปรแกรม PharmaSys เป็น 2.0.3r3
        /// </summary>
        public bool DBUpgrade_To_2_0_3_r3()
        {
            // Either creates the customer appointment table with a 1024-character note, or, when
            // the table already exists, widens its note column to varchar(1024). One of the two
            // statements is always executed, and its result decides the return value.
            bool isOK = true;
            DTO_BASE dto = new DTO_BASE();
            dto.Connection = this.Connection;
            string sql = string.Empty;

            if (!dto.ExistsTable("crm_customer_appoint")) // *Add New 2.0.3-r3
            {
                sql = "CREATE TABLE crm_customer_appoint";
                sql += "(";
                // serial makes PostgreSQL generate customer_appoint_id from a sequence, so inserts
                // can leave it out.
                sql += "customer_appoint_id serial NOT NULL,";
                sql += "customer_id varchar(20) NOT NULL,";
                sql += "note varchar(1024) DEFAULT '',";
                sql += "note_datetime timestamp NULL,";
                sql += "appoint_datetime timestamp NULL,";
                sql += "is_appoint boolean DEFAULT false,";
                sql += "is_active boolean DEFAULT true,";
                sql += "PRIMARY KEY (customer_appoint_id)";
                sql += ");";
            }
            else // *Update 2.0.3-r3
            {
                sql = "ALTER TABLE crm_customer_appoint ALTER COLUMN note TYPE varchar(1024);";
            }

            if (!dto.Execute(sql))
            {
                isOK = false;
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            return (isOK);
        }

        //---------------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------------
        // Upgrade to 2.0.4
        //---------------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------------

        private void IncreaseStepOf2_0_4()
        {
            // Five steps, one for each section of DBUpgrade_To_2_0_4.
            int i = this.stepNumbers.Length;
            Array.Resize<int>(ref this.stepNumbers, (i + 1));
            stepNumbers[i] = 5;
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// ฟังก์ชั่นปรับรุ่นฐานข้อมูลของโปรแกรม PharmaSys เป็น 2.0.4
        /// </summary>
        public bool DBUpgrade_To_2_0_4()
        {
            // Adds the product category table with seed categories, an item_type column on
            // inv_item, the category page with its grants, and new menu text. Only the table
            // creation and the column addition can set the result to false.
            bool isOK = true;
            DTO_BASE dto = null;
            string sql = string.Empty;

            // table: inv_item_type
            dto = new DTO_BASE();
            dto.Connection = this.Connection;
            // The seven default categories are inserted only when this run created the table. If
            // inv_item_type already exists, its rows are left untouched, even when some of the
            // defaults are missing.
            if (!dto.ExistsTable("inv_item_type"))
            {
                sql = "CREATE TABLE inv_item_type ";
                sql += "(";
                sql += "item_type varchar(20) NOT NULL,";
                sql += "item_type_desc varchar(50) DEFAULT '',";
                sql += "item_prefix varchar(2) DEFAULT '',";
                sql += "PRIMARY KEY (item_type)";
                sql += ");";
                if (dto.Execute(sql))
                {

                    this.add_item_type_ifNotExists("BEVERAGE", "เครื่องดื่ม", "BV");
                    this.add_item_type_ifNotExists("BOOK", "หนังสือ", "BK");
                    this.add_item_type_ifNotExists("COSMETIC", "เครื่องสำอาง", "CM");
                    this.add_item_type_ifNotExists("DRUG", "ยา", "DR");
                    this.add_item_type_ifNotExists("MAGAZINE", "นิตยสาร", "MG");
                    this.add_item_type_ifNotExists("MEDICAL_INSTRUMENT", "เครื่องมือแพทย์", "MI");
                    this.add_item_type_ifNotExists("SUPPLEMENTARY", "อาหารเสริม", "SP");
                }
                else
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: inv_item
            DTO_BASE dtoItem = new DTO_BASE("inv_item");
            dtoItem.Connection = this.Connection;
            // inv_item.item_type is a varchar(20) with an empty default, the same size as the
            // inv_item_type key. Existing items receive the empty value, which matches none of the
            // seeded categories.
            if (!this.IsExistsColumn("inv_item", "item_type"))
            {
                if (!dtoItem.AddNewColumn("item_type", ColumnDataType.String, "(20)", string.Empty, true))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // Page: inv_item_type
            this.AddNewPage("ITEM-ITT", "Item", "หมวดสินค้า", 2, false, true);

            // AddNewPage has just placed the category page at position 2. These updates move the
            // existing Item pages to 3, 4 and 5 so that they follow it.
            DTO_BASE dtoPage = new DTO_BASE("sys_page");
            dtoPage.Connection = this.Connection;

            // ClearValues before every update keeps a field set for one page from being written
            // again to the next page.
            dtoPage.ClearValues();
            dtoPage.SetValue("page_sequence", 3);
            dtoPage.Update("page_id='Item-GEN'");

            dtoPage.ClearValues();
            dtoPage.SetValue("page_sequence", 4);
            dtoPage.Update("page_id='Item-MTM'");

            dtoPage.ClearValues();
            dtoPage.SetValue("page_sequence", 5);
            dtoPage.Update("page_id='Item-DMT'");

            // Replaces the description of the Backup-EXI page added by the 2.0.3 upgrade. Like the
            // sequence updates, it runs on every execution of this method.
            dtoPage.ClearValues();
            dtoPage.SetValue("page_desc", "นำเข้า/ส่งออกข้อมูลจากไฟล์ Excel");
            dtoPage.Update("page_id='Backup-EXI'");

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // sys_page_auth
            DTO_BASE dto_page_authed = new DTO_BASE("sys_page_auth");
            dto_page_authed.Connection = this.Connection;
            // Setting GroupByFields to user_id turns this query into one row per user who holds at
            // least one page grant. Users with no grants at all therefore do not receive the new
            // page here.
            dto_page_authed.GroupByFields = new string[] { "user_id" };
            DataTable dt_user = dto_page_authed.GetDataTable(new string[] { "user_id" }, "");
            if (dt_user.Rows.Count > 0)
            {
                for (int i = 0; i < dt_user.Rows.Count; i++)
                {
                    // ClearQueryParameters resets the grouping before the per-user lookup. The
                    // check and the insert use the id Item-ITT while the page row was stored as
                    // ITEM-ITT; DBUpgrade_To_2_2_0 later upper-cases every auth_page_id, which
                    // brings the two into the same form.
                    dto_page_authed.ClearQueryParameters();
                    DataTable dt_if = dto_page_authed.GetDataTable(new string[] { "auth_page_id" }, "user_id='" + dt_user.Rows[i]["user_id"].ToString() + "' AND auth_page_id='Item-ITT'");
                    if (dt_if.Rows.Count <= 0)
                    {
                        dto_page_authed.ClearValues();
                        dto_page_authed.SetValue("user_id", dt_user.Rows[i]["user_id"].ToString());
                        dto_page_authed.SetValue("auth_page_id", "Item-ITT"); // *Add New 2.0.4
                        dto_page_authed.Insert();
                    }
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: sys_menu
            DTO_BASE dtoMenu = new DTO_BASE("sys_menu");
            dtoMenu.Connection = this.Connection;
            // Menu text for the Item and Backup menus. These updates run on every execution of
            // this method and overwrite whatever text those menus hold.
            dtoMenu.SetValue("menu_desc", "ข้อมูลสินค้า"); // *Update 2.0.4
            dtoMenu.SetValue("menu_tool_tip_text", "สร้าง/แก้ไข/ลบ ข้อมูลสินค้า"); // *Update 2.0.4
            dtoMenu.Update("menu_id='Item'");
            dtoMenu.SetValue("menu_tool_tip_text", "สำรอง/กู้คืน/นำเข้า/ส่งออก ข้อมูล"); // *Update 2.0.4
            dtoMenu.Update("menu_id='Backup'");

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // return
            return (isOK);
        }

        //---------------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------------
        // Upgrade to 2.0.4-r1
        //---------------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// คำนวนหา Total Cost จาก detail
        /// </summary>
        /// <param name="invoiceNo"></param>
        /// <returns></returns>
        public decimal Sal_InvoiceDetail_GetTotalCost(string invoiceNo)
        {
            // Sums the cost column over every detail line of one invoice and returns 0 when the
            // invoice has no detail lines. For example, lines costing 10.5000 and 4.2500 return
            // 14.7500.
            decimal result = 0;
            DTO_BASE dto = new DTO_BASE("sal_invoice_detail");
            dto.Connection = this.Connection;

            string aliasField = "cost";
            // The aggregate is aliased total so the single result row can be read by that name
            // below. Grouping by invoice_no keeps the result to one row for the filtered invoice.
            string[] queryFields = new string[] { "SUM(" + aliasField + ") AS total" };
            string queryCondition = "invoice_no='" + invoiceNo + "'";
            dto.GroupByFields = new string[] { "invoice_no" };
            DataTable dt = dto.GetDataTable(queryFields, queryCondition);
            if (dt.Rows.Count > 0)
            {
                // UTIL_Data.ToDecimal converts the database value. When there is no result row,
                // result keeps its initial 0.
                result = UTIL_Data.ToDecimal(dt.Rows[0]["total"]);
            }

            return (result);
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        public void RecalcTotalCost_2_0_4_r1()
        {
            // Rewrites sal_invoice.total_cost for every invoice from the sum of its detail costs,
            // calling Sal_InvoiceDetail_GetTotalCost once per invoice, so the number of queries
            // grows with the number of invoices.
            bool isModified = false;
            UTIL_System sys = new UTIL_System();
            sys.Connection = this.Connection;
            int currentVersion = sys.GetDatabaseVersionNum();
            if (currentVersion < 2000401)
            {
                isModified = true;
            }
            // ให้เป็น true ไว้ก่อนเสมอ เพราะถ้าอัพเดทการคำนวนหาต้นทุนบิลขาย เป็นราย Invoice จะช่วยแก้ปัญหาการคำนวนที่ผิดพลาดไปจาก 2.0.3-r3 ได้บางส่วน
            isModified = true;

            // คำนวนหา Total Cost เพื่อ update ข้อมูลใน TABLE : sal_invoice ร่วมกับ TABLE : sal_invoice_detail
            // (แก้ปัญหาตามพบใน Rev. 2.0.3-r3 ที่ระบบไม่สามารถคำนวนต้นทุนฯ ในลักษณะดังกล่าวได้ถูกต้อง)
            if (isModified)
            {
                DTO_BASE dto = new DTO_BASE("sal_invoice");
                dto.Connection = this.Connection;
                // Every invoice is selected with no condition, including any that have no detail
                // lines; those receive a total_cost of 0.
                DataTable dt = dto.GetDataTable(new string[] { "invoice_no" }, "");
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string invoiceNo = dt.Rows[i]["invoice_no"].ToString();
                    decimal totalCost = this.Sal_InvoiceDetail_GetTotalCost(invoiceNo);
                    // Each update is keyed by invoice_no, so one invoice's total never lands on
                    // another.
                    dto.SetValue("total_cost", totalCost);
                    dto.Update("invoice_no='" + invoiceNo + "'");
                }
            }

        }

        //---------------------------------------------------------------------------------------------------------------------------------

        private void IncreaseStepOf2_0_4_r1()
        {
            // One step for 2.0.4-r1, matching the single PerformStep call made after the cost
            // recalculation.
            int i = this.stepNumbers.Length;
            Array.Resize<int>(ref this.stepNumbers, (i + 1));
            stepNumbers[i] = 1;
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// ฟังก์ชั่นปรับรุ่นฐานข้อมูลของโปรแกรม PharmaSys เป็น 2.0.4r1
        /// </summary>
        public bool DBUpgrade_To_2_0_4_r1()
        {
            // Runs the total-cost recalculation and returns true, since RecalcTotalCost_2_0_4_r1
            // returns nothing. An exception thrown inside it is not caught here and reaches Do.
            bool isOK = true;

            this.RecalcTotalCost_2_0_4_r1();

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            return (isOK);
        }

        //---------------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------------
        // Upgrade to 2.1
        //---------------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// อัพเดท sys_province : province_name_en
        /// </summary>
        /// <param name="provinceId"></param>
        /// <param name="provinceNameEn"></param>
        private void update_eng_province_name(string provinceId, string provinceNameEn)
        {
            // Fills the English name of one province only when the row exists and its English name
            // is empty. A database null also counts as empty, because DBNull converts to an empty
            // string. A name that is already filled is never overwritten.
            DTO_BASE dto = new DTO_BASE("sys_province");
            dto.Connection = this.Connection;
            DataTable dt = dto.GetDataTable(new string[] { "province_name_en" }, "province_id='" + provinceId + "'");
            if (dt.Rows.Count > 0 && dt.Rows[0]["province_name_en"].ToString() == string.Empty)
            {
                dto.SetValue("province_name_en", provinceNameEn);
                dto.Update("province_id='" + provinceId + "'");
            }
        }

        //---------------------------------------------------------------------------------------------------------------------------------
        /// <summary>
        /// เพิ่ม footer ของ invoice ครั้งแรก
        /// </summary>
        /// <param name="seqNo"></param>
        /// <param name="footerTextLocal"></param>
        /// <param name="footerTextEnglish"></param>
        private void AddInvoiceFooterRowDefault(int seqNo, string footerTextLocal, string footerTextEnglish)
        {
            // Inserts one row into the default footer table without checking for duplicates, which
            // is why it is called only right after that table has been created.
            DTO_BASE dto = new DTO_BASE("sal_invoice_footer_default");
            dto.Connection = this.Connection;
            dto.SetValue("seq_no", seqNo);
            dto.SetValue("footer_text_local", footerTextLocal);
            dto.SetValue("footer_text_en", footerTextEnglish);
            dto.Insert();
        }

        /// <summary>
        /// เพิ่ม footer ของ invoice
        /// </summary>
        /// <param name="seqNo"></param>
        /// <param name="footerTextLocal"></param>
        /// <param name="footerTextEnglish"></param>
        private void AddInvoiceFooterRow(int seqNo, string footerTextLocal, string footerTextEnglish)
        {
            // Same as AddInvoiceFooterRowDefault but for sal_invoice_footer. It also has no
            // duplicate check and is called only after that table has been created.
            DTO_BASE dto = new DTO_BASE("sal_invoice_footer");
            dto.Connection = this.Connection;
            dto.SetValue("seq_no", seqNo);
            dto.SetValue("footer_text_local", footerTextLocal);
            dto.SetValue("footer_text_en", footerTextEnglish);
            dto.Insert();
        }
        
        //---------------------------------------------------------------------------------------------------------------------------------

        private void IncreaseStepOf2_1_0()
        {
            // 23 steps, one for each PerformStep call in DBUpgrade_To_2_1_0.
            int i = this.stepNumbers.Length;
            Array.Resize<int>(ref this.stepNumbers, (i + 1));
            stepNumbers[i] = 23;
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// ฟังก์ชั่นปรับรุ่นฐานข้อมูลของโปรแกรม PharmaSys เป็น 2.1
        /// </summary>
        public bool DBUpgrade_To_2_1_0()
        {
            // Adds three pages and grants them to every user, gives a program permission to profit
            // users, and adds two inventory reasons. It also adds presale and per-line discount
            // columns, English name columns for provinces and the shop, a drug-type flag, customer
            // allergy notes, and two invoice footer tables with seed text. Each column or table is
            // added only when missing, so the method can run on a database that already has part
            // of these changes.
            bool isOK = true;

            // All three pages default to allowed with owner authorization. AddNewPage stores their
            // ids upper-cased: IM-PSM stays IM-PSM and Config-PRS becomes CONFIG-PRS.
            this.AddNewPage("IM-PSM", "IM", "สินค้าที่ถูกขายก่อนการรับเข้า", 7, true, true);
            this.AddNewPage("Config-PRS", "Config", "ตั้งค่าการพิมพ์ใบเสร็จฯ", 5, true, true);
            this.AddNewPage("POS-CIF", "POS", "ประวัติลูกค้า", 2, true, true);

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // The grants use the ids as written here. Once DBUpgrade_To_2_2_0 upper-cases auth
            // ids, the Config-PRS grants match the CONFIG-PRS page row.
            this.AddPageAuthorizations_for_allUsers("IM-PSM");
            this.AddPageAuthorizations_for_allUsers("Config-PRS");
            this.AddPageAuthorizations_for_allUsers("POS-CIF");

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // Users who already hold ALLOW_SHOW_PROFIT also receive
            // ALLOW_SHOW_POS_CUST_ACCUM_AMOUNT.
            this.AddProgramItemAuth_ref_profit_for_allUsers("ALLOW_SHOW_POS_CUST_ACCUM_AMOUNT");

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // reason
            DTO_BASE dtoReason = new DTO_BASE("inv_reason");
            dtoReason.Connection = this.Connection;

            // Reasons A05 and A06 are each inserted only when their id is absent.
            DataTable dt_reason_a05 = dtoReason.GetDataTable(new string[] { "reason_id" }, "reason_id='A05'");
            if (dt_reason_a05.Rows.Count <= 0)
            {
                dtoReason.SetValue("reason_id", "A05");
                dtoReason.SetValue("reason_desc", "ขายก่อนการรับสินค้าเข้า");
                dtoReason.Insert();
            }

            DataTable dt_reason_a06 = dtoReason.GetDataTable(new string[] { "reason_id" }, "reason_id='A06'");
            if (dt_reason_a06.Rows.Count <= 0)
            {
                // Both fields are set again for the second reason, so no value from the A05 insert
                // is reused.
                dtoReason.SetValue("reason_id", "A06");
                dtoReason.SetValue("reason_desc", "รับเข้าสินค้าที่ถูกขายไปก่อน");
                dtoReason.Insert();
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: inv_lot
            DTO_BASE dtoInvLot = new DTO_BASE("inv_lot");
            dtoInvLot.Connection = this.Connection;

            // The presale flag columns on inv_lot and pur_order_detail default to false, so
            // existing lots and order lines start with the flag off.
            if (!this.IsExistsColumn("inv_lot", "is_presale_lot"))
            {
                if (!dtoInvLot.AddNewColumn("is_presale_lot", ColumnDataType.Boolean, string.Empty, "false", true))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: pur_order_detail
            DTO_BASE dtoPoDet = new DTO_BASE("pur_order_detail");
            dtoPoDet.Connection = this.Connection;

            if (!this.IsExistsColumn("pur_order_detail", "is_presale_lot_replaced"))
            {
                if (!dtoPoDet.AddNewColumn("is_presale_lot_replaced", ColumnDataType.Boolean, string.Empty, "false", true))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: sal_invoice_detail
            DTO_BASE dtoInvDet = new DTO_BASE("sal_invoice_detail");
            dtoInvDet.Connection = this.Connection;

            // presale_lot_no on sale detail lines is a varchar(20) that defaults to empty.
            // DBUpgrade_To_2_2_0 later selects lines with a non-empty value when it recomputes
            // invoice costs.
            if (!this.IsExistsColumn("sal_invoice_detail", "presale_lot_no"))
            {
                if (!dtoInvDet.AddNewColumn("presale_lot_no", ColumnDataType.String, "(20)", string.Empty, true))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // Per-line discount columns: the rate is decimal(5, 2), the amount is decimal(10, 2)
            // and is widened to decimal(10, 4) by DBUpgrade_To_3_0_0, and the mode is one letter
            // defaulting to A, like the invoice-level discount_mode.
            if (!this.IsExistsColumn("sal_invoice_detail", "row_discount_rate"))
            {
                if (!dtoInvDet.AddNewColumn("row_discount_rate", ColumnDataType.Decimal, "(5, 2)", "0", true))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            if (!this.IsExistsColumn("sal_invoice_detail", "row_discount"))
            {
                if (!dtoInvDet.AddNewColumn("row_discount", ColumnDataType.Decimal, "(10, 2)", "0", true))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            if (!this.IsExistsColumn("sal_invoice_detail", "row_discount_mode"))
            {
                if (!dtoInvDet.AddNewColumn("row_discount_mode", ColumnDataType.Character, "(1)", "A", true))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // Renames the old per-line discount column to bill_discount only when bill_discount is
            // missing and discount exists. After one successful rename, later runs skip this
            // block, and a table that never had discount is left alone.
            if (!this.IsExistsColumn("sal_invoice_detail", "bill_discount") && this.IsExistsColumn("sal_invoice_detail", "discount"))
            {
                if (!dtoInvDet.RenameColumn("discount", "bill_discount"))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: sys_province
            DTO_BASE dtoProvince = new DTO_BASE("sys_province");
            dtoProvince.Connection = this.Connection;

            // province_name_en is added as varchar(50). The list below then fills it for each
            // province code, skipping codes that have no row and rows that already have an English
            // name.
            if (!this.IsExistsColumn("sys_province", "province_name_en"))
            {
                if (!dtoProvince.AddNewColumn("province_name_en", ColumnDataType.String, "(50)", string.Empty, true))
                {
                    isOK = false;
                }
            }

            this.update_eng_province_name("KB", "Krabi");
            this.update_eng_province_name("BKK", "Bangkok");
            this.update_eng_province_name("KC", "Kanchanaburi");
            this.update_eng_province_name("KS", "Kalasin");
            this.update_eng_province_name("KP", "Kamphaeng Phet");
            this.update_eng_province_name("KK", "Khon kaen");
            this.update_eng_province_name("CTB", "Chanthaburi");
            this.update_eng_province_name("CHS", "Chachoengsao");
            this.update_eng_province_name("CHB", "Chon Buri");
            this.update_eng_province_name("CHN", "Chai Nat");
            this.update_eng_province_name("CHY", "Chaiyaphum");
            this.update_eng_province_name("CHP", "Chumphon");
            this.update_eng_province_name("TNG", "Trang");
            this.update_eng_province_name("TR", "Trat");
            this.update_eng_province_name("TK", "Tak");
            this.update_eng_province_name("NY", "Nakhon Nayok");
            this.update_eng_province_name("NT", "Nakhon Pathom");
            this.update_eng_province_name("NP", "Nakhon Phanom");
            this.update_eng_province_name("NM", "Nakhon Ratchasima");
            this.update_eng_province_name("NS", "Nakhon Si Thammarat");
            this.update_eng_province_name("NW", "Nakhon Sawan");
            this.update_eng_province_name("NB", "Nonthaburi");
            this.update_eng_province_name("NTH", "Narathiwat");
            this.update_eng_province_name("NN", "Nan");
            this.update_eng_province_name("BR", "Buri Ram");
            this.update_eng_province_name("PT", "Pathum Thani");
            this.update_eng_province_name("PRK", "Prachuap Khiri Khan");
            this.update_eng_province_name("PCB", "Prachin Buri");
            this.update_eng_province_name("PN", "Pattani");
            this.update_eng_province_name("AY", "Phra Nakhon Si Ayutthaya");
            this.update_eng_province_name("PY", "Phayao");
            this.update_eng_province_name("PNG", "Phangnga");
            this.update_eng_province_name("PHT", "Phatthalung");
            this.update_eng_province_name("PCH", "Phichit");
            this.update_eng_province_name("PL", "Phitsanulok");
            this.update_eng_province_name("PK", "Phuket");
            this.update_eng_province_name("MK", "Maha Sarakham");
            this.update_eng_province_name("MH", "Mukdahan");
            this.update_eng_province_name("YL", "Yala");
            this.update_eng_province_name("YS", "Yasothon");
            this.update_eng_province_name("RN", "Ranong");
            this.update_eng_province_name("RY", "Rayong");
            this.update_eng_province_name("RB", "Ratchaburi");
            this.update_eng_province_name("RE", "Roi Et");
            this.update_eng_province_name("LB", "Lop Buri");
            this.update_eng_province_name("LP", "Lampang");
            this.update_eng_province_name("LPN", "Lamphun");
            this.update_eng_province_name("SSK", "Si Sa Ket");
            this.update_eng_province_name("SN", "Sakon Nakhon");
            this.update_eng_province_name("SKH", "Songkhla");
            this.update_eng_province_name("ST", "Satun");
            this.update_eng_province_name("SP", "Samut Prakarn");
            this.update_eng_province_name("SS", "Samut Songkhram");
            this.update_eng_province_name("SK", "Samut Sakhon");
            this.update_eng_province_name("SB", "Saraburi");
            this.update_eng_province_name("SKW", "Sa Keaw");
            this.update_eng_province_name("SH", "Sing Buri");
            this.update_eng_province_name("SPB", "Suphan Buri");
            this.update_eng_province_name("SRT", "Surat Thani");
            this.update_eng_province_name("SR", "Surin");
            this.update_eng_province_name("SKT", "Sukhothai");
            this.update_eng_province_name("NK", "Nong Khai");
            this.update_eng_province_name("NBP", "Nong Bue Lumphu");
            this.update_eng_province_name("AC", "Amnat Chareon");
            this.update_eng_province_name("UD", "Udon Thani");
            this.update_eng_province_name("UT", "Uttaradit");
            this.update_eng_province_name("UN", "Uthai Thani");
            this.update_eng_province_name("UB", "Ubon Ratchathani");
            this.update_eng_province_name("AT", "Ang Thong");
            this.update_eng_province_name("CHR", "Chiang  Rai");
            this.update_eng_province_name("CHM", "Chiang Mai");
            this.update_eng_province_name("PB", "Phetchaburi");
            this.update_eng_province_name("PC", "Phetchabun");
            this.update_eng_province_name("LY", "Loei");
            this.update_eng_province_name("PR", "Phrae");
            this.update_eng_province_name("MS", "Mae Hong Son");

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: inv_item
            DTO_BASE dtoItem = new DTO_BASE("inv_item");
            dtoItem.Connection = this.Connection;
            // item_note on inv_item, and remark on sys_person below, are free-text varchar(1024)
            // columns that default to empty.
            if (!this.IsExistsColumn("inv_item", "item_note"))
            {
                if (!dtoItem.AddNewColumn("item_note", ColumnDataType.String, "(1024)", string.Empty, true))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: sys_person
            DTO_BASE dtoPerson = new DTO_BASE("sys_person");
            dtoPerson.Connection = this.Connection;
            if (!this.IsExistsColumn("sys_person", "remark"))
            {
                if (!dtoPerson.AddNewColumn("remark", ColumnDataType.String, "(1024)", string.Empty, true))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: inv_item_type
            DTO_BASE dtoItemType = new DTO_BASE("inv_item_type");
            dtoItemType.Connection = this.Connection;
            // is_drug_type defaults to false for every category; the update below then marks only
            // DRUG.
            if (!this.IsExistsColumn("inv_item_type", "is_drug_type"))
            {
                if (!dtoItemType.AddNewColumn("is_drug_type", ColumnDataType.Boolean, string.Empty, "false", true))
                {
                    isOK = false;
                }
            }
            // This update sits outside the existence check, so every run sets is_drug_type to true
            // for DRUG even if it was cleared. A database without a DRUG row updates nothing.
            dtoItemType.SetValue("is_drug_type", true);
            dtoItemType.Update("item_type='DRUG'");

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: sys_shop
            DTO_BASE dtoShop = new DTO_BASE("sys_shop");
            dtoShop.Connection = this.Connection;
            // English address fields and a second logo file name on sys_shop. Each is added only
            // when missing, and each advances the progress bar by one step.
            if (!this.IsExistsColumn("sys_shop", "shop_name_en"))
            {
                if (!dtoShop.AddNewColumn("shop_name_en", ColumnDataType.String, "(50)", string.Empty, true))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            if (!this.IsExistsColumn("sys_shop", "address_en"))
            {
                if (!dtoShop.AddNewColumn("address_en", ColumnDataType.String, "(50)", string.Empty, true))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            if (!this.IsExistsColumn("sys_shop", "road_en"))
            {
                if (!dtoShop.AddNewColumn("road_en", ColumnDataType.String, "(50)", string.Empty, true))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            if (!this.IsExistsColumn("sys_shop", "tambol_en"))
            {
                if (!dtoShop.AddNewColumn("tambol_en", ColumnDataType.String, "(50)", string.Empty, true))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            if (!this.IsExistsColumn("sys_shop", "amphur_en"))
            {
                if (!dtoShop.AddNewColumn("amphur_en", ColumnDataType.String, "(50)", string.Empty, true))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            if (!this.IsExistsColumn("sys_shop", "logo2_filename"))
            {
                if (!dtoShop.AddNewColumn("logo2_filename", ColumnDataType.String, "(80)", string.Empty, true))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: sal_customer
            DTO_BASE dtoCust = new DTO_BASE("sal_customer");
            dtoCust.Connection = this.Connection;
            // allergic_records is added to sal_customer as varchar(1024), defaulting to empty.
            if (!this.IsExistsColumn("sal_customer", "allergic_records"))
            {
                if (!dtoCust.AddNewColumn("allergic_records", ColumnDataType.String, "(1024)", string.Empty, true))
                {
                    isOK = false;
                }
            }
            // Widens company_name to varchar(255) when the column exists. The result of the ALTER
            // is not folded into isOK.
            if (this.IsExistsColumn("sal_customer", "company_name"))
            {
                this.ModifyColumn_VarCharColumnSize("sal_customer", "company_name", 255);
            }
            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: sal_invoice_footer
            DTO_BASE dtoCheck = new DTO_BASE();
            dtoCheck.Connection = this.Connection;
            string sql = string.Empty;

            // The default footer table and sal_invoice_footer are created separately. Each is
            // seeded with the same seven numbered lines, but only in the run that creates it, so
            // existing footer text is kept.
            if (!dtoCheck.ExistsTable("sal_invoice_footer_default"))
            {
                sql = "CREATE TABLE sal_invoice_footer_default";
                sql += "(";
                sql += "footer_text_id serial NOT NULL,";
                sql += "seq_no int DEFAULT 0,";
                sql += "footer_text_local varchar(80) DEFAULT '',";
                sql += "footer_text_en varchar(80) DEFAULT '',";
                sql += "PRIMARY KEY (footer_text_id)";
                sql += ");";
                if (dtoCheck.Execute(sql))
                {
                    // seq_no 1 to 7 sets the order of the lines; footer_text_id comes from serial.
                    this.AddInvoiceFooterRowDefault(1, "ไม่รับคืนสินค้า", "No refund");
                    this.AddInvoiceFooterRowDefault(2, "ขอบคุณที่ใช้บริการ", "Thank you for using our services");
                    this.AddInvoiceFooterRowDefault(3, "ขอบคุณที่มาอุดหนุน", "Thank you for visiting");
                    this.AddInvoiceFooterRowDefault(4, "ขอบคุณที่มาอุดหนุน", "Thank you for shopping with us");
                    this.AddInvoiceFooterRowDefault(5, "ขอบคุณที่มาอุดหนุน", "Thank you for you patronage");
                    this.AddInvoiceFooterRowDefault(6, "ขอบคุณ", "Thank you");
                    this.AddInvoiceFooterRowDefault(7, "หวังว่าจะได้บริการคุณในโอกาสต่อไป", "Looking forward to seeing you again");
                }
                else
                {
                    isOK = false;
                }
            }

            // A failure to create this table also marks the upgrade as failed, independently of
            // what happened to the default table.
            if (!dtoCheck.ExistsTable("sal_invoice_footer"))
            {
                sql = "CREATE TABLE sal_invoice_footer";
                sql += "(";
                sql += "footer_text_id serial NOT NULL,";
                sql += "seq_no int DEFAULT 0,";
                sql += "footer_text_local varchar(80) DEFAULT '',";
                sql += "footer_text_en varchar(80) DEFAULT '',";
                sql += "PRIMARY KEY (footer_text_id)";
                sql += ");";
                if (dtoCheck.Execute(sql))
                {
                    this.AddInvoiceFooterRow(1, "ไม่รับคืนสินค้า", "No refund");
                    this.AddInvoiceFooterRow(2, "ขอบคุณที่ใช้บริการ", "Thank you for using our services");
                    this.AddInvoiceFooterRow(3, "ขอบคุณที่มาอุดหนุน", "Thank you for visiting");
                    this.AddInvoiceFooterRow(4, "ขอบคุณที่มาอุดหนุน", "Thank you for shopping with us");
                    this.AddInvoiceFooterRow(5, "ขอบคุณที่มาอุดหนุน", "Thank you for you patronage");
                    this.AddInvoiceFooterRow(6, "ขอบคุณ", "Thank you");
                    this.AddInvoiceFooterRow(7, "หวังว่าจะได้บริการคุณในโอกาสต่อไป", "Looking forward to seeing you again");
                }
                else
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            return (isOK);
        }

        //---------------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------------
        // Upgrade to 2.2
        //---------------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------------

        private void set_page_defaultAuth(string pageId, bool defaultAuth)
        {
            // Sets the default-authorization flag of one page by exact page_id; ids that are not
            // present update nothing.
            DTO_BASE dto = new DTO_BASE("sys_page");
            dto.Connection = this.Connection;
            dto.SetValue("is_default_auth", defaultAuth);
            dto.Update("page_id='" + pageId + "'");
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        private void set_reportItem_defaultAuth(string reportItemId, bool defaultAuth)
        {
            // Same as set_page_defaultAuth, but for report items keyed by report_item_id.
            DTO_BASE dto = new DTO_BASE("sys_report_item");
            dto.Connection = this.Connection;
            dto.SetValue("is_default_auth", defaultAuth);
            dto.Update("report_item_id='" + reportItemId + "'");
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        private int get_database_version()
        {
            // Reads the ProductVersion value from sys_config and converts it with
            // UTIL_System.VersionStringToInteger, returning 0 when no such row exists. Within Do
            // the stored version is raised only at the very end, so during an upgrade run this
            // still returns the version from before the run.
            int output = 0;
            DTO_BASE dto = new DTO_BASE("sys_config");
            dto.Connection = this.Connection;
            DataTable dt = dto.GetDataTable(new string[] { "cnf_value" }, "cnf_id='ProductVersion'");
            if (dt.Rows.Count > 0)
            {
                output = UTIL_System.VersionStringToInteger(dt.Rows[0]["cnf_value"].ToString());
            }
            return (output);
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        private void upgrade_database_version(string productVersion)
        {
            // Writes the given version string as ProductVersion through
            // UTIL_System.UpgradeSysConfig. Do calls it once, after every step has succeeded.
            UTIL_System sys = new UTIL_System();
            sys.Connection = this.Connection;
            sys.UpgradeSysConfig("ProductVersion", "string", productVersion, true);
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        private void IncreaseStepOf2_2_0()
        {
            // 10 steps for DBUpgrade_To_2_2_0.
            int i = this.stepNumbers.Length;
            Array.Resize<int>(ref this.stepNumbers, (i + 1));
            stepNumbers[i] = 10;
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// ฟังก์ชั่นปรับรุ่นฐานข้อมูลของโปรแกรม PharmaSys เป็น 2.2
        /// </summary>
        public bool DBUpgrade_To_2_2_0()
        {
            // Upper-cases page ids and their grants, sets default authorization flags, and adds
            // the level price table. It also builds per-user report permissions from page grants,
            // adds a customer price_source column and a crn column on sys_shop, gives extra cash
            // permissions to profit users, and recomputes the total cost of presale invoices.
            bool isOK = true;

            DTO_BASE dtoMenu = new DTO_BASE("sys_menu");
            dtoMenu.Connection = this.Connection;
            dtoMenu.SetValue("menu_desc", "จัดการข้อมูล");
            dtoMenu.Update("menu_id='Backup'");

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // sys_page_auth
            //----------------------------------------------
            DTO_BASE dtosysPageAuth = new DTO_BASE();
            dtosysPageAuth.Connection = this.Connection;
            // A temp table left behind by an earlier interrupted run is dropped first, because
            // CREATE TABLE ... AS fails when the name is already taken.
            if (dtosysPageAuth.ExistsTable("tmp_sys_page_auth"))
            {
                dtosysPageAuth.Execute("DROP TABLE tmp_sys_page_auth;");
            }
            // DISTINCT over user_id and the upper-cased page id merges grants that differ only in
            // case. For example, the rows (u1, Item-ITT) and (u1, ITEM-ITT) become one row, (u1,
            // ITEM-ITT).
            string sqlUpPageAuth = "CREATE TABLE tmp_sys_page_auth AS SELECT DISTINCT user_id, upper(auth_page_id) AS upper_page_id FROM sys_page_auth;";
            if (dtosysPageAuth.Execute(sqlUpPageAuth))
            {
                // The original rows are deleted and reloaded from the temp table in upper case.
                // The temp table is dropped only after the reload succeeds, so after a failed
                // reload it still holds the copied grants.
                dtosysPageAuth.Execute("DELETE FROM sys_page_auth");
                sqlUpPageAuth = "INSERT INTO sys_page_auth (user_id, auth_page_id) SELECT user_id, upper_page_id FROM tmp_sys_page_auth";
                if (dtosysPageAuth.Execute(sqlUpPageAuth))
                {
                    dtosysPageAuth.Execute("DROP TABLE tmp_sys_page_auth;");
                }
            }
            else
            {
                isOK = false;
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // sys_page
            // ----------------------------------------------
            DTO_BASE dtosysPage = new DTO_BASE();
            dtosysPage.Connection = this.Connection;
            if (dtosysPage.ExistsTable("tmp_sys_page"))
            {
                dtosysPage.Execute("DROP TABLE tmp_sys_page;");
            }
            // Same rebuild for sys_page: every column is copied and page_id is upper-cased.
            // DISTINCT applies to the whole row, so two pages whose ids differ only in case merge
            // only when all their other columns match as well.
            string sqlUpPage = "CREATE TABLE tmp_sys_page AS SELECT DISTINCT upper(page_id) AS upper_page_id, menu_id, page_desc, page_sequence, is_default_auth, is_owner_auth, show_as_shortcut, popularity, shortcut_sequence, shortcut_image_name FROM sys_page;";
            if (dtosysPage.Execute(sqlUpPage))
            {
                dtosysPage.Execute("DELETE FROM sys_page");
                sqlUpPage = "INSERT INTO sys_page (page_id, menu_id, page_desc, page_sequence, is_default_auth, is_owner_auth, show_as_shortcut, popularity, shortcut_sequence, shortcut_image_name) SELECT upper_page_id, menu_id, page_desc, page_sequence, is_default_auth, is_owner_auth, show_as_shortcut, popularity, shortcut_sequence, shortcut_image_name FROM tmp_sys_page";
                if (dtosysPage.Execute(sqlUpPage))
                {
                    dtosysPage.Execute("DROP TABLE tmp_sys_page;");
                }
            }
            else
            {
                isOK = false;
            }

            // set_page_defaultAuth
            this.set_page_defaultAuth("REPORT-PUR", true);
            this.set_page_defaultAuth("REPORT-SAL", true);
            this.set_page_defaultAuth("SPM-RJC", true);

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // set_reportItem_defaultAuth
            this.set_reportItem_defaultAuth("FORM-PUR-RECEIPT", true);
            this.set_reportItem_defaultAuth("FORM-PUR-REJECT", true);
            this.set_reportItem_defaultAuth("FORM-SAL-INV_A4_MIN_HEADER", true);
            this.set_reportItem_defaultAuth("FORM-SAL-INV_A4_NO_HEADER", true);
            this.set_reportItem_defaultAuth("FORM-SAL-INV_A5_MIN_HEADER", true);
            this.set_reportItem_defaultAuth("FORM-SAL-INV_A5_NO_HEADER", true);
            this.set_reportItem_defaultAuth("REPORT-PRD_ITEM_UNIT_DATA", true);
            this.set_reportItem_defaultAuth("REPORT-PRD_REORDER", true);
            this.set_reportItem_defaultAuth("REPORT-PUR-DET-REJECT", true);
            this.set_reportItem_defaultAuth("REPORT-SAL-DET-DAILY-EXT", true);
            this.set_reportItem_defaultAuth("REPORT-SAL-KY7", true);
            this.set_reportItem_defaultAuth("REPORT-SAL-KY9", true);

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // A fresh generic DTO is used for the remaining table checks and DDL in this method.
            DTO_BASE dto = new DTO_BASE();
            dto.Connection = this.Connection;
            string sql = string.Empty;

            // table: inv_item_level_price
            if (!dto.ExistsTable("inv_item_level_price"))
            {
                // Creates inv_item_level_price keyed by a serial lp_id, with min_qty defaulting to
                // 1 and item_level_price to 0. DBUpgrade_To_3_0_0 later widens the price and adds
                // an amount derived from these two columns.
                sql = "CREATE TABLE inv_item_level_price";
                sql += "(";
                sql += "lp_id serial NOT NULL,";
                sql += "item_code varchar(20) NOT NULL,";
                sql += "unit_id varchar(10) NOT NULL,";
                sql += "min_qty decimal(8, 2) DEFAULT 1,";
                sql += "item_level_price decimal(8, 2) DEFAULT 0,";
                sql += "PRIMARY KEY (lp_id)";
                sql += ");";
                if (!dto.Execute(sql))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: sys_report_auth
            if (!dto.ExistsTable("sys_report_auth"))
            {
                // Creates sys_report_auth with a composite key on user and report item, so each
                // user holds each report at most once.
                sql = "CREATE TABLE sys_report_auth";
                sql += "(";
                sql += "user_id varchar(20) NOT NULL,";
                sql += "report_item_id varchar(40) NOT NULL,";
                sql += "PRIMARY KEY (user_id, report_item_id)";
                sql += ");";
                // The result of the CREATE is not checked directly. The ExistsTable call that
                // follows decides whether the seeding runs or the step is marked as failed.
                dto.Execute(sql);

                if (dto.ExistsTable("sys_report_auth"))
                {
                    DTO_BASE dtoPgsAuth = new DTO_BASE("sys_page_auth");
                    dtoPgsAuth.Connection = this.Connection;
                    DTO_BASE dtoReportInfo = new DTO_BASE("sys_report_item");
                    dtoReportInfo.Connection = this.Connection;
                    DTO_BASE dtoRptAuth = new DTO_BASE("sys_report_auth");
                    dtoRptAuth.Connection = this.Connection;
                    // Joins sys_page_auth (alias a) to sys_page (alias b) on auth_page_id =
                    // page_id. It keeps grants for pages whose menu is REPORT, compared
                    // case-insensitively, grouped to one row per user and page.
                    DataTable dt_pgsAuth = dtoPgsAuth.GetJoinDataTable(
                        new string[] { "sys_page" }, 
                        new string[] { "auth_page_id", "page_id" }, 
                        new JoinType[] { JoinType.INNER_JOIN }, 
                        new string[] { "a.user_id", "a.auth_page_id" }, 
                        "upper(b.menu_id)='REPORT'", 
                        new string[] { "a.user_id", "a.auth_page_id" });

                    if (dt_pgsAuth.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt_pgsAuth.Rows.Count; i++)
                        {
                            // For each such grant, every report item on that page is looked up,
                            // with both ids upper-cased. A user who held a report page therefore
                            // receives every report item listed on that page.
                            DataTable dt_itemInfo = dtoReportInfo.GetDataTable(new string[] { "report_item_id" }, "upper(page_id)='" + dt_pgsAuth.Rows[i]["auth_page_id"].ToString().ToUpper() + "'");
                            if (dt_itemInfo.Rows.Count > 0)
                            {
                                for (int j = 0; j < dt_itemInfo.Rows.Count; j++)
                                {
                                    // Each user-and-item pair is inserted only when missing, and
                                    // both fields are set afresh before every insert.
                                    DataTable dt_rptAuth = dtoRptAuth.GetDataTable(new string[] { "report_item_id" }, "user_id='" + dt_pgsAuth.Rows[i]["user_id"].ToString() + "' AND report_item_id='" + dt_itemInfo.Rows[j]["report_item_id"].ToString() + "'");
                                    if (dt_rptAuth.Rows.Count <= 0)
                                    {
                                        dtoRptAuth.SetValue("user_id", dt_pgsAuth.Rows[i]["user_id"].ToString());
                                        dtoRptAuth.SetValue("report_item_id", dt_itemInfo.Rows[j]["report_item_id"].ToString());
                                        dtoRptAuth.Insert();
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: sal_customer
            DTO_BASE dtoCust = new DTO_BASE("sal_customer");
            dtoCust.Connection = this.Connection;

            // price_source is a one-letter column that defaults to T for all existing customers.
            if (!this.IsExistsColumn("sal_customer", "price_source"))
            {
                if (!dtoCust.AddNewColumn("price_source", ColumnDataType.Character, "(1)", "T", true))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: sys_prog_item_auth
            if (this.get_database_version() < 2020000)
            {
                // Runs only while the stored version is below 2.2. Every user holding
                // ALLOW_SHOW_PROFIT also receives ALLOW_SHOW_POS_COST and ALLOW_OPEN_CASH_DRAWER,
                // each inserted only when that user lacks it. Because the version is stored only
                // at the end of Do, a rerun after a failure passes this guard again, and the
                // per-user checks are what keep duplicates out.
                DTO_BASE dtoProgItemAuth = new DTO_BASE("sys_prog_item_auth");
                dtoProgItemAuth.Connection = this.Connection;
                DataTable dt_userid = dtoProgItemAuth.GetDataTable(new string[] { "user_id" }, "auth_prog_item_id='ALLOW_SHOW_PROFIT'");
                if (dt_userid.Rows.Count > 0)
                {
                    for (int i = 0; i < dt_userid.Rows.Count; i++)
                    {
                        DataTable dt_rsf = dtoProgItemAuth.GetDataTable(new string[] { "auth_prog_item_id" }, "user_id='" + dt_userid.Rows[i]["user_id"].ToString() + "' AND auth_prog_item_id='ALLOW_SHOW_POS_COST'");
                        if (dt_rsf.Rows.Count <= 0)
                        {
                            dtoProgItemAuth.SetValue("user_id", dt_userid.Rows[i]["user_id"].ToString());
                            dtoProgItemAuth.SetValue("auth_prog_item_id", "ALLOW_SHOW_POS_COST");
                            dtoProgItemAuth.Insert();
                        }

                        DataTable dt_cd = dtoProgItemAuth.GetDataTable(new string[] { "auth_prog_item_id" }, "user_id='" + dt_userid.Rows[i]["user_id"].ToString() + "' AND auth_prog_item_id='ALLOW_OPEN_CASH_DRAWER'");
                        if (dt_cd.Rows.Count <= 0)
                        {
                            dtoProgItemAuth.SetValue("user_id", dt_userid.Rows[i]["user_id"].ToString());
                            dtoProgItemAuth.SetValue("auth_prog_item_id", "ALLOW_OPEN_CASH_DRAWER");
                            dtoProgItemAuth.Insert();
                        }
                    }
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: sys_shop
            DTO_BASE dtoShop = new DTO_BASE("sys_shop");
            dtoShop.Connection = this.Connection;

            // Adds crn to sys_shop as a varchar(20) that defaults to empty.
            if (!this.IsExistsColumn("sys_shop", "crn"))
            {
                if (!dtoShop.AddNewColumn("crn", ColumnDataType.String, "(20)", string.Empty, true))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: sal_invoice
            //---------------------------------------
            DTO_BASE dto_inv = new DTO_BASE("sal_invoice");
            dto_inv.Connection = this.Connection;
            DTO_BASE dto_inv_det = new DTO_BASE("sal_invoice_detail");
            dto_inv_det.Connection = this.Connection;
            // Finds invoices with status S that have at least one detail line carrying a presale
            // lot number. GROUP BY returns each such invoice once.
            DataTable dt_inv = dto_inv_det.GetDataTable("SELECT a.invoice_no FROM sal_invoice_detail AS a INNER JOIN sal_invoice AS b ON a.invoice_no=b.invoice_no WHERE b.invoice_status='S' AND a.presale_lot_no<>'' GROUP BY a.invoice_no");
            if (dt_inv.Rows.Count > 0)
            {
                for (int i = 0; i < dt_inv.Rows.Count; i++)
                {
                    // Sums the cost of all lines of that invoice, not only the presale lines, and
                    // writes the sum to sal_invoice.total_cost. For example, lines costing 20.00
                    // and 5.50 give a total_cost of 25.50.
                    DataTable dt_total_cost = dto_inv_det.GetDataTable("SELECT SUM(cost) AS sum_of_cost FROM sal_invoice_detail WHERE invoice_no='" + dt_inv.Rows[i]["invoice_no"].ToString() + "'");
                    if (dt_total_cost.Rows.Count > 0)
                    {
                        dto_inv.SetValue("total_cost", UTIL_Data.ToDecimal(dt_total_cost.Rows[0]["sum_of_cost"]));
                        dto_inv.Update("invoice_no='" + dt_inv.Rows[i]["invoice_no"].ToString() + "'");
                    }
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            return (isOK);
        }

        //---------------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------------
        // Upgrade to 3.0.0
        // Rev. 2.2.0 => 3.0.0
        //---------------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------------

        private void IncreaseStepOf3_0_0()
        {
            // 12 steps for DBUpgrade_To_3_0_0.
            int i = this.stepNumbers.Length;
            Array.Resize<int>(ref this.stepNumbers, (i + 1));
            stepNumbers[i] = 12;
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// ฟังก์ชั่นปรับรุ่นฐานข้อมูลของโปรแกรม PharmaSys เป็น 3.0.0
        /// </summary>
        public bool DBUpgrade_To_3_0_0()
        {
            // Widens money columns and adds tables for cards, cash drawer history, the mfg_*
            // items, goods returns, labels, sys_client and sys_com_setting. It also adds report
            // items and pages with their grants, copies barcodes onto unit rows, derives level
            // amounts, seeds feature permissions, and deletes grants of users that no longer
            // exist. Most sections run only while isOK is still true, so the first failure skips
            // the remaining sections but not their progress steps.
            bool isOK = true;
            DTO_BASE dto = new DTO_BASE();
            dto.Connection = this.Connection;
            string sql = string.Empty;

            //---------------------------------------------------------------------------------
            // EDIT CURRENCY FIELD TYPE
            //---------------------------------------------------------------------------------

            this.ModifyColumn_DecimalSize("inv_history", "t_unit_value", 11, 4);
            // Every money column listed here is set to four decimal places: unit values use
            // decimal(11, 4), amounts decimal(12, 4), and VAT or discount amounts decimal(10, 4).
            // These results are not checked, so isOK is still true when the first isOK-gated
            // section starts.
            this.ModifyColumn_DecimalSize("inv_history", "t_amount", 12, 4);
            this.ModifyColumn_DecimalSize("inv_item_unit_data", "item_unit_cost", 11, 4);
            this.ModifyColumn_DecimalSize("inv_item_unit_price", "item_unit_price", 11, 4);
            this.ModifyColumn_DecimalSize("inv_item_level_price", "item_level_price", 11, 4);
            this.ModifyColumn_DecimalSize("inv_lot_unit_data", "lot_unit_cost", 11, 4);
            this.ModifyColumn_DecimalSize("inv_lot_unit_price", "lot_unit_price", 11, 4);
            this.ModifyColumn_DecimalSize("pur_order_detail", "actual_unit_price", 11, 4);
            this.ModifyColumn_DecimalSize("pur_order_detail", "actual_amount", 12, 4);
            this.ModifyColumn_DecimalSize("pur_reject", "net_amount", 12, 4);
            this.ModifyColumn_DecimalSize("pur_reject_detail", "unit_price", 11, 4);
            this.ModifyColumn_DecimalSize("pur_reject_detail", "amount", 12, 4);
            this.ModifyColumn_DecimalSize("pur_reject_detail", "vat_amount", 10, 4);
            this.ModifyColumn_DecimalSize("pur_reject_detail", "net_amount", 12, 4);
            this.ModifyColumn_DecimalSize("sal_invoice", "total_cost", 12, 4);
            this.ModifyColumn_DecimalSize("sal_invoice", "total_amount", 12, 4);
            this.ModifyColumn_DecimalSize("sal_invoice", "discount", 10, 4);
            this.ModifyColumn_DecimalSize("sal_invoice", "net_amount", 12, 4);
            this.ModifyColumn_DecimalSize("sal_invoice", "net_amount_exc_vat", 12, 4);
            this.ModifyColumn_DecimalSize("sal_invoice", "vat_amount", 10, 4);
            this.ModifyColumn_DecimalSize("sal_invoice_detail", "lot_unit_cost", 11, 4);
            this.ModifyColumn_DecimalSize("sal_invoice_detail", "cost", 12, 4);
            this.ModifyColumn_DecimalSize("sal_invoice_detail", "gross_unit_price_inc_vat", 11, 4);
            this.ModifyColumn_DecimalSize("sal_invoice_detail", "gross_amount_inc_vat", 12, 4);
            this.ModifyColumn_DecimalSize("sal_invoice_detail", "row_discount", 10, 4);
            this.ModifyColumn_DecimalSize("sal_invoice_detail", "bill_discount", 10, 4);
            this.ModifyColumn_DecimalSize("sal_invoice_detail", "net_amount_inc_vat", 12, 4);
            this.ModifyColumn_DecimalSize("sal_invoice_detail", "net_unit_price_inc_vat", 11, 4);
            this.ModifyColumn_DecimalSize("sal_invoice_detail", "net_amount_exc_vat", 12, 4);
            this.ModifyColumn_DecimalSize("sal_invoice_detail", "net_unit_price_exc_vat", 11, 4);

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            //---------------------------------------------------------------------------------
            // Table: fin_card_owner
            //---------------------------------------------------------------------------------

            if (isOK && !dto.ExistsTable("fin_card_owner"))
            {
                // Card issuer table keyed by card_owner_code. In the run that creates it, it is
                // seeded with 19 issuer rows, the last being a catch-all @OTHER entry.
                sql = "CREATE TABLE fin_card_owner(";
                sql += "card_owner_code varchar(30) NOT NULL,";
                sql += "card_owner_name varchar(80) DEFAULT '',";
                sql += "card_owner_name_en varchar(80) DEFAULT '',";
                sql += "card_name varchar(80) DEFAULT '',";
                sql += "card_name_en varchar(80) DEFAULT '',";
                sql += "is_suppress boolean DEFAULT false,";
                sql += "PRIMARY KEY (card_owner_code)";
                sql += ");";
                if (dto.Execute(sql))
                {
                    // Each issuer insert is skipped once isOK is false, so the first failed insert
                    // stops the rest and leaves the table partly seeded.
                    if (dto.ExistsTable("fin_card_owner"))
                    {
                        //***** Insert card owner ***** //
                        if (isOK && !dto.Execute("INSERT INTO fin_card_owner (card_owner_code,card_owner_name,card_owner_name_en,card_name,card_name_en) VALUES ('HSBC','ธนาคารเอชเอสบีซี ประเทศไทย','HSBC Thailand','เอชเอสบีซี','HSBC');"))
                        {
                            isOK = false;
                        }
                        if (isOK && !dto.Execute("INSERT INTO fin_card_owner (card_owner_code,card_owner_name,card_owner_name_en,card_name,card_name_en) VALUES ('CITI','ธนาคารซิติแบงก์','Citibank','ซิติแบงก์','CITIBANK');"))
                        {
                            isOK = false;
                        }
                        if (isOK && !dto.Execute("INSERT INTO fin_card_owner (card_owner_code,card_owner_name,card_owner_name_en,card_name,card_name_en) VALUES ('KBANK','ธนาคารกสิกรไทย','Kasikorn Bank','เค-เครดิตการ์ด','K-Credit Card');"))
                        {
                            isOK = false;
                        }
                        if (isOK && !dto.Execute("INSERT INTO fin_card_owner (card_owner_code,card_owner_name,card_owner_name_en,card_name,card_name_en) VALUES ('BBL','ธนาคารกรุงเทพ','Bangkok Bank','ธนาคารกรุงเทพ','Bangkok Bank');"))
                        {
                            isOK = false;
                        }
                        if (isOK && !dto.Execute("INSERT INTO fin_card_owner (card_owner_code,card_owner_name,card_owner_name_en,card_name,card_name_en) VALUES ('TMB','ธนาคารทหารไทย','Thai Military Bank','ทีเอ็มบี','TMB');"))
                        {
                            isOK = false;
                        }
                        if (isOK && !dto.Execute("INSERT INTO fin_card_owner (card_owner_code,card_owner_name,card_owner_name_en,card_name,card_name_en) VALUES ('KK','ธนาคารเกียรตินาคิน','Kiatnakin Bank','เกียรตินาคิน','Kiatnakin');"))
                        {
                            isOK = false;
                        }
                        if (isOK && !dto.Execute("INSERT INTO fin_card_owner (card_owner_code,card_owner_name,card_owner_name_en,card_name,card_name_en) VALUES ('TISCO','ธนาคารทิสโก้','Thai Investment and Securities Company Bank','ทิสโก้','TISCO');"))
                        {
                            isOK = false;
                        }
                        if (isOK && !dto.Execute("INSERT INTO fin_card_owner (card_owner_code,card_owner_name,card_owner_name_en,card_name,card_name_en) VALUES ('CIMBT','ธนาคารซีไอเอ็มบี ไทย','CIMB Thai Bank','ซีไอเอ็มบี','CIMB');"))
                        {
                            isOK = false;
                        }
                        if (isOK && !dto.Execute("INSERT INTO fin_card_owner (card_owner_code,card_owner_name,card_owner_name_en,card_name,card_name_en) VALUES ('SCB','ธนาคารไทยพาณิชย์','Siam Commercial Bank','ไทยพาณิชย์','SCB');"))
                        {
                            isOK = false;
                        }
                        if (isOK && !dto.Execute("INSERT INTO fin_card_owner (card_owner_code,card_owner_name,card_owner_name_en,card_name,card_name_en) VALUES ('TBANK','ธนาคารธนชาต','Thanachart Bank','ธนชาต','Thanachart');"))
                        {
                            isOK = false;
                        }
                        if (isOK && !dto.Execute("INSERT INTO fin_card_owner (card_owner_code,card_owner_name,card_owner_name_en,card_name,card_name_en) VALUES ('SCIB','ธนาคารนครหลวงไทย','Siam City Bank','นครหลวงไทย','SCIB');"))
                        {
                            isOK = false;
                        }
                        if (isOK && !dto.Execute("INSERT INTO fin_card_owner (card_owner_code,card_owner_name,card_owner_name_en,card_name,card_name_en) VALUES ('UOB','ธนาคารยูโอบี','United Overseas Bank, Thailand','ยูโอบี','UOB');"))
                        {
                            isOK = false;
                        }
                        if (isOK && !dto.Execute("INSERT INTO fin_card_owner (card_owner_code,card_owner_name,card_owner_name_en,card_name,card_name_en) VALUES ('SCBT','ธนาคารสแตนดาร์ดชาร์เตอร์ด','Standard Chartered Bank','สแตนดาร์ดชาร์เตอร์ด','Standard Chartered');"))
                        {
                            isOK = false;
                        }
                        if (isOK && !dto.Execute("INSERT INTO fin_card_owner (card_owner_code,card_owner_name,card_owner_name_en,card_name,card_name_en) VALUES ('ICBC','ธนาคารไอซีบีซี (ไทย)','Industrial and Commercial Bank of China (Thai) Public Company Limited','ไอซีบีซี','ICBC');"))
                        {
                            isOK = false;
                        }
                        if (isOK && !dto.Execute("INSERT INTO fin_card_owner (card_owner_code,card_owner_name,card_owner_name_en,card_name,card_name_en) VALUES ('KTC','บริษัท บัตรกรุงไทย จำกัด (มหาชน)','Krung Thai Bank Public Company','เคทีซี','KTC');"))
                        {
                            isOK = false;
                        }
                        if (isOK && !dto.Execute("INSERT INTO fin_card_owner (card_owner_code,card_owner_name,card_owner_name_en,card_name,card_name_en) VALUES ('BAY','ธนาคารกรุงศรีอยุธยา','Bank of Ayudhaya','กรุงศรีอยุธยา','Bank of Ayudhaya');"))
                        {
                            isOK = false;
                        }
                        if (isOK && !dto.Execute("INSERT INTO fin_card_owner (card_owner_code,card_owner_name,card_owner_name_en,card_name,card_name_en) VALUES ('AMEX','บริษัท อเมริกัน เอ็กซ์เพรส','American Express','อเมริกัน เอ็กซ์เพรส','American Express');"))
                        {
                            isOK = false;
                        }
                        if (isOK && !dto.Execute("INSERT INTO fin_card_owner (card_owner_code,card_owner_name,card_owner_name_en,card_name,card_name_en) VALUES ('DINERS','ไดเนอร์สคลับ อินเตอร์เนชันแนล','Diners Club International','ไดเนอร์สคลับ','Diners Club');"))
                        {
                            isOK = false;
                        }
                        if (isOK && !dto.Execute("INSERT INTO fin_card_owner (card_owner_code,card_owner_name,card_owner_name_en,card_name,card_name_en) VALUES ('@OTHER','--ธนาคารหรือสถาบันการเงินอื่น ๆ--','--Others--','','');"))
                        {
                            isOK = false;
                        }
                    }
                }
                else
                {
                    isOK = false;
                }
            }

            //---------------------------------------------------------------------------------
            // Table: fin_card_type
            //---------------------------------------------------------------------------------

            if (isOK && !dto.ExistsTable("fin_card_type"))
            {
                // Card type table keyed by card_type_id. In the run that creates it, it is seeded
                // with six rows, including the @OWNER and @NONE entries.
                sql = "CREATE TABLE fin_card_type(";
                sql += "card_type_id varchar(30) NOT NULL,";
                sql += "card_type_desc varchar(80) DEFAULT '',";
                sql += "PRIMARY KEY (card_type_id)";
                sql += ");";
                if (dto.Execute(sql))
                {
                    // Unlike the issuer seeds, these inserts are not gated on isOK, so each one is
                    // attempted even after an earlier one fails; any failure still marks the
                    // upgrade as failed.
                    if (dto.ExistsTable("fin_card_type"))
                    {
                        //***** Insert card type ***** //
                        if (!dto.Execute("INSERT INTO fin_card_type (card_type_id,card_type_desc) VALUES ('@OWNER','--บัตรของสถาบันการเงิน--');"))
                        {
                            isOK = false;
                        }
                        if (!dto.Execute("INSERT INTO fin_card_type (card_type_id,card_type_desc) VALUES ('VISA','VISA');"))
                        {
                            isOK = false;
                        }
                        if (!dto.Execute("INSERT INTO fin_card_type (card_type_id,card_type_desc) VALUES ('MASTER','Master Card');"))
                        {
                            isOK = false;
                        }
                        if (!dto.Execute("INSERT INTO fin_card_type (card_type_id,card_type_desc) VALUES ('AMEX','Amercan Express');"))
                        {
                            isOK = false;
                        }
                        if (!dto.Execute("INSERT INTO fin_card_type (card_type_id,card_type_desc) VALUES ('DINERS','Diners Club');"))
                        {
                            isOK = false;
                        }
                        if (!dto.Execute("INSERT INTO fin_card_type (card_type_id,card_type_desc) VALUES ('@NONE','--ไม่ระบุ--');"))
                        {
                            isOK = false;
                        }
                    }
                }
                else
                {
                    isOK = false;
                }
            }

            //---------------------------------------------------------------------------------
            // Table: fin_card
            //---------------------------------------------------------------------------------

            if (isOK && !dto.ExistsTable("fin_card"))
            {
                // fin_card is keyed by card_no and refers to a customer, an issuer code and a card
                // type through plain varchar values with no foreign keys. Expiry is kept as
                // separate month and year smallints that default to 0.
                sql = "CREATE TABLE fin_card(";
                sql += "card_no varchar(24) NOT NULL,";
                sql += "customer_id varchar(20) DEFAULT '',";
                sql += "card_owner_code varchar(30) DEFAULT '',";
                sql += "card_type_id varchar(30) DEFAULT '',";
                sql += "card_privilege_id varchar(30) DEFAULT '',";
                sql += "card_holder_name varchar(128) DEFAULT '',";
                sql += "expire_month smallint DEFAULT 0,";
                sql += "expire_year smallint DEFAULT 0,";
                sql += "note varchar(128) DEFAULT '',";
                sql += "is_suppress boolean DEFAULT false,";
                sql += "PRIMARY KEY (card_no)";
                sql += ");";
                if (dto.Execute(sql))
                {
                    if (dto.ExistsTable("fin_card"))
                    {

                    }
                }
                else
                {
                    isOK = false;
                }
            }

            //---------------------------------------------------------------------------------
            // Table: fin_cash_draw_history
            //---------------------------------------------------------------------------------

            if (isOK && !dto.ExistsTable("fin_cash_draw_history"))
            {
                // fin_cash_draw_history has a serial id, a timestamp, a user, a client number
                // defaulting to 1, an invoice number and a sale amount at decimal(12, 4).
                sql = "CREATE TABLE fin_cash_draw_history(";
                sql += "cash_draw_id serial NOT NULL,";
                sql += "draw_datetime timestamp NULL,";
                sql += "user_id varchar(20) DEFAULT '',";
                sql += "client_id smallint DEFAULT 1,";
                sql += "invoice_no varchar(30) DEFAULT '',";
                sql += "sale_amount decimal(12, 4) DEFAULT 0,";
                sql += "PRIMARY KEY (cash_draw_id)";
                sql += ");";
                if (dto.Execute(sql))
                {
                    if (dto.ExistsTable("fin_cash_draw_history"))
                    {

                    }
                }
                else
                {
                    isOK = false;
                }
            }

            //---------------------------------------------------------------------------------
            // Table: mfg_bom_parent
            //---------------------------------------------------------------------------------

            if (isOK && !dto.ExistsTable("mfg_bom_parent"))
            {
                // mfg_bom_parent holds a serial bom_parent_id, a parent_code, a batch_size
                // defaulting to 1 and a parent_unit_id. The mfg_bom_child rows carry that id as a
                // plain int.
                sql = "CREATE TABLE mfg_bom_parent(";
                sql += "bom_parent_id serial NOT NULL,";
                sql += "parent_code varchar(20) NOT NULL,";
                sql += "batch_size decimal(8, 2) DEFAULT 1,";
                sql += "parent_unit_id varchar(10) DEFAULT '',";
                sql += "PRIMARY KEY (bom_parent_id)";
                sql += ");";
                if (dto.Execute(sql))
                {
                    if (dto.ExistsTable("mfg_bom_parent"))
                    {

                    }
                }
                else
                {
                    isOK = false;
                }
            }

            //---------------------------------------------------------------------------------
            // Table: mfg_bom_child
            //---------------------------------------------------------------------------------

            if (isOK && !dto.ExistsTable("mfg_bom_child"))
            {
                // Child rows store the parent id, the child item code, a sequence number, a
                // required quantity and a unit. bom_parent_id is an int with no foreign key, so
                // removing a parent row does not touch its children.
                sql = "CREATE TABLE mfg_bom_child(";
                sql += "bom_child_id serial NOT NULL,";
                sql += "bom_parent_id int NOT NULL,";
                sql += "child_code varchar(20) NOT NULL,";
                sql += "seq smallint DEFAULT 0,";
                sql += "req_qty decimal(8, 2) DEFAULT 0,";
                sql += "unit_id varchar(10) DEFAULT '',";
                sql += "PRIMARY KEY (bom_child_id)";
                sql += ");";
                if (dto.Execute(sql))
                {
                    if (dto.ExistsTable("mfg_bom_child"))
                    {

                    }
                }
                else
                {
                    isOK = false;
                }
            }

            //---------------------------------------------------------------------------------
            // Table: mfg_product_set
            //---------------------------------------------------------------------------------

            if (isOK && !dto.ExistsTable("mfg_product_set"))
            {
                // mfg_product_set records a set for a parent item code, with lot, quantity, unit,
                // location and date. mfg_product_set_child links each component row to it through
                // set_id.
                sql = "CREATE TABLE mfg_product_set(";
                sql += "set_id serial NOT NULL,";
                sql += "parent_code varchar(20) NOT NULL,";
                sql += "lot_no varchar(20) DEFAULT '',";
                sql += "set_qty decimal(8, 2) DEFAULT 0,";
                sql += "set_unit_id varchar(10) DEFAULT '',";
                sql += "set_loc_id varchar(10) DEFAULT '',";
                sql += "set_date timestamp NULL,";
                sql += "PRIMARY KEY (set_id)";
                sql += ");";
                if (dto.Execute(sql))
                {
                    if (dto.ExistsTable("mfg_product_set"))
                    {

                    }
                }
                else
                {
                    isOK = false;
                }
            }

            //---------------------------------------------------------------------------------
            // Table: mfg_product_set_child
            //---------------------------------------------------------------------------------

            if (isOK && !dto.ExistsTable("mfg_product_set_child"))
            {
                // Component rows keep their own lot, quantity, unit and location, plus a cost at
                // decimal(12, 4).
                sql = "CREATE TABLE mfg_product_set_child(";
                sql += "set_list_id serial NOT NULL,";
                sql += "set_id int NOT NULL,";
                sql += "child_code varchar(20) NOT NULL,";
                sql += "lot_no varchar(20) DEFAULT '',";
                sql += "qty decimal(8, 2) DEFAULT 0,";
                sql += "unit_id varchar(10) DEFAULT '',";
                sql += "cost decimal(12, 4) DEFAULT 0,";
                sql += "loc_id varchar(10) DEFAULT '',";
                sql += "PRIMARY KEY (set_list_id)";
                sql += ");";
                if (dto.Execute(sql))
                {
                    if (dto.ExistsTable("mfg_product_set_child"))
                    {

                    }
                }
                else
                {
                    isOK = false;
                }
            }

            //---------------------------------------------------------------------------------
            // Insert new report items
            //---------------------------------------------------------------------------------

            if (isOK)
            {
                // Four new sale detail reports at positions 5, 6, 8 and 9, all default-allowed and
                // flagged as containing profit data. AddNewReportItem skips any of them that
                // already exist.
                this.AddNewReportItem(
                    "REPORT-SAL-DET-DAILY_BY_ITEM", 0, 0, 
                    "RPE_SaleDetailDaily_ByItem", "CR_SaleDetailDaily_ByItem", 
                    "REPORT-SAL", "DET", "RUI_DateRange_ItemRange", 
                    true, "รายงานการขายแยกตามสินค้า", 5, true, true
                    );

                this.AddNewReportItem(
                    "REPORT-SAL-DET-DAILY_BY_ITEM_TYPE", 0, 5, 
                    "RPE_SaleDetailDaily_ByItemType", "CR_SaleDetailDaily_ByItemType",
                    "REPORT-SAL", "DET", "RUI_DateRange_CheckList",
                    true, "รายงานการขายแยกตากหมวดสินค้า", 6, true, true
                    );

                this.AddNewReportItem(
                    "REPORT-SAL-DET-DAILY_BY_CUST_TYPE", 0, 6, 
                    "RPE_SaleDetailDaily_ByCustomerType", "CR_SaleDetailDaily_ByCustomerType",
                    "REPORT-SAL", "DET", "RUI_DateRange_CheckList",
                    true, "รายงานการขายแยกตามประเภทลูกค้า", 8, true, true
                    );

                this.AddNewReportItem(
                    "REPORT-SAL-DET-DAILY_BY_UNIT", 0, 7, 
                    "RPE_SaleDetailDaily_ByUnit", "CR_SaleDetailDaily_ByUnit",
                    "REPORT-SAL", "DET", "RUI_DateRange_CheckList",
                    true, "รายงานการขายแยกตามหน่วยนับ", 9, true, true
                    );

                // Existing sale detail reports are renumbered around the new ones, giving the
                // order 5 BY_ITEM, 6 BY_ITEM_TYPE, 7 BY_CUST, 8 BY_CUST_TYPE, 9 BY_UNIT, 10
                // BY_USER and 11 REJECT.
                this.SetReportItem_Sequence("REPORT-SAL-DET-DAILY_BY_CUST", 7);
                this.SetReportItem_Sequence("REPORT-SAL-DET-DAILY_BY_USER", 10);
                this.SetReportItem_Sequence("REPORT-SAL-DET-REJECT", 11);

                // The KY10 purchase report is switched to a different inquiry window id; nothing
                // happens if the report is missing.
                this.SetReportItem_InquiryUiId("REPORT-PUR-KY10", "RUI_DateRange_KY10");

                // The cash drawer report is added with is_default_auth and contain_profit both
                // false; only the admin user is granted it below.
                this.AddNewReportItem(
                    "REPORT-FIN-DET-CASH_DRAW", 0, 0, 
                    "RPE_FinDetailCashDraw", "CR_FinDetailCashDraw",
                    "REPORT-FIN", "DET", "RUI_DateRange",
                    false, "รายงานการเปิดลิ้นชักเก็บเงิน", 5, false, true
                    );
            }

            if (isOK)
            {
                // Every user in sys_user is granted the four new sale reports; a grant that
                // already exists is skipped.
                DTO_BASE dtoUser = new DTO_BASE("sys_user");
                dtoUser.Connection = this.Connection;
                DataTable dtUser = dtoUser.GetDataTable(new string[] { "user_id" },string.Empty);
                for (int i = 0; i < dtUser.Rows.Count; i++)
                {
                    this.AddReportItemAuth(dtUser.Rows[i]["user_id"].ToString(), "REPORT-SAL-DET-DAILY_BY_ITEM");
                    this.AddReportItemAuth(dtUser.Rows[i]["user_id"].ToString(), "REPORT-SAL-DET-DAILY_BY_ITEM_TYPE");
                    this.AddReportItemAuth(dtUser.Rows[i]["user_id"].ToString(), "REPORT-SAL-DET-DAILY_BY_CUST_TYPE");
                    this.AddReportItemAuth(dtUser.Rows[i]["user_id"].ToString(), "REPORT-SAL-DET-DAILY_BY_UNIT");
                }

                // The cash drawer report is granted to the admin user only.
                this.AddReportItemAuth("admin", "REPORT-FIN-DET-CASH_DRAW");
            }

            //---------------------------------------------------------------------------------
            // Table: inv_item_unit_data - *MAJOR UPDATE*
            //---------------------------------------------------------------------------------

            if (isOK)
            {
                // Moves the single barcode kept on inv_item onto one unit row in
                // inv_item_unit_data. The whole copy sits inside the missing-column check, so it
                // runs only on the run that adds barcode and never overwrites barcodes that were
                // set per unit afterwards.
                DTO_BASE dto_unit = new DTO_BASE("inv_item_unit_data");
                dto_unit.Connection = this.Connection;
                if (!this.IsExistsColumn("inv_item_unit_data", "barcode"))
                {
                    if (!dto_unit.AddNewColumn("barcode", ColumnDataType.String, "(30)", "", true))
                    {
                        isOK = false;
                    }

                    // The column is checked again after the add, so the copy runs only when the
                    // column is actually present, whatever AddNewColumn returned.
                    if (this.IsExistsColumn("inv_item_unit_data", "barcode"))
                    {
                        DTO_BASE dto_item = new DTO_BASE("inv_item");
                        dto_item.Connection = this.Connection;
                        // Only items with a non-empty barcode are read, together with their sale
                        // and purchase unit ids.
                        DataTable dt_item = dto_item.GetDataTable(new string[] { "item_code", "barcode", "sal_unit_id", "pur_unit_id" },"barcode<>''");
                        if (dt_item.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt_item.Rows.Count; i++)
                            {
                                // These copies of the current ids serve the warning message in the
                                // catch block.
                                string currentItemCode = string.Empty;
                                string currentUnitId = string.Empty;

                                try
                                {
                                    currentItemCode = dt_item.Rows[i]["item_code"].ToString();
                                    currentUnitId = dt_item.Rows[i]["sal_unit_id"].ToString();
                                    bool isAllowUpdate = true;

                                    dto_unit.SetValue("barcode", dt_item.Rows[i]["barcode"].ToString());
                                    string unitCondStr="item_code='" + dt_item.Rows[i]["item_code"].ToString() + "'";
                                    // The target unit is chosen in this order: the sale unit, then
                                    // the purchase unit, then the first unit row found for the
                                    // item. For example, item A001 with an empty sale unit and
                                    // purchase unit BOX updates the row where item_code='A001' AND
                                    // unit_id='BOX'.
                                    if (dt_item.Rows[i]["sal_unit_id"].ToString() != string.Empty)
                                    {
                                        unitCondStr += " AND unit_id='" + dt_item.Rows[i]["sal_unit_id"].ToString() + "'";
                                    }
                                    else if (dt_item.Rows[i]["pur_unit_id"].ToString() != string.Empty)
                                    {
                                        unitCondStr += " AND unit_id='" + dt_item.Rows[i]["pur_unit_id"].ToString() + "'";
                                    }
                                    else
                                    {
                                        // With neither unit id set, the first unit row returned
                                        // for the item is taken; an item with no unit rows at all
                                        // is skipped.
                                        DataTable dt_unit = dto_unit.GetDataTable(new string[] { "unit_id" }, "item_code='" + dt_item.Rows[i]["item_code"].ToString() + "'");
                                        if (dt_unit.Rows.Count > 0)
                                        {
                                            unitCondStr += " AND unit_id='" + dt_unit.Rows[0]["unit_id"].ToString() + "'";
                                        }
                                        else
                                        {
                                            isAllowUpdate = false;
                                        }
                                    }
                                    
                                    if(isAllowUpdate)
                                    {
                                        dto_unit.Update(unitCondStr);
                                    }
                                }
                                catch
                                {
                                    // A failure for one item shows a warning naming the item and
                                    // unit, then moves on to the next item without changing isOK.
                                    MessageBox.Show("พบข้อผิดพลาดในการถ่ายโอนรหัสบาร์โค้ดของสินค้า " + currentItemCode + " ในหน่วยนับ " + currentUnitId, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                            }
                        }
                    }
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            //---------------------------------------------------------------------------------
            // Table: inv_item_level_price - *MAJOR UPDATE*
            //---------------------------------------------------------------------------------

            if (isOK)
            {
                // Adds item_level_amount as decimal(11, 4) and fills it for every existing level
                // price, but only in the run that adds the column.
                DTO_BASE dto_item_level_price = new DTO_BASE("inv_item_level_price");
                dto_item_level_price.Connection = this.Connection;
                if (!this.IsExistsColumn("inv_item_level_price", "item_level_amount"))
                {
                    if (dto_item_level_price.AddNewColumn("item_level_amount", ColumnDataType.Decimal, "(11, 4)", "0", true))
                    {
                        DataTable dt = dto_item_level_price.GetDataTable(new string[] { "lp_id", "min_qty", "item_level_price" }, string.Empty);
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            int currLpId = UTIL_Data.ToInt32(dt.Rows[i]["lp_id"]);
                            decimal currMinQty = UTIL_Data.ToDecimal(dt.Rows[i]["min_qty"]);
                            decimal currItemLevelPrice = UTIL_Data.ToDecimal(dt.Rows[i]["item_level_price"]);
                            // The amount is min_qty times item_level_price, passed through
                            // UTIL_Data.RoundPriceSatang25. For example, min_qty 3 and price 12.50
                            // give 37.50 before that rounding is applied.
                            decimal currItemLevelAmount = UTIL_Data.RoundPriceSatang25(currMinQty * currItemLevelPrice);
                            dto_item_level_price.SetValue("item_level_amount", currItemLevelAmount);
                            dto_item_level_price.Update("lp_id=" + currLpId.ToString());
                        }
                    }
                    else
                    {
                        isOK = false;
                    }
                }
            }

            if (isOK)
            {
                DTO_BASE dto_inv = new DTO_BASE("sal_invoice");
                dto_inv.Connection = this.Connection;
                // client_id on sal_invoice is a smallint defaulting to 1, the same default as the
                // client_id column of fin_cash_draw_history.
                if (!this.IsExistsColumn("sal_invoice", "client_id") && !dto_inv.AddNewColumn("client_id", ColumnDataType.SmallInteger, "", "1", true))
                {
                    isOK = false;
                }
            }

            DTO_BASE dto_detail = new DTO_BASE("sal_invoice_detail");
            dto_detail.Connection = this.Connection;
            // return_qty, presale_replace_qty and pending_qty are added to sale detail lines as
            // varchar(9) columns defaulting to 0, each only when missing and only while isOK
            // holds.
            if (isOK && !this.IsExistsColumn("sal_invoice_detail", "return_qty") && !dto_detail.AddNewColumn("return_qty", ColumnDataType.String, "(9)", "0", true))
            {
                isOK = false;
            }

            if (isOK && !this.IsExistsColumn("sal_invoice_detail", "presale_replace_qty") && !dto_detail.AddNewColumn("presale_replace_qty", ColumnDataType.String, "(9)", "0", true))
            {
                isOK = false;
            }

            if (isOK && !this.IsExistsColumn("sal_invoice_detail", "pending_qty") && !dto_detail.AddNewColumn("pending_qty", ColumnDataType.String, "(9)", "0", true))
            {
                isOK = false;
            }

            // Copies qty into pending_qty on every sale detail row each time this section runs,
            // not only on rows that just received the column.
            if (isOK && !dto_detail.Execute("UPDATE sal_invoice_detail SET pending_qty=qty"))
            {
                isOK = false;
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: sys_prog_item_auth
            if (isOK && this.get_database_version() < 3000000)
            {
                // Same pattern as in DBUpgrade_To_2_2_0: below version 3.0, every holder of
                // ALLOW_SHOW_PROFIT receives ALLOW_EDIT_GOODS_RETURN unless that user already has
                // it.
                DTO_BASE dtoProgItemAuth = new DTO_BASE("sys_prog_item_auth");
                dtoProgItemAuth.Connection = this.Connection;
                DataTable dt_userid = dtoProgItemAuth.GetDataTable(new string[] { "user_id" }, "auth_prog_item_id='ALLOW_SHOW_PROFIT'");
                if (dt_userid.Rows.Count > 0)
                {
                    for (int i = 0; i < dt_userid.Rows.Count; i++)
                    {
                        DataTable dt_rsf = dtoProgItemAuth.GetDataTable(new string[] { "auth_prog_item_id" }, "user_id='" + dt_userid.Rows[i]["user_id"].ToString() + "' AND auth_prog_item_id='ALLOW_EDIT_GOODS_RETURN'");
                        if (dt_rsf.Rows.Count <= 0)
                        {
                            dtoProgItemAuth.SetValue("user_id", dt_userid.Rows[i]["user_id"].ToString());
                            dtoProgItemAuth.SetValue("auth_prog_item_id", "ALLOW_EDIT_GOODS_RETURN");
                            dtoProgItemAuth.Insert();
                        }
                    }
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            //---------------------------------------------------------------------------------
            // CREATE TABLE: sys_feature_auth
            //---------------------------------------------------------------------------------

            if (isOK)
            {
                // Creates sys_feature_auth with a key on user and feature id, then seeds one row
                // per user, but only in the run that creates the table.
                dto = new DTO_BASE();
                dto.Connection = this.Connection;

                if (!dto.ExistsTable("sys_feature_auth"))
                {
                    sql = "CREATE TABLE sys_feature_auth";
                    sql += "(";
                    sql += "user_id varchar(20) NOT NULL,";
                    sql += "feature_id varchar(40) NOT NULL,";
                    sql += "feature_value varchar(50) DEFAULT '',";
                    sql += "is_allowed boolean DEFAULT false,";
                    sql += "PRIMARY KEY (user_id, feature_id)";
                    sql += ");";
                    if (dto.Execute(sql))
                    {
                        if (dto.ExistsTable("sys_feature_auth"))
                        {
                            DTO_BASE dto_sys_feature_auth = new DTO_BASE("sys_feature_auth");
                            dto_sys_feature_auth.Connection = this.Connection;

                            DTO_BASE dto_sys_user = new DTO_BASE("sys_user");
                            dto_sys_user.Connection = this.Connection;

                            DTO_BASE dto_prog_item_auth = new DTO_BASE("sys_prog_item_auth");
                            dto_prog_item_auth.Connection = this.Connection;

                            DataTable dt_user = dto_sys_user.GetDataTable(new string[]{"user_id"},"");
                            if (dt_user.Rows.Count > 0)
                            {
                                for (int i = 0; i < dt_user.Rows.Count; i++)
                                {
                                    string sys_feature_id = string.Empty;
                                    string sys_feature_value = string.Empty;

                                    // The choice follows an existing program permission. A user
                                    // holding ALLOW_SHOW_POS_COST gets EDIT_INVOICE@_UNLIMITED
                                    // with no value; every other user gets
                                    // EDIT_INVOICE@_DURING_SPEC with feature_value 1.
                                    DataTable dt_itemauth = dto_prog_item_auth.GetDataTable(new string[]{"user_id"},"user_id='"+dt_user.Rows[i]["user_id"].ToString() + "' AND auth_prog_item_id='ALLOW_SHOW_POS_COST'");
                                    if (dt_itemauth.Rows.Count > 0)
                                    {
                                        sys_feature_id = "EDIT_INVOICE@_UNLIMITED";
                                    }
                                    else
                                    {
                                        sys_feature_id = "EDIT_INVOICE@_DURING_SPEC";
                                        sys_feature_value = "1";
                                    }

                                    if (sys_feature_id != string.Empty)
                                    {
                                        // ClearValues keeps one user's feature_value from carrying
                                        // over to the next user, which matters when an unlimited
                                        // user follows a limited one.
                                        dto_sys_feature_auth.ClearValues();
                                        dto_sys_feature_auth.SetValue("user_id", dt_user.Rows[i]["user_id"].ToString());
                                        dto_sys_feature_auth.SetValue("feature_id", sys_feature_id);

                                        if (sys_feature_value != string.Empty)
                                        {
                                            dto_sys_feature_auth.SetValue("feature_value", sys_feature_value);
                                        }

                                        // Every seeded row is stored with is_allowed set to true.
                                        dto_sys_feature_auth.SetValue("is_allowed", true);
                                        dto_sys_feature_auth.Insert();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        isOK = false;
                    }
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: sal_receipt
            //---------------------------------------------------
            DTO_BASE dtoRecp = new DTO_BASE("sal_receipt");
            dtoRecp.Connection = this.Connection;
            // Drops card_code and then bank_code from sal_receipt when present. Each drop runs
            // only while isOK holds, and a failed drop marks the upgrade as failed.
            if (isOK && this.IsExistsColumn("sal_receipt", "card_code") && !dtoRecp.RemoveColumn("card_code"))
            {
                isOK = false;
            }
            if (isOK && this.IsExistsColumn("sal_receipt", "bank_code") && !dtoRecp.RemoveColumn("bank_code"))
            {
                isOK = false;
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: goods_return
            //--------------------------------------------------
            if (isOK && !dto.ExistsTable("sal_goodsreturn"))
            {
                // Goods return header keyed by gr_no. It names the original invoice in
                // ref_invoice_no and holds totals, VAT and a status letter that defaults to O.
                sql = "CREATE TABLE sal_goodsreturn";
                sql += "(";
                sql += "gr_no varchar(30) NOT NULL,";
                sql += "ref_invoice_no varchar(30) DEFAULT '',";
                sql += "customer_id varchar(20) DEFAULT '',";
                sql += "return_date timestamp NULL,";
                sql += "return_total_amount decimal(12, 4) DEFAULT 0,";
                sql += "return_total_discount decimal(10, 4) DEFAULT 0,";
                sql += "return_net_amount decimal(12, 4) DEFAULT 0,";
                sql += "return_vat_rate decimal(5, 2) DEFAULT 0,";
                sql += "return_vat_amount decimal(10, 4) DEFAULT 0,";
                sql += "return_net_amount_exc_vat decimal(12, 4) DEFAULT 0,";
                sql += "gr_status char(1) DEFAULT 'O',";
                sql += "user_id varchar(20) DEFAULT '',";
                sql += "PRIMARY KEY (gr_no)";
                sql += ");";
                if (!dto.Execute(sql))
                {
                    isOK = false;
                }
            }

            // table: sal_goodsreturn_row
            //--------------------------------------------------
            if (isOK && !dto.ExistsTable("sal_goodsreturn_row"))
            {
                // Goods return lines with a serial id, linked to the header by gr_no and to the
                // original sale line by ref_invoice_detail_id. The price, discount and VAT columns
                // use the same decimal sizes as the widened sale detail columns.
                sql = "CREATE TABLE sal_goodsreturn_row";
                sql += "(";
                sql += "gr_row_id serial NOT NULL,";
                sql += "gr_no varchar(30) NOT NULL,";
                sql += "ref_invoice_detail_id int DEFAULT 0,";
                sql += "item_code varchar(20) NOT NULL,";
                sql += "lot_no varchar(20) DEFAULT '',";
                sql += "loc_id varchar(10) DEFAULT '',";
                sql += "unit_id varchar(10) NOT NULL,";
                sql += "return_qty decimal(8, 2) DEFAULT 0,";
                sql += "gross_amount_inc_vat decimal(12, 4) DEFAULT 0,";
                sql += "gross_unit_price_inc_vat decimal(11, 4) DEFAULT 0,";
                sql += "gross_amount_exc_vat decimal(12, 4) DEFAULT 0,";
                sql += "gross_unit_price_exc_vat decimal(11, 4) DEFAULT 0,";
                sql += "row_discount_rate decimal(5, 2) DEFAULT 0,";
                sql += "row_discount decimal(10, 4) DEFAULT 0,";
                sql += "row_discount_mode char(1) DEFAULT 'A',";
                sql += "bill_discount decimal(10, 4) DEFAULT 0,";
                sql += "row_vat_amount decimal(10, 4) DEFAULT 0,";
                sql += "net_amount_inc_vat decimal(12, 4) DEFAULT 0,";
                sql += "net_unit_price_inc_vat decimal(11, 4) DEFAULT 0,";
                sql += "net_amount_exc_vat decimal(12, 4) DEFAULT 0,";
                sql += "net_unit_price_exc_vat decimal(11, 4) DEFAULT 0,";
                sql += "PRIMARY KEY (gr_row_id)";
                sql += ");";
                if (!dto.Execute(sql))
                {
                    isOK = false;
                }
            }

            // ------------------------------------------------------
            // inv_gen_name_label
            // ------------------------------------------------------
            if (isOK)
            {
                // For an existing label table, the four English columns are added only when
                // instruction_en is missing, and their results are not checked. When the table is
                // missing, it is created with all eight text columns at once.
                if (dto.ExistsTable("inv_gen_name_label"))
                {
                    if (!this.IsExistsColumn("inv_gen_name_label", "instruction_en"))
                    {
                        DTO_BASE dto_gnl = new DTO_BASE("inv_gen_name_label");
                        dto_gnl.Connection = this.Connection;
                        dto_gnl.AddNewColumn("instruction_en", ColumnDataType.String, "(80)", string.Empty, true);
                        dto_gnl.AddNewColumn("when_to_use_en", ColumnDataType.String, "(80)", string.Empty, true);
                        dto_gnl.AddNewColumn("use_for_en", ColumnDataType.String, "(80)", string.Empty, true);
                        dto_gnl.AddNewColumn("warning_en", ColumnDataType.String, "(80)", string.Empty, true);
                    }
                }
                else
                {
                    sql = "CREATE TABLE inv_gen_name_label";
                    sql += "(";
                    sql += "generic_name_id varchar(50) NOT NULL,";
                    sql += "instruction varchar(80) DEFAULT '',";
                    sql += "instruction_en varchar(80) DEFAULT '',";
                    sql += "when_to_use varchar(80) DEFAULT '',";
                    sql += "when_to_use_en varchar(80) DEFAULT '',";
                    sql += "use_for varchar(80) DEFAULT '',";
                    sql += "use_for_en varchar(80) DEFAULT '',";
                    sql += "warning varchar(80) DEFAULT '',";
                    sql += "warning_en varchar(80) DEFAULT '',";
                    sql += "PRIMARY KEY (generic_name_id)";
                    sql += ");";
                    if (!dto.Execute(sql))
                    {
                        isOK = false;
                    }
                }
            }

            // ------------------------------------------------------
            // inv_item_label
            // ------------------------------------------------------
            if (isOK)
            {
                // Same handling for the per-item label table, which is keyed by item_code instead
                // of generic_name_id.
                if (dto.ExistsTable("inv_item_label"))
                {
                    if (!this.IsExistsColumn("inv_item_label", "instruction_en"))
                    {
                        DTO_BASE dto_gnl = new DTO_BASE("inv_item_label");
                        dto_gnl.Connection = this.Connection;
                        dto_gnl.AddNewColumn("instruction_en", ColumnDataType.String, "(80)", string.Empty, true);
                        dto_gnl.AddNewColumn("when_to_use_en", ColumnDataType.String, "(80)", string.Empty, true);
                        dto_gnl.AddNewColumn("use_for_en", ColumnDataType.String, "(80)", string.Empty, true);
                        dto_gnl.AddNewColumn("warning_en", ColumnDataType.String, "(80)", string.Empty, true);
                    }
                }
                else
                {
                    sql = "CREATE TABLE inv_item_label";
                    sql += "(";
                    sql += "item_code varchar(20) NOT NULL,";
                    sql += "instruction varchar(80) DEFAULT '',";
                    sql += "instruction_en varchar(80) DEFAULT '',";
                    sql += "when_to_use varchar(80) DEFAULT '',";
                    sql += "when_to_use_en varchar(80) DEFAULT '',";
                    sql += "use_for varchar(80) DEFAULT '',";
                    sql += "use_for_en varchar(80) DEFAULT '',";
                    sql += "warning varchar(80) DEFAULT '',";
                    sql += "warning_en varchar(80) DEFAULT '',";
                    sql += "PRIMARY KEY (item_code)";
                    sql += ");";
                    if (!dto.Execute(sql))
                    {
                        isOK = false;
                    }
                }
            }

            // ------------------------------------------------------
            // sys_drug_label_size
            // ------------------------------------------------------
            if (isOK && !dto.ExistsTable("sys_drug_label_size"))
            {
                // In the drug label size table, width 90 and height 45 are column defaults. In the
                // run that creates the table, five system sizes are added, and
                // CheckAndAddNewDrugLabelSize skips any size whose width and height already exist.
                sql = "CREATE TABLE sys_drug_label_size";
                sql += "(";
                sql += "size_id serial NOT NULL,";
                sql += "size_name varchar(80) DEFAULT '',";
                sql += "width int DEFAULT 90,";
                sql += "height int DEFAULT 45,";
                sql += "is_system_size boolean DEFAULT false,";
                sql += "PRIMARY KEY (size_id)";
                sql += ");";
                if (dto.Execute(sql))
                {
                    // System sizes given as width by height: 100x50, 100x36, 90x45, 85x46 and
                    // 70x45, all with an empty name.
                    this.CheckAndAddNewDrugLabelSize("", 100, 50, true);
                    this.CheckAndAddNewDrugLabelSize("", 100, 36, true);
                    this.CheckAndAddNewDrugLabelSize("", 90, 45, true);
                    this.CheckAndAddNewDrugLabelSize("", 85, 46, true);
                    this.CheckAndAddNewDrugLabelSize("", 70, 45, true);
                }
                else
                {
                    isOK = false;
                }
            }

            // ------------------------------------------------------
            // sal_invoice_label
            // ------------------------------------------------------
            if (isOK && !dto.ExistsTable("sal_invoice_label"))
            {
                // sal_invoice_label is keyed by invoice_detail_id, so each sale line has at most
                // one label row.
                sql = "CREATE TABLE sal_invoice_label";
                sql += "(";
                sql += "invoice_detail_id int NOT NULL,";
                sql += "instruction varchar(80) DEFAULT '',";
                sql += "when_to_use varchar(80) DEFAULT '',";
                sql += "use_for varchar(80) DEFAULT '',";
                sql += "warning varchar(80) DEFAULT '',";
                sql += "add_text varchar(80) DEFAULT '',";
                sql += "PRIMARY KEY (invoice_detail_id)";
                sql += ");";
                if (!dto.Execute(sql))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // page
            //---------------------------
            if (isOK)
            {
                // Five new pages, each not default-allowed and with owner authorization; their ids
                // are stored upper-cased.
                this.AddNewPage("POS-GRT", "POS", "รับคืนสินค้า", 3, false, true);
                this.AddNewPage("POS-CRC", "POS", "บัตรเครดิต", 4, false, true);
                this.AddNewPage("CONFIG-DLS", "Config", "ตั้งค่าการพิมพ์ฉลากยา", 6, false, true);
                this.AddNewPage("CONFIG-NET", "Config", "ตั้งค่าระบบเครือข่าย", 7, false, true);
                this.AddNewPage("CONFIG-PMC", "Config", "ตั้งค่าเครื่องบันทึกฯ", 8, false, true);

                // The Item pages are renumbered to 1, 2 and 3 using upper-case ids, which match
                // the ids produced by DBUpgrade_To_2_2_0.
                this.SetPageSequence("ITEM-ITT", 1);
                this.SetPageSequence("ITEM-GEN", 2);
                this.SetPageSequence("ITEM-MED", 3);
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            if (isOK)
            {
                // Because the new pages are not default-allowed, each one is granted explicitly,
                // to the admin user only.
                this.AddPageAuthorization("admin", "POS-GRT");
                this.AddPageAuthorization("admin", "POS-CRC");
                this.AddPageAuthorization("admin", "CONFIG-DLS");
                this.AddPageAuthorization("admin", "CONFIG-NET");
                this.AddPageAuthorization("admin", "CONFIG-PMC");
            }
            
            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // drop orphan data
            //-----------------------
            string strOrphanData = string.Empty;
            // Each of the four authorization tables is cleaned the same way: a LEFT JOIN to
            // sys_user finds user ids that have no user row, and every row for each such id is
            // deleted, one DELETE per orphaned id.
            if (isOK)
            {
                strOrphanData = "SELECT a.user_id FROM sys_page_auth AS a LEFT JOIN sys_user AS b ON a.user_id=b.user_id WHERE b.user_id IS NULL GROUP BY a.user_id";
                DataTable dtOrphanData = dto.GetDataTable(strOrphanData);
                if (dtOrphanData.Rows.Count > 0)
                {
                    for (int i = 0; i < dtOrphanData.Rows.Count; i++)
                    {
                        // The loop stops at the first DELETE that fails.
                        if (!dto.Execute("DELETE FROM sys_page_auth WHERE user_id='" + dtOrphanData.Rows[i]["user_id"].ToString() + "'"))
                        {
                            isOK = true;
                            break;
                        }
                    }
                }
            }

            if (isOK)
            {
                // Same orphan cleanup for program item permissions.
                strOrphanData = "SELECT a.user_id FROM sys_prog_item_auth AS a LEFT JOIN sys_user AS b ON a.user_id=b.user_id WHERE b.user_id IS NULL GROUP BY a.user_id";
                DataTable dtOrphanData = dto.GetDataTable(strOrphanData);
                if (dtOrphanData.Rows.Count > 0)
                {
                    for (int i = 0; i < dtOrphanData.Rows.Count; i++)
                    {
                        if (!dto.Execute("DELETE FROM sys_prog_item_auth WHERE user_id='" + dtOrphanData.Rows[i]["user_id"].ToString() + "'"))
                        {
                            isOK = true;
                            break;
                        }
                    }
                }
            }

            if (isOK)
            {
                // Same orphan cleanup for report permissions.
                strOrphanData = "SELECT a.user_id FROM sys_report_auth AS a LEFT JOIN sys_user AS b ON a.user_id=b.user_id WHERE b.user_id IS NULL GROUP BY a.user_id";
                DataTable dtOrphanData = dto.GetDataTable(strOrphanData);
                if (dtOrphanData.Rows.Count > 0)
                {
                    for (int i = 0; i < dtOrphanData.Rows.Count; i++)
                    {
                        if (!dto.Execute("DELETE FROM sys_report_auth WHERE user_id='" + dtOrphanData.Rows[i]["user_id"].ToString() + "'"))
                        {
                            isOK = true;
                            break;
                        }
                    }
                }
            }

            if (isOK)
            {
                // Same orphan cleanup for feature permissions, including rows seeded earlier in
                // this method.
                strOrphanData = "SELECT a.user_id FROM sys_feature_auth AS a LEFT JOIN sys_user AS b ON a.user_id=b.user_id WHERE b.user_id IS NULL GROUP BY a.user_id";
                DataTable dtOrphanData = dto.GetDataTable(strOrphanData);
                if (dtOrphanData.Rows.Count > 0)
                {
                    for (int i = 0; i < dtOrphanData.Rows.Count; i++)
                    {
                        if (!dto.Execute("DELETE FROM sys_feature_auth WHERE user_id='" + dtOrphanData.Rows[i]["user_id"].ToString() + "'"))
                        {
                            isOK = true;
                            break;
                        }
                    }
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // New Docment Numbering
            //---------------------------
            if (isOK)
            {
                // Adds document numbering SALE-02 to sys_doc_default with prefix text GR and
                // number_length 2 when it is absent. The part type codes are copied unchanged into
                // sys_doc below.
                DTO_BASE dtoDoc = new DTO_BASE("sys_doc_default");
                dtoDoc.Connection = this.Connection;
                DataTable dtDoc = dtoDoc.GetDataTable(new string[] { "doc_code" }, "doc_code='SALE-02'");
                if (dtDoc.Rows.Count < 1)
                {
                    dtoDoc.SetValue("doc_code", "SALE-02");
                    dtoDoc.SetValue("part_type1", 6);
                    dtoDoc.SetValue("part_type2", 1);
                    dtoDoc.SetValue("part_type3", 3);
                    dtoDoc.SetValue("part_type4", 4);
                    dtoDoc.SetValue("part_type5", 0);
                    dtoDoc.SetValue("part_type6", 5);
                    dtoDoc.SetValue("part_type7", 7);
                    dtoDoc.SetValue("part_type8", 7);
                    dtoDoc.SetValue("part_text1", "GR");
                    dtoDoc.SetValue("number_length", 2);
                    dtoDoc.Insert();
                }
            }

            if (isOK)
            {
                // The sys_doc row uses the same parts and ties SALE-02 to sal_goodsreturn.gr_no,
                // the key of the goods return table created above.
                DTO_BASE dtoDoc = new DTO_BASE("sys_doc");
                dtoDoc.Connection = this.Connection;
                DataTable dtDoc = dtoDoc.GetDataTable(new string[] { "doc_code" }, "doc_code='SALE-02'");
                if (dtDoc.Rows.Count < 1)
                {
                    dtoDoc.SetValue("doc_code", "SALE-02");
                    dtoDoc.SetValue("doc_desc", "ใบรับคืนสินค้า");
                    dtoDoc.SetValue("table_name", "sal_goodsreturn");
                    dtoDoc.SetValue("column_name", "gr_no");
                    dtoDoc.SetValue("part_type1", 6);
                    dtoDoc.SetValue("part_type2", 1);
                    dtoDoc.SetValue("part_type3", 3);
                    dtoDoc.SetValue("part_type4", 4);
                    dtoDoc.SetValue("part_type5", 0);
                    dtoDoc.SetValue("part_type6", 5);
                    dtoDoc.SetValue("part_type7", 7);
                    dtoDoc.SetValue("part_type8", 7);
                    dtoDoc.SetValue("part_text1", "GR");
                    dtoDoc.SetValue("number_length", 2);
                    dtoDoc.Insert();
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: sys_shop
            //---------------------------------------
            if (isOK)
            {
                // logo3_filename on sys_shop is a varchar(80), like logo2_filename.
                DTO_BASE dto_shop = new DTO_BASE("sys_shop");
                dto_shop.Connection = this.Connection;
                if (!this.IsExistsColumn("sys_shop", "logo3_filename") && !dto_shop.AddNewColumn("logo3_filename", ColumnDataType.String, "(80)", string.Empty, true))
                {
                    isOK = false;
                }
            }

            // table: sys_client
            //---------------------------------------
            if (isOK && !dto.ExistsTable("sys_client"))
            {
                // sys_client is keyed by a smallint client_id, the same type as the client_id
                // columns on sal_invoice and fin_cash_draw_history.
                sql = "CREATE TABLE sys_client";
                sql += "(";
                sql += "client_id smallint NOT NULL,";
                sql += "client_desc varchar(30) DEFAULT '',";
                sql += "client_code varchar(16) DEFAULT '',";
                sql += "pos_id varchar(20) DEFAULT '',";
                sql += "PRIMARY KEY (client_id)";
                sql += ");";
                if (!dto.Execute(sql))
                {
                    isOK = false;
                }
            }

            // table: sys_com_setting
            //---------------------------------------
            if (isOK && !dto.ExistsTable("sys_com_setting"))
            {
                // sys_com_setting holds one value per client and setting id, enforced by its
                // composite primary key.
                sql = "CREATE TABLE sys_com_setting";
                sql += "(";
                sql += "client_id smallint NOT NULL,";
                sql += "setting_name_id smallint NOT NULL,";
                sql += "value varchar(255) DEFAULT '',";
                sql += "PRIMARY KEY (client_id,setting_name_id)";
                sql += ");";
                if (!dto.Execute(sql))
                {
                    isOK = false;
                }
            }

            // progress bar
            //---------------------------------------
            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            return (isOK);
        }

        //---------------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------------
        // Upgrade to 3.1.0
        // Rev. 3.0.0 => 3.1.0
        //---------------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------------

        private void IncreaseStepOf3_1_0()
        {
            // 9 steps for DBUpgrade_To_3_1_0.
            int i = this.stepNumbers.Length;
            Array.Resize<int>(ref this.stepNumbers, (i + 1));
            stepNumbers[i] = 9;
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// ฟังก์ชั่นปรับรุ่นฐานข้อมูลของโปรแกรม PharmaSys เป็น 3.1.0
        /// </summary>
        public bool DBUpgrade_To_3_1_0()
        {
            // Adds purchase receipt and purchase history reports and renames purchase report
            // texts. It also adds the item receipt page and table, backfills vendor ids on lots,
            // and adds VAT, net amount and receiving-user columns to purchase order lines. Do
            // calls this method on every run regardless of the stored version, so each section
            // either checks for existing rows or columns or only rewrites values.
            bool isOK = true;
            DTO_BASE dto = new DTO_BASE();
            dto.Connection = this.Connection;
            string sql = string.Empty;

            // report: sys_report_item (day range)
            //------------------------------
            if (isOK)
            {
                // For each receipt report, an existing row has its inquiry window and description
                // updated, and a missing one is inserted with them, so both paths end with the
                // same window id and text.
                if (this.ReportExist("REPORT-PUR-DET-RC_DAILY_BY_VND_ITEM"))
                {
                    this.SetReportItem_InquiryUiId("REPORT-PUR-DET-RC_DAILY_BY_VND_ITEM", "RUI_DateRange_CheckList_ItemRange_NoSort");
                    this.SetReportItem_ItemDesc("REPORT-PUR-DET-RC_DAILY_BY_VND_ITEM", "รายงานระบบจัดซื้อ : การรับสินค้าแยกตามผู้ขายและสินค้า");
                }
                else
                {
                    this.AddNewReportItem("REPORT-PUR-DET-RC_DAILY_BY_VND_ITEM", 0, 2, 
                        "RPE_PurDetailDailyRc_ByVendorItem", "CR_PurDetailDailyRc_ByVendorItem", 
                        "REPORT-PUR", "DET", "RUI_DateRange_CheckList_ItemRange_NoSort", 
                        false, "รายงานระบบจัดซื้อ : การรับสินค้าแยกตามผู้ขายและสินค้า", 7, false, true);
                }

                if (this.ReportExist("REPORT-PUR-SUM-RC_BY_VND_ITEM"))
                {
                    this.SetReportItem_InquiryUiId("REPORT-PUR-SUM-RC_BY_VND_ITEM", "RUI_DateRange_CheckList_ItemRange");
                    this.SetReportItem_ItemDesc("REPORT-PUR-SUM-RC_BY_VND_ITEM", "รายงานระบบจัดซื้อ : สรุปการรับสินค้าแยกตามผู้ขายและสินค้า");
                }
                else
                {
                    this.AddNewReportItem("REPORT-PUR-SUM-RC_BY_VND_ITEM", 1, 2, 
                        "RPE_PurSummaryDateRangeRc_ByVendorItem", "CR_PurSummaryDateRangeRc_ByVendorItem", 
                        "REPORT-PUR", "SUM", "RUI_DateRange_CheckList_ItemRange", 
                        false, "รายงานระบบจัดซื้อ : สรุปการรับสินค้าแยกตามผู้ขายและสินค้า", 6, false, true);
                }

                // Moves the purchase REJECT report to position 8 and the ACCU report to position
                // 7.
                this.SetReportItem_Sequence("REPORT-PUR-DET-REJECT", 8);
                this.SetReportItem_Sequence("REPORT-PUR-SUM-ACCU", 7);
            }

            // report: sys_report_item(purchase history)
            //------------------------------
            if (isOK)
            {
                // Seven purchase history reports, each skipped when its id already exists. None of
                // them is default-allowed; admin receives them explicitly below.
                this.AddNewReportItem("REPORT-PURX-DET-DAILY", 0, 0, "RPE_PurXDetailDaily", "CR_PurXDetailDaily", "REPORT-PUR", "DET", "RUI_DateRange_ItemRange_NoSort", false, "รายงานประวัติการซื้อสินค้า", 9, false, true);
                this.AddNewReportItem("REPORT-PURX-DET-DAILY_BY_ITEM", 0, 0, "RPE_PurXDetailDaily_ByItem", "CR_PurXDetailDaily_ByItem", "REPORT-PUR", "DET", "RUI_DateRange_ItemRange_NoSort", false, "รายงานการซื้อแยกตามรหัสสินค้า", 10, false, true);
                this.AddNewReportItem("REPORT-PURX-DET-DAILY_BY_VND", 0, 2, "RPE_PurXDetailDaily_ByVendor", "CR_PurXDetailDaily_ByVendor", "REPORT-PUR", "DET", "RUI_DateRange_CheckList", false, "รายงานการซื้อแยกตามผู้ขาย", 11, false, true);
                this.AddNewReportItem("REPORT-PURX-DET-DAILY_BY_VND_ITEM", 0, 2, "RPE_PurXDetailDaily_ByVendorItem", "CR_PurXDetailDaily_ByVendorItem", "REPORT-PUR", "DET", "RUI_DateRange_CheckList_ItemRange_NoSort", false, "รายงานการซื้อแยกตามผู้ขายและสินค้า", 12, false, true);
                this.AddNewReportItem("REPORT-PURX-SUM-BY_ITEM", 0, 0, "RPE_PurXSummary_ByItem", "CR_PurXSummary_ByItem", "REPORT-PUR", "SUM", "RUI_DateRange_ItemRange", false, "รายงานสรุปการซื้อแยกตามรหัสสินค้า", 8, false, true);
                this.AddNewReportItem("REPORT-PURX-SUM-BY_VND", 0, 2, "RPE_PurXSummary_ByVendor", "CR_PurXSummary_ByVendor", "REPORT-PUR", "SUM", "RUI_DateRange_CheckList", false, "รายงานสรุปการซื้อแยกตามผู้ขาย", 9, false, true);
                this.AddNewReportItem("REPORT-PURX-SUM-BY_VND_ITEM", 0, 2, "RPE_PurXSummary_ByVendorItem", "CR_PurXSummary_ByVendorItem", "REPORT-PUR", "SUM", "RUI_DateRange_CheckList_ItemRange", false, "รายงานสรุปการซื้อแยกตามผู้ขายและสินค้า", 10, false, true);
            }

            // report: sys_report_item (item descriptions)
            //------------------------------
            if (isOK)
            {
                // Purchase descriptions are rewritten on every run. Items that do not exist are
                // skipped, and the boolean results are ignored.
                this.SetReportItem_ItemDesc("FORM-PUR-ORDER", "เอกสารระบบจัดซื้อ : ใบสั่งซื้อ");
                this.SetReportItem_ItemDesc("FORM-PUR-RECEIPT", "เอกสารระบบจัดซื้อ : ใบรับสินค้า");
                this.SetReportItem_ItemDesc("FORM-PUR-REJECT", "เอกสารระบบจัดซื้อ : ใบส่งคืนสินค้า");
                this.SetReportItem_ItemDesc("REPORT-PUR-DET-DAILY_BY_ITEM", "รายงานระบบจัดซื้อ : การสั่งซื้อแยกตามรหัสสินค้า");
                this.SetReportItem_ItemDesc("REPORT-PUR-DET-DAILY_BY_ORD", "รายงานระบบจัดซื้อ : การสั่งซื้อสินค้าแยกตามใบสั่งซื้อ");
                this.SetReportItem_ItemDesc("REPORT-PUR-DET-DAILY_BY_VND", "รายงานระบบจัดซื้อ : การสั่งซื้อสินค้าแยกตามผู้ขาย");
                this.SetReportItem_ItemDesc("REPORT-PUR-DET-REJECT", "รายงานระบบจัดซื้อ : การส่งคืนสินค้า");
                this.SetReportItem_ItemDesc("REPORT-PUR-SUM-ACCU", "รายงานระบบจัดซื้อ : สรุปยอดซื้อสะสม");
                this.SetReportItem_ItemDesc("REPORT-PUR-SUM-DAILY", "รายงานระบบจัดซื้อ : สรุปการสั่งซื้อรายวัน");
                this.SetReportItem_ItemDesc("REPORT-PUR-SUM-MONTHLY", "รายงานระบบจัดซื้อ : สรุปการสั่งซื้อรายเดือน");
                this.SetReportItem_ItemDesc("REPORT-PUR-SUM-MONTHLY_BY_VND", "รายงานระบบจัดซื้อ : สรุปการสั่งซื้อรายเดือนแยกตามผู้ขาย");
                this.SetReportItem_ItemDesc("REPORT-PUR-SUM-WEEKLY", "รายงานระบบจัดซื้อ : สรุปการสั่งซื้อรายสัปดาห์");
                this.SetReportItem_ItemDesc("REPORT-PUR-SUM-WEEKLY_BY_VND", "รายงานระบบจัดซื้อ : สรุปการสั่งซื้อรายสัปดาห์แยกตามผู้ขาย");
            }

            // report: sys_report_auth
            //------------------------------
            if (isOK)
            {
                // Only the admin user is granted the nine purchase reports added or updated above;
                // existing grants are skipped.
                this.AddReportItemAuth("admin", "REPORT-PUR-DET-RC_DAILY_BY_VND_ITEM");
                this.AddReportItemAuth("admin", "REPORT-PUR-SUM-RC_BY_VND_ITEM");
                this.AddReportItemAuth("admin", "REPORT-PURX-DET-DAILY");
                this.AddReportItemAuth("admin", "REPORT-PURX-DET-DAILY_BY_ITEM");
                this.AddReportItemAuth("admin", "REPORT-PURX-DET-DAILY_BY_VND");
                this.AddReportItemAuth("admin", "REPORT-PURX-DET-DAILY_BY_VND_ITEM");
                this.AddReportItemAuth("admin", "REPORT-PURX-SUM-BY_ITEM");
                this.AddReportItemAuth("admin", "REPORT-PURX-SUM-BY_VND");
                this.AddReportItemAuth("admin", "REPORT-PURX-SUM-BY_VND_ITEM");
            }

            // page: sys_page
            //------------------------------
            if (isOK)
            {
                // SPM-IRC takes position 2 and the other purchase pages move to 3 through 6; their
                // titles are then replaced.
                this.AddNewPage("SPM-IRC", "SPM", "รับเข้า/ส่งคืน รายตัว", 2, false, true);
                this.SetPageSequence("SPM-ORD", 3);
                this.SetPageSequence("SPM-RCP", 4);
                this.SetPageSequence("SPM-PAY", 5);
                this.SetPageSequence("SPM-RJC", 6);

                this.ChangePageTitle("SPM-ORD", "ระบบจัดซื้อ : เปิดใบสั่งซื้อ");
                this.ChangePageTitle("SPM-RCP", "ระบบจัดซื้อ : รับสินค้าเข้า");
                this.ChangePageTitle("SPM-PAY", "ระบบจัดซื้อ : ชำระเงิน");
                this.ChangePageTitle("SPM-RJC", "ระบบจัดซื้อ : ส่งคืนสินค้า");
            }

            // page authorization
            //------------------------------
            if (isOK)
            {
                // The new page is not default-allowed, so admin is granted it explicitly.
                this.AddPageAuthorization("admin", "SPM-IRC");
            }

            // new table: pur_item_receipt
            //--------------------------------------------------------
            if (isOK && !dto.ExistsTable("pur_item_receipt"))
            {
                // pur_item_receipt stores one received line per row: vendor, order type defaulting
                // to P, item, lot, location, unit, quantity, prices and VAT, at the usual decimal
                // sizes.
                sql = "CREATE TABLE pur_item_receipt(";
                sql += "rc_id serial NOT NULL,";
                sql += "vendor_id varchar(20) NOT NULL,";
                sql += "order_type char(1) DEFAULT 'P',";
                sql += "received_date timestamp NULL,";
                sql += "item_code varchar(20) NOT NULL,";
                sql += "lot_no varchar(20) DEFAULT '',";
                sql += "loc_id varchar(10) DEFAULT '',";
                sql += "unit_id varchar(10) DEFAULT '',";
                sql += "qty decimal(8, 2) DEFAULT 0,";
                sql += "unit_price decimal(11, 4) DEFAULT 0,";
                sql += "amount decimal(12, 4) DEFAULT 0,";
                sql += "vat_rate decimal(5, 2) DEFAULT 0,";
                sql += "vat_amount decimal(10, 4) DEFAULT 0,";
                sql += "net_amount decimal(12, 4) DEFAULT 0,";
                sql += "is_presale_lot_replaced boolean DEFAULT false,";
                sql += "user_id varchar(20) DEFAULT '',";
                sql += "PRIMARY KEY (rc_id)";
                sql += ");";
                if (!dto.Execute(sql))
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: inv_lot
            //-------------------
            if (isOK)
            {
                // vendor_id is added to inv_lot when missing and is then backfilled on every run
                // while the column exists.
                DTO_BASE dtoLot = new DTO_BASE("inv_lot");
                dtoLot.Connection = this.Connection;
                if (!this.IsExistsColumn("inv_lot", "vendor_id"))
                {
                    if (!dtoLot.AddNewColumn("vendor_id", ColumnDataType.String, "(20)", string.Empty, true))
                    {
                        isOK = false;
                    }
                }

                if (this.IsExistsColumn("inv_lot", "vendor_id"))
                {
                    // PostgreSQL UPDATE ... FROM: each lot whose lot_no equals a purchase order
                    // line's receive_lot_no takes the vendor_id of that line's order, joined
                    // through po_no. Lots with no matching order line keep their current
                    // vendor_id.
                    sql = "UPDATE inv_lot a SET vendor_id=c.vendor_id FROM pur_order_detail b JOIN pur_order c ON b.po_no=c.po_no WHERE a.lot_no=b.receive_lot_no;";
                    if (!dtoLot.Execute(sql))
                    {
                        isOK = false;
                    }
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: pur_order_detail
            //-------------------
            DTO_BASE dtoPod = new DTO_BASE("pur_order_detail");
            dtoPod.Connection = this.Connection;

            // table: pur_order_detail :: quote_vat_rate
            //-------------------
            if (isOK && !this.IsExistsColumn("pur_order_detail", "quote_vat_rate"))
            {
                // Each of the six pur_order_detail sections follows the same order: add the column
                // only when missing, confirm that it now exists, then backfill it. A column still
                // missing after the add marks failure, and the backfill runs only on the run that
                // adds the column.
                if (!dtoPod.AddNewColumn("quote_vat_rate", ColumnDataType.Decimal, "(5,2)", "0", true))
                {
                    isOK = false;
                }
                if (this.IsExistsColumn("pur_order_detail", "quote_vat_rate"))
                {
                    // quote_vat_rate copies the VAT rate of the parent order through po_no; a line
                    // with no matching order gets null from the subquery.
                    sql = "UPDATE pur_order_detail SET quote_vat_rate=(SELECT vat_rate FROM pur_order WHERE pur_order_detail.po_no=pur_order.po_no);";
                    if (!dtoPod.Execute(sql))
                    {
                        isOK = false;
                    }
                }
                else
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: pur_order_detail :: quote_vat_amount
            //-------------------
            if (isOK && !this.IsExistsColumn("pur_order_detail", "quote_vat_amount"))
            {
                if (!dtoPod.AddNewColumn("quote_vat_amount", ColumnDataType.Decimal, "(12,4)", "0", true))
                {
                    isOK = false;
                }
                if (this.IsExistsColumn("pur_order_detail", "quote_vat_amount"))
                {
                    // The VAT amount depends on quote_vat_rate, filled by the previous section, so
                    // the order of these sections matters. For example, rate 7.00 and quote_amount
                    // 150.0000 give ROUND(1050/100, 4) = 10.5000.
                    sql = "UPDATE pur_order_detail SET quote_vat_amount = ROUND((quote_vat_rate * quote_amount)/100, 4);";
                    if (!dtoPod.Execute(sql))
                    {
                        isOK = false;
                    }
                }
                else
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: pur_order_detail :: quote_net_amount
            //-------------------
            if (isOK && !this.IsExistsColumn("pur_order_detail", "quote_net_amount"))
            {
                if (!dtoPod.AddNewColumn("quote_net_amount", ColumnDataType.Decimal, "(12,4)", "0", true))
                {
                    isOK = false;
                }
                if (this.IsExistsColumn("pur_order_detail", "quote_net_amount"))
                {
                    // The net amount is the amount plus VAT; with the figures above, 150.0000 +
                    // 10.5000 = 160.5000.
                    sql = "UPDATE pur_order_detail SET quote_net_amount = quote_amount+quote_vat_amount;";
                    if (!dtoPod.Execute(sql))
                    {
                        isOK = false;
                    }
                }
                else
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: pur_order_detail :: actual_vat_rate
            //-------------------
            if (isOK && !this.IsExistsColumn("pur_order_detail", "actual_vat_rate"))
            {
                if (!dtoPod.AddNewColumn("actual_vat_rate", ColumnDataType.Decimal, "(5,2)", "0", true))
                {
                    isOK = false;
                }
                if (this.IsExistsColumn("pur_order_detail", "actual_vat_rate"))
                {
                    // The actual_* columns repeat the quote_* pattern against actual_amount, again
                    // taking the order's VAT rate.
                    sql = "UPDATE pur_order_detail SET actual_vat_rate=(SELECT vat_rate FROM pur_order WHERE pur_order_detail.po_no=pur_order.po_no);";
                    if (!dtoPod.Execute(sql))
                    {
                        isOK = false;
                    }
                }
                else
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: pur_order_detail :: actual_vat_amount
            //-------------------
            if (isOK && !this.IsExistsColumn("pur_order_detail", "actual_vat_amount"))
            {
                if (!dtoPod.AddNewColumn("actual_vat_amount", ColumnDataType.Decimal, "(12,4)", "0", true))
                {
                    isOK = false;
                }
                if (this.IsExistsColumn("pur_order_detail", "actual_vat_amount"))
                {
                    // Uses actual_vat_rate from the section above; for example, rate 7.00 on
                    // actual_amount 200.0000 gives 14.0000.
                    sql = "UPDATE pur_order_detail SET actual_vat_amount = ROUND((actual_vat_rate * actual_amount)/100, 4);";
                    if (!dtoPod.Execute(sql))
                    {
                        isOK = false;
                    }
                }
                else
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: pur_order_detail :: actual_net_amount
            //-------------------
            if (isOK && !this.IsExistsColumn("pur_order_detail", "actual_net_amount"))
            {
                if (!dtoPod.AddNewColumn("actual_net_amount", ColumnDataType.Decimal, "(12,4)", "0", true))
                {
                    isOK = false;
                }
                if (this.IsExistsColumn("pur_order_detail", "actual_net_amount"))
                {
                    // With those figures, actual_net_amount becomes 200.0000 + 14.0000 = 214.0000.
                    sql = "UPDATE pur_order_detail SET actual_net_amount = actual_amount+actual_vat_amount;";
                    if (!dtoPod.Execute(sql))
                    {
                        isOK = false;
                    }
                }
                else
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // table: pur_order_detail :: receive_user_id
            //-------------------
            if (isOK && !this.IsExistsColumn("pur_order_detail", "receive_user_id"))
            {
                if (!dtoPod.AddNewColumn("receive_user_id", ColumnDataType.String, "(20)", string.Empty, true))
                {
                    isOK = false;
                }
                if (this.IsExistsColumn("pur_order_detail", "receive_user_id"))
                {
                    // Every existing order line is attributed to the admin user in the run that
                    // adds the column.
                    sql = "UPDATE pur_order_detail SET receive_user_id = 'admin';";
                    if (!dtoPod.Execute(sql))
                    {
                        isOK = false;
                    }
                }
                else
                {
                    isOK = false;
                }
            }

            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            return (isOK);
        }

        //---------------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------------
        // Upgrade to 3.2.0
        // Rev. 3.1.0 => 3.2.0
        //---------------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------------

        private void IncreaseStepOf3_2_0()
        {
            // Appends 0 to stepNumbers.
            int i = this.stepNumbers.Length;
            Array.Resize<int>(ref this.stepNumbers, (i + 1));
            stepNumbers[i] = 0;
        }

        //---------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// ฟังก์ชั่นปรับรุ่นฐานข้อมูลของโปรแกรม PharmaSys เป็น 3.2.0
        /// </summary>
        public bool DBUpgrade_To_3_2_0()
        {
            // Makes no changes and returns true.
            bool isOK = true;
            return (isOK);
        }

        //---------------------------------------------------------------------------------------------------------------------------------
        //---------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// PharmaSys DB Upgrade to 3.1
        /// </summary>
        /// <returns>
        /// bool
        /// </returns>
        public bool Do()
        {
            // Entry point of the whole upgrade. It sizes and shows the progress window, confirms
            // that the database exists, reads the current version number, and runs every upgrade
            // whose threshold is above it, collecting one message line per failed step. On full
            // success it shows a completion message and stores version 3.1; otherwise it shows the
            // collected failures with support contact details. The window is hidden before the
            // method returns.
            bool isOK = true;
            string errSubMsg = string.Empty;

            // The nine registrations put 4, 1, 1, 5, 1, 23, 10, 12 and 9 into stepNumbers, which
            // sum to 66. Every release is counted, whatever the current version is.
            this.IncreaseStepOf2_0_3();
            this.IncreaseStepOf2_0_3_r1();
            this.IncreaseStepOf2_0_3_r3();
            this.IncreaseStepOf2_0_4();
            this.IncreaseStepOf2_0_4_r1();
            this.IncreaseStepOf2_1_0();
            this.IncreaseStepOf2_2_0();
            this.IncreaseStepOf3_0_0();
            this.IncreaseStepOf3_1_0();


            // Adds up the registered step counts into stepVal.
            int stepVal = 0;
            foreach (int stepNo in this.stepNumbers)
            {
                stepVal += stepNo;
            }
            // One extra step covers the PerformStep made right after the window is shown, so
            // Maximum becomes 67.
            stepVal++;

            // Title and message of the progress window. Setting Step to 1 makes each PerformStep
            // advance Value by one, starting from 0.
            this.frmProgress.Text = "กระบวนการปรับรุ่นโปรแกรม PharmaSys";
            this.frmProgress.ProgressMessage = "กำลังทำการ Upgrade โปรแกรมบริหารร้านยา PharmaSys เป็นเวอร์ชัน 3.1";
            this.frmProgress.Value = 0;
            this.frmProgress.Step = 1;
            this.frmProgress.Maximum = stepVal;
            this.frmProgress.Show();
            this.frmProgress.Refresh();
            // This first step uses the extra unit added to stepVal.
            this.frmProgress.PerformStep();
            this.frmProgress.RefreshProgressBar();

            // Only the existence of the named database is checked here; the version query below
            // then goes through the inherited Connection.
            bool hasExist = UTIL_Database.DatabaseExists(this.databaseName);
            if (hasExist)
            {
                UTIL_System sys = new UTIL_System();
                sys.Connection = this.Connection;
                // The stored version as a number. Each upgrade runs only when this number is below
                // its threshold, and a failed upgrade does not stop the later ones from running.
                int currentVersion = sys.GetDatabaseVersionNum();

                // Each line combines the version test and the call with &&, so the upgrade runs
                // only when needed, and a false result appends its message. Every message after
                // the first is preceded by a newline; for example, if both 2.1 and 2.2 fail,
                // errSubMsg holds two indented lines separated by Environment.NewLine.
                if (currentVersion < 2000300 && !this.DBUpgrade_To_2_0_3()) { isOK = false; if (errSubMsg != string.Empty) { errSubMsg += Environment.NewLine; } errSubMsg += "     - ขั้นตอนระหว่างการอัปเกรดฐานข้อมูลเป็นเวอร์ชัน 2.0.3 ล้มเหลว !"; }

                if (currentVersion < 2000301 && !this.DBUpgrade_To_2_0_3_r1()) { isOK = false; if (errSubMsg != string.Empty) { errSubMsg += Environment.NewLine; } errSubMsg += "     - ขั้นตอนระหว่างการอัปเกรดฐานข้อมูลเป็นเวอร์ชัน 2.0.3-r1 ล้มเหลว !"; }

                if (currentVersion < 2000303 && !this.DBUpgrade_To_2_0_3_r3()) { isOK = false; if (errSubMsg != string.Empty) { errSubMsg += Environment.NewLine; } errSubMsg += "     - ขั้นตอนระหว่างการอัปเกรดฐานข้อมูลเป็นเวอร์ชัน 2.0.3-r3 ล้มเหลว !"; }

                if (currentVersion < 2000400 && !this.DBUpgrade_To_2_0_4()) { isOK = false; if (errSubMsg != string.Empty) { errSubMsg += Environment.NewLine; } errSubMsg += "     - ขั้นตอนระหว่างการอัปเกรดฐานข้อมูลเป็นเวอร์ชัน 2.0.4 ล้มเหลว !"; }

                if (currentVersion < 2000401 && !this.DBUpgrade_To_2_0_4_r1()) { isOK = false; if (errSubMsg != string.Empty) { errSubMsg += Environment.NewLine; } errSubMsg += "     - ขั้นตอนระหว่างการอัปเกรดฐานข้อมูลเป็นเวอร์ชัน 2.0.4-r1 ล้มเหลว !"; }

                if (currentVersion < 2010000 && !this.DBUpgrade_To_2_1_0()) { isOK = false; if (errSubMsg != string.Empty) { errSubMsg += Environment.NewLine; } errSubMsg += "     - ขั้นตอนระหว่างการอัปเกรดฐานข้อมูลเป็นเวอร์ชัน 2.1 ล้มเหลว !"; }

                if (currentVersion < 2020000 && !this.DBUpgrade_To_2_2_0()) { isOK = false; if (errSubMsg != string.Empty) { errSubMsg += Environment.NewLine; } errSubMsg += "     - ขั้นตอนระหว่างการอัปเกรดฐานข้อมูลเป็นเวอร์ชัน 2.2 ล้มเหลว !"; }

                if (currentVersion < 3000000 && !this.DBUpgrade_To_3_0_0()) { isOK = false; if (errSubMsg != string.Empty) { errSubMsg += Environment.NewLine; } errSubMsg += "     - ขั้นตอนระหว่างการอัปเกรดฐานข้อมูลเป็นเวอร์ชัน 3.0 ล้มเหลว !"; }

                // The 3.1 upgrade has no version test and runs on every call, including when the
                // database already reports version 3.1.
                if (!this.DBUpgrade_To_3_1_0()) { isOK = false; if (errSubMsg != string.Empty) { errSubMsg += Environment.NewLine; } errSubMsg += "     - ขั้นตอนระหว่างการอัปเกรดฐานข้อมูลเป็นเวอร์ชัน 3.1 ล้มเหลว !"; }
            }
            else
            {
                // A missing database skips every upgrade and produces a single message line.
                isOK = false;
                if (errSubMsg != string.Empty) { errSubMsg += Environment.NewLine; }
                errSubMsg += "     - ไม่พบฐานข้อมูล !";
            }

            // successfully
            if (isOK)
            {
                // The success box has only an OK button, and the version is written once it
                // returns OK. A run with any failure never raises the stored version, so the next
                // run repeats the upgrades that are still needed.
                if (MessageBox.Show("การปรับรุ่นฐานข้อมูลโปรแกรมบริหารร้านยา PharmaSys เป็นรุ่น 3.1 เสร็จสมบูรณ์", APP_Config.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    this.upgrade_database_version("3.1");
                }
            }
            else
            {
                // The error box lists the collected step messages, set off by newlines, when there
                // are any, followed by the support e-mail and phone values from APP_Config.
                MessageBox.Show("เกิดข้อผิดพลาดในขั้นตอนการปรับรุ่นฐานข้อมูล." + ((errSubMsg != string.Empty) ? Environment.NewLine + errSubMsg + Environment.NewLine : "") + "กรุณาติดต่อ..." + Environment.NewLine + "อีเมล : " + APP_Config.Email_Support + Environment.NewLine + "โทรศัพท์ : " + APP_Config.PhoneNumber, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // The window is hidden on both the success and the failure path.
            this.frmProgress.Hide();
            return (isOK);
        }

        //---------------------------------------------------------------------------------------------------------------------------------
    }
}
