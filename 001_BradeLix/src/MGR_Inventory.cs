/*
 * Prunes old sale, purchase and movement history inside a PostgreSQL connection and transaction
 * supplied by the caller, while carrying stock levels forward. RemoveHistory first calls
 * SetupOpeningBalance for the day after the cut-off. That method asks getBackOnhand for every
 * on-hand row as of the cut-off day's last second, then posts each row as an opening balance
 * through one shared VO_Item. Only if that succeeds does RemoveHistory ask each sales, purchase
 * and history data object in turn to delete rows up to the cut-off, skipping the rest after the
 * first failure. The form_Progress built in the constructor is shared by both public methods, and
 * neither method commits nor rolls back, so the caller acts on the Boolean result.
 */
using System;
using System.Data;
using System.Globalization;
using Npgsql;

namespace BradeLix
{
    class MGR_Inventory : UTIL_BASE_DB
    {
        /// <summary>
        /// Reused across calls: RemoveHistory sets its range and shows it, while
        /// SetupOpeningBalance only extends Maximum and steps it and never shows it itself.
        /// </summary>
        private form_Progress frmProgress;

        public MGR_Inventory()
        {
            frmProgress = new form_Progress();
        }

        /// <summary>
        /// Reads on-hand stock for all owners at the last second of the day before setupDate,
        /// ordered by item code. The date is written as day/month/year text in the fixed app
        /// culture and parsed back with a time suffix, which drops any time part: setupDate of day
        /// D at 14:30 gives D-1 at 23:59:59. The data object borrows the caller's connection and
        /// transaction and is closed with that transaction before returning.
        /// </summary>
        private DataTable getBackOnhand(NpgsqlConnection conn, NpgsqlTransaction transaction, DateTime setupDate)
        {
            DateTime backDate = setupDate.AddDays(-1);
            DateTime backDatetime = DateTime.Parse(backDate.ToString("dd/MM/yyyy", APP_Config.ChristianCultureInfo) + " 23:59:59", APP_Config.ChristianCultureInfo, DateTimeStyles.AssumeLocal);

            DTO_LocOnhand od = new DTO_LocOnhand();
            od.SetConnection(conn, transaction);
            DataTable dt = od.GetOnhandDataTableAllOwner(backDatetime, OrderBy.ItemCode);
            // CloseConnection
            od.CloseConnection(transaction);

            return dt;
        }

        /// <summary>
        /// Posts one opening balance per on-hand row found for the previous day. It returns true
        /// when there are no rows. It returns false at the first row whose item, owner, lot and
        /// unit cannot be set on the item object, or whose balance cannot be written; the remaining
        /// rows are not posted, and rows already posted stay in the caller's transaction.
        /// </summary>
        public Boolean SetupOpeningBalance(NpgsqlConnection conn, NpgsqlTransaction transaction, DateTime setupDate)
        {
            Boolean retValue = true;

            // Same text round trip as getBackOnhand, giving 00:00:00 on setupDate itself, one
            // second after the 23:59:59 snapshot of the day before.
            DateTime trDatetime = DateTime.Parse(setupDate.ToString("dd/MM/yyyy", APP_Config.ChristianCultureInfo) + " 00:00:00", APP_Config.ChristianCultureInfo, DateTimeStyles.AssumeLocal);
            DataTable dataTable = getBackOnhand(conn, transaction, setupDate);

            // Set Maximum Progress
            frmProgress.Maximum = frmProgress.Maximum + dataTable.Rows.Count;

            // Adds one unit per row to the Maximum already set, keeping RemoveHistory's fixed
            // units: with 250 rows, a Maximum of 10 becomes 260.
            if (dataTable.Rows.Count > 0)
            {
                // One item object serves every row; its item info and transaction time are set
                // again for each row before that row's balance is written.
                VO_Item io = new VO_Item();
                // Set shared connection
                io.SetConnection(conn, transaction);

                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    if (io.SetTransactionItemInfo(dataTable.Rows[i]["item_code"].ToString(), dataTable.Rows[i]["owner_id"].ToString(), dataTable.Rows[i]["lot_no"].ToString(), dataTable.Rows[i]["unit_id"].ToString()) == false)
                    {
                        retValue = false;
                        break;
                    }
                    else
                    {
                        if (retValue)
                        {
                            decimal quantity = UTIL_Data.ToDecimal(dataTable.Rows[i]["onhand"]);
                            io.SetTransactionDateTime(trDatetime);

                            if (io.TrOpenBalance(dataTable.Rows[i]["loc_id"].ToString(), quantity) == false)
                            {
                                retValue = false;
                                break;
                            }
                        }
                    }

                    // Refresh Progress Bar
                    frmProgress.PerformStep();
                    frmProgress.RefreshProgressBar();
                    // The bar is refreshed on every row, but the whole window is repainted only on
                    // rows 0, 100, 200 and so on.
                    if (i % 100 == 0) frmProgress.Refresh();
                }
                // CloseConnection
                io.CloseConnection(transaction);
            }

            return retValue;
        }

