/*
 * Upgrades a PostgreSQL database's schema, seed data, menu pages, report entries and permissions
 * in three stages. Do runs DBUpgrade_To_4_0_0, DBUpgrade_To_4_0_6 and DBUpgrade_To_4_0_7 in that
 * order, and writes the version stamp only after all three succeed. Each stage opens its own
 * UTIL_Upgrade helper on the inherited Connection and carries a boolean flag through its steps, so
 * that steps guarded by the flag are skipped after the first failure; the stage returns that flag.
 * Many steps first test whether a table, column or row already exists, so a rerun on a partly
 * upgraded database skips work already done. The shared frmProgress bar is sized by Do from counts
 * that the IncreaseStepOf methods record, and each stage advances it with PerformStep.
 */
using System;
using System.Linq;

namespace Database_Upgrade_to_4_0_7 {
    /// <summary>
    /// Builds on UTIL_BASE_DB, which supplies the Connection property and NewDbConnection that the
    /// stages use; nothing here declares either of them.
    /// </summary>
    class Upgrade3_1_to_4_0 : UTIL_BASE_DB {
        /// <summary>
        /// Progress window shared by all three stages. Do sets its text and range, shows it and
        /// hides it at the end, while the stage methods only call PerformStep on it.
        /// </summary>
        private form_Progress frmProgress;

        /// <summary>
        /// One step count per stage, appended by the IncreaseStepOf methods in the order they are
        /// called. Do adds them up for the bar's Maximum. After the three calls in Do it holds {47,
        /// 1, 5}.
        /// </summary>
        int[] stepNumbers = new int[0];
        /// <summary>
        /// Read only by Do, which passes it to UTIL_Database.DatabaseExists before any stage runs,
        /// so it has to be set through DatabaseName before Do is called.
        /// </summary>
        string databaseName = String.Empty;

        /// <summary>
        /// The form is built here but stays hidden until Do shows it, so every stage method can
        /// call PerformStep on the same instance.
        /// </summary>
        public Upgrade3_1_to_4_0() {
            frmProgress = new form_Progress();
        }

        /// <summary>
        /// Plain accessor for databaseName; its only reader is the existence check in Do.
        /// </summary>
        public string DatabaseName {
            get { return databaseName; }
            set { databaseName = value; }
        }

        #region Step Of V 4.0.0 - 47 steps
        /// <summary>
        /// Array.Resize copies into a new array one slot longer, so the new slot sits at the old
        /// length. The value 47 has to equal the number of PerformStep calls in DBUpgrade_To_4_0_0,
        /// which its trailing count comments number 1 to 47; otherwise the bar would not end at
        /// Maximum.
        /// </summary>
        private void IncreaseStepOf4_0_0() {
            int oldLength = stepNumbers.Length;
            Array.Resize<int>(ref stepNumbers, oldLength + 1);
            stepNumbers[oldLength] = 47;
        }
        #endregion

