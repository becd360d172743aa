/*
 * Recalculates and records sale lines on the point-of-sale form, and keeps invoice totals in step
 * when a line's price or quantity changes. SAL_record_row is the main path: it adds or replaces an
 * invoice detail row in one database transaction and refreshes the detail grid. It then calls
 * SAL_test_changeLevelPrice, which may re-price every row of the item through
 * SAL_reviseItemLevelPrice before the totals panels reload. Each rewrite of detail amounts is
 * followed by the same three-step invoice rebuild, where each step runs only if the one before it
 * returned true. Form state is held in arrays indexed by SAL_pageNumber, so each open page keeps
 * its own modes, invoice number and price source.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
    public partial class FormPOS : UI_Screen
    {        

        /// <summary>
        /// Clears every invoice filter and both month filter groups first, so only the clicked
        /// month item ends up checked.
        /// </summary>
        private void SAL_tsiMonth_Click(object sender, EventArgs e)
        {
            // รายการข้อมูล เลือกตาม "เดือนของปีนี้" หรือ "เดือนของปีที่เลือก"

            SAL_uncheck_all_invoice_filter1();
            // ยกเลิกการกำหนด Filter สำหรับกลุ่ม "เดือน"
            SAL_uncheck_all_invoice_month_of_this_year_filter1();
            SAL_uncheck_all_invoice_month_of_selected_year_filter1();

            #region -- กรณี เปลี่ยน Filter --
            // The sender must be a ToolStripMenuItem whose OwnerItem is also a ToolStripMenuItem;
            // the parent is checked too, so the menu shows which group is active.
            ToolStripMenuItem tsi = (ToolStripMenuItem)sender;
            tsi.Checked = true;
            ToolStripMenuItem tsmiRoot = (ToolStripMenuItem)tsi.OwnerItem;
            tsmiRoot.Checked = true;
            // The same mode number is stored for the current page and passed to
            // SAL_get_invoice_filter_sql_where, so the stored mode and the list's WHERE text stay
            // in step.
            SAL_InvoiceFilterMode1[SAL_pageNumber] = 4;
            SAL_mcc_listInvoiceNo.SqlWhereText = SAL_get_invoice_filter_sql_where(4);
            #endregion
        }
        private void SAL_tsmiYear_Click(object sender, EventArgs e)
        {
        }

        #region SAL_set_detail_input_mode_label_text()
        /// <summary>
        /// Only mode 0 counts as adding a new row; any other value is treated as editing, and the
        /// label then shows the sequence number of the row being edited for this page.
        /// </summary>
        private void SAL_set_detail_input_mode_label_text()
        {
            switch (SAL_detailInputMode[SAL_pageNumber])
            {
                case 0:// ON_NEW
                    SAL_lbDetailInputMode.Text = "...เพิ่มรายการใหม่ !";
                    SAL_lbDetailInputMode.ForeColor = Color.Red;
                    break;
                default:// ON_EDIT
                    SAL_lbDetailInputMode.Text = "...แก้ไขรายการที่ " + SAL_editSeqNo[SAL_pageNumber].ToString();
                    SAL_lbDetailInputMode.ForeColor = Color.Green;
                    break;
            }
        }
        #endregion

        #region SAL_get_receipt_term_onForm()
        /// <summary>
        /// Maps the payment radio buttons to a one-letter term code, with the credit button checked
        /// first. Credit gives "T", credit card gives "D", and anything else, including no button
        /// checked, gives "C". The result is passed to CreateNewInvoice when a new invoice is made.
        /// </summary>
        private string SAL_get_receipt_term_onForm()
        {
            string receiptTermCode;

            if (SAL_radCredit.Checked == true)
            {
                receiptTermCode = "T";
            }
            else
            {
                if (SAL_radCreditCard.Checked == true)
                {
                    receiptTermCode = "D";
                }
                else
                {
                    receiptTermCode = "C";
                }
            }

            return receiptTermCode;
        }
        #endregion

        #region SAL_reCalc_grossAmount()
        /// <summary>
        /// Recomputes one detail row, found by invoice number and sequence number, from its stored
        /// qty and gross_amount, then rebuilds the invoice totals. Returns false if any rebuild
        /// step fails or an exception is thrown. If no row matches, nothing is written and the
        /// result stays true.
        /// </summary>
        private bool SAL_reCalc_grossAmount(string invoiceNo, int seqNo)
        {
            bool processOk = true;

            // Each data object opens its own connection, so these writes are not in one
            // transaction; all three are closed after the try block.
            DTO_Sal_Invoice dtoInv = new DTO_Sal_Invoice();
            dtoInv.Connection = NewDbConnection();
            dtoInv.dbOpen();

            DTO_Sal_InvoiceDetail dtoInvDtl = new DTO_Sal_InvoiceDetail();
            dtoInvDtl.Connection = NewDbConnection();
            dtoInvDtl.dbOpen();

            VO_Sale voSale = new VO_Sale();
            voSale.Connection = NewDbConnection();
            voSale.dbOpen();

            try
            {
                int invoiceDetailId = dtoInvDtl.GetInvoiceDetailId(invoiceNo, seqNo);
                DiscountMode invoiceDiscountMode = dtoInv.GetDiscountMode(invoiceNo);
                // SAL_sql_text doubles any single quotes in the invoice number before it is placed
                // inside the quoted literal.
                DataTable dtbl = dtoInvDtl.GetDataTable(new string[] { "" }, "invoice_no='" + SAL_sql_text(invoiceNo) + "' AND seq_no=" + seqNo);
                if (dtbl.Rows.Count > 0)
                {
                    decimal qty = UTIL_Data.ToDecimal(dtbl.Rows[0]["qty"]);
                    decimal gross_amount = UTIL_Data.ToDecimal(dtbl.Rows[0]["gross_amount"]);
                    // Unit price is derived from the stored amount rather than read: for example,
                    // gross_amount 100 and qty 3 with CurrencyDecimal 2 gives 33.33.
                    decimal gross_unit_price = Math.Round(gross_amount / qty, APP_Config.CurrencyDecimal);

                    DiscountMode rowDiscountMode = dtoInvDtl.GetRowDiscountMode(invoiceDetailId);
                    decimal discount_rate = 0;
                    decimal discount_amount = 0;
                    // Whichever discount field is the row's source value is kept, and the other is
                    // derived from it. By rate, 5 percent of 200 gives row_discount 10.00. By
                    // amount, 15 off 200 gives row_discount_rate 7.50.
                    if (rowDiscountMode == DiscountMode.ByRate)
                    {
                        discount_rate = UTIL_Data.ToDecimal(dtbl.Rows[0]["row_discount_rate"]);
                        discount_amount = Math.Round(discount_rate * gross_amount / 100M, APP_Config.CurrencyDecimal);
                        dtoInvDtl.SetValue("row_discount", discount_amount);
                    }
                    else
                    {
                        discount_amount = UTIL_Data.ToDecimal(dtbl.Rows[0]["row_discount"]);
                        discount_rate = Math.Round(discount_amount * 100M / gross_amount, APP_Config.CurrencyDecimal);
                        dtoInvDtl.SetValue("row_discount_rate", discount_rate);
                    }
                    dtoInvDtl.SetValue("gross_unit_price", gross_unit_price);
                    dtoInvDtl.SetValue("gross_amount", gross_amount);
                    // The row is written back by invoice_detail_id before the invoice-level
                    // rebuild, so the rebuild sees the new row values.
                    dtoInvDtl.Update("invoice_detail_id=" + invoiceDetailId);

                    // The three rebuild steps run in this order, and each runs only if the one
                    // before it succeeded. Any false result makes the whole method return false.
                    if (voSale.Step1_RebuildInvoiceAmount(invoiceNo))
                    {
                        if (voSale.Step2_RebuildAllNetCurrencyOfInvoiceDetailAfterInvoiceDiscount(invoiceNo))
                        {
                            if (!voSale.Step3_RebuildInvoiceAmount(invoiceNo))
                            {
                                processOk = false;
                            }
                        }
                        else
                        {
                            processOk = false;
                        }
                    }
                    else
                    {
                        processOk = false;
                    }
                }
            }
            catch
            {
                // Any exception, including one thrown by the rebuild calls, is reduced to a false
                // result with no message; callers must report the failure themselves.
                processOk = false;
            }

            // Connections are closed after the try block, so they are closed whether or not an
            // exception was thrown.
            voSale.dbClose();
            dtoInv.dbClose();
            dtoInvDtl.dbClose();

            return processOk;
        }
        #endregion

        #region SAL_reviseItemLevelPrice()
        /// <summary>
        /// Re-prices every detail row of one item on an invoice from the quantity-tier price for
        /// the item's combined quantity. All row quantities are first converted to unitId, and a
        /// single per-unit price is derived from the tier result. That price is then spread back
        /// across each row in proportion to its converted quantity. Returns false on any rebuild
        /// failure or exception.
        /// </summary>
        private bool SAL_reviseItemLevelPrice(string invoiceNo, string itemCode, string unitId)
        {
            bool processOk = true;

            try
            {
                DTO_Sal_InvoiceDetail dtoInvDtl = new DTO_Sal_InvoiceDetail();
                dtoInvDtl.Connection = NewDbConnection();
                dtoInvDtl.dbOpen();

                VO_Unit voUnit = new VO_Unit();
                voUnit.Connection = NewDbConnection();
                voUnit.dbOpen();

                VO_Sale voSale = new VO_Sale();
                voSale.Connection = NewDbConnection();
                voSale.dbOpen();

                #region เก็บ qty และ sale_qty
                // Rows may be in different units, so each qty is converted to the target unit
                // before summing. For example, one row of 1 box at 12 pieces per box plus one row
                // of 6 pieces, with unitId pieces, gives sale_qty 12 and 6 and a total of 18.
                decimal total_sale_qty = 0;

                DataTable dtbl = dtoInvDtl.GetDataTable(
                    new string[] { 
                        "invoice_detail_id", 
                        "qty", 
                        "unit_id", 
                        "row_discount_mode", 
                        "row_discount_rate", 
                        "row_discount" },
                    "invoice_no='" + SAL_sql_text(invoiceNo) + "' AND item_code='" + SAL_sql_text(itemCode) + "'");
                // These arrays are indexed the same as the DataTable rows, so the second loop can
                // reuse each row's original qty and converted qty.
                decimal[] qty = new decimal[dtbl.Rows.Count];
                string[] qty_unit_id = new string[dtbl.Rows.Count];

                decimal[] sale_qty = new decimal[dtbl.Rows.Count];

                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    qty[i] = UTIL_Data.ToDecimal(dtbl.Rows[i]["qty"]);
                    qty_unit_id[i] = dtbl.Rows[i]["unit_id"].ToString();
                    // The conversion is from the row's own unit to the unitId parameter; the
                    // result feeds both the tier lookup total and each row's later share of the
                    // amount.
                    sale_qty[i] = voUnit.GetConversionQty(itemCode, qty[i], qty_unit_id[i], unitId);
                    total_sale_qty += sale_qty[i];
                }
                #endregion

                #region ขบวนการปรับแก้ราคาใหม่ ดึงค่า Tier Resutl var หากพบ exceed เพิ่ม / ลดให้อัตโนมัติซะ
                // The tier lookup uses the combined converted quantity, so adding a row can move
                // every row of the item into a different price level.
                ItemLevelPriceInfo levelPriceInfo = voSale.GetDefaultPriceByQuantity(itemCode, unitId, total_sale_qty);

                // The tier result is split into a level amount and an exceed amount, and the two
                // are added together to give the full gross for the total quantity.
                decimal revised_gross_amount_at_selected_unit = levelPriceInfo.ItemLevelAmount + levelPriceInfo.ExceedAmount;
                // A single price per target unit: for example, 170 for 18 pieces gives 9.44 when
                // CurrencyDecimal is 2.
                decimal revised_gross_unit_price_at_selected_unit = Math.Round(revised_gross_amount_at_selected_unit / total_sale_qty, APP_Config.CurrencyDecimal);

                // rebuild gross amount and gross unit price
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    int invoiceDetailId = UTIL_Data.ToInt32(dtbl.Rows[i]["invoice_detail_id"]);

                    // Each row gets that unit price times its converted quantity. Continuing the
                    // example, 9.44 × 12 gives 113.28 for the box row and 9.44 × 6 gives 56.64 for
                    // the pieces row.
                    decimal revised_gross_amount = Math.Round(
                        revised_gross_unit_price_at_selected_unit * sale_qty[i],
                        APP_Config.CurrencyDecimal);
                    // The stored unit price is per the row's own unit, found by dividing by the
                    // row's original qty. The box row with qty 1 stores 113.28, while the pieces
                    // row with qty 6 stores 9.44.
                    decimal revised_gross_unit_price = Math.Round(revised_gross_amount / qty[i], APP_Config.CurrencyDecimal);

                    DiscountMode rowDiscountMode = Enum.TextToDiscountMode(dtbl.Rows[i]["row_discount_mode"].ToString());
                    decimal discountRate = 0;
                    decimal discountAmount = 0;
                    // As in SAL_reCalc_grossAmount, the row's discount mode decides which discount
                    // field is kept and which is recomputed from the revised gross amount.
                    if (rowDiscountMode == DiscountMode.ByRate)
                    {
                        discountRate = UTIL_Data.ToDecimal(dtbl.Rows[i]["row_discount_rate"]);
                        discountAmount = Math.Round(discountRate * revised_gross_amount / 100M, APP_Config.CurrencyDecimal);
                        dtoInvDtl.SetValue("row_discount", discountAmount);
                    }
                    else
                    {
                        discountAmount = UTIL_Data.ToDecimal(dtbl.Rows[i]["row_discount"]);
                        discountRate = Math.Round(discountAmount * 100M / revised_gross_amount, APP_Config.CurrencyDecimal);
                        dtoInvDtl.SetValue("row_discount_rate", discountRate);
                    }

                    dtoInvDtl.SetValue("gross_unit_price", revised_gross_unit_price);
                    dtoInvDtl.SetValue("gross_amount", revised_gross_amount);
                    dtoInvDtl.Update("invoice_detail_id=" + invoiceDetailId);
                }
                #endregion

                // These two connections are no longer needed once the detail rows are written;
                // voSale stays open for the invoice rebuild that follows.
                voUnit.dbClose();
                dtoInvDtl.dbClose();

                #region คำนวณยอดรวม Invoice ใหม่
                // The same three-step rebuild as in SAL_reCalc_grossAmount, run once after all
                // rows of the item have been re-priced.
                if (voSale.Step1_RebuildInvoiceAmount(invoiceNo))
                {
                    if (voSale.Step2_RebuildAllNetCurrencyOfInvoiceDetailAfterInvoiceDiscount(invoiceNo))
                    {
                        if (!voSale.Step3_RebuildInvoiceAmount(invoiceNo))
                        {
                            processOk = false;
                        }
                    }
                    else
                    {
                        processOk = false;
                    }
                }
                else
                {
                    processOk = false;
                }
                #endregion

                voSale.dbClose();
            }
            catch
            {
                processOk = false;
            }

            return processOk;
        }
        #endregion

        #region SAL_test_changeLevelPrice()
        /// <summary>
        /// Checks whether an item's current total gross amount differs from its level-price total,
        /// and re-prices the item when that is allowed. It acts only when the page prices by sale
        /// quantity and the item has more than itemRowsCountCondition rows. SAL_record_row passes
        /// 1, so an item with a single row is never re-priced here.
        /// </summary>
        private void SAL_test_changeLevelPrice(
            string invoiceNo,
            string itemCode,
            int itemRowsCountCondition)
        {
            if (SAL_fvmPriceSource[SAL_pageNumber] == PriceSource.BySaleQuantity)
            {
                DTO_Sal_InvoiceDetail dtoInvDtl = new DTO_Sal_InvoiceDetail();
                dtoInvDtl.Connection = NewDbConnection();
                dtoInvDtl.dbOpen();

                // The item must have strictly more rows than the condition; with the condition 1
                // and exactly one row, nothing happens.
                if (dtoInvDtl.GetRowsCount(invoiceNo, itemCode) > itemRowsCountCondition)
                {
                    VO_Sale voSale = new VO_Sale();
                    voSale.Connection = NewDbConnection();
                    voSale.dbOpen();

                    // Compares the gross amount currently stored for the item with the revised
                    // level-price amount; equal amounts mean no change is needed and nothing is
                    // asked or written.
                    decimal invDtlGrossAmountSum = dtoInvDtl.GetTotalGrossAmount(invoiceNo, itemCode);

                    ItemLevelAmountInfo levelAmt = dtoInvDtl.GetRevisedTotalGrossAmount_for_LevelPriceMethod(invoiceNo, itemCode);
                    decimal revisedGrossAmount = levelAmt.Amount;

                    if (revisedGrossAmount != invDtlGrossAmountSum)
                    {
                        bool processOk = false;

                        // Permission to re-price comes from three places checked in order: the
                        // auto-add checkbox, then the company setting PosAutoChangeLevelPrice for
                        // this client, then a Yes/No prompt.
                        if (SAL_cbxAutoAddRow.Checked == true)
                        {
                            processOk = true;
                        }
                        else
                        {
                            DTO_Sys_ComSetting dtoCom = new DTO_Sys_ComSetting();
                            dtoCom.Connection = NewDbConnection();
                            dtoCom.dbOpen();
                            // The setting is read fresh from the database each time a difference
                            // is found, so a change to it applies to the next row recorded.
                            bool autoChangeLevelPrice = dtoCom.GetComSettingBoolean(
                                APP_Config.ClientId,
                                ComSetting.PosAutoChangeLevelPrice);
                            dtoCom.dbClose();

                            if (autoChangeLevelPrice)
                            {
                                processOk = true;
                            }
                            else
                            {
                                // The prompt shows the old and new sums formatted with
                                // CurrencyDecimalShow and the currency label, and only Yes allows
                                // the re-price.
                                if (MessageBox.Show(
                                    "ภายหลังการเพิ่ม/แก้ไขจำนวน ทำให้ผลรวมราคาสำหรับสินค้ารหัส '" + itemCode + "' ต่างไปจากเดิม" + Environment.NewLine
                                    + "     * ราคาเดิม : " + UTIL_Data.ToProperText(invDtlGrossAmountSum, APP_Config.CurrencyDecimalShow, true)
                                    + "   " + APP_Config.Currency + Environment.NewLine
                                    + "     * ราคาใหม่ : " + UTIL_Data.ToProperText(revisedGrossAmount, APP_Config.CurrencyDecimalShow, true)
                                    + "   " + APP_Config.Currency + Environment.NewLine
                                    + "ต้องการให้ปรับแก้ราคาใหม่หรือไม่ ?"
                                    , APP_Config.CaptionPleaseConfirm
                                    , MessageBoxButtons.YesNo
                                    , MessageBoxIcon.Question
                                    , MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                                {
                                    processOk = true;
                                }
                            }
                        }

                        if (processOk)
                        {
                            // Re-prices using the unit returned with the revised amount. When the
                            // invoice has a bill discount, every grid row's amounts are refreshed,
                            // because the discount spreads over the whole invoice; otherwise only
                            // this item's rows are refreshed.
                            if (SAL_reviseItemLevelPrice(invoiceNo, itemCode, levelAmt.UnitId))
                            {
                                // แสดงยอดให้กับแต่ละ record บน dgvSaleDetail
                                if (SAL_has_billDiscount() == true)
                                {
                                    SAL_review_dgvSaleDetail_allAmount(invoiceNo);
                                }
                                else
                                {
                                    SAL_review_dgvSaleDetail_allAmount(invoiceNo, itemCode);
                                }
                            }
                            else
                            {
                                MessageBox.Show(
                                    "เกิดข้อผิดพลาดขณะทำการปรับแก้ราคาสินค้า " + itemCode + " !"
                                    , APP_Config.CaptionError
                                    , MessageBoxButtons.OK
                                    , MessageBoxIcon.Error);
                            }
                        }
                    }

                    voSale.dbClose();
                }

                dtoInvDtl.dbClose();
            }
        }
        #endregion

        /// <summary>
        /// Linear search for the first grid row that matches both item code and unit id. Returns 0
        /// when no row matches, which is the same result as a match on the first row.
        /// </summary>
        private int SAL_get_dgvSaleDetail_row(string itemCode, string unitId)
        {
            int rowIndex = 0;
            for (int i = 0; i < SAL_dgvSaleDetail.Rows.Count; i++)
            {
                // Both cells must hold values, because ToString is called on each Value for every
                // row scanned.
                if (SAL_dgvSaleDetail["itemCode", i].Value.ToString() == itemCode
                    && SAL_dgvSaleDetail["unitId", i].Value.ToString() == unitId)
                {
                    rowIndex = i;
                    break;
                }
            }
            return rowIndex;
        }

        #region SAL_record_row()
        /// <summary>
        /// Saves the line currently entered on the form, either as a new detail row or as a
        /// replacement for the row being edited, and then refreshes the grid and totals. When
        /// barcode is non-empty, the unit comes from that barcode instead of the unit selector.
        /// Database work for each path happens in one transaction. Grid display errors after commit
        /// only raise a warning, because the data is already saved.
        /// </summary>
        private void SAL_record_row(string barcode)
        {
            bool forAddingNewRow = false;
            bool forEditingRow = false;
            bool isDataOk = false;
            // The sale location method is read from configuration on every call and passed to
            // AddNewRow on both paths.
            SelectSaleLocationMethod selSaleLocMethod = SAL_GetSelectSaleLocationMethod();
            // The page's detail mode picks exactly one of the two paths: 0 means a new row, and
            // any other value means an edit.
            if (SAL_detailInputMode[SAL_pageNumber] == 0)
            {
                forAddingNewRow = true;
            }
            else
            {
                forEditingRow = true;
            }            

            // Combines the date part of the date picker with the time of day from the time picker;
            // for example, a date of the 5th and a time of 14:30 give the 5th at 14:30.
            DateTime saleDatetime = SAL_dtpSaleDate.Value.Date + SAL_dtpSaleTime.Value.TimeOfDay;

            decimal unitPrice = SAL_get_unit_price();
            decimal amount = SAL_get_amount();

            string unitIdSent = string.Empty;
            // A scanned barcode can carry its own unit, such as a box barcode versus a piece
            // barcode, so its unit overrides the selector.
            if (barcode != string.Empty)
            {
                // จากการสแกล์บาร์โค๊ต
                DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
                dtoItemUnitData.Connection = NewDbConnection();
                dtoItemUnitData.dbOpen();
                unitIdSent = dtoItemUnitData.GetUnitIdFromBarcode(barcode);
                dtoItemUnitData.dbClose();
            }
            else
            {
                unitIdSent = SAL_get_unit_id();
            }

            // Invoice creation and row insertion share one connection and transaction, so a
            // failure in either rolls back both.
            if (forAddingNewRow)
            {
                bool processOk = true;

                NpgsqlConnection conn = NewDbConnection();
                conn.Open();
                NpgsqlTransaction trans = conn.BeginTransaction();

                VO_Sale voSale = new VO_Sale();
                voSale.SetConnection(conn, trans);

                DTO_Sal_InvoiceDetail dtoInvDtl = new DTO_Sal_InvoiceDetail();
                dtoInvDtl.SetConnection(conn, trans);

                // id and unitId are filled only after success; rowCount is taken inside the
                // transaction before commit.
                int[] id = null;
                string unitId = string.Empty;
                int rowCount = 0;
                // The invoice number box and the page's stored number are saved so they can be
                // restored if a new invoice is created and then rolled back.
                string prevInvoiceNoText = SAL_mccInvoiceNo.Text;
                var prevFvmInvoiceNo = SAL_fvmInvoiceNo[SAL_pageNumber];
                bool newInvoiceCreated = false;

                try
                {
                    // Invoice input mode 0 means this page has no invoice yet, so one is created
                    // before the first row is added.
                    if (SAL_invoiceInputMode[SAL_pageNumber] == 0)
                    {
                        string invoiceNo = voSale.CreateNewInvoice(
                            SAL_get_invoice_no(),
                            SAL_dtpSaleDate.Value,
                            SAL_get_customer_id(),
                            SAL_get_receipt_term_onForm(),
                            SAL_fvmBillDiscountMode[SAL_pageNumber],
                            APP_Config.ClientId);

                        if (invoiceNo != string.Empty)
                        {
                            // The TextChanged switch is turned off while the box is set in code,
                            // then turned back on, so the page's handler does not react to the
                            // change.
                            SAL_SwitchOn_mccInvoiceNo_TextChanged[SAL_pageNumber] = false;
                            SAL_mccInvoiceNo.Text = invoiceNo;
                            SAL_mcc_listInvoiceNo.Off();
                            SAL_fvmInvoiceNo[SAL_pageNumber] = SAL_mccInvoiceNo.Text;
                            SAL_SwitchOn_mccInvoiceNo_TextChanged[SAL_pageNumber] = true;

                            // Once an invoice exists, later rows on this page skip creation. The
                            // VAT flags are then read from the shop settings and the VAT
                            // price-mode image is updated to match.
                            SAL_invoiceInputMode[SAL_pageNumber] = 1; // มีค่า (ON_EDIT)
                            newInvoiceCreated = true;
                            SAL_isVatInvoice[SAL_pageNumber] = SAL_isVatRegistrantShop();

                            SAL_isPriceIncVat[SAL_pageNumber] = SAL_get_isPriceIncVat_of_shop();
                            SAL_set_vatPriceMode_image(SAL_isVatInvoice[SAL_pageNumber], SAL_isPriceIncVat[SAL_pageNumber]);

                            SAL_set_invoice_no_format(1);

                            // Automatic time updates stop once an invoice exists, so the sale time
                            // shown stays fixed for later rows.
                            SAL_mnuItem_AutoTime.Checked = false;
                            SAL_timerSaleDateTime.Enabled = false;
                        }
                        else
                        {
                            processOk = false;
                        }
                    }

                    if (processOk)
                    {
                        // For a new row the sequence argument is 0; the edit path passes the
                        // existing seqNo instead.
                        if (!voSale.AddNewRow(
                            selSaleLocMethod,
                            saleDatetime,
                            SAL_get_invoice_no(),
                            SAL_isPostInvoice[SAL_pageNumber],
                            SAL_memCustomerType[SAL_pageNumber],
                            SAL_detailInputMode[SAL_pageNumber], // ON_NEW, ON_EDIT
                            0,
                            SAL_cbxAutoAddRow.Checked,
                            SAL_get_item_code(),
                            SAL_get_selected_lot_no(),
                            SAL_get_loc_id(),
                            SAL_get_qty(),
                            unitIdSent,
                            SAL_fvmPriceSource[SAL_pageNumber],
                            unitPrice,
                            amount,
                            SAL_fvmRowDiscountMode[SAL_pageNumber],
                            SAL_get_row_discount_rate(),
                            SAL_get_row_discount_amount(),
                            SAL_get_bill_discount_amount()))
                        {
                            processOk = false;
                        }
                    }
                }
                catch
                {
                    processOk = false;
                }

                // On success the inserted detail ids and the sale unit are taken from voSale.
                // rowCount counts this item's rows in that unit, including the rows just added.
                if (processOk)
                {
                    id = voSale.AddInvoiceDetailIds;
                    unitId = voSale.AddSaleUnitId;
                    rowCount = dtoInvDtl.GetRowsCount(SAL_get_invoice_no(), SAL_get_item_code(), unitId);
                    trans.Commit();
                }
                else
                {
                    // After a rollback, any invoice number set in this call is reverted in the UI.
                    // This keeps the page from pointing at an invoice that was never committed,
                    // and the page returns to invoice input mode 0.
                    trans.Rollback();
                    if (newInvoiceCreated)
                    {
                        SAL_SwitchOn_mccInvoiceNo_TextChanged[SAL_pageNumber] = false;
                        SAL_mccInvoiceNo.Text = prevInvoiceNoText;
                        SAL_mcc_listInvoiceNo.Off();
                        SAL_fvmInvoiceNo[SAL_pageNumber] = prevFvmInvoiceNo;
                        SAL_SwitchOn_mccInvoiceNo_TextChanged[SAL_pageNumber] = true;
                        SAL_invoiceInputMode[SAL_pageNumber] = 0;
                        SAL_set_invoice_no_format(0);
                    }
                }

                conn.Close();

                if (processOk)
                {
                    // With no inserted ids, isDataOk stays false and the totals and reset steps
                    // below are skipped.
                    if (id.Length > 0)
                    {
                        try
                        {
                            int selectedRow = 0;

                            // Ungrouped mode appends one grid row per inserted id and selects the
                            // last one added.
                            if (SAL_saleDetailGroupRow == false)// ไม่ต้อง Group row
                            {
                                for (int i = 0; i < id.Length; i++)
                                {
                                    DataRow dataRow = SAL_get_invoiceDetail_dataRow(id[i]);
                                    if (dataRow != null)
                                    {
                                        selectedRow = SAL_dgvSaleDetail.Rows.Add();
                                        SAL_set_dataRow_to_dgvSaleDetail_ungroupRow(selectedRow, dataRow);
                                    }
                                }
                                SAL_dgvSaleDetail.Rows[selectedRow].Selected = true;
                                SAL_dgvSaleDetail["printLabel", selectedRow].Selected = true;
                            }
                            else// Group row
                            {
                                // ถ้าจำนวน แถวที่นับได้ มากกว่า id.Length ที่บันทึก 
                                // แสดงว่า บันทึกรายการเดิมซ้ำ 
                                if (rowCount > id.Length)
                                {
                                    // In grouped mode, more rows for this item and unit than were
                                    // just inserted means a grid row already exists for them. For
                                    // example, one earlier row plus one new id gives rowCount 2
                                    // against id.Length 1, so that row is found and its amounts
                                    // refreshed instead of a new row being added.
                                    selectedRow = SAL_get_dgvSaleDetail_row(SAL_get_item_code(), unitId);
                                    SAL_review_dgvSaleDetail_allAmount(SAL_get_invoice_no(), SAL_get_item_code());
                                }
                                else
                                {
                                    selectedRow = SAL_addNewRow_dgvSaleDetail_groupRow(SAL_get_item_code(), unitId);
                                }
                                SAL_dgvSaleDetail.Rows[selectedRow].Selected = true;
                                SAL_dgvSaleDetail["printLabel", selectedRow].Selected = true;
                            }

                            // Marked successful before the loss-sale checks, so an exception in
                            // those checks still leaves the totals refresh to run.
                            isDataOk = true;

                            for (int i = 0; i < id.Length; i++)
                            {
                                SAL_test_WarnWhenLossSale(id[i]);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Reached only after commit, so the warning tells the user the row is
                            // saved and shows the exception message with the support address.
                            MessageBox.Show(
                                "พบข้อผิดพลาดขณะแสดงผลการเพิ่มรายการสินค้า" + Environment.NewLine
                                + "(รายการสินค้าที่เพิ่ม ถูกบันทึกไว้เรียบร้อยแล้ว ข้อผิดพลาดที่พบเกิดขึ้นหลังจากนั้น)"
                                + Environment.NewLine + Environment.NewLine
                                + ex.Message
                                + Environment.NewLine + Environment.NewLine
                                + "กรุณาติดต่อ..." + Environment.NewLine + APP_Config.Email_Support,
                                APP_Config.CaptionWarning
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Warning);
                        }
                    }
                }
            }

            // An edit is done as a removal of the old detail row followed by an insert at the same
            // sequence number, inside one transaction.
            if (forEditingRow)
            {
                bool processOk = true;

                // The edited row's id is read from the grid row saved as the edit index for this
                // page.
                int invoiceDetailId = UTIL_Data.ToInt32(SAL_dgvSaleDetail["invoiceDetailId", SAL_editDgvSaleDetailRowIndex[SAL_pageNumber]].Value);

                DTO_Sal_InvoiceDetail dtoInvDtl = new DTO_Sal_InvoiceDetail();
                dtoInvDtl.Connection = NewDbConnection();
                dtoInvDtl.dbOpen();
                // The sequence number is read on its own short-lived connection before the
                // transaction starts, so the replacement row can take the same position.
                int seqNo = dtoInvDtl.GetSeqNo(invoiceDetailId);
                dtoInvDtl.dbClose();

                NpgsqlConnection conn = NewDbConnection();
                conn.Open();
                NpgsqlTransaction trans = conn.BeginTransaction();

                VO_Sale voSale = new VO_Sale();
                voSale.SetConnection(conn, trans);

                int[] id = null;
                try
                {
                    // If removal fails, AddNewRow is not attempted and the transaction is rolled
                    // back.
                    if (!voSale.RemoveRow(invoiceDetailId, SAL_isPostInvoice[SAL_pageNumber]))
                    {
                        processOk = false;
                    }

                    if (processOk)
                    {
                        if (!voSale.AddNewRow(
                            selSaleLocMethod,
                            saleDatetime,
                            SAL_get_invoice_no(),
                            SAL_isPostInvoice[SAL_pageNumber],
                            SAL_memCustomerType[SAL_pageNumber],
                            SAL_detailInputMode[SAL_pageNumber], // ON_NEW, ON_EDIT
                            seqNo,
                            SAL_cbxAutoAddRow.Checked,
                            SAL_get_item_code(),
                            SAL_get_selected_lot_no(),
                            SAL_get_loc_id(),
                            SAL_get_qty(),
                            unitIdSent,
                            SAL_fvmPriceSource[SAL_pageNumber],
                            unitPrice,
                            amount,
                            SAL_fvmRowDiscountMode[SAL_pageNumber],
                            SAL_get_row_discount_rate(),
                            SAL_get_row_discount_amount(),
                            SAL_get_bill_discount_amount()))
                        {
                            processOk = false;
                        }
                    }
                }
                catch
                {
                    processOk = false;
                }

                if (processOk)
                {
                    id = voSale.AddInvoiceDetailIds;
                    trans.Commit();
                }
                else
                {
                    trans.Rollback();
                }

                conn.Close();

                if (processOk)
                {
                    // Only ungrouped mode redraws the grid here; in grouped mode isDataOk stays
                    // false, so the totals and reset steps below do not run.
                    if (id.Length > 0)
                    {
                        try
                        {
                            int selectedRow = 0;

                            if (SAL_saleDetailGroupRow == false)// ไม่ต้อง Group row
                            {
                                // The array grows by one for each id that yields a DataRow, so ids
                                // without a row are skipped instead of leaving null entries.
                                DataRow[] dataRows = new DataRow[0];
                                for (int i = 0; i < id.Length; i++)
                                {
                                    DataRow dataRow = SAL_get_invoiceDetail_dataRow(id[i]);
                                    if (dataRow != null)
                                    {
                                        int k = dataRows.Length;
                                        Array.Resize(ref dataRows, k + 1);
                                        dataRows[k] = dataRow;
                                    }
                                }

                                // The old sequence number is read from the grid before the rows
                                // are replaced, because replacement changes the rows at that
                                // index.
                                int currSeqNo = UTIL_Data.ToInt32(SAL_dgvSaleDetail["seqNo", SAL_editDgvSaleDetailRowIndex[SAL_pageNumber]].Value);
                                selectedRow = SAL_replace_rows_dgvSaleDetail_ungroupRow(SAL_editDgvSaleDetailRowIndex[SAL_pageNumber], dataRows);
                                // The replacement may insert more or fewer rows than it removed,
                                // so sequence numbers from the edited position onward are
                                // renumbered.
                                SAL_dgvSaleDetail_rearrangeSequenceNumber(currSeqNo);
                                SAL_dgvSaleDetail.Rows[selectedRow].Selected = true;
                                SAL_dgvSaleDetail["printLabel", selectedRow].Selected = true;
                                isDataOk = true;
                                for (int i = 0; i < id.Length; i++)
                                {
                                    SAL_test_WarnWhenLossSale(id[i]);
                                }
                            }
                            else// Group row
                            {
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(
                                "พบข้อผิดพลาดขณะแสดงผลการแก้ไขรายการสินค้า" + Environment.NewLine
                                + "(รายการสินค้าที่แก้ไข ถูกบันทึกไว้เรียบร้อยแล้ว ข้อผิดพลาดที่พบเกิดขึ้นหลังจากนั้น)"
                                + Environment.NewLine + Environment.NewLine
                                + ex.Message
                                + Environment.NewLine + Environment.NewLine
                                + "กรุณาติดต่อ..." + Environment.NewLine + APP_Config.Email_Support,
                                APP_Config.CaptionWarning
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Warning);
                        }
                    }
                }
            }

            // Runs after both paths and whether or not the save succeeded. The level-price check
            // always uses the item and invoice currently on the form.
            SAL_test_changeLevelPrice(SAL_get_invoice_no(), SAL_get_item_code(), 1);

            if (isDataOk)
            {
                try
                {
                    // Bill-discount rows are refreshed before the totals, discount, VAT and net
                    // panels reload, so the panels read the updated rows.
                    if (SAL_has_billDiscount()==true) SAL_review_dgvSaleDetail_AffectedBillDiscount();
                    SAL_formReload_invoice_totalAmount();
                    SAL_formReload_invoice_discountInfo();
                    SAL_formReload_invoice_vatInfo();
                    SAL_formReload_invoice_netAmountIncVat();

                    // The grid is forced back to ascending sequence order if another sort was
                    // active, so the new or edited row appears in its numbered place.
                    if (!SAL_tsmiSortSeqAsc.Checked)
                    {
                        SAL_uncheck_all_saleDetailSort();
                        SAL_tsmiSortSeqAsc.Checked = true;
                        SAL_dgvSaleDetail_SortSeqAsc();
                    }

                    // The form returns to new-row mode, its label is updated, and focus and button
                    // states are reset for the next entry.
                    SAL_set_detailInputMode_new();
                    SAL_set_detail_input_mode_label_text();
                    SAL_goto_enter_by_field();
                    SAL_test_addrow_button();
                    SAL_test_saleRecord_enable();
                    ctl_info_alert.ReadCheckers();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message
                        , APP_Config.CaptionError
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Error);
                }
            }

            // A temporary price-source override is undone on every call, whether or not the row
            // was saved.
            if (SAL_tempAllowChangePriceWhileSelling == true)
            {
                SAL_fvmPriceSource[SAL_pageNumber] = SAL_fvmTempPriceSource[SAL_pageNumber];
                SAL_tempAllowChangePriceWhileSelling = false;
                SAL_reset_priceSource();
            }
        }
        #endregion

        /// <summary>
        /// Overload for callers without a barcode; it passes an empty string, so SAL_record_row
        /// later takes the unit from the selector.
        /// </summary>
        private void SAL_select_item(ItemField enterField, bool display)
        {
            SAL_select_item(enterField, string.Empty, display);
        }

        #region SAL_select_item()
        /// <summary>
        /// Loads item details onto the form after an item is identified by one of the entry fields.
        /// When display is true it also sets the unit selector and the lot list. If auto-add is on
        /// and the form is in new-row mode, it then validates and saves the row at once.
        /// </summary>
        private void SAL_select_item(ItemField enterField, string barcode, bool display)
        {
            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = NewDbConnection();
            dtoItem.dbOpen();

            // The page's selected lot is cleared, so a lot picked for the previous item is not
            // carried over.
            SAL_fvmLotNo[SAL_pageNumber] = string.Empty;

            // When the item was entered by registration number, that box already holds the value
            // and is left as typed.
            if (display & !(enterField == ItemField.RegNo))
            {
                SAL_tbxRegNo.Text = dtoItem.GetRegisterNumber(SAL_get_item_code());
            }

            //test product set
            SAL_retrieve_product_photo();
            // The parent-item check decides whether the product-set icon is shown for this item.
            DTO_Mfg_Bom_Parent dto_mfgParent = new DTO_Mfg_Bom_Parent();
            dto_mfgParent.Connection = NewDbConnection();
            dto_mfgParent.dbOpen();
            SAL_fvmIsParentItem[SAL_pageNumber] = dto_mfgParent.IsParentItem(SAL_get_item_code());
            dto_mfgParent.dbClose();

            if (display)
            {
                SAL_pbxIsProductSet.Visible = (SAL_fvmIsParentItem[SAL_pageNumber]);
                SAL_set_cboUnit();
                SAL_reload_dgvLotList();

                // For barcode entry the unit comes from the scanned barcode, read from the
                // universal search box when that mode is checked; otherwise the item's sale unit
                // is used.
                if (enterField == ItemField.Barcode)
                {
                    DTO_ItemUnitData dtoItemUnit = new DTO_ItemUnitData();
                    dtoItemUnit.Connection = NewDbConnection();
                    dtoItemUnit.dbOpen();
                    if (SAL_cbxUniversalSearch.Checked==true) SAL_cboUnit.SelectedValue = dtoItemUnit.GetUnitIdFromBarcode(SAL_cacUniversalSearch.Text);
                    else SAL_cboUnit.SelectedValue = dtoItemUnit.GetUnitIdFromBarcode(SAL_atcBarcode.Text);                    
                    dtoItemUnit.dbClose();
                }
                else
                {
                    SAL_cboUnit.SelectedValue = dtoItem.GetSaleUnitId(SAL_get_item_code());
                }
            }
            else
            {
            }
            dtoItem.dbClose();
            // Auto-add works only in new-row mode; in edit mode, or with auto-add off, focus moves
            // to the quantity box for manual entry.
            if (SAL_cbxAutoAddRow.Checked && SAL_detailInputMode[SAL_pageNumber] == 0)
            {                
                if (SAL_is_addrow_valid(false))
                {
                    // The barcode is passed on only for barcode entry, so SAL_record_row uses the
                    // barcode's unit just in that case.
                    if (enterField == ItemField.Barcode)
                    {
                        SAL_record_row(barcode);
                    }
                    else
                    {
                        SAL_record_row(string.Empty);
                    }
                }
                else
                {
                    // If SAL_tempErrMsg already holds text, a closing line is appended to it;
                    // otherwise a generic invalid-data message is used.
                    if (SAL_tempErrMsg != string.Empty)
                    {
                        SAL_tempErrMsg += Environment.NewLine + Environment.NewLine + "ไม่สามารถบันทึกรายการได้ !";
                    }
                    else
                    {
                        SAL_tempErrMsg = "ข้อมูลไม่ถูกต้อง ไม่สามารถบันทึกรายการได้ !";
                    }
                    
                    MessageBox.Show(
                        SAL_tempErrMsg,
                        APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                
                // Focus returns to the entry field whether or not the row was saved, ready for the
                // next item.
                SAL_goto_enter_by_field();
            }
            else
            {
                SAL_tbxQty.Focus();
            }
        }
        #endregion

        #region SAL_fill_barcode()
        /// <summary>
        /// Shows the barcode stored for the current item code and selected unit, then switches its
        /// list off, the same Text-then-Off pairing used for the other autocomplete boxes here.
        /// </summary>
        private void SAL_fill_barcode()
        {
            DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
            dtoItemUnitData.Connection = NewDbConnection();
            dtoItemUnitData.dbOpen();
            SAL_atcBarcode.Text = dtoItemUnitData.GetBarcode(SAL_atcItemCode.Text, SAL_get_unit_id());
            SAL_atc_listBarcode.Off();
            dtoItemUnitData.dbClose();
        }
        #endregion

        #region SAL_regno_enter()
        /// <summary>
        /// Looks up a typed registration number and fills the item fields, or clears the item,
        /// detail and lot areas when the box is empty or the number is not found.
        /// </summary>
        private void SAL_regno_enter()
        {
            string regNo = SAL_tbxRegNo.Text;

            if (regNo != string.Empty)
            {
                string itemCode = string.Empty;
                string tradeName = string.Empty;
                string genericName = string.Empty;

                DTO_Item dtoItem = new DTO_Item();
                dtoItem.Connection = NewDbConnection();
                dtoItem.dbOpen();

                // The code, trade name and generic name are read while the connection is open, and
                // the form is filled only after it is closed.
                bool exists = dtoItem.RegisterNumberExists(regNo);
                if (exists)
                {
                    itemCode = dtoItem.RegisterNumberToItemCode(regNo);
                    tradeName = dtoItem.GetTradeName(itemCode);
                    genericName = dtoItem.GetGenericName(itemCode);
                }

                dtoItem.dbClose();

                if (exists)
                {
                    SAL_atcItemCode.Text = itemCode;
                    SAL_atc_listItemCode.Off();
                    SAL_atcTradeName.Text = tradeName;
                    SAL_atc_listTradeName.Off();
                    SAL_atcGenericName.Text = genericName;
                    SAL_atc_listGenericName.Off();
                    // With auto-add on, display is false, so the unit selector and lot list are
                    // not refreshed and SAL_select_item goes on to save the row straight away.
                    SAL_select_item(ItemField.RegNo, !SAL_cbxAutoAddRow.Checked);
                }
                else
                {
                    SAL_clear_item_form();
                    SAL_clear_detail_form();
                    SAL_reload_dgvLotList();
                }
            }
            else
            {
                SAL_clear_item_form();
                SAL_clear_detail_form();
                SAL_reload_dgvLotList();
            }
        }
        #endregion

        /// <summary>
        /// Fills the customer name and customer type for the entered customer id. The type is
        /// stored per page and passed to AddNewRow when rows are saved. An empty id clears the two
        /// text boxes but leaves the page's stored customer type as it was.
        /// </summary>
        private void SAL_fill_customer_info()
        {            
            if (SAL_mccCustomerId.Text != string.Empty)
            {
                DTO_Customer dtoCust = new DTO_Customer();
                dtoCust.Connection = NewDbConnection();
                dtoCust.dbOpen();

                // The customer table is joined to sys_person on customer_id to person_id with an
                // inner join, so a customer with no matching person yields no row and a blank
                // name.
                string[] tableNames = new string[] { "sys_person" };
                string[] columnNames = new string[] { "customer_id", "person_id" };
                JoinType[] joinTypes = new JoinType[] { JoinType.Inner };
                string[] showFields = DTO_Customer.GetCustomerFilterFieldList();

                // The base table is referred to as a in the join's WHERE text; the id is
                // quote-doubled by SAL_sql_text.
                string strWh = "a.customer_id='" + SAL_sql_text(SAL_mccCustomerId.Text) + "'";
                DataTable dtbl = dtoCust.GetJoinDataTable(tableNames, columnNames, joinTypes, showFields, strWh);
                if (dtbl.Rows.Count > 0)
                {
                    SAL_atcCustomerName.Text = dtbl.Rows[0]["customer_name"].ToString();
                }
                else
                {
                    SAL_atcCustomerName.Text = string.Empty;
                }

                // The type lookup uses SAL_get_customer_id rather than the box text directly.
                CustomerTypeInfo cstmr = dtoCust.GetCustomerTypeInfo(SAL_get_customer_id());
                SAL_tbxCustomerTypeName.Text = cstmr.CustomerTypeName;
                SAL_memCustomerType[SAL_pageNumber] = cstmr.CustomerType;

                dtoCust.dbClose();
            }
            else
            {
                SAL_atcCustomerName.Text = string.Empty;
                SAL_tbxCustomerTypeName.Text = string.Empty;
            }
            SAL_atc_listCustomerName.Off();
        }

        /// <summary>
        /// Reads the sale location method from system config on each call. AutoSelect is only the
        /// starting value before the configured method is read.
        /// </summary>
        public SelectSaleLocationMethod SAL_GetSelectSaleLocationMethod()
        {
            SelectSaleLocationMethod selectSaleLocationMethod = SelectSaleLocationMethod.AutoSelect;

            DTO_Sys_Config dtoCfg = new DTO_Sys_Config();
            dtoCfg.Connection = NewDbConnection();
            dtoCfg.dbOpen();

            selectSaleLocationMethod = dtoCfg.GetSelectSaleLocationMethod();

            dtoCfg.dbClose();

            return selectSaleLocationMethod;
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal; for example,
        /// it's becomes it''s. A null input becomes an empty string.
        /// </summary>
        private static string SAL_sql_text(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
    }
}
