/*
 * Runs the point-of-sale form's tax invoice screen (save, edit, delete, print) and several
 * sale-screen handlers: sorting the sale detail grid, toggling the price source, creating a new
 * invoice and taking in a newly created customer. Each database step makes its own connection with
 * NewDbConnection, opens it with dbOpen and closes it with dbClose. Per-sale state lives in arrays
 * indexed by SAL_pageNumber, so every handler acts on the current page only. SwitchOn flags are
 * cleared while code writes into a text box and set again afterwards, so that the TextChanged
 * handler does not run its lookup for that write. Edit and delete go through a permission check,
 * and if that fails they go through a supervisor dialog whose event runs the same action.
 */
namespace BradeLix
{
	using System;
	using System.Data.OleDb;
	using System.Drawing;
	using System.Drawing.Printing;
	using System.Security.Principal;
	using System.Windows.Forms;
	using System.Data.SqlClient;
	using BradeLix;
	using CrystalDecisions.Shared;
	using BradeLix.Properties;	
	
	
	public partial class FormPOS : UI_Screen
	{
		
		#region "Sale >> TaxInvoice -------------------------------------------------------------------------"
		
		#region "----------------------------------------------------------------------------------- Variables"
		
		#endregion
		
		
		#region "---------------------------------------------------------------------------------- Methods"
		
		/// <summary>
		/// Writes a tax invoice only when the entered sales invoice number exists; otherwise
		/// nothing is saved and the form is left as it is. A new tax invoice is inserted, while an
		/// existing one is updated by its shown tax invoice number. After either path the header
		/// fields are locked and Edit, Delete and Print are enabled.
		/// </summary>
		private void TIV_btSave_Click(System.Object sender, System.EventArgs e)
		{
			
			DTO_Sal_Invoice dto = new DTO_Sal_Invoice();
			dto.Connection = NewDbConnection();
			dto.dbOpen();
			
			if (dto.InvoiceExists(TIV_mccInvoiceNo.Text)) {
				
				DTO_Vat_TaxInvoice dtoNext = new DTO_Vat_TaxInvoice();
				dtoNext.Connection = NewDbConnection();
				dtoNext.dbOpen();
				
				// Takes the date from one picker and the time of day from the other, so a chosen
				// day with a time of 14:30:00 is stored as that day at 14:30.
				DateTime datetime = TIV_dtpTaxInvoiceDate.Value.Date + TIV_dtpTaxInvoiceTime.Value.TimeOfDay;
				
				dtoNext.SetValue("ref_invoice_no", TIV_mccInvoiceNo.Text);
				dtoNext.SetValue("tax_inv_datetime", datetime);
				dtoNext.SetValue("user_id", APP_Config.UserId);
				dtoNext.SetValue("client_id", APP_Config.ClientId);
				
				// This flag picks insert or update, and the save clears it below.
				if (isNewTaxInvoiceNo) {
					
					string taxInvoiceNo = string.Empty;
					
					bool tax_separate = TIV_isSeparateTaxInvoiceNo();
					
					// With separate numbering, NewDocNumber supplies the number; otherwise the tax
					// invoice reuses the sales invoice number, so both documents share one number.
					if (tax_separate) {
						taxInvoiceNo = dtoNext.NewDocNumber();
					} else {
						taxInvoiceNo = TIV_mccInvoiceNo.Text;
					}
					
					
					TIV_mccTaxInvoiceNo.Text = taxInvoiceNo;
					// Closing the number list and stopping the clock timer keeps the shown number
					// and time equal to what is being stored.
					TIV_mcc_listTaxInvoiceNo.Off();
					TIV_timerTaxInvoiceDateTime.Enabled = false;

					dtoNext.SetValue("tax_invoice_no", taxInvoiceNo);
					dtoNext.Insert();
					
				} else {
					
					// Single quotes are doubled so that a number containing a quote stays inside
					// the SQL literal; the values set above go to the row whose tax_invoice_no
					// equals the displayed number.
					dtoNext.Update("tax_invoice_no='" + TIV_mccTaxInvoiceNo.Text.Replace("'", "''") + "'");
					
				}

				dtoNext.dbClose();
				
				TIV_ctlStatusBox.StatusText = "...ข้อมูลได้รับการบันทึกแล้ว";
				TIV_ctlStatusBox.ShowText();
				
				DTO_Sys_Client dtoClient = new DTO_Sys_Client();
				dtoClient.Connection = NewDbConnection();
				dtoClient.dbOpen();
				
				// The client box shows the id, a space, and the description looked up for that id.
				TIV_tbxUserId.Text = APP_Config.UserId;
				TIV_tbxClient.Text = APP_Config.ClientId + " " + dtoClient.GetClientDescription(APP_Config.ClientId);
				
				dtoClient.dbClose();

				
				// From now on a save takes the update branch, and changing the invoice number no
				// longer copies it into the tax invoice number.
				IsNewTaxInvoiceNo = false;

				TIV_dgvInvoiceDetail.Enabled = true;
				TIV_btSave.Enabled = false;
				TIV_btEdit.Enabled = true;
				TIV_btDelete.Enabled = true;
				TIV_btPrint.Enabled = true;

				// The header stays locked until Edit unlocks it again.
				TIV_mccInvoiceNo.Enabled = false;
				TIV_mcc_listInvoiceNo.Enabled = false;
				TIV_dtpTaxInvoiceDate.Enabled = false;
				TIV_dtpTaxInvoiceTime.Enabled = false;
				
			}
			
			dto.dbClose();
			
		}
		
