using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Data access for the rtrn_order_detail table: the item lines of a transfer order to another
    /// branch (rtrn_order_detail_id serial, rtrn_order_no, item_code, unit_id, lot_no, qty,
    /// unit_cost, amount).
    /// </summary>
    public class DTO_RtrnOrderDetail : DTO_BASE
    {
        public DTO_RtrnOrderDetail()
        {
            TableName = "rtrn_order_detail";
            SerialFieldName = "rtrn_order_detail_id";
        }

        /// <summary>
        /// The number of lines of the order.
        /// </summary>
        public int RowsCount(string remoteTransferOrderNo)
        {
            return UTIL_Data.ToInt32(UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT COUNT(*) FROM rtrn_order_detail WHERE rtrn_order_no=@rtrn_order_no",
                UTIL_DbCommand.Param("rtrn_order_no", remoteTransferOrderNo ?? string.Empty)));
        }

        public int GetRowCount(string remoteTransferOrderNo)
        {
            return RowsCount(remoteTransferOrderNo);
        }
    }
}
