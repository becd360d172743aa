/*
 * Runs the receiving side of purchase orders on the FormSPM screen. Order lines are marked in
 * process with a receipt number, lot and location. Their quantities and amounts are then read back
 * and posted as stock movements, lot details are copied onto the lot, and status flags close or
 * reopen the lines. Methods that change stock or order lines share the form's Connection and, when
 * useTransaction is set, its Transaction, so their writes can be committed or rolled back
 * together; lookup and display helpers open their own connections through NewDbConnection. Most
 * steps return a bool that stays true only while every write succeeds, and later steps in a method
 * run only while it is still true.
 */
namespace BradeLix {
#region
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Microsoft.Win32;
#endregion

    public partial class FormSPM : UI_Screen {
        /// <summary>
        /// Custom accessors keep subscribers in the openPageAdjustHandler delegate field, which
        /// guideInitOrderReceipt_IM_OpenPageAdjust invokes to pass the guide's request on to
        /// whoever listens on this form.
        /// </summary>
        public event IM_OpenPageAdjustHandler IM_OpenPageAdjust {
            add {
                openPageAdjustHandler += value;
            }
            remove {
                openPageAdjustHandler -= value;
            }
        }

        /// <summary>
        /// Opens a connection only to ask whether the order-receipt guide should be shown. When it
        /// should, the guide runs as a modal dialog, and both of its events are wired to this form
        /// before ShowDialog because they are raised while the dialog is open. The connection is
        /// closed after the dialog returns, or straight away when no guide is due.
        /// </summary>
        public void GuideToInitOrderReceipt() {
            GuideToInit guideToInit = new GuideToInit();
            guideToInit.Connection = NewDbConnection();
            guideToInit.dbOpen();

            if (guideToInit.IsGuideToInitOrderReceipt()) {
                GuideInitOrderReceipt guideInitOrderReceipt = new GuideInitOrderReceipt();

                guideInitOrderReceipt.SPM_OpenPagePurchaseOrder +=
                    new SPM_OpenPagePurchaseOrderHandler(guideInitOrderReceipt_SPM_OpenPagePurchaseOrder);

                guideInitOrderReceipt.IM_OpenPageAdjust += 
                    new IM_OpenPageAdjustHandler(guideInitOrderReceipt_IM_OpenPageAdjust);

                guideInitOrderReceipt.ShowDialog();
            }
            guideToInit.dbClose();
        }

        /// <summary>
        /// The null check avoids invoking the delegate when nothing has subscribed to
        /// IM_OpenPageAdjust; the event carries no arguments, so the request is forwarded as is.
        /// </summary>
        private void guideInitOrderReceipt_IM_OpenPageAdjust() {
            if (openPageAdjustHandler != null) {
                openPageAdjustHandler();
            }
        }

        /// <summary>
        /// The event arguments are not read; any request to open purchase orders just switches to
        /// the order tab.
        /// </summary>
        private void guideInitOrderReceipt_SPM_OpenPagePurchaseOrder(SPM_OpenPurchaseOrderArgs e) {
            SelectTabOrder();
        }

        public void RCP_ReceiveTimeDisable() {
            RCP_timerReceiveTime.Enabled = false;
        }

        /// <summary>
        /// The timer is turned back on only while the receiving tab is selected; with no selected
        /// tab the null-conditional yields null, the comparison is false and the timer stays off.
        /// </summary>
        public void RCP_ReceiveTimeEnable() {
            if (tabControl1.SelectedTab?.Name == "tabPageRCP")
                RCP_timerReceiveTime.Enabled = true;
        }