		/// <summary>
		/// Prints the tax invoice whose number is in the box; the dialog is disposed once its modal
		/// run ends.
		/// </summary>
		private void TIV_btPrint_Click(System.Object sender, System.EventArgs e)
		{
			printPanel_TaxInvoice pntax = new printPanel_TaxInvoice(TIV_mccTaxInvoiceNo.Text);
			pntax.ShowDialog();
			pntax.Dispose();
		}
		
		/// <summary>
		/// Keeps the time picker on the current clock time for as long as the timer runs; saving a
		/// new tax invoice stops it.
		/// </summary>
		private void TIV_timerTaxInvoiceDateTime_Tick(object sender, System.EventArgs e)
		{
			TIV_dtpTaxInvoiceTime.Value = DateTime.Now;
		}

		/// <summary>
		/// Each sort handler sorts first, then clears every sort check mark, then checks its own
		/// item, so exactly one item ends up marked; checking before clearing would leave none
		/// marked.
		/// </summary>
		private void SAL_tsmiSortSeqAsc_Click(System.Object sender, System.EventArgs e)
		{
			SAL_dgvSaleDetail_SortSeqAsc();
			SAL_uncheck_all_saleDetailSort();
			SAL_tsmiSortSeqAsc.Checked = true;
		}

		private void SAL_tsmiSortItemAsc_Click(System.Object sender, System.EventArgs e)
		{
			SAL_dgvSaleDetail_SortItemAsc();
			SAL_uncheck_all_saleDetailSort();
			SAL_tsmiSortItemAsc.Checked = true;
		}

		private void SAL_tsmiSortItemDesc_Click(System.Object sender, System.EventArgs e)
		{
			SAL_dgvSaleDetail_SortItemDesc();
			SAL_uncheck_all_saleDetailSort();
			SAL_tsmiSortItemDesc.Checked = true;
		}

		private void SAL_tsmiSortNameAsc_Click(System.Object sender, System.EventArgs e)
		{
			SAL_dgvSaleDetail_SortTradeNameAsc();
			SAL_uncheck_all_saleDetailSort();
			SAL_tsmiSortNameAsc.Checked = true;
		}

		private void SAL_tsmiSortNameDesc_Click(System.Object sender, System.EventArgs e)
		{
			SAL_dgvSaleDetail_SortTradeNameDesc();
			SAL_uncheck_all_saleDetailSort();
			SAL_tsmiSortNameDesc.Checked = true;
		}

		/// <summary>
		/// Clicking the customer-name tip hides it.
		/// </summary>
		private void SAL_lbTipCustomerName_Click(System.Object sender, System.EventArgs e)
		{
			SAL_lbTipCustomerName.Visible = false;
		}
		
		#endregion
		
		#endregion
		
		#region "Sale >> DataGridView"
		#region "----------------------------------------------------------------------------------- Variables"
		
		#endregion
		
		#region "---------------------------------------------------------------------------------- Methods"
		
		private void SAL_dgvSaleDetail_CellFormatting(object sender, System.Windows.Forms.DataGridViewCellFormattingEventArgs e)
		{
			if (SAL_SwitchOn_dgvSaleDetail_CellFormatting) {
			}
		}

