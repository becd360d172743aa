/*
 * Handles editing, numbering and settings for invoices on the point-of-sale sale screen. It loads
 * a saved invoice line back into the entry controls, renumbers line sequences, starts new invoices
 * and saves per-client POS settings. It also switches the VAT, discount, price-source and cost
 * controls on or off. Every database helper creates its own connection through NewDbConnection,
 * makes one or a few DTO calls, then closes it. Per-sale state lives in arrays indexed by
 * SAL_pageNumber, and the page buttons move that index between 0 and 2. TextChanged and
 * ValueChanged switches are turned off around writes made by the code, so their handlers don't
 * react to them.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix {
	public partial class FormPOS : UI_Screen {

		// ===================================================
		// Method of POS . Sale Detail
		// ===================================================
		private void SAL_retrieve_edit_detail_data(int dgvSaleDetailRowIndex, int invoiceDetailId) {

			// Loads one invoice detail row and puts it into the detail entry controls, with the
			// detail inputs in edit mode. If the query returns no row, nothing on the form
			// changes.
			DTO_Sal_InvoiceDetail dto = new DTO_Sal_InvoiceDetail();
			dto.Connection = this.NewDbConnection();
			dto.dbOpen();

			// The detail row is inner-joined to inv_lot on lot_no, so a detail whose lot is not in
			// inv_lot returns no row and is not opened for editing.
			string[] joinTable = { "inv_lot" };
			string[] joinOn = { "lot_no", "lot_no" };
			JoinType[] joinType = { JoinType.INNER };
			// Every detail column is selected, plus the lot's is_presale_lot flag that chooses
			// which lot row gets selected below.
			string[] field = { "a.*", "b.is_presale_lot" };
			// The id is an int, so the condition text can only hold digits and a sign.
			string condition = "a.invoice_detail_id=" + invoiceDetailId.ToString();
			DataTable dt = dto.GetJoinDataTable(joinTable, joinOn, joinType, field, condition);

			if(dt.Rows.Count > 0) {

				SAL_set_detailInputMode_edit();
				// The edit target is kept in the current page's slot, so each page remembers its
				// own detail id, grid row and sequence number.
				SAL_editDetailId[SAL_pageNumber] = invoiceDetailId;
				SAL_editDgvSaleDetailRowIndex[SAL_pageNumber] = dgvSaleDetailRowIndex;
				SAL_editSeqNo[SAL_pageNumber] = UTIL_Data.ToInt32(dt.Rows[0]["seq_no"]);
				SAL_set_detail_input_mode_label_text();

				// 2009-11-11 เพิ่มข้อกำหนดให้ "สินค้าพร้อมจ่าย" ต้องเลือน cursor มาที่ lot "-"
				string lotNo = string.Empty;
				// For a presale lot the key stays empty, so SelectDataGridRow matches on an empty
				// key in column 2 of the lot grid instead of the stored lot number.
				bool isPresaleLot = UTIL_Data.ToBoolean(dt.Rows[0]["is_presale_lot"]);
				if(!isPresaleLot) lotNo = dt.Rows[0]["lot_no"].ToString();
				UTIL_DataGridViewHelper.SelectDataGridRow(ref SAL_dgvLotList, lotNo, 2);

				// The location is set first and its drop-down list is closed, so the list doesn't
				// stay open over the form.
				SAL_mccLoc.Text = dt.Rows[0]["loc_id"].ToString(); // ต้องเป็นหน่วยการขาย
				SAL_mcc_listLoc.Off();

				// The unit is restored before SAL_set_value_tbxAvail runs, so the
				// available-quantity box is filled after both location and unit hold their saved
				// values.
				SAL_cboUnit.SelectedValue = dt.Rows[0]["unit_id"].ToString();
				SAL_set_value_tbxAvail();

				// Quantity is formatted with APP_Config.QtyDecimal places, the same precision used
				// for quantity everywhere on the form.
				SAL_tbxQty.Text = UTIL_Data.ToProperText(dt.Rows[0]["qty"], APP_Config.QtyDecimal, true);

				// 10/05/2552 แก้ไขให้ใช้ gross_unit_price/gross_amount (ที่ถูกบันทึกไว้) ขณะขาย
				decimal unitPrice = UTIL_Data.ToDecimal(dt.Rows[0]["gross_unit_price"]);
				// The saved gross figures are shown as they are, not recomputed from the current
				// price list.
				decimal amount = UTIL_Data.ToDecimal(dt.Rows[0]["gross_amount"]);

				SAL_tbxUnitPrice.Text = UTIL_Data.ToProperText(unitPrice, APP_Config.CurrencyDecimalShow, true);
				SAL_tbxAmount.Text = UTIL_Data.ToProperText(amount, APP_Config.CurrencyDecimalShow, true);

				// 21/03/2555 - เพิ่ย note ว่าต้องเป็น code นี้เท่านั้นเพราะต้องการ override ค่า mode
				SAL_SwitchOn_tbxRowDiscountAmount_TextChanged[SAL_pageNumber] = false;
				SAL_SwitchOn_tbxRowDiscountRate_TextChanged[SAL_pageNumber] = false;

				// 17/10/2554 เก็บค่าส่วนลดที่เคยได้ใส่ไว้ แล้วให้คำนวณใหม่ทั้งกรณี ByRate และ ByAmount
				decimal gross_amount = UTIL_Data.ToDecimal(dt.Rows[0]["gross_amount"]);
				// The mode letter is upper-cased, so "r" and "R" both mean ByRate and "a" or "A"
				// mean ByAmount. Any other value, including empty, gives NotSet.
				string discountMode = dt.Rows[0]["row_discount_mode"].ToString().ToUpper();
				DiscountMode rowDiscountMode = (discountMode == "R") ? DiscountMode.ByRate : (discountMode == "A") ? DiscountMode.ByAmount : DiscountMode.NotSet;
				decimal discountRate = 0;
				decimal discountAmount = 0;

				// ByRate takes the amount from the stored rate. For example, gross 200 at rate 5
				// gives an amount of 10, rounded to CurrencyDecimal places.
				if(rowDiscountMode == DiscountMode.ByRate) {

					discountRate = UTIL_Data.ToDecimal(dt.Rows[0]["row_discount_rate"]);
					discountAmount = Math.Round((gross_amount * discountRate / 100), APP_Config.CurrencyDecimal);

				} else {

					// ByAmount and NotSet both take the stored amount and work out the rate. For
					// example, 15 off a gross of 200 gives a rate of 7.5.
					discountAmount = UTIL_Data.ToDecimal(dt.Rows[0]["row_discount"]);
					// A zero gross skips the division, so the rate stays 0 instead of throwing
					// DivideByZeroException.
					if(gross_amount != 0) discountRate = Math.Round((discountAmount * 100 / gross_amount), APP_Config.DiscountRateDecimal);
				}

				// With the figures above, the net amount is 200 - 10 = 190.
				decimal netAmount = gross_amount - discountAmount;
				SAL_tbxRowDiscountAmount.Text = UTIL_Data.ToProperText(discountAmount, APP_Config.CurrencyDecimalShow);
				SAL_tbxRowDiscountRate.Text = UTIL_Data.ToProperText(discountRate, APP_Config.DiscountRateDecimal);
				// The fvm copies store the text exactly as formatted, so they match what the boxes
				// show.
				SAL_fvmRowDiscountRate[SAL_pageNumber] = SAL_tbxRowDiscountRate.Text;
				SAL_fvmRowDiscountAmount[SAL_pageNumber] = SAL_tbxRowDiscountAmount.Text;
				SAL_fvmRowDiscountMode[SAL_pageNumber] = rowDiscountMode;
				// The box format for the restored mode is applied while both handlers are still
				// muted.
				SAL_set_row_discount_mode_format(rowDiscountMode);

				// available .TextChange ตามปกติ
				SAL_SwitchOn_tbxRowDiscountAmount_TextChanged[SAL_pageNumber] = true;
				SAL_SwitchOn_tbxRowDiscountRate_TextChanged[SAL_pageNumber] = true;

				// The net amount box is not one of the muted boxes, so it is written after the
				// switches are restored.
				SAL_tbxRowNetAmount.Text = UTIL_Data.ToProperText(netAmount, APP_Config.CurrencyDecimalShow, true);

			}

			// The connection is closed whether or not a row was found.
			dto.dbClose();
		}
		/// <summary>
		/// Renumbers every detail line of the current invoice to 1, 2, 3… in its current seq_no
		/// order, writing only the rows whose number changes. For example, lines numbered 1, 3, 4
		/// become 1, 2, 3, and only the last two rows are updated.
		/// </summary>
		private void SAL___reset_seq_no() {
			DTO_Sal_InvoiceDetail dto = new DTO_Sal_InvoiceDetail();
			dto.Connection = this.NewDbConnection();
			dto.dbOpen();

			string[] field = { "invoice_detail_id", "seq_no" };
			// Single quotes in the invoice number are doubled so the text stays one SQL string
			// literal.
			string where = "invoice_no='" + this.SAL_get_invoice_no().Replace("'", "''") + "'";
			string[] orderBy = { "seq_no" };
			DataTable dt = dto.GetDataTable(field, where, orderBy);

			if(dt.Rows.Count > 0) {
				int running = 0;
				int invoiceDetailId;
				int seqNo;
				for(int i = 0; i < dt.Rows.Count; i++) {
					invoiceDetailId = UTIL_Data.ToInt32(dt.Rows[i]["invoice_detail_id"]);
					seqNo = UTIL_Data.ToInt32(dt.Rows[i]["seq_no"]);
					running++;
					// Rows already holding the right number are skipped, which saves one update
					// per unchanged row.
					if(seqNo != running) {
						// Pending values are cleared before each row, so each Update sets only
						// this row's seq_no.
						dto.ClearValues();
						dto.SetValue("seq_no", running);
						dto.Update("invoice_detail_id=" + invoiceDetailId.ToString());
					}
				}
			}

			dto.dbClose();
		}

		// ===================================================
		// Method of POS . Common
		// ===================================================
		/// <summary>
		/// สร้างหมายเลข invoice no ใหม่ (สำหรับบิลปัจจุบัน)
		/// </summary>
		private string SAL_get_new_invoice_no(DateTime saleDate) {
			// The new invoice number comes from DTO_Sal_Invoice.NewDocNumberXXX and depends on the
			// sale date passed in.
			string result = string.Empty;
			DTO_Sal_Invoice dto = new DTO_Sal_Invoice();
			dto.Connection = this.NewDbConnection();
			dto.dbOpen();
			result = dto.NewDocNumberXXX(saleDate);
			dto.dbClose();
			return result;
		}
		/// <summary>
		/// Saves the customer id currently in the form as this client's default POS customer. The
		/// setting is keyed by APP_Config.ClientId.
		/// </summary>
		private void SAL_save_comSetting_DefaultCustomerId() {
			DTO_Sys_ComSetting dto = new DTO_Sys_ComSetting();
			dto.Connection = this.NewDbConnection();
			dto.dbOpen();
			dto.SetComSetting(APP_Config.ClientId, ComSetting.PosDefaultCustomerId, this.SAL_get_customer_id());
			dto.dbClose();
		}
		private void SAL_save_comSetting_AutoSetDefaultCustomer() {
			DTO_Sys_ComSetting dto = new DTO_Sys_ComSetting();
			dto.Connection = this.NewDbConnection();
			dto.dbOpen();
			// Stores the menu item's checked state as the auto-set-default-customer setting.
			dto.SetComSetting(APP_Config.ClientId, ComSetting.PosAutoSetDefaultCustomer, SAL_tsmiAutoSetDefaultCustomer.Checked);
			dto.dbClose();
		}
		private bool SAL_get_comSetting_AutoAddRow() {
			bool result = false;
			DTO_Sys_ComSetting dto = new DTO_Sys_ComSetting();
			dto.Connection = this.NewDbConnection();
			dto.dbOpen();
			// Reads this client's auto-add-row flag from the settings table.
			result = dto.GetComSettingBoolean(APP_Config.ClientId, ComSetting.PosIsAutoAddRow);
			dto.dbClose();
			return result;
		}
		private void SAL_save_comSetting_AutoAddRow(bool isAutoAddRow) {
			DTO_Sys_ComSetting dto = new DTO_Sys_ComSetting();
			dto.Connection = this.NewDbConnection();
			dto.dbOpen();
			dto.SetComSetting(APP_Config.ClientId, ComSetting.PosIsAutoAddRow, isAutoAddRow);
			dto.dbClose();
		}
		private void SAL_save_comSetting_UniversalSearch(bool universalSearch) {
			DTO_Sys_ComSetting dto = new DTO_Sys_ComSetting();
			dto.Connection = this.NewDbConnection();
			dto.dbOpen();
			dto.SetComSetting(APP_Config.ClientId, ComSetting.PosUniversalSearch, universalSearch);
			dto.dbClose();
		}
		/// <summary>
		/// The save-time condition is stored as the string the caller passes in.
		/// </summary>
		private void SAL_save_comSetting_SaveTime(string saveTimeWhen) {
			DTO_Sys_ComSetting dto = new DTO_Sys_ComSetting();
			dto.Connection = this.NewDbConnection();
			dto.dbOpen();
			dto.SetComSetting(APP_Config.ClientId, ComSetting.PosSaveDateTimeCondition, saveTimeWhen);
			dto.dbClose();
		}
		private bool SAL_is_saveTime_WhenPosted() {
			// Reads the live menu check state, not the stored setting.
			return SAL_mnuItem_SaveTimeWhenPosted.Checked;
		}
		public void GuideToInitSale() {
			// Shows the sale set-up guide only when IsGuideToInitSale says it is needed. The
			// connection stays open while the modal dialog is shown.
			GuideToInit dto = new GuideToInit();
			dto.Connection = this.NewDbConnection();
			dto.dbOpen();

			if(dto.IsGuideToInitSale()) {
				GuideInitSale guide = new GuideInitSale();
				// The guide's two requests are forwarded to this form: opening a purchase order
				// calls CreateNewPurchaseOrder, and opening stock adjustment raises this form's
				// IM_OpenPageAdjust event.
				guide.IM_OpenPageAdjust += new IM_OpenPageAdjustHandler(guideInitSale_IM_OpenPageAdjust);
				guide.SPM_OpenPurchaseOrder += new SPM_OpenPagePurchaseOrderHandler(guideInitSale_SPM_OpenPurchaseOrder);
				guide.ShowDialog();
			}
			dto.dbClose();
		}

		private void guideInitSale_SPM_OpenPurchaseOrder(SPM_OpenPurchaseOrderArgs e) {
			CreateNewPurchaseOrder();
		}
		private void guideInitSale_IM_OpenPageAdjust() {
			// The null check skips the call when nothing has subscribed to the event.
			if(IM_OpenPageAdjust != null) IM_OpenPageAdjust();
		}

		/// <summary>
		/// สร้างบิลใหม่
		/// ** กรณี tempAllowChangePriceWhileSelling จะถูกยกเลิก tempมีผลเมื่อเชิญใหม่
		/// </summary>
		private void SAL_new_invoice(bool showCancelMessage) {

			// A sale date other than today makes the user choose. Yes resets date and time to now.
			// No keeps the chosen date and time. Cancel, offered only when showCancelMessage is
			// true, leaves the current invoice untouched.
			if(SAL_dtpSaleDate.Value.Date != DateTime.Now.Date) {
				DialogResult diagRes = System.Windows.Forms.MessageBox.Show("ต้องการเปลี่ยนวันที่ขายกลับมาเป็นวันที่ปัจจุบันหรือไม่ ?" + Environment.NewLine +
						"  - ตอบ Yes เมื่อต้องการเปลี่ยนเป็นวันที่ปัจจุบัน" + Environment.NewLine +
						"  - ตอบ No เมื่อต้องการใช้วันที่ที่กำหนดไว้" + (showCancelMessage ? (Environment.NewLine + "  - Cancel เมื่อต้องการยกเลิกการสร้างบิลใหม่") : ""),
						"วันที่ขายที่กำหนดไม่ใช่วันที่ปัจจุบัน", (showCancelMessage ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.YesNo),
						MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

				if(diagRes != DialogResult.Cancel) {

					// For Yes and No the form switches to new-invoice mode before any date or
					// number is set.
					SAL_set_invoiceInputMode_new();

					if(diagRes == DialogResult.Yes) {
						// Each picker's ValueChanged handler is muted around its write, and the
						// page's fvm copy is then set to the new value.
						SAL_SwitchOn_dtpSaleDate_ValueChanged[SAL_pageNumber] = false;
						SAL_dtpSaleDate.Value = DateTime.Now.Date;
						SAL_SwitchOn_dtpSaleDate_ValueChanged[SAL_pageNumber] = true;
						SAL_fvmSaleDate[SAL_pageNumber] = SAL_dtpSaleDate.Value;

						SAL_SwitchOn_dtpSaleTime_ValueChanged[SAL_pageNumber] = false;
						SAL_dtpSaleTime.Value = DateTime.Now;
						SAL_SwitchOn_dtpSaleTime_ValueChanged[SAL_pageNumber] = true;
						SAL_fvmSaleTime[SAL_pageNumber] = SAL_dtpSaleTime.Value;

						// Auto time is switched on and the timer started, so the time picker keeps
						// following the clock.
						SAL_mnuItem_AutoTime.Checked = true;
						SAL_timerSaleDateTime.Enabled = true;
					}

					// The number is created after any date reset, so it is based on the date the
					// invoice will use.
					SAL_mccInvoiceNo.Text = this.SAL_get_new_invoice_no(SAL_dtpSaleDate.Value);
					SAL_mcc_listInvoiceNo.Off();
					SAL_goto_enter_by_field();
				}

			} else {
				// When the date is already today, only the time is reset before the new number is
				// created.
				SAL_set_invoiceInputMode_new();

				SAL_SwitchOn_dtpSaleTime_ValueChanged[SAL_pageNumber] = false;
				SAL_dtpSaleTime.Value = System.DateTime.Now;
				SAL_SwitchOn_dtpSaleTime_ValueChanged[SAL_pageNumber] = true;
				SAL_mnuItem_AutoTime.Checked = true;
				SAL_timerSaleDateTime.Enabled = true;

				SAL_mccInvoiceNo.Text = this.SAL_get_new_invoice_no(SAL_dtpSaleDate.Value);
				SAL_mcc_listInvoiceNo.Off();
				SAL_goto_enter_by_field();
			}

			// Temp คืนสถานะ ()
			if(SAL_tempAllowChangePriceWhileSelling) {
				SAL_fvmPriceSource[SAL_pageNumber] = SAL_fvmTempPriceSource[SAL_pageNumber];
				SAL_tempAllowChangePriceWhileSelling = false;
				this.SAL_reset_priceSource();
			}
		}
		private void SAL_go_page_previous() {
			// Pages run from 0 to 2, and moving past either end does nothing.
			if(SAL_pageNumber > 0) {
				SAL_GotoPage(SAL_pageNumber - 1);
			}
		}
		private void SAL_go_page_next() {
			if(SAL_pageNumber < 2) {
				SAL_GotoPage(SAL_pageNumber + 1);
			}
		}
		private void SAL_dgvSaleDetail_rearrangeSequenceNumber(int fromSeqNo) {
			// The DTO renumbers the invoice's lines from fromSeqNo onward. Only when it reports
			// success is each grid row's seqNo refreshed, with one GetSeqNo query per row.
			DTO_Sal_InvoiceDetail dto = new DTO_Sal_InvoiceDetail();
			dto.Connection = this.NewDbConnection();
			dto.dbOpen();

			if(dto.RearrangeSequenceNumber(this.SAL_get_invoice_no(), fromSeqNo)) {
				for(int index = 0; index < SAL_dgvSaleDetail.Rows.Count; index++) {
					int invoiceDetailId = UTIL_Data.ToInt32(SAL_dgvSaleDetail["invoiceDetailId", index].Value);
					// update sequence number ใน data grid ด้วย
					SAL_dgvSaleDetail["seqNo", index].Value = dto.GetSeqNo(invoiceDetailId);
				}
			}

			dto.dbClose();
		}
		private void SAL_dgvSaleDetail_removeRow(int rowIndex) {
			// A row index outside the grid is ignored.
			if(rowIndex >= 0 && rowIndex < SAL_dgvSaleDetail.Rows.Count) {
				// The sequence number is read before the row is removed, because after removal the
				// row is gone.
				int seqNo = UTIL_Data.ToInt32(SAL_dgvSaleDetail["seqNo", rowIndex].Value);
				SAL_dgvSaleDetail.Rows.RemoveAt(rowIndex);
				// Renumbering is skipped once the grid is empty, but the invoice totals are always
				// reloaded.
				if(SAL_dgvSaleDetail.Rows.Count > 0) {
					this.SAL_dgvSaleDetail_rearrangeSequenceNumber(seqNo);
				}
				SAL_load_invoice_all_amount();
			}
		}

		private void SAL_dgvSaleDetail_SortSeqAsc() {
			// Sorts the grid on its seqNo column, so lines show in entry order.
			SAL_dgvSaleDetail.Sort(SAL_dgvSaleDetail.Columns["seqNo"], ListSortDirection.Ascending);
		}
		private void SAL_dgvSaleDetail_SortItemAsc() {
			SAL_dgvSaleDetail.Sort(SAL_dgvSaleDetail.Columns["itemCode"], ListSortDirection.Ascending);
		}
		private void SAL_dgvSaleDetail_SortItemDesc() {
			SAL_dgvSaleDetail.Sort(SAL_dgvSaleDetail.Columns["itemCode"], ListSortDirection.Descending);
		}
		private void SAL_dgvSaleDetail_SortTradeNameAsc() {
			SAL_dgvSaleDetail.Sort(SAL_dgvSaleDetail.Columns["tradeName"], ListSortDirection.Ascending);
		}
		private void SAL_dgvSaleDetail_SortTradeNameDesc() {
			SAL_dgvSaleDetail.Sort(SAL_dgvSaleDetail.Columns["tradeName"], ListSortDirection.Descending);
		}
		/// <summary>
		/// The flag records which layout is active. The detail panel moves from the tab page onto
		/// the form itself, so it can be placed at a fixed point and brought in front of the other
		/// controls, with the grid filling the panel.
		/// </summary>
		private void SAL_dgvSaleDetail_Maximize() {
			SAL_saleDetailMaximize = true;
			this.tabPagePOS.Controls.Remove(SAL_panelSaleDetail);
			this.Controls.Add(SAL_panelSaleDetail);
			SAL_pbxTabShortcut.Visible = false;
			SAL_panelSaleDetail.Location = new Point(755, 84);
			SAL_panelSaleDetail.BringToFront();
			SAL_pbx_dgvSaleDetailResize.Image = Properties.Resources.ico_minimize;
			SAL_dgvSaleDetail.Dock = DockStyle.Fill;
			SAL_dgvSaleDetail.Focus();
		}
		private void SAL_dgvSaleDetail_Minimize() {
			// Reverses the maximize steps: the panel goes back onto the tab page at its normal
			// position, the grid is undocked and focus returns to the entry field.
			SAL_saleDetailMaximize = false;
			this.Controls.Remove(SAL_panelSaleDetail);
			tabPagePOS.Controls.Add(SAL_panelSaleDetail);
			SAL_pbxTabShortcut.Visible = true;
			SAL_panelSaleDetail.Location = new Point(742, 420);
			SAL_pbx_dgvSaleDetailResize.Image = Properties.Resources.ico_maximize;
			SAL_dgvSaleDetail.Dock = DockStyle.None;
			SAL_goto_enter_by_field();
		}

		// ===================================================
		// Method of POS . Cost & Cash Drawer
		// ===================================================
		/// <summary>
		/// Check Recheck
		/// </summary>
		public void SAL_RecheckShowCostEnable() {
			// The cost link is shown only when the current user may see POS cost. Without that
			// right the cost panel is hidden too, so one already open disappears.
			DTO_Sys_ProgItemAuth dto = new DTO_Sys_ProgItemAuth();
			dto.Connection = this.NewDbConnection();
			dto.dbOpen();
			if(dto.IsAllowShowPosCost(APP_Config.UserId)) {
				SAL_llbShowCost.Visible = true;
			} else {
				SAL_llbShowCost.Visible = false;
				SAL_panelCost.Visible = false;
			}
			dto.dbClose();
		}
		/// <summary>
		/// Check Recheck
		/// </summary>
		public void SAL_RecheckOpenCashDrawerEnable() {
			// Sets SAL_allowOpenCashDrawer from the current user's cash-drawer permission.
			DTO_Sys_ProgItemAuth dto = new DTO_Sys_ProgItemAuth();
			dto.Connection = this.NewDbConnection();
			dto.dbOpen();
			if(dto.IsAllowOpenCashDrawer(APP_Config.UserId)) {
				SAL_allowOpenCashDrawer = true;
			} else {
				SAL_allowOpenCashDrawer = false;
			}
			dto.dbClose();
		}

		// ===================================================
		// Method of POS . VAT
		// ===================================================
		public void SAL_RedrawVatCondtion(PriceWithVatCondition vatCondition) {
			// Only a shop that is not VAT-registered hides the VAT controls.
			bool vatVisible = (vatCondition != PriceWithVatCondition.NotVatRegistrant);

			SAL_lbVat.Visible = vatVisible;
			SAL_lbVat1.Visible = vatVisible;
			SAL_lbVat2.Visible = vatVisible;
			SAL_tbxVatRate.Visible = vatVisible;
			SAL_tbxVatAmount.Visible = vatVisible;

			if(vatVisible) {
				// Positions come from the stored base Top values rather than shifting the current
				// ones, so calling this repeatedly never drifts.
				SAL_lbTotalAmount.Top = SAL_lbTotalAmount_Top;
				SAL_tbxTotalAmount.Top = SAL_tbxTotalAmount_Top;
				SAL_lbDiscount.Top = SAL_lbDiscount_Top;
				SAL_tbxBillDiscountAmount.Top = SAL_tbxBillDiscountAmount_Top;
				SAL_lbDiscount1.Top = SAL_lbDiscount1_Top;
				SAL_lbDiscountRate.Top = SAL_lbDiscountRate_Top;
				SAL_tbxBillDiscountRate.Top = SAL_tbxDiscountRate_Top;
				SAL_lbDiscountRate1.Top = SAL_lbDiscountRate1_Top;
			} else {
				// With VAT hidden, the total and discount controls move down by 10 to 24 pixels
				// from their base positions.
				SAL_lbTotalAmount.Top = SAL_lbTotalAmount_Top + 10;
				SAL_tbxTotalAmount.Top = SAL_tbxTotalAmount_Top + 10;
				SAL_lbDiscount.Top = SAL_lbDiscount_Top + 18;
				SAL_tbxBillDiscountAmount.Top = SAL_tbxBillDiscountAmount_Top + 16;
				SAL_lbDiscount1.Top = SAL_lbDiscount1_Top + 18;
				SAL_lbDiscountRate.Top = SAL_lbDiscountRate_Top + 24;
				SAL_tbxBillDiscountRate.Top = SAL_tbxDiscountRate_Top + 22;
				SAL_lbDiscountRate1.Top = SAL_lbDiscountRate1_Top + 24;
			}
		}
		public void SAL_RedrawVatCondtionOfShop() {
			DTO_Shop dto = new DTO_Shop();
			dto.Connection = this.NewDbConnection();
			dto.dbOpen();

			// A shop that is not VAT-registered keeps NotVatRegistrant. A registered shop gets
			// include or exclude according to its price setting.
			PriceWithVatCondition vatCondition = PriceWithVatCondition.NotVatRegistrant;
			if(dto.IsVatRegistrant()) {
				if(dto.IsPriceIncludeVat()) vatCondition = PriceWithVatCondition.PriceIncludeVat;
				else vatCondition = PriceWithVatCondition.PriceExcludeVat;
			}
			SAL_RedrawVatCondtion(vatCondition);

			dto.dbClose();
		}

		// ===================================================
		// Method of POS . Shortcut Panel
		// ===================================================
		public void SAL_MoveShortCut(bool showShortCut) {
			// Nothing happens if the panel is already in the wanted state. Otherwise the target is
			// recorded and the timer started, and the timer carries out the move.
			if(SAL_panelShortCut.Visible == showShortCut) return;
			SAL_showShortCut = showShortCut;
			SAL_timerShortCut.Enabled = true;
		}

		// ===================================================
		// Method of POS . Discount
		// ===================================================
		public void SAL_reset_form_allowDiscountWhileSelling() {
			// The row and bill discount boxes are editable when either the standing or the
			// temporary permission is set. Otherwise all four are read-only.
			if(SAL_allowDiscountWhileSelling || SAL_tempAllowDiscountWhileSelling) {
				SAL_tbxRowDiscountAmount.ReadOnly = false;
				SAL_tbxRowDiscountRate.ReadOnly = false;
				SAL_tbxBillDiscountAmount.ReadOnly = false;
				SAL_tbxBillDiscountRate.ReadOnly = false;
			} else {
				SAL_tbxRowDiscountAmount.ReadOnly = true;
				SAL_tbxRowDiscountRate.ReadOnly = true;
				SAL_tbxBillDiscountAmount.ReadOnly = true;
				SAL_tbxBillDiscountRate.ReadOnly = true;
			}
		}

		// ===================================================
		// Method of POS . Price Source
		// ===================================================
		public void SAL_reset_priceSource() {

			// Either permission, standing or temporary, shows the unit-price icon and enables the
			// price-source button.
			SAL_pbxShowUnitPrice.Visible = SAL_allowChangePriceWhileSelling || SAL_tempAllowChangePriceWhileSelling;
			SAL_pbxPriceSource.Enabled = SAL_allowChangePriceWhileSelling || SAL_tempAllowChangePriceWhileSelling;

			// Under BySaleQuantity the unit price is always read-only. Only the amount can be
			// opened for editing, and only with permission.
			if(SAL_fvmPriceSource[SAL_pageNumber] == PriceSource.BySaleQuantity) {
				SAL_pbxPriceSource.Image = Properties.Resources.ico_pricesource_qty;
				toolTip1.SetToolTip(SAL_pbxPriceSource, "ขณะนี้ราคาขายถูกกำหนดให้ขึ้นกับจำนวนที่ลูกค้าซื้อ" + Environment.NewLine + "คลิก! เพื่อเปลี่ยนเป็นราคาตามประเภทลูกค้าชั่วคราว");
				SAL_tbxUnitPrice.BorderStyle = BorderStyle.None;
				SAL_tbxUnitPrice.BackColor = Color.AliceBlue;
				SAL_tbxUnitPrice.ReadOnly = true;
				SAL_tbxUnitPrice.TabStop = false;

				if(SAL_allowChangePriceWhileSelling || SAL_tempAllowChangePriceWhileSelling) {
					SAL_tbxAmount.BorderStyle = BorderStyle.Fixed3D;
					SAL_tbxAmount.BackColor = Color.White;
					SAL_tbxAmount.ReadOnly = false;
					SAL_tbxAmount.TabStop = true;
				} else {
					SAL_tbxAmount.BorderStyle = BorderStyle.None;
					SAL_tbxAmount.BackColor = Color.AliceBlue;
					SAL_tbxAmount.ReadOnly = true;
					SAL_tbxAmount.TabStop = false;
				}

			} else { // pageState.priceSource == PriceSource.ByCustomer

				// Any price source other than BySaleQuantity takes this branch. Here unit price
				// and amount are both editable with permission, and both read-only without it.
				SAL_pbxPriceSource.Image = Properties.Resources.ico_pricesource_customer;
				toolTip1.SetToolTip(SAL_pbxPriceSource, "ขณะนี้ราคาขายถูกกำหนดให้ขึ้นกับประเภทลูกค้า" + Environment.NewLine + "คลิก! เพื่อเปลี่ยนเป็นราคาตามจำนวนซื้อชั่วคราว");

				if(SAL_allowChangePriceWhileSelling || SAL_tempAllowChangePriceWhileSelling) {
					SAL_tbxUnitPrice.BorderStyle = BorderStyle.Fixed3D;
					SAL_tbxUnitPrice.BackColor = Color.White;
					SAL_tbxUnitPrice.ReadOnly = false;
					SAL_tbxUnitPrice.TabStop = true;

					SAL_tbxAmount.BorderStyle = BorderStyle.Fixed3D;
					SAL_tbxAmount.BackColor = Color.White;
					SAL_tbxAmount.ReadOnly = false;
					SAL_tbxAmount.TabStop = true;
				} else {
					SAL_tbxUnitPrice.BorderStyle = BorderStyle.None;
					SAL_tbxUnitPrice.BackColor = Color.AliceBlue;
					SAL_tbxUnitPrice.ReadOnly = true;
					SAL_tbxUnitPrice.TabStop = false;

					SAL_tbxAmount.BorderStyle = BorderStyle.None;
					SAL_tbxAmount.BackColor = Color.AliceBlue;
					SAL_tbxAmount.ReadOnly = true;
					SAL_tbxAmount.TabStop = false;
				}
			}
		}
		public void SAL_RecalcWhenChangePriceSource() {
			// Pricing by quantity looks up the default price for the current item, unit and
			// quantity. Pricing by customer only recalculates the amount. The row discount is
			// recomputed afterwards in both cases.
			if(SAL_fvmPriceSource[SAL_pageNumber] == PriceSource.BySaleQuantity) {
				this.SAL_setTo_default_price_by_quantity(SAL_get_item_code(), SAL_get_unit_id(), SAL_get_qty());
			} else { // pageState.priceSource == PriceSource.ByCustomer
				SAL_formRecalc_item_amount();
			}
			SAL_recalc_rowDiscount();
		}
		public void SAL_ChangePriceSource(string customerId, PriceSource priceSource) {
			DTO_Customer dto = new DTO_Customer();
			dto.Connection = this.NewDbConnection();
			dto.dbOpen();
			// Every page whose customer matches customerId gets its price source reloaded from the
			// database. The current page is then redrawn.
			if(SAL_fvmCustomerId[0] == customerId) {
				SAL_fvmPriceSource[0] = dto.GetPriceSourceType(customerId);
			}
			if(SAL_fvmCustomerId[1] == customerId) {
				SAL_fvmPriceSource[1] = dto.GetPriceSourceType(customerId);
			}
			if(SAL_fvmCustomerId[2] == customerId) {
				SAL_fvmPriceSource[2] = dto.GetPriceSourceType(customerId);
			}
			dto.dbClose();
			SAL_reset_priceSource();
		}

		// ===================================================
		// Method of POS . Universal Search
		// ===================================================
		public void SAL_ResetItemBarcodeMinAndMaxLength(int itemBarcodeMinLength, int itemBarcodeMaxLength) {
			// Sets the barcode length bounds used by the universal-search list's extended key
			// field.
			SAL_cac_listUniversalSearch.ExtendedKeyFieldMinLength = itemBarcodeMinLength;
			SAL_cac_listUniversalSearch.ExtendedKeyFieldMaxLength = itemBarcodeMaxLength;
		}
		public void SAL_ResetCustomerBarcodeMinAndMaxLength(int customerBarcodeMinLength, int customerBarcodeMaxLength) {
			SAL_atc_listCustomerName.ExtendedKeyFieldMinLength = customerBarcodeMinLength;
			SAL_atc_listCustomerName.ExtendedKeyFieldMaxLength = customerBarcodeMaxLength;
		}

		// ===================================================
		// Method of POS
		// ===================================================
		private void SAL_set_format_mccCustomer(bool addNewCustomer) {
			// A blank customer name hides both buttons. A name for a new customer shows the create
			// button with the second tip. Any other name shows the go-to button with the first
			// tip.
			if(SAL_atcCustomerName.Text.Trim() != string.Empty) {
				if(addNewCustomer) {
					SAL_imbCreateNewCustomerId.Visible = true;
					SAL_imbGotoCustomer.Visible = false;
					SAL_lbTipCustomerName.Text = SAL_TipCustomerName2;
					SAL_lbTipCustomerName.ForeColor = SAL_TipCustomerNameColor2;
				} else {
					SAL_imbCreateNewCustomerId.Visible = false;
					SAL_imbGotoCustomer.Visible = true;
					SAL_lbTipCustomerName.Text = SAL_TipCustomerName1;
					SAL_lbTipCustomerName.ForeColor = SAL_TipCustomerNameColor1;
				}
			} else {
				SAL_imbCreateNewCustomerId.Visible = false;
				SAL_imbGotoCustomer.Visible = false;
				SAL_lbTipCustomerName.Text = SAL_TipCustomerName1;
				SAL_lbTipCustomerName.ForeColor = SAL_TipCustomerNameColor1;
			}
		}
		private void SAL_PostInvoice() {
			// Posting runs only while the record button is both visible and enabled.
			if(SAL_btSaleRecord.Visible && SAL_btSaleRecord.Enabled) {
				DTO_Sal_Invoice dto = new DTO_Sal_Invoice();
				dto.Connection = this.NewDbConnection();
				dto.dbOpen();
				// The status is read and the connection closed before SAL_saleRecord runs. Status
				// "O", in either case, is the only one that allows recording. Any other status
				// shows the already-recorded warning.
				string invStatus = dto.GetInvoiceStatus(SAL_get_invoice_no()).ToUpper();
				dto.dbClose();

				if(invStatus == "O") {
					SAL_saleRecord();
				} else {
					System.Windows.Forms.MessageBox.Show("บิลเลขที่ " + SAL_get_invoice_no() + " ถูกบันทึกการขายแล้ว ไม่สามารถทำการบันทึกซ้ำได้ !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				// Focus then moves to the print button if it is enabled.
				if(SAL_btPrint.Enabled) SAL_btPrint.Focus();
			}
		}

		private bool SAL_customer_exists(string customerId) {
			bool result = false;
			DTO_Customer dto = new DTO_Customer();
			dto.Connection = NewDbConnection();
			dto.dbOpen();
			// Returns DTO_Customer.CustomerExists for the given id.
			result = dto.CustomerExists(customerId);
			dto.dbClose();
			return result;
		}
		private bool SAL_item_exists() {
			bool result = false;
			DTO_Item dto = new DTO_Item();
			dto.Connection = this.NewDbConnection();
			dto.dbOpen();
			// Checks the item code currently in the form, passing true as the second argument of
			// ItemExists.
			result = dto.ItemExists(this.SAL_get_item_code(), true);
			dto.dbClose();
			return result;
		}
		private decimal SAL_get_vat_rate() {
			decimal result = 0;
			DTO_Shop dto = new DTO_Shop();
			dto.Connection = this.NewDbConnection();
			dto.dbOpen();
			// A shop that is not VAT-registered returns a rate of 0 without reading the stored
			// rate.
			result = (dto.IsVatRegistrant()) ? dto.GetVatRate() : 0;
			dto.dbClose();
			return result;
		}
		private string SAL_get_invoice_no() {
			// The invoice number is trimmed, so leading or trailing spaces never reach queries.
			return SAL_mccInvoiceNo.Text.Trim();
		}
		private string SAL_get_customer_id() {
			return SAL_mccCustomerId.Text;
		}
		private DateTime SAL_get_selling_date() {
			return SAL_dtpSaleDate.Value;
		}
		private DateTime SAL_get_selling_time() {
			return SAL_dtpSaleTime.Value;
		}
		private DateTime SAL_get_selling_datetime() {
			// Combines the date picker's date at midnight with the time picker's time of day, so
			// any date part held in the time picker is ignored.
			return SAL_get_selling_date().Date + SAL_get_selling_time().TimeOfDay;
		}
		private decimal SAL_get_unit_price() {
			// The box text is converted with UTIL_Data.ToDecimal.
			return UTIL_Data.ToDecimal(SAL_tbxUnitPrice.Text);
		}
		private decimal SAL_get_amount() {
			return UTIL_Data.ToDecimal(SAL_tbxAmount.Text);
		}
		private int SAL_get_dgvSaleDetail_rowIndex(int invoiceDetailId) {
			// A linear search returns the first grid row whose invoiceDetailId matches, or -1 when
			// none does.
			int result = -1;
			for(int index = 0; index < SAL_dgvSaleDetail.Rows.Count; index++) {
				int idDetail = UTIL_Data.ToInt32(SAL_dgvSaleDetail["invoiceDetailId", index].Value);
				if(idDetail == invoiceDetailId) {
					result = index;
					break;
				}
			}
			return result;
		}
		private decimal SAL_get_row_discount_rate() {
			// Like the getters beside it, this reads the displayed text, so the value has the
			// rounding of its formatting.
			return UTIL_Data.ToDecimal(SAL_tbxRowDiscountRate.Text);
		}
		private decimal SAL_get_row_discount_amount() {
			return UTIL_Data.ToDecimal(SAL_tbxRowDiscountAmount.Text);
		}
		private decimal SAL_get_total_amount() {
			return UTIL_Data.ToDecimal(SAL_tbxTotalAmount.Text);
		}
		private decimal SAL_get_discount_rate() {
			// Reads the bill-level discount rate box, not the row-level one.
			return UTIL_Data.ToDecimal(SAL_tbxBillDiscountRate.Text);
		}
		private decimal SAL_get_bill_discount_amount() {
			return UTIL_Data.ToDecimal(SAL_tbxBillDiscountAmount.Text);
		}

	}
}
