/*
 * Lists the items whose stock has reached the reorder point and are not suppressed, lets the user
 * tick which ones to order, and turns the ticked rows into one new purchase order. On load and on
 * ReCalc, reload_dgvReorderPoint rebuilds the grid from the database and sets which buttons are
 * enabled from system config and page authorization. The grid's cbxOrder column is the shared
 * state: the select buttons write it, and the counting, vendor lookup and order-building code read
 * it. Creating the order writes the header and detail rows in one transaction, then raises
 * SPM_OpenPurchaseOrder with the new order number and closes the form.
 */
#region

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;
using BradeLix.Properties;

#endregion

namespace BradeLix
{
    public partial class form_InfoAlertShowReorder : UI_FORM_BASE_DB
    {
        /// <summary>
        /// The alert control is created with the form but only added to Controls in the Load
        /// handler; btReCalc uses it to recompute which items reach the reorder point.
        /// </summary>
        private CTL_InfoAlert ctl_info_alert = new CTL_InfoAlert();

        #region SPM_OpenPurchaseOrder Events

        /// <summary>
        /// Backing delegate for SPM_OpenPurchaseOrder. It stays null until a subscriber is added,
        /// which is why it is null-checked before being invoked after an order is created.
        /// </summary>
        private SPM_OpenPagePurchaseOrderHandler openPurchaseOrderHandler;

        /// <summary>
        /// The explicit accessors combine and remove handlers on the backing field, so several
        /// subscribers can each receive the new order number.
        /// </summary>
        public event SPM_OpenPagePurchaseOrderHandler SPM_OpenPurchaseOrder
        {
            add { openPurchaseOrderHandler = (SPM_OpenPagePurchaseOrderHandler) Delegate.Combine(openPurchaseOrderHandler, value); }
            remove { openPurchaseOrderHandler = (SPM_OpenPagePurchaseOrderHandler) Delegate.Remove(openPurchaseOrderHandler, value); }
        }

        #endregion

        public form_InfoAlertShowReorder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds the alert control at the top-left corner before filling the grid. The grid is
        /// loaded here rather than in the constructor, so the database is read each time the form
        /// loads.
        /// </summary>
        private void form_InfoAlertShowReorder_Load(object sender, EventArgs e)
        {
            ctl_info_alert.Location = new Point(0, 0);
            Controls.Add(ctl_info_alert);

            reload_dgvReorderPoint();
        }
        