		/// <summary>
		/// When price editing is off in general but was allowed for the moment, leaving the price
		/// box takes that temporary right back and resets the price source; if editing is allowed
		/// in general, nothing happens.
		/// </summary>
		private void SAL_tbxUnitPrice_Leave(System.Object sender, System.EventArgs e)
		{
			
			if (! SAL_allowChangePriceWhileSelling && SAL_tempAllowChangePriceWhileSelling) {
				SAL_tempAllowChangePriceWhileSelling = false;
				SAL_reset_priceSource();
			}
			
		}

		/// <summary>
		/// Same rule as for the unit price box, so leaving either box ends the temporary right.
		/// </summary>
		private void SAL_tbxAmount_Leave(System.Object sender, System.EventArgs e)
		{
			
			if (! SAL_allowChangePriceWhileSelling && SAL_tempAllowChangePriceWhileSelling) {
				SAL_tempAllowChangePriceWhileSelling = false;
				SAL_reset_priceSource();
			}
			
		}

		#endregion
		#endregion
		
		#region "Sale >> Header Invoice ----------------------------------------------------------------------"
		#region "----------------------------------------------------------------------------------- Variables"

		#endregion
		
		#region "--------------------------------------------------------------------------- Subs and Functions"
		
		/// <summary>
		/// Asks VO_Sale to create an invoice from the current page's number, date, customer,
		/// receipt term, bill discount mode and client; an empty result means no invoice was made
		/// and the form stays unchanged.
		/// </summary>
		private void SAL_imbCreateNewInvoice_ImageButtonMouseClick()
		{
			VO_Sale voc = new VO_Sale();
			voc.Connection = NewDbConnection();
			voc.dbOpen();
			
			string invoiceNo = voc.CreateNewInvoice(SAL_get_invoice_no(), SAL_dtpSaleDate.Value, SAL_get_customer_id(), SAL_get_receipt_term_onForm(), SAL_fvmBillDiscountMode[SAL_pageNumber], APP_Config.ClientId);
			
			if (invoiceNo != string.Empty) {
				// The switch is off while the number is written and cached for this page, so the
				// write does not start the invoice lookup.
				SAL_SwitchOn_mccInvoiceNo_TextChanged[SAL_pageNumber] = false;
				SAL_mccInvoiceNo.Text = invoiceNo;
				SAL_mcc_listInvoiceNo.Off();
				SAL_fvmInvoiceNo[SAL_pageNumber] = SAL_mccInvoiceNo.Text;
				SAL_SwitchOn_mccInvoiceNo_TextChanged[SAL_pageNumber] = true;
				
				// Input mode 1 is stored for this page, and the same mode is passed to
				// SAL_set_invoice_no_format below.
				SAL_invoiceInputMode[SAL_pageNumber] = 1;
				
				
				// The VAT flags come from the shop's current settings, are kept per page and
				// choose the VAT/price mode image.
				SAL_isVatInvoice[SAL_pageNumber] = SAL_isVatRegistrantShop();
				SAL_isPriceIncVat[SAL_pageNumber] = SAL_get_isPriceIncVat_of_shop();
				
				SAL_set_vatPriceMode_image(SAL_isVatInvoice[SAL_pageNumber], SAL_isPriceIncVat[SAL_pageNumber]);
				
				SAL_set_invoice_no_format(1);
				SAL_imbCreateNewInvoice.Visible = false;
				SAL_mnuItem_AutoTime.Checked = false;
				// Auto time is turned off so the sale date no longer follows the clock.
				SAL_timerSaleDateTime.Enabled = false;
			}
			
			voc.dbClose();
		}
		#endregion
		#endregion
		
		#region "Tax Invoice --------------------------------------------------------------------------------"
		#region "---------------------------------------------------------------------------------- Subs"