        #region V 4.0.0
        /// <summary>
        /// Runs every 4.0.0 change through utilDB, closes utilDB, and then converts generic_name_id
        /// inside a separate transaction. PerformStep is called whatever the state of oking, so
        /// this stage always moves the bar 47 units, even on a run that fails. The result is oking:
        /// false once any step whose result feeds it has failed.
        /// </summary>
        public bool DBUpgrade_To_4_0_0() {
            bool oking = true;
            string sql = String.Empty;
            DTO_BASE dtoObj;
            System.Data.DataTable dt;

            // utilDB uses this object's Connection. dbOpen comes before its first call, and
            // dbClose ends its use just after the sys_parameters step, before the transaction
            // section opens a connection of its own.
            UTIL_Upgrade utilDB = new UTIL_Upgrade();
            utilDB.Connection = Connection;
            utilDB.dbOpen();

            #region เพิ่มเมนูในกลุ่ม "ตั้งค่าต่าง ๆ"
            // The label printing settings page goes into the Config group at position 7. Only when
            // that insert succeeds are CONFIG-NET and CONFIG-PMC moved to 8 and 9 behind it. A
            // failed insert clears oking instead.
            if (oking) {
                if (utilDB.AddNewPage("CONFIG-PLS", "Config", "ตั้งค่าการพิมพ์ฉลากสินค้า/บาร์โค้ด", 7, true, true)) {
                    if (!utilDB.SetPageSequence("CONFIG-NET", 8)) oking = false;
                    if (!utilDB.SetPageSequence("CONFIG-PMC", 9)) oking = false;
                } else {
                    oking = false;
                }
                // The item label page is attempted even when one of the sequence changes above
                // failed, because it sits inside the same oking test. Its own failure also clears
                // oking.
                if (!utilDB.AddNewPage("ITEM-PBL", "Item", "พิมพ์ฉลากสินค้าและบาร์โค้ด", 6, false, true)) oking = false;
            }
            #endregion

            #region เพิ่มเมนูในกลุ่ม "POS"
            if (oking) {
                // Same pattern as the Config group. The tax invoice page takes position 4 in POS,
                // and POS-CRC moves to 5 only after the insert worked.
                if (utilDB.AddNewPage("POS-TIV", "POS", "ใบกำกับภาษี", 4, true, true)) {
                    if (!utilDB.SetPageSequence("POS-CRC", 5)) oking = false;
                } else {
                    oking = false;
                }
            }
            #endregion

            // Two steps stand for the menu work above. Like every PerformStep in this stage, they
            // run even when oking is false.
            frmProgress.PerformStep(); //---------------count = 1
            frmProgress.PerformStep(); //---------------count = 2

            if (oking) {
                // CONFIG-PLS and ITEM-PBL are granted to admin only, while POS-TIV goes to every
                // user through AddPageAuthorizations_for_allUsers. Each grant is attempted only
                // while no earlier step has failed, and each failure clears oking.
                if (!utilDB.AddPageAuthorization("admin", "CONFIG-PLS")) oking = false;
            }
            if (oking) {
                if (!utilDB.AddPageAuthorizations_for_allUsers("POS-TIV")) oking = false;
            }
            if (oking) {
                if (!utilDB.AddPageAuthorization("admin", "ITEM-PBL")) oking = false;
            }

            #region ปรับปรุงส่วนของโปรแกรมรายงาน
            frmProgress.PerformStep(); //---------------count = 3
            // Every rename, inquiry screen id and sequence change in this block ignores its return
            // value, so nothing inside it can set oking to false. Only entering the block depends
            // on oking. The same holds for the four AddNewReportItem calls.
            if (oking) {
                //--------------------------------ปรับปรุงหัวข้อของโปรแกรมรายงานที่มีอยู่แล้ว
                utilDB.SetReportItem_ItemDesc("REPORT-SAL-DET-DAILY_BY_ITEM_TYPE", "รายงานการขายแยกตามหมวดสินค้า");
                utilDB.SetReportItem_ItemDesc("FORM-SAL-ALL_TYPE_BILLS", "ใบเสร็จรับเงิน/ใบส่งสินค้า");
                utilDB.SetReportItem_ItemDesc("REPORT-SAL-DET-DAILY", "รายงานการขายรายวัน (ราคาขายไม่รวม VAT)");
                utilDB.SetReportItem_ItemDesc("REPORT-SAL-DET-DAILY-EXT", "รายงานรายละเอียดการขายรายวัน (ราคาขายไม่รวม VAT)");
                utilDB.SetReportItem_ItemDesc("REPORT-SAL-DET-DAILY_BY_CUST", "รายงานการขายรายวันแยกตามลูกค้า");
                utilDB.SetReportItem_ItemDesc("REPORT-SAL-DET-DAILY_BY_USER", "รายงานการขายรายวันแยกตามพนักงาน");
                //--------------------------------ปรับปรุงข้อมูลการเข้าเงื่อนไขการพิมพ์โปรแกรมในหน้าต่างโปรแกรมรายงาน
                utilDB.SetReportItem_InquiryUiId("REPORT-SAL-DET-DAILY", "RUI_DateTimeRange");
                utilDB.SetReportItem_InquiryUiId("REPORT-SAL-DET-DAILY_INC_VAT", "RUI_DateTimeRange");
                utilDB.SetReportItem_InquiryUiId("REPORT-SAL-DET-DAILY-EXT", "RUI_DateTimeRange");
                utilDB.SetReportItem_InquiryUiId("REPORT-SAL-DET-DAILY-EXT_INC_VAT", "RUI_DateTimeRange");
                utilDB.SetReportItem_InquiryUiId("REPORT-SAL-DET-DAILY_BY_INV", "RUI_DateTimeRange");
                utilDB.SetReportItem_InquiryUiId("REPORT-SAL-DET-DAILY_BY_ITEM", "RUI_DateTimeRange_ItemRange");
                utilDB.SetReportItem_InquiryUiId("REPORT-SAL-DET-DAILY_BY_ITEM_TYPE", "RUI_DateTimeRange_CheckList");
                utilDB.SetReportItem_InquiryUiId("REPORT-SAL-DET-DAILY_BY_CUST", "RUI_DateTimeRange_CheckList");
                utilDB.SetReportItem_InquiryUiId("REPORT-SAL-DET-DAILY_BY_CUST_TYPE", "RUI_DateTimeRange_CheckList");
                utilDB.SetReportItem_InquiryUiId("REPORT-SAL-DET-DAILY_BY_UNIT", "RUI_DateTimeRange_CheckList");
                utilDB.SetReportItem_InquiryUiId("REPORT-SAL-DET-DAILY_BY_USER", "RUI_DateTimeRange_CheckList");
                //--------------------------------ปรับปรุงการเรียงลำดับในหน้าคัดกรอง
                utilDB.SetReportItem_Sequence("REPORT-SAL-DET-DAILY-EXT", 4);
                // Together with the line above, these numbers leave 3 and 5 free in the detailed
                // sales list. The two INC_VAT reports added below take exactly those places:
                // DAILY_INC_VAT gets 3 and DAILY-EXT_INC_VAT gets 5.
                utilDB.SetReportItem_Sequence("REPORT-SAL-DET-DAILY_BY_INV", 6);
                utilDB.SetReportItem_Sequence("REPORT-SAL-DET-DAILY_BY_ITEM", 7);
                utilDB.SetReportItem_Sequence("REPORT-SAL-DET-DAILY_BY_ITEM_TYPE", 8);
                utilDB.SetReportItem_Sequence("REPORT-SAL-DET-DAILY_BY_CUST", 9);
                utilDB.SetReportItem_Sequence("REPORT-SAL-DET-DAILY_BY_CUST_TYPE", 10);
                utilDB.SetReportItem_Sequence("REPORT-SAL-DET-DAILY_BY_UNIT", 11);
                utilDB.SetReportItem_Sequence("REPORT-SAL-DET-DAILY_BY_USER", 12);
                utilDB.SetReportItem_Sequence("REPORT-SAL-DET-REJECT", 13);
                //-- (1.1) รายงานการขายรายวัน (ราคาขายรวม VAT)
                //   - condition = Date
                //   - item_sequence = 3
                //   - authorization = yes
                utilDB.AddNewReportItem("REPORT-SAL-DET-DAILY_INC_VAT", 0, 0, "RPE_SaleDetailDaily_IncVat", "CR_SaleDetailDaily_IncVat", "REPORT-SAL", "DET", "RUI_DateRange", true, "รายงานการขายรายวัน (ราคาขายรวม VAT)", 3, true, true);
                //-- (1.2) รายงานรายละเอียดการขายรายวัน (ราคาขายรวม VAT)
                //   - condition = Date
                //   - item_sequence = 5
                //   - authorization = yes
                utilDB.AddNewReportItem("REPORT-SAL-DET-DAILY-EXT_INC_VAT", 0, 0, "RPE_SaleDetailDailyExtend_IncVat", "CR_SaleDetailDailyExtend_IncVat", "REPORT-SAL", "DET", "RUI_DateRange", true, "รายงานรายละเอียดการขายรายวัน (ราคาขายรวม VAT)", 5, true, true);
                //-- (1.3) รายงานสินค้าคงเหลือแยกตามหมวดสินค้า
                //   - condition = Date
                //   - item_sequence = 2
                //   - authorization = yes
                utilDB.AddNewReportItem("REPORT-INV-DET-ONHAND_BY_ITEM_TYPE", 0, 0, "RPE_InvDetailOnhand_ByItemType", "CR_InvDetailOnhand_ByItemType", "REPORT-INV", "DET", "RUI_EndOfDate_ItemTypeList", false, "รายงานสินค้าคงเหลือแยกตามหมวดสินค้า", 2, true, true);
                //--(2.1) รายงานยอดขายประจำวัน
                //   - condition = Date/ก่อน VAT หรือ หลัง VAT
                //   - item_sequence = 1
                //   - authorization = yes
                utilDB.AddNewReportItem("REPORT-SAL-SUM-MONEY-DAILY", 0, 0, "RPE_SaleSumMoneyDaily", "CR_SaleSumMoneyDaily", "REPORT-SAL", "SUM", "RUI_Date_PrintType", true, "สรุปยอดขายประจำวัน", 1, true, true);
                //-------------------------------------ปรับรายงานสรุปยอดขายประจำวัน,รายสัปคาห์,รายเดือน
                utilDB.SetReportItem_Sequence("REPORT-SAL-SUM-DAILY", 2);
                // REPORT-SAL-SUM-MONEY-DAILY, added just above with sequence 1, pushes the summary
                // reports down: daily becomes 2, on the line above, and the others run from 3 to
                // 10. DBUpgrade_To_4_0_7 later moves the weekly and monthly ones up by one more.
                utilDB.SetReportItem_Sequence("REPORT-SAL-SUM-DAILY_BY_CUST", 3);
                utilDB.SetReportItem_Sequence("REPORT-SAL-SUM-DAILY_BY_USER", 4);
                utilDB.SetReportItem_Sequence("REPORT-SAL-SUM-WEEKLY", 5);
                utilDB.SetReportItem_Sequence("REPORT-SAL-SUM-WEEKLY_BY_CUST", 6);
                utilDB.SetReportItem_Sequence("REPORT-SAL-SUM-WEEKLY_BY_USER", 7);
                utilDB.SetReportItem_Sequence("REPORT-SAL-SUM-MONTHLY", 8);
                utilDB.SetReportItem_Sequence("REPORT-SAL-SUM-MONTHLY_BY_CUST", 9);
                utilDB.SetReportItem_Sequence("REPORT-SAL-SUM-MONTHLY_BY_USER", 10);
            }

            //------------------เพิ่มสิทธิการใช้งาน
            frmProgress.PerformStep(); //---------------count = 4
            if (oking) {
                // Grants for the four reports added in this block. Their results are ignored, so a
                // failed grant does not stop the stage. The on-hand by item type report and its
                // grant are added again in DBUpgrade_To_4_0_6.
                utilDB.AddReportItemAuth("REPORT-SAL-DET-DAILY_INC_VAT");
                utilDB.AddReportItemAuth("REPORT-SAL-DET-DAILY-EXT_INC_VAT");
                utilDB.AddReportItemAuth("REPORT-SAL-SUM-MONEY-DAILY");
                utilDB.AddReportItemAuth("REPORT-INV-DET-ONHAND_BY_ITEM_TYPE");
            }
            #endregion

            frmProgress.PerformStep(); //---------------count = 5
            // A false result from AddNewProvince fails the stage. The short-circuit means it is
            // not called at all after an earlier failure.
            if (oking && !utilDB.AddNewProvince("BK", "บึงกาฬ", "Buengkarn", "บก")) {
                oking = false;
            }

            #region ตั้งค่าที่ sys_shop
            frmProgress.PerformStep(); //---------------count = 6
            // Each sys_shop column is added only when it is missing, so a rerun leaves columns
            // that already exist untouched. Types with no size pass String.Empty as the size text,
            // while the string column below passes "(5)".
            if (oking && !utilDB.IsExistsColumn("sys_shop", "sep_inv_no")) {
                if (!utilDB.AddNewColumn("sys_shop", "sep_inv_no", ColumnDataType.Boolean, String.Empty, "true", true)) {
                    oking = false;
                }
            }

            frmProgress.PerformStep(); //---------------count = 7
            if (oking && !utilDB.IsExistsColumn("sys_shop", "price_inc_vat")) {
                if (!utilDB.AddNewColumn("sys_shop", "price_inc_vat", ColumnDataType.Boolean, String.Empty, "true", true)) {
                    oking = false;
                }
            }

            frmProgress.PerformStep(); //---------------count = 8
            if (oking && !utilDB.IsExistsColumn("sys_shop", "company_id_to_show")) {
                if (!utilDB.AddNewColumn("sys_shop", "company_id_to_show", ColumnDataType.String, "(5)", "TIN", true)) {
                    oking = false;
                }
            }
            #endregion

            #region ตั้งค่าที่ sys_doc
            frmProgress.PerformStep(); //---------------count = 9
            if (oking) {
                // VAT-01 is inserted into sys_doc_default only when a lookup by that code finds no
                // row, so reruns never add a second one. The part types and the "TX" text are
                // copied unchanged into the sys_doc row below.
                dtoObj = new DTO_BASE("sys_doc_default");
                dtoObj.Connection = this.Connection;
                dt = dtoObj.GetDataTable(new string[] { "doc_code" }, "doc_code='VAT-01'");
                if (dt.Rows.Count < 1) {
                    dtoObj.SetValue("doc_code", "VAT-01");
                    dtoObj.SetValue("part_type1", 6);
                    dtoObj.SetValue("part_type2", 5);
                    dtoObj.SetValue("part_type3", 7);
                    dtoObj.SetValue("part_type4", 7);
                    dtoObj.SetValue("part_type5", 7);
                    dtoObj.SetValue("part_type6", 7);
                    dtoObj.SetValue("part_type7", 7);
                    dtoObj.SetValue("part_type8", 7);
                    dtoObj.SetValue("part_text1", "TX");
                    dtoObj.SetValue("number_length", 6);
                    dtoObj.Insert();
                }
            }

            // This block has no PerformStep of its own, so its insert, the column resize and the
            // SALE-01 update all fall under step 9.
            if (oking) {
                dtoObj = new DTO_BASE("sys_doc");
                dtoObj.Connection = this.Connection;
                dt = dtoObj.GetDataTable(new string[] { "doc_code" }, "doc_code='VAT-01'");
                // Same existence check as above. This row also names vat_tax_invoice and its
                // tax_invoice_no column, which step 10 creates.
                if (dt.Rows.Count < 1) {
                    dtoObj.SetValue("doc_code", "VAT-01");
                    dtoObj.SetValue("doc_desc", "ใบกำกับภาษี(เต็มรูป)");
                    dtoObj.SetValue("table_name", "vat_tax_invoice");
                    dtoObj.SetValue("column_name", "tax_invoice_no");
                    dtoObj.SetValue("part_type1", 6);
                    dtoObj.SetValue("part_type2", 5);
                    dtoObj.SetValue("part_type3", 7);
                    dtoObj.SetValue("part_type4", 7);
                    dtoObj.SetValue("part_type5", 7);
                    dtoObj.SetValue("part_type6", 7);
                    dtoObj.SetValue("part_type7", 7);
                    dtoObj.SetValue("part_type8", 7);
                    dtoObj.SetValue("part_text1", "TX");
                    dtoObj.SetValue("number_length", 6);
                    dtoObj.Insert();
                }

                //--ปรับความยาวของฟิลด์ doc_desc
                if (oking && utilDB.IsExistsColumn("sys_doc", "doc_desc")) {
                    // doc_desc is widened to 50 before the update below writes the new SALE-01
                    // description into it. A failed resize clears oking and skips that update.
                    if (!utilDB.ModifyColumn_Resize_VarCharColumn("sys_doc", "doc_desc", 50)) oking = false;
                }
                if (oking) {
                    // ClearValues drops the VAT-01 values that were set for the insert. Without
                    // it, the update on SALE-01 would carry those fields too, not only doc_desc.
                    dtoObj.ClearValues();
                    dtoObj.SetValue("doc_desc", "ใบเสร็จฯ/ใบกำกับภาษีอย่างย่อ");
                    dtoObj.Update("doc_code='SALE-01'");
                }
            }
            #endregion

            #region เพิ่มตาราง vat_tax_invoice
            frmProgress.PerformStep(); //--------------- count = 10
            // Created only when absent. tax_invoice_no is the primary key, and client_id defaults
            // to 1.
            if (oking && !utilDB.ExistsTable("vat_tax_invoice")) {
                sql = "CREATE TABLE vat_tax_invoice(";
                sql += "tax_invoice_no varchar(30) NOT NULL,";
                sql += "ref_invoice_no varchar(30) NOT NULL,";
                sql += "tax_inv_datetime timestamp NULL,";
                sql += "user_id varchar(20) DEFAULT '',";
                sql += "client_id smallint DEFAULT 1,";
                sql += "PRIMARY KEY (tax_invoice_no)";
                sql += ");";
                if (!utilDB.Execute(sql)) {
                    oking = false;
                }
            }
            #endregion

            frmProgress.PerformStep(); //--------------- count = 11
            // The barcode column on sys_person is added only when it is missing; a failed add
            // clears oking.
            if (oking && !utilDB.IsExistsColumn("sys_person", "barcode")) {
                if (!utilDB.AddNewColumn("sys_person", "barcode", ColumnDataType.String, "(30)", "", true)) {
                    oking = false;
                }
            }

            frmProgress.PerformStep(); //--------------- count = 12
            // allow_ilink is added to sys_client as a boolean, only when missing.
            if (oking && !utilDB.IsExistsColumn("sys_client", "allow_ilink")) {
                if (!utilDB.AddNewColumn("sys_client", "allow_ilink", ColumnDataType.Boolean, String.Empty, "false", true)) {
                    oking = false;
                }
            }

            #region ประกาศตารางเก็บขนาดหน้ากระดาษ: sys_paper_size>>sys_paper_size
            frmProgress.PerformStep(); //--------------- count = 13
            // When the table is created here, the five rows below get serial ids 1 to 5 in insert
            // order. A4 therefore becomes size 1, the value that sys_product_label_format.size_id
            // defaults to and the value its seeded format uses. Letter and Legal are stored in
            // inches, the others in millimetres.
            if (oking && !utilDB.ExistsTable("sys_paper_size")) {
                #region script of sys_paper_size
                //-----สร้างตาราง
                sql = "CREATE TABLE sys_paper_size(";
                sql += "size_id serial NOT NULL,";
                sql += "size_name varchar(80) DEFAULT 'A4',";
                sql += "width decimal(6, 2) DEFAULT 210,";
                sql += "height decimal(6, 2) DEFAULT 297,";
                sql += "unit varchar(3) DEFAULT 'mm',";
                sql += "is_system_size boolean DEFAULT false,";
                sql += "PRIMARY KEY (size_id)";
                sql += ");";
                // If CREATE fails, no seed row is tried. Each insert runs only while oking is
                // still true, so the first failed insert stops the rest.
                if (utilDB.Execute(sql)) {
                    //-----เพิ่มข้อมูลหน้ากระดาษ
                    if (oking && !utilDB.Execute("INSERT INTO sys_paper_size (size_name, width, height, unit, is_system_size) VALUES ('A4',210,297,'mm',True);")) oking = false;
                    if (oking && !utilDB.Execute("INSERT INTO sys_paper_size (size_name, width, height, unit, is_system_size) VALUES ('A5',148,210,'mm',True);")) oking = false;
                    if (oking && !utilDB.Execute("INSERT INTO sys_paper_size (size_name, width, height, unit, is_system_size) VALUES ('B5',182,257,'mm',True);")) oking = false;
                    if (oking && !utilDB.Execute("INSERT INTO sys_paper_size (size_name, width, height, unit, is_system_size) VALUES ('Letter',8.5,11,'in',True);")) oking = false;
                    if (oking && !utilDB.Execute("INSERT INTO sys_paper_size (size_name, width, height, unit, is_system_size) VALUES ('Legal',8.5,14,'in',True);")) oking = false;
                } else {
                    oking = false;
                }
                #endregion
            }
            #endregion

            #region ประกาศตารางเก็บขนาดฉลากซึ่งวางอยู่บนหน้ากระดาษ: sys_product_label_format>>sys_product_label_format
            frmProgress.PerformStep(); //--------------- count = 14
            // Created and seeded only when the table is absent. Rows inserted without explicit
            // values get a 4 by 8 label grid, margins of 2, Tahoma Regular fonts and size_id 1.
            if (oking && !utilDB.ExistsTable("sys_product_label_format")) {
                #region script of sys_product_label_format
                //-----สร้างตาราง
                sql = "CREATE TABLE sys_product_label_format(";
                sql += "format_id serial NOT NULL,";
                sql += "format_name varchar(80) DEFAULT '',";
                sql += "size_id int DEFAULT 1,";
                sql += "column_no int DEFAULT 4,";
                sql += "row_no int DEFAULT 8,";
                sql += "page_margin_left int DEFAULT 2,";
                sql += "page_margin_right int DEFAULT 2,";
                sql += "page_margin_top int DEFAULT 2,";
                sql += "page_margin_bottom int DEFAULT 2,";
                sql += "label_margin_left int DEFAULT 2,";
                sql += "label_margin_right int DEFAULT 2,";
                sql += "label_margin_top int DEFAULT 2,";
                sql += "label_margin_bottom int DEFAULT 2,";
                sql += "line_spacing int DEFAULT 0,";
                sql += "show_shop_name boolean DEFAULT false,";
                sql += "show_product_name boolean DEFAULT true,";
                sql += "show_barcode boolean DEFAULT true,";
                sql += "show_barcode_text boolean DEFAULT true,";
                sql += "show_price boolean DEFAULT true,";
                sql += "show_unit boolean DEFAULT true,";
                sql += "shop_name_font_name varchar(80) DEFAULT 'Tahoma',";
                sql += "shop_name_font_style varchar(80) DEFAULT 'Regular',";
                sql += "shop_name_font_size decimal(5, 2) DEFAULT 9,";
                sql += "product_name_font_name varchar(80) DEFAULT 'Tahoma',";
                sql += "product_name_font_style varchar(80) DEFAULT 'Regular',";
                sql += "product_name_font_size decimal(5, 2) DEFAULT 9,";
                sql += "barcode_size int DEFAULT 20,";
                sql += "price_by_customer_type boolean DEFAULT true,";
                sql += "price_customer_type varchar(20) DEFAULT '',";
                sql += "price_font_name varchar(80) DEFAULT 'Tahoma',";
                sql += "price_font_style varchar(80) DEFAULT 'Regular',";
                sql += "price_font_size decimal(5, 2) DEFAULT 9.75,";
                sql += "PRIMARY KEY (format_id)";
                sql += ");";
                if (utilDB.Execute(sql)) {
                    // The seeded format has format_id 2, set explicitly, so the serial sequence is
                    // moved past it afterwards.
                    if (oking && !utilDB.Execute("INSERT INTO sys_product_label_format (format_id, format_name, size_id, column_no, row_no, page_margin_left, page_margin_right, page_margin_top, page_margin_bottom, label_margin_left, label_margin_right, label_margin_top, label_margin_bottom, line_spacing, show_shop_name, show_product_name, show_barcode, show_barcode_text, show_price, show_unit, shop_name_font_name, shop_name_font_style, shop_name_font_size, product_name_font_name, product_name_font_style, product_name_font_size, barcode_size, price_by_customer_type, price_customer_type, price_font_name, price_font_style, price_font_size) VALUES (2, 'รูปแบบฉลากสินค้า - 2', 1, 4, 8, 2, 2, 2, 2, 2, 2, 2, 2, 0, false, true, true, true, true, true, 'Tahoma', 'Regular', 9.00, 'Tahoma', 'Regular', 9.00, 16, true, '02', 'Tahoma', 'Regular', 9.75);")) {
                        oking = false;
                    }
                    // Worked example: the seeded row has format_id 2, so MAX is 2 and the sequence
                    // is set to 2. The next insert that relies on the serial default then gets 3
                    // and does not collide with the seeded row.
                    if (oking && !utilDB.Execute("SELECT setval(pg_get_serial_sequence('sys_product_label_format', 'format_id'), (SELECT MAX(format_id) FROM sys_product_label_format));")) oking = false;
                } else {
                    oking = false;
                }
                #endregion
            }
            #endregion

            #region ประกาศตารางเก็บกลุ่มของสินค้าเพื่อ print label
            frmProgress.PerformStep(); //--------------- count = 15
            // Same pattern as the label format table: one group is seeded with id 1, and setval
            // moves the sequence to MAX(itemgroup_id), here 1, so the next group gets 2.
            if (oking && !utilDB.ExistsTable("sys_product_label_itemgroup")) {
                #region scrip of sys_product_label_itemgroup
                //-----สร้างตาราง
                sql = "CREATE TABLE sys_product_label_itemgroup(";
                sql += "itemgroup_id serial NOT NULL,";
                sql += "itemgroup_name varchar(80) DEFAULT '',";
                sql += "PRIMARY KEY (itemgroup_id)";
                sql += ");";
                if (utilDB.Execute(sql)) {
                    //-----เพิ่มข้อมูลเริ่มต้น
                    if (oking && !utilDB.Execute("INSERT INTO sys_product_label_itemgroup (itemgroup_id, itemgroup_name) VALUES (1, 'กลุ่มสินค้า - 1');")) oking = false;
                    if (oking && !utilDB.Execute("SELECT setval(pg_get_serial_sequence('sys_product_label_itemgroup', 'itemgroup_id'), (SELECT MAX(itemgroup_id) FROM sys_product_label_itemgroup));")) oking = false;
                } else {
                    oking = false;
                }
                #endregion
            }

            frmProgress.PerformStep(); //--------------- count = 16
            // Holds the items of a label group. itemgroup_id defaults to 0 and qty to 1. No seed
            // rows are inserted, and the script declares no foreign key.
            if (oking && !utilDB.ExistsTable("sys_product_label_itemgroup_list")) {
                #region scrip of sys_product_label_itemgroup_list
                //-----สร้างตาราง
                sql = "CREATE TABLE sys_product_label_itemgroup_list(";
                sql += "itemgroup_list_id serial NOT NULL,";
                sql += "itemgroup_id int DEFAULT 0,";
                sql += "item_code varchar(80) DEFAULT '',";
                sql += "unit_id varchar(10) DEFAULT '',";
                sql += "qty int DEFAULT 1,";
                sql += "PRIMARY KEY (itemgroup_list_id)";
                sql += ");";
                if (!utilDB.Execute(sql)) {
                    oking = false;
                }
            }
            #endregion
            #endregion

            #region <<<<<เพิ่มสิทธิ>>>>>
            frmProgress.PerformStep(); //--------------- count = 17
            // Admin permissions for selling and tax invoice actions. Return values are ignored, so
            // each call is made only if oking held before this point, and none of them can change
            // it.
            if (oking) {
                utilDB.AddProgramItemAuth("admin", "ALLOW_CHANGE_PRICE_WHILE_SELLING");
            }
            if (oking) {
                utilDB.AddProgramItemAuth("admin", "ALLOW_DISCOUNT_WHILE_SELLING");
            }
            if (oking) {
                utilDB.AddProgramItemAuth("admin", "ALLOW_EDIT_TAX_INVOICE");
            }
            if (oking) {
                utilDB.AddProgramItemAuth("admin", "ALLOW_DELETE_TAX_INVOICE"); 
            }
            #endregion

            #region <<< เพิ่ม Fields ในตาราง inv_unit ให้รองรับการแสดงผลสำหรับการทำบิลใบกำกับฯ หรือ บิลเต็มรูป >>>
            // The rename of unit_desc to unit_desc_local runs only when unit_desc_local does not
            // exist yet, and unit_desc_en is checked separately. So both column steps are tried
            // inside this one oking test, and the back-fill below needs oking to still hold.
            if (oking) {
                if (!utilDB.IsExistsColumn("inv_unit", "unit_desc_local")) {
                    if (!utilDB.RenameColumn("inv_unit", "unit_desc", "unit_desc_local")) {
                        oking = false;
                    }
                }
                if (!utilDB.IsExistsColumn("inv_unit", "unit_desc_en")) {
                    if (!utilDB.AddNewColumn("inv_unit", "unit_desc_en", ColumnDataType.String, "(20)", "", true)) {
                        oking = false;
                    }
                }
                if (oking) {
                    // Only rows with no English text yet are filled, so text already stored is
                    // kept each time it runs.
                    sql = "UPDATE inv_unit SET unit_desc_en=unit_id WHERE unit_desc_en IS NULL OR unit_desc_en=''";
                    // Example: a row with unit_id 'TAB' and unit_desc_en NULL ends up with
                    // unit_desc_en 'TAB'.
                    if (!utilDB.Execute(sql)) oking = false;
                }
            }
            #endregion

            #region <<<เพิ่ม Fields สำหรับ item master file>>>
            if (oking) {
                // Both inv_item columns are checked and added on their own inside the same oking
                // test, so a failure in the first still lets the second be tried.
                if (!utilDB.IsExistsColumn("inv_item", "vat_excempt")) {
                    if (!utilDB.AddNewColumn("inv_item", "vat_excempt", ColumnDataType.Boolean, String.Empty, "false", true)) {
                        oking = false;
                    }
                }
                if (!utilDB.IsExistsColumn("inv_item", "default_loc_id")) {
                    if (!utilDB.AddNewColumn("inv_item", "default_loc_id", ColumnDataType.String, "(10)", "", true)) {
                        oking = false;
                    }
                }
            }
            #endregion

            #region update vendor in inv_lot#
            if (oking) {
                // Sets inv_lot.vendor_id from two sources matched on lot number. The first is
                // purchase order lines, whose receive_lot_no is joined through pur_order to get
                // the vendor; the second is pur_item_receipt rows. UNION removes repeated (lot,
                // vendor) pairs. Lots found in neither source keep their vendor_id. This update
                // has no existence guard and runs on every pass.
                sql = "UPDATE inv_lot l ";
                sql += "SET vendor_id=m.vendor_id ";
                sql += "FROM (";
                sql += "SELECT a.receive_lot_no AS lot_no, b.vendor_id FROM pur_order_detail AS a INNER JOIN pur_order AS b ON a.po_no=b.po_no ";
                sql += "UNION ";
                sql += "SELECT lot_no, vendor_id FROM pur_item_receipt";
                sql += ") AS m ";
                sql += "WHERE (l.lot_no=m.lot_no);";
                if (!utilDB.Execute(sql)) oking = false;
            }
            #endregion

            #region <<<ปรับ Fields สำหรับ Item Pricing>>>
            frmProgress.PerformStep(); //--------------- count = 18
            // item_level_price is removed only while it still exists, so a rerun after the removal
            // skips this step.
            if (oking && utilDB.IsExistsColumn("inv_item_level_price", "item_level_price")) {
                if (!utilDB.RemoveColumn("inv_item_level_price", "item_level_price")) {
                    oking = false;
                }
            }
            #endregion

            #region inv_location
            frmProgress.PerformStep(); //--------------- count = 19
            if (oking) {
                // The two sale location columns are checked separately, with a boolean default and
                // an integer sequence default, inside one oking test.
                if (!utilDB.IsExistsColumn("inv_location", "is_sale_loc")) {
                    if (!utilDB.AddNewColumn("inv_location", "is_sale_loc", ColumnDataType.Boolean, String.Empty, "false", true)) {
                        oking = false;
                    }
                }
                if (!utilDB.IsExistsColumn("inv_location", "sale_loc_seq")) {
                    if (!utilDB.AddNewColumn("inv_location", "sale_loc_seq", ColumnDataType.Integer, String.Empty, "0", true)) {
                        oking = false;
                    }
                }
            }
            #endregion

            #region clear ค่า config ใน comConfigSetting
            frmProgress.PerformStep(); //--------------- count = 20
            // The result of ClearComSetting alone decides whether the stage carries on.
            if (oking && !utilDB.ClearComSetting()) oking = false;
            #endregion

            #region เพิ่มตาราง acc_license_expired_reason
            frmProgress.PerformStep(); //--------------- count = 21
            // The seed rows sit behind a second ExistsTable check. If CREATE failed, oking is
            // already false and every insert is skipped. If the table still does not exist, the
            // else branch clears oking as well. The five reason codes run from '00' to '04'.
            if (oking && !utilDB.ExistsTable("acc_license_expired_reason")) {
                #region create sql text
                sql = "CREATE TABLE acc_license_expired_reason(";
                sql += "exr_code varchar(10) NOT NULL,";
                sql += "exr_reason varchar(80) DEFAULT '' NULL,";
                sql += "PRIMARY KEY (exr_code)";
                sql += ");";
                #endregion
                if (!utilDB.Execute(sql)) {
                    oking = false;
                }

                if (utilDB.ExistsTable("acc_license_expired_reason")) {
                    if (oking && !utilDB.Execute("INSERT INTO acc_license_expired_reason (exr_code, exr_reason) VALUES ('00', 'ไม่ได้รับการลงทะเบียนอย่างถูกต้อง');")) oking = false;
                    if (oking && !utilDB.Execute("INSERT INTO acc_license_expired_reason (exr_code, exr_reason) VALUES ('01', 'ถูกยกเลิก เนื่องจากเครื่องเสีย และมีการเปลี่ยนเครื่อง');")) oking = false;
                    if (oking && !utilDB.Execute("INSERT INTO acc_license_expired_reason (exr_code, exr_reason) VALUES ('02', 'ถูกยกเลิก เนื่องจากเครื่องช้า และมีการเปลี่ยนเครื่อง');")) oking = false;
                    if (oking && !utilDB.Execute("INSERT INTO acc_license_expired_reason (exr_code, exr_reason) VALUES ('03', 'ถูกยกเลิก เนื่องจากมีการเปลี่ยนฮาร์ดดิสก์');")) oking = false;
                    if (oking && !utilDB.Execute("INSERT INTO acc_license_expired_reason (exr_code, exr_reason) VALUES ('04', 'ถูกยกเลิก เนื่องจากเครื่องหายหรือถูกขโมย');")) oking = false;
                } else {
                    oking = false;
                }
            }
            #endregion

            #region ตาราง pur_order
            //---ตาราง pur_order ลบฟิลด์ vat_rate ทิ้ง เพราะไม่ได้ใช้แล้ว และให้ทำร่วมกับฟิลด์ vat_amount ที่ตารางรายละเอียด
            frmProgress.PerformStep(); //--------------- count = 22
            // Steps 22 to 25 are taken together here, ahead of the purchase order changes, so the
            // stage keeps its fixed total of 47.
            frmProgress.PerformStep(); //--------------- count = 23
            frmProgress.PerformStep(); //--------------- count = 24
            frmProgress.PerformStep(); //--------------- count = 25
            // vat_rate is dropped from pur_order only while it exists. The two premium quantity
            // columns on the detail table are then added as decimal(8, 2) with 0, each only when
            // missing.
            if (oking && utilDB.IsExistsColumn("pur_order", "vat_rate")) {
                if (!utilDB.RemoveColumn("pur_order", "vat_rate")) {
                    oking = false;
                }
            }
            if (oking && !utilDB.IsExistsColumn("pur_order_detail", "order_premium_qty")) {
                if (!utilDB.AddNewColumn("pur_order_detail", "order_premium_qty", ColumnDataType.Decimal, "(8, 2)", "0", true)) oking = false;
            }
            if (oking && !utilDB.IsExistsColumn("pur_order_detail", "actual_premium_qty")) {
                if (!utilDB.AddNewColumn("pur_order_detail", "actual_premium_qty", ColumnDataType.Decimal, "(8, 2)", "0", true)) oking = false;
            }
            #endregion

            frmProgress.PerformStep(); //--------------- count = 26
            #region ตาราง pur_receipt
            //---ตาราง pur_receipt ลบฟิลด์ vat_rate ทิ้ง เพราะไม่ได้ใช้แล้ว และให้ทำร่วมกับฟิลด์ vat_amount ที่ตารางรายละเอียด
            if (oking && utilDB.IsExistsColumn("pur_receipt", "vat_rate")) {
                if (!utilDB.RemoveColumn("pur_receipt", "vat_rate")) {
                    oking = false;
                }
            }
            #endregion

            #region เพิ่ม Fields สำหรับ sales goods return, invoice และ invoice detail
            frmProgress.PerformStep(); //--------------- count = 27
            // client_id for goods returns is a SmallInteger passed "1". It is the one column in
            // this stage added with false as the last argument.
            if (oking && !utilDB.IsExistsColumn("sal_goodsreturn", "client_id")) {
                if (!utilDB.AddNewColumn("sal_goodsreturn", "client_id", ColumnDataType.SmallInteger, String.Empty, "1", false)) {
                    oking = false;
                }
            }
            // The test is on the new name, so once the rename has happened a rerun skips it. If
            // neither name exists, RenameColumn's result decides oking.
            if (oking && !utilDB.IsExistsColumn("sal_invoice", "net_amount_inc_vat")) {
                if (!utilDB.RenameColumn("sal_invoice", "net_amount", "net_amount_inc_vat")) {
                    oking = false;
                }
            }
            frmProgress.PerformStep(); //--------------- count = 28
            if (oking && !utilDB.IsExistsColumn("sal_invoice", "price_inc_vat")) {
                if (!utilDB.AddNewColumn("sal_invoice", "price_inc_vat", ColumnDataType.Boolean, String.Empty, "true", true)) {
                    oking = false;
                }
            }
            frmProgress.PerformStep(); //--------------- count = 29
            //---update ค่า always *จะ update ค่า vat_rate ของ sal_invoice_detail เอาของ sal hdr มาใส่ ให้เท่ากัน*<กรณีทำ backup มาลง version นี้ไป vat_rate ของ sal_invoice_detail จะมีค่าเท่ากันหมด>

            DTO_BASE mySalDet = new DTO_BASE("sal_invoice_detail");
            // mySalDet is bound to sal_invoice_detail and created before the checks, so the later
            // blocks can reuse it for the bulk resets and the raw UPDATE statements.
            mySalDet.Connection = this.Connection;

            // Each rename is tested against its target name, so it happens once. Both are tried
            // inside the same oking test.
            if (oking) {
                //---ตาราง sal_invoice_detail เปลี่ยน gross_unit_price_inc_vat เป็น gross_unit_price
                if (!utilDB.IsExistsColumn("sal_invoice_detail", "gross_unit_price")) {
                    if (!utilDB.RenameColumn("sal_invoice_detail", "gross_unit_price_inc_vat", "gross_unit_price")) {
                        oking = false;
                    }
                }
                //---ตาราง sal_invoice_detail เปลี่ยน gross_amount_inc_vat เป็น gross_amount
                if (!utilDB.IsExistsColumn("sal_invoice_detail", "gross_amount")) {
                    if (!utilDB.RenameColumn("sal_invoice_detail", "gross_amount_inc_vat", "gross_amount")) {
                        oking = false;
                    }
                }
            }
            frmProgress.PerformStep(); //--------------- count = 30
            // The three resize calls ignore their results, so they never clear oking. Each one
            // runs only when the column exists.
            if (oking && utilDB.IsExistsColumn("sal_invoice_detail", "return_qty")) {
                utilDB.ModifyColumn_Resize_VarCharColumn("sal_invoice_detail", "return_qty", 9);
            }
            frmProgress.PerformStep(); //--------------- count = 31
            if (oking && utilDB.IsExistsColumn("sal_invoice_detail", "presale_replace_qty")) {
                utilDB.ModifyColumn_Resize_VarCharColumn("sal_invoice_detail", "presale_replace_qty", 9);
            }
            frmProgress.PerformStep(); //--------------- count = 32
            if (oking && utilDB.IsExistsColumn("sal_invoice_detail", "pending_qty")) {
                utilDB.ModifyColumn_Resize_VarCharColumn("sal_invoice_detail", "pending_qty", 9);
            }
            frmProgress.PerformStep(); //--------------- count = 33
            // vat_rate is decimal(5, 2) and vat_amount is decimal(10, 4), both added with 0. The
            // existence checks at step 34 depend on these additions having worked.
            if (oking && !utilDB.IsExistsColumn("sal_invoice_detail", "vat_rate")) {
                if (!utilDB.AddNewColumn("sal_invoice_detail", "vat_rate", ColumnDataType.Decimal, "(5, 2)", "0", true)) {
                    oking = false;
                }
            }
            if (oking && !utilDB.IsExistsColumn("sal_invoice_detail", "vat_amount")) {
                if (!utilDB.AddNewColumn("sal_invoice_detail", "vat_amount", ColumnDataType.Decimal, "(10, 4)", "0", true)) {
                    oking = false;
                }
            }
            frmProgress.PerformStep(); //--------------- count = 34
            #region อัพเดตค่า vat_rate ของ sal_invoice_detail เอาของ sal hdr มาใส่ ให้เท่ากัน
            // oking2 follows the VAT back-fill separately from oking. It becomes false when
            // sal_invoice has no vat_rate column or when either detail column is missing, and
            // these checks run whatever oking is. Because oking2 is folded into oking after step
            // 40, a database whose sal_invoice has no vat_rate makes this whole stage return
            // false.
            bool oking2 = true;
            if (!utilDB.IsExistsColumn("sal_invoice", "vat_rate")) oking2 = false; //ลบฟิลด์ทิ้งไปเสียแล้วให้ควบคุม= false เพื่อไม่ให้ทำต่อ
            if (!utilDB.IsExistsColumn("sal_invoice_detail", "vat_rate")) oking2 = false; //อาจจะเพิ่มฟิลด์ vat_rate ใน part นี้ไม่สำเร็จ control เป็น false เพื่อไม่ให้มันทำต่อ
            if (!utilDB.IsExistsColumn("sal_invoice_detail", "vat_amount")) oking2 = false; //อาจจะเพิ่มฟิลด์ vat_amount ใน part นี้ไม่สำเร็จ

            if (oking) {
                // Copies each invoice header's vat_rate onto all of its detail rows by matching
                // invoice_no. A detail row whose invoice_no matches no header gets NULL from the
                // subquery.
                if (oking2 && !utilDB.Execute("UPDATE sal_invoice_detail SET vat_rate=(SELECT vat_rate FROM sal_invoice WHERE sal_invoice_detail.invoice_no=sal_invoice.invoice_no);")) {
                    oking2 = false;
                }
            }
            #endregion
            frmProgress.PerformStep(); //--------------- count = 35
            frmProgress.PerformStep(); //--------------- count = 36
            frmProgress.PerformStep(); //--------------- count = 37
            #region อัพเดตข้อมูล vat_amount ของ sal_invoice_detail โดยคำนวณจาก ส่วนต่างระหว่างจำนวนเงินรวม VAT กับ ยอดก่อน VAT
            if (oking) {
                // vat_amount is rewritten on every row as the difference of the two stored totals.
                // Example: net_amount_inc_vat 107.00 and net_amount_exc_vat 100.00 give 7.00.
                if (oking2 && !utilDB.Execute("UPDATE sal_invoice_detail SET vat_amount=(net_amount_inc_vat-net_amount_exc_vat);")) {
                    oking2 = false;
                }
            }
            #endregion
            frmProgress.PerformStep(); //--------------- count = 38
            frmProgress.PerformStep(); //--------------- count = 39
            frmProgress.PerformStep(); //--------------- count = 40
            //--จบเรื่องการ update ฟิลด์ vat_rate, vat_amout ให้ set ค่า FALSE
            if (!oking2) oking = false;

            //-----ระบุรายการแรกของสินค้าแต่ละ Package
            if (oking) {
                // A new column starts at its default, true. Every row is then reset to false
                // first, so the UPDATE below can mark only the first rows.
                if (!utilDB.IsExistsColumn("sal_invoice_detail", "is_first_row_of_item_unit")) {
                    if (!utilDB.AddNewColumn("sal_invoice_detail", "is_first_row_of_item_unit", ColumnDataType.Boolean, String.Empty, "true", true)) {
                        oking = false;
                    }
                }
                if (oking) {
                    mySalDet.ClearValues();
                    mySalDet.SetValue("is_first_row_of_item_unit", false);
                    mySalDet.Update(String.Empty);
                }
            }
            if (oking) {
                // Groups the detail rows by invoice, item and unit, takes the lowest seq_no in
                // each group, and sets the row holding it to true. Example: an invoice with seq 1
                // item A unit X, seq 2 item B unit X and seq 3 item A unit X marks seq 1 and seq
                // 2, and leaves seq 3 false from the reset above.
                sql = "UPDATE sal_invoice_detail m "; //---Alias m = mainquery
                sql += " SET is_first_row_of_item_unit=TRUE ";
                sql += "FROM (";
                sql += "SELECT invoice_no, min(seq_no) as min_seq_no, item_code, unit_id FROM sal_invoice_detail GROUP BY invoice_no, item_code, unit_id";
                sql += ") n "; //---Alias n = subquery
                sql += "WHERE (m.invoice_no=n.invoice_no AND m.seq_no=n.min_seq_no AND m.item_code=n.item_code AND m.unit_id=n.unit_id)";
                if (!mySalDet.Execute(sql)) {
                    oking = false;
                }
            }
            //-----ระบุรายการแรกของสินค้าแต่ละ Package  -- จบ
            frmProgress.PerformStep(); //--------------- count = 41
            frmProgress.PerformStep(); //--------------- count = 42
            frmProgress.PerformStep(); //--------------- count = 43
            frmProgress.PerformStep(); //--------------- count = 44
            if (oking) {
                // A column added here starts false through its default. A column that already
                // exists is reset to false, so after the update below only rows with labels hold
                // true.
                if (!utilDB.IsExistsColumn("sal_invoice_detail", "is_set_label")) {
                    if (!utilDB.AddNewColumn("sal_invoice_detail", "is_set_label", ColumnDataType.Boolean, String.Empty, "false", true)) {
                        oking = false;
                    }
                } else {
                    mySalDet.ClearValues();
                    mySalDet.SetValue("is_set_label", false);
                    mySalDet.Update(String.Empty);
                }
            }
            if (oking) {
                // Marks true every detail row whose invoice_detail_id appears in
                // sal_invoice_label. Rows without a label keep false.
                sql = "update sal_invoice_detail set is_set_label=True where sal_invoice_detail.invoice_detail_id IN(select invoice_detail_id from sal_invoice_label);";
                if (!mySalDet.Execute(sql)) {
                    oking = false;
                }
            }
            #endregion

            #region Drop ตาราง sys_parameters
            frmProgress.PerformStep(); //--------------- count = 45
            // DropTable runs with no existence check before it, and its result alone decides
            // oking.
            if (oking && !utilDB.DropTable("sys_parameters")) {
                oking = false;
            }
            #endregion

            // utilDB's work ends here. The conversion below runs on a connection of its own, and
            // only the statements sent through zdb with ztx are covered by its Commit or Rollback.
            utilDB.dbClose();
            #region ตาราง inv_lot,inv_item,inv_gen_name แปลง generic_name_id จาก varchar เป็น int
            #region 1. inv_gen_name ทำ seq ไว้
            // Replaces the text generic_name_id with integer keys in three tables. The old text
            // column in inv_gen_name has to stay until both dependent tables are filled, because
            // their UPDATE subqueries match on it, so it is dropped last.
            if (oking) {
                //----สร้าง database connection
                Npgsql.NpgsqlConnection zconn = this.NewDbConnection();
                zconn.Open();

                //---BEGIN TRANSACTION
                Npgsql.NpgsqlTransaction ztx = zconn.BeginTransaction();
                // Any exception thrown inside the try clears oking, and the code then takes the
                // Rollback branch instead of Commit.
                try {
                    UTIL_Upgrade zdb = new UTIL_Upgrade();
                    zdb.SetConnection(zconn, ztx);
                    #region inv_gen_name,inv_gen_name_label,inv_item
                    // GetDataType's result is lowercased and compared with "system.string". When
                    // the column is already numeric, the whole block is skipped and the empty
                    // transaction commits, so a rerun after a finished conversion changes nothing
                    // here.
                    if (zdb.GetDataType("inv_gen_name", "generic_name_id").ToLower().Equals("system.string")) //----เช็คว่าเป็น string หรือเปล่า? เพราะต้องการแค่กรณี string
                    {
                        //--สร้าง sequence ชื่อ generic_name_id ใน inv_gen_name
                        if (!zdb.CreateSequence("inv_gen_name", "generic_name_id")) oking = false;

                        //--เพิ่ม column ชั่วคราว
                        if (oking && !zdb.AddSerialColumn("inv_gen_name", "sgeneric_name_id", "inv_gen_name_generic_name_id_seq")) {
                            oking = false;
                        }

                        if (oking) {
                            //---ผูกตาราง inv_gen_name_label ผ่าน generic_name <--โปรแกรมรุ่นเก่าไม่บันทึก ดังนั้น รุ่นก่อน v2.2.1 จะต้องมี Logic แบบนี้
                            if (!zdb.RenameColumn("inv_gen_name_label", "generic_name_id", "cgeneric_name_id")) {
                                oking = false;
                            }
                            if (oking && !zdb.AddNewColumn("inv_gen_name_label", "generic_name_id", ColumnDataType.Integer, String.Empty, null, true)) {  //---[v2.2.1.]เพิ่ม อันเก่า*แก้เป็นใหม่*ให้ null
                                oking = false;
                            }
                            // A label row whose text key matches no inv_gen_name row gets NULL.
                            // SetPrimaryKey on the new column then needs the values to be non-null
                            // and distinct, as any PostgreSQL primary key does.
                            if (oking && !zdb.Execute("UPDATE inv_gen_name_label SET generic_name_id=(SELECT sgeneric_name_id FROM inv_gen_name WHERE inv_gen_name_label.cgeneric_name_id=inv_gen_name.generic_name_id)")) {
                                oking = false;
                            }
                            if (oking && !zdb.UnsetPrimaryKey("inv_gen_name_label")) {
                                oking = false;
                            }
                            if (oking && !zdb.RemoveColumn("inv_gen_name_label", "cgeneric_name_id")) {
                                oking = false;
                            }
                            if (oking && !zdb.SetPrimaryKey("inv_gen_name_label", "generic_name_id")) {
                                oking = false;
                            }
                        }
                        if (oking) {
                            //---ผูกตาราง inv_item pk
                            if (!zdb.RenameColumn("inv_item", "generic_name_id", "cgeneric_name_id")) {
                                oking = false;
                            }
                            if (oking && !zdb.AddNewColumn("inv_item", "generic_name_id", ColumnDataType.Integer, String.Empty, null, true)) {  //---[v2.2.1.]เพิ่ม อันเก่า*แก้เป็นใหม่*ให้ null
                                oking = false;
                            }
                            if (oking && !zdb.Execute("UPDATE inv_item SET generic_name_id=(SELECT sgeneric_name_id\tFROM inv_gen_name WHERE inv_item.cgeneric_name_id=inv_gen_name.generic_name_id)")) {
                                oking = false;
                            }
                            if (oking && !zdb.RemoveColumn("inv_item", "cgeneric_name_id")) {
                                oking = false;
                            }
                        }
                        // inv_gen_name is handled last. Its key is unset, the text column dropped,
                        // and the serial column renamed to generic_name_id and made the primary
                        // key, so the dependent tables now hold the same integers.
                        if (oking && !zdb.UnsetPrimaryKey("inv_gen_name")) {
                            oking = false;
                        }
                        if (oking && !zdb.RemoveColumn("inv_gen_name", "generic_name_id")) {
                            oking = false;
                        }
                        if (oking && !zdb.RenameColumn("inv_gen_name", "sgeneric_name_id", "generic_name_id")) {
                            oking = false;
                        }
                        if (oking && !zdb.SetPrimaryKey("inv_gen_name", "generic_name_id")) {
                            oking = false;
                        }
                    }
                    #endregion
                } catch {
                    oking = false;
                }

                // Commit happens only when every step inside the try left oking true. The
                // connection is closed after either outcome.
                if (oking)
                    ztx.Commit();
                else
                    ztx.Rollback();

                zconn.Close();
            }
            #endregion

            #endregion

            // The last two steps run even after a rollback, so this stage always adds its full 47.
            frmProgress.PerformStep(); //--------------- count = 46
            frmProgress.PerformStep(); //--------------- count = 47

            return oking;
        }
        #endregion