        /// <summary>
        /// Rebuilds every row from scratch: it clears the grid, then adds one row per item the
        /// query returns, so calling it again never duplicates rows. Each DTO gets its own
        /// connection from NewDbConnection, opened before use and closed near the end.
        /// </summary>
        private void reload_dgvReorderPoint()
        {
            dgvReorderPoint.Rows.Clear();

            DTO_Sys_Config dtoSysconf = new DTO_Sys_Config();
            dtoSysconf.Connection = NewDbConnection();
            dtoSysconf.dbOpen();
            // The select-by-set-value button is offered only when the system config flag read here
            // is true.
            if (dtoSysconf.GetSystemConfigBoolean(DTO_Sys_Config.sysConfigId_detectZeroReorderpoint))
                btSelectSpec.Enabled = true;
            else
                btSelectSpec.Enabled = false;
            

            // RePurchase items
            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = NewDbConnection();
            dtoItem.dbOpen();

            // Only item code and trade name come from this query; the reorder point, on-hand text
            // and last vendor are looked up per item in the loop below.
            string[] selFields = {"item_code", "trade_name"};
            // The condition is passed as SQL text and picks items flagged as reaching the reorder
            // point that are not suppressed.
            string whereStr = "reach_reorder_point AND NOT is_suppress";
            string[] tableFields = {"item_code"};

            DataTable dtbl = dtoItem.GetDataTable(selFields, whereStr, tableFields);
            // With no matching items the grid stays empty and the per-item lookups are never
            // opened.
            if (dtbl.Rows.Count > 0)
            {
                DTO_ItemUnitData dtoItemUnit = new DTO_ItemUnitData();
                dtoItemUnit.Connection = NewDbConnection();
                dtoItemUnit.dbOpen();

                DTO_Pur_OrderDetail dtoPurDetail = new DTO_Pur_OrderDetail();
                dtoPurDetail.Connection = NewDbConnection();
                dtoPurDetail.dbOpen();

                VO_Purchasing voPurchase = new VO_Purchasing();
                voPurchase.Connection = NewDbConnection();
                voPurchase.dbOpen();


                int n = -1, i;

                for (i = 0; i < dtbl.Rows.Count; i++)
                {
                    // Rows.Add returns the new row's index, and every cell assignment that follows
                    // uses it.
                    n = dgvReorderPoint.Rows.Add();
                    ProductPurchaseInfo lastPurchase = voPurchase.GetLastPurchaseInfo(dtbl.Rows[i]["item_code"].ToString());
                    dgvReorderPoint["itemCode", n].Value = dtbl.Rows[i]["item_code"].ToString();
                    dgvReorderPoint["tradeName", n].Value = dtbl.Rows[i]["trade_name"].ToString();
                    dgvReorderPoint["reorderPoint", n].Value =
                        dtoItemUnit.GetReorderPointText(dtbl.Rows[i]["item_code"].ToString());
                    dgvReorderPoint["itemOnhand", n].Value = dtoItemUnit.GetItemOnhandText(dtbl.Rows[i]["item_code"].ToString());
                    dgvReorderPoint["lastVendorName", n].Value = lastPurchase.VendorName;

                    // A row starts ticked only when its reorder-point text is non-empty. For
                    // example, an item whose reorder-point text comes back as "" starts unticked.
                    // btSelectSpec_Click applies the same rule later.
                    if (dgvReorderPoint["reorderPoint", n].Value.ToString() != String.Empty)
                        dgvReorderPoint["cbxOrder", n].Value = true;
                    else
                        dgvReorderPoint["cbxOrder", n].Value = false;

                    // The hidden lastVendorId column holds the vendor id that
                    // GetFirstVendorIdSelected reads when the order header is built.
                    dgvReorderPoint["lastVendorId", n].Value = lastPurchase.VendorId;
                }

                voPurchase.dbClose();
                dtoPurDetail.dbClose();
                dtoItemUnit.dbClose();
            }
            dtoItem.dbClose();
            dtoSysconf.dbClose();
            
            // Set SPM_ORD Enabled
            DTO_Sys_PageAuth dtoPageAuth = new DTO_Sys_PageAuth();
            dtoPageAuth.Connection = NewDbConnection();
            dtoPageAuth.dbOpen();
            // The create-order button follows page authorization for "SPM-ORD", which is checked
            // again on every reload.
            if (dtoPageAuth.IsPageAuthorized("SPM-ORD"))
            {
                btOpenPO.Enabled = true;
            }
            else
            {
                btOpenPO.Enabled = false;
            }
            dtoPageAuth.dbClose();

        }

   


        /// <summary>
        /// Returns true as soon as it finds one ticked row; an empty grid returns false.
        /// </summary>
        private bool IsOrderSelected()
        {
            bool orderSelected = false;
            for (int i = 0; i < dgvReorderPoint.Rows.Count; i++)
            {
                if (UTIL_Data.ToBoolean(dgvReorderPoint["cbxOrder", i].Value))
                {
                    orderSelected = true;
                    break;
                }
            }
            return orderSelected;
        }

        /// <summary>
        /// Scans rows top to bottom and returns the vendor id of the first ticked row whose hidden
        /// vendor id is non-null and non-empty, or an empty string if there is none. Example: row 0
        /// unticked with "V1", row 1 ticked with "", and row 2 ticked with "V3" give "V3". That one
        /// vendor becomes the vendor of the whole order.
        /// </summary>
        private string GetFirstVendorIdSelected()
        {
            string sVendorId = String.Empty;
            for (int i = 0; i < dgvReorderPoint.Rows.Count; i++)
            {

                if (dgvReorderPoint["lastVendorId", i].Value != null)
                {
                    if (UTIL_Data.ToBoolean(dgvReorderPoint["cbxOrder", i].Value) &&
                        dgvReorderPoint["lastVendorId", i].Value.ToString() != String.Empty)
                    {
                        sVendorId = dgvReorderPoint["lastVendorId", i].Value.ToString();
                        break;
                    }
                }

            }
            return sVendorId;
        }

        /// <summary>
        /// Counts the ticked rows. btOpenPO_Click uses the count both to refuse an empty selection
        /// and in its confirmation text.
        /// </summary>
        private int GetSelectedRowsCount()
        {
            int recCount = 0;
            for (int i = 0; i < dgvReorderPoint.Rows.Count; i++)
            {
                if (UTIL_Data.ToBoolean(dgvReorderPoint["cbxOrder", i].Value))
                {
                    recCount++;
                }
            }
            return recCount;
        }

        #region UI Component Events

        /// <summary>
        /// Swaps in the pressed background image. MouseUp and MouseLeave both restore the normal
        /// one, so releasing the mouse outside the button does not leave it looking pressed.
        /// </summary>
        private void btReportPreview_MouseDown(object sender, MouseEventArgs e)
        {
            btReportPreview.BackgroundImage = Resources.bt_glass_blue1_;
        }

