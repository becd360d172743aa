/*
 * Keeps purchase receipt money figures consistent across the pur_order_detail lines and the
 * pur_receipt header, and adjusts stock lot cost after a receipt. The per-line setters each
 * recompute the dependent columns of one detail row, such as unit price, line discount, net
 * excluding VAT, VAT and net including VAT. The rebuild methods then spread the receipt's bill
 * discount over its lines and sum the lines back into the header, and each step reads columns the
 * step before it wrote. Every method builds its own DTO or VO helpers on the inherited Connection
 * and joins the inherited Transaction when useTransaction is set, so a caller can run a chain of
 * calls in one transaction. Some methods catch exceptions and return false; the discount, VAT and
 * inc-VAT setters, RecalcCost and the private order-total method have no catch, so exceptions
 * raised inside them reach the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Derives from VO_BASE, which supplies the Connection, Transaction, useTransaction flag and
    /// TableName that every method here reads.
    /// </summary>
    public class VO_PurReceive : VO_BASE
    {
        /// <summary>
        /// Instance totals read by the getters at the end of the class; the recalculation methods
        /// work with their own locals and write their results to the database, not to these fields.
        /// </summary>
        private decimal totalAmount = 0;
        private decimal vatRate = 0;
        private decimal vatAmount = 0;
        private decimal netAmount = 0;

        public VO_PurReceive()
        {
            // Sets the inherited TableName to the receipt header table.
            TableName = "pur_receipt";
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, for
        /// example O'Neil becomes O''Neil; a null value becomes an empty string, so a null receipt
        /// number is matched as receipt_no=''.
        /// </summary>
        private static string SqlLiteral(string value)
        {
            return (value ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Spreads the bill discount amount already stored on the receipt over its row_status 'R'
        /// lines, in proportion to each line's amount after its own line discount. It rewrites only
        /// the four net columns of each line; the header totals still need
        /// RecalcPurReceiveTotalAmount or a full rebuild afterwards. Returns false only when an
        /// exception is caught.
        /// </summary>
        public bool RebuildAmount_After_BillDiscountAmount_Changed(string receivedNumber)
        {
            bool r = true;
            
            // Both helpers share the inherited connection and, when useTransaction is set, its
            // transaction, so their reads see this transaction's earlier writes.
            DTO_Pur_Receipt d1 = new DTO_Pur_Receipt(); d1.Connection = Connection;
            if (useTransaction) { d1.SetTransaction(Transaction); }

            DTO_Pur_OrderDetail d2 = new DTO_Pur_OrderDetail(); d2.Connection = Connection;
            if (useTransaction) { d2.SetTransaction(Transaction); }

            try
            {
                // Stays 0 when the lines' net total is zero, which gives every line a bill
                // discount of 0 and avoids the division.
                decimal billDiscountRatio = 0.0M;

                string qry = "SELECT SUM(actual_amount) AS tt_amount, "
                    + " SUM(actual_discount_amount) AS tt_discount_amount "
                    + " FROM pur_order_detail "
                    + " WHERE receipt_no='" + SqlLiteral(receivedNumber) + "' "
                    + " AND row_status='R'";

                // An aggregate without GROUP BY returns one row even when no line matches, so the
                // Rows.Count check passes in that case too.
                DataTable dt = d2.GetDataTable(qry);
                if (dt.Rows.Count > 0)
                {
                    decimal totalAmount = UTIL_Data.ToDecimal(dt.Rows[0]["tt_amount"]);
                    decimal totalDiscountAmount = UTIL_Data.ToDecimal(dt.Rows[0]["tt_discount_amount"]);
                    decimal billDiscountAmount = d1.GetBillDiscountAmount(receivedNumber);

                    if ((totalAmount - totalDiscountAmount) != 0)
                    {
                        // Example: lines of 600 and 400 with no line discount and a bill discount
                        // of 50 give a ratio of 50 / 1000 = 0.05.
                        billDiscountRatio = billDiscountAmount / (totalAmount - totalDiscountAmount);
                    }

                    DataTable dd = d2.GetDataTable(new string[4] { "po_detail_id", "actual_amount", "actual_discount_amount", "actual_vat_rate" }, "receipt_no='" + SqlLiteral(receivedNumber) + "' AND row_status='R'");
                    for (int i = 0; i < dd.Rows.Count; i++)
                    {
                        int ii = UTIL_Data.ToInt32(dd.Rows[i]["po_detail_id"]);
                        decimal A = UTIL_Data.ToDecimal(dd.Rows[i]["actual_amount"]);
                        decimal B = UTIL_Data.ToDecimal(dd.Rows[i]["actual_discount_amount"]);
                        // Line share of the bill discount. With a ratio of 0.05, a line of 600
                        // with no line discount gets C = 30 and D = 570; C and D are not rounded
                        // here, unlike in RebuildAllReceiptAmount.
                        decimal C = (A - B) * billDiscountRatio;
                        decimal D = (A - B) - C;
                        decimal E = UTIL_Data.ToDecimal(dd.Rows[i]["actual_vat_rate"]);
                        // Only the VAT is rounded, to CurrencyDecimal. Continuing the example, a
                        // VAT rate of 7 gives F = 570 * 7 / 100 = 39.9 and G = 609.9.
                        decimal F = Math.Round(((D * E) / 100M), APP_Config.CurrencyDecimal);
                        decimal G = D + F;

                        d2.SetValue("actual_bill_discount_amount", C);
                        d2.SetValue("actual_net_amount_exc_vat", D);
                        d2.SetValue("actual_vat_amount", F);
                        d2.SetValue("actual_net_amount_inc_vat", G);
                        // Updates the single line by its id; the update's return value is not
                        // checked, so a row that fails to update still leaves the method returning
                        // true.
                        d2.Update("po_detail_id=" + ii.ToString());
                        d2.ClearQueryParameters();
                    }
                }
            }
            catch
            {
                // Any exception ends the loop and returns false; lines already updated stay
                // written unless the caller rolls back the surrounding transaction.
                r = false;
            }
            
            return r;
        }

        /// <summary>
        /// Sums the three net columns of the receipt's row_status 'R' lines and writes them as the
        /// header totals. Run it after the line amounts are final, since it reads the line columns
        /// as they are stored.
        /// </summary>
        public bool RecalcPurReceiveTotalAmount(string receivedNumber)
        {
            bool r = true;

            DTO_Pur_Receipt d1 = new DTO_Pur_Receipt(); d1.Connection = Connection;
            if (useTransaction) { d1.SetTransaction(Transaction); }

            DTO_Pur_OrderDetail d2 = new DTO_Pur_OrderDetail(); d2.Connection = Connection;
            if (useTransaction) { d2.SetTransaction(Transaction); }

            // Zero defaults mean the header totals are written as 0 when the query returns no row.
            decimal netAmountExcVat = 0;
            decimal vatAmountTotal = 0;
            decimal netAmountIncVat = 0;

            try
            {
                string qry = "SELECT SUM(actual_net_amount_exc_vat) AS tt_net_amount_exc_vat, "
                    + " SUM(actual_vat_amount) AS tt_vat_amount, "
                    + " SUM(actual_net_amount_inc_vat) AS tt_net_amount_inc_vat "
                    + " FROM pur_order_detail "
                    + " WHERE receipt_no='" + SqlLiteral(receivedNumber) + "' "
                    + " AND row_status='R'";

                DataTable dt = d2.GetDataTable(qry);
                if (dt.Rows.Count > 0)
                {
                    // Header totals are rounded to CurrencyDecimalShow, while the line figures
                    // they sum were rounded to CurrencyDecimal.
                    netAmountExcVat = Math.Round(UTIL_Data.ToDecimal(dt.Rows[0]["tt_net_amount_exc_vat"]), APP_Config.CurrencyDecimalShow);
                    vatAmountTotal = Math.Round(UTIL_Data.ToDecimal(dt.Rows[0]["tt_vat_amount"]), APP_Config.CurrencyDecimalShow);
                    netAmountIncVat = Math.Round(UTIL_Data.ToDecimal(dt.Rows[0]["tt_net_amount_inc_vat"]), APP_Config.CurrencyDecimalShow);
                }

                d1.SetValue("total_net_amount_exc_vat", netAmountExcVat);
                d1.SetValue("total_vat_amount", vatAmountTotal);
                d1.SetValue("total_net_amount_inc_vat", netAmountIncVat);
                // Only a negative update result counts as failure; a result of zero updated rows
                // still returns true.
                if (d1.Update("receipt_no='" + SqlLiteral(receivedNumber) + "'") < 0)
                {
                    r = false;
                }
            }
            catch
            {
                r = false;
            }
            
            return r;
        }

        /// <summary>
        /// Full rebuild for one receipt number. It reads the bill discount settings, recomputes
        /// whichever of rate or amount is not the master value, spreads the discount over the
        /// lines, then writes the receipt totals. The order matters: each step reads the columns
        /// written by the step before it. When isReceipt is false it also rewrites the receipt's
        /// rows with status 'P'.
        /// </summary>
        public bool RebuildAllReceiptAmount(string receivedNumber, bool isReceipt)
        {
            // Once r is false, every later step is skipped, so a failure in one step leaves the
            // later columns as they were.
            bool r = true;

            try
            {
                // Helpers are created inside the try, so a failure while creating them is also
                // caught and returns false.
                DTO_Pur_Receipt d1 = new DTO_Pur_Receipt(); d1.Connection = Connection;
                if (useTransaction) { d1.SetTransaction(Transaction); }

                DTO_Pur_OrderDetail d2 = new DTO_Pur_OrderDetail(); d2.Connection = Connection;
                if (useTransaction) { d2.SetTransaction(Transaction); }

                decimal billDiscountRate = 0;
                decimal billDiscountAmount = 0.0M;
                DiscountMode billDiscountMode = DiscountMode.NotSet;

                decimal totalAmount = 0.0M;
                decimal totalDiscountAmount = 0.0M;
                decimal totalNetAmountExcVat = 0.0M;
                decimal totalVatAmount = 0.0M;
                decimal totalNetAmountIncVat = 0.0M;

                string qry = "SELECT bill_discount_rate, bill_discount_amount, bill_discount_mode "
                    + " FROM pur_receipt WHERE receipt_no='" + SqlLiteral(receivedNumber) + "'";

                // Reads the bill discount settings from the header; if the receipt number is not
                // found, r becomes false and nothing else runs.
                DataTable dt = d1.GetDataTable(qry);
                if (dt.Rows.Count > 0)
                {
                    billDiscountRate = UTIL_Data.ToDecimal(dt.Rows[0]["bill_discount_rate"]);
                    billDiscountAmount = UTIL_Data.ToDecimal(dt.Rows[0]["bill_discount_amount"]);
                    billDiscountMode = Enum.TextToDiscountMode(dt.Rows[0]["bill_discount_mode"].ToString());
                }
                else
                {
                    r = false;
                }

                // With isReceipt true every line of the receipt is used whatever its row_status;
                // with isReceipt false only row_status 'R' lines are summed, spread and totalled.
                string condAdd = "";
                if (!isReceipt) condAdd = " AND row_status='R'";

                if (r)
                {
                    // GROUP BY receipt_no returns no row when the receipt has no matching lines,
                    // and the totals then stay 0.
                    qry = "SELECT SUM(actual_amount) AS tt_amount, SUM(actual_discount_amount) AS tt_discount_amount "
                        + " FROM pur_order_detail "
                        + " WHERE receipt_no='" + SqlLiteral(receivedNumber) + "'" + condAdd
                        + " GROUP BY receipt_no";

                    DataTable dt2 = d2.GetDataTable(qry);
                    if (dt2.Rows.Count > 0)
                    {
                        totalAmount = UTIL_Data.ToDecimal(dt2.Rows[0]["tt_amount"]);
                        totalDiscountAmount = UTIL_Data.ToDecimal(dt2.Rows[0]["tt_discount_amount"]);
                    }
                }

                /*
                 * Recalc discount of bill specially for non-receipt below.
                 * For non-receipt (PO) we ensure any bill discount amount is only 
                 * a value that ate by compute discount rate.
                 */ 
                if (r)
                {
                    // With the mode NotSet both the rate and the amount read from the header are
                    // kept unchanged and written back as they are.
                    if (billDiscountMode != DiscountMode.NotSet)
                    {
                        if (billDiscountMode == DiscountMode.ByRate)
                        {
                            if (billDiscountRate > 0)
                            {
                                // Rate is the master: the amount follows the line net. Example:
                                // line net 1000 at a rate of 5 gives 1000 * 5 / 100 = 50.
                                billDiscountAmount = Math.Round((((totalAmount - totalDiscountAmount) * billDiscountRate) / 100), APP_Config.CurrencyDecimal);
                            }
                            else
                            {
                                // A rate of zero or less clears the amount; the mode is reset only
                                // in the local variable, since bill_discount_mode is not among the
                                // header columns written below.
                                billDiscountAmount = 0;
                                billDiscountMode = DiscountMode.NotSet;
                            }
                        }
                        else
                        {
                            if (billDiscountAmount > 0)
                            {
                                // By amount, the rate is derived instead. Example: 50 on 1000
                                // gives a rate of 5. This divides by the line net; a zero line
                                // net gives a rate of 0.
                                billDiscountRate = ((totalAmount - totalDiscountAmount) != 0) ? Math.Round(((billDiscountAmount * 100) / (totalAmount - totalDiscountAmount)), APP_Config.DiscountRateDecimal) : 0;
                            }
                            else
                            {
                                // An amount of zero or less clears the rate; as above, the mode
                                // change stays local.
                                billDiscountRate = 0;
                                billDiscountMode = DiscountMode.NotSet;
                            }
                        }
                    }
                }
                
                if (r)
                {
                    // Same proportion as in the single-purpose method: bill discount amount over
                    // the lines' total net after line discounts, or 0 when that total is zero.
                    decimal billDiscountRatio = 0;
                    if ((totalAmount - totalDiscountAmount) != 0)
                    {
                        billDiscountRatio = billDiscountAmount / (totalAmount - totalDiscountAmount);
                    }

                    qry = "SELECT po_detail_id, actual_amount, actual_discount_amount, actual_vat_rate "
                        + " FROM pur_order_detail "
                        + " WHERE receipt_no='" + SqlLiteral(receivedNumber) + "'"
                        + condAdd;

                    // Cleared before the select so no values or conditions set earlier on this
                    // helper carry into the query.
                    d2.ClearQueryParameters();

                    DataTable dt3 = d2.GetDataTable(qry);
                    for (int i = 0; i < dt3.Rows.Count; i++)
                    {
                        int po_detail_id = UTIL_Data.ToInt32(dt3.Rows[i]["po_detail_id"]);
                        decimal actual_amount = UTIL_Data.ToDecimal(dt3.Rows[i]["actual_amount"]);
                        decimal actual_discount_amount = UTIL_Data.ToDecimal(dt3.Rows[i]["actual_discount_amount"]);
                        decimal actual_vat_rate = UTIL_Data.ToDecimal(dt3.Rows[i]["actual_vat_rate"]);

                        // Each line's share is rounded to CurrencyDecimal, so the shares can
                        // differ from the header amount by rounding. Example with a ratio of 0.05
                        // and CurrencyDecimal of 2: a line net of 333.33 gives 16.6665, stored as
                        // 16.67.
                        decimal actual_bill_discount_amount = (billDiscountAmount > 0) ? Math.Round((((actual_amount - actual_discount_amount) * billDiscountRatio)), APP_Config.CurrencyDecimal) : 0;
                        decimal actual_net_amount_exc_vat = (actual_amount - actual_discount_amount) - actual_bill_discount_amount;
                        decimal actual_vat_amount = 0;
                        // VAT is computed only for a positive rate; otherwise the line keeps a VAT
                        // of 0 and net including VAT equals net excluding VAT.
                        if (actual_vat_rate > 0)
                            actual_vat_amount = Math.Round((actual_net_amount_exc_vat * (actual_vat_rate / 100)), APP_Config.CurrencyDecimal);
                        decimal actual_net_amount_inc_vat = actual_net_amount_exc_vat + actual_vat_amount;

                        // Cleared per row so the previous line's values and condition are not
                        // reused for this update.
                        d2.ClearQueryParameters();
                        d2.SetValue("actual_bill_discount_amount", actual_bill_discount_amount);
                        d2.SetValue("actual_net_amount_exc_vat", actual_net_amount_exc_vat);
                        d2.SetValue("actual_vat_amount", actual_vat_amount);
                        d2.SetValue("actual_net_amount_inc_vat", actual_net_amount_inc_vat);
                        // A negative update result stops the loop and marks failure; lines already
                        // updated stay written.
                        if (d2.Update("po_detail_id=" + po_detail_id.ToString()) < 0)
                        {
                            r = false; break;
                        }                        
                    }
                }

                if (r)
                {
                    // Sums the line columns just written, so this must run after the loop above.
                    qry = "SELECT SUM(actual_net_amount_exc_vat) AS tt_net_amount_exc_vat, "
                        + " SUM(actual_vat_amount) AS tt_vat_amount, "
                        + " SUM(actual_net_amount_inc_vat) AS tt_net_amount_inc_vat "
                        + " FROM pur_order_detail "
                        + " WHERE receipt_no='" + SqlLiteral(receivedNumber) + "'" 
                        + condAdd
                        + " GROUP BY receipt_no";
                    
                    DataTable dt4 = d2.GetDataTable(qry);
                    if (dt4.Rows.Count > 0)
                    {
                        totalNetAmountExcVat = Math.Round(UTIL_Data.ToDecimal(dt4.Rows[0]["tt_net_amount_exc_vat"]), APP_Config.CurrencyDecimalShow);
                        totalVatAmount = Math.Round(UTIL_Data.ToDecimal(dt4.Rows[0]["tt_vat_amount"]), APP_Config.CurrencyDecimalShow);
                        totalNetAmountIncVat = Math.Round(UTIL_Data.ToDecimal(dt4.Rows[0]["tt_net_amount_inc_vat"]), APP_Config.CurrencyDecimalShow);
                    }

                    // Writes the header in one update: the gross and line-discount totals from the
                    // first sum, the bill rate and amount as reconciled above, and the rounded net
                    // totals.
                    d1.SetValue("total_amount", totalAmount);
                    d1.SetValue("total_discount_amount", totalDiscountAmount);
                    d1.SetValue("bill_discount_rate", billDiscountRate);
                    d1.SetValue("bill_discount_amount", billDiscountAmount);
                    d1.SetValue("total_net_amount_exc_vat", totalNetAmountExcVat);
                    d1.SetValue("total_vat_amount", totalVatAmount);
                    d1.SetValue("total_net_amount_inc_vat", totalNetAmountIncVat);
                    if (d1.Update("receipt_no='" + SqlLiteral(receivedNumber) + "'") < 0)
                    {
                        r = false;
                    }
                }

                if (r)
                {
                    /*
                     * Clear all other values.
                     */ 
                    if (!isReceipt)
                    {
                        // For a non-receipt rebuild, the receipt's lines with row_status 'P' are
                        // given no bill discount and their net and VAT are rebuilt from amount
                        // minus line discount; the header totals written above do not include
                        // them.
                        decimal actualAmt = 0;
                        decimal actualDiscAmt = 0;
                        decimal netExcVat = 0;

                        decimal actualVatRate = 0;
                        decimal actualVatAmt = 0;
                        decimal netIncVat = 0;

                        // Only this receipt's pending rows (row_status 'P') are selected. Each one
                        // gets no bill discount and a recomputed net and VAT.
                        DataTable dt5 = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                            "SELECT po_detail_id, actual_amount, actual_discount_amount, actual_vat_rate FROM pur_order_detail WHERE receipt_no=@receipt_no AND row_status='P'",
                            UTIL_DbCommand.Param("receipt_no", receivedNumber));
                        // The DataTable is read through UTIL_DbCommand with the receipt number
                        // passed as a parameter, while the writes still go through the d2 helper.
                        for (int i = 0; i < dt5.Rows.Count; i++)
                        {
                            int po_detail_id = UTIL_Data.ToInt32(dt5.Rows[i]["po_detail_id"]);
                            actualAmt = UTIL_Data.ToDecimal(dt5.Rows[i]["actual_amount"]);
                            actualDiscAmt = UTIL_Data.ToDecimal(dt5.Rows[i]["actual_discount_amount"]);

                            actualVatRate = UTIL_Data.ToDecimal(dt5.Rows[i]["actual_vat_rate"]);

                            netExcVat = actualAmt - actualDiscAmt;
                            actualVatAmt = 0;
                            // Unlike the 'R' path, this VAT is not rounded. Example: net 950 at a
                            // rate of 7 gives 66.5 and net including VAT 1016.5.
                            if (actualVatRate > 0) actualVatAmt = netExcVat * (actualVatRate / 100);
                            netIncVat = netExcVat + actualVatAmt;

                            d2.ClearQueryParameters();
                            d2.SetValue("actual_bill_discount_amount", 0.0M);
                            d2.SetValue("actual_net_amount_exc_vat", netExcVat);
                            d2.SetValue("actual_vat_amount", actualVatAmt);
                            d2.SetValue("actual_net_amount_inc_vat", netIncVat);
                            // A negative update result stops the loop and returns false; pending
                            // lines already written stay written.
                            if (d2.Update("po_detail_id=" + po_detail_id.ToString()) < 0)
                            {
                                r = false; break;
                            } 
                        }
                    }
                }
            }
            catch
            {
                // Any exception from any step returns false; earlier writes stay unless the caller
                // rolls back the transaction.
                r = false;
            }

            return r;
        }

        /// <summary>
        /// Sums every detail line of a purchase order, with no row_status filter, and writes the
        /// totals to the pur_order header. Returns true only when the update returns a positive
        /// count; no matching lines or a non-positive update return false.
        /// </summary>
        private bool RecalcPurOrderTotalAmount_From_ActualReceive(string poNo)
        {
            bool r = false;

            DTO_Pur_OrderDetail d1 = new DTO_Pur_OrderDetail(); d1.Connection = Connection;
            if (useTransaction) { d1.SetTransaction(Transaction); }

            DTO_Pur_Order d2 = new DTO_Pur_Order(); d2.Connection = Connection;
            if (useTransaction) { d2.SetTransaction(Transaction); }

            // GROUP BY po_no returns no row when the order has no lines, which leaves r false and
            // skips the update.
            string qry = "SELECT SUM(actual_amount) AS tt_amount, "
                + " SUM(actual_discount_amount) AS tt_discount_amount, "
                + " SUM(actual_net_amount_exc_vat) AS tt_net_amount_exc_vat, "
                + " SUM(actual_vat_amount) AS tt_vat_amount,"
                + " SUM(actual_net_amount_inc_vat) AS tt_net_amount_inc_vat "
                + " FROM pur_order_detail "
                + " WHERE po_no='" + SqlLiteral(poNo) + "' "
                + " GROUP BY po_no";

            DataTable dt = d1.GetDataTable(qry);
            if (dt.Rows.Count > 0)
            {
                d2.SetValue("total_amount", UTIL_Data.ToDecimal(dt.Rows[0]["tt_amount"]));
                d2.SetValue("total_discount_amount", UTIL_Data.ToDecimal(dt.Rows[0]["tt_discount_amount"]));
                d2.SetValue("total_net_amount_exc_vat", UTIL_Data.ToDecimal(dt.Rows[0]["tt_net_amount_exc_vat"]));
                d2.SetValue("total_vat_amount", UTIL_Data.ToDecimal(dt.Rows[0]["tt_vat_amount"]));
                d2.SetValue("total_net_amount_inc_vat", UTIL_Data.ToDecimal(dt.Rows[0]["tt_net_amount_inc_vat"]));
                if (d2.Update("po_no='" + SqlLiteral(poNo) + "'") > 0) r = true;
            }

            return r;
        }

        /// <summary>
        /// For each row_status 'R' line of the receipt, works out the line's unit cost and books a
        /// value-only adjustment on the received lot so that its on-hand quantity is revalued from
        /// the current lot cost to that cost. Once r turns false, later lines are still read but
        /// their adjustments are skipped.
        /// </summary>
        public bool RecalcCost(string receivedNumber)
        {
            bool r = true;

            // Each helper joins the inherited transaction when useTransaction is set, so the
            // adjustments are written in the caller's transaction.
            DTO_LocOnhand o1 = new DTO_LocOnhand(); o1.Connection = Connection;
            if (useTransaction) { o1.SetTransaction(Transaction); }

            DTO_LotUnitData o2 = new DTO_LotUnitData(); o2.Connection = Connection;
            if (useTransaction) { o2.SetTransaction(Transaction); }
            
            DTO_Pur_OrderDetail t1 = new DTO_Pur_OrderDetail(); t1.Connection = Connection;
            if (useTransaction) { t1.SetTransaction(Transaction); }

            VO_Item i1 = new VO_Item(); i1.Connection = Connection;
            if (useTransaction) { i1.SetTransaction(Transaction); }

            VO_Unit i2 = new VO_Unit(); i2.Connection = Connection;
            if (useTransaction) { i2.SetTransaction(Transaction); }

            string qry = "SELECT a.item_code, a.receive_lot_no, a.receive_loc_id, a.actual_qty, "
                + " a.actual_unit_id, a.actual_premium_qty, a.actual_premium_unit_id, "
                + " a.actual_net_amount_exc_vat, a.actual_net_amount_inc_vat, "
                + " b.order_type, b.vendor_id, b.is_vat_registrant "
                + " FROM pur_order_detail AS a INNER JOIN pur_receipt AS b ON a.receipt_no=b.receipt_no "
                + " WHERE a.row_status='R' AND a.receipt_no='" + SqlLiteral(receivedNumber) + "'";

            DataTable dt = t1.GetDataTable(qry);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The header's VAT-registrant flag picks the cost basis: net excluding VAT for a
                // registrant, net including VAT otherwise.
                bool isVatRegistrant = UTIL_Data.ToBoolean(dt.Rows[i]["is_vat_registrant"]);
                // Owner is the vendor when the header's order_type is 'C' in any letter case, and
                // APP_Config.ShopOwnerCode for any other value.
                string owner_code = (dt.Rows[i]["order_type"].ToString().ToUpper() == "C") ? dt.Rows[i]["vendor_id"].ToString() : APP_Config.ShopOwnerCode;
                string item_code = dt.Rows[i]["item_code"].ToString();
                string receive_lot_no = dt.Rows[i]["receive_lot_no"].ToString();
                string receive_loc_id = dt.Rows[i]["receive_loc_id"].ToString();
                decimal actual_qty = UTIL_Data.ToDecimal(dt.Rows[i]["actual_qty"]);
                string actual_unit_id = dt.Rows[i]["actual_unit_id"].ToString();
                decimal actual_premium_qty = UTIL_Data.ToDecimal(dt.Rows[i]["actual_premium_qty"]);
                string actual_premium_unit_id = dt.Rows[i]["actual_premium_unit_id"].ToString();
                decimal preCount = 0;
                decimal totalActual_qty = actual_qty;
                decimal actual_net_amount = (isVatRegistrant) ? UTIL_Data.ToDecimal(dt.Rows[i]["actual_net_amount_exc_vat"]) : UTIL_Data.ToDecimal(dt.Rows[i]["actual_net_amount_inc_vat"]);

                // Normalises the main and premium quantities into one total in the main unit.
                // Example: 90 plus a premium of 10 in the same unit becomes a single quantity of
                // 100 with no premium.
                if (actual_qty != 0 && actual_premium_qty != 0)
                {
                    if (actual_premium_unit_id == actual_unit_id)
                    {
                        actual_qty = actual_qty + actual_premium_qty;
                        totalActual_qty = actual_qty; 
                        actual_premium_qty = 0;
                        actual_premium_unit_id = string.Empty;
                    }
                    else
                    {
                        if (actual_unit_id != string.Empty && actual_premium_unit_id != string.Empty)
                        {
                            // Premium in another unit is converted into the main unit before
                            // adding. Example: 10 units plus a premium of 1 that converts to 12
                            // gives a total of 22, while on-hand and cost are still read in the
                            // main unit.
                            preCount = i2.GetConversionQty(item_code, actual_premium_qty, actual_premium_unit_id, actual_unit_id, false);
                            totalActual_qty = actual_qty + preCount;
                        }
                        else
                        {
                            // Both quantities set but one unit id empty: the total stays the main
                            // quantity alone and r turns false, which stops this and every later
                            // adjustment.
                            r = false;
                        }
                    }
                }
                else
                {
                    // With no main quantity, a premium quantity takes its place, and its unit
                    // becomes the unit used for on-hand and cost.
                    if (actual_premium_qty != 0)
                    {
                        actual_qty = actual_premium_qty;
                        totalActual_qty = actual_qty;
                        actual_premium_qty = 0;
                        actual_unit_id = actual_premium_unit_id;
                        actual_premium_unit_id = string.Empty;
                    }
                }

                // A zero quantity or an empty unit after normalising marks failure; the on-hand
                // check below still runs, but the adjustment is skipped.
                if (actual_qty == 0) r = false;
                if (actual_unit_id == string.Empty) r = false;

                decimal onhandQty = i2.GetAbsoluteLotOnhand(receive_lot_no, actual_unit_id, false);
                // No adjustment when nothing is on hand or the total quantity is zero; the second
                // test also keeps the division below from dividing by zero.
                if (onhandQty > 0 && totalActual_qty != 0)
                {
                    #region For Vat Reg

                    /* In case of is_vat_registrant = 1, we debit net_amount_exc_vat to onhand and file to transaction row without vat_amount.
                       Why? Because receive is a selling price and it is vat included. Price that has been debited to onhand is cost of vendor,
                       it is also vat included. So we have to exclude vat, this is only for onhand. Because we are a vat registrant, if we don't
                       do that the CPA (Cost Per Actual) would be higher than actual_net_amount though the other system limitation can already
                       solve (by compute plus/minus) in the aspect of cost accounting, but the problem is, come to business view, 
                       the net sale is less than cost which is a vat that are registrant. Then business indicator like gross_percent 
                       becomes unlogical.
                    */

                    /* In case of is_vat_registrant = 0, receive transaction is vat included but the cost that computer, if you sell now will compute 
                       upward. And spreaded cost are all vat included.
                    */

                    #endregion

                    decimal avgCost = actual_net_amount / totalActual_qty;
                    // Current unit cost of the lot in the same unit as the on-hand quantity.
                    decimal currentCost = o2.GetLotUnitCostAdaptive(receive_lot_no, actual_unit_id, true);
                    // Value change for the stock still on hand. Example: net 1000 over 100 gives
                    // an average cost of 10; with 40 on hand at a current cost of 9.5 the
                    // adjustment is 40 * 10 - 40 * 9.5 = 20.
                    decimal adjustAmount = (onhandQty * avgCost) - (onhandQty * currentCost);

                    if (r)
                    {
                        // Item, owner, lot and unit must be set before the adjustment; a false
                        // result stops this and every later line's adjustment.
                        if (!i1.SetTransactionItemInfo(item_code, owner_code, receive_lot_no, actual_unit_id)) r = false;
                    }

                    if (r)
                    {
                        i1.SetReferenceNumber(receivedNumber);
                        i1.SetReasonId("A21");
                        // Posts a quantity of 0 with the computed amount, so only the value of the
                        // lot changes, with the receipt number as reference and the reason id set
                        // above.
                        if (!i1.TrAdjust(receive_loc_id, 0.00M, adjustAmount)) r = false;
                    }
                }
            }

            // No catch here, so an exception from a helper passes to the caller.
            return r;
        }

        /// <summary>
        /// Sets a line's actual quantity. A positive quantity keeps the stored actual amount and
        /// re-derives the unit price from it; zero or a negative quantity resets every money column
        /// of the line to zero. Net, VAT and receipt totals are not recalculated here.
        /// </summary>
        public bool ChangeDetailActualQty(int poDetailId, decimal actualQty)
        {
            bool r = true;

            try
            {
                DTO_Pur_OrderDetail t1 = new DTO_Pur_OrderDetail(); t1.Connection = Connection;
                if (useTransaction) { t1.SetTransaction(Transaction); }
                // Of the two columns read, only actual_amount is used; the select also tells
                // whether the line exists, and a missing line leaves the method returning true
                // with nothing written.
                DataTable dt = t1.GetDataTable(new string[2] { "actual_qty", "actual_amount" }, "po_detail_id=" + poDetailId.ToString());
                if (dt.Rows.Count > 0)
                {
                    if (actualQty > 0)
                    {
                        decimal actualAmount = UTIL_Data.ToDecimal(dt.Rows[0]["actual_amount"]);
                        decimal actualUnitPrice = 0;
                        if (actualQty > 0)
                        {
                            // Unit price is amount over quantity, rounded to CurrencyDecimal.
                            // Example with CurrencyDecimal of 2: an amount of 1000 over 3 gives
                            // 333.33.
                            actualUnitPrice = Math.Round((actualAmount / actualQty), APP_Config.CurrencyDecimal);
                        }

                        // Clears values set earlier on the helper so only the columns below are
                        // written.
                        t1.ClearValues();
                        t1.SetValue("actual_qty", actualQty);
                        t1.SetValue("actual_unit_price", actualUnitPrice);
                        t1.Update("po_detail_id=" + poDetailId.ToString());
                    }
                    else
                    {
                        /*
                         * Reset values call by free, reason are
                         * 1. If actual_qty is 0.00, it mean this item will not be accepted
                         * 2. Without this, the modified will be skip.
                         */
                        t1.ClearValues();
                        // Zeroes quantity, price, amount, line discount and the three net columns
                        // together, so the line's derived figures stay consistent with a zero
                        // quantity.
                        t1.SetValue("actual_qty", 0.00M);
                        t1.SetValue("actual_unit_price", 0.00M);
                        t1.SetValue("actual_amount", 0.00M);
                        t1.SetValue("actual_discount_rate", 0.00M);
                        t1.SetValue("actual_discount_amount", 0.00M);
                        t1.SetValue("actual_net_amount_exc_vat", 0.00M);
                        t1.SetValue("actual_vat_amount", 0.00M);
                        t1.SetValue("actual_net_amount_inc_vat", 0.00M);
                        t1.Update("po_detail_id=" + poDetailId.ToString());
                    }
                }
            }
            catch
            {
                r = false;
            }
            
            return r;
        }

        /// <summary>
        /// Writes the actual unit id of one line and nothing else; it returns true unless an
        /// exception is caught, whether or not a row was updated.
        /// </summary>
        public bool ChangeDetailActualUnitId(int poDetailId, string actualUnitId)
        {
            bool r = true;
            try
            {
                DTO_Pur_OrderDetail t1 = new DTO_Pur_OrderDetail(); t1.Connection = Connection;
                if (useTransaction) { t1.SetTransaction(Transaction); }

                t1.SetValue("actual_unit_id", actualUnitId);
                t1.Update("po_detail_id=" + poDetailId.ToString());
            }
            catch
            {
                r = false;
            }

            return r;
        }

        /// <summary>
        /// Writes the premium quantity and its unit; a premium quantity of zero or less stores an
        /// empty unit id, the same empty-unit case RecalcCost tests for.
        /// </summary>
        public bool ChangeDetailActualPremiumQty(int poDetailId, decimal actualPremiumQty, string actualPremiumUnitId)
        {
            bool r = true;
            try
            {
                DTO_Pur_OrderDetail t1 = new DTO_Pur_OrderDetail(); t1.Connection = Connection;
                if (useTransaction) { t1.SetTransaction(Transaction); }

                t1.SetValue("actual_premium_qty", actualPremiumQty);
                t1.SetValue("actual_premium_unit_id", (actualPremiumQty > 0) ? actualPremiumUnitId : string.Empty);
                t1.Update("po_detail_id=" + poDetailId.ToString());
            }
            catch
            {
                r = false;
            }

            return r;
        }

        /// <summary>
        /// The quantity argument only decides whether the unit id is kept or blanked; the premium
        /// quantity column itself is not written here.
        /// </summary>
        public bool ChangeDetailActualPremiumUnitId(int poDetailId, decimal actualPremiumQty, string actualPremiumUnitId)
        {
            bool r = true;
            try
            {
                DTO_Pur_OrderDetail t1 = new DTO_Pur_OrderDetail(); t1.Connection = Connection;
                if (useTransaction) { t1.SetTransaction(Transaction); }

                t1.SetValue("actual_premium_unit_id", (actualPremiumQty > 0) ? actualPremiumUnitId : string.Empty);
                t1.Update("po_detail_id=" + poDetailId.ToString());
            }
            catch
            {
                r = false;
            }

            return r;
        }

        /// <summary>
        /// Sets a line's gross actual amount and rebuilds the rest of the line from it: unit price
        /// from the stored quantity, then the line discount according to the stored discount mode,
        /// then net and VAT. Bill discount columns and receipt totals are left for
        /// RebuildAllReceiptAmount.
        /// </summary>
        public bool ChangeDetailActualAmount(int poDetailId, decimal actualAmount)
        {
            bool r = true;
            try
            {
                // The amount is rounded first, so every figure below is derived from the rounded
                // value.
                actualAmount = Math.Round(actualAmount, APP_Config.CurrencyDecimal);

                DTO_Pur_Receipt d1 = new DTO_Pur_Receipt(); d1.Connection = Connection;
                if (useTransaction) { d1.SetTransaction(Transaction); }

                DTO_Pur_OrderDetail t1 = new DTO_Pur_OrderDetail(); t1.Connection = Connection;
                if (useTransaction) { t1.SetTransaction(Transaction); }

                DataTable dt = t1.GetDataTable(new string[6] { "po_no", "actual_qty", 
                    "actual_discount_mode", "actual_discount_rate", "actual_discount_amount", "actual_vat_rate" }, "po_detail_id=" + poDetailId.ToString());

                if (dt.Rows.Count > 0)
                {
                    string poNo = dt.Rows[0]["po_no"].ToString();
                    decimal actualQty = UTIL_Data.ToDecimal(dt.Rows[0]["actual_qty"]);
                    DiscountMode actualDiscountMode = Enum.TextToDiscountMode(dt.Rows[0]["actual_discount_mode"].ToString());
                    decimal actualDiscountRate = 0;
                    decimal actualDiscountAmount = 0;
                    decimal actualVatRate = UTIL_Data.ToDecimal(dt.Rows[0]["actual_vat_rate"]);

                    decimal actualUnitPrice = 0;
                    // A zero stored quantity leaves the unit price at 0 instead of dividing.
                    if (actualQty != 0)
                    {
                        actualUnitPrice = Math.Round((actualAmount / actualQty), APP_Config.CurrencyDecimal);
                    }

                    // Rate is the master: the stored rate is kept and the amount follows. Example:
                    // amount 1000 at a rate of 5 gives a discount of 50.
                    if (actualDiscountMode == DiscountMode.ByRate)
                    {
                        if (actualAmount != 0)
                        {
                            actualDiscountRate = UTIL_Data.ToDecimal(dt.Rows[0]["actual_discount_rate"]);
                            actualDiscountAmount = Math.Round(((actualAmount * actualDiscountRate) / 100), APP_Config.CurrencyDecimal);
                        }
                    }

                    // Amount is the master: the stored amount is kept and the rate follows,
                    // rounded to CurrencyDecimal. Example: a discount of 50 on a new amount of 800
                    // gives a rate of 6.25.
                    if (actualDiscountMode == DiscountMode.ByAmount)
                    {
                        if (actualAmount != 0)
                        {
                            actualDiscountAmount = UTIL_Data.ToDecimal(dt.Rows[0]["actual_discount_amount"]);
                            actualDiscountRate = Math.Round((actualDiscountAmount * 100) / actualAmount, APP_Config.CurrencyDecimal);
                        }
                    }

                    // With the mode NotSet, or with a new amount of zero, both the discount rate
                    // and amount written here are 0.
                    t1.ClearValues();
                    t1.SetValue("actual_unit_price", actualUnitPrice);
                    t1.SetValue("actual_amount", actualAmount);
                    t1.SetValue("actual_discount_rate", actualDiscountRate);
                    t1.SetValue("actual_discount_amount", actualDiscountAmount);

                    // Example: amount 1000, discount 50 and a VAT rate of 7 give net 950, VAT 66.5
                    // and net including VAT 1016.5.
                    decimal actualNetAmountExcVat = actualAmount - actualDiscountAmount;
                    decimal actualVatAmount = Math.Round((actualNetAmountExcVat * actualVatRate) / 100, APP_Config.CurrencyDecimal);
                    decimal actualNetAmountIncVat = actualNetAmountExcVat + actualVatAmount;

                    t1.SetValue("actual_net_amount_exc_vat", actualNetAmountExcVat);
                    t1.SetValue("actual_vat_amount", actualVatAmount);
                    t1.SetValue("actual_net_amount_inc_vat", actualNetAmountIncVat);
                    t1.Update("po_detail_id=" + poDetailId.ToString());
                }
                else
                {
                    // A missing line returns false with nothing written.
                    r = false;
                }
            }
            catch 
            {
                r = false;
            }

            return r;
        }

        /// <summary>
        /// Makes the line discount rate the master: rounds it to CurrencyDecimal, derives the
        /// amount from the stored actual amount, rebuilds net and VAT and sets the mode to ByRate.
        /// Example: amount 1000 at 2.5 gives a discount of 25, net 975 and, at a VAT rate of 7, VAT
        /// 68.25 and 1043.25.
        /// </summary>
        public bool ChangeDetailActualDiscountRate(int poDetailId, decimal actualDiscountRate)
        {
            bool r = true;

            actualDiscountRate = Math.Round(actualDiscountRate, APP_Config.CurrencyDecimal);

            DTO_Pur_OrderDetail t1 = new DTO_Pur_OrderDetail(); t1.Connection = Connection;
            if (useTransaction) { t1.SetTransaction(Transaction); }

            DataTable dt = t1.GetDataTable(new string[3] { "po_no", "actual_amount", "actual_vat_rate" }, "po_detail_id=" + poDetailId.ToString());
            if (dt.Rows.Count > 0)
            {
                string poNo = dt.Rows[0]["po_no"].ToString();
                decimal actualAmount = UTIL_Data.ToDecimal(dt.Rows[0]["actual_amount"]);
                decimal actualDiscountAmount = Math.Round(((actualAmount * actualDiscountRate) / 100), APP_Config.CurrencyDecimal);
                decimal actualNetAmountExcVat = actualAmount - actualDiscountAmount;
                decimal actualVatRate = UTIL_Data.ToDecimal(dt.Rows[0]["actual_vat_rate"]);
                decimal actualVatAmount = Math.Round(((actualNetAmountExcVat * actualVatRate) / 100), APP_Config.CurrencyDecimal);
                decimal actualNetAmountIncVat = actualNetAmountExcVat + actualVatAmount;

                t1.ClearValues();
                t1.SetValue("actual_discount_rate", actualDiscountRate);
                t1.SetValue("actual_discount_amount", actualDiscountAmount);
                // Storing the mode lets ChangeDetailActualAmount and
                // ChangeDetailActualNetAmountIncVat keep the rate fixed when they later re-derive
                // the line.
                t1.SetValue("actual_discount_mode", Enum.DiscountModeToText(DiscountMode.ByRate));
                t1.SetValue("actual_net_amount_exc_vat", actualNetAmountExcVat);
                t1.SetValue("actual_vat_amount", actualVatAmount);
                t1.SetValue("actual_net_amount_inc_vat", actualNetAmountIncVat);
                t1.Update("po_detail_id=" + poDetailId.ToString());
            }
            else
            {
                // A missing line returns false with nothing written; there is no catch, so an
                // exception from the helper passes to the caller.
                r = false;
            }

            return r;
        }

        /// <summary>
        /// Makes the line discount amount the master: rounds it to CurrencyDecimal, derives the
        /// rate from the stored actual amount, rebuilds net and VAT and sets the mode to ByAmount.
        /// </summary>
        public bool ChangeDetailActualDiscountAmount(int poDetailId, decimal actualDiscountAmount)
        {
            bool r = true;

            actualDiscountAmount = Math.Round(actualDiscountAmount, APP_Config.CurrencyDecimal);
            
            DTO_Pur_OrderDetail t1 = new DTO_Pur_OrderDetail(); t1.Connection = Connection;
            if (useTransaction) { t1.SetTransaction(Transaction); }

            DataTable dt = t1.GetDataTable(new string[3] { "po_no", "actual_amount", "actual_vat_rate" }, "po_detail_id=" + poDetailId.ToString());
            if (dt.Rows.Count > 0)
            {
                string poNo = dt.Rows[0]["po_no"].ToString();
                decimal actualAmount = UTIL_Data.ToDecimal(dt.Rows[0]["actual_amount"]);
                // Example: 50 on an amount of 1000 gives a rate of 5. A stored amount of zero
                // leaves the rate at 0.
                decimal actualDiscountRate = 0;
                if (actualAmount != 0) actualDiscountRate = Math.Round((actualDiscountAmount * 100) / actualAmount, APP_Config.CurrencyDecimal);
                // Net is the stored amount minus the new discount. Example: 1000 minus 50 gives
                // 950, and a VAT rate of 7 gives VAT 66.5 and net including VAT 1016.5.
                decimal actualNetAmountExcVat = actualAmount - actualDiscountAmount;
                decimal actualVatRate = UTIL_Data.ToDecimal(dt.Rows[0]["actual_vat_rate"]);
                decimal actualVatAmount = Math.Round(((actualNetAmountExcVat * actualVatRate) / 100), APP_Config.CurrencyDecimal);
                decimal actualNetAmountIncVat = actualNetAmountExcVat + actualVatAmount;

                t1.ClearValues();
                t1.SetValue("actual_discount_rate", actualDiscountRate);
                t1.SetValue("actual_discount_amount", actualDiscountAmount);
                // Storing ByAmount makes later re-derivations of this line keep the amount fixed
                // and recompute the rate.
                t1.SetValue("actual_discount_mode", Enum.DiscountModeToText(DiscountMode.ByAmount));
                t1.SetValue("actual_net_amount_exc_vat", actualNetAmountExcVat);
                t1.SetValue("actual_vat_amount", actualVatAmount);
                t1.SetValue("actual_net_amount_inc_vat", actualNetAmountIncVat);
                t1.Update("po_detail_id=" + poDetailId.ToString());
            }
            else
            {
                r = false;
            }

            return r;
        }

        /// <summary>
        /// Changes a line's VAT rate, rounded to VatRateDecimal, and recomputes only the VAT and
        /// net including VAT from the stored net excluding VAT; gross amount and discounts are
        /// untouched. Example: net 950 at 7 gives VAT 66.5 and 1016.5.
        /// </summary>
        public bool ChangeDetailActualVatRate(int poDetailId, decimal actualVatRate)
        {
            bool r = true;

            actualVatRate = Math.Round(actualVatRate, APP_Config.VatRateDecimal);

            DTO_Pur_OrderDetail t1 = new DTO_Pur_OrderDetail(); t1.Connection = Connection;
            if (useTransaction) { t1.SetTransaction(Transaction); }

            // Uses the stored net excluding VAT, which already includes any bill discount share
            // written by a rebuild, so the rebuild's spread is kept.
            DataTable dt = t1.GetDataTable(new string[3] { "po_no", "actual_amount", "actual_net_amount_exc_vat" }, "po_detail_id=" + poDetailId.ToString());
            if (dt.Rows.Count > 0)
            {
                string poNo = dt.Rows[0]["po_no"].ToString();
                decimal actualNetAmountExcVat = UTIL_Data.ToDecimal(dt.Rows[0]["actual_net_amount_exc_vat"]);
                decimal actualVatAmount = Math.Round(((actualNetAmountExcVat * actualVatRate) / 100), APP_Config.CurrencyDecimal);
                decimal actualNetAmountIncVat = actualNetAmountExcVat + actualVatAmount;

                t1.ClearValues();
                t1.SetValue("actual_vat_rate", actualVatRate);
                t1.SetValue("actual_vat_amount", actualVatAmount);
                t1.SetValue("actual_net_amount_inc_vat", actualNetAmountIncVat);
                t1.Update("po_detail_id=" + poDetailId.ToString());
            }
            else
            {
                r = false;
            }

            return r;
        }

        /// <summary>
        /// Back-solves a line from a target net including VAT: net excluding VAT from the stored
        /// VAT rate, then gross amount and discount according to the stored discount mode, then
        /// unit price from the stored quantity.
        /// </summary>
        public bool ChangeDetailActualNetAmountIncVat(int poDetailId, decimal actualNetAmountIncVat)
        {
            bool r = true;

            actualNetAmountIncVat = Math.Round(actualNetAmountIncVat, APP_Config.CurrencyDecimal);

            DTO_Pur_OrderDetail t1 = new DTO_Pur_OrderDetail(); t1.Connection = Connection;
            if (useTransaction) { t1.SetTransaction(Transaction); }

            DataTable dt = t1.GetDataTable(new string[7] { 
                "po_no", 
                "actual_qty", 
                "actual_vat_rate",
                "actual_discount_rate", "actual_discount_amount", "actual_discount_mode",
                "actual_amount" }, "po_detail_id=" + poDetailId.ToString());

            if (dt.Rows.Count > 0)
            {
                string poNo = dt.Rows[0]["po_no"].ToString();
                decimal actualQty = UTIL_Data.ToDecimal(dt.Rows[0]["actual_qty"]);
                decimal actualVatRate = UTIL_Data.ToDecimal(dt.Rows[0]["actual_vat_rate"]);
                decimal actualDiscountRate = 0;
                decimal actualDiscountAmount = 0;

                DiscountMode actualDiscountMode = Enum.TextToDiscountMode(dt.Rows[0]["actual_discount_mode"].ToString());

                // Example: 1070 at a VAT rate of 7 gives 1070 / 1.07 = 1000, rounded to
                // CurrencyDecimal.
                decimal actualNetAmountExcVat = Math.Round((actualNetAmountIncVat / (1 + (actualVatRate / 100))), APP_Config.CurrencyDecimal);

                decimal actualAmount = 0;

                switch (actualDiscountMode)
                {
                    case DiscountMode.ByRate:
                        actualDiscountRate = UTIL_Data.ToDecimal(dt.Rows[0]["actual_discount_rate"]);
                        // Rate is the master: gross is net over one minus the rate. Example: net
                        // 1000 at a rate of 20 gives 1000 / 0.8 = 1250 and a discount of 250; the
                        // gross is not rounded here. A rate of exactly 100 takes the gross as the
                        // net.
                        actualAmount = actualDiscountRate != 100 ? (actualNetAmountExcVat / (1 - Math.Round((actualDiscountRate / 100), APP_Config.DiscountRateDecimal))) : actualNetAmountExcVat;
                        actualDiscountAmount = actualAmount - actualNetAmountExcVat;
                        break;

                    case DiscountMode.ByAmount:
                        actualDiscountAmount = UTIL_Data.ToDecimal(dt.Rows[0]["actual_discount_amount"]);
                        // Amount is the master: gross is discount plus net. Example: a stored
                        // discount of 50 on net 1000 gives 1050 and a rate of 50 / 1050 * 100,
                        // about 4.76, rounded to DiscountRateDecimal.
                        actualAmount = actualDiscountAmount + actualNetAmountExcVat;
                        actualDiscountRate = Math.Round((actualDiscountAmount / actualAmount) * 100, APP_Config.DiscountRateDecimal);
                        break;

                    default:
                        // Without a discount mode the gross equals the net, and the discount rate
                        // and amount are written as 0.
                        actualAmount = actualNetAmountExcVat;
                        break;
                }

                // VAT is taken as the difference, so net excluding VAT plus VAT always equals the
                // target that was passed in.
                decimal actualVatAmount = actualNetAmountIncVat - actualNetAmountExcVat;

                decimal actualUnitPrice = 0;

                // A zero stored quantity leaves the unit price at 0 instead of dividing.
                if (actualQty != 0)
                {
                    actualUnitPrice = Math.Round(actualAmount / actualQty, APP_Config.CurrencyDecimal);
                }

                t1.ClearValues();
                t1.SetValue("actual_unit_price", actualUnitPrice);
                t1.SetValue("actual_amount", actualAmount);
                t1.SetValue("actual_discount_rate", actualDiscountRate);
                t1.SetValue("actual_discount_amount", actualDiscountAmount);
                t1.SetValue("actual_net_amount_exc_vat", actualNetAmountExcVat);
                t1.SetValue("actual_vat_amount", actualVatAmount);
                t1.SetValue("actual_net_amount_inc_vat", actualNetAmountIncVat);
                t1.Update("po_detail_id=" + poDetailId.ToString());
            }
            else
            {
                r = false;
            }
            
            return r;
        }

        /// <summary>
        /// Returns the instance field; the locals named totalAmount inside the rebuild methods are
        /// separate variables and do not change it.
        /// </summary>
        public decimal GetTotalAmount()
        {
            return totalAmount;
        }

        /// <summary>
        /// Returns the vatRate instance field as currently held.
        /// </summary>
        public decimal GetvatRate()
        {
            return vatRate;
        }

        /// <summary>
        /// Returns the vatAmount instance field as currently held.
        /// </summary>
        public decimal GetVatAmount()
        {
            return vatAmount;
        }

        /// <summary>
        /// Returns the netAmount instance field as currently held.
        /// </summary>
        public decimal GetNetAmount()
        {
            return netAmount;
        }
    }
}