        //-------------------------------------------------------------------------------
        #region Step Of V 4.0.6 - 1 step
        private void IncreaseStepOf4_0_6() {
            // One step, matching the single PerformStep in DBUpgrade_To_4_0_6.
            int oldLength = stepNumbers.Length;
            Array.Resize<int>(ref stepNumbers, oldLength + 1);
            stepNumbers[oldLength] = 1;
        }
        #endregion

        #region DB version 4.0.6
        /// <summary>
        /// DB version 4.0.6
        /// </summary>
        /// <returns></returns>
        public bool DBUpgrade_To_4_0_6() {
            // Adds the on-hand by item type report again, a report that DBUpgrade_To_4_0_0 also
            // adds. Here the result of AddNewReportItem decides the return value, and the grant is
            // made only after it succeeded.
            bool oking = true;

            UTIL_Upgrade zDBCom = new UTIL_Upgrade();
            zDBCom.Connection = this.Connection;
            zDBCom.dbOpen();

            //-- (1.3) รายงานสินค้าคงเหลือแยกตามหมวดสินค้า
            //   - condition = Date
            //   - item_sequence = 2
            //   - authorization = yes
            if (!zDBCom.AddNewReportItem("REPORT-INV-DET-ONHAND_BY_ITEM_TYPE", 0, 0, "RPE_InvDetailOnhand_ByItemType", "CR_InvDetailOnhand_ByItemType", "REPORT-INV", "DET", "RUI_EndOfDate_ItemTypeList", false, "รายงานสินค้าคงเหลือแยกตามหมวดสินค้า", 2, true, true)) {
                oking = false;
            }
            if (oking) {
                zDBCom.AddReportItemAuth("REPORT-INV-DET-ONHAND_BY_ITEM_TYPE");
            }
            // The stage's only step, taken even when the insert failed.
            frmProgress.PerformStep();
            zDBCom.dbClose();
            return oking;
        }
        #endregion

