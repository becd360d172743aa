/*
 * Reads and writes single rows of the rtrn_order table, keyed by rtrn_order_no, using the DTO_BASE
 * query helpers. Each lookup builds a WHERE clause from the order number, after escape_sql_value
 * has doubled any single quotes, and puts the number between quotes. ReCalc links the header to
 * its detail lines: it sums qty times lot_unit_cost over rtrn_order_detail joined to
 * inv_lot_unit_data, gets a line count and writes both back to the header row. When this object
 * uses a transaction, the helper objects ReCalc creates get the same connection and transaction.
 */
using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// ข้อมูลหลักในการรับสินค้าจากสาขาภายใน
    /// Table name : rtrn_order
    /// </summary>
    public class DTO_RtrnOrder : DTO_BASE
    {
        //----------------------------------------------------------------------
        public DTO_RtrnOrder()
        {
            base.TableName = "rtrn_order";
        }
        //----------------------------------------------------------------------
        private static string escape_sql_value(string value)
        {
            // Doubles each single quote, so a value such as O'Neil becomes O''Neil and stays one
            // SQL string literal. Null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }
        //----------------------------------------------------------------------
        public bool RowExists(string remoteTransferOrderNo)
        {
            bool _exists = false;

            // Fetches only the key column. Any returned row means the order exists, so two rows
            // with the same key still yield true.
            DataTable __tb = base.GetDataTable
                (new string[] { "rtrn_order_no" }, "rtrn_order_no='" + escape_sql_value(remoteTransferOrderNo) + "'");

            if (__tb.Rows.Count > 0)
            {
                _exists = true;
            }

            return _exists;
        }
        //----------------------------------------------------------------------
        public string GetTargetLicenseId(string remoteTransferOrderNo)
        {
            return base.get_field_value_string("target_license_id", "rtrn_order_no", remoteTransferOrderNo);
        }
        //----------------------------------------------------------------------
        public string GetTargetBranchName(string remoteTransferOrderNo)
        {
            return base.get_field_value_string("target_branch_name", "rtrn_order_no", remoteTransferOrderNo);
        }
        //----------------------------------------------------------------------
        public DateTime? GetOrderDate(string remoteTransferOrderNo)
        {
            return base.get_field_value_datetime("order_Date", "rtrn_order_no", remoteTransferOrderNo);
        }        
        //----------------------------------------------------------------------
        public string GetOrderUserId(string remoteTransferOrderNo)
        {
            return base.get_field_value_string("order_user_id", "rtrn_order_no", remoteTransferOrderNo);
        }
        //----------------------------------------------------------------------
        public int GetCount(string remoteTransferOrderNo)
        {
            return base.get_field_value_int32("count", "rtrn_order_no", remoteTransferOrderNo);
        }
        //----------------------------------------------------------------------
        public OrderStatus GetOrderStatus(string remoteTransferOrderNo)
        {
            OrderStatus _status = OrderStatus.None;

            // Upper-casing lets lower-case codes match too, so "p" maps to Posted just as "P"
            // does.
            string _orderStatus = get_field_value_string("order_status", "rtrn_order_no", remoteTransferOrderNo).ToUpper();

            switch (_orderStatus)
            {
                case "O":
                    _status = OrderStatus.Opened;
                    break;
                case "P":
                    _status = OrderStatus.Posted;
                    break;
                case "C":
                    _status = OrderStatus.Cancelled;
                    break;
                // Any other stored code, including an empty string, leaves the status at None.
                default:
                    break;
            }

            return _status;
        }
        //----------------------------------------------------------------------
        public DataTable GetDataFromTable(string remoteTransferOrderNo)
        {
            // Selects every column of the matching rows, for callers that need the whole header.
            return base.GetDataTable(new string[] { "*" }, "rtrn_order_no='" + escape_sql_value(remoteTransferOrderNo) + "'");
        }   
        //----------------------------------------------------------------------
        public int DeleteTransferOrder(string remoteTransferOrderNo)
        {
            // Returns the row count reported by Delete. A result of 0 means no order had that
            // number.
            int _affectedRow = base.Delete("rtrn_order_no='" + escape_sql_value(remoteTransferOrderNo) + "'");
            return _affectedRow;
        }
        //----------------------------------------------------------------------
        /// <summary>
        /// ประมวลผลยอดรวม / จำนวนในบิลรับสินค้าจากสาขาภายในใหม่
        /// </summary>
        public bool ReCalc(string remoteTransferOrderNo)
        {
            bool _result = true;

            try
            {
                DTO_RtrnOrderDetail _orderItem = new DTO_RtrnOrderDetail();
                // Gives the helper this object's connection, so the detail and lot queries run in
                // the same session.
                _orderItem.Connection = this.Connection;

                if (this.useTransaction)
                    _orderItem.SetTransaction(this.Transaction);

                DTO_LotUnitData _lot = new DTO_LotUnitData();
                _lot.Connection = this.Connection;

                if (this.useTransaction)
                    _lot.SetTransaction(this.Transaction);

                decimal _amount = 0;

                // The inner join drops detail lines whose lot_no and unit_id have no match in
                // inv_lot_unit_data, so such lines add nothing to the amount. For example, lines
                // of 2 × 15.50 and 3 × 4.00 give 31.00 + 12.00 = 43.00.
                string _sql = "SELECT a.qty, b.lot_unit_cost FROM rtrn_order_detail AS a INNER JOIN inv_lot_unit_data AS b ON a.lot_no=b.lot_no AND a.unit_id=b.unit_id WHERE rtrn_order_no='" + escape_sql_value(remoteTransferOrderNo) + "'";

                DataTable _dt = _orderItem.GetDataTable(_sql);
                for (int i = 0; i < _dt.Rows.Count; i++)
                {
                    decimal _qty = UTIL_Data.ToDecimal(_dt.Rows[i]["qty"]);
                    decimal _cost = UTIL_Data.ToDecimal(_dt.Rows[i]["lot_unit_cost"]);
                    _amount += (_qty * _cost);
                }

                // The count comes from GetRowCount on the detail helper, not from _dt.Rows.Count,
                // so it can differ from the number of rows summed above.
                int _num = _orderItem.GetRowCount(remoteTransferOrderNo);

                this.SetValue("count", _num);
                this.SetValue("total_amount", _amount);

                // Both SetValue calls must come before this Update, which writes to the row
                // matching the order number.
                this.Update("rtrn_order_no='" + escape_sql_value(remoteTransferOrderNo) + "'");
            }
            catch
            {
                // Any exception from the query, the helpers or the update is caught here and
                // reported only as false.
                _result = false;
            }            

            return _result;
        }
        //----------------------------------------------------------------------
        public bool SetOrderUserId(string remoteTransferOrderNo, string orderUserId)
        {
            return set_field_value_string("order_user_id", orderUserId, "rtrn_order_no", remoteTransferOrderNo);
        }
        //----------------------------------------------------------------------
        public bool SetOrderStatus(string remoteTransferOrderNo, OrderStatus orderStatus)
        {
            // Converts the enum to its stored code with UTIL_Data.OrderStatusToString before
            // writing it.
            return set_field_value_string("order_status"
                , UTIL_Data.OrderStatusToString(orderStatus), "rtrn_order_no", remoteTransferOrderNo);
        }
        //----------------------------------------------------------------------
    }
}
