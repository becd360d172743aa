/*
 * Applies the 4.0 to 4.1 schema changes to a PostgreSQL database over a connection the caller has
 * already opened, and reports the outcome in a message box. Do sizes a progress form from the
 * queued step counts, checks by name that the database exists, runs DBUpgrade_To_4_1, and records
 * the new database version only after that succeeds. DBUpgrade_To_4_1 works through the purchase,
 * inventory, sales, person and shop tables with a UTIL_Upgrade that shares this object's
 * Connection. It guards most changes with an existence check, so a rerun skips work already done.
 * A single flag r carries success: after the first failure each later change is skipped, while the
 * progress bar still advances.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Database_Upgrade_to_4_1
{
    class Upgrade4_0_to_4_1: UTIL_BASE_DB
    {
        /// <summary>
        /// Created once per instance. Do shows and hides it, and the upgrade methods advance it one
        /// step at a time.
        /// </summary>
        private form_Progress frmProgress;
        /// <summary>
        /// Holds one step count per queued version upgrade, appended by the IncreaseStepOf methods.
        /// Do sums them to get the progress maximum.
        /// </summary>
        private int[] stepNumbers = new int[0];

        /// <summary>
        /// Read only by the existence check in Do. The schema changes themselves go through
        /// Connection.
        /// </summary>
        private string databaseName = string.Empty;
        public string DatabaseName
        {
            get { return databaseName; }
            set { databaseName = value; }
        }

        public Upgrade4_0_to_4_1() : base()
        {
            frmProgress = new form_Progress();
        }

        /// <summary>
        /// Appends 30, which is the number of PerformStep calls that DBUpgrade_To_4_1 makes, so the
        /// bar reaches its maximum exactly when that method returns. Array.Resize copies into an
        /// array one longer: an empty array becomes [30]. Adding or removing a step in
        /// DBUpgrade_To_4_1 means changing this number.
        /// </summary>
        private void IncreaseStepOf4_1()
        {
            int index = stepNumbers.Length;
            Array.Resize<int>(ref stepNumbers, index + 1);
            stepNumbers[index] = 30;
        }

        /// <summary>
        /// Returns true only if every attempted change succeeded. Most steps follow one pattern:
        /// skip once r is false, skip when the target already exists, otherwise add, rename or
        /// resize, and clear r on failure. Backfill UPDATEs run only right after their column was
        /// added, so a rerun never overwrites an existing column, and their Execute results do not
        /// change r.
        /// </summary>
        public bool DBUpgrade_To_4_1()
        {
            bool r = true;
            UTIL_Upgrade up = new UTIL_Upgrade();
            up.Connection = this.Connection;
            string sSql = string.Empty;
            
            // Renames only when the old name exists and the new one does not. After a successful
            // run net_amount is gone, so a second run skips this step.
            if (r && up.IsExistsColumn("pur_reject", "net_amount") && !up.IsExistsColumn("pur_reject", "total_creditnote_amount"))
                if (!up.RenameColumn("pur_reject", "net_amount", "total_creditnote_amount"))
                    r = false;
            // The copy from net_amount sits inside this block, so credit note amounts are seeded
            // once, at the moment the column is created.
            if (r && (!up.IsExistsColumn("pur_reject_detail", "creditnote_amount")))
            {
                if (!up.AddNewColumn("pur_reject_detail", "creditnote_amount", ColumnDataType.Decimal, "(12, 4)", "0", true))
                    r = false;
                // The copy needs both the new column and the source net_amount. Without
                // net_amount, the new column keeps whatever value the add gave it.
                if (r && up.IsExistsColumn("pur_reject_detail", "creditnote_amount") && up.IsExistsColumn("pur_reject_detail", "net_amount"))
                {
                    up.Execute("UPDATE pur_reject_detail SET creditnote_amount=net_amount");
                }
            }

            //เพิ่มการต้องการแสดง ref_no ตอนรับสินค้าเลือกไม่ต้องรอให้รับเลือกใบสั่งซื้องก่อน
            if (r && !up.IsExistsColumn("pur_item_receipt", "ref_no") && !up.AddNewColumn("pur_item_receipt", "ref_no", ColumnDataType.String, "(50)", "", true))
                r = false;
            //อัพเกรดส่วนของใบรับสินค้าและใบสั่งซื้อ ๆ
            frmProgress.PerformStep();
            // Short-circuit form: with r true and the column missing, AddNewColumn runs and a
            // false return clears r. An existing column stops the && chain, so nothing is called.
            if (r && !up.IsExistsColumn("pur_receipt", "order_type") && !up.AddNewColumn("pur_receipt", "order_type", ColumnDataType.Character, "(1)", "P", true))
                r = false;
            // Unlike the adds, this resize has no existence guard and runs on every pass. Its
            // return value alone decides whether r stays true.
            if (r && !up.ModifyColumn_Resize_Decimal("pur_receipt", "total_amount", 12, 4))
                r = false;
            if (r && !up.IsExistsColumn("pur_receipt", "total_discount_amount") && !up.AddNewColumn("pur_receipt", "total_discount_amount", ColumnDataType.Decimal, "(12, 4)", "0", true))
                r = false;
            if (r && !up.IsExistsColumn("pur_receipt", "bill_discount_rate") && !up.AddNewColumn("pur_receipt", "bill_discount_rate", ColumnDataType.Decimal, "(5, 2)", "0", true))
                r = false;
            frmProgress.PerformStep();
            if (r && !up.IsExistsColumn("pur_receipt", "bill_discount_amount") && !up.AddNewColumn("pur_receipt", "bill_discount_amount", ColumnDataType.Decimal, "(12, 4)", "0", true))
                r = false;
            frmProgress.PerformStep();
            if (r && !up.IsExistsColumn("pur_receipt", "bill_discount_mode") && !up.AddNewColumn("pur_receipt", "bill_discount_mode", ColumnDataType.Character, "(1)", "N", true))
                r = false;
            frmProgress.PerformStep();
            // Seeded from total_amount only at creation. total_amount was resized to (12, 4) just
            // above, matching the new column.
            if (r && !up.IsExistsColumn("pur_receipt", "total_net_amount_exc_vat"))
            {
                if (!up.AddNewColumn("pur_receipt", "total_net_amount_exc_vat", ColumnDataType.Decimal, "(12, 4)", "0", true))
                    r = false;
                if (r && up.IsExistsColumn("pur_receipt", "total_net_amount_exc_vat") && up.IsExistsColumn("pur_receipt", "total_amount"))
                {
                    up.Execute("UPDATE pur_receipt SET total_net_amount_exc_vat=total_amount");
                }
            }
            frmProgress.PerformStep();
            // Rename and resize are paired: the resize runs only after the rename succeeds. On a
            // rerun the missing vat_amount skips both, and the net_amount block below follows the
            // same rule.
            if (r && up.IsExistsColumn("pur_receipt", "vat_amount") && !up.IsExistsColumn("pur_receipt", "total_vat_amount"))
            {
                if (!up.RenameColumn("pur_receipt", "vat_amount", "total_vat_amount"))
                    r = false;
                if (r && !up.ModifyColumn_Resize_Decimal("pur_receipt", "total_vat_amount", 12, 4))
                    r = false;
            }
            frmProgress.PerformStep();
            if (r && up.IsExistsColumn("pur_receipt", "net_amount") && !up.IsExistsColumn("pur_receipt", "total_net_amount_inc_vat"))
            {
                if (!up.RenameColumn("pur_receipt", "net_amount", "total_net_amount_inc_vat"))
                    r = false;
                if (r && !up.ModifyColumn_Resize_Decimal("pur_receipt", "total_net_amount_inc_vat", 12, 4))
                    r = false;
            }
            frmProgress.PerformStep();
            // After the column is added, every existing receipt gets the VAT registration flag
            // stored in sys_shop.
            if (r && (!up.IsExistsColumn("pur_receipt", "is_vat_registrant")))
            {
                if (!up.AddNewColumn("pur_receipt", "is_vat_registrant", ColumnDataType.Boolean, "", "false", true))
                    r = false;
                if (r && up.IsExistsColumn("pur_receipt", "is_vat_registrant"))
                {
                    DTO_BASE dtoShop = new DTO_BASE("sys_shop");
                    dtoShop.Connection = this.Connection;
                    // SetLimit(1) caps the read at one row, so the first row returned from
                    // sys_shop supplies the value for all receipts.
                    dtoShop.SetLimit(1);
                    DataTable dtValue = dtoShop.GetDataTable(new string[] { "is_vat_registrant" }, "");
                    // An empty sys_shop clears r, which stops the rest of the upgrade. The column
                    // already exists by then, so a later run skips this whole block.
                    if (dtValue.Rows.Count > 0)
                    {
                        bool value = UTIL_Data.ToBoolean(dtValue.Rows[0]["is_vat_registrant"]);
                        // The flag is written into the SQL text as a literal true or false. With
                        // no WHERE clause, it applies to every receipt row.
                        up.Execute("UPDATE pur_receipt SET is_vat_registrant=" + (value ? "true" : "false"));
                    }
                    else
                        r = false;
                }
            }
            frmProgress.PerformStep();
            if (r && !up.ModifyColumn_Resize_Decimal("pur_order", "total_amount", 12, 4))
                r = false;
            if (r && !up.IsExistsColumn("pur_order", "total_discount_amount") && !up.AddNewColumn("pur_order", "total_discount_amount", ColumnDataType.Decimal, "(12, 4)", "0", true))
                r = false;
            if (r && !up.IsExistsColumn("pur_order", "total_net_amount_exc_vat"))
            {
                if (!up.AddNewColumn("pur_order", "total_net_amount_exc_vat", ColumnDataType.Decimal, "(12, 4)", "0", true))
                    r = false;
                if (r && up.IsExistsColumn("pur_order", "total_net_amount_exc_vat"))
                {
                    // This copy does not recheck that total_amount exists; the resize at the top
                    // of the pur_order section already ran against that column.
                    up.Execute("UPDATE pur_order SET total_net_amount_exc_vat=total_amount");
                }
            }
            frmProgress.PerformStep();
            if (r && up.IsExistsColumn("pur_order", "vat_amount") && !up.IsExistsColumn("pur_order", "total_vat_amount"))
            {
                if (!up.RenameColumn("pur_order", "vat_amount", "total_vat_amount"))
                    r = false;
                if (r && !up.ModifyColumn_Resize_Decimal("pur_order", "total_vat_amount", 12, 4))
                    r = false;
            }
            frmProgress.PerformStep();
            if (r && up.IsExistsColumn("pur_order", "net_amount") && !up.IsExistsColumn("pur_order", "total_net_amount_inc_vat"))
            {
                if (!up.RenameColumn("pur_order", "net_amount", "total_net_amount_inc_vat"))
                    r = false;
                if (r && !up.ModifyColumn_Resize_Decimal("pur_order", "total_net_amount_inc_vat", 12, 4))
                    r = false;
            }
            frmProgress.PerformStep();
            if (r && !up.IsExistsColumn("pur_order_detail", "order_premium_unit_id"))
            {
                if (!up.AddNewColumn("pur_order_detail", "order_premium_unit_id", ColumnDataType.String, "(10)", "", true))
                    r = false;
                if (r && up.IsExistsColumn("pur_order_detail", "order_premium_unit_id"))
                {
                    // Probes for at least one premium row with a quantity above 0 and an empty
                    // unit; LIMIT 1 stops at the first match. When one is found, the UPDATE copies
                    // order_unit_id into every row with order_premium_qty>0. For example, a row
                    // with quantity 2 and order_unit_id 'BOX' gets 'BOX'.
                    DataTable dtValue = up.Query("SELECT po_detail_id FROM pur_order_detail WHERE order_premium_qty>0 AND order_premium_unit_id='' LIMIT 1");
                    if (dtValue.Rows.Count > 0)
                    {
                        //ทำให้พวกแถมที่มีการระบุ order_premium_qty ใส่หน่วย order_premium_unit_id เป็น order_unit_id ด้วย
                        up.Execute("UPDATE pur_order_detail SET order_premium_unit_id=order_unit_id WHERE order_premium_qty>0");
                    }
                }
            }
            frmProgress.PerformStep();
            // Resized only when the column exists. Unit prices get precision 11, while amounts use
            // 12.
            if (r && up.IsExistsColumn("pur_order_detail", "quote_unit_price"))
                if (!up.ModifyColumn_Resize_Decimal("pur_order_detail", "quote_unit_price", 11, 4))
                    r = false;
            frmProgress.PerformStep();
            if (r && up.IsExistsColumn("pur_order_detail", "quote_amount"))
                if (!up.ModifyColumn_Resize_Decimal("pur_order_detail", "quote_amount", 12, 4))
                    r = false;
            frmProgress.PerformStep();
            if (r && !up.IsExistsColumn("pur_order_detail", "quote_discount_rate") && !up.AddNewColumn("pur_order_detail", "quote_discount_rate", ColumnDataType.Decimal, "(5, 2)", "0", true))
                r = false;
            frmProgress.PerformStep();
            if (r && !up.IsExistsColumn("pur_order_detail", "quote_discount_amount") && !up.AddNewColumn("pur_order_detail", "quote_discount_amount", ColumnDataType.Decimal, "(12, 4)", "0", true))
                r = false;
            frmProgress.PerformStep();
            if (r && !up.IsExistsColumn("pur_order_detail", "quote_discount_mode") && !up.AddNewColumn("pur_order_detail", "quote_discount_mode", ColumnDataType.Character, "(1)", "N", true))
                r = false;
            frmProgress.PerformStep();
            // Seeded from quote_amount, which was resized just above, and only when the column is
            // first added.
            if (r && !up.IsExistsColumn("pur_order_detail", "quote_net_amount_exc_vat"))
            {
                if (!up.AddNewColumn("pur_order_detail", "quote_net_amount_exc_vat", ColumnDataType.Decimal, "(12, 4)", "0", true))
                    r = false;

                if (r && up.IsExistsColumn("pur_order_detail", "quote_net_amount_exc_vat"))
                {
                    up.Execute("UPDATE pur_order_detail SET quote_net_amount_exc_vat=quote_amount");
                }
            }
            frmProgress.PerformStep();
            // Rename only. Unlike the purchase order header columns, this one is not resized
            // afterward.
            if (r && up.IsExistsColumn("pur_order_detail", "quote_net_amount") && !up.IsExistsColumn("pur_order_detail", "quote_net_amount_inc_vat"))
                if (!up.RenameColumn("pur_order_detail", "quote_net_amount", "quote_net_amount_inc_vat"))
                    r = false;
            frmProgress.PerformStep();
            // Mirrors the order premium block above, using actual_premium_qty as the trigger and
            // actual_unit_id as the copied unit.
            if (r && !up.IsExistsColumn("pur_order_detail", "actual_premium_unit_id"))
            {
                if (!up.AddNewColumn("pur_order_detail", "actual_premium_unit_id", ColumnDataType.String, "(10)", "", true))
                    r = false;
                if (r && up.IsExistsColumn("pur_order_detail", "actual_premium_unit_id"))
                {
                    DataTable dtValue = up.Query("SELECT po_detail_id FROM pur_order_detail WHERE actual_premium_qty>0 AND actual_premium_unit_id='' LIMIT 1");
                    if (dtValue.Rows.Count > 0)
                    {
                        //ทำให้พวกแถมที่มีการระบุ actual_premium_qty ใส่หน่วย actual_premium_unit_id เป็น actual_unit_id ด้วย
                        up.Execute("UPDATE pur_order_detail SET actual_premium_unit_id=actual_unit_id WHERE actual_premium_qty>0");
                    }
                }
            }
            frmProgress.PerformStep();
            if (r && !up.IsExistsColumn("pur_order_detail", "actual_discount_rate") && !up.AddNewColumn("pur_order_detail", "actual_discount_rate", ColumnDataType.Decimal, "(5, 2)", "0", true))
                r = false;
            frmProgress.PerformStep();
            if (r && !up.IsExistsColumn("pur_order_detail", "actual_discount_amount") && !up.AddNewColumn("pur_order_detail", "actual_discount_amount", ColumnDataType.Decimal, "(12, 4)", "0", true))
                r = false;
            frmProgress.PerformStep();
            if (r && !up.IsExistsColumn("pur_order_detail", "actual_discount_mode") && !up.AddNewColumn("pur_order_detail", "actual_discount_mode", ColumnDataType.Character, "(1)", "N", true))
                r = false;
            frmProgress.PerformStep();
            if (r && !up.IsExistsColumn("pur_order_detail", "actual_bill_discount_amount") && !up.AddNewColumn("pur_order_detail", "actual_bill_discount_amount", ColumnDataType.Decimal, "(12, 4)", "0", true))
                r = false;
            frmProgress.PerformStep();
            // Seeded once from actual_amount at creation. Like the other pur_order_detail copies,
            // it does not check that the source column exists.
            if (r && !up.IsExistsColumn("pur_order_detail", "actual_net_amount_exc_vat"))
            {                
                if (!up.AddNewColumn("pur_order_detail", "actual_net_amount_exc_vat", ColumnDataType.Decimal, "(12, 4)", "0", true))
                    r = false;

                if (r && up.IsExistsColumn("pur_order_detail", "actual_net_amount_exc_vat"))
                {
                    up.Execute("UPDATE pur_order_detail SET actual_net_amount_exc_vat=actual_amount");
                }
            }
            frmProgress.PerformStep();
            if (r && up.IsExistsColumn("pur_order_detail", "actual_net_amount") && !up.IsExistsColumn("pur_order_detail", "actual_net_amount_inc_vat"))
                if (!up.RenameColumn("pur_order_detail", "actual_net_amount", "actual_net_amount_inc_vat"))
                    r = false;
            frmProgress.PerformStep();
            //เพิ่มระบบ ลบสินค้าแบบกู้คืนได้

            if (r && !up.IsExistsColumn("inv_item", "is_delete") && !up.AddNewColumn("inv_item", "is_delete", ColumnDataType.Boolean, "", "false", true))
                r = false;
            //เพิกเหตุใหม่ คือ เปลี่ยนแปลงต้นทุนขาย
            if (r && !up.AddTransactionReason_ifNotExists("A21", "เปลี่ยนแปลงต้นทุน"))
                r = false;
            //สร้างตาราง sal_product_set_child_label
            if (r && !up.ExistsTable("sal_product_set_child_label"))
            {
                // The composite primary key allows one label row per child item and unit under
                // each invoice detail. The five varchar(80) label texts default to empty strings.
                sSql =  "CREATE TABLE sal_product_set_child_label ";
                sSql += "  (";
                sSql += "    parent_invoice_detail_id int NOT NULL,";
                sSql += "    child_code varchar(20) NOT NULL,";
                sSql += "    child_unit_id varchar(10) NOT NULL,";
                sSql += "    instruction varchar(80) DEFAULT '',";
                sSql += "    when_to_use varchar(80) DEFAULT '',";
                sSql += "    use_for varchar(80) DEFAULT '',";
                sSql += "    warning varchar(80) DEFAULT '',";
                sSql += "    add_text varchar(80) DEFAULT '',";
                sSql += "    PRIMARY KEY (parent_invoice_detail_id, child_code, child_unit_id)";
                sSql += "  )";

                // Unlike the backfills, the result of Execute matters here: a failed CREATE TABLE
                // clears r.
                if (!up.Execute(sSql))
                    r = false;
            }
            frmProgress.PerformStep();
            if (r && !up.IsExistsColumn("sys_person", "tin"))
                if (!up.AddNewColumn("sys_person", "tin", ColumnDataType.String, "(30)", "", true))
                    r = false;
            // address is widened to 255 characters on every run where it exists. This resize is
            // repeated rather than skipped after an earlier upgrade.
            if (r && up.IsExistsColumn("sys_person", "address"))
                if (!up.ModifyColumn_Resize_VarCharColumn("sys_person", "address", 255))
                    r = false;
            frmProgress.PerformStep();
            //เพิ่ม - ค่าที่ใช้สำหรับ UI ระบบหน่วยงาน หรือ สาขา  S, ใช้ + กล่องพิมพ์รูป
            if (r && !up.IsExistsColumn("sys_shop", "is_head_office"))
                if (!up.AddNewColumn("sys_shop", "is_head_office", ColumnDataType.Boolean, "", "true", true))
                    r = false;
            if (r && !up.IsExistsColumn("sys_shop", "branch_no"))
                if (!up.AddNewColumn("sys_shop", "branch_no", ColumnDataType.String, "(10)", "", true))
                    r = false;
            if (r && !up.IsExistsColumn("sys_shop", "logo0_filename"))
                if (!up.AddNewColumn("sys_shop", "logo0_filename", ColumnDataType.String, "(80)", "", true))
                    r = false;
            frmProgress.PerformStep();
            // Removes the acSaleLocation config row only when every earlier step succeeded. Its
            // result does not affect r, and if the row is already gone the DELETE matches nothing.
            if (r)
            {
                //อัพเกรดของหน่วยงาน
                up.Execute("DELETE FROM sys_config WHERE cnf_id='acSaleLocation'");
            }
            // The thirtieth and last step, bringing Value up to the 30 that IncreaseStepOf4_1
            // reserved.
            frmProgress.PerformStep();

            return r;
        }

        /// <summary>
        /// Reserves 0 steps, so queuing it would leave the progress maximum unchanged.
        /// </summary>
        private void IncreaseStepOf4_2()
        {
            int index = stepNumbers.Length;
            Array.Resize<int>(ref stepNumbers, index + 1);
            stepNumbers[index] = 0;
        }

        /// <summary>
        /// Calls dbOpen and dbClose on a UTIL_Upgrade that shares this Connection, performs one
        /// progress step between them, and returns true.
        /// </summary>
        public bool DBUpgrade_To_4_2()
        {
            bool r = true;
            UTIL_Upgrade up = new UTIL_Upgrade();
            up.Connection = this.Connection;

            up.dbOpen();
            string sSql = string.Empty;

            frmProgress.PerformStep();
            up.dbClose();

            return r;
        }

        /// <summary>
        /// Before calling, the caller must set Connection and DatabaseName and open the connection.
        /// Returns false if the database is missing, if the 4.1 steps fail, or if recording the
        /// version fails, and describes each failure in one message box.
        /// </summary>
        public bool Do()
        {
            // Only the 4.1 step count is queued, so the maximum computed below is 30.
            IncreaseStepOf4_1();

            int maximum = 0;

            foreach (int istep in stepNumbers)
                maximum += istep;

            frmProgress.Text = "กระบวนการปรับรุ่นโปรแกรม PharmaSys";
            frmProgress.ProgressMessage = "กำลังทำการ Upgrade โปรแกรมบริหารร้านยา PharmaSys เป็นเวอร์ชัน " + APP_Config.ProductVersion;
            // With Value 0 and Step 1, each PerformStep moves the bar one unit toward the maximum.
            frmProgress.Value = 0;
            frmProgress.Step = 1;
            frmProgress.Maximum = maximum;
            frmProgress.Show();
            // Refresh paints the form immediately. The upgrade below runs synchronously on the UI
            // thread, which would otherwise hold off painting until it finished.
            frmProgress.Refresh();

            bool result = true;
            string strErrorAll = string.Empty;
            MessageBoxButtons btnStyle = MessageBoxButtons.OK;
            MessageBoxIcon iconStyle = MessageBoxIcon.Asterisk;

            // A second UTIL_Upgrade on the same Connection, used here only to record the database
            // version.
            UTIL_Upgrade up = new UTIL_Upgrade();
            up.Connection = this.Connection;

            // Existence is checked by database name through UTIL_Database, not through Connection.
            // A false result skips both the upgrade and the version recording.
            bool r = UTIL_Database.DatabaseExists(databaseName);
            if (r)
            {
                if (result)
                {
                    if (!DBUpgrade_To_4_1())
                    {
                        result = false;
                        // A newline goes in before each message except the first, so the messages
                        // appear one per line.
                        if (strErrorAll != string.Empty)
                            strErrorAll += Environment.NewLine;
                        strErrorAll += "     - ขั้นตอนระหว่างการอัปเกรดฐานข้อมูลเป็นเวอร์ชัน 4.1 ล้มเหลว !";
                    }
                }

                // Runs only when DBUpgrade_To_4_1 succeeded, so the version is never recorded after
                // a partial upgrade.
                if (result && !up.UpgradeDatabaseVersion())
                {
                    result = false;
                    if (strErrorAll != string.Empty)
                        strErrorAll += Environment.NewLine;
                    strErrorAll += "     - ขั้นตอนการบันทึกการปรับเปลี่ยนเวอร์ชันล้มเหลว !";
                }
            }
            else
            {
                // A missing database is reported with its own message, and nothing is changed.
                result = false;
                if (strErrorAll != string.Empty)
                    strErrorAll += Environment.NewLine;
                strErrorAll += "     - ไม่พบฐานข้อมูล !";
            }

            // Both outcomes use the OK button and the Asterisk icon. The error text includes
            // strErrorAll, wrapped in newlines, only when it is non-empty, and then the support
            // contacts from APP_Config.
            if (result)
                MessageBox.Show(@"การปรับรุ่นฐานข้อมูล" + "โปรแกรมบริหารร้านยา PharmaSys เป็นรุ่น " + APP_Config.ProductVersion + " เสร็จสมบูรณ์", APP_Config.ProductName, btnStyle, iconStyle);
            else
                MessageBox.Show(@"เกิดข้อผิดพลาดในขั้นตอนการปรับรุ่นฐานข้อมูล." + (strErrorAll != string.Empty ? Environment.NewLine + strErrorAll + Environment.NewLine : "") + "กรุณาติดต่อ..." + Environment.NewLine + "อีเมล : " + APP_Config.Email_Support + Environment.NewLine + "โทรศัพท์ : " + APP_Config.PhoneNumber, APP_Config.CaptionError, btnStyle, iconStyle);

            // MessageBox.Show is modal, so the progress form stays visible until the user closes
            // the message.
            frmProgress.Hide();
            return result;
        }
    }
}