        //--------------------------------------------------------------------------------
        #region Step Of V 4.0.7 - 5 steps
        private void IncreaseStepOf4_0_7() {
            // Five steps, matching the PerformStep calls in DBUpgrade_To_4_0_7.
            int oldLength = stepNumbers.Length;
            Array.Resize<int>(ref stepNumbers, oldLength + 1);
            stepNumbers[oldLength] = 5;
        }
        #endregion

        #region V 4.0.7
        public bool DBUpgrade_To_4_0_7() {
            // Adds a manufacturer/importer page and table, four inv_item columns, renamed and new
            // regulatory reports, and a reordered report list. After a failure, most later steps
            // are skipped through oking.
            bool oking = true;
            string strSql = String.Empty;
            UTIL_Upgrade zDBCom = new UTIL_Upgrade();
            zDBCom.Connection = this.Connection;
            zDBCom.dbOpen();

            #region เพิ่มเมนูในกลุ่ม "สินค้า"
            if (oking) {
                // ITEM-MAI takes position 3 in the Item group, and four existing pages move to 4
                // through 7. This includes ITEM-PBL, which DBUpgrade_To_4_0_0 had put at 6.
                if (zDBCom.AddNewPage("ITEM-MAI", "Item", "ผู้ผลิต/ผู้นำเข้า", 3, false, true)) {
                    if (!zDBCom.SetPageSequence("ITEM-MED", 4)) oking = false;
                    if (!zDBCom.SetPageSequence("ITEM-MTM", 5)) oking = false;
                    if (!zDBCom.SetPageSequence("ITEM-DMT", 6)) oking = false;
                    if (!zDBCom.SetPageSequence("ITEM-PBL", 7)) oking = false;
                } else {
                    oking = false;
                }
            }
            if (oking && !zDBCom.AddPageAuthorization("admin", "ITEM-MAI")) oking = false;
            #endregion

            // Created only when missing. Its serial mi_id is the value that the inv_item.mi_id
            // column, added below, holds.
            if (oking && !zDBCom.ExistsTable("inv_manufac_importer")) {
                #region sql script >> inv_manufac_importer
                strSql = "CREATE TABLE inv_manufac_importer (";
                strSql += "mi_id serial NOT NULL,";
                strSql += "mi_name varchar(255) DEFAULT '',";
                strSql += "mi_type char(1) DEFAULT 'M',";  //-M=Manufacturer, I=Importer
                strSql += "mi_note varchar(1024) DEFAULT '',";
                strSql += "create_by varchar(20) DEFAULT '',";
                strSql += "create_date timestamp NULL,";
                strSql += "last_update timestamp NULL,";
                strSql += "is_suppress boolean DEFAULT false,";
                strSql += "PRIMARY KEY (mi_id)";
                strSql += ");";
                if (!zDBCom.Execute(strSql)) {
                    oking = false;
                }
                #endregion
            }

            frmProgress.PerformStep();
            // The four inv_item columns are each checked and added on their own. A failure clears
            // oking, but the columns after it are still tried because no further oking test sits
            // between them.
            if (oking) {
                #region > inv_item เพิ่มฟิลด์ mi_id (id ของ inv_manufac_importer)
                if (!zDBCom.IsExistsColumn("inv_item", "mi_id")) {
                    if (!zDBCom.AddNewColumn("inv_item", "mi_id", ColumnDataType.Integer, String.Empty, null, true)) {
                        oking = false;
                    }
                }
                #endregion

                #region > inv_item เพิ่มฟิลด์ packaging
                //-(ตามแบบ ยย.) (ระบุเป็น text แบบฟรีๆ) เพิ่มฟิลด์สำหรับใช้ export ข้อมูลไปทำ รายงาน ข.ย.10, ข.ย.13
                if (!zDBCom.IsExistsColumn("inv_item", "packaging")) {
                    if (!zDBCom.AddNewColumn("inv_item", "packaging", ColumnDataType.String, "(50)", "", true)) {
                        oking = false;
                    }
                }
                #endregion

                #region > inv_item เพิ่มฟิลด์ is_ky11
                //-(ตามแบบ ยย.)เพิ่มฟิลด์สำหรับใช้ export ข้อมูลไปทำ รายงาน ข.ย.11
                if (!zDBCom.IsExistsColumn("inv_item", "is_ky11")) {
                    if (!zDBCom.AddNewColumn("inv_item", "is_ky11", ColumnDataType.Boolean, String.Empty, "false", true)) {
                        oking = false;
                    }
                }
                #endregion

                #region > inv_item เพิ่มฟิลด์ is_ky13
                //-(ตามแบบ ยย.)เพิ่มฟิลด์สำหรับใช้ export ข้อมูลไปทำ รายงาน ข.ย.13
                if (!zDBCom.IsExistsColumn("inv_item", "is_ky13")) {
                    if (!zDBCom.AddNewColumn("inv_item", "is_ky13", ColumnDataType.Boolean, String.Empty, "false", true)) {
                        oking = false;
                    }
                }
                #endregion
            }

            #region แก้ชื่อ program item desc ให้ชัดเจนขึ้น ว่าเป็นของ 2555
            frmProgress.PerformStep();
            frmProgress.PerformStep();
            // Unlike the renames in DBUpgrade_To_4_0_0, each of these checks its result, so a
            // failed SetReportItem_ItemDesc fails this stage.
            if (oking && !zDBCom.SetReportItem_ItemDesc("REPORT-PUR-KY10", "แบบ ข.ย.10 (ตามประกาศฉบับเดิม, ยกเลิก 25 มิ.ย.2557)")) {
                oking = false;
            }
            if (oking && !zDBCom.SetReportItem_ItemDesc("REPORT-SAL-KY7", "แบบ ข.ย.7 (ตามประกาศฉบับเดิม, ยกเลิก 25 มิ.ย.2557)")) {
                oking = false;
            }
            if (oking && !zDBCom.SetReportItem_ItemDesc("REPORT-SAL-KY9", "แบบ ข.ย.9 (ตามประกาศฉบับเดิม, ยกเลิก 25 มิ.ย.2557)")) {
                oking = false;
            }
            #endregion

            //เพิ่มโปรแกรม
            #region R 1 --Report of Purchasing KY-9 (2556)
            if (oking && !zDBCom.AddNewReportItem("REPORT-PUR-2556-KY9", 1, 0, "RPE_Pur2556Ky9", "CR_Pur2556Ky9", "REPORT-PUR", "DET", "RUI_DateRange_2556KY9", false, "แบบ ข.ย.9 (ตามประกาศกฎกระทรวงฯ พ.ศ.2556)", 99, false, true)) {
                oking = false;
            }
            #endregion

            #region R 2 --Report of Sales KY-10 (2556)
            // The new sales reports take sequences 96 to 99 and the new purchasing one takes 99.
            // That places them after the older forms, which are moved to 88 and 89 below.
            if (oking && !zDBCom.AddNewReportItem("REPORT-SAL-2556-KY10", 1, 0, "RPE_Sale2556Ky10", "CR_Sale2556Ky10", "REPORT-SAL", "DET", "RUI_DateRange_ItemRange_NoSort", false, "แบบ ข.ย.10 (ตามประกาศกฎกระทรวงฯ พ.ศ.2556)", 96, false, true)) {
                oking = false;
            }
            #endregion

            #region R 3 --Report of Sales KY-11
            if (oking && !zDBCom.AddNewReportItem("REPORT-SAL-2556-KY11", 1, 0, "RPE_Sale2556Ky11", "CR_Sale2556Ky11", "REPORT-SAL", "DET", "RUI_DateRange_ItemRange_NoSort", false, "แบบ ข.ย.11 (ตามประกาศกฎกระทรวงฯ พ.ศ.2556)", 97, false, true)) {
                oking = false;
            }
            #endregion

            #region R 4 --Report of Sales KY-12 (2556)
            if (oking && !zDBCom.AddNewReportItem("REPORT-SAL-2556-KY12", 1, 0, "RPE_Sale2556Ky12", "CR_Sale2556Ky12", "REPORT-SAL", "DET", "RUI_DateRange", false, "แบบ ข.ย.12 (ตามประกาศกฎกระทรวงฯ พ.ศ.2556)", 98, false, true)) {
                oking = false;
            }
            #endregion

            #region R 5 --Report of Sales KY-13 (2556)
            if (oking && !zDBCom.AddNewReportItem("REPORT-SAL-2556-KY13", 1, 0, "RPE_Sale2556Ky13", "CR_Sale2556Ky13", "REPORT-SAL", "DET", "RUI_DateRange_ItemRange_NoSort", false, "แบบ ข.ย.13 (ตามประกาศกฎกระทรวงฯ พ.ศ.2556)", 99, false, true)) {
                oking = false;
            }
            #endregion
            #region R 6 -- Report Sales Summary by  ItemType
            // The daily summary by item type takes sequence 5 in the summary list. This is why the
            // weekly and monthly summaries are moved from 5–10 to 6–11 below. For example,
            // REPORT-SAL-SUM-WEEKLY goes from 5 to 6.
            if (oking && !zDBCom.AddNewReportItem("REPORT-SAL-SUM-DAILY_BY_ITEM_TYPE", 0, 5, "RPE_SaleSummaryDateRange_ByItemType", "CR_SaleSummaryDateRange_ByItemType", "REPORT-SAL", "SUM", "RUI_DateRange_CheckList", true, "รายงานสรุปยอดขายรายวันแยกตามหมวดสินค้า", 5, false, true)) {
                oking = false;
            }
            #endregion

            #region ปรับลำดับของรายงาน
            //ย้าย รายงานปริมาณรับเข้าประจำวันตามแบบ ยย.10 ไปอยู่ท้ายรายการโปรแกรมรายงานฝั่งซื้อสินค้า
            if (oking && !zDBCom.SetReportItem_Sequence("REPORT-PUR-KY10", 89)) {
                oking = false;
            }

            //ย้าย รายงานปริมาณจำหน่ายประจำวันตามแบบ ยย.7 ไปอยู่ท้ายรายการโปรแกรมรายงานฝั่งขายสินค้า
            if (oking && !zDBCom.SetReportItem_Sequence("REPORT-SAL-KY7", 88)) {
                oking = false;
            }

            //ย้าย รายงานปริมาณจำหน่ายประจำวันตามแบบ ยย.9 ไปอยู่ท้ายรายการโปรแกรมรายงานฝั่งขายสินค้า
            if (oking && !zDBCom.SetReportItem_Sequence("REPORT-SAL-KY9", 89)) {
                oking = false;
            }

            //สรุปรายงานยอดขายประจำวัน, รายสัปคาห์แบบต่าง ๆ 
            if (oking && !zDBCom.SetReportItem_Sequence("REPORT-SAL-SUM-WEEKLY", 6)) {
                oking = false;
            }
            if (oking && !zDBCom.SetReportItem_Sequence("REPORT-SAL-SUM-WEEKLY_BY_CUST", 7)) {
                oking = false;
            }
            if (oking && !zDBCom.SetReportItem_Sequence("REPORT-SAL-SUM-WEEKLY_BY_USER", 8)) {
                oking = false;
            }
            if (oking && !zDBCom.SetReportItem_Sequence("REPORT-SAL-SUM-MONTHLY", 9)) {
                oking = false;
            }
            if (oking && !zDBCom.SetReportItem_Sequence("REPORT-SAL-SUM-MONTHLY_BY_CUST", 10)) {
                oking = false;
            }
            if (oking && !zDBCom.SetReportItem_Sequence("REPORT-SAL-SUM-MONTHLY_BY_USER", 11)) {
                oking = false;
            }

            #endregion

            //เพิ่มสิทธิ
            frmProgress.PerformStep();
            // Grants use the two-argument overload with "admin". Their results are ignored, so
            // none of them can fail the stage.
            if (oking) {
                //เพิ่ม auth ของ admin
                zDBCom.AddReportItemAuth("admin", "REPORT-PUR-2556-KY9");
                zDBCom.AddReportItemAuth("admin", "REPORT-SAL-2556-KY10");
                zDBCom.AddReportItemAuth("admin", "REPORT-SAL-2556-KY11");
                zDBCom.AddReportItemAuth("admin", "REPORT-SAL-2556-KY12");
                zDBCom.AddReportItemAuth("admin", "REPORT-SAL-2556-KY13");
                zDBCom.AddReportItemAuth("admin", "REPORT-SAL-SUM-DAILY_BY_ITEM_TYPE");
            }
            // The final step is taken even after a failure, so this stage always adds its full
            // five.
            frmProgress.PerformStep();
            zDBCom.dbClose();
            return oking;
        }
        #endregion

