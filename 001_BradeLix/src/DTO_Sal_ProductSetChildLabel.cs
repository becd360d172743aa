/*
 * Reads label text stored per parent invoice line and child item in sal_product_set_child_label,
 * and computes how much of a child item a set sale implies. Each text getter filters on the same
 * three-part key of parent invoice detail id, child code and child unit, and reads only the first
 * returned row. GetTotalQty first checks that a label row exists for that key. It then opens four
 * helper objects on new connections, finds the parent invoice line, and sums the child quantity
 * over every invoice row with the same invoice, item and unit. String values are passed through
 * EscapeSql before they are joined into the WHERE text.
 */
using System;
using Npgsql;

namespace BradeLix {
    class DTO_Sal_ProductSetChildLabel: DTO_BASE {

        public DTO_Sal_ProductSetChildLabel() {
            TableName = "sal_product_set_child_label";
        }

        /// <summary>
        /// ESCAPE SQL TEXT
        /// </summary>
        private static string EscapeSql(string value) {
            // Doubles each single quote so the value fits inside a '...' literal, for example a'b
            // becomes a''b. A null stays null, and C# concatenation then turns it into an empty
            // string, so the filter compares against ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// ITEM EXISTS
        /// </summary>
        public bool ItemExists(string itemCode) {
            // Looks only at the child_code column, so a match under any parent invoice line
            // counts.
            return IsDataExists("child_code", itemCode, false, string.Empty);
        }

        /// <summary>
        ///  GET INSTRUCTION
        /// </summary>
        public string GetInstruction(int parentInvoiceDetailId, string childItemCode, string childUnitId) {
            string returnValue = string.Empty;
            // The int id is joined in without quotes, and the two strings are joined in quoted.
            // When no row matches, the method returns the initial empty string.
            var dt = GetDataTable(new[] {"instruction"},
                "parent_invoice_detail_id=" + parentInvoiceDetailId + " AND child_code='" + EscapeSql(childItemCode) +
                "' AND child_unit_id='" + EscapeSql(childUnitId) + "'");
            // The Rows.Count check keeps an empty result from throwing. A DBNull value turns into
            // an empty string through ToString.
            if (dt.Rows.Count > 0) returnValue = dt.Rows[0]["instruction"].ToString();
            return returnValue;
        }

        /// <summary>
        /// GET WHEN TO USE
        /// </summary>
        public string GetWhenToUse(int parentInvoiceDetailId, string childItemCode, string childUnitId) {
            string returnValue = string.Empty;
            // Same key and first-row rule as GetInstruction, reading when_to_use.
            var dt = GetDataTable(new[] {"when_to_use"},
                "parent_invoice_detail_id=" + parentInvoiceDetailId + " AND child_code='" + EscapeSql(childItemCode) +
                "' AND child_unit_id='" + EscapeSql(childUnitId) + "'");
            if (dt.Rows.Count > 0) returnValue = dt.Rows[0]["when_to_use"].ToString();
            return returnValue;
        }

        /// <summary>
        /// GET USE FOR
        /// </summary>
        public string GetUseFor(int parentInvoiceDetailId, string childItemCode, string childUnitId) {
            string returnValue = string.Empty;
            // Same key and first-row rule, reading use_for.
            var dt = GetDataTable(new[] {"use_for"},
                "parent_invoice_detail_id=" + parentInvoiceDetailId + " AND child_code='" + EscapeSql(childItemCode) +
                "' AND child_unit_id='" + EscapeSql(childUnitId) + "'");
            if (dt.Rows.Count > 0) returnValue = dt.Rows[0]["use_for"].ToString();
            return returnValue;
        }

        /// <summary>
        /// GET WARNING
        /// </summary>
        public string GetWarning(int parentInvoiceDetailId, string childItemCode, string childUnitId) {
            string returnValue = string.Empty;
            // Same key and first-row rule, reading warning.
            var dt = GetDataTable(new[] {"warning"},
                "parent_invoice_detail_id=" + parentInvoiceDetailId + " AND child_code='" + EscapeSql(childItemCode) +
                "' AND child_unit_id='" + EscapeSql(childUnitId) + "'");
            if (dt.Rows.Count > 0) returnValue = dt.Rows[0]["warning"].ToString();
            return returnValue;
        }

        /// <summary>
        /// GET ADD TEXT
        /// </summary>
        public string GetAddText(int parentInvoiceDetailId, string childItemCode, string childUnitId) {
            string returnValue = string.Empty;
            // Same key and first-row rule, reading add_text.
            var dt = GetDataTable(new[] {"add_text"},
                "parent_invoice_detail_id=" + parentInvoiceDetailId + " AND child_code='" + EscapeSql(childItemCode) +
                "' AND child_unit_id='" + EscapeSql(childUnitId) + "'");
            if (dt.Rows.Count > 0) returnValue = dt.Rows[0]["add_text"].ToString();
            return returnValue;
        }


        /// <summary>
        /// IS INVOICE LABEL EXISTS
        /// </summary>
        public bool IsInvoiceLabelExists(int parentInvoiceDetailId) {
            // Matches any label row for the invoice line, whatever the child item or unit.
            return IsRowExists("parent_invoice_detail_id=" + parentInvoiceDetailId);
        }

        /// <summary>
        ///  IS INVOICE LABEL EXISTS
        /// </summary>
        public bool IsInvoiceLabelExists(int parentInvoiceDetailId, string childItemCode, string childUnitId) {
            // Narrower overload that requires the child code and the child unit to match as well.
            // GetTotalQty uses it as its gate.
            return IsRowExists("parent_invoice_detail_id=" + parentInvoiceDetailId + " AND child_code='" +
                               EscapeSql(childItemCode) + "' AND child_unit_id='" + EscapeSql(childUnitId) + "'");
        }

        /// <summary>
        /// GET TOTAL QTY
        /// </summary>
        public decimal GetTotalQty(int parentInvoiceDetailId, string childItemCode, string childUnitId) {
            // Stays 0 when no label row exists, when the parent invoice line is missing, or when
            // no child rows match.
            decimal returnValue = 0;
            if (IsInvoiceLabelExists(parentInvoiceDetailId, childItemCode, childUnitId)) {
                // Each helper gets its own new connection, opened before the try so that the
                // finally closes all four.
                var dtoInvoiceDetail = new DTO_Sal_InvoiceDetail {Connection = NewDbConnection()};
                dtoInvoiceDetail.dbOpen();
                var dtoProductSet = new DTO_Mfg_productSet {Connection = NewDbConnection()};
                dtoProductSet.dbOpen();
                var dtoProductSetChild = new DTO_Mfg_productSetChild {Connection = NewDbConnection()};
                dtoProductSetChild.dbOpen();
                var dtoUnit = new VO_Unit {Connection = NewDbConnection()};
                dtoUnit.dbOpen();
                try {
                bool success = true;
                string parentInvoiceNo = string.Empty;
                string parentItemCode = string.Empty;
                string parentUnitId = string.Empty;
                // Loads the parent line's invoice number, item and unit, which define the group of
                // rows to sum.
                var dt = dtoInvoiceDetail.GetDataTable("SELECT invoice_no, item_code, unit_id FROM sal_invoice_detail WHERE invoice_detail_id=" +
                    parentInvoiceDetailId);
                if (dt.Rows.Count > 0) {
                    parentInvoiceNo = dt.Rows[0]["invoice_no"].ToString();
                    parentItemCode = dt.Rows[0]["item_code"].ToString();
                    parentUnitId = dt.Rows[0]["unit_id"].ToString();
                }
                else {
                    success = false;
                }
                if (success) {
                    // Returns every line of the same invoice with the same item and unit, for
                    // example one row per lot. Each row adds to the total.
                    var dt1 = dtoInvoiceDetail.GetDataTable(
                        "SELECT invoice_detail_id, lot_no, qty FROM sal_invoice_detail WHERE invoice_no='" +
                        EscapeSql(parentInvoiceNo) + "' AND item_code='" + EscapeSql(parentItemCode) + "' AND unit_id='" +
                        EscapeSql(parentUnitId) + "'");
                    if (dt1.Rows.Count > 0) {
                        for (int i = 0; i < dt1.Rows.Count; i++) {
                            string lotNo = dt1.Rows[i]["lot_no"].ToString();
                            decimal qty = UTIL_Data.ToDecimal(dt1.Rows[i]["qty"]);
                            // The lot number determines the product set, and that set gives the
                            // set's base quantity and unit.
                            int setId = dtoProductSet.GetSetId(lotNo);
                            decimal setQty = dtoProductSet.GetSetQty(setId);
                            string setUnitId = dtoProductSet.GetSetUnitId(setId);
                            // Converts the invoice quantity from the parent unit into the set's
                            // unit, so that it can be divided by setQty.
                            decimal qtyToSetQty = dtoUnit.GetConversionQty(parentItemCode, qty, parentUnitId,
                                setUnitId);
                            var dt2 = dtoProductSetChild.GetDataTable(new[] {"qty"},
                                "set_id=" + setId + " AND child_code='" + EscapeSql(childItemCode) + "' AND unit_id='" +
                                EscapeSql(childUnitId) + "'");
                            for (int j = 0; j < dt2.Rows.Count; j++) {
                                decimal childQty = UTIL_Data.ToDecimal(dt2.Rows[j]["qty"]);
                                // Scales the child quantity per set by the number of sets sold.
                                // For example, childQty 2, setQty 10 and qtyToSetQty 25 give 2 *
                                // 2.5 = 5. A setQty of 0 throws DivideByZeroException, which
                                // propagates after the finally closes the connections.
                                decimal totalChildQty = childQty * (qtyToSetQty / setQty);
                                returnValue = returnValue + totalChildQty;
                            }
                        }
                    }
                }


                } finally {
                // Reached whether or not an exception is thrown, so these connections are always
                // closed.
                dtoInvoiceDetail.dbClose();
                dtoProductSet.dbClose();
                dtoProductSetChild.dbClose();
                dtoUnit.dbClose();
                }
            }
            return returnValue;
        }
    }
}