		/// <summary>
		/// Runs only while its switch is on. It first disables all buttons, and Save comes back
		/// only if the sales invoice exists, has a VAT rate above zero and is not yet used by
		/// another tax invoice. For a new tax invoice without separate numbering, the tax invoice
		/// number follows the invoice number as it is typed.
		/// </summary>
		private void TIV_mccInvoiceNo_TextChanged(System.Object sender, System.EventArgs e)
		{
			if (TIV_SwitchOn_mccInvoiceNo_TextChanged) {
				TIV_DisableAllButtons();
				
				if (isNewTaxInvoiceNo) {
					bool tax_separate = TIV_isSeparateTaxInvoiceNo();
					if (tax_separate == false) {
						TIV_mccTaxInvoiceNo.Text = TIV_mccInvoiceNo.Text;
					}
				}
				
				DTO_Sal_Invoice dto = new DTO_Sal_Invoice();
				dto.Connection = NewDbConnection();
				dto.dbOpen();
				
				if (dto.InvoiceExists(TIV_mccInvoiceNo.Text)) {
					
					
					// A rate of zero or less means the invoice was issued without VAT, which leads
					// to the second warning.
					if (dto.GetVatRate(TIV_mccInvoiceNo.Text) > 0) {
					
						DTO_Vat_TaxInvoice dtoNext = new DTO_Vat_TaxInvoice();
						dtoNext.Connection = NewDbConnection();
						dtoNext.dbOpen();
						
						// Returns the tax invoice number that already uses this invoice, or an
						// empty string if none does.
						string usedInTaxInvoiceNo = dtoNext.InvoiceUsed(TIV_mccInvoiceNo.Text);
						
						dtoNext.dbClose();
						
						if (usedInTaxInvoiceNo != string.Empty) {
							
							MessageBox.Show("ใบกำกับสินค้า/ใบเสร็จฯ เลขที่ " + TIV_mccInvoiceNo.Text + " ถูกนำไปออกใบกำกับภาษีแล้ว (เลขที่ " + usedInTaxInvoiceNo + ") !" + Environment.NewLine + "ไม่สามารถนำมาออกใบกำกับภาษีซ้ำได้อีก", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							
						} else {
							
							// The grid is kept disabled until a save enables it; the header and
							// details are loaded from the invoice.
							TIV_dgvInvoiceDetail.Enabled = false;
							TIV_btSave.Enabled = true;
							TIV_load_invoice(TIV_mccInvoiceNo.Text);
							TIV_reload_dgvInvoiceDetail(TIV_mccInvoiceNo.Text);
							
						}
						
					} else {
						
						MessageBox.Show("ใบกำกับสินค้า/ใบเสร็จฯ เลขที่ " + TIV_mccInvoiceNo.Text + " ไม่สามารถนำมาออกใบกำกับภาษีได้ !" + Environment.NewLine + "เนื่องจากถูกออกในขณะที่ไม่ได้เป็นผู้ประกอบการจดทะเบียนภาษีมูลค่าเพิ่ม", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						
					}
					
					
				} else {
					
					// For a number that is not found, the detail grid is emptied and the buttons
					// stay disabled.
					TIV_dgvInvoiceDetail.Rows.Clear();
					
				}
				
				dto.dbClose();
				
			}
		}
		#endregion
		#endregion
		
		#region "Tax Invoice >> Delete"
		#region "-------------------------------------------------------------------------------------- Events"

		/// <summary>
		/// A user with delete permission deletes at once; otherwise a supervisor dialog is shown,
		/// and its AllowDeleteTaxInvoice event runs the same delete. The permission connection is
		/// closed before either path runs.
		/// </summary>
		private void TIV_btDelete_Click(System.Object sender, System.EventArgs e)
		{
			
			DTO_Sys_ProgItemAuth dto = new DTO_Sys_ProgItemAuth();
			dto.Connection = NewDbConnection();
			dto.dbOpen();
			
			bool allowDeleteTaxInvoice = dto.IsAllowDeleteTaxInvoice(APP_Config.UserId);

			dto.dbClose();
			
			if (allowDeleteTaxInvoice) {
				TIV_delete_taxInvoice();
			} else {
				form_SupervisorValidation frm = new form_SupervisorValidation(SupervisorValidation.DeleteTaxInvoice);
				frm.AllowDeleteTaxInvoice += formSupervisorPassword_AllowDeleteTaxInvoice;
				frm.ShowDialog();
				frm.Dispose();
			}
		}

		/// <summary>
		/// Raised by the supervisor dialog after it allows the delete.
		/// </summary>
		private void formSupervisorPassword_AllowDeleteTaxInvoice()
		{
			TIV_delete_taxInvoice();
		}
		#endregion
		#endregion
		#region "Tax Invoice >> Edit"
		#region "-------------------------------------------------------------------------------------- Events"

		/// <summary>
		/// Edit permission unlocks the fields that saving locked and turns Save back on with its
		/// caption set; without permission, a supervisor dialog does the same through its event.
		/// The permission connection stays open until the dialog closes.
		/// </summary>
		private void TIV_btEdit_Click(System.Object sender, System.EventArgs e)
		{
			
			DTO_Sys_ProgItemAuth dto = new DTO_Sys_ProgItemAuth();
			dto.Connection = NewDbConnection();
			dto.dbOpen();
			
			if (dto.IsAllowEditTaxInvoice(APP_Config.UserId)) {
				
				try {
					TIV_mccInvoiceNo.Enabled = true;
					TIV_mcc_listInvoiceNo.Enabled = true;
					TIV_dtpTaxInvoiceDate.Enabled = true;
					TIV_dtpTaxInvoiceTime.Enabled = true;
					
					TIV_btSave.Enabled = true;
					TIV_btSave.Text = "บันทึก";
				} catch (Exception ex) {
					MessageBox.Show(ex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				
				
			} else {
				
				form_SupervisorValidation frm = new form_SupervisorValidation(SupervisorValidation.EditTaxInvoice);
				frm.AllowEditTaxInvoice += formSupervisorPassword_AllowEditTaxInvoice;
				frm.ShowDialog();
				frm.Dispose();
				
			}
			
			dto.dbClose();
			
		}
		/// <summary>
		/// Same unlock as the permitted branch above.
		/// </summary>
		private void formSupervisorPassword_AllowEditTaxInvoice()
		{
			
			TIV_mccInvoiceNo.Enabled = true;
			TIV_mcc_listInvoiceNo.Enabled = true;
			TIV_dtpTaxInvoiceDate.Enabled = true;
			TIV_dtpTaxInvoiceTime.Enabled = true;

			TIV_btSave.Enabled = true;
			TIV_btSave.Text = "บันทึก";
			
		}

		#endregion
		#endregion
		
		#region "Sale >> Pop Sale Discount ------------------------------------------------------------------"
		#region "-------------------------------------------------------------------------------------- Events"
		#endregion
		#endregion
		
		#region "Price Source -------------------------------------------------------------------------------"
		#region "-------------------------------------------------------------------------------------- Events"
		
		/// <summary>
		/// On hover, the raised variant of the current page's price-source icon is shown; MouseUp
		/// and MouseLeave put the plain icon back.
		/// </summary>
		private void SAL_pbxPriceSource_MouseHover(System.Object sender, System.EventArgs e)
		{
			if (SAL_fvmPriceSource[SAL_pageNumber] == PriceSource.BySaleQuantity) {
				SAL_pbxPriceSource.Image = Properties.Resources.ico_pricesource_qty_up;
			} else {
				SAL_pbxPriceSource.Image = Properties.Resources.ico_pricesource_customer_up;
			}
		}
		
		private void SAL_pbxPriceSource_MouseUp(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (SAL_fvmPriceSource[SAL_pageNumber] == PriceSource.BySaleQuantity) {
				SAL_pbxPriceSource.Image = Properties.Resources.ico_pricesource_qty;
			} else {
				SAL_pbxPriceSource.Image = Properties.Resources.ico_pricesource_customer;
			}
		}

		private void SAL_pbxPriceSource_MouseLeave(System.Object sender, System.EventArgs e)
		{
			if (SAL_fvmPriceSource[SAL_pageNumber] == PriceSource.BySaleQuantity) {
				SAL_pbxPriceSource.Image = Properties.Resources.ico_pricesource_qty;
			} else {
				SAL_pbxPriceSource.Image = Properties.Resources.ico_pricesource_customer;
			}
		}

		/// <summary>
		/// The question names the source that a Yes would switch to, the opposite of the current
		/// one. On Yes, ByCustomerType becomes BySaleQuantity and any other value becomes
		/// ByCustomerType. Prices are then reset to their defaults, item amounts are recalculated
		/// only for customer-type pricing, and row discounts are always recalculated.
		/// </summary>
		private void SAL_pbxPriceSource_Click(System.Object sender, System.EventArgs e)
		{
			
			string priceSourceText;
			if (SAL_fvmPriceSource[SAL_pageNumber] == PriceSource.BySaleQuantity) {
				priceSourceText = "ประเทภลูกค้า";
			} else {
				priceSourceText = "จำนวนซื้อ";
			}
			
			if (MessageBox.Show("เปลี่ยนเป็นใช้ราคาขายตาม '" + priceSourceText + "'", APP_Config.CaptionPleaseConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
				
				if (SAL_fvmPriceSource[SAL_pageNumber] == PriceSource.ByCustomerType) {
					SAL_fvmPriceSource[SAL_pageNumber] = PriceSource.BySaleQuantity;
				} else {
					SAL_fvmPriceSource[SAL_pageNumber] = PriceSource.ByCustomerType;
				}
				SAL_reset_priceSource();
				
				
				SAL_setTo_default_allPrice();
				
				if (SAL_fvmPriceSource[SAL_pageNumber] == PriceSource.ByCustomerType) SAL_formRecalc_item_amount();
				SAL_recalc_rowDiscount();
			}
			
		}
		#endregion
		#region "--------------------------------------------------------------------------------- Functions"
		#endregion
		#endregion
		
		#region "Create New Customer ------------------------------------------------------------------------"
		#region "-------------------------------------------------------------------------------------- Events"
		
		/// <summary>
		/// Puts the new customer's id into the current page while the TextChanged switch is off,
		/// then fills in the customer details, default prices, invoice filter and appointment
		/// button. Afterwards it raises this form's own CreatedNewCustomer event with a fresh args
		/// object.
		/// </summary>
		private void form_CreatedNewCustomer(CreatedNewCustomerArgs e)
		{
			SAL_SwitchOn_mccCustomerId_TextChanged[SAL_pageNumber] = false;
			SAL_mccCustomerId.Text = e.CustomerId;
			SAL_mcc_listCustomerId.Off();
			SAL_set_format_mccCustomer(false);
			SAL_fill_customer_info();
			SAL_setTo_default_allPrice();
			SAL_mcc_listInvoiceNo.SqlWhereText = SAL_get_invoice_filter_sql_where(SAL_InvoiceFilterMode1[SAL_pageNumber]);
			SAL_show_customer_appoint_button();
			SAL_fvmCustomerId[SAL_pageNumber] = e.CustomerId;
			SAL_SwitchOn_mccCustomerId_TextChanged[SAL_pageNumber] = true;
			
			CreatedNewCustomerArgs x = new CreatedNewCustomerArgs(e.CustomerId);
			if (CreatedNewCustomer != null) CreatedNewCustomer(x);
			
			DTO_Customer dto = new DTO_Customer();
			dto.Connection = NewDbConnection();
			dto.dbOpen();
			
			// The customer's stored price source replaces the page's source; this happens after
			// the default prices were set above, and the recalculation at the end applies it.
			SAL_fvmPriceSource[SAL_pageNumber] = dto.GetPriceSourceType(e.CustomerId);
			
			dto.dbClose();
			
			
			// With auto-default on, this customer is saved as the default, and the menu text shows
			// the stored default id.
			if (SAL_tsmiAutoSetDefaultCustomer.Checked) {
				SAL_save_comSetting_DefaultCustomerId();
				SAL_tsmiSetToDefaultCustomer.Text = "ตั้งเป็นรหัสลูกค้าเริ่มต้น (ค่าที่ตั้งไว้ " + SAL_get_default_customer_id() + ")";
			}
			
			SAL_reset_priceSource();
			SAL_RecalcWhenChangePriceSource();
		}
		
		private void form_CancelledCreatingNewCustomer()
		{
			
		}
		#endregion
		
		#region "--------------------------------------------------------------------------- Subs and Functions"
		/// <summary>
		/// The dialog starts with the typed customer name, and its event runs during ShowDialog
		/// only if a customer was created. Focus moves on afterwards either way.
		/// </summary>
		private void SAL_imbCreateNewCustomerId_ImageButtonMouseClick()
		{
			
			form_SaleCreateNewCustomer frm = new form_SaleCreateNewCustomer();
			frm.CreatedNewCustomer += form_CreatedNewCustomer;
			
			frm.CustomerName = SAL_atcCustomerName.Text;
			frm.ShowDialog();
			frm.Dispose();
			
			SAL_goto_enter_by_field();
			
		}
		#endregion
		#endregion
		
		#region "Goto Customer ------------------------------------------------------------------------------"
		#region "-------------------------------------------------------------------------------------- Events"
		#endregion

		#region "--------------------------------------------------------------------------- Subs and Functions"
		/// <summary>
		/// Passes the typed customer id to GotoCustomer subscribers; if there are none, nothing
		/// happens.
		/// </summary>
		private void SAL_imbGotoCustomer_ImageButtonMouseClick()
		{
			GotoCustomerArgs e = new GotoCustomerArgs(SAL_mccCustomerId.Text);
			if (GotoCustomer != null) GotoCustomer(e);
			
		} 
		#endregion
		#endregion
	}
}