        //--------------------------------------------------------------------------------
        public bool Do() {
            // Sizes and shows the bar, then runs the stages in order. Each stage runs only when
            // every earlier one returned true. Each failure adds one indented line to myMessage,
            // with a newline before it whenever a line is already there.
            bool isOK = true;
            string myMessage = string.Empty;

            // These calls must come before the sum below. Their order fixes the order of entries
            // in stepNumbers but not the total.
            IncreaseStepOf4_0_0(); //Upgrade Code 4.0.0
            IncreaseStepOf4_0_6(); //Upgrade Code 4.0.6
            IncreaseStepOf4_0_7(); //Upgrade Code 4.0.7

            int TotalStepMax = 0;
            // Adds up the stage counts: 47 + 1 + 5 = 53. With Step 1, each PerformStep moves the
            // bar one unit, so a run where every stage executes ends exactly at Maximum.
            foreach (int s in stepNumbers) {
                TotalStepMax += s;
            }

            frmProgress.Text = "กระบวนการปรับรุ่นโปรแกรม PharmaSys";
            frmProgress.ProgressMessage = "กำลังทำการ Upgrade โปรแกรมบริหารร้านยา PharmaSys เป็นเวอร์ชัน " + APP_Config.ProductVersion;
            frmProgress.Value = 0;
            frmProgress.Step = 1;
            frmProgress.Maximum = TotalStepMax;
            // Show followed by Refresh makes the form visible and painted before the long
            // synchronous stages start.
            frmProgress.Show();
            frmProgress.Refresh();

            UTIL_Upgrade zDBCom = new UTIL_Upgrade();
            zDBCom.Connection = this.Connection;
            // When the database is not found, no stage runs, the version stamp is not written, and
            // the only message line reports the missing database.
            bool Exists = UTIL_Database.DatabaseExists(databaseName);
            if (Exists) {
                // A failure in 4.0.0 leaves isOK false, so 4.0.6, 4.0.7 and the version stamp are
                // all skipped.
                if (isOK && !this.DBUpgrade_To_4_0_0()) {
                    isOK = false;
                    if (myMessage != string.Empty) myMessage += Environment.NewLine;
                    myMessage += "     - ขั้นตอนระหว่างการอัปเกรดฐานข้อมูลเป็นเวอร์ชัน 4.0 ล้มเหลว !";
                }

                if (isOK && !this.DBUpgrade_To_4_0_6()) {
                    isOK = false;
                    if (myMessage != string.Empty) myMessage += Environment.NewLine;
                    myMessage += "     - ขั้นตอนระหว่างการอัปเกรดฐานข้อมูลเป็นเวอร์ชัน 4.0.6 ล้มเหลว !";
                }

                if (isOK && !this.DBUpgrade_To_4_0_7()) {
                    isOK = false;
                    if (myMessage != string.Empty) myMessage += Environment.NewLine;
                    myMessage += "     - ขั้นตอนระหว่างการอัปเกรดฐานข้อมูลเป็นเวอร์ชัน 4.0.7 ล้มเหลว !";
                }
                // The version stamp is written only when every earlier stage succeeded. A failure
                // here still adds its own line to the message and makes the result false.
                if (isOK && !zDBCom.UpgradeDatabaseVersion()) {
                    isOK = false;
                    if (myMessage != string.Empty) myMessage += Environment.NewLine;
                    myMessage += "     - ขั้นตอนการบันทึกการปรับเปลี่ยนเวอร์ชันล้มเหลว !";
                }
            } else {
                isOK = false;
                if (myMessage != string.Empty) myMessage += Environment.NewLine;
                myMessage += "     - ไม่พบฐานข้อมูล !";
            }

            // Both outcomes end in a modal message box built from APP_Config texts. The error text
            // includes myMessage, wrapped in newlines, only when it is not empty, followed by the
            // support email and phone number.
            if (isOK) {
                System.Windows.Forms.MessageBox.Show("การปรับรุ่นฐานข้อมูลโปรแกรมบริหารร้านยา PharmaSys เป็นรุ่น " + APP_Config.ProductVersion + " เสร็จสมบูรณ์", APP_Config.ProductName
                    , System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            } else {
                System.Windows.Forms.MessageBox.Show("เกิดข้อผิดพลาดในขั้นตอนการปรับรุ่นฐานข้อมูล."
                        + (myMessage != string.Empty ? System.Environment.NewLine + myMessage + System.Environment.NewLine : "")
                        + "กรุณาติดต่อ..." + System.Environment.NewLine
                        + "อีเมล : " + APP_Config.Email_Support + System.Environment.NewLine + "โทรศัพท์ : " + APP_Config.PhoneNumber
                    , APP_Config.CaptionError, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            // Runs after the user closes the modal message box. The form is hidden, not disposed.
            frmProgress.Hide();
            return isOK;
        }
    }
}