        private void btReportPreview_MouseUp(object sender, MouseEventArgs e)
        {
            btReportPreview.BackgroundImage = Resources.bt_glass_blue1;
        }

        private void btReportPreview_MouseLeave(object sender, EventArgs e)
        {
            btReportPreview.BackgroundImage = Resources.bt_glass_blue1;
        }

        /// <summary>
        /// The same pressed-image swap as the report button, restored by MouseUp and MouseLeave.
        /// </summary>
        private void btClose_MouseDown(object sender, MouseEventArgs e)
        {
            btClose.BackgroundImage = Resources.bt_glass_blue1_;
        }

        private void btClose_MouseUp(object sender, MouseEventArgs e)
        {
            btClose.BackgroundImage = Resources.bt_glass_blue1;
        }

        private void btClose_MouseLeave(object sender, EventArgs e)
        {
            btClose.BackgroundImage = Resources.bt_glass_blue1;
        }

        private void btSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvReorderPoint.Rows.Count; i++)
            {
                dgvReorderPoint["cbxOrder", i].Value = true;
            }
        }

        private void btSelectNone_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvReorderPoint.Rows.Count; i++)
            {
                dgvReorderPoint["cbxOrder", i].Value = false;
            }
        }

        /// <summary>
        /// Re-applies the load-time rule: it ticks rows that have reorder-point text and unticks
        /// the rest, overriding any manual ticks.
        /// </summary>
        private void btSelectSpec_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < dgvReorderPoint.Rows.Count; i++)
            {
                if (dgvReorderPoint["reorderPoint", i].Value.ToString() != String.Empty)
                {
                    dgvReorderPoint["cbxOrder", i].Value = true;
                }
                else
                {
                    dgvReorderPoint["cbxOrder", i].Value = false;
                }
            }
        }

        /// <summary>
        /// A left press on the form body releases mouse capture and sends WM_NCLBUTTONDOWN with
        /// HTCAPTION (0xA1, 0x2), so Windows treats the drag as a title-bar drag and moves the
        /// window.
        /// </summary>
        private void form_InfoAlertShowReorder_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(Handle, 0xA1, 0x2, 0);
            }
        }

        private void btReportPreview_Click(object sender, EventArgs e)
        {
            // The viewer is shown modeless, with the report name passed both to the constructor
            // and to DirectReportName; it does not use the grid's ticks.
            ReportView rptViewer = new ReportView("RPE_InfoAlertReorder");
            rptViewer.Text = "รายการสินค้าที่จำนวนคงเหลือลดลงถึงจุดสั่งซื้อ";
            rptViewer.DirectReportName = "RPE_InfoAlertReorder";
            rptViewer.Show();
        }

        /// <summary>
        /// Checks, in this order, that vendors exist, that at least one row is ticked and that the
        /// user confirms. Only then does it write the order.
        /// </summary>
        private void btOpenPO_Click(object sender, EventArgs e)
        {
            int selectedRecords = GetSelectedRowsCount();
            DTO_Vendor dtoVendor = new DTO_Vendor();
            dtoVendor.Connection = NewDbConnection();
            dtoVendor.dbOpen();
            // Vendor existence is read on its own short-lived connection, before any transaction
            // is opened.
            bool vendorEmpty = dtoVendor.IsEmptyVendor();
            dtoVendor.dbClose();

            if (vendorEmpty == false)
            {
                if (selectedRecords > 0)
                {
                    if (
                        MessageBox.Show(
                            "ขั้นตอนต่อจากนี้โปรแกรมจะทำการสร้างใบสั่งซื้อพร้อมทั้งรายการสินค้าที่จะสั่งซื้อ" + Environment.NewLine +
                            "ตามรายการที่เลือกไว้จำนวน " + selectedRecords + " รายการโดยอัตโนมัติ." + Environment.NewLine +
                            "แน่ใจว่าต้องการให้ดำเนินการต่อหรือไม่ ?",
                            "สร้างใบสั่งซื้ออัตโนมัติ",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        bool ret = true;
                        if (selectedRecords > 0)
                        {
                            string errorSource = "";
                            // One connection and one transaction are shared by every DTO below, so
                            // the header, all detail lines and the amount rebuild are committed
                            // together or rolled back together.
                            NpgsqlConnection tmpConnection = NewDbConnection();
                            tmpConnection.Open();
                            NpgsqlTransaction dbTransaction = tmpConnection.BeginTransaction();

                            DTO_Pur_Order dtoPO = new DTO_Pur_Order();
                            dtoPO.Connection = tmpConnection;
                            dtoPO.SetTransaction(dbTransaction);

                            DTO_Pur_OrderDetail dtoPOD = new DTO_Pur_OrderDetail();
                            dtoPOD.Connection = tmpConnection;
                            dtoPOD.SetTransaction(dbTransaction);

                            DTO_ItemUnitData dtoIUD = new DTO_ItemUnitData();
                            dtoIUD.Connection = tmpConnection;
                            dtoIUD.SetTransaction(dbTransaction);

                            DTO_Item dtoIT = new DTO_Item();
                            dtoIT.Connection = tmpConnection;
                            dtoIT.SetTransaction(dbTransaction);

                            VO_Unit voUnit = new VO_Unit();
                            voUnit.Connection = tmpConnection;
                            voUnit.SetTransaction(dbTransaction);

                            // The document number is taken before the try block and used for the
                            // header, every detail line and the event argument.
                            string poNo = dtoPO.NewDocNumber();
                            try
                            {
                                dtoPO.SetValue("po_no", poNo);
                                dtoPO.SetValue("vendor_id", GetFirstVendorIdSelected());
                                // The order, due and payment-due dates are all set to today, and
                                // the status is set to "O".
                                dtoPO.SetValue("order_date", DateTime.Today);
                                dtoPO.SetValue("due_date", DateTime.Today);
                                dtoPO.SetValue("pay_due_date", DateTime.Today);
                                dtoPO.SetValue("order_status", "O");

                                // Detail lines are written only when the header insert reports at
                                // least one row. Otherwise errorSource is set to a header label
                                // and the transaction is rolled back.
                                if (dtoPO.Insert() > 0)
                                {
                                    for (int i = 0; i < dgvReorderPoint.Rows.Count; i++)
                                    {
                                        if (UTIL_Data.ToBoolean(dgvReorderPoint["cbxOrder", i].Value))
                                        {
                                            string sItemCode = dgvReorderPoint["itemCode", i].Value.ToString();
                                            string[] arry_sUnitId = null;
                                            decimal[] arry_nLotSize = null;

                                            // Check for alternate purchase unit
                                            string[] selFields = {"unit_id", "lot_size"};
                                            // Single quotes in the item code are doubled before it
                                            // is placed in the SQL text. Only unit rows with a
                                            // positive lot size count as purchase units.
                                            string whereStr = "item_code='" + sItemCode.Replace("'", "''") + "' AND lot_size>0";
                                            DataTable dtSubTable = dtoIUD.GetDataTable(selFields, whereStr);

                                            // Each matching unit row becomes one detail line that
                                            // orders its lot size in that unit. Example: rows
                                            // (BOX, 10) and (PACK, 5) give two lines, 10 BOX and 5
                                            // PACK. With no matching rows, the item's purchase
                                            // unit is used with quantity 1.
                                            if (dtSubTable.Rows.Count > 0)
                                            {
                                                for (int j = 0; j < dtSubTable.Rows.Count; j++)
                                                {
                                                    Array.Resize(ref arry_sUnitId, j + 1);
                                                    Array.Resize(ref arry_nLotSize, j + 1);
                                                    arry_sUnitId[j] = dtSubTable.Rows[j]["unit_id"].ToString();
                                                    arry_nLotSize[j] = UTIL_Data.ToDecimal(dtSubTable.Rows[j]["lot_size"]);
                                                }
                                            }
                                            else
                                            {
                                                Array.Resize(ref arry_sUnitId, 1);
                                                Array.Resize(ref arry_nLotSize, 1);
                                                arry_sUnitId[0] = dtoIT.GetPurchaseUnitId(sItemCode);
                                                arry_nLotSize[0] = 1;
                                            }

                                            // purchase record
                                            for (int nUnit = 0; nUnit < arry_sUnitId.Length; nUnit++)
                                            {
                                                ProductReceiptInformation lastReceipt = dtoPOD.GetLastReceiptInfo(sItemCode);
                                                decimal nLastReceiptCost = lastReceipt.UnitPrice;
                                                string sLastReceiptCostUnitId = lastReceipt.UnitId;

                                                // The last receipt price is converted to the order
                                                // unit by multiplying it by the conversion factor.
                                                // Example: a last receipt of 2.50 with a factor of
                                                // 100 gives 250 per order unit, and a lot size of 10
                                                // then gives an amount of 2500.
                                                decimal nQuoteUnitPrice = (voUnit.GetConversionFactor(sItemCode,
                                                    sLastReceiptCostUnitId, arry_sUnitId[nUnit])*nLastReceiptCost);
                                                decimal nQuoteAmount = nQuoteUnitPrice*arry_nLotSize[nUnit];

                                                // Clearing the values stops fields from the previous
                                                // line carrying over, since the same DTO inserts
                                                // every line.
                                                dtoPOD.ClearValues();

                                                dtoPOD.SetValue("po_no", poNo);
                                                dtoPOD.SetValue("item_code", sItemCode);
                                                dtoPOD.SetValue("order_unit_id", arry_sUnitId[nUnit]);
                                                dtoPOD.SetValue("order_qty", arry_nLotSize[nUnit]);
                                                dtoPOD.SetValue("quote_unit_price", nQuoteUnitPrice);
                                                dtoPOD.SetValue("quote_amount", nQuoteAmount);
                                                // The actual unit, quantity, price and amount start
                                                // equal to the quoted ones.
                                                dtoPOD.SetValue("actual_unit_id", arry_sUnitId[nUnit]);
                                                dtoPOD.SetValue("actual_qty", arry_nLotSize[nUnit]);
                                                dtoPOD.SetValue("actual_unit_price", nQuoteUnitPrice);
                                                dtoPOD.SetValue("actual_amount", nQuoteAmount);
                                                // A failed line insert records the item code and
                                                // unit in errorSource. ret becomes false, and both
                                                // loops stop at their next check.
                                                if (dtoPOD.Insert() <= 0)
                                                {
                                                    errorSource = "รายการ " + sItemCode + "/" + arry_sUnitId[nUnit];
                                                    ret = false;
                                                }
                                                if (!ret)
                                                    break;
                                            }
                                        }
                                        if (!ret)
                                            break;
                                    }
                                    // Order amounts are rebuilt only after all lines succeed, and
                                    // inside the same transaction.
                                    if (ret)
                                        dtoPO.RebuildAlllAmount(poNo);
                                }
                                else
                                {
                                    errorSource = "ใบสั่งซื้อ";
                                    ret = false;
                                }

                                if (ret)
                                    dbTransaction.Commit();
                                else
                                    dbTransaction.Rollback();
                            }
                            catch (Exception ex)
                            {
                                // Any exception thrown inside the try block, including from the
                                // line loop or the amount rebuild, keeps its message as
                                // errorSource and rolls the transaction back.
                                errorSource = ex.Message;
                                ret = false;
                                dbTransaction.Rollback();
                            }

                            // The connection is closed on success and on failure, since both paths
                            // reach this line.
                            tmpConnection.Close();

                            if (ret)
                            {
                                // Open Purchase Order Form
                                SPM_OpenPurchaseOrderArgs spmOpenPOArgs = new SPM_OpenPurchaseOrderArgs(poNo);
                                // Subscribers receive the new order number before the form closes;
                                // with none attached, the form simply closes.
                                if (openPurchaseOrderHandler != null)
                                    openPurchaseOrderHandler(spmOpenPOArgs);
                                Close();
                            }
                            else
                            {
                                // The error message includes errorSource plus support contact
                                // values from APP_Config, and the form stays open with its ticks
                                // intact.
                                MessageBox.Show(
                                    "ไม่สามารถสร้างข้อมูลการสั่งซื้อสินค้าได้ ! [" + errorSource + "]" + Environment.NewLine +
                                    "(กรุณาแจ้งปัญหาที่พบทางอีเมล " + APP_Config.Email_Support + " หรือโทรศัพท์หมายเลข " +
                                    APP_Config.PhoneNumber + ")",
                                    APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                }
                else
                {
                    MessageBox.Show("กรุณาเลือกรายการสินค้าที่ต้องการทำการสั่งซื้อก่อน !",
                        APP_Config.CaptionWarning,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                MessageBox.Show("ยังไม่มีการสร้างรายการ \"ผู้ขาย\" !" + Environment.NewLine +
                                "ในการสั่งซื้อสินค้า จะต้องระบุผู้ขาย (Suppliers) ที่จะสั่งซื้อก่อน จึงจะสามารถเปิดใบสั่งซื้อได้ !",
                    APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #endregion

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// เพิ่มการค่านวนจุดสั่งซื้อใหม่ ก่อนแสดง รายการ
        /// ใส่การทำงานเมื่อ Click ลงบนปุ่ม ซึ่งถ้ามีการเปลี่ยนแปลง ยอดสินค้าขึ้นอย่กับการ คำนวนใหม่นี้
        /// </summary>
        private void btReCalc_Click(object sender, EventArgs e)
        {
            // Recomputes the reorder-point flags through the alert control before the grid
            // reloads, so the reloaded list reflects the recalculation.
            ctl_info_alert.RecheckReOrderPoint(true);
            reload_dgvReorderPoint();
        }
    }
}