        /// <summary>
        /// Resolves the default receiving location from the system configuration and shows it in
        /// RCP_mccLocation. Nothing changes when the configuration entry does not exist. Otherwise
        /// the stored id is kept if that location still exists, else the first active location is
        /// used, else a warning is shown and the field is emptied.
        /// </summary>
        public void RCP_ReloadReceivedLocation() {
            DTO_Sys_Config dtoSysConfig = new DTO_Sys_Config();
            dtoSysConfig.Connection = NewDbConnection();
            dtoSysConfig.dbOpen();
            if (dtoSysConfig.SystemConfigIsExists(DTO_Sys_Config.sysConfigId_receiveLocation)) {
                string locationId = dtoSysConfig.GetSystemConfigString(DTO_Sys_Config.sysConfigId_receiveLocation);
                DTO_Location dtoLocation = new DTO_Location();
                dtoLocation.Connection = NewDbConnection();
                dtoLocation.dbOpen();
                if (dtoLocation.LocationExists(locationId)) {
                    RCP_mccLocation.Text = locationId;
                }
                else {
                    // An empty string here means no active location was returned, which leads to
                    // the warning branch.
                    string firstActiveLocationId = dtoLocation.GetFirstActiveLocationId();
                    if (firstActiveLocationId != string.Empty) {
                        RCP_mccLocation.Text = firstActiveLocationId;
                    }
                    else {
                        MessageBox.Show("ไม่พบที่เก็บ (Location) ที่พร้อมใช้งาน" + Environment.NewLine + "กรุณาตรวจสอบในเมนู 'คลังสินค้า->ที่เก็บ' ว่ามีการสร้าง 'ที่เก็บ' ไว้แล้วหรือไม่", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        RCP_mccLocation.Text = "";
                    }
                }
                RCP_ctlMccLocation.Off();
                // Saves RCP_mccLocation.Text rather than locationId, so a replaced or emptied
                // location overwrites the stale stored id and the configuration matches the
                // screen.
                dtoSysConfig.SetSystemConfig(DTO_Sys_Config.sysConfigId_receiveLocation, RCP_mccLocation.Text);
                dtoLocation.dbClose();
            }
            else { }
            dtoSysConfig.dbClose();
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal in the filters
        /// built below, e.g. AB'C becomes AB''C; null passes through as null.
        /// </summary>
        private static string RCP_sqlText(string value) {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Adds a new order-detail line that copies the PO number, item, units, prices and
        /// manufacturer lot of an existing line, without setting quantities or receipt fields.
        /// Nothing is inserted when the id matches no row. It runs on its own connection, outside
        /// the form's shared transaction.
        /// </summary>
        private void RCP_split_row(int poDetailId) {
            DTO_Pur_OrderDetail dto_POD = new DTO_Pur_OrderDetail();
            dto_POD.Connection = NewDbConnection();
            dto_POD.dbOpen();

            string[] field = new string[1];
            field[0] = "*";
            string filter = "po_detail_id=" + poDetailId.ToString();
            DataTable dt = dto_POD.GetDataTable(field, filter);
            if (dt.Rows.Count > 0) {
                dto_POD.SetValue("po_no", dt.Rows[0]["po_no"].ToString());
                dto_POD.SetValue("item_code", dt.Rows[0]["item_code"].ToString());
                dto_POD.SetValue("order_unit_id", dt.Rows[0]["order_unit_id"].ToString());
                dto_POD.SetValue("quote_unit_price", UTIL_Data.ToDecimal(dt.Rows[0]["quote_unit_price"]));
                dto_POD.SetValue("actual_unit_id", dt.Rows[0]["actual_unit_id"].ToString());
                dto_POD.SetValue("actual_unit_price", UTIL_Data.ToDecimal(dt.Rows[0]["actual_unit_price"]));
                dto_POD.SetValue("mfg_lot_no", dt.Rows[0]["mfg_lot_no"].ToString());
                dto_POD.Insert();
            }

            dto_POD.dbClose();
        }

        /// <summary>
        /// Deletes the order-detail line by id on its own connection, outside the shared
        /// transaction; the result of Delete is not returned.
        /// </summary>
        private void RCP_delete_row(int poDetailId) {
            DTO_Pur_OrderDetail dto_POD = new DTO_Pur_OrderDetail();
            dto_POD.Connection = NewDbConnection();
            dto_POD.dbOpen();
            dto_POD.Delete("po_detail_id=" + poDetailId.ToString());
            dto_POD.dbClose();
        }

        /// <summary>
        /// Marks one order-detail line as in process (row_status P) for a receipt or a return. A
        /// line whose actual_qty and actual_premium_qty are both zero or less, or an id that
        /// matches nothing, gives false without writing. For a receipt the line gets a lot number,
        /// location, receipt number, date and user, and a lot record is created if needed; for a
        /// return only the status changes. Any exception becomes false, so callers see only the
        /// flag.
        /// </summary>
        private bool RCP_setInProcess_receive(int poDetailId, bool isReceipt) {
            bool processComplete = true;

            try {
                DTO_Pur_OrderDetail dtoPD = new DTO_Pur_OrderDetail();
                // Lookups and writes join the form's transaction only when useTransaction is set;
                // otherwise they run directly on Connection.
                dtoPD.Connection = Connection;
                if (useTransaction) dtoPD.SetTransaction(Transaction);
                VO_Item item = new VO_Item();
                item.Connection = Connection;
                if (useTransaction) item.SetTransaction(Transaction);

                // Consignment is read from the radio button at call time, and it decides both the
                // lot-number scheme and the lot owner.
                bool isConsignOrder = RCP_radConsignOrder.Checked;

                string itemCode = string.Empty;
                string mfgLotNo = string.Empty;
                decimal actualQty = 0;
                decimal actualPremiumQty = 0;

                DataTable dtItemCode = dtoPD.GetDataTable(new string[] { "item_code", "receive_lot_no", "actual_qty", "actual_premium_qty" },
                    "po_detail_id=" + poDetailId.ToString()
                );
                if (dtItemCode.Rows.Count > 0) {
                    itemCode = dtItemCode.Rows[0]["item_code"].ToString();
                    mfgLotNo = dtItemCode.Rows[0]["receive_lot_no"].ToString();
                    actualQty = UTIL_Data.ToDecimal(dtItemCode.Rows[0]["actual_qty"]);
                    actualPremiumQty = UTIL_Data.ToDecimal(dtItemCode.Rows[0]["actual_premium_qty"]);
                }
                if (actualQty > 0 || actualPremiumQty > 0) {
                    // Consigned stock belongs to the vendor and purchased stock to the shop owner
                    // code; this owner is written only when a new lot record is created below.
                    string receiver_owner_id = isConsignOrder ? RCP_get_vendor_id() : APP_Config.ShopOwnerCode;

                    if (isReceipt) {
                        DTO_Lot dtoLotDetail = new DTO_Lot();
                        dtoLotDetail.Connection = Connection;
                        if (useTransaction) dtoLotDetail.SetTransaction(Transaction);

                        // Combines the date picker's day with the time picker's time of day, e.g.
                        // a chosen day and a time of 14:30 give that day at 14:30; the time
                        // picker's own date is ignored.
                        DateTime rcvDateTime = RCP_dtpReceiptDate.Value.Date + RCP_dtpReceiptTime.Value.TimeOfDay;

                        string receiveLotNo;
                        string locationId = string.Empty;

                        // A receive lot number already on the line is reused, so receiving the
                        // same line again keeps its lot; only an empty one triggers a new number
                        // from the consignment or purchase scheme.
                        receiveLotNo = dtoPD.GetReceiveLotNo(poDetailId);
                        if (receiveLotNo == string.Empty) {
                            if (isConsignOrder)
                                receiveLotNo = item.GetNewLotNo_ConsignMentType(itemCode);
                            else
                                receiveLotNo = item.GetNewLotNo_PurchaseType(itemCode);
                            if (receiveLotNo != string.Empty) {
                                // Set on dtoPD before the Update below, so the new lot number is
                                // saved together with the receipt fields.
                                dtoPD.SetValue("receive_lot_no", receiveLotNo);
                            }
                            else {
                                processComplete = false;
                            }
                        }

                        if (processComplete) {
                            // The location comes from RCP_getProperLocation for this line; an
                            // empty location stops the receipt before the line is updated.
                            locationId = RCP_getProperLocation(poDetailId).Location;
                            if (locationId == string.Empty)
                                processComplete = false;
                        }

                        if (processComplete) {
                            dtoPD.SetValue("receipt_no", RCP_get_rc_no());
                            dtoPD.SetValue("receive_loc_id", locationId);
                            dtoPD.SetValue("actual_received_date", rcvDateTime);
                            dtoPD.SetValue("row_status", "P");
                            dtoPD.SetValue("receive_user_id", APP_Config.UserId);
                            // Only a negative result counts as failure; an update that touches
                            // zero rows still leaves processComplete true.
                            if (dtoPD.Update("po_detail_id=" + poDetailId.ToString()) < 0)
                                processComplete = false;
                        }

                        if (processComplete) {
                            // The lot record is inserted once per lot number; when the lot already
                            // exists, its owner, vendor and dates are left as they are. An Insert
                            // returning zero or less fails the step.
                            if (!dtoLotDetail.LotExists(receiveLotNo)) {
                                dtoLotDetail.SetValue("lot_no", receiveLotNo);
                                dtoLotDetail.SetValue("item_code", itemCode);
                                dtoLotDetail.SetValue("owner_id", receiver_owner_id);
                                dtoLotDetail.SetValue("vendor_id", RCP_get_vendor_id());
                                dtoLotDetail.SetValue("lot_receive_date", rcvDateTime);
                                dtoLotDetail.SetValue("lot_create_date", DateTime.Now);
                                if (!(dtoLotDetail.Insert() > 0))
                                    processComplete = false;
                            }
                        }
                    }
                    else {
                        // For a return the line keeps its receipt number, lot and location and
                        // only row_status changes to P, so RCP_getInProcess_receiveInfo can still
                        // read the lot and location to post against.
                        dtoPD.SetValue("row_status", "P");
                        if (dtoPD.Update("po_detail_id=" + poDetailId.ToString()) < 0)
                            processComplete = false;
                    }
                }
                else {
                    processComplete = false;
                }
            }
            catch {
                // Any exception from the lookups or writes is swallowed and reported as false.
                processComplete = false;
            }

            return processComplete;
        }

        /// <summary>
        /// Asks VO_PurReceive to recompute the receipt's totals inside the shared connection and
        /// transaction, and returns true once that call finishes without throwing.
        /// </summary>
        private bool RCP_rebuildAllSummary(string receivedNumber, bool isReceipt) {
            bool processComplete = true;

            VO_PurReceive voPO = new VO_PurReceive();
            voPO.Connection = Connection;
            if (useTransaction) voPO.SetTransaction(Transaction);

            voPO.RebuildAllReceiptAmount(receivedNumber, isReceipt);

            return processComplete;
        }

        /// <summary>
        /// Copies lot details from an order-detail line onto its receive lot. On receipt the line's
        /// mfg_lot_no and expire_date are written to the lot; on return the manufacturer lot is set
        /// to an empty string and the expiry to null. No row for the id writes nothing and leaves
        /// the result true.
        /// </summary>
        private bool RCP_record_lotReceiveInfo(int poDetailId, bool isReceipt) {
            bool processComplete = true;

            try {
                DTO_Pur_OrderDetail dtoPD = new DTO_Pur_OrderDetail();
                dtoPD.Connection = Connection;
                if (useTransaction) dtoPD.SetTransaction(Transaction);
                DTO_Lot dtoLot = new DTO_Lot();
                dtoLot.Connection = Connection;
                if (useTransaction) dtoLot.SetTransaction(Transaction);

                // poDetailId is an int, so the concatenation puts a plain number into the WHERE
                // clause.
                DataTable dtPD = dtoPD.GetDataTable(
                    "SELECT receive_lot_no, mfg_lot_no, expire_date " +
                    "FROM pur_order_detail " +
                    "WHERE po_detail_id=" + poDetailId
                );
                if (dtPD.Rows.Count > 0) {
                    if (processComplete) {
                        if (isReceipt) {
                            if (!dtoLot.SetMfgLotNo(dtPD.Rows[0]["receive_lot_no"].ToString(), dtPD.Rows[0]["mfg_lot_no"].ToString()))
                                processComplete = false;
                        }
                        else {
                            if (!dtoLot.SetMfgLotNo(dtPD.Rows[0]["receive_lot_no"].ToString(), string.Empty))
                                processComplete = false;
                        }
                    }

                    if (processComplete) {
                        if (isReceipt) {
                            // A database null turns into an empty string through ToString, so an
                            // empty value means no expiry date and the lot's expiry is set to null
                            // instead of casting the value.
                            if (dtPD.Rows[0]["expire_date"].ToString() != string.Empty) {
                                if (!dtoLot.SetExpireDate(dtPD.Rows[0]["receive_lot_no"].ToString(), (DateTime)dtPD.Rows[0]["expire_date"]))
                                    processComplete = false;
                            }
                            else {
                                if (!dtoLot.SetExpireDateNull(dtPD.Rows[0]["receive_lot_no"].ToString()))
                                    processComplete = false;
                            }
                        }
                        else {
                            if (!dtoLot.SetExpireDateNull(dtPD.Rows[0]["receive_lot_no"].ToString()))
                                processComplete = false;
                        }

                        // reset for all transaction
                        dtoLot.ResetIsExpired(dtPD.Rows[0]["receive_lot_no"].ToString());
                    }
                }
            }
            catch {
                processComplete = false;
            }

            return processComplete;
        }

        /// <summary>
        /// Builds the quantities, units and amounts to post as stock for one in-process line. A
        /// premium in the main unit is folded into the main quantity; a premium in another unit is
        /// kept apart with its share of the amount, and SeparateTransactionOfPremium tells the
        /// caller to post it separately. ProcessComplete ends false when the row is missing, a
        /// quantity or unit is lacking, or anything throws, so the caller must check it before
        /// using the other fields.
        /// </summary>
        private ProductReceiptInformation2 RCP_getInProcess_receiveInfo(int poDetailId, bool isReceipt) {
            // Starts every field at its default value; the two flags are then set explicitly.
            ProductReceiptInformation2 productReceiptInformation = default(ProductReceiptInformation2);

            productReceiptInformation.ProcessComplete = true;
            productReceiptInformation.SeparateTransactionOfPremium = false;

            DTO_Pur_OrderDetail dtoPD = new DTO_Pur_OrderDetail();
            dtoPD.Connection = Connection;
            if (useTransaction) dtoPD.SetTransaction(Transaction);
            DTO_Pur_Receipt dtoPR = new DTO_Pur_Receipt();
            dtoPR.Connection = Connection;
            if (useTransaction) dtoPR.SetTransaction(Transaction);
            VO_Unit unit = new VO_Unit();
            unit.Connection = Connection;
            if (useTransaction) unit.SetTransaction(Transaction);

            try {
                string sql_select = "SELECT po_no, item_code, receipt_no, receive_lot_no, receive_loc_id, actual_qty, actual_unit_id, actual_premium_qty, actual_premium_unit_id, " +
                                                          "actual_net_amount_exc_vat, actual_net_amount_inc_vat, actual_received_date " +
                                                          "FROM pur_order_detail " +
                                                          "WHERE po_detail_id=" + poDetailId.ToString();
                DataTable dtPD = dtoPD.GetDataTable(sql_select);
                if (dtPD.Rows.Count > 0) {
                    // Receipts post positive quantities and amounts and returns the same values
                    // negated, e.g. actual_qty 10 becomes -10 for a return.
                    int typeFactor = isReceipt ? 1 : -1;
                    decimal productQty = UTIL_Data.ToDecimal(dtPD.Rows[0]["actual_qty"]) * typeFactor;
                    string productUnitId = dtPD.Rows[0]["actual_unit_id"].ToString();
                    decimal productPremiumQty = UTIL_Data.ToDecimal(dtPD.Rows[0]["actual_premium_qty"]) * typeFactor;
                    string productPremiumUnitId = dtPD.Rows[0]["actual_premium_unit_id"].ToString();
                    decimal productPremiumQty2MainQty = 0;
                    // For a VAT-registered receipt the amount excluding VAT is the stock value,
                    // otherwise the amount including VAT; the sign factor is applied to whichever
                    // is chosen.
                    decimal productTotalAmount = (dtoPR.IsVatRegistrant(dtPD.Rows[0]["receipt_no"].ToString()) ? UTIL_Data.ToDecimal(dtPD.Rows[0]["actual_net_amount_exc_vat"]) : UTIL_Data.ToDecimal(dtPD.Rows[0]["actual_net_amount_inc_vat"])) * typeFactor;
                    decimal productPremiumAmount = 0;

                    // Both quantities present and in the same unit: the premium is added to the
                    // main quantity, e.g. 10 plus 2 posts 12 with no separate premium.
                    if (productQty != 0 && productPremiumQty != 0) {
                        if (productPremiumUnitId == productUnitId) {
                            productQty += productPremiumQty;
                            productPremiumQty = 0;
                            productPremiumUnitId = string.Empty;
                        }
                        else {
                            if (productUnitId != string.Empty && productPremiumUnitId != string.Empty) {
                                // The premium is converted into the main unit so the total can be
                                // split by quantity: with 10 main units, a premium converting to 2
                                // main units and a total of 1200, the premium gets 1200 / 12 * 2 =
                                // 200 and the purchase keeps 1000.
                                productPremiumQty2MainQty = unit.GetConversionQty(dtPD.Rows[0]["item_code"].ToString(), productPremiumQty, productPremiumUnitId, productUnitId, false);
                                productPremiumAmount = productTotalAmount / (productQty + productPremiumQty2MainQty) * productPremiumQty2MainQty;
                                productTotalAmount = productTotalAmount - productPremiumAmount;
                                productReceiptInformation.SeparateTransactionOfPremium = true;
                            }
                            else {
                                // Without both unit ids the premium cannot be converted, so the
                                // line is marked incomplete.
                                productReceiptInformation.ProcessComplete = false;
                            }
                        }
                    }
                    else {
                        // Premium only: the premium becomes the main quantity and unit so it posts
                        // as a normal movement, the whole total goes with it and the premium
                        // amount stays 0. A main quantity without premium passes through
                        // unchanged.
                        if (productPremiumQty != 0) {
                            productQty = productPremiumQty;
                            productPremiumQty = 0;
                            productUnitId = productPremiumUnitId;
                            productPremiumUnitId = string.Empty;
                        }
                    }
                    // A zero quantity or a missing unit cannot be posted; the fields below are
                    // still filled, so only ProcessComplete tells the caller to stop.
                    if (productQty == 0) productReceiptInformation.ProcessComplete = false;
                    if (productUnitId == string.Empty) productReceiptInformation.ProcessComplete = false;

                    productReceiptInformation.PoDetailId = poDetailId;
                    productReceiptInformation.PurchaseOrderNumber = dtPD.Rows[0]["po_no"].ToString();
                    productReceiptInformation.ItemCode = dtPD.Rows[0]["item_code"].ToString();
                    productReceiptInformation.LotNo = dtPD.Rows[0]["receive_lot_no"].ToString();
                    productReceiptInformation.LocId = dtPD.Rows[0]["receive_loc_id"].ToString();
                    // Consignment stock is owned by the vendor and other orders by the shop owner
                    // code, decided from the screen's current order type rather than from the
                    // line.
                    productReceiptInformation.ownerId = RCP_get_orderType() == OrderType.Consignment ? RCP_get_vendor_id() : APP_Config.ShopOwnerCode;
                    productReceiptInformation.Qty = productQty;
                    productReceiptInformation.UnitId = productUnitId;
                    productReceiptInformation.PremiumQty = productPremiumQty;
                    productReceiptInformation.PremiumUnitId = productPremiumUnitId;
                    productReceiptInformation.PurchaseAmount = productTotalAmount;
                    productReceiptInformation.PremiumAmount = productPremiumAmount;
                    productReceiptInformation.TransactionDateTime = UTIL_Data.ToDateTime(dtPD.Rows[0]["actual_received_date"]);
                }
                else {
                    productReceiptInformation.ProcessComplete = false;
                }
            }
            catch {
                productReceiptInformation.ProcessComplete = false;
            }

            return productReceiptInformation;
        }

        /// <summary>
        /// Moves every line carrying this receipt number to row_status R, whatever its current
        /// status; zero matching rows still counts as success, and only a negative Update result or
        /// an exception fails.
        /// </summary>
        private bool RCP_saveStatus_receive(string receivedNumber) {
            bool processComplete = true;
            try {
                DTO_Pur_OrderDetail dtoPD = new DTO_Pur_OrderDetail();
                dtoPD.Connection = Connection;
                if (useTransaction) dtoPD.SetTransaction(Transaction);

                dtoPD.SetValue("row_status", "R");
                if (dtoPD.Update("receipt_no='" + RCP_sqlText(receivedNumber) + "'") < 0)
                    processComplete = false;
            }
            catch {
                processComplete = false;
            }
            return processComplete;
        }

        /// <summary>
        /// Undoes the in-process lines of a receipt: lines with this receipt number and row_status
        /// P get their receipt number, location and received date cleared and go back to status O,
        /// while lines at R are not touched. The Update result is not checked, so only an exception
        /// gives false.
        /// </summary>
        private bool RCP_saveStatus_open(string receivedNumber) {
            bool processComplete = true;

            try {
                DTO_Pur_OrderDetail dtoPD = new DTO_Pur_OrderDetail();
                dtoPD.Connection = Connection;
                if (useTransaction) dtoPD.SetTransaction(Transaction);

                dtoPD.SetValue("receipt_no", string.Empty);
                dtoPD.SetValue("receive_loc_id", string.Empty);
                // The cast selects the string overload of SetValue so that null can be passed for
                // the date.
                dtoPD.SetValue("actual_received_date", (string)null);
                dtoPD.SetValue("row_status", "O");
                dtoPD.SetValue("receive_user_id", APP_Config.UserId);
                dtoPD.Update("receipt_no='" + RCP_sqlText(receivedNumber) + "' AND row_status='P'");
            }
            catch {
                processComplete = false;
            }

            return processComplete;
        }

        /// <summary>
        /// Reopens a single line by id without checking its status, so a line at R is reset to O as
        /// well.
        /// </summary>
        private bool RCP_saveStatus_open(int poDetailId) {
            bool processComplete = true;

            try {
                DTO_Pur_OrderDetail dtoPD = new DTO_Pur_OrderDetail();
                dtoPD.Connection = Connection;
                if (useTransaction) dtoPD.SetTransaction(Transaction);

                dtoPD.SetValue("receipt_no", string.Empty);
                dtoPD.SetValue("receive_loc_id", string.Empty);
                dtoPD.SetValue("actual_received_date", (string)null);
                dtoPD.SetValue("row_status", "O");
                dtoPD.SetValue("receive_user_id", APP_Config.UserId);

                dtoPD.Update("po_detail_id=" + poDetailId.ToString());
            }
            catch {
                processComplete = false;
            }

            return processComplete;
        }

        /// <summary>
        /// Recomputes whether the item has reached its reorder point and rewrites the stored flag
        /// only when it differs, e.g. computed true and stored false sets it to true. It runs on
        /// its own connection, outside the shared transaction.
        /// </summary>
        private bool RCP_TestReachReOrderPoint(string itemCode) {
            bool processComplete = true;

            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = NewDbConnection();
            dtoItem.dbOpen();

            try {
                bool reach = dtoItem.IsReachReorderPoint(itemCode);
                bool tag = dtoItem.GetReachReorderPoint(itemCode);
                if (reach != tag) {
                    if (!dtoItem.SetReachReorderPoint(itemCode, reach))
                        processComplete = false;
                }
            }
            catch {
                processComplete = false;
            }
            dtoItem.dbClose();

            return processComplete;
        }

        /// <summary>
        /// Posts the stock movement for one line: first the main quantity, then, if asked, the
        /// premium quantity in its own unit. Returns are checked for enough stock in the lot and
        /// location before posting; receipts skip that check. Purchase orders post through
        /// TrPurchase with the vendor, other order types through TrAdjust with a fixed reason id. A
        /// failure in the main part also prevents the premium part, since each step is guarded by
        /// processComplete.
        /// </summary>
        private bool RCP_receiveTransaction(bool isReceipt, bool separatePremiumTransaction,
            string itemCode,
            string receivedOwnerId,
            string receivedVendorId,
            string receivedLotNo,
            decimal receivedQty,
            string receivedUnitId,
            decimal receivedPurchaseAmount,

            decimal receivedPremiumQty,
            string receivedPremiumUnitId,
            decimal receivedPremiumAmount,

            string receivedLocId,
            OrderType receivedOrderType,
            DateTime transactionDateTime
        ) {
            bool processComplete = true;

            VO_Item voItem = new VO_Item();
            voItem.Connection = Connection;
            if (useTransaction) voItem.SetTransaction(Transaction);

            if (processComplete) {
                // The item, owner, lot and unit are set on voItem before the availability check
                // and the posting calls made on the same object.
                if (!voItem.SetTransactionItemInfo(
                        itemCode,
                        receivedOwnerId,
                        receivedLotNo,
                        receivedUnitId)) {
                    processComplete = false;
                }
            }

            if (processComplete) {
                // The || skips IsAvailable for receipts; for a return receivedQty is negative, as
                // built by RCP_getInProcess_receiveInfo, and IsAvailable decides whether the lot
                // at this location can give it up.
                if (isReceipt ||
                    voItem.IsAvailable(
                        TransactionType.Purchase,
                        itemCode,
                        receivedLotNo,
                        receivedLocId,
                        receivedUnitId,
                        receivedQty)) {
                    if (processComplete) {
                        DTO_LotUnitData lotUnitData = new DTO_LotUnitData();
                        lotUnitData.Connection = Connection;
                        if (useTransaction) lotUnitData.SetTransaction(Transaction);

                        // Lot on-hand in this unit plus the signed quantity, i.e. the balance
                        // after the movement: receiving 10 onto 0 gives 10 and sets
                        // IsOriginalLotRow true, returning 5 from 5 gives 0 and sets it false.
                        decimal tmpCumAccumModifyQty = lotUnitData.GetLotOnhand(receivedLotNo, receivedUnitId) + receivedQty;

                        // The current receipt number becomes the reference and the line's received
                        // date the transaction time, tying the movement to the receipt.
                        voItem.SetReferenceNumber(RCP_get_rc_no());
                        voItem.SetTransactionDateTime(transactionDateTime);
                        voItem.IsOriginalLotRow = tmpCumAccumModifyQty > 0;

                        if (receivedOrderType == OrderType.Purchase) {
                            if (!voItem.TrPurchase(
                                receivedLocId,
                                receivedQty,
                                receivedPurchaseAmount,
                                receivedVendorId)) {

                                processComplete = false;
                            }
                        }
                        else {
                            // Non-purchase orders post as adjustments; the reason id must be set
                            // before TrAdjust, and no vendor is passed.
                            voItem.SetReasonId("A02");
                            if (!voItem.TrAdjust(
                                receivedLocId,
                                receivedQty,
                                receivedPurchaseAmount)) {

                                processComplete = false;
                            }
                        }
                    }
                }
                else {
                    // Only the return path reaches here; the message names the lot and location
                    // that lack stock, and processComplete false also stops the premium posting.
                    processComplete = false;
                    MessageBox.Show(
                        "สินค้าหมายเลขล็อต " + receivedLotNo + "มีจำนวนคงเหลือไม่เพียงพอสำหรับการส่งคืน" + Environment.NewLine +
                        "อาจเป็นไปได้ว่าสินค้าดังกล่าวถูกโอนย้าย (เต็มจำนวนหรือบางส่วน) ออกจากที่เก็บ " + receivedLocId + " แล้ว" + Environment.NewLine +
                        "ต้องโอนย้ายกลับคืนมายังที่เก็บ '" + receivedLocId + "' ก่อน จึงจะทำรายการส่งคืนสินค้าได้",
                        APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning
                    );
                }
            }

            // The premium is posted only when the caller separated it and it has both a quantity
            // and a unit; a premium folded into the main quantity leaves nothing to post here.
            if (separatePremiumTransaction) {
                if (receivedPremiumQty != 0 && receivedPremiumUnitId != string.Empty) {
                    if (processComplete) {
                        // The item info is set again with the premium unit, so the shared voItem
                        // now works on that unit instead of the main one.
                        if (!voItem.SetTransactionItemInfo(
                                itemCode,
                                receivedOwnerId,
                                receivedLotNo,
                                receivedPremiumUnitId)) {
                            processComplete = false;
                        }
                    }

                    if (processComplete) {
                        if (isReceipt ||
                            voItem.IsAvailable(
                                TransactionType.Purchase,
                                itemCode,
                                receivedLotNo,
                                receivedLocId,
                                receivedPremiumUnitId,
                                receivedPremiumQty)) {
                            if (processComplete) {
                                DTO_LotUnitData lotUnitData = new DTO_LotUnitData();
                                lotUnitData.Connection = Connection;
                                if (useTransaction) lotUnitData.SetTransaction(Transaction);

                                // Same balance test as for the main quantity, but against the
                                // lot's on-hand in the premium unit.
                                decimal tmpCumAccumModifyQty = lotUnitData.GetLotOnhand(receivedLotNo, receivedPremiumUnitId) + receivedPremiumQty;

                                voItem.SetReferenceNumber(RCP_get_rc_no());
                                voItem.SetTransactionDateTime(transactionDateTime);
                                voItem.IsOriginalLotRow = tmpCumAccumModifyQty > 0;

                                if (receivedOrderType == OrderType.Purchase) {
                                    if (!voItem.TrPurchase(
                                    receivedLocId,
                                    receivedPremiumQty,
                                    receivedPremiumAmount,
                                    receivedVendorId)) {

                                        processComplete = false;
                                    }
                                }
                                else {
                                    voItem.SetReasonId("A02");
                                    if (!voItem.TrAdjust(
                                        receivedLocId,
                                        receivedPremiumQty,
                                        receivedPremiumAmount)) {

                                        processComplete = false;
                                    }
                                }
                            }
                        }
                        else {
                            processComplete = false;
                            MessageBox.Show(
                                "สินค้าหมายเลขล็อต " + receivedLotNo + "มีจำนวนคงเหลือไม่เพียงพอสำหรับการส่งคืน" + Environment.NewLine +
                                "อาจเป็นไปได้ว่าสินค้าดังกล่าวถูกโอนย้าย (เต็มจำนวนหรือบางส่วน) ออกจากที่เก็บ " + receivedLocId + " แล้ว" + Environment.NewLine +
                                "ต้องโอนย้ายกลับคืนมายังที่เก็บ '" + receivedLocId + "' ก่อน จึงจะทำรายการส่งคืนสินค้าได้",
                                APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning
                            );
                        }
                    }
                }
                else { }
            }

            return processComplete;
        }
        /// <summary>
        /// Hands the presale lot replacement to VO_Purchasing inside the shared transaction, adding
        /// the current receipt number; the two arrays are passed through unchanged and a false
        /// result from the call becomes false here.
        /// </summary>
        bool RCP_AutoPresaleLotReplacement(int poDetailId, string itemCode, string receivedOwnerId, string receivedLotNo, string receivedLocId, DateTime transactionDateTime, 
            int[] presaleInvoiceDetailIds, decimal[] presaleReplaceQtys) {
            bool processComplete = true;

            VO_Purchasing voPu = new VO_Purchasing();
            voPu.Connection = Connection;
            if (useTransaction) voPu.SetTransaction(Transaction);

            if(!voPu.AutoPresaleLotReplacement(
                poDetailId, itemCode, receivedOwnerId, receivedLotNo, receivedLocId, transactionDateTime, RCP_get_rc_no(), presaleInvoiceDetailIds, presaleReplaceQtys))
                processComplete = false;

            return processComplete;
        }

        /// <summary>
        /// Deletes the receipt header on its own connection; true only if at least one row was
        /// removed, so an unknown receipt number gives false.
        /// </summary>
        private bool RCP_delete_receipt_order(string receiptNo) {
            bool success = false;

            DTO_Pur_Receipt dtoReceipt = new DTO_Pur_Receipt();
            dtoReceipt.Connection = NewDbConnection();
            dtoReceipt.dbOpen();

            if (dtoReceipt.Delete("receipt_no='" + RCP_sqlText(receiptNo) + "'") > 0)
                success = true;

            dtoReceipt.dbClose();

            return success;
        }

        /// <summary>
        /// Shows a warning with a single OK button and, when it returns OK, moves focus to
        /// RCP_btSaveNew.
        /// </summary>
        private void RCP_show_warn_msg_createReceipt() {
            if (MessageBox.Show("หากใบรับสินค้ายังไม่ถูกสร้างขึ้น จะไม่สามารถดำเนินการรับสินค้าเข้าคลังได้ !" + Environment.NewLine +
                "กรุณาสร้างใบรับสินค้าด้วยการคลิ๊กปุ่ม 'สร้างใบรับสินค้า'",
                APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.OK) {

                RCP_btSaveNew.Focus();
            }
        }

        /// <summary>
        /// Ticks the premium, discount and VAT boxes for the PO selected in RCP_dgvPO when its
        /// lines have a positive sum in that column, and colours ticked boxes MediumSpringGreen and
        /// unticked ones White. Discount counts if either the line or the bill discount sum is
        /// positive. With no selected row, SelectedRows[0] throws and the method returns false.
        /// </summary>
        private bool RCP_test_option_of_dgvPoDetail() {
            bool processComplete = true;

            try {
                // A null PO number cell leaves the check boxes as they were.
                if (RCP_dgvPO.SelectedRows[0].Cells["poNo"].Value != null) {
                    string poNo = RCP_dgvPO.SelectedRows[0].Cells["poNo"].Value.ToString();

                    DTO_Pur_OrderDetail dtoPD = new DTO_Pur_OrderDetail();
                    dtoPD.Connection = NewDbConnection();
                    dtoPD.dbOpen();
                    string sql_select =
                        " SELECT " +
                            "SUM(actual_premium_qty) AS sum_of_premium_qty, " +
                            "SUM(actual_discount_amount) AS sum_of_discount_amount, " +
                            "SUM(actual_bill_discount_amount) AS sum_of_bill_discount_amount, " +
                            "SUM(actual_vat_amount) AS sum_of_vat_amount " +
                        "FROM pur_order_detail " +
                        "WHERE po_no='" + RCP_sqlText(poNo) + "'";
                    DataTable dt = dtoPD.GetDataTable(sql_select);

                    if (dt.Rows.Count > 0) {
                        decimal sumOfPremiumQty = UTIL_Data.ToDecimal(dt.Rows[0]["sum_of_premium_qty"]);
                        decimal sumOfDiscountAmount = UTIL_Data.ToDecimal(dt.Rows[0]["sum_of_discount_amount"]);
                        decimal sumOfBillDiscountAmount = UTIL_Data.ToDecimal(dt.Rows[0]["sum_of_bill_discount_amount"]);
                        decimal sumOfVatAmount = UTIL_Data.ToDecimal(dt.Rows[0]["sum_of_vat_amount"]);

                        RCP_cbxShowPODetailPremium.Checked = sumOfPremiumQty > 0;
                        RCP_cbxShowPODetailDiscount.Checked = sumOfDiscountAmount > 0 || sumOfBillDiscountAmount > 0;
                        RCP_cbxShowPODetailVAT.Checked = sumOfVatAmount > 0;

                        RCP_cbxShowPODetailPremium.ForeColor = RCP_cbxShowPODetailPremium.Checked ? Color.MediumSpringGreen : Color.White;
                        RCP_cbxShowPODetailDiscount.ForeColor = RCP_cbxShowPODetailDiscount.Checked ? Color.MediumSpringGreen : Color.White;
                        RCP_cbxShowPODetailVAT.ForeColor = RCP_cbxShowPODetailVAT.Checked ? Color.MediumSpringGreen : Color.White;
                    }

                    dtoPD.dbClose();
                }
            }
            catch {
                processComplete = false;
            }

            return processComplete;
        }

        /// <summary>
        /// Does the same for the receipt grid, summing only lines of the current receipt at
        /// row_status R. When the receipt does not exist or the query returns no row, all three
        /// boxes are cleared. The colours are applied after either branch, so on any run that does
        /// not throw they match the ticks.
        /// </summary>
        private bool RCP_test_option_of_dgvPurReceive() {
            bool processComplete = true;

            try {
                DTO_Pur_Receipt dtoPR = new DTO_Pur_Receipt();
                dtoPR.Connection = NewDbConnection();
                dtoPR.dbOpen();
                if (dtoPR.PurchaseReceiptExists(RCP_get_rc_no())) {
                    DTO_Pur_OrderDetail dtoPD = new DTO_Pur_OrderDetail();
                    dtoPD.Connection = NewDbConnection();
                    dtoPD.dbOpen();
                    string sql_select =
                        " SELECT " +
                            "SUM(actual_premium_qty) AS sum_of_premium_qty, " +
                            "SUM(actual_discount_amount) AS sum_of_discount_amount, " +
                            "SUM(actual_bill_discount_amount) AS sum_of_bill_discount_amount, " +
                            "SUM(actual_vat_amount) AS sum_of_vat_amount " +
                        "FROM pur_order_detail " +
                        "WHERE receipt_no='" + RCP_sqlText(RCP_get_rc_no()) + "' AND row_status='R'";

                    DataTable dt = dtoPD.GetDataTable(sql_select);
                    if (dt.Rows.Count > 0) {
                        decimal sumOfPremiumQty = UTIL_Data.ToDecimal(dt.Rows[0]["sum_of_premium_qty"]);
                        decimal sumOfDiscountAmount = UTIL_Data.ToDecimal(dt.Rows[0]["sum_of_discount_amount"]);
                        decimal sumOfBillDiscountAmount = UTIL_Data.ToDecimal(dt.Rows[0]["sum_of_bill_discount_amount"]);
                        decimal sumOfVatAmount = UTIL_Data.ToDecimal(dt.Rows[0]["sum_of_vat_amount"]);

                        RCP_cbxShowPurReceivePremium.Checked = sumOfPremiumQty > 0;
                        RCP_cbxShowPurReceiveDiscount.Checked = sumOfDiscountAmount > 0 || sumOfBillDiscountAmount > 0;
                        RCP_cbxShowPurReceiveVAT.Checked = sumOfVatAmount > 0;
                    }
                    else {
                        RCP_cbxShowPurReceivePremium.Checked = false;
                        RCP_cbxShowPurReceiveDiscount.Checked = false;
                        RCP_cbxShowPurReceiveVAT.Checked = false;
                    }

                    dtoPD.dbClose();
                }
                else {
                    RCP_cbxShowPurReceivePremium.Checked = false; 
                    RCP_cbxShowPurReceiveDiscount.Checked = false;
                    RCP_cbxShowPurReceiveVAT.Checked = false;
                }

                dtoPR.dbClose();

                RCP_cbxShowPurReceivePremium.ForeColor = RCP_cbxShowPurReceivePremium.Checked ? Color.MediumSpringGreen : Color.White;
                RCP_cbxShowPurReceiveDiscount.ForeColor = RCP_cbxShowPurReceiveDiscount.Checked ? Color.MediumSpringGreen : Color.White;
                RCP_cbxShowPurReceiveVAT.ForeColor = RCP_cbxShowPurReceiveVAT.Checked ? Color.MediumSpringGreen : Color.White;
            }
            catch {
                processComplete = false;
            }

            return processComplete;
        }

        /// <summary>
        /// Reloads the order-detail grid only when at least one line of the selected PO is attached
        /// to the current receipt; otherwise the grid is left as is.
        /// </summary>
        private void RCP_test_to_reload_dgvPODetail() {
            DTO_Pur_OrderDetail dtoPD = new DTO_Pur_OrderDetail();
            dtoPD.Connection = NewDbConnection();
            dtoPD.dbOpen();
            DataTable dt = dtoPD.GetDataTable(
                new string[] {"po_detail_id"},
                "receipt_no='" + RCP_sqlText(RCP_get_rc_no()) + "' AND po_no='" +  RCP_sqlText(RCP_get_selected_pono()) + "'"
            );
            if (dt.Rows.Count > 0) {
                RCP_reload_dgvPODetail();
            }
            dtoPD.dbClose();
        }

        /// <summary>
        /// Shows the receive confirmation dialog for one grid row, with the location from
        /// RCP_getProperLocation and a flag saying whether it came from the item. The row index is
        /// kept in RCP_current_dgvPODetail_rowIndex because the accept handler looks the line up
        /// from it while the modal dialog is open. The result is read from
        /// RCP_tmp_receive_alert_accept, which the two handlers below set during ShowDialog.
        /// </summary>
        private bool RCP_receive_alert(int rowIndex) {
            bool state = true;

            RCP_current_dgvPODetail_rowIndex = rowIndex;
            int poDetailId = UTIL_Data.ToInt32(RCP_dgvPODetail.Rows[rowIndex].Cells["poDetailId"].Value);
            frmPurchase_ReceiveAlert frmReceiveAlert = new frmPurchase_ReceiveAlert(poDetailId);
            ProperLocation properLocation = RCP_getProperLocation(poDetailId);
            frmReceiveAlert.Location = properLocation.Location;
            frmReceiveAlert.UseItemLocation = properLocation.LocationSource == LocationSource.ByItem;
            frmReceiveAlert.ReceiveAlertAccept += new ReceiveAlertAcceptHandler(frmOrder_receiveAlert_ReceiveAlertAccept);
            frmReceiveAlert.ReceiveAlertCancel += new ReceiveAlertCancelHandler(frmOrder_receiveAlert_ReceiveAlertCancel);
            frmReceiveAlert.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after use.
            frmReceiveAlert.Dispose();

            if (!RCP_tmp_receive_alert_accept) state = false;

            return state;
        }

        private void frmOrder_receiveAlert_ReceiveAlertCancel() {
            RCP_tmp_receive_alert_accept = false;
        }

        /// <summary>
        /// Accepting marks the line in process for a receipt straight away; the flag becomes false
        /// if that fails, so RCP_receive_alert reports failure even though the user accepted.
        /// </summary>
        private void frmOrder_receiveAlert_ReceiveAlertAccept() {
            int poDetailId = RCP_get_dgvPODetail_poDetailId(RCP_current_dgvPODetail_rowIndex);
            RCP_tmp_receive_alert_accept = RCP_setInProcess_receive(poDetailId, true);
        }

        /// <summary>
        /// Only when the order tab is in edit mode on the same PO number is its edit mode set
        /// again; other modes or other POs are left alone.
        /// </summary>
        private void RCP_sync_ORD_poList(string poNo) {
            if (ORD_ctlOrderRecordMode.IsModeEdit()) {
                if (ORD_get_po_no() == poNo) {
                    ORD_set_order_form_mode_edit();
                }
            }
        }
    }
}
