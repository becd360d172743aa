/*
 * Reads, writes and reports on sales invoice detail rows in sal_invoice_detail, using the query
 * helpers inherited from DTO_BASE. Most query methods follow one pattern. They reset the
 * instance's query state with ClearQueryParameters and set limits or GroupByFields on the
 * instance. They then build a SQL filter string with text values passed through EscapeSqlText, run
 * GetDataTable or GetJoinDataTable, and read the first row or loop over every row. Lookups that
 * need other tables create sibling DTO or VO objects and hand them this object's Connection, plus
 * its Transaction when useTransaction is set. The report builders add formatted text columns to
 * the returned DataTable, and two of them set ShowVatExcemptNotice, which a caller reads after the
 * call.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Globalization;

namespace BradeLix
{
    /// <summary>
    /// Data object bound to sal_invoice_detail. Each row is identified by invoice_detail_id,
    /// belongs to an invoice through invoice_no, and is ordered within that invoice by seq_no.
    /// </summary>
    public class DTO_Sal_InvoiceDetail : DTO_BASE
    {
        /// <summary>
        /// Column names of this table, public so callers can index returned rows by constant
        /// instead of by literal.
        /// </summary>
        public const string LOT_NO = "lot_no", QTY = "qty", PENDING_QTY = "pending_qty";

        /// <summary>
        /// Written only by the two invoice printout builders. Each resets it to false at its start
        /// and sets it to true when a printed row belongs to a VAT-exempt item on an invoice whose
        /// VAT rate is above zero. It therefore reflects the last report built.
        /// </summary>
        private bool showVatExcemptNotice = false;
        /// <summary>
        /// Read this after building a printout to decide whether the exemption note is needed. The
        /// setter lets a caller clear or force it.
        /// </summary>
        public bool ShowVatExcemptNotice { get { return showVatExcemptNotice; } set { showVatExcemptNotice = value; } }

        public DTO_Sal_InvoiceDetail()
            : base()
        {
            // TableName is also concatenated straight into the SQL text built in RowsCount.
            TableName = "sal_invoice_detail";

            // Key column name. Every single-column getter and setter below locates its row by
            // invoice_detail_id.
            SerialFieldName = "invoice_detail_id";
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal. For
        /// example, it's becomes it''s. A null value becomes an empty string, so callers need no
        /// null check before concatenating.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Sums a column over all detail rows of one invoice, negative rows included.
        /// </summary>
        private decimal get_total(string invoiceNo, string fieldName)
        {
            return get_total(invoiceNo, fieldName, false);
        }

        /// <summary>
        /// Runs SUM over fieldName for one invoice, grouped by invoice_no so at most one row
        /// returns; with no matching rows the result stays 0. With positiveOnly a fieldName&gt;0
        /// condition drops zero and negative rows: rows of 100, 50 and -30 give 120 normally and
        /// 150 with positiveOnly. fieldName goes into the SQL unquoted, so it has to be a column
        /// name.
        /// </summary>
        private decimal get_total(string invoiceNo, string fieldName, bool positiveOnly)
        {
            decimal retValue = 0;

            // The aggregate is aliased total so the row can be read by that name below.
            string[] selectFields = { "SUM(" + fieldName + ") AS total" };
            string filterExpression = "invoice_no='" + EscapeSqlText(invoiceNo) + "'";
            if (positiveOnly)
                filterExpression += " AND " + fieldName + ">0";
            string[] groupByFields = { "invoice_no" };
            // GroupByFields is instance state that the following GetDataTable call reads.
            GroupByFields = groupByFields;

            System.Data.DataTable tempTable = GetDataTable(selectFields, filterExpression);

            // A grouped query with no matching rows returns no row at all, which leaves retValue
            // at 0.
            if (tempTable.Rows.Count > 0)
            {
                // UTIL_Data.ToDecimal converts the aggregated cell read under the alias total.
                retValue = UTIL_Data.ToDecimal(tempTable.Rows[0]["total"]);
            }

            return retValue;
        }

        /// <summary>
        /// Asks the base IsDataExists whether any row of the whole table has this item_code. No
        /// invoice restriction applies.
        /// </summary>
        public bool ItemExists(string itemCode)
        {
            return IsDataExists("item_code", itemCode, false, string.Empty);
        }

        /// <summary>
        /// Looks for a row of the given invoice that holds the given item code. When
        /// exceptInvoiceDetailId is positive that row is left out: if row 7 is the only one holding
        /// the item, passing 7 gives false. Any exception raised inside the query is swallowed and
        /// gives false.
        /// </summary>
        public bool ItemExists(string invoiceNo, string itemCode, int exceptInvoiceDetailId)
        {
            bool retValue = false;

            // Clears limits and grouping left by earlier queries on this instance before
            // SetLimit(1) is applied.
            ClearQueryParameters();

            try
            {
                // Only existence matters, so one row is enough.
                SetLimit(1);

                string filterExpression = "invoice_no='" + EscapeSqlText(invoiceNo) + "' AND item_code='" + EscapeSqlText(itemCode) + "'";
                // Zero or a negative id applies no exclusion.
                if (exceptInvoiceDetailId > 0)
                    filterExpression += " AND invoice_detail_id<>" + exceptInvoiceDetailId.ToString();
                string[] selectFields = { "invoice_detail_id" };

                System.Data.DataTable tempTable = GetDataTable(selectFields, filterExpression);

                if (tempTable.Rows.Count > 0)
                {
                    retValue = true;
                }
            }
            catch {}

            // Resets again so the limit of 1 does not carry into the next query made through this
            // object. This also runs after a swallowed exception.
            ClearQueryParameters();

            return retValue;
        }

        /// <summary>
        /// Same check with no row excluded; 0 fails the exceptInvoiceDetailId &gt; 0 test.
        /// </summary>
        public bool ItemExists(string invoiceNo, string itemCode)
        {
            return ItemExists(invoiceNo, itemCode, 0);
        }

        /// <summary>
        /// Counts the invoice's rows holding the item in any unit, through the base GetRowsCount
        /// with a filter string.
        /// </summary>
        public int GetRowsCount(string invoiceNo, string itemCode)
        {
            return GetRowsCount("invoice_no='" + EscapeSqlText(invoiceNo) + "' AND item_code='" + EscapeSqlText(itemCode) + "'");
        }

        /// <summary>
        /// Same count narrowed to one unit_id. An item sold in two units on one invoice is counted
        /// separately for each unit.
        /// </summary>
        public int GetRowsCount(string invoiceNo, string itemCode, string unitId)
        {
            return GetRowsCount("invoice_no='" + EscapeSqlText(invoiceNo) + "' AND item_code='" + EscapeSqlText(itemCode) + "' AND unit_id='" + EscapeSqlText(unitId) + "'");
        }

        /// <summary>
        /// Each single-column getter below passes the column name, the key column and the id as
        /// text to a typed base helper. What comes back for an unknown id is decided by that
        /// helper.
        /// </summary>
        public string GetInvoiceNo(int invoiceDetailId)
        {
            return get_field_value_string("invoice_no", "invoice_detail_id", invoiceDetailId.ToString());
        }

        /// <summary>
        /// Position of the row within its invoice. GetNewSequenceNo hands out new numbers and
        /// RearrangeSequenceNumber renumbers existing ones.
        /// </summary>
        public int GetSeqNo(int invoiceDetailId)
        {
            return get_field_value_int32("seq_no", "invoice_detail_id", invoiceDetailId.ToString());
        }

        public string GetItemCode(int invoiceDetailId)
        {
            return get_field_value_string("item_code", "invoice_detail_id", invoiceDetailId.ToString());
        }

        /// <summary>
        /// First resolves the row's item code, then asks DTO_Item for its trade name.
        /// </summary>
        public string GetTradeName(int invoiceDetailId)
        {
            DTO_Item DTOItem = new DTO_Item();
            // The helper shares this connection and joins the current transaction when one is in
            // use, so the lookup sees the same data this object works with.
            DTOItem.Connection = this.Connection;
            if (this.useTransaction)
            {
                DTOItem.SetTransaction(this.Transaction);
            }

            return DTOItem.GetTradeName(GetItemCode(invoiceDetailId));
        }

        public string GetLotNo(int invoiceDetailId)
        {
            return get_field_value_string("lot_no", "invoice_detail_id", invoiceDetailId.ToString());
        }

        /// <summary>
        /// presale_lot_no is a column separate from lot_no. Each is read and written on its own;
        /// see SetLotNo and SetPresaleLotNo.
        /// </summary>
        public string GetPresaleLotNo(int invoiceDetailId)
        {
            return get_field_value_string("presale_lot_no", "invoice_detail_id", invoiceDetailId.ToString());
        }

        public string GetOwner_id(int invoiceDetailId)
        {
            return get_field_value_string("owner_id", "invoice_detail_id", invoiceDetailId.ToString());
        }

        public string GetLocId(int invoiceDetailId)
        {
            return get_field_value_string("loc_id", "invoice_detail_id", invoiceDetailId.ToString());
        }

        public string GetUnitId(int invoiceDetailId)
        {
            return get_field_value_string("unit_id", "invoice_detail_id", invoiceDetailId.ToString());
        }

        /// <summary>
        /// Two steps: read unit_id from the row, then let DTO_Unit turn it into the local
        /// description through GetUnitDescriptionLocal.
        /// </summary>
        public string GetUnitDesc(int invoiceDetailId)
        {
            string UnitId = get_field_value_string("unit_id", "invoice_detail_id", invoiceDetailId.ToString());

            DTO_Unit DTOUnit = new DTO_Unit();
            DTOUnit.Connection = this.Connection;
            if (this.useTransaction)
            {
                DTOUnit.SetTransaction(this.Transaction);
            }
            
            return DTOUnit.GetUnitDescriptionLocal(UnitId);
        }

        /// <summary>
        /// Goes through the parent invoice. The row id becomes an invoice_no through GetInvoiceNo,
        /// and DTO_Sal_Invoice turns that into the customer id.
        /// </summary>
        public string GetCustomerId(int invoiceDetailId)
        {
            DTO_Sal_Invoice invoiceModel = new DTO_Sal_Invoice();
            invoiceModel.Connection = this.Connection;
            if (this.useTransaction)
            {
                invoiceModel.SetTransaction(this.Transaction);
            }
            return invoiceModel.GetCustomerId(GetInvoiceNo(invoiceDetailId));
        }

        public decimal GetQty(int invoiceDetailId)
        {
            return get_field_value_decimal("qty", "invoice_detail_id", invoiceDetailId.ToString());
        }

        /// <summary>
        /// The amount getters below each read one stored column. Nothing is recalculated here, so
        /// each returns whatever the saving code last wrote.
        /// </summary>
        public decimal GetGrossUnitPrice(int invoiceDetailId)
        {
            return get_field_value_decimal("gross_unit_price", "invoice_detail_id", invoiceDetailId.ToString());
        }

        public decimal GetGrossAmount(int invoiceDetailId)
        {
            return get_field_value_decimal("gross_amount", "invoice_detail_id", invoiceDetailId.ToString());
        }

        /// <summary>
        /// Returns the raw stored text. GetRowDiscountMode below converts the same column to the
        /// DiscountMode enum.
        /// </summary>
        public string GetRowDiscountModeText(int invoiceDetailId)
        {
            return get_field_value_string("row_discount_mode", "invoice_detail_id", invoiceDetailId.ToString());
        }
        
        /// <summary>
        /// The conversion goes through Enum.TextToDiscountMode, the counterpart of the
        /// Enum.DiscountModeToText call in SetRowDiscountMode. It does not use CharToDiscountMode
        /// from this class.
        /// </summary>
        public DiscountMode GetRowDiscountMode(int invoiceDetailId)
        {
            string rowDiscountModeText = get_field_value_string("row_discount_mode", "invoice_detail_id", invoiceDetailId.ToString());
            return Enum.TextToDiscountMode(rowDiscountModeText);
        }
        
        public decimal GetRowDiscountRate(int invoiceDetailId)
        {
            return get_field_value_decimal("row_discount_rate", "invoice_detail_id", invoiceDetailId.ToString());
        }
        
        /// <summary>
        /// The discount amount is stored in row_discount, while the rate is kept in
        /// row_discount_rate.
        /// </summary>
        public decimal GetRowDiscountAmount(int invoiceDetailId)
        {
            return get_field_value_decimal("row_discount", "invoice_detail_id", invoiceDetailId.ToString());
        }

        public decimal GetBillDiscount(int invoiceDetailId)
        {
            return get_field_value_decimal("bill_discount", "invoice_detail_id", invoiceDetailId.ToString());
        }

        public decimal GetNetAmountIncVat(int invoiceDetailId)
        {
            return get_field_value_decimal("net_amount_inc_vat", "invoice_detail_id", invoiceDetailId.ToString());
        }

        public decimal GetNetUnitPriceIncVat(int invoiceDetailId)
        {
            return get_field_value_decimal("net_unit_price_inc_vat", "invoice_detail_id", invoiceDetailId.ToString());
        }

        public decimal GetNetAmountExcVat(int invoiceDetailId)
        {
            return get_field_value_decimal("net_amount_exc_vat", "invoice_detail_id", invoiceDetailId.ToString());
        }

        public decimal GetNetUnitPriceExcVat(int invoiceDetailId)
        {
            return get_field_value_decimal("net_unit_price_exc_vat", "invoice_detail_id", invoiceDetailId.ToString());
        }

        /// <summary>
        /// Quantity recorded on the row as returned.
        /// </summary>
        public decimal GetReturnQty(int invoiceDetailId)
        {
            return get_field_value_decimal("return_qty", "invoice_detail_id", invoiceDetailId.ToString());
        }

        /// <summary>
        /// Reads pending_qty for one row. The overload of the same name further down sums it across
        /// invoices, with unit conversion.
        /// </summary>
        public decimal GetPendingQty(int invoiceDetailId)
        {
            return get_field_value_decimal("pending_qty", "invoice_detail_id", invoiceDetailId.ToString());
        }

        /// <summary>
        /// Fetches the three per-row values that a bill discount touches in one query by
        /// invoice_detail_id, instead of three separate getters.
        /// </summary>
        public SaleDetailValuesAffectedBillDiscount GetValuesAffectedBillDiscount(int invoiceDetailId)
        {
            // The struct is declared without new, so C# requires every field to be assigned before
            // it is returned. The zeros are also the result when the id matches no row.
            SaleDetailValuesAffectedBillDiscount values;
            values.BillDiscount = 0;
            values.NetAmountIncludeVAT = 0;
            values.VATAmount = 0;

            // Resets grouping and limits from earlier queries so this lookup returns the plain
            // row.
            ClearQueryParameters();

            string[] selectFields = { "bill_discount", "net_amount_inc_vat", "vat_amount" };
            string filterExpression = "invoice_detail_id=" + invoiceDetailId.ToString();
            System.Data.DataTable tempTable = GetDataTable(selectFields, filterExpression);
            if (tempTable.Rows.Count > 0)
            {
                values.BillDiscount = UTIL_Data.ToDecimal(tempTable.Rows[0]["bill_discount"]);
                values.NetAmountIncludeVAT = UTIL_Data.ToDecimal(tempTable.Rows[0]["net_amount_inc_vat"]);
                values.VATAmount = UTIL_Data.ToDecimal(tempTable.Rows[0]["vat_amount"]);
            }

            return values;
        }
        
        /// <summary>
        /// Totals the same three values over every row of one invoice that shares the item code and
        /// unit. All three are fixed in the filter and grouped on, so at most one row returns.
        /// Example: two rows of the same item and unit with bill discounts 5 and 3 give
        /// BillDiscount 8.
        /// </summary>
        public SaleDetailValuesAffectedBillDiscount GetValuesAffectedBillDiscount_GroupBy_Item_Unit(
            string invoiceNo, string itemCode, string unitId)
        {
            SaleDetailValuesAffectedBillDiscount values;
            values.BillDiscount = 0;
            values.NetAmountIncludeVAT = 0;
            values.VATAmount = 0;

            ClearQueryParameters();

            string[] groupByFields = { "item_code", "unit_id" };
            // GroupByFields is instance state read by the next GetDataTable call.
            GroupByFields = groupByFields;

            string[] selectFields = { 
                "SUM(bill_discount) AS sum_of_bill_discount", 
                "SUM(net_amount_inc_vat) AS sum_of_net_amount_inc_vat", 
                "SUM(vat_amount) AS sum_of_vat_amount" 
            };
            string filterExpression = "invoice_no='" + EscapeSqlText(invoiceNo) + "' AND item_code='" + EscapeSqlText(itemCode) + "' AND unit_id='" + EscapeSqlText(unitId) + "'";

            System.Data.DataTable tempTable = GetDataTable(selectFields, filterExpression);
            if (tempTable.Rows.Count > 0)
            {
                values.BillDiscount = UTIL_Data.ToDecimal(tempTable.Rows[0]["sum_of_bill_discount"]);
                values.NetAmountIncludeVAT = UTIL_Data.ToDecimal(tempTable.Rows[0]["sum_of_net_amount_inc_vat"]);
                values.VATAmount = UTIL_Data.ToDecimal(tempTable.Rows[0]["sum_of_vat_amount"]);
            }
            
            // Clears the grouping again so it does not reach the next query made through this
            // object.
            ClearQueryParameters();

            return values;
        }

        /// <summary>
        /// Maps an invoice and a sequence number to the row id, or 0 when no row matches. If
        /// several rows share that seq_no, the first one returned is used.
        /// </summary>
        public int GetInvoiceDetailId(string invoiceNo, int seqNo)
        {
            int retValue = 0;
            string[] selectFields = { "invoice_detail_id" };

            System.Data.DataTable tempTable = GetDataTable(selectFields, 
                "invoice_no='" + EscapeSqlText(invoiceNo) + "' AND seq_no=" + seqNo.ToString());
            if (tempTable.Rows.Count > 0)
            {
                retValue = UTIL_Data.ToInt32(tempTable.Rows[0]["invoice_detail_id"]);
            }

            return retValue;
        }
        
        /// <summary>
        /// Adds up pending quantities of one item across sold invoices, converting each unit into
        /// targetUnitId. onlyPresaleLot keeps only rows whose lot has is_presale_lot set in
        /// inv_lot. exceptedInvoiceNo leaves one invoice out, and an empty string applies no
        /// exclusion.
        /// </summary>
        public decimal GetPendingQty(string itemCode, string targetUnitId, bool onlyPresaleLot, string exceptedInvoiceNo)
        {
            decimal retValue = 0;

            ClearQueryParameters();

            string[] joinTableNames = null;
            string[] joinTableFieldNames = null;
            JoinType[] joinTableTypes = null;
            string sqlWhere = string.Empty;

            // The query treats pending_qty as text. to_number parses it with the pattern
            // 999999D99, up to six integer digits and two decimals, and the WHERE clause compares
            // it with the string '0'.
            string[] selectFields = { "SUM(to_number(a.pending_qty, '999999D99')) AS sum_of_pending_qty", "a.unit_id" };

            if (onlyPresaleLot)
            {
                // Join aliases follow the order of the table list: this table is a, sal_invoice is
                // b and inv_lot is c. The field array gives each join pair in turn.
                string[] presaleTableNames = { "sal_invoice", "inv_lot" };
                joinTableNames = presaleTableNames;
                string[] presaleTableFieldNames = { "a.invoice_no", "b.invoice_no", "a.lot_no", "c.lot_no" };
                joinTableFieldNames = presaleTableFieldNames;
                JoinType[] presaleTableTypes = { JoinType.InnerJoin, JoinType.InnerJoin };
                joinTableTypes = presaleTableTypes;
                // Only invoices with status S count, and rows whose pending quantity is the text
                // '0' are skipped.
                sqlWhere = "c.is_presale_lot AND a.item_code='" + EscapeSqlText(itemCode) + "' AND a.pending_qty<>'0' AND b.invoice_status='S'";
            }
            else
            {
                // Without the presale restriction only sal_invoice is joined, for the status
                // check.
                string[] nonPresaleTableNames = { "sal_invoice" };
                joinTableNames = nonPresaleTableNames;
                string[] nonPresaleTableFieldNames = { "a.invoice_no", "b.invoice_no" };
                joinTableFieldNames = nonPresaleTableFieldNames;
                JoinType[] nonPresaleTableTypes = { JoinType.InnerJoin };
                joinTableTypes = nonPresaleTableTypes;
                sqlWhere = "a.item_code='" + EscapeSqlText(itemCode) + "' AND a.pending_qty<>'0' AND b.invoice_status='S'";
            }

            // Compared with string.Empty, so only an empty string skips the exclusion.
            if (exceptedInvoiceNo != string.Empty)
                sqlWhere += " AND a.invoice_no<>'" + EscapeSqlText(exceptedInvoiceNo) + "'";

            // Grouping by item and unit returns one summed row per unit the item was sold in; the
            // loop below converts each.
            string[] groupByFields = { "a.item_code", "a.unit_id" };
            GroupByFields = groupByFields;

            System.Data.DataTable tempTable = GetJoinDataTable(joinTableNames, joinTableFieldNames, joinTableTypes, selectFields, sqlWhere);

            if (tempTable.Rows.Count > 0)
            {
                // Conversion factors for this item into targetUnitId come from VO_Unit as a list
                // of unit and factor pairs.
                VO_Unit voUnit = new VO_Unit();
                voUnit.Connection = Connection;
                UnitConversionData[] convList = voUnit.GetAllUnitConversion(
                    itemCode,
                    targetUnitId);

                // Each grouped row is multiplied by the factor of its matching unit and added.
                // Example: 3 in a unit with factor 12 plus 5 in a unit with factor 1 gives 41 in
                // the target unit. A row whose unit has no entry in convList adds nothing.
                for (int rowProgress = 0; rowProgress < tempTable.Rows.Count; rowProgress++)
                {
                    foreach (UnitConversionData unitConversion in convList)
                    {
                        // Units are matched by comparing unit_id as text. break stops at the first
                        // matching entry, so a unit listed twice uses its first factor.
                        if (unitConversion.UnitId == tempTable.Rows[rowProgress]["unit_id"].ToString())
                        {
                            retValue += UTIL_Data.ToDecimal(tempTable.Rows[rowProgress]["sum_of_pending_qty"])
                                * unitConversion.Factor;
                            break;
                        }
                    }
                }
            }

            // Clears the grouping so it does not reach the next query.
            ClearQueryParameters();

            return retValue;
        }

        /// <summary>
        /// Returns the expiry date of a lot used by the invoice's rows for this item and unit,
        /// taking the first row of the result sorted on lot_expire_date. Lots without an expiry
        /// date are filtered out, and null comes back when none remain.
        /// </summary>
        public DateTime? GetFirstExpireDate(string invoiceNo, string itemCode, string unitId)
        {
            DateTime? retValue = null;

            ClearQueryParameters();

            // Only the first row of the sorted result is needed.
            SetLimit(1);

            // This table is a and inv_lot is b, joined on lot_no.
            string[] joinTableNames = { "inv_lot" };
            string[] joinTableFieldNames = { "a.lot_no", "b.lot_no" };
            JoinType[] joinTableTypes = { JoinType.InnerJoin };
            string[] selectFields = { "b.lot_expire_date" };
            string sqlWhere = "a.invoice_no='" + EscapeSqlText(invoiceNo) + "'"
                + " AND a.item_code='" + EscapeSqlText(itemCode) + "'"
                + " AND a.unit_id='" + EscapeSqlText(unitId) + "'"
                + " AND b.lot_expire_date IS NOT NULL";

            // The sort list is passed as the extra argument of GetJoinDataTable.
            string[] sortByFields = { "b.lot_expire_date" };
            System.Data.DataTable tempTable = GetJoinDataTable(joinTableNames, joinTableFieldNames, joinTableTypes, selectFields, sqlWhere, sortByFields);
            if (tempTable.Rows.Count > 0)
            {
                retValue = UTIL_Data.ToDateTime(tempTable.Rows[0]["lot_expire_date"]);
            }

            return retValue;
        }
        
        /// <summary>
        /// Sums qty over the rows of one invoice, item and unit, or gives 0 when none match.
        /// unit_id is part of the filter, so quantities in other units of the same item are not
        /// mixed in.
        /// </summary>
        public decimal GetTotalQty(string invoiceNo, string itemCode, string unitId)
        {
            decimal retValue = 0;

            ClearQueryParameters();

            string[] groupByFields = { "invoice_no", "item_code", "unit_id" };
            GroupByFields = groupByFields;

            string[] selectFields = { "SUM(qty) AS sum_of_qty" };
            string filterExpression = "invoice_no='" + EscapeSqlText(invoiceNo)
                + "' AND item_code='" + EscapeSqlText(itemCode) + "' AND unit_id='" + EscapeSqlText(unitId) + "'";

            System.Data.DataTable tempTable = GetDataTable(selectFields, filterExpression);
            if (tempTable.Rows.Count > 0)
            {
                retValue = UTIL_Data.ToDecimal(tempTable.Rows[0]["sum_of_qty"]);
            }

            ClearQueryParameters();

            return retValue;
        }

        /// <summary>
        /// The invoice-level totals below each go through get_total with a different column.
        /// </summary>
        public decimal GetTotalCost(string invoiceNumber)
        {
            return get_total(invoiceNumber, "cost");
        }

        public decimal GetTotalGrossAmount(string invoiceNumber)
        {
            return get_total(invoiceNumber, "gross_amount");
        }

        /// <summary>
        /// With positiveOnly true only rows with gross_amount above zero are added.
        /// </summary>
        public decimal GetTotalGrossAmount(string invoiceNumber, bool positiveOnly)
        {
            return get_total(invoiceNumber, "gross_amount", positiveOnly);
        }
        
        /// <summary>
        /// Total gross_amount of one item on one invoice across all its units, grouped by invoice
        /// and item so one row returns.
        /// </summary>
        public decimal GetTotalGrossAmount(string invoiceNumber, string itemCode)
        {
            decimal retValue = 0;

            string[] selectFields = { "SUM(gross_amount) AS total" };
            string filterExpression = "invoice_no='" + EscapeSqlText(invoiceNumber) + "' AND item_code='" + EscapeSqlText(itemCode) + "'";
            string[] groupByFields = { "invoice_no", "item_code" };
            GroupByFields = groupByFields;

            System.Data.DataTable tempTable = GetDataTable(selectFields, filterExpression);

            if (tempTable.Rows.Count > 0)
            {
                retValue = UTIL_Data.ToDecimal(tempTable.Rows[0]["total"]);
            }

            return retValue;
        }
        
        /// <summary>
        /// Finds the cheapest way to price an item's total quantity on an invoice under level
        /// pricing. For each unit the item appears in, it converts every row's qty into that unit,
        /// asks VO_Sale for the price of the total, and keeps the unit with the lowest amount. The
        /// returned Qty, UnitId and Amount describe that unit. With no rows they stay 0, empty and
        /// 0.
        /// </summary>
        public ItemLevelAmountInfo GetRevisedTotalGrossAmount_for_LevelPriceMethod(string invoiceNo, string itemCode)
        {
            ItemLevelAmountInfo retValue;
            retValue.Qty = 0;
            retValue.UnitId = string.Empty;
            retValue.Amount = 0;

            // Both helpers share this connection and, when in use, the transaction.
            VO_Unit voUnit = new VO_Unit();
            voUnit.Connection = this.Connection;
            if (useTransaction) voUnit.SetTransaction(this.Transaction);

            VO_Sale voSale = new VO_Sale();
            voSale.Connection = this.Connection;
            if (useTransaction) voSale.SetTransaction(this.Transaction);

            // First pass: grouping by invoice, item and unit returns each distinct unit_id once.
            // These are the candidate target units.
            ClearQueryParameters();
            
            string[] groupByFields = { "invoice_no", "item_code", "unit_id" };
            GroupByFields = groupByFields;

            string[] selectFields = { "unit_id" };
            string filterExpression = "invoice_no='" + EscapeSqlText(invoiceNo) + "' AND item_code='" + EscapeSqlText(itemCode) + "'";

            System.Data.DataTable tempTable = GetDataTable(selectFields, filterExpression);
            for (int rowProgress = 0; rowProgress < tempTable.Rows.Count; rowProgress++)
            {
                string targetUnitId = tempTable.Rows[rowProgress]["unit_id"].ToString();
                ItemLevelAmountInfo targetRevisedAmount;
                targetRevisedAmount.Qty = 0;
                targetRevisedAmount.UnitId = targetUnitId;
                targetRevisedAmount.Amount = 0;
                
                // Drops the grouping before the second pass, which needs every individual row
                // rather than one per unit.
                ClearQueryParameters();
                
                string[] fielNames = { "qty", "unit_id" };
                filterExpression = "invoice_no='" + EscapeSqlText(invoiceNo) + "' AND item_code='" + EscapeSqlText(itemCode) + "'";
                // Re-reads all rows of the item on the invoice, in any unit, once per candidate
                // unit.
                System.Data.DataTable seekTable = GetDataTable(fielNames, filterExpression);
                for (int seekRowProgress = 0; seekRowProgress < seekTable.Rows.Count; seekRowProgress++)
                {
                    decimal sourceQty = UTIL_Data.ToDecimal(seekTable.Rows[seekRowProgress]["qty"]);
                    string sourceUnitId = seekTable.Rows[seekRowProgress]["unit_id"].ToString();

                    // Each row's qty is converted from its own unit into the candidate unit and
                    // summed. Example: suppose GetConversionQty gives 12 PCS per BOX, and the rows
                    // hold 24 PCS and 1 BOX. The PCS candidate then totals 36 and the BOX
                    // candidate 3.
                    targetRevisedAmount.Qty += voUnit.GetConversionQty(itemCode, sourceQty, sourceUnitId, targetUnitId);
                }

                // Level price for the whole converted quantity in the candidate unit.
                ItemLevelPriceInfo compareItemLevelPrice= voSale.GetDefaultPriceByQuantity(
                    itemCode,
                    targetUnitId,
                    targetRevisedAmount.Qty);
                // The candidate's amount is the level amount plus the exceeding amount reported by
                // VO_Sale.
                targetRevisedAmount.Amount = compareItemLevelPrice.ItemLevelAmount + compareItemLevelPrice.ExceedAmount;

                // A kept Amount of 0 means nothing has been kept yet, so the first candidate is
                // taken. After that a candidate replaces the kept one only with a strictly lower
                // Amount, so on a tie the earlier unit stays. If the kept candidate is priced at
                // 0, the next candidate replaces it whatever its amount.
                if (retValue.Amount == 0)
                {
                    retValue = targetRevisedAmount;
                }
                else
                {
                    if (targetRevisedAmount.Amount < retValue.Amount)
                    {
                        retValue = targetRevisedAmount;
                    }
                }
            }

            // Clears query state left by the loop's last query.
            ClearQueryParameters();

            return retValue;
        }
        
        public decimal GetTotalRowDiscount(string invoiceNumber)
        {
            return get_total(invoiceNumber, "row_discount");
        }

        public decimal GetTotalBillDiscount(string invoiceNumber)
        {
            return get_total(invoiceNumber, "bill_discount");
        }

        public decimal GetTotalVatAmount(string invoiceNumber)
        {
            return get_total(invoiceNumber, "vat_amount");
        }

        public decimal GetTotalNetAmountIncVat(string invoiceNumber)
        {
            return get_total(invoiceNumber, "net_amount_inc_vat");
        }

        public decimal GetTotalNetAmountExcVat(string invoiceNumber)
        {
            return get_total(invoiceNumber, "net_amount_exc_vat");
        }

        /// <summary>
        /// Next sequence number for an invoice: the highest seq_no plus 1. Example: rows numbered
        /// 1, 2 and 5 give 6. If the query returns no row, retValue stays 0 and the result is 1.
        /// For an invoice with no rows, the result depends on what UTIL_Data.ToInt32 gives for an
        /// empty maximum. Gaps are not reused here.
        /// </summary>
        public int GetNewSequenceNo(string invoiceNo)
        {
            int retValue = 0;

            ClearQueryParameters();

            SetLimit(1);
            string[] selectFields = { "max(seq_no) as last_seq_no" };

            System.Data.DataTable tempTable = GetDataTable(selectFields, "invoice_no='" + EscapeSqlText(invoiceNo) + "'");
            if (tempTable.Rows.Count > 0)
            {
                retValue = UTIL_Data.ToInt32(tempTable.Rows[0]["last_seq_no"]);
            }

            // Increments after the lookup, so the result is always one above whatever was read.
            retValue++;

            // Lifts the limit of 1 for the next query.
            ClearQueryParameters();

            return retValue;
        }
        
        /// <summary>
        /// Sums net_amount_inc_vat of detail rows joined to their invoices, under a WHERE clause
        /// and grouping supplied by the caller. Only the first result row is read, so the filter
        /// and grouping must make the wanted total come first. The date overload below filters a
        /// single day and groups by day, which gives at most one row. sqlWhere has to hold a
        /// condition already, because the status test is appended with a leading AND.
        /// </summary>
        public decimal GetSumOfNetAmountIncVat(
            string sqlWhere,
            string[] groupByFields,
            InvoiceStatus selectedInvoiceStatus)
        {
            decimal retValue = 0;

            ClearQueryParameters();

            string invoiceStatus = string.Empty;
            // Maps the status enum to its stored code. A value not listed leaves the string empty,
            // and then no status condition is added.
            switch (selectedInvoiceStatus)
            {
                case InvoiceStatus.Sold:
                    invoiceStatus = "S";
                    break;
                case InvoiceStatus.Opened:
                    invoiceStatus = "O";
                    break;
                case InvoiceStatus.Cancelled:
                    invoiceStatus = "C";
                    break;
                default :
                    invoiceStatus = string.Empty;
                    break;
            }

            // This table is a and sal_invoice is b.
            string[] joinTableNames = { "sal_invoice" };
            string[] joinTableFieldNames = { "a.invoice_no", "b.invoice_no" };
            JoinType[] joinTableTypes ={ JoinType.InnerJoin };
            string[] selectFields = { "SUM(a.net_amount_inc_vat) AS sum_of_net_amount" };

            if (invoiceStatus != string.Empty)
                sqlWhere += " AND b.invoice_status='" + invoiceStatus + "'";

            // The caller's grouping replaces whatever ClearQueryParameters left.
            GroupByFields = groupByFields;
            System.Data.DataTable tempTable = GetJoinDataTable(
                joinTableNames,
                joinTableFieldNames,
                joinTableTypes,
                selectFields,
                sqlWhere);
            if (tempTable.Rows.Count > 0)
            {
                retValue = UTIL_Data.ToDecimal(tempTable.Rows[0]["sum_of_net_amount"]);
            }

            // Clears the caller's grouping so it does not reach later queries.
            ClearQueryParameters();

            return retValue;
        }
        
        /// <summary>
        /// Daily net total for one selling date. saleQtySign picks rows with positive qty, rows
        /// with negative qty, or both for any other value. receiptTerm adds a receipt_term
        /// condition for the three listed terms and none otherwise, and a clientId of 0 or less
        /// means every client. Example: Positive and Cash append AND a.qty&gt;0 AND
        /// b.receipt_term='C'.
        /// </summary>
        public decimal GetSumOfNetAmountIncVat(int clientId,
            DateTime sellingDate,
            SignedNumber saleQtySign,
            InvoiceStatus selectedInvoiceStatus,
            ReceiptTerm receiptTerm)
        {
            string groupByField = string.Empty;
            string sqlTermAddition = string.Empty;
            string sqlWhere = string.Empty;
            
            switch (saleQtySign)
            {
                case SignedNumber.Positive:
                    sqlTermAddition = " AND a.qty>0";
                    break;
                case SignedNumber.Negative:
                    sqlTermAddition = " AND a.qty<0";
                    break;
            }

            // Each listed receipt term adds its stored code; sqlTermAddition keeps any qty
            // condition added above.
            switch (receiptTerm)
            {
                case ReceiptTerm.Cash :
                    sqlTermAddition += " AND b.receipt_term='C'";
                    break;
                case ReceiptTerm.CreditCard :
                    sqlTermAddition += " AND b.receipt_term='D'";
                    break;
                case ReceiptTerm.Credit :
                    sqlTermAddition += " AND b.receipt_term='T'";
                    break;
            }

            // date_trunc cuts selling_date to midnight, so every time on that day matches the date
            // text. The text is formatted with APP_Config.ChristianCultureInfo, so its form does
            // not depend on the current culture.
            sqlWhere = "date_trunc('day', b.selling_date)='"
                + sellingDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo) + "'";
            if (sqlTermAddition != string.Empty)
                sqlWhere += sqlTermAddition;
            // The client filter is added only for a positive id.
            if (clientId > 0)
                sqlWhere += " AND b.client_id=" + clientId.ToString();

            // Grouping by the same truncated day matches the filter, so the shared overload
            // receives one row.
            string[] groupByFields = { "date_trunc('day', b.selling_date)" };
            return GetSumOfNetAmountIncVat(
                sqlWhere,
                groupByFields,
                selectedInvoiceStatus);
        }
        
        /// <summary>
        /// Profit of sold invoices over an inclusive day range, computed as net amount excluding
        /// VAT minus cost per day in SQL and summed here. With decreaseProfitInRefund false only
        /// rows with positive qty count, so negative-quantity rows neither lower nor raise the
        /// result. With true they are included. A clientId of 0 or less applies no client filter.
        /// </summary>
        public decimal GetSumProfit(int clientId, 
            DateTime fromSellingDate,
            DateTime toSellingDate,
            bool decreaseProfitInRefund)
        {
            decimal retValue = 0;

            ClearQueryParameters();

            string[] joinTableNames = { "sal_invoice" };
            string[] joinTableFieldNames = { "a.invoice_no", "b.invoice_no" };
            JoinType[] joinTableTypes = { JoinType.InnerJoin };
            // Profit per group is the difference of the two sums, taken inside the query.
            string[] selectFields = { "(SUM(a.net_amount_exc_vat) - SUM(a.cost)) AS profit" };
            // Both bounds are formatted as midnight and compared with the day-truncated selling
            // date, so BETWEEN includes every sale on the last day.
            string sqlWhere = "b.invoice_status='S'"
                + " AND date_trunc('day', b.selling_date) BETWEEN '"
                + fromSellingDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'"
                + " AND '"
                + toSellingDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
            if (!decreaseProfitInRefund)
            {
                sqlWhere += " AND a.qty>0";
            }
            if (clientId > 0)
                sqlWhere += " AND b.client_id=" + clientId.ToString();
            // Grouping by day makes the query return one row per selling day in the range.
            string[] groupByFields = { "date_trunc('day', b.selling_date)" };
            GroupByFields = groupByFields;

            System.Data.DataTable tempTable = GetJoinDataTable(
                joinTableNames,
                joinTableFieldNames,
                joinTableTypes,
                selectFields,
                sqlWhere);
            // Adding the daily rows gives the range total; an empty result gives 0.
            for (int rowProgress = 0; rowProgress < tempTable.Rows.Count; rowProgress++)
            {
                retValue += UTIL_Data.ToDecimal(tempTable.Rows[rowProgress]["profit"]);
            }

            // Clears the day grouping before returning.
            ClearQueryParameters();

            return retValue;
        }
        
        /// <summary>
        /// Printout rows with trade names left as stored.
        /// </summary>
        public System.Data.DataTable GetReportDataFromTable(string invoiceNumber,
            Language language,
            SaleItemSort saleItemSortBy)
        {
            return GetReportDataFromTable(invoiceNumber, CharacterCasing.Normal, language, saleItemSortBy);
        }

        /// <summary>
        /// Builds the printable rows of one invoice. The query joins item, unit and lot data and
        /// computes rounded per-row figures in SQL. A first loop decides for the whole invoice
        /// whether unit prices, discounts and amounts can print without decimals. A second loop
        /// adds text columns formatted to match and marks VAT-exempt items. The inner joins drop
        /// any row whose item, unit or lot has no match.
        /// </summary>
        public System.Data.DataTable GetReportDataFromTable(string invoiceNumber,
            CharacterCasing getItemsCharacterCasting,
            Language language,
            SaleItemSort saleItemSortBy)
        {
            // Reset first so the flag reflects only this invoice.
            showVatExcemptNotice = false;

            // SaleModel supplies the invoice's VAT rate and ItemModel each item's exemption flag.
            // Both share this connection and, when in use, the transaction.
            DTO_Sal_Invoice SaleModel = new DTO_Sal_Invoice();
            SaleModel.Connection = this.Connection;
            if (useTransaction) SaleModel.SetTransaction(this.Transaction);

            DTO_Item ItemModel = new DTO_Item();
            ItemModel.Connection = this.Connection;
            if (useTransaction) ItemModel.SetTransaction(this.Transaction);

            // Aliases follow the table order: this table is a, inv_item b, inv_unit c and inv_lot
            // d, joined on the pairs listed below in turn.
            string[] joinTableNames = { "inv_item", "inv_unit", "inv_lot" };
            string[] joinTableFieldNames = {
                "a.item_code",
                "b.item_code",
                "a.unit_id",
                "c.unit_id",
                "a.lot_no",
                "d.lot_no"
            };
            JoinType[] joinTableTypes = {
                JoinType.InnerJoin,
                JoinType.InnerJoin,
                JoinType.InnerJoin
            };

            // For Upper the name is upper-cased in SQL and aliased back to trade_name, so the
            // column name is the same in both cases.
            string tradeNameFieldText = getItemsCharacterCasting == CharacterCasing.Upper
                ? "upper(b.trade_name) as trade_name"
                : "b.trade_name";

            // Besides every column of the row, the list adds trade name, lot data, and the unit
            // description under both unit_desc and unit_of_measure. It also adds figures rounded
            // to CurrencyDecimalShow places. Example with qty 2, net_amount_exc_vat 180,
            // bill_discount 10 and row_discount 10: gross_unit_price_exc_vat is (180+10+10)/2 =
            // 100, row_discount_unit_price_exc_vat is (180+10)/2 = 95, and
            // row_discount_amount_exc_vat is 190.
            string[] selectFields = {
                "a.*",
                tradeNameFieldText,
                "d.mfg_lot_no",
                "d.lot_expire_date",
                (language == Language.English ? "c.unit_desc_en" : "c.unit_desc_local") + " AS unit_desc",
                (language == Language.English ? "c.unit_desc_en" : "c.unit_desc_local") + " AS unit_of_measure",
                "round(a.gross_amount - a.row_discount, " + APP_Config.CurrencyDecimalShow.ToString() + ") AS row_discount_gross_amount",
                "round((a.net_amount_exc_vat + a.bill_discount + a.row_discount)/a.qty, " + APP_Config.CurrencyDecimalShow.ToString() + ") AS gross_unit_price_exc_vat",
                "round((a.net_amount_exc_vat + a.bill_discount)/a.qty, " + APP_Config.CurrencyDecimalShow.ToString() + ") AS row_discount_unit_price_exc_vat",
                "round(a.net_amount_exc_vat + a.bill_discount, " + APP_Config.CurrencyDecimalShow.ToString() + ") AS row_discount_amount_exc_vat",
                "(a.gross_amount-a.row_discount) AS row_discount_amount_inc_vat",
                "(a.net_amount_exc_vat-a.cost) AS profit",
                "'(' || CASE WHEN (a.qty-floor(a.qty))=0 THEN trunc(a.qty) ELSE a.qty END || ' ' || "
                    + (language == Language.English ? "c.unit_desc_en" : "c.unit_desc_local")
                    + " || ' x ' || round(a.gross_unit_price,"
                    + APP_Config.CurrencyDecimalShow.ToString()
                    + ") || ')' || CASE WHEN a.row_discount<>0 THEN ' - ' || round(a.row_discount,"
                    + APP_Config.CurrencyDecimalShow.ToString()
                    + ") ELSE '' END AS line2_text1" };

            string sqlWhere = "a.invoice_no='" + EscapeSqlText(invoiceNumber) + "'";

            // The array is passed as the last argument of GetJoinDataTable, the position
            // GetFirstExpireDate uses for sort fields. Item code and trade name orders use seq_no
            // as a tie-breaker. A SaleItemSort value not listed leaves the array null.
            string[] addSqlWhere = null;
            switch (saleItemSortBy)
            {
                case SaleItemSort.NoSort:
                    {
                        string[] addSqlByFields = { "a.invoice_detail_id" };
                        addSqlWhere = addSqlByFields;
                        break;
                    }
                case SaleItemSort.BySequenceNumber:
                    {
                        string[] addSqlByFields = { "a.seq_no" };
                        addSqlWhere = addSqlByFields;
                        break;
                    }
                case SaleItemSort.ByItemCode:
                    {
                        string[] addSqlByFields = { "a.item_code", "a.seq_no" };
                        addSqlWhere = addSqlByFields;
                        break;
                    }
                case SaleItemSort.ByTradeName:
                    {
                        string[] addSqlByFields = { "b.trade_name", "a.seq_no" };
                        addSqlWhere = addSqlByFields;
                        break;
                    }
            }

            System.Data.DataTable retTable = GetJoinDataTable(
                joinTableNames,
                joinTableFieldNames,
                joinTableTypes,
                selectFields,
                sqlWhere,
                addSqlWhere);
            // Invoice-wide format flags: one row with a fractional part switches that figure to
            // decimals for every row, so a column prints the same way throughout. Example: unit
            // prices 12 and 15.50 make all unit prices print with CurrencyDecimalShow places.
            // Negative values are handled too, since Math.Floor(-2.5) is -3, which is below -2.5.
            bool CanShowUnitPriceAsInteger = true;
            bool CanShowDiscountRateAsInteger = true;
            bool CanShowRowDiscountAmountAsInteger = true;

            for (int rowProgress = 0; rowProgress < retTable.Rows.Count; rowProgress++)
            {
                decimal qty = UTIL_Data.ToDecimal(retTable.Rows[rowProgress]["qty"]);
                decimal grossUnitPrice = UTIL_Data.ToDecimal(retTable.Rows[rowProgress]["gross_unit_price_exc_vat"]);
                decimal grossRowDiscount = UTIL_Data.ToDecimal(retTable.Rows[rowProgress]["row_discount"]);
                decimal grossAmount = UTIL_Data.ToDecimal(retTable.Rows[rowProgress]["row_discount_amount_exc_vat"]);

                if (grossUnitPrice > Math.Floor(grossUnitPrice)) CanShowUnitPriceAsInteger = false;
                // The discount flag is computed from the row_discount amount.
                if (grossRowDiscount > Math.Floor(grossRowDiscount)) CanShowDiscountRateAsInteger = false;
                if (grossAmount > Math.Floor(grossAmount)) CanShowRowDiscountAmountAsInteger = false;
            }

            // Text columns are added only when there are rows, so an empty invoice returns the
            // plain query result without them.
            if (retTable.Rows.Count > 0)
            {
                retTable.Columns.Add("qty_text");
                retTable.Columns.Add("gross_unit_price_text");
                retTable.Columns.Add("row_discount_gross_amount_text");
                retTable.Columns.Add("gross_unit_price_exc_vat_text");
                retTable.Columns.Add("row_discount_text");
                retTable.Columns.Add("row_discount_amount_exc_vat_text");
                retTable.Columns.Add("net_amount_exc_vat_text");
                // The VAT rate is read once for the invoice, outside the row loop.
                decimal retVatRate = SaleModel.GetVatRate(invoiceNumber);

                for (int rowProgress = 0; rowProgress < retTable.Rows.Count; rowProgress++)
                {
                    // One IsVatExcempt lookup per row, by item code.
                    bool RowItemVatExempt = ItemModel.IsVatExcempt(retTable.Rows[rowProgress]["item_code"].ToString());

                    decimal qty = UTIL_Data.ToDecimal(retTable.Rows[rowProgress]["qty"]);
                    // The printed gross unit price comes from the stored gross_unit_price column,
                    // not from the computed excluding-VAT figure checked by the flags.
                    decimal grossUnitPrice = UTIL_Data.ToDecimal(retTable.Rows[rowProgress]["gross_unit_price"]);
                    decimal retRowDiscountGrossAmount = UTIL_Data.ToDecimal(retTable.Rows[rowProgress]["row_discount_gross_amount"]);
                    decimal retGrossUnitPrice = UTIL_Data.ToDecimal(retTable.Rows[rowProgress]["gross_unit_price_exc_vat"]);
                    decimal retRowDiscount = UTIL_Data.ToDecimal(retTable.Rows[rowProgress]["row_discount"]);
                    decimal retRowDiscountAmount = UTIL_Data.ToDecimal(retTable.Rows[rowProgress]["row_discount_amount_exc_vat"]);

                    // Quantity and gross price texts do not depend on the flags. Quantity always
                    // uses APP_Config.QtyDecimal places and the gross figures CurrencyDecimalShow
                    // places.
                    string qtyText = UTIL_Data.ToProperText(qty, APP_Config.QtyDecimal, true);
                    string grossUnitPriceText = UTIL_Data.ToProperText(grossUnitPrice, APP_Config.CurrencyDecimalShow, true, true);
                    string rowDiscountGrossAmountText = UTIL_Data.ToProperText(retRowDiscountGrossAmount, APP_Config.CurrencyDecimalShow, true, true);
                    // Prints the excluding-VAT unit price without decimals only when no row of the
                    // invoice had a fraction.
                    string retGrossUnitPriceText = CanShowUnitPriceAsInteger
                            ? UTIL_Data.ToProperText(retGrossUnitPrice, 0, true)
                            : UTIL_Data.ToProperText(retGrossUnitPrice, APP_Config.CurrencyDecimalShow, true, true);
                    // A zero row discount leaves the text empty instead of printing 0.
                    string rowDiscountText = string.Empty;
                    if (retRowDiscount != 0)
                        rowDiscountText = CanShowDiscountRateAsInteger
                            ? UTIL_Data.ToProperText(retRowDiscount, 0, true, true)
                            : UTIL_Data.ToProperText(retRowDiscount, APP_Config.CurrencyDecimalShow, true, true);
                    string rowDiscountAmountText = CanShowRowDiscountAmountAsInteger
                            ? UTIL_Data.ToProperText(retRowDiscountAmount, 0, true, true)
                            : UTIL_Data.ToProperText(retRowDiscountAmount, APP_Config.CurrencyDecimalShow, true, true);

                    // The asterisk appears only when the invoice charges VAT at all; on a
                    // zero-rate invoice exempt items are not marked.
                    if (retVatRate > 0 && RowItemVatExempt)
                    {
                        rowDiscountGrossAmountText = "*" + rowDiscountGrossAmountText;
                        showVatExcemptNotice = true;
                    }

                    // The formatted texts go into the columns added above, row by row.
                    retTable.Rows[rowProgress]["qty_text"] = qtyText;
                    retTable.Rows[rowProgress]["gross_unit_price_text"] = grossUnitPriceText;
                    retTable.Rows[rowProgress]["row_discount_gross_amount_text"] = rowDiscountGrossAmountText;
                    retTable.Rows[rowProgress]["gross_unit_price_exc_vat_text"] = retGrossUnitPriceText;
                    retTable.Rows[rowProgress]["row_discount_text"] = rowDiscountText;
                    retTable.Rows[rowProgress]["row_discount_amount_exc_vat_text"] = rowDiscountAmountText;
                }
            }

            return retTable;
        }

        /// <summary>
        /// Invoice printout with rows merged. Rows that share item, trade name, unit, unit
        /// description and gross unit price become one line with summed quantities and amounts.
        /// Example: rows of 2 and 3 BOX at gross price 50 print as one line of 5, while the same
        /// item at 50 and at 45 stays on two lines. The flags and text columns follow the per-row
        /// version, except that quantity also gets a flag.
        /// </summary>
        public System.Data.DataTable GetReportDataFromTable_GroupRow(string invoiceNumber,
            CharacterCasing getItemsCharacterCasting,
            Language language,
            SaleItemSort saleItemSortBy)
        {
            // Reset first so the flag reflects only this invoice.
            showVatExcemptNotice = false;

            DTO_Sal_Invoice SaleModel = new DTO_Sal_Invoice();
            SaleModel.Connection = this.Connection;
            if (useTransaction) SaleModel.SetTransaction(this.Transaction);

            DTO_Item ItemModel = new DTO_Item();
            ItemModel.Connection = this.Connection;
            if (useTransaction) ItemModel.SetTransaction(this.Transaction);

            // Lot data is neither joined nor selected here. Aliases are this table a, inv_item b
            // and inv_unit c.
            string[] joinTableNames = { "inv_item", "inv_unit" };
            string[] joinTableFieldNames = {
                "a.item_code",
                "b.item_code",
                "a.unit_id",
                "c.unit_id"
            };
            JoinType[] joinTableTypes = {
                JoinType.InnerJoin,
                JoinType.InnerJoin
            };
            string tradeNameFieldText = getItemsCharacterCasting == CharacterCasing.Upper
                ? "upper(b.trade_name) as trade_name"
                : "b.trade_name";
            // line2_text1 builds text such as (5 BOX x 50.00) - 10.00 from the summed quantity,
            // the group's gross_unit_price and the summed discount, rounded to CurrencyDecimalShow
            // places (2 here). A whole quantity goes through trunc, so 5.000 shows as 5, and a
            // zero discount adds nothing after the bracket. row_discount_amount_inc_vat here adds
            // bill_discount to net_amount_inc_vat, whereas the per-row version uses gross_amount
            // minus row_discount.
            string[] selectFields = {
                "a.item_code",
                tradeNameFieldText,
                "SUM(a.qty) AS qty",
                (language == Language.English ? "c.unit_desc_en" : "c.unit_desc_local") + " AS unit_of_measure",
                "a.gross_unit_price",
                "round(SUM(a.gross_amount) - SUM(a.row_discount), " + APP_Config.CurrencyDecimalShow.ToString() + ") AS row_discount_gross_amount",
                "round((SUM(a.net_amount_exc_vat) + SUM(a.bill_discount) + SUM(a.row_discount))/SUM(a.qty), " + APP_Config.CurrencyDecimalShow.ToString() + ") AS gross_unit_price_exc_vat",
                "round(SUM(a.net_amount_exc_vat) + SUM(a.bill_discount), " + APP_Config.CurrencyDecimalShow.ToString() + ") AS row_discount_amount_exc_vat",
                "round(SUM(a.net_amount_inc_vat) + SUM(a.bill_discount), " + APP_Config.CurrencyDecimalShow.ToString() + ") AS row_discount_amount_inc_vat",
                "round(SUM(a.row_discount), " + APP_Config.CurrencyDecimalShow.ToString() + ") AS row_discount",
                "(SUM(a.net_amount_exc_vat)-SUM(a.cost)) AS profit",
                "'(' || CASE WHEN (SUM(a.qty)-floor(SUM(a.qty)))=0 THEN trunc(SUM(a.qty)) ELSE SUM(a.qty) END || ' ' || "
                    + (language == Language.English ? "c.unit_desc_en" : "c.unit_desc_local")
                    + " || ' x ' || round(a.gross_unit_price,"
                    + APP_Config.CurrencyDecimalShow.ToString()
                    + ") || ')' || CASE WHEN SUM(a.row_discount)<>0 THEN ' - ' || round(SUM(a.row_discount),"
                    + APP_Config.CurrencyDecimalShow.ToString()
                    + ") ELSE '' END AS line2_text1" };

            string sqlWhere = "a.invoice_no='" + EscapeSqlText(invoiceNumber) + "'";

            string[] addSqlWhere = null;
            // Only the item code and trade name orders apply here. Every other value, NoSort and
            // BySequenceNumber included, gets an empty list, since seq_no is not part of the
            // grouped output.
            switch (saleItemSortBy)
            {
                case SaleItemSort.ByItemCode:
                    {
                        string[] addSqlByFields = { "a.item_code",
                            (language == Language.English ? "c.unit_desc_en" : "c.unit_desc_local") };
                        addSqlWhere = addSqlByFields;
                        break;
                    }
                case SaleItemSort.ByTradeName:
                    {
                        string[] addSqlByFields = { "b.trade_name",
                            (language == Language.English ? "c.unit_desc_en" : "c.unit_desc_local") };
                        addSqlWhere = addSqlByFields;
                        break;
                    }
                default :
                    {
                        string[] addSqlByFields = { };
                        addSqlWhere = addSqlByFields;
                        break;
                    }
            }

            // Every select expression outside an aggregate appears here. gross_unit_price is
            // included, so different prices of one item and unit stay on separate lines. The unit
            // description follows the same language choice as the select list.
            string[] groupByFields = { "a.item_code", "b.trade_name", "a.unit_id", 
                (language == Language.English ? "c.unit_desc_en" : "c.unit_desc_local"), "a.gross_unit_price" };
            GroupByFields = groupByFields;

            System.Data.DataTable retTable = GetJoinDataTable(
                joinTableNames,
                joinTableFieldNames,
                joinTableTypes,
                selectFields,
                sqlWhere,
                addSqlWhere);
            // Quantity has a flag here as well: one fractional summed quantity makes every
            // quantity print with QtyDecimal places.
            bool CanShowQtyAsInteger = true;
            bool CanShowUnitPriceAsInteger = true;
            bool CanShowDiscountRateAsInteger = true;
            bool CanShowRowDiscountAmountAsInteger = true;

            for (int rowProgress = 0; rowProgress < retTable.Rows.Count; rowProgress++)
            {
                decimal qty = UTIL_Data.ToDecimal(retTable.Rows[rowProgress]["qty"]);
                decimal grossUnitPrice = UTIL_Data.ToDecimal(retTable.Rows[rowProgress]["gross_unit_price_exc_vat"]);
                decimal grossRowDiscount = UTIL_Data.ToDecimal(retTable.Rows[rowProgress]["row_discount"]);
                decimal grossAmount = UTIL_Data.ToDecimal(retTable.Rows[rowProgress]["row_discount_amount_exc_vat"]);

                if (qty > Math.Floor(qty)) CanShowQtyAsInteger = false;
                if (grossUnitPrice > Math.Floor(grossUnitPrice)) CanShowUnitPriceAsInteger = false;
                if (grossRowDiscount > Math.Floor(grossRowDiscount)) CanShowDiscountRateAsInteger = false;
                if (grossAmount > Math.Floor(grossAmount)) CanShowRowDiscountAmountAsInteger = false;
            }

            if (retTable.Rows.Count > 0)
            {
                retTable.Columns.Add("qty_text");
                retTable.Columns.Add("gross_unit_price_text");
                retTable.Columns.Add("row_discount_gross_amount_text");
                retTable.Columns.Add("gross_unit_price_exc_vat_text");
                retTable.Columns.Add("row_discount_text");
                retTable.Columns.Add("row_discount_amount_exc_vat_text");
                retTable.Columns.Add("net_amount_exc_vat_text");
                // The VAT rate is read once for the invoice, outside the row loop.
                decimal retVatRate = SaleModel.GetVatRate(invoiceNumber);

                for (int rowProgress = 0; rowProgress < retTable.Rows.Count; rowProgress++)
                {
                    bool RowItemVatExempt = ItemModel.IsVatExcempt(retTable.Rows[rowProgress]["item_code"].ToString());

                    decimal qty = UTIL_Data.ToDecimal(retTable.Rows[rowProgress]["qty"]);
                    decimal grossUnitPrice = UTIL_Data.ToDecimal(retTable.Rows[rowProgress]["gross_unit_price"]);
                    decimal retRowDiscountGrossAmount = UTIL_Data.ToDecimal(retTable.Rows[rowProgress]["row_discount_gross_amount"]);
                    decimal retGrossUnitPrice = UTIL_Data.ToDecimal(retTable.Rows[rowProgress]["gross_unit_price_exc_vat"]);
                    decimal retRowDiscount = UTIL_Data.ToDecimal(retTable.Rows[rowProgress]["row_discount"]);
                    decimal retRowDiscountAmount = UTIL_Data.ToDecimal(retTable.Rows[rowProgress]["row_discount_amount_exc_vat"]);

                    // With the flag set, quantities print with zero decimal places.
                    string qtyText = CanShowQtyAsInteger
                            ? UTIL_Data.ToProperText(qty, 0, true)
                            : UTIL_Data.ToProperText(qty, APP_Config.QtyDecimal, true, true);
                    string grossUnitPriceText = UTIL_Data.ToProperText(grossUnitPrice, APP_Config.CurrencyDecimalShow, true, true);
                    string rowDiscountGrossAmountText = UTIL_Data.ToProperText(retRowDiscountGrossAmount, APP_Config.CurrencyDecimalShow, true, true);
                    string retGrossUnitPriceText = CanShowUnitPriceAsInteger
                            ? UTIL_Data.ToProperText(retGrossUnitPrice, 0, true, true)
                            : UTIL_Data.ToProperText(retGrossUnitPrice, APP_Config.CurrencyDecimalShow, true, true);
                    string rowDiscountText = string.Empty;
                    if (retRowDiscount != 0)
                        rowDiscountText = CanShowDiscountRateAsInteger
                            ? UTIL_Data.ToProperText(retRowDiscount, 0, true, true)
                            : UTIL_Data.ToProperText(retRowDiscount, APP_Config.CurrencyDecimalShow, true, true);
                    string rowDiscountAmountText = CanShowRowDiscountAmountAsInteger
                            ? UTIL_Data.ToProperText(retRowDiscountAmount, 0, true, true)
                            : UTIL_Data.ToProperText(retRowDiscountAmount, APP_Config.CurrencyDecimalShow, true, true);

                    // The asterisk appears only when the invoice's VAT rate is above zero and the
                    // item is exempt.
                    if (retVatRate > 0 && RowItemVatExempt)
                    {
                        rowDiscountGrossAmountText = "*" + rowDiscountGrossAmountText;
                        showVatExcemptNotice = true;
                    }

                    retTable.Rows[rowProgress]["qty_text"] = qtyText;
                    retTable.Rows[rowProgress]["gross_unit_price_text"] = grossUnitPriceText;
                    retTable.Rows[rowProgress]["row_discount_gross_amount_text"] = rowDiscountGrossAmountText;
                    retTable.Rows[rowProgress]["gross_unit_price_exc_vat_text"] = retGrossUnitPriceText;
                    retTable.Rows[rowProgress]["row_discount_text"] = rowDiscountText;
                    retTable.Rows[rowProgress]["row_discount_amount_exc_vat_text"] = rowDiscountAmountText;
                }
            }

            return retTable;
        }

        /// <summary>
        /// Sales detail listing for sold invoices (status S) over a selling date range, joined with
        /// invoice, item, unit and customer data. When sqlWhereAddition is not empty it is ANDed in
        /// as given. The result is ordered by trade name or item code. The inner joins drop rows
        /// whose invoice, item, unit or customer has no match. The unit description is always the
        /// local one, and no text columns are added.
        /// </summary>
        public System.Data.DataTable GetReportDataFromTable(DateTime fromSellingDateTime, DateTime toSellingDateTime,
            string sqlWhereAddition, OrderBy orderBy, bool dateTrunc)
        {
            // Aliases are this table a, sal_invoice b, inv_item c, inv_unit d and sal_customer e.
            // The customer join starts from b.customer_id on the invoice header.
            string[] joinTableNames = { 
                "sal_invoice", "inv_item", "inv_unit", "sal_customer"
            };
            string[] joinTableFieldNames = {
                "a.invoice_no", "b.invoice_no",
                "a.item_code", "c.item_code",
                "a.unit_id", "d.unit_id",
                "b.customer_id", "e.customer_id",
            };
            JoinType[] joinTableTypes = {
                JoinType.InnerJoin,
                JoinType.InnerJoin,
                JoinType.InnerJoin,
                JoinType.InnerJoin
            };
            // line2_text1 here uses gross_unit_price and row_discount without rounding, so they
            // print with whatever scale the database returns.
            string[] selectFields = {
                "a.*",
                "c.item_type",
                "c.trade_name",
                "d.unit_desc_local AS unit_desc",
                "(a.gross_amount-a.row_discount) AS row_discount_amount_inc_vat",
                "(a.net_amount_exc_vat-a.cost) AS profit",
                "'(' || CASE WHEN (a.qty-floor(a.qty))=0 THEN trunc(a.qty) ELSE a.qty END || ' ' || d.unit_desc_local || ' x ' || a.gross_unit_price || ')' || CASE WHEN a.row_discount<>0 THEN ' - ' || a.row_discount ELSE '' END AS line2_text1"
            };

            string sqlWhere = string.Empty;
            // With dateTrunc both bounds are set to midnight and compared with the day-truncated
            // selling date, which covers whole days. Without it the exact times of both arguments
            // are used, so a 'to' value at noon leaves out that afternoon's sales.
            if (dateTrunc)
            {
                sqlWhere = "date_trunc('day', b.selling_date) BETWEEN '"
                    + fromSellingDateTime.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
                sqlWhere += " AND '"
                    + toSellingDateTime.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
            }
            else
            {
                sqlWhere = "b.selling_date BETWEEN '"
                    + fromSellingDateTime.ToString("yyyy-MM-dd HH:mm:ss", APP_Config.ChristianCultureInfo) + "'";
                sqlWhere += " AND '"
                    + toSellingDateTime.ToString("yyyy-MM-dd HH:mm:ss", APP_Config.ChristianCultureInfo) + "'";
            }
            // The status condition is always added, whatever the caller's addition holds.
            sqlWhere += " AND b.invoice_status='S'";
            if (sqlWhereAddition != string.Empty)
            {
                sqlWhere += " AND " + sqlWhereAddition;
            }

            // Any OrderBy other than TradeName sorts by item code.
            string[] addSqlWhere = { orderBy == OrderBy.TradeName ? "c.trade_name" : "a.item_code" };

            return GetJoinDataTable(
                joinTableNames,
                joinTableFieldNames,
                joinTableTypes,
                selectFields,
                sqlWhere,
                addSqlWhere);
        }

        /// <summary>
        /// Same listing ordered by item code.
        /// </summary>
        public System.Data.DataTable GetReportDataFromTable(DateTime fromSellingDateTime, DateTime toSellingDateTime,
            string sqlWhereAddition, bool dateTrunc)
        {
            return GetReportDataFromTable(fromSellingDateTime, toSellingDateTime, sqlWhereAddition, OrderBy.ItemCode, dateTrunc);
        }

        public System.Data.DataTable GetReportDataFromTable(DateTime fromSellingDateTime, DateTime toSellingDateTime, 
            NumberFilter qtySignFilter, bool dateTrunc)
        {
            // Sign filter only, with no extra condition.
            return GetReportDataFromTable(fromSellingDateTime, toSellingDateTime, qtySignFilter, string.Empty, dateTrunc);
        }

        /// <summary>
        /// Turns the sign filter into qty&gt;0 or qty&lt;0, or into nothing for any other value,
        /// and ANDs any extra condition after it. Example: PositiveOnly with b.customer_id IN
        /// ('C1') gives qty&gt;0 AND b.customer_id IN ('C1').
        /// </summary>
        public System.Data.DataTable GetReportDataFromTable(DateTime fromSellingDateTime, DateTime toSellingDateTime, 
            NumberFilter qtySignFilter, string sqlWhereAddition, bool dateTrunc)
        {
            string whereToFilterBySign = string.Empty;

            if (qtySignFilter == NumberFilter.PositiveOnly)
                whereToFilterBySign = "qty>0";
            else if (qtySignFilter == NumberFilter.NegativeOnly)
                whereToFilterBySign = "qty<0";
            
            if (sqlWhereAddition != string.Empty)
            {
                // " AND " is inserted only when a sign condition came first, so an extra condition
                // alone is passed on unchanged.
                whereToFilterBySign += (whereToFilterBySign != string.Empty ? " AND " : "") + sqlWhereAddition;
            }
            
            return GetReportDataFromTable(fromSellingDateTime, toSellingDateTime, 
                whereToFilterBySign, dateTrunc);
        }
        
        /// <summary>
        /// Narrows the listing to an item range on either item code or trade name. itemFilterBy is
        /// compared case-insensitively with ITEMCODE, and any other text filters by trade name.
        /// Each bound is optional: a from value alone gives &gt;=, a to value alone gives &lt;=,
        /// and both are joined with AND. Example: ITEMCODE from A100 to A199 gives
        /// a.item_code&gt;='A100' AND a.item_code&lt;='A199'.
        /// </summary>
        public System.Data.DataTable GetReportDataFromTable(DateTime fromOrderDateTime, DateTime toOrderDateTime,
            string fromItem, string toItem, OrderBy orderBy, string itemFilterBy, bool dateTrunc)
        {
            string fieldName = itemFilterBy.ToUpper();
            string whereToFilterByItems = string.Empty;

            if (fromItem != string.Empty)
            {
                // Trade names are written as PostgreSQL E'' strings, in which backslash is an
                // escape character, so backslashes are doubled before quotes are. Item codes use a
                // plain literal with only quotes doubled.
                whereToFilterByItems += (fieldName == "ITEMCODE" ? "a.item_code>='" : "c.trade_name>=E'")
                    + (fieldName == "ITEMCODE" ? fromItem : fromItem.Replace("\\", "\\\\")).Replace("'", "''") + "'";
            }

            if (toItem != string.Empty)
            {
                // The AND is added only when a from condition is already present.
                if (whereToFilterByItems != string.Empty) whereToFilterByItems += " AND ";
                whereToFilterByItems += (fieldName == "ITEMCODE" ? "a.item_code<='" : "c.trade_name<=E'")
                    + (fieldName == "ITEMCODE" ? toItem : toItem.Replace("\\", "\\\\")).Replace("'", "''") + "'";
            }

            // The range text becomes the extra condition of the main listing.
            return GetReportDataFromTable(fromOrderDateTime, toOrderDateTime, 
                whereToFilterByItems, orderBy, dateTrunc);
        }

        /// <summary>
        /// Limits the listing to invoices of the given customers with b.customer_id IN (...), each
        /// id quoted and passed through EscapeSqlText. Example: ids C1 and C2 give b.customer_id IN
        /// ('C1','C2'). An empty array adds no customer condition, so every customer is listed.
        /// </summary>
        public System.Data.DataTable GetReportDataFromTableByCustomers(DateTime fromSellingDateTime, DateTime toSellingDateTime,
            NumberFilter qtySignFilter, string[] selectedCustomersId, bool dateTrunc)
        {
            string sqlListedCustomers = string.Empty;
            
            if (selectedCustomersId.Length > 0)
            {
                foreach (string CustomerId in selectedCustomersId)
                {
                    // A comma goes before each id after the first.
                    if (sqlListedCustomers != string.Empty && CustomerId != string.Empty)
                        sqlListedCustomers += ",";

                    sqlListedCustomers += "'" + EscapeSqlText(CustomerId) + "'";
                }

                sqlListedCustomers = "b.customer_id IN (" + sqlListedCustomers + ")";
            }

            // The customer list becomes the extra condition next to the sign filter.
            return GetReportDataFromTable(fromSellingDateTime, toSellingDateTime, qtySignFilter, sqlListedCustomers, dateTrunc);
        }
        
        /// <summary>
        /// Same pattern on e.customer_type, the type of the invoice's customer in sal_customer.
        /// </summary>
        public System.Data.DataTable GetReportDataFromTableByCustomerTypes(DateTime fromSellingDateTime, DateTime toSellingDateTime,
            NumberFilter qtySignFilter, string[] selectedCustomerTypesId, bool dateTrunc)
        {
            string sqlListedCustomerTypes = string.Empty;

            if (selectedCustomerTypesId.Length > 0)
            {
                foreach (string CustomerTypeId in selectedCustomerTypesId)
                {
                    if (sqlListedCustomerTypes != string.Empty && CustomerTypeId != string.Empty)
                        sqlListedCustomerTypes += ",";

                    sqlListedCustomerTypes += "'" + EscapeSqlText(CustomerTypeId) + "'";
                }

                sqlListedCustomerTypes = "e.customer_type IN (" + sqlListedCustomerTypes + ")";
            }

            return GetReportDataFromTable(fromSellingDateTime, toSellingDateTime, qtySignFilter, sqlListedCustomerTypes, dateTrunc);
        }

        /// <summary>
        /// Same pattern on c.item_type from inv_item.
        /// </summary>
        public System.Data.DataTable GetReportDataFromTableByItemTypes(DateTime fromSellingDateTime, DateTime toSellingDateTime,
            NumberFilter qtySignFilter, string[] selectedItemTypesId, bool dateTrunc)
        {
            string sqlListedItemTypes = string.Empty;

            if (selectedItemTypesId.Length > 0)
            {
                foreach (string ItemTypesId in selectedItemTypesId)
                {
                    if (sqlListedItemTypes != string.Empty && ItemTypesId != string.Empty)
                        sqlListedItemTypes += ",";

                    sqlListedItemTypes += "'" + EscapeSqlText(ItemTypesId) + "'";
                }

                sqlListedItemTypes = "c.item_type IN (" + sqlListedItemTypes + ")";
            }

            return GetReportDataFromTable(fromSellingDateTime, toSellingDateTime, qtySignFilter, sqlListedItemTypes, dateTrunc);
        }
        
        /// <summary>
        /// Same pattern on b.user_id from the invoice header.
        /// </summary>
        public System.Data.DataTable GetReportDataFromTableByUsers(DateTime fromSellingDateTime, DateTime toSellingDateTime,
            NumberFilter qtySignFilter, string[] selectedUsersId, bool dateTrunc)
        {
            string sqlListedUsers = string.Empty;
            
            if (selectedUsersId.Length > 0)
            {
                foreach (string UsersId in selectedUsersId)
                {
                    if (sqlListedUsers != string.Empty && UsersId != string.Empty)
                        sqlListedUsers += ",";

                    sqlListedUsers += "'" + EscapeSqlText(UsersId) + "'";
                }

                sqlListedUsers = "b.user_id IN (" + sqlListedUsers + ")";
            }

            return GetReportDataFromTable(fromSellingDateTime, toSellingDateTime, qtySignFilter, sqlListedUsers, dateTrunc);
        }
        
        /// <summary>
        /// Totals for sold invoices per item type and per day, week or month of the selling date,
        /// over an inclusive day range and optionally a set of item types. Each row carries a
        /// display label, sell_date_range, and a key, sort_date_range, whose text order matches
        /// date order. The query itself does not sort, so a caller can order by the key.
        /// </summary>
        public System.Data.DataTable GetReportDataSummaryByItemTypes(DateTime fromSellingDate, DateTime toSellingDate,
            DateRangeType dateRangeType, string[] selectedItemTypes)
        {
            System.Data.DataTable tempReportTable = new System.Data.DataTable();

            ClearQueryParameters();

            string sellingDateRange = string.Empty;
            string sortByDateRange = string.Empty;
            
            switch (dateRangeType)
            {
                // Daily label DD/MM/YYYY, with the key in YYYY-MM-DD form.
                case DateRangeType.Daily :
                    sellingDateRange = "to_char(b.selling_date, 'DD/MM/YYYY') AS sell_date_range";
                    sortByDateRange = "to_char(b.selling_date, 'YYYY-MM-DD') AS sort_date_range";
                    break;
                // Weekly label runs from day and month of the truncated week start to six days
                // later. PostgreSQL date_trunc('week') starts weeks on Monday. The key uses full
                // YYYY-MM-DD dates for both ends.
                case DateRangeType.Weekly :
                    sellingDateRange = "(to_char(date_trunc('week', b.selling_date), 'DD/MM') || ' - ' || to_char(date (date_trunc('week', b.selling_date)) + integer '6', 'DD/MM')) AS sell_date_range";
                    sortByDateRange = "(to_char(date_trunc('week', b.selling_date), 'YYYY-MM-DD') || ' - ' || to_char(date (date_trunc('week', b.selling_date)) + integer '6', 'YYYY-MM-DD')) AS sort_date_range";
                    break;
                // Monthly label is the abbreviated month name and year. The YYYY-MM key keeps
                // chronological text order, which a month name would not.
                case DateRangeType.Monthly :
                    sellingDateRange = "(to_char(date_trunc('month', b.selling_date), 'Mon-YYYY')) AS sell_date_range";
                    sortByDateRange = "(to_char(date_trunc('month', b.selling_date), 'YYYY-MM')) AS sort_date_range";
                    break;
            }

            // This table is a, sal_invoice b and inv_item c.
            string[] joinTableNames = { "sal_invoice", "inv_item" };

            string[] joinTableFieldNames = {
                "a.invoice_no",
                "b.invoice_no",
                "a.item_code",
                "c.item_code"
            };

            JoinType[] joinTableTypes = {
                JoinType.InnerJoin,
                JoinType.InnerJoin
            };

            // Sums per group. tt_discount joins row and bill discounts, and tt_profit is net
            // excluding VAT minus cost.
            string[] selectFields = {
                "c.item_type",
                sellingDateRange,
                sortByDateRange,
                "SUM(a.cost) AS tt_cost",
                "SUM(a.gross_amount) AS tt_gross_amount",
                "(SUM(a.row_discount) + SUM(a.bill_discount)) AS tt_discount",
                "SUM(a.net_amount_inc_vat) AS tt_net_amount_inc_vat",
                "SUM(a.vat_amount) AS tt_vat_amount",
                "SUM(a.net_amount_exc_vat) AS tt_net_amount_exc_vat",
                "(SUM(a.net_amount_exc_vat) - SUM(a.cost)) AS tt_profit"
            };

            // Both bounds at midnight against the truncated date include both end days.
            string sqlWhere = "date_trunc('day', b.selling_date)>='" + fromSellingDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
            sqlWhere += " AND date_trunc('day', b.selling_date)<='" + toSellingDate.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
            sqlWhere += " AND b.invoice_status='S'";

            string sqlListedItemTypes = string.Empty;
            // An empty array adds no item type condition, so every type is reported.
            if (selectedItemTypes.Length > 0)
            {
                foreach (string ItemTypeId in selectedItemTypes)
                {
                    if (sqlListedItemTypes != string.Empty && ItemTypeId != string.Empty)
                        sqlListedItemTypes += ",";

                    sqlListedItemTypes += "'" + EscapeSqlText(ItemTypeId) + "'";
                }

                sqlListedItemTypes = "c.item_type IN (" + sqlListedItemTypes + ")";

                sqlWhere += " AND " + sqlListedItemTypes;
            }

            // Grouping uses the select aliases of the date expressions, which PostgreSQL accepts
            // in GROUP BY.
            string[] groupByFields = { "c.item_type", "sell_date_range", "sort_date_range" };
            GroupByFields = groupByFields;

            tempReportTable = GetJoinDataTable(
                joinTableNames,
                joinTableFieldNames,
                joinTableTypes,
                selectFields,
                sqlWhere);

            return tempReportTable;
        }

        /// <summary>
        /// Per day, item, lot and unit quantities of items whose med_type_id is 02 or 03, with
        /// sales counted positive and goods returns negative. Returned rows take the selling date
        /// of the invoice they refer to, so a return offsets the sale on that day rather than on
        /// the day of the return. The trade name is then put into one of two columns by
        /// med_type_id, and date and quantity texts are added.
        /// </summary>
        public System.Data.DataTable GetSaleKy7ReportDataTable(DateTime fromDate, DateTime toDate)
        {
            System.Data.DataTable reportTable = new System.Data.DataTable();
            ClearQueryParameters();

            // UNION ALL keeps identical rows in the combined set before sum(a.qty) runs.
            string sqlCommand = "SELECT a.item_code, b.trade_name, b.med_type_id, c.mfg_lot_no, a.trunc_sell_date, "
                + "sum(a.qty) AS sum_of_qty, a.unit_id, e.unit_desc_local AS unit_desc "
                + "FROM (SELECT j.item_code, j.lot_no, j.qty, j.unit_id, "
                + "date_trunc('day', k.selling_date) AS trunc_sell_date "
                + "FROM sal_invoice_detail AS j "
                + "INNER JOIN sal_invoice AS k ON j.invoice_no=k.invoice_no "
                + "UNION ALL "
                + "SELECT m.item_code, m.lot_no, m.return_qty*(-1) AS qty, m.unit_id, "
                + "date_trunc('day', p.selling_date) AS trunc_sell_date "
                + "FROM sal_goodsreturn_row AS m "
                + "INNER JOIN sal_goodsreturn AS n ON m.gr_no=n.gr_no "
                + "INNER JOIN sal_invoice AS p ON n.ref_invoice_no=p.invoice_no) AS a ";   
            // Inner joins to item, lot and unit drop rows whose lot or unit has no match. The
            // BETWEEN compares the truncated date with date-only text, which covers both end days.
            sqlCommand += "INNER JOIN inv_item AS b ON a.item_code=b.item_code "
                + "INNER JOIN inv_lot AS c ON a.lot_no=c.lot_no "
                + "INNER JOIN inv_unit AS e ON a.unit_id=e.unit_id "
                + "WHERE (b.med_type_id='02' OR b.med_type_id='03') "
                + "AND a.trunc_sell_date BETWEEN '"
                + fromDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo) + "' AND '"
                + toDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo)
                + "' GROUP BY a.item_code, b.trade_name, b.med_type_id, c.mfg_lot_no, trunc_sell_date, a.unit_id, e.unit_desc_local "
                + "ORDER BY a.trunc_sell_date, b.trade_name";

            // The full statement is passed to GetDataTable as text, so the table and join helpers
            // do not shape it.
            reportTable = GetDataTable(sqlCommand);

            // The columns are added even when the query returns nothing, so a report bound to them
            // still finds them.
            DataColumn nameCol1 = new DataColumn("name1");
            DataColumn nameCol2 = new DataColumn("name2");
            DataColumn dateText = new DataColumn("selling_date_text");
            DataColumn qtyText = new DataColumn("qty_text");

            reportTable.Columns.Add(nameCol1);
            reportTable.Columns.Add(nameCol2);
            reportTable.Columns.Add(dateText);
            reportTable.Columns.Add(qtyText);

            if (reportTable.Rows.Count > 0)
            {
                for (int rowProgress = 0; rowProgress < reportTable.Rows.Count; rowProgress++)
                {
                    // Rows of type 02 carry the trade name in name1. Every other row, which the
                    // WHERE limits to 03, carries it in name2. The column not written stays null.
                    if (reportTable.Rows[rowProgress]["med_type_id"].ToString() == "02")
                        reportTable.Rows[rowProgress]["name1"] = reportTable.Rows[rowProgress]["trade_name"];
                    else
                        reportTable.Rows[rowProgress]["name2"] = reportTable.Rows[rowProgress]["trade_name"];

                    // Dates show as dd/MM/yyyy through APP_Config.BuddhistCultureInfo, while the
                    // SQL filter used ChristianCultureInfo.
                    reportTable.Rows[rowProgress]["selling_date_text"] =
                        UTIL_Data.ToDateTime(reportTable.Rows[rowProgress]["trunc_sell_date"]).ToString("dd/MM/yyyy", APP_Config.BuddhistCultureInfo);
                    // Quantity text is the summed qty with QtyDecimal places, followed by the
                    // local unit description.
                    reportTable.Rows[rowProgress]["qty_text"] = UTIL_Data.ToProperText(reportTable.Rows[rowProgress]["sum_of_qty"], APP_Config.QtyDecimal)
                        + " " + reportTable.Rows[rowProgress]["unit_desc"].ToString();
                }
            }

            return reportTable;
        }

        /// <summary>
        /// Lists each item and lot sold in the date range whose item has med_type_id 03, with
        /// manufacturer or importer, packaging, manufacturer lot number, vendor and lot receive
        /// date. Grouping without an aggregate makes each item and lot appear once, however often
        /// it sold. Each row then gets its lot's purchased quantity and a formatted receive date.
        /// </summary>
        public System.Data.DataTable GetSale2556MfgLotKy10ReportDataTable(DateTime fromDate, DateTime toDate, string fromItem, string toItem, string itemFilterBy)
        {
            System.Data.DataTable reportTable = new System.Data.DataTable();
            ClearQueryParameters();

            string fieldName = itemFilterBy.ToUpper();
            string sqlWhereToFilterByItems = string.Empty;
            // When either bound is given, both go into a BETWEEN on item code or trade name,
            // chosen as in the range filter above, with quotes doubled.
            if (fromItem != string.Empty || toItem != string.Empty)
            {
                sqlWhereToFilterByItems = (fieldName == "ITEMCODE" ? "a.item_code" : "b.trade_name")
                    + " BETWEEN '" + fromItem.Replace("'", "''") + "' AND '" + toItem.Replace("'", "''") + "'";
            }

            string sqlCommand = "SELECT (a.item_code || '-' || a.lot_no) AS item_code_lot_no, a.lot_no, b.trade_name, e.mi_name , b.packaging, c.mfg_lot_no, "
                + "d.company_name AS vendor_name, c.lot_receive_date "
                + "FROM (SELECT j.item_code, j.lot_no, date_trunc('day', k.selling_date) AS trunc_sell_date "
                + "FROM sal_invoice_detail AS j "
                + "INNER JOIN sal_invoice AS k ON j.invoice_no=k.invoice_no) AS a ";
            // The LEFT JOIN keeps items with no manufacturer or importer record and leaves mi_name
            // null. The vendor join is inner, so a lot without a matching vendor drops out.
            sqlCommand += "INNER JOIN inv_item AS b ON a.item_code=b.item_code "
                + "INNER JOIN inv_lot AS c ON a.lot_no=c.lot_no "
                + "INNER JOIN pur_vendor AS d ON c.vendor_id=d.vendor_id "
                + "LEFT JOIN inv_manufac_importer AS e ON b.mi_id=e.mi_id "
                + "WHERE b.med_type_id='03' AND a.trunc_sell_date BETWEEN '"
                + fromDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo) + "' AND '"
                + toDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo) + "'"
                + (sqlWhereToFilterByItems != string.Empty ? " AND " + sqlWhereToFilterByItems : string.Empty)
                + " GROUP BY a.item_code, a.lot_no, b.trade_name, e.mi_name , b.packaging, c.mfg_lot_no, d.company_name, c.lot_receive_date "
                + "ORDER BY b.trade_name, c.lot_receive_date";

            reportTable = GetDataTable(sqlCommand);

            DataColumn pur_qty_text = new DataColumn("pur_qty_text");
            DataColumn received_date_text = new DataColumn("received_date_text");

            reportTable.Columns.Add(pur_qty_text);
            reportTable.Columns.Add(received_date_text);

            if (reportTable.Rows.Count > 0)
            {
                for (int rowProgress = 0; rowProgress < reportTable.Rows.Count; rowProgress++)
                {
                    string purchaseQtyText = string.Empty;
                    // One extra query per report row. It adds quantities received into the lot
                    // from purchase order rows with row_status R and direct item receipts of order
                    // type P. It subtracts rejected quantities of order type P on rejects with
                    // status L. The result is summed per unit description.
                    string purchaseCommand = "SELECT SUM(a.sale_qty) AS sum_of_qty, b.unit_desc_local AS unit_desc FROM "
                        + "(select actual_qty as sale_qty, actual_unit_id as unit_id from pur_order_detail where receive_lot_no='" + EscapeSqlText(reportTable.Rows[rowProgress]["lot_no"].ToString())
                        + "' and row_status='R' "
                        + "union all select j.qty*(-1) as sale_qty, j.unit_id from pur_reject_detail as j inner join pur_reject as k on j.rj_no=k.rj_no where j.lot_no='" + EscapeSqlText(reportTable.Rows[rowProgress]["lot_no"].ToString())
                        + "' and j.order_type='P' and k.reject_status='L' "
                        + "union all select qty as sale_qty, unit_id from pur_item_receipt where lot_no='" + EscapeSqlText(reportTable.Rows[rowProgress]["lot_no"].ToString())
                        + "' and order_type='P') AS a INNER JOIN inv_unit AS b ON a.unit_id=b.unit_id GROUP BY b.unit_desc_local";
                    System.Data.DataTable purchaseTable = GetDataTable(purchaseCommand);
                    if (purchaseTable.Rows.Count > 0)
                    {
                        for (int seekRowProgress = 0; seekRowProgress < purchaseTable.Rows.Count; seekRowProgress++)
                        {
                            // Several units are joined with a plus sign. Example: 10 BOX and 5 PCS
                            // give 10 BOX + 5 PCS, with numbers formatted to QtyDecimal places. A
                            // lot with no purchase rows gets an empty text.
                            if (purchaseQtyText != string.Empty)
                                purchaseQtyText += " + ";
                            purchaseQtyText += UTIL_Data.ToProperText(purchaseTable.Rows[seekRowProgress]["sum_of_qty"], APP_Config.QtyDecimal)
                                + " " + purchaseTable.Rows[seekRowProgress]["unit_desc"].ToString();
                        }
                    }
                    reportTable.Rows[rowProgress]["pur_qty_text"] = purchaseQtyText;

                    // The receive date is shown dd/MM/yyyy through APP_Config.BuddhistCultureInfo.
                    reportTable.Rows[rowProgress]["received_date_text"] =
                        UTIL_Data.ToDateTime(reportTable.Rows[rowProgress]["lot_receive_date"]).ToString("dd/MM/yyyy", APP_Config.BuddhistCultureInfo);
                }
            }

            ClearQueryParameters();

            return reportTable;
        }

        /// <summary>
        /// Movement listing for items with med_type_id 03. It gives each day's summed quantity per
        /// item, lot, unit and customer, with returns negative and dated by the original invoice.
        /// Each row also gets a running number within its item and lot, plus formatted date and
        /// quantity texts.
        /// </summary>
        public System.Data.DataTable GetSaleDetail2556Ky10ReportDataTable(DateTime fromDate, DateTime toDate, string fromItem, string toItem, string itemFilterBy)
        {
            System.Data.DataTable reportTable = new System.Data.DataTable();
            ClearQueryParameters();

            string fieldName = itemFilterBy.ToUpper();
            string sqlWhereToFilterByItems = string.Empty;
            if (fromItem != string.Empty || toItem != string.Empty)
            {
                sqlWhereToFilterByItems = (fieldName == "ITEMCODE" ? "a.item_code" : "b.trade_name")
                    + " BETWEEN '" + fromItem.Replace("'", "''") + "' AND '" + toItem.Replace("'", "''") + "'";
            }

            // SELECT 0 AS seq creates the column that the loop fills later. The customer name is
            // the company name when that is not empty, otherwise first and last name from
            // sys_person. The same CASE expression is repeated in GROUP BY because the query
            // groups on it.
            string sqlCommand = "SELECT 0 AS seq, (a.item_code || '-' || a.lot_no) AS item_code_lot_no, a.trunc_sell_date, "
                + "sum(a.qty) AS sum_of_qty, a.unit_id, "
                + "e.unit_desc_local AS unit_desc, CASE WHEN f.company_name<>'' THEN f.company_name ELSE (g.first_name || ' ' || g.last_name) END AS customer_name "
                + "FROM (SELECT j.item_code, j.lot_no, j.qty, j.unit_id, "
                + "date_trunc('day', k.selling_date) AS trunc_sell_date, k.customer_id "
                + "FROM sal_invoice_detail AS j "
                + "INNER JOIN sal_invoice AS k ON j.invoice_no=k.invoice_no "
                + "UNION ALL "
                + "SELECT m.item_code, m.lot_no, m.return_qty*(-1) AS qty, m.unit_id, "
                + "date_trunc('day', p.selling_date) AS trunc_sell_date, p.customer_id "
                + "FROM sal_goodsreturn_row AS m "
                + "INNER JOIN sal_goodsreturn AS n ON m.gr_no=n.gr_no "
                + "INNER JOIN sal_invoice AS p ON n.ref_invoice_no=p.invoice_no) AS a ";
            // Both customer joins are inner, so only customers found in sal_customer and, by the
            // same id, in sys_person appear.
            sqlCommand += "INNER JOIN inv_item AS b ON a.item_code=b.item_code "
                + "INNER JOIN inv_unit AS e ON a.unit_id=e.unit_id "
                + "INNER JOIN sal_customer AS f ON a.customer_id=f.customer_id "
                + "INNER JOIN sys_person AS g ON a.customer_id=g.person_id "
                + "WHERE b.med_type_id='03' "
                + "AND a.trunc_sell_date BETWEEN '"
                + fromDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo) + "' AND '"
                + toDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo) + "'"
                + (sqlWhereToFilterByItems != string.Empty ? " AND " + sqlWhereToFilterByItems : string.Empty)
                + " GROUP BY a.item_code, b.trade_name, a.lot_no, a.trunc_sell_date, a.unit_id, e.unit_desc_local, "
                + "CASE WHEN f.company_name<>'' THEN f.company_name ELSE (g.first_name || ' ' || g.last_name) END "
                + "ORDER BY b.trade_name, a.lot_no, a.trunc_sell_date";

            reportTable = GetDataTable(sqlCommand);

            DataColumn sellingDateText = new DataColumn("selling_date_text");
            DataColumn saleQtyText = new DataColumn("sale_qty_text");

            reportTable.Columns.Add(sellingDateText);
            reportTable.Columns.Add(saleQtyText);

            if (reportTable.Rows.Count > 0)
            {
                // Rows arrive ordered by trade name, lot and date, so rows of one item and lot are
                // adjacent and seq counts within that block. Example: keys A-L1, A-L1, A-L2 give
                // 1, 2, 1.
                int seqNo = 0;
                string lastItemCodeLotNo = string.Empty;
                for (int rowProgress = 0; rowProgress < reportTable.Rows.Count; rowProgress++)
                {
                    if (reportTable.Rows[rowProgress]["item_code_lot_no"].ToString() != lastItemCodeLotNo)
                    {
                        seqNo = 1;
                        lastItemCodeLotNo = reportTable.Rows[rowProgress]["item_code_lot_no"].ToString();
                    }
                    else
                        seqNo++;

                    reportTable.Rows[rowProgress]["seq"] = seqNo;
                    
                    reportTable.Rows[rowProgress]["selling_date_text"] =
                        UTIL_Data.ToDateTime(reportTable.Rows[rowProgress]["trunc_sell_date"]).ToString("dd/MM/yyyy", APP_Config.BuddhistCultureInfo);
                    // Quantity text is the summed qty with QtyDecimal places, followed by the
                    // local unit description.
                    reportTable.Rows[rowProgress]["sale_qty_text"] = UTIL_Data.ToProperText(reportTable.Rows[rowProgress]["sum_of_qty"], APP_Config.QtyDecimal)
                        + " " + reportTable.Rows[rowProgress]["unit_desc"].ToString();
                }
            }

            ClearQueryParameters();

            return reportTable;
        }
        
        /// <summary>
        /// Same lot report as above, except that items are selected by the is_ky11 flag rather than
        /// by med_type_id.
        /// </summary>
        public System.Data.DataTable GetSale2556MfgLotKy11ReportDataTable(DateTime fromDate, DateTime toDate, string fromItem, string toItem, string itemFilterBy)
        {
            System.Data.DataTable reportTable = new System.Data.DataTable();
            ClearQueryParameters();

            string fieldName = itemFilterBy.ToUpper();
            string sqlWhereToFilterByItems = string.Empty;
            if (fromItem != string.Empty || toItem != string.Empty)
            {
                sqlWhereToFilterByItems = (fieldName == "ITEMCODE" ? "a.item_code" : "b.trade_name")
                    + " BETWEEN '" + fromItem.Replace("'", "''") + "' AND '" + toItem.Replace("'", "''") + "'";
            }

            string sqlCommand = "SELECT (a.item_code || '-' || a.lot_no) AS item_code_lot_no, a.lot_no, b.trade_name, e.mi_name , b.packaging, c.mfg_lot_no, "
                + "d.company_name AS vendor_name, c.lot_receive_date "
                + "FROM (SELECT j.item_code, j.lot_no, date_trunc('day', k.selling_date) AS trunc_sell_date "
                + "FROM sal_invoice_detail AS j "
                + "INNER JOIN sal_invoice AS k ON j.invoice_no=k.invoice_no) AS a ";
            sqlCommand += "INNER JOIN inv_item AS b ON a.item_code=b.item_code "
                + "INNER JOIN inv_lot AS c ON a.lot_no=c.lot_no "
                + "INNER JOIN pur_vendor AS d ON c.vendor_id=d.vendor_id "
                + "LEFT JOIN inv_manufac_importer AS e ON b.mi_id=e.mi_id "
                + "WHERE b.is_ky11 AND a.trunc_sell_date BETWEEN '"
                + fromDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo) + "' AND '"
                + toDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo) + "'"
                + (sqlWhereToFilterByItems != string.Empty ? " AND " + sqlWhereToFilterByItems : string.Empty)
                + " GROUP BY a.item_code, a.lot_no, b.trade_name, e.mi_name , b.packaging, c.mfg_lot_no, d.company_name, c.lot_receive_date "
                + "ORDER BY b.trade_name, c.lot_receive_date";

            reportTable = GetDataTable(sqlCommand);

            DataColumn pur_qty_text = new DataColumn("pur_qty_text");
            DataColumn received_date_text = new DataColumn("received_date_text");

            reportTable.Columns.Add(pur_qty_text);
            reportTable.Columns.Add(received_date_text);

            if (reportTable.Rows.Count > 0)
            {
                for (int rowProgress = 0; rowProgress < reportTable.Rows.Count; rowProgress++)
                {
                    string purchaseQtyText = string.Empty;
                    // Purchased quantity per lot, built the same way as in the report above.
                    string purchaseCommand = "SELECT SUM(a.sale_qty) AS sum_of_qty, b.unit_desc_local AS unit_desc FROM "
                        + "(select actual_qty as sale_qty, actual_unit_id as unit_id from pur_order_detail where receive_lot_no='" + EscapeSqlText(reportTable.Rows[rowProgress]["lot_no"].ToString())
                        + "' and row_status='R' "
                        + "union all select j.qty*(-1) as sale_qty, j.unit_id from pur_reject_detail as j inner join pur_reject as k on j.rj_no=k.rj_no where j.lot_no='" + EscapeSqlText(reportTable.Rows[rowProgress]["lot_no"].ToString())
                        + "' and j.order_type='P' and k.reject_status='L' "
                        + "union all select qty as sale_qty, unit_id from pur_item_receipt where lot_no='" + EscapeSqlText(reportTable.Rows[rowProgress]["lot_no"].ToString())
                        + "' and order_type='P') AS a INNER JOIN inv_unit AS b ON a.unit_id=b.unit_id GROUP BY b.unit_desc_local";
                    System.Data.DataTable purchaseTable = GetDataTable(purchaseCommand);
                    if (purchaseTable.Rows.Count > 0)
                    {
                        for (int seekRowProgress = 0; seekRowProgress < purchaseTable.Rows.Count; seekRowProgress++)
                        {
                            if (purchaseQtyText != string.Empty)
                                purchaseQtyText += " + ";
                            purchaseQtyText += UTIL_Data.ToProperText(purchaseTable.Rows[seekRowProgress]["sum_of_qty"], APP_Config.QtyDecimal)
                                + " " + purchaseTable.Rows[seekRowProgress]["unit_desc"].ToString();
                        }
                    }
                    reportTable.Rows[rowProgress]["pur_qty_text"] = purchaseQtyText;

                    reportTable.Rows[rowProgress]["received_date_text"] =
                        UTIL_Data.ToDateTime(reportTable.Rows[rowProgress]["lot_receive_date"]).ToString("dd/MM/yyyy", APP_Config.BuddhistCultureInfo);
                }
            }

            ClearQueryParameters();

            return reportTable;
        }

        /// <summary>
        /// Same movement listing as above, limited to items flagged is_ky11.
        /// </summary>
        public System.Data.DataTable GetSaleDetail2556Ky11ReportDataTable(DateTime fromDate, DateTime toDate, string fromItem, string toItem, string itemFilterBy)
        {
            System.Data.DataTable reportTable = new System.Data.DataTable();
            ClearQueryParameters();

            string fieldName = itemFilterBy.ToUpper();
            string sqlWhereToFilterByItems = string.Empty;
            if (fromItem != string.Empty || toItem != string.Empty)
            {
                sqlWhereToFilterByItems = (fieldName == "ITEMCODE" ? "a.item_code" : "b.trade_name")
                    + " BETWEEN '" + fromItem.Replace("'", "''") + "' AND '" + toItem.Replace("'", "''") + "'";
            }

            string sqlCommand = "SELECT 0 AS seq, (a.item_code || '-' || a.lot_no) AS item_code_lot_no, a.trunc_sell_date, "
                + "sum(a.qty) AS sum_of_qty, a.unit_id, "
                + "e.unit_desc_local AS unit_desc, CASE WHEN f.company_name<>'' THEN f.company_name ELSE (g.first_name || ' ' || g.last_name) END AS customer_name "
                + "FROM (SELECT j.item_code, j.lot_no, j.qty, j.unit_id, "
                + "date_trunc('day', k.selling_date) AS trunc_sell_date, k.customer_id "
                + "FROM sal_invoice_detail AS j "
                + "INNER JOIN sal_invoice AS k ON j.invoice_no=k.invoice_no "
                + "UNION ALL "
                + "SELECT m.item_code, m.lot_no, m.return_qty*(-1) AS qty, m.unit_id, "
                + "date_trunc('day', p.selling_date) AS trunc_sell_date, p.customer_id "
                + "FROM sal_goodsreturn_row AS m "
                + "INNER JOIN sal_goodsreturn AS n ON m.gr_no=n.gr_no "
                + "INNER JOIN sal_invoice AS p ON n.ref_invoice_no=p.invoice_no) AS a ";
            sqlCommand += "INNER JOIN inv_item AS b ON a.item_code=b.item_code "
                + "INNER JOIN inv_unit AS e ON a.unit_id=e.unit_id "
                + "INNER JOIN sal_customer AS f ON a.customer_id=f.customer_id "
                + "INNER JOIN sys_person AS g ON a.customer_id=g.person_id "
                + "WHERE b.is_ky11 "
                + "AND a.trunc_sell_date BETWEEN '"
                + fromDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo) + "' AND '"
                + toDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo) + "'"
                + (sqlWhereToFilterByItems != string.Empty ? " AND " + sqlWhereToFilterByItems : string.Empty)
                + " GROUP BY a.item_code, b.trade_name, a.lot_no, a.trunc_sell_date, a.unit_id, e.unit_desc_local, "
                + "CASE WHEN f.company_name<>'' THEN f.company_name ELSE (g.first_name || ' ' || g.last_name) END "
                + "ORDER BY b.trade_name, a.lot_no, a.trunc_sell_date";

            reportTable = GetDataTable(sqlCommand);

            DataColumn sellingDateText = new DataColumn("selling_date_text");
            DataColumn saleQtyText = new DataColumn("sale_qty_text");

            reportTable.Columns.Add(sellingDateText);
            reportTable.Columns.Add(saleQtyText);

            if (reportTable.Rows.Count > 0)
            {
                int seqNo = 0;
                string lastItemCodeLotNo = string.Empty;
                for (int rowProgress = 0; rowProgress < reportTable.Rows.Count; rowProgress++)
                {
                    if (reportTable.Rows[rowProgress]["item_code_lot_no"].ToString() != lastItemCodeLotNo)
                    {
                        seqNo = 1;
                        lastItemCodeLotNo = reportTable.Rows[rowProgress]["item_code_lot_no"].ToString();
                    }
                    else
                        seqNo++;

                    reportTable.Rows[rowProgress]["seq"] = seqNo;

                    reportTable.Rows[rowProgress]["selling_date_text"] =
                        UTIL_Data.ToDateTime(reportTable.Rows[rowProgress]["trunc_sell_date"]).ToString("dd/MM/yyyy", APP_Config.BuddhistCultureInfo);
                    reportTable.Rows[rowProgress]["sale_qty_text"] = UTIL_Data.ToProperText(reportTable.Rows[rowProgress]["sum_of_qty"], APP_Config.QtyDecimal)
                        + " " + reportTable.Rows[rowProgress]["unit_desc"].ToString();
                }
            }

            ClearQueryParameters();

            return reportTable;
        }
        
        /// <summary>
        /// Lot report for items flagged is_ky13. It also returns full_reg_no, which is reg_group_no
        /// and reg_no joined by a space; both parts appear in GROUP BY.
        /// </summary>
        public System.Data.DataTable GetSale2556MfgLotKy13ReportDataTable(DateTime fromDate, DateTime toDate, string fromItem, string toItem, string itemFilterBy)
        {
            System.Data.DataTable reportTable = new System.Data.DataTable();
            ClearQueryParameters();

            string fieldName = itemFilterBy.ToUpper();
            string sqlWhereToFilterByItems = string.Empty;
            if (fromItem != string.Empty || toItem != string.Empty)
            {
                sqlWhereToFilterByItems = (fieldName == "ITEMCODE" ? "a.item_code" : "b.trade_name")
                    + " BETWEEN '" + fromItem.Replace("'", "''") + "' AND '" + toItem.Replace("'", "''") + "'";
            }

            string sqlCommand = "SELECT (a.item_code || '-' || a.lot_no) AS item_code_lot_no, a.lot_no, b.trade_name, (b.reg_group_no || ' ' || b.reg_no) AS full_reg_no, e.mi_name , b.packaging, c.mfg_lot_no, "
                + "d.company_name AS vendor_name, c.lot_receive_date "
                + "FROM (SELECT j.item_code, j.lot_no, date_trunc('day', k.selling_date) AS trunc_sell_date "
                + "FROM sal_invoice_detail AS j "
                + "INNER JOIN sal_invoice AS k ON j.invoice_no=k.invoice_no) AS a ";
            sqlCommand += "INNER JOIN inv_item AS b ON a.item_code=b.item_code "
                + "INNER JOIN inv_lot AS c ON a.lot_no=c.lot_no "
                + "INNER JOIN pur_vendor AS d ON c.vendor_id=d.vendor_id "
                + "LEFT JOIN inv_manufac_importer AS e ON b.mi_id=e.mi_id "
                + "WHERE b.is_ky13 AND a.trunc_sell_date BETWEEN '"
                + fromDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo) + "' AND '"
                + toDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo) + "'"
                + (sqlWhereToFilterByItems != string.Empty ? " AND " + sqlWhereToFilterByItems : string.Empty)
                + " GROUP BY a.item_code, a.lot_no, b.trade_name, b.reg_group_no, b.reg_no, e.mi_name , b.packaging, c.mfg_lot_no, d.company_name, c.lot_receive_date "
                + "ORDER BY b.trade_name, c.lot_receive_date";

            reportTable = GetDataTable(sqlCommand);

            DataColumn pur_qty_text = new DataColumn("pur_qty_text");
            DataColumn received_date_text = new DataColumn("received_date_text");

            reportTable.Columns.Add(pur_qty_text);
            reportTable.Columns.Add(received_date_text);

            if (reportTable.Rows.Count > 0)
            {
                for (int rowProgress = 0; rowProgress < reportTable.Rows.Count; rowProgress++)
                {
                    string purchaseQtyText = string.Empty;
                    // Purchased quantity per lot, built the same way as in the reports above.
                    string purchaseCommand = "SELECT SUM(a.sale_qty) AS sum_of_qty, b.unit_desc_local AS unit_desc FROM "
                        + "(select actual_qty as sale_qty, actual_unit_id as unit_id from pur_order_detail where receive_lot_no='" + EscapeSqlText(reportTable.Rows[rowProgress]["lot_no"].ToString())
                        + "' and row_status='R' "
                        + "union all select j.qty*(-1) as sale_qty, j.unit_id from pur_reject_detail as j inner join pur_reject as k on j.rj_no=k.rj_no where j.lot_no='" + EscapeSqlText(reportTable.Rows[rowProgress]["lot_no"].ToString())
                        + "' and j.order_type='P' and k.reject_status='L' "
                        + "union all select qty as sale_qty, unit_id from pur_item_receipt where lot_no='" + EscapeSqlText(reportTable.Rows[rowProgress]["lot_no"].ToString())
                        + "' and order_type='P') AS a INNER JOIN inv_unit AS b ON a.unit_id=b.unit_id GROUP BY b.unit_desc_local";
                    System.Data.DataTable purchaseTable = GetDataTable(purchaseCommand);
                    if (purchaseTable.Rows.Count > 0)
                    {
                        for (int seekRowProgress = 0; seekRowProgress < purchaseTable.Rows.Count; seekRowProgress++)
                        {
                            if (purchaseQtyText != string.Empty)
                                purchaseQtyText += " + ";
                            purchaseQtyText += UTIL_Data.ToProperText(purchaseTable.Rows[seekRowProgress]["sum_of_qty"], APP_Config.QtyDecimal)
                                + " " + purchaseTable.Rows[seekRowProgress]["unit_desc"].ToString();
                        }
                    }
                    reportTable.Rows[rowProgress]["pur_qty_text"] = purchaseQtyText;

                    reportTable.Rows[rowProgress]["received_date_text"] =
                        UTIL_Data.ToDateTime(reportTable.Rows[rowProgress]["lot_receive_date"]).ToString("dd/MM/yyyy", APP_Config.BuddhistCultureInfo);
                }
            }

            ClearQueryParameters();

            return reportTable;
        }

        /// <summary>
        /// Movement listing for items flagged is_ky13. It adds the customer's address and a
        /// projected on-hand quantity of the lot at the end of each selling day.
        /// </summary>
        public System.Data.DataTable GetSaleDetail2556Ky13ReportDataTable(DateTime fromDate, DateTime toDate, string fromItem, string toItem, string itemFilterBy)
        {
            System.Data.DataTable reportTable = new System.Data.DataTable();
            ClearQueryParameters();

            string fieldName = itemFilterBy.ToUpper();
            string sqlWhereToFilterByItems = string.Empty;
            if (fromItem != string.Empty || toItem != string.Empty)
            {
                sqlWhereToFilterByItems = (fieldName == "ITEMCODE" ? "a.item_code" : "b.trade_name")
                    + " BETWEEN '" + fromItem.Replace("'", "''") + "' AND '" + toItem.Replace("'", "''") + "'";
            }

            // The address is the SQL expression that UTIL_DataTable.SQL_FIELD_PersonAddress_Local
            // builds for person alias g and province alias h. The same call appears again in GROUP
            // BY, so both places hold identical text.
            string sqlCommand = "SELECT 0 AS seq, (a.item_code || '-' || a.lot_no) AS item_code_lot_no, a.lot_no, a.trunc_sell_date, "
                + "sum(a.qty) AS sum_of_qty, a.unit_id, "
                + "e.unit_desc_local AS unit_desc, CASE WHEN f.company_name<>'' THEN f.company_name ELSE (g.first_name || ' ' || g.last_name) END AS customer_name,"
                + UTIL_DataTable.SQL_FIELD_PersonAddress_Local("g", "h") + " AS customer_address "
                + "FROM (SELECT j.item_code, j.lot_no, j.qty, j.unit_id, k.selling_date, "
                + "date_trunc('day', k.selling_date) AS trunc_sell_date, k.customer_id "
                + "FROM sal_invoice_detail AS j "
                + "INNER JOIN sal_invoice AS k ON j.invoice_no=k.invoice_no "
                + "UNION ALL "
                + "SELECT m.item_code, m.lot_no, m.return_qty*(-1) AS qty, m.unit_id, p.selling_date, "
                + "date_trunc('day', p.selling_date) AS trunc_sell_date, p.customer_id "
                + "FROM sal_goodsreturn_row AS m "
                + "INNER JOIN sal_goodsreturn AS n ON m.gr_no=n.gr_no "
                + "INNER JOIN sal_invoice AS p ON n.ref_invoice_no=p.invoice_no) AS a ";
            // The province join is a LEFT JOIN, so persons without a province still appear.
            sqlCommand += "INNER JOIN inv_item AS b ON a.item_code=b.item_code "
                + "INNER JOIN inv_unit AS e ON a.unit_id=e.unit_id "
                + "INNER JOIN sal_customer AS f ON a.customer_id=f.customer_id "
                + "INNER JOIN sys_person AS g ON a.customer_id=g.person_id "
                + "LEFT JOIN sys_province AS h ON g.province_id=h.province_id "
                + "WHERE b.is_ky13 "
                + "AND a.trunc_sell_date BETWEEN '"
                + fromDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo) + "' AND '"
                + toDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo) + "'"
                + (sqlWhereToFilterByItems != string.Empty ? " AND " + sqlWhereToFilterByItems : string.Empty)
                + " GROUP BY a.item_code, b.trade_name, a.lot_no, a.trunc_sell_date, a.unit_id, e.unit_desc_local, "
                + "CASE WHEN f.company_name<>'' THEN f.company_name ELSE (g.first_name || ' ' || g.last_name) END,"
                + UTIL_DataTable.SQL_FIELD_PersonAddress_Local("g", "h")
                + " ORDER BY b.trade_name, a.lot_no, a.trunc_sell_date";

            reportTable = GetDataTable(sqlCommand);

            DataColumn sellingDateText = new DataColumn("selling_date_text");
            DataColumn saleQtyText = new DataColumn("sale_qty_text");
            DataColumn stockOnhandText = new DataColumn("stock_onhand_text");

            reportTable.Columns.Add(sellingDateText);
            reportTable.Columns.Add(saleQtyText);
            reportTable.Columns.Add(stockOnhandText);

            if (reportTable.Rows.Count > 0)
            {
                // Created once, outside the loop, with this connection and, when in use, the
                // transaction.
                DTO_LocOnhand dtoLocOnhand = new DTO_LocOnhand();
                dtoLocOnhand.Connection = Connection;
                if (useTransaction) dtoLocOnhand.SetTransaction(Transaction);

                int seqNo = 0;
                string lastItemCodeLotNo = string.Empty;
                for (int rowProgress = 0; rowProgress < reportTable.Rows.Count; rowProgress++)
                {
                    // Moves the cutoff from midnight to 23:59:59 of the selling day, so the
                    // projected on-hand covers the whole of that day.
                    DateTime sellingDate = UTIL_Data.ToDateTime(reportTable.Rows[rowProgress]["trunc_sell_date"]);
                    sellingDate = sellingDate.AddHours(23);
                    sellingDate = sellingDate.AddMinutes(59);
                    sellingDate = sellingDate.AddSeconds(59);

                    // seq restarts at 1 whenever the item and lot key changes, as in the listings
                    // above.
                    if (reportTable.Rows[rowProgress]["item_code_lot_no"].ToString() != lastItemCodeLotNo)
                    {
                        seqNo = 1;
                        lastItemCodeLotNo = reportTable.Rows[rowProgress]["item_code_lot_no"].ToString();
                    }
                    else
                        seqNo++;

                    reportTable.Rows[rowProgress]["seq"] = seqNo;

                    reportTable.Rows[rowProgress]["selling_date_text"] =
                        UTIL_Data.ToDateTime(reportTable.Rows[rowProgress]["trunc_sell_date"]).ToString("dd/MM/yyyy", APP_Config.BuddhistCultureInfo);
                    reportTable.Rows[rowProgress]["sale_qty_text"] = UTIL_Data.ToProperText(reportTable.Rows[rowProgress]["sum_of_qty"], APP_Config.QtyDecimal)
                        + " " + reportTable.Rows[rowProgress]["unit_desc"].ToString();

                    // Projected on-hand of the row's lot in the row's unit at that cutoff,
                    // followed by the unit description.
                    reportTable.Rows[rowProgress]["stock_onhand_text"] =
                        dtoLocOnhand.GetProjectOnhandByLotNo(
                        sellingDate,
                        reportTable.Rows[rowProgress]["lot_no"].ToString(),
                        reportTable.Rows[rowProgress]["unit_id"].ToString(),
                        false) + " " + reportTable.Rows[rowProgress]["unit_desc"].ToString();
                }
            }

            ClearQueryParameters();

            return reportTable;
        }

        /// <summary>
        /// Daily quantities per item, unit, customer and prescriber, for rows whose invoice has a
        /// prescriber name or address, with returns negative. A returned row takes its customer
        /// from the goods return header and its prescriber and date from the original invoice.
        /// Customer name, age and address are then looked up per row.
        /// </summary>
        public System.Data.DataTable GetSaleKy9ReportDataTable(DateTime fromDate, DateTime toDate)
        {
            System.Data.DataTable reportTable = new System.Data.DataTable();
            ClearQueryParameters();

            string sqlCommand = "SELECT a.item_code, b.trade_name, a.trunc_sell_date, "
                + "sum(a.qty) AS sum_of_qty, a.unit_id, c.unit_desc_local AS unit_desc, "
                + "a.customer_id, a.prescriber_name, a.prescriber_address "
                + "FROM (SELECT j.item_code, j.qty, j.unit_id, "
                + "date_trunc('day', k.selling_date) AS trunc_sell_date, k.customer_id, "
                + "k.prescriber_name, k.prescriber_address "
                + "FROM sal_invoice_detail AS j "
                + "INNER JOIN sal_invoice AS k ON j.invoice_no=k.invoice_no "
                + "UNION ALL "
                + "SELECT m.item_code, m.return_qty*(-1) AS qty, m.unit_id, "
                + "date_trunc('day', p.selling_date) AS trunc_sell_date, n.customer_id, "
                + "p.prescriber_name, p.prescriber_address "
                + "FROM sal_goodsreturn_row AS m "
                + "INNER JOIN sal_goodsreturn AS n ON m.gr_no=n.gr_no "
                + "INNER JOIN sal_invoice AS p ON n.ref_invoice_no=p.invoice_no) AS a ";
            sqlCommand += "INNER JOIN inv_item AS b ON a.item_code=b.item_code "
                + "INNER JOIN inv_unit AS c ON a.unit_id=c.unit_id "
                + "WHERE (a.prescriber_name<>'' OR a.prescriber_address<>'') AND a.trunc_sell_date BETWEEN '"
                + fromDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo) + "' AND '"
                + toDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo)
                + "' GROUP BY a.item_code, b.trade_name, a.trunc_sell_date, a.unit_id, c.unit_desc_local, "
                + "a.customer_id, a.prescriber_name, a.prescriber_address ORDER BY a.trunc_sell_date, b.trade_name";

            reportTable = GetDataTable(sqlCommand);

            DataColumn customerName = new DataColumn("customer_name");
            // customer_ages is typed decimal, while the other added columns keep the default
            // string type of DataColumn.
            DataColumn customerAges = new DataColumn("customer_ages", Type.GetType("System.Decimal"));
            DataColumn customerAddress = new DataColumn("customer_address");
            DataColumn dateText = new DataColumn("selling_date_text");
            DataColumn qtyText = new DataColumn("qty_text");

            reportTable.Columns.Add(customerName);
            reportTable.Columns.Add(customerAges);
            reportTable.Columns.Add(customerAddress);
            reportTable.Columns.Add(dateText);
            reportTable.Columns.Add(qtyText);

            if (reportTable.Rows.Count > 0)
            {
                // One DTO_Customer serves all rows and uses this connection.
                DTO_Customer customerModel = new DTO_Customer();
                customerModel.Connection = this.Connection;

                for (int rowProgress = 0; rowProgress < reportTable.Rows.Count; rowProgress++)
                {
                    string thisCustomerId = reportTable.Rows[rowProgress]["customer_id"].ToString();
                    // Three lookups per row, each its own query through DTO_Customer. The address
                    // label is requested for Language.Thai.
                    reportTable.Rows[rowProgress]["customer_name"] = customerModel.GetProperName(thisCustomerId);
                    reportTable.Rows[rowProgress]["customer_ages"] = customerModel.GetCustomerAges(thisCustomerId);
                    reportTable.Rows[rowProgress]["customer_address"] = customerModel.GetAddressLabel(Language.Thai, thisCustomerId, false);
                    // Unlike the other reports, the date is formatted with
                    // DateTimeFormatInfo.CurrentInfo, the current culture's format, so its
                    // calendar follows the machine's settings.
                    reportTable.Rows[rowProgress]["selling_date_text"] =
                        UTIL_Data.ToDateTime(reportTable.Rows[rowProgress]["trunc_sell_date"]).ToString("dd/MM/yyyy", DateTimeFormatInfo.CurrentInfo);
                    reportTable.Rows[rowProgress]["qty_text"] = UTIL_Data.ToProperText(reportTable.Rows[rowProgress]["sum_of_qty"], APP_Config.QtyDecimal) 
                        + " " + reportTable.Rows[rowProgress]["unit_desc"].ToString();
                }
            }
            return reportTable;
        }//GetSaleKy9ReportDataTable

        /// <summary>
        /// Runs the same query and builds the same columns as GetSaleKy9ReportDataTable.
        /// </summary>
        public System.Data.DataTable GetSale2556Ky12ReportDataTable(DateTime fromDate, DateTime toDate)
        {
            System.Data.DataTable reportTable = new System.Data.DataTable();
            ClearQueryParameters();

            string sqlCommand = "SELECT a.item_code, b.trade_name, a.trunc_sell_date, "
                + "sum(a.qty) AS sum_of_qty, a.unit_id, c.unit_desc_local AS unit_desc, "
                + "a.customer_id, a.prescriber_name, a.prescriber_address "
                + "FROM (SELECT j.item_code, j.qty, j.unit_id, "
                + "date_trunc('day', k.selling_date) AS trunc_sell_date, k.customer_id, "
                + "k.prescriber_name, k.prescriber_address "
                + "FROM sal_invoice_detail AS j "
                + "INNER JOIN sal_invoice AS k ON j.invoice_no=k.invoice_no "
                + "UNION ALL "
                + "SELECT m.item_code, m.return_qty*(-1) AS qty, m.unit_id, "
                + "date_trunc('day', p.selling_date) AS trunc_sell_date, n.customer_id, "
                + "p.prescriber_name, p.prescriber_address "
                + "FROM sal_goodsreturn_row AS m "
                + "INNER JOIN sal_goodsreturn AS n ON m.gr_no=n.gr_no "
                + "INNER JOIN sal_invoice AS p ON n.ref_invoice_no=p.invoice_no) AS a ";
            sqlCommand += "INNER JOIN inv_item AS b ON a.item_code=b.item_code "
                + "INNER JOIN inv_unit AS c ON a.unit_id=c.unit_id "
                + "WHERE (a.prescriber_name<>'' OR a.prescriber_address<>'') AND a.trunc_sell_date BETWEEN '"
                + fromDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo) + "' AND '"
                + toDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo)
                + "' GROUP BY a.item_code, b.trade_name, a.trunc_sell_date, a.unit_id, c.unit_desc_local, "
                + "a.customer_id, a.prescriber_name, a.prescriber_address ORDER BY a.trunc_sell_date, b.trade_name";

            reportTable = GetDataTable(sqlCommand);

            DataColumn customerName = new DataColumn("customer_name");
            DataColumn customerAges = new DataColumn("customer_ages", Type.GetType("System.Decimal"));
            DataColumn customerAddress = new DataColumn("customer_address");
            DataColumn dateText = new DataColumn("selling_date_text");
            DataColumn qtyText = new DataColumn("qty_text");

            reportTable.Columns.Add(customerName);
            reportTable.Columns.Add(customerAges);
            reportTable.Columns.Add(customerAddress);
            reportTable.Columns.Add(dateText);
            reportTable.Columns.Add(qtyText);

            if (reportTable.Rows.Count > 0)
            {
                DTO_Customer customerModel = new DTO_Customer();
                customerModel.Connection = this.Connection;

                for (int rowProgress = 0; rowProgress < reportTable.Rows.Count; rowProgress++)
                {
                    string thisCustomerId = reportTable.Rows[rowProgress]["customer_id"].ToString();
                    reportTable.Rows[rowProgress]["customer_name"] = customerModel.GetProperName(thisCustomerId);
                    reportTable.Rows[rowProgress]["customer_ages"] = customerModel.GetCustomerAges(thisCustomerId);
                    reportTable.Rows[rowProgress]["customer_address"] = customerModel.GetAddressLabel(Language.Thai, thisCustomerId, false);
                    reportTable.Rows[rowProgress]["selling_date_text"] =
                        UTIL_Data.ToDateTime(reportTable.Rows[rowProgress]["trunc_sell_date"]).ToString("dd/MM/yyyy", DateTimeFormatInfo.CurrentInfo);
                    reportTable.Rows[rowProgress]["qty_text"] = UTIL_Data.ToProperText(reportTable.Rows[rowProgress]["sum_of_qty"], APP_Config.QtyDecimal)
                        + " " + reportTable.Rows[rowProgress]["unit_desc"].ToString();
                }
            }
            return reportTable;
        }//GetSale2556Ky12ReportDataTable

        /// <summary>
        /// Maps DiscountMode to its one-letter code. A value outside the three listed gives an
        /// empty string. CharToDiscountMode is the reverse.
        /// </summary>
        public string DiscountModeToChar(DiscountMode discountMode)
        {
            string retValue = string.Empty;

            switch (discountMode)
            {
                case DiscountMode.NotSet :
                    retValue = "N";
                    break;
                case DiscountMode.ByRate :
                    retValue = "R";
                    break;
                case DiscountMode.ByAmount :
                    retValue = "A";
                    break;
            }

            return retValue;
        }
        
        /// <summary>
        /// Case-insensitive reverse mapping: r or R gives ByRate, a or A gives ByAmount, and any
        /// other text gives NotSet. A null argument throws at ToUpper.
        /// </summary>
        public DiscountMode CharToDiscountMode(string discountModeText)
        {
            DiscountMode retValue = DiscountMode.NotSet;

            if (discountModeText.ToUpper() == "R")
                retValue = DiscountMode.ByRate;

            if (discountModeText.ToUpper() == "A")
                retValue = DiscountMode.ByAmount;

            return retValue;
        }
        
        /// <summary>
        /// The setters below each update one column of the row found by invoice_detail_id and
        /// return the bool from the base helper. They do not recompute dependent amounts.
        /// </summary>
        public bool SetSeqNo(int invoiceDetailId, int value)
        {
            return set_field_value_int32("seq_no", value, "invoice_detail_id", invoiceDetailId.ToString());
        }

        public bool SetLotNo(int invoiceDetailId, string value)
        {
            return set_field_value_string("lot_no", value, "invoice_detail_id", invoiceDetailId.ToString());
        }

        public bool SetPresaleLotNo(int invoiceDetailId, string value)
        {
            return set_field_value_string("presale_lot_no", value, "invoice_detail_id", invoiceDetailId.ToString());
        }

        public bool SetOwnerId(int invoiceDetailId, string value)
        {
            return set_field_value_string("owner_id", value, "invoice_detail_id", invoiceDetailId.ToString());
        }

        public bool SetGrossUnitPrice(int invoiceDetailId, decimal value)
        {
            return set_field_value_decimal("gross_unit_price", value, "invoice_detail_id", invoiceDetailId.ToString());
        }

        public bool SetGrossAmount(int invoiceDetailId, decimal value)
        {
            return set_field_value_decimal("gross_amount", value, "invoice_detail_id", invoiceDetailId.ToString());
        }

        public bool SetRowDiscountRate(int invoiceDetailId, decimal value)
        {
            return set_field_value_decimal("row_discount_rate", value, "invoice_detail_id", invoiceDetailId.ToString());
        }

        public bool SetRowDiscountAmount(int invoiceDetailId, decimal value)
        {
            return set_field_value_decimal("row_discount", value, "invoice_detail_id", invoiceDetailId.ToString());
        }

        /// <summary>
        /// Stores the text from Enum.DiscountModeToText, which GetRowDiscountMode reads back
        /// through Enum.TextToDiscountMode.
        /// </summary>
        public bool SetRowDiscountMode(int invoiceDetailId, DiscountMode value)
        {
            return set_field_value_string("row_discount_mode", 
                Enum.DiscountModeToText(value), "invoice_detail_id", invoiceDetailId.ToString());
        }

        public bool SetBillDiscount(int invoiceDetailId, decimal value)
        {
            return set_field_value_decimal("bill_discount", value, "invoice_detail_id", invoiceDetailId.ToString());
        }

        public bool SetNetAmountIncVat(int invoiceDetailId, decimal value)
        {
            return set_field_value_decimal("net_amount_inc_vat", value, "invoice_detail_id", invoiceDetailId.ToString());
        }

        public bool SetNetUnitPriceIncVat(int invoiceDetailId, decimal value)
        {
            return set_field_value_decimal("net_unit_price_inc_vat", value, "invoice_detail_id", invoiceDetailId.ToString());
        }

        public bool SetNetAmountExcVat(int invoiceDetailId, decimal value)
        {
            return set_field_value_decimal("net_amount_exc_vat", value, "invoice_detail_id", invoiceDetailId.ToString());
        }

        public bool SetNetUnitPriceExcVat(int invoiceDetailId, decimal value)
        {
            return set_field_value_decimal("net_unit_price_exc_vat", value, "invoice_detail_id", invoiceDetailId.ToString());
        }

        public bool SetIsSetLabel(int invoiceDetailId, bool value)
        {
            return set_field_value_boolean("is_set_label", value, "invoice_detail_id", invoiceDetailId.ToString());
        }
        
        /// <summary>
        /// Counts the invoice's rows with a hand-written COUNT query on TableName. COUNT without
        /// grouping returns one row, so an unknown invoice gives 0.
        /// </summary>
        public int RowsCount(string invoiceNumber)
        {
            int retValue = 0;
            System.Data.DataTable myData = GetDataTable(
                "SELECT COUNT(*) AS rows_count FROM " + TableName + 
                " WHERE invoice_no='" + EscapeSqlText(invoiceNumber) + "'");

            if (myData.Rows.Count > 0)
                retValue = Convert.ToInt32(myData.Rows[0]["rows_count"]);

            return retValue;
        }
        
        /// <summary>
        /// Renumbers the seq_no of an invoice's rows from fromSeqNo upward so they run on without
        /// gaps. If any step throws, it shows the exception message in a MessageBox and returns
        /// false.
        /// </summary>
        public bool RearrangeSequenceNumber(string invoiceNo, int fromSeqNo)
        {
            bool retValue = true;

            try
            {
                int preSeqNo = 0;
                int currentSeqNo = 0;
                System.Data.DataTable seekTable;
                string[] selectFields;
                selectFields = new string[] { "seq_no" };
                // If a row already holds fromSeqNo, numbering restarts there: preSeqNo is
                // fromSeqNo - 1 and every row above it is renumbered. Example: 1, 2, 3, 5 with
                // fromSeqNo 3 become 1, 2, 3, 4.
                seekTable = GetDataTable(selectFields, "invoice_no='" + EscapeSqlText(invoiceNo) + "' AND seq_no=" + fromSeqNo.ToString());
                if (seekTable.Rows.Count > 0)
                {
                    currentSeqNo = fromSeqNo;
                    preSeqNo = currentSeqNo - 1;
                }
                else
                {
                    // Otherwise the row just below fromSeqNo is read with a limit of one and the
                    // sort flag true, and its seq_no becomes preSeqNo. With no lower row preSeqNo
                    // stays 0, so numbering starts at 1. Example: 1, 2, 4, 5 with fromSeqNo 3
                    // become 1, 2, 3, 4 when the row read back is 2.
                    SetLimit(1);
                    selectFields = new string[] { "seq_no" };

                    string[] sortByFields = new string[] { "seq_no" };
                    System.Data.DataTable tempTable = GetDataTable(selectFields, 
                        "invoice_no='" + EscapeSqlText(invoiceNo) + "' AND seq_no<" + fromSeqNo.ToString(), sortByFields, true);
                    if (tempTable.Rows.Count > 0)
                    {
                        preSeqNo = UTIL_Data.ToInt32(tempTable.Rows[0]["seq_no"]);
                    }
                    currentSeqNo = preSeqNo + 1;

                    // The limit is lifted so the next query returns every remaining row.
                    ClearLimit();
                }

                // Running number handed to each row in turn.
                int seekSeqNo = currentSeqNo;

                selectFields = new string[] { "invoice_detail_id", "seq_no" };
                string[] orderByFields = new string[] { "seq_no" };
                // Every row above preSeqNo, in seq_no order, is renumbered consecutively from
                // currentSeqNo, one SetSeqNo update per row.
                System.Data.DataTable workingTable = GetDataTable(selectFields, 
                    "invoice_no='" + EscapeSqlText(invoiceNo) + "' AND seq_no>" + preSeqNo.ToString(), orderByFields);
                if (workingTable.Rows.Count > 0)
                {
                    for (int rowProgress = 0; rowProgress < workingTable.Rows.Count; rowProgress++)
                    {
                        int invoiceDetailId = UTIL_Data.ToInt32(workingTable.Rows[rowProgress]["invoice_detail_id"]);
                        this.SetSeqNo(invoiceDetailId, seekSeqNo);
                        seekSeqNo++;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, APP_Config.CaptionError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                retValue = false;
            }

            return retValue;
        }
        
        /// <summary>
        /// Deletes the detail rows of every invoice whose selling date is on or before the given
        /// day. 23:59:59 is appended to the date so sales during that whole day are included. Only
        /// detail rows are removed here; invoice headers are not touched. The result is the bool
        /// returned by the base Execute.
        /// </summary>
        public bool RemoveHistory(DateTime removeToDate)
        {
            string dateText = removeToDate.ToString("yyyy-MM-dd", APP_Config.ChristianCultureInfo);

            string cmdText = "DELETE FROM sal_invoice_detail WHERE invoice_no IN "
                + "(SELECT invoice_no FROM sal_invoice WHERE selling_date <= '" + dateText + " 23:59:59');";

            return Execute(cmdText);
        }

    }
}