        /// <summary>
        /// Deletes history up to removeToDate after carrying stock forward as opening balances on
        /// the following day. Every step uses the caller's connection and transaction, and any
        /// exception becomes a false result.
        /// </summary>
        public Boolean RemoveHistory(NpgsqlConnection conn, NpgsqlTransaction transaction, DateTime removeToDate)
        {
            Boolean retValue = true;

            // Form Progress
            this.frmProgress.Text = "กระบวนการลบประวัติความเคลื่อนไหวของสินค้า";
            this.frmProgress.ProgressMessage = "กำลังทำการลบข้อมูลประวัติความเคลื่อนไหวของสินค้า ...";
            // Ten fixed units cover the nine steps after the opening balance, plus one;
            // SetupOpeningBalance then adds one unit per stock row.
            this.frmProgress.Maximum = 10;
            this.frmProgress.Step = 1;
            this.frmProgress.Value = 0;
            this.frmProgress.Show();
            this.frmProgress.Refresh();

            try
            {
                // For removeToDate day D, stock is read at D 23:59:59 and posted at D+1 00:00:00.
                // The opening balance runs before any deletion step.
                DateTime openingDate = removeToDate.AddDays(1);

                // Opening Balance
                if (this.SetupOpeningBalance(conn, transaction, openingDate) == false)
                {
                    retValue = false;
                }

                // Sale Receipt
                if (retValue)
                {
                    // Each deletion runs only while every earlier step succeeded; detail tables
                    // are cleared before their header tables (invoice detail before invoice,
                    // reject detail before reject, order detail before order).
                    DTO_Sal_Receipt ds = new DTO_Sal_Receipt();
                    ds.SetConnection(conn, transaction);
                    if (ds.RemoveHistory(removeToDate) == false) retValue = false;
                    ds.CloseConnection(transaction);
                }
                // Progress advances even for a skipped step, so the bar keeps moving after a
                // failure.
                this.frmProgress.PerformStep();
                this.frmProgress.RefreshProgressBar();

                // Sale Invoice Detail
                if (retValue)
                {
                    DTO_Sal_InvoiceDetail ds = new DTO_Sal_InvoiceDetail();
                    ds.SetConnection(conn, transaction);
                    if (ds.RemoveHistory(removeToDate) == false) retValue = false;
                    ds.CloseConnection(transaction);
                }
                this.frmProgress.PerformStep();
                this.frmProgress.RefreshProgressBar();

                // Sale Invoice
                if (retValue)
                {
                    DTO_Sal_Invoice di = new DTO_Sal_Invoice();
                    di.SetConnection(conn, transaction);
                    if (di.RemoveHistory(removeToDate) == false) retValue = false;
                    di.CloseConnection(transaction);
                }
                this.frmProgress.PerformStep();
                this.frmProgress.RefreshProgressBar();

                // Purchase Reject Detail
                if (retValue)
                {
                    DTO_Pur_RejectDetail dr = new DTO_Pur_RejectDetail();
                    dr.SetConnection(conn, transaction);
                    if (dr.RemoveHistory(removeToDate) == false) retValue = false;
                    dr.CloseConnection(transaction);
                }
                this.frmProgress.PerformStep();
                this.frmProgress.RefreshProgressBar();

                // Purchase Reject
                if (retValue)
                {
                    DTO_Pur_Reject dr = new DTO_Pur_Reject();
                    dr.SetConnection(conn, transaction);
                    if (dr.RemoveHistory(removeToDate) == false) retValue = false;
                    dr.CloseConnection(transaction);
                }
                this.frmProgress.PerformStep();
                this.frmProgress.RefreshProgressBar();

                // Purchase Payment
                if (retValue)
                {
                    DTO_Pur_Payment dPayment = new DTO_Pur_Payment();
                    dPayment.SetConnection(conn, transaction);
                    if (dPayment.RemoveHistory(removeToDate) == false) retValue = false;
                    dPayment.CloseConnection(transaction);
                }
                this.frmProgress.PerformStep();
                this.frmProgress.RefreshProgressBar();

                // Purchase Order Detail
                if (retValue)
                {
                    DTO_Pur_OrderDetail dp = new DTO_Pur_OrderDetail();
                    dp.SetConnection(conn, transaction);
                    if (dp.RemoveHistory(removeToDate) == false) retValue = false;
                    dp.CloseConnection(transaction);
                }
                this.frmProgress.PerformStep();
                this.frmProgress.RefreshProgressBar();

                // Purchase Order
                if (retValue)
                {
                    DTO_Pur_Order dp = new DTO_Pur_Order();
                    dp.SetConnection(conn, transaction);
                    if (dp.RemoveHistory(removeToDate) == false) retValue = false;
                    dp.CloseConnection(transaction);
                }
                this.frmProgress.PerformStep();
                this.frmProgress.RefreshProgressBar();

                // Purchase Receipt
                if (retValue)
                {
                    DTO_Pur_Receipt dPurchaseReceipt = new DTO_Pur_Receipt();
                    dPurchaseReceipt.SetConnection(conn, transaction);
                    if (dPurchaseReceipt.RemoveHistory(removeToDate) == false) retValue = false;
                    dPurchaseReceipt.CloseConnection(transaction);
                }
                this.frmProgress.PerformStep();
                this.frmProgress.RefreshProgressBar();

                // History
                if (retValue)
                {
                    DTO_History dHistory = new DTO_History();
                    dHistory.SetConnection(conn, transaction);
                    if (dHistory.RemoveHistory(removeToDate) == false) retValue = false;
                    dHistory.CloseConnection(transaction);
                }

                // Fills the bar whatever count was reached, since the step total can differ from
                // Maximum.
                this.frmProgress.Value = this.frmProgress.Maximum;
                this.frmProgress.RefreshProgressBar();
            }
            catch
            {
                // Exceptions from any step, including SetupOpeningBalance, end here as false.
                retValue = false;
            }

            // Hide frmProgress
            this.frmProgress.Hide();

            // The progress window has been hidden on both the success and the failure path by this
            // point.
            return retValue;
        }

    }
}
