/*
 * A dialog for printing one tax invoice, whose number is passed to the constructor. The user picks
 * the title, the number of originals and copies, whether the date shows, the paper size, the item
 * sort order, the language and row grouping. On Load, load_config copies stored per-client
 * settings into the controls. While it does so it turns the matching SwitchOn_ flags off, so those
 * assignments are not written straight back. After that, every control event writes its one
 * setting at once through a helper that opens and closes its own connection. Preview and Print do
 * not read the store; both read the current state of the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.Shared;

namespace BradeLix {
	public class printPanel_TaxInvoice : UI_FORM_BASE_DB {
		private GroupBox gbxPaperSize;
		private RadioButton radPaperSize_Letter;
		private RadioButton radPaperSize_A4;
		private GroupBox gbxSort;
		private RadioButton radSort2;
		private RadioButton radSort1;
		private GroupBox gbxLang;
		private RadioButton radLang2;
		private RadioButton radLang1;
		private Button btClose;
		private Button btPreview;
		private Label label1;
		private Label lbTaxInvoiceNo;
		private Button btPrint;
		private GroupBox gbxGroupRow;
		private RadioButton radGroupRow;
		private RadioButton radUngroupRow;
		private RadioButton radSort3;
		private GroupBox gbxTitle;
		private RadioButton radTitleReceiptAndTaxInvoice;
		private RadioButton radTitleTaxInvoice;
		private GroupBox groupBox1;
		private CheckBox cbxOriginal;
		private CheckBox cbxCopy;
		private Label label3;
		private Label label2;
		private NumericUpDown nudCopy;
		private NumericUpDown nudOriginal;
		private RadioButton radUserDefinedTitle;
		private TextBox tbxUserDefinedTitle;
		private CheckBox cbxShowDate;
		/// <summary>
		/// Set once by the constructor, shown in lbTaxInvoiceNo when the form is first shown, and
		/// passed to both the preview and the print report.
		/// </summary>
		private string taxInvoiceNo = string.Empty;
		/// <summary>
		/// Each SwitchOn_ flag gates exactly one event handler. All start true, and load_config
		/// sets them false only around its own programmatic assignments.
		/// </summary>
		private bool SwitchOn_radTitleTaxInvoice_CheckedChanged = true;
		private bool SwitchOn_radTitleReceiptAndTaxInvoice_CheckedChanged = true;
		private bool SwitchOn_radUserDefinedTitle_CheckedChanged = true;
		private bool SwitchOn_tbxUserDefinedTitle_Validated = true;
		private bool SwitchOn_cbxShowDate_CheckedChanged = true;
		private bool SwitchOn_cbxOriginal_CheckedChanged = true;
		private bool SwitchOn_cbxCopy_CheckedChanged = true;
		private bool SwitchOn_nudOriginal_ValueChanged = true;
		private bool SwitchOn_nudCopy_ValueChanged = true;
		private bool SwitchOn_radPaperSize_A4_CheckedChanged = true;
		private bool SwitchOn_radPaperSize_Letter_CheckedChanged = true;
		private bool SwitchOn_radSort1_CheckedChanged = true;
		private bool SwitchOn_radSort2_CheckedChanged = true;
		private bool SwitchOn_radSort3_CheckedChanged = true;
		private bool SwitchOn_radLang1_CheckedChanged = true;
		private bool SwitchOn_radLang2_CheckedChanged = true;
		private bool SwitchOn_radUngroupRow_CheckedChanged = true;
		private bool SwitchOn_radGroupRow_CheckedChanged = true;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The number is only stored here; the label is filled later, in the Shown handler.
		/// </summary>
		public printPanel_TaxInvoice(string taxInvoiceNo) {
			InitializeComponent();
			this.taxInvoiceNo = taxInvoiceNo;
		}
		/// <summary>
		/// Runs before the form is first displayed, so the controls show the stored settings rather
		/// than the designer defaults.
		/// </summary>
		private void printPanel_TaxInvoice_Load(object sender, EventArgs e) {
			load_config();
		}
		private void printPanel_TaxInvoice_Shown(object sender, EventArgs e) {
			lbTaxInvoiceNo.Text = taxInvoiceNo;
		}
		/// <summary>
		/// Escape closes the form, but the key is still passed on to the base and its return value
		/// is used, so this override never marks the key as handled itself.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message message, Keys keys) {
			switch (keys) {
				case Keys.Escape: { Close(); } break;
				default: break;
			}
			return base.ProcessCmdKey(ref message, keys);
		}
		/// <summary>
		/// Opens a fresh connection, writes one boolean setting for the client, and closes it. Any
		/// exception is shown in a message box and gives false. The handlers in this form ignore
		/// the result, so a failed write leaves the control showing a value that was not saved.
		/// </summary>
		private bool setComSettingBoolean(int clientId, ComSetting comSetting, bool value) {
			bool result = false;
			try {
				DTO_Sys_ComSetting callObj = new DTO_Sys_ComSetting();
				{
					callObj.Connection = NewDbConnection();
					callObj.dbOpen();
					result = callObj.SetComSetting(clientId, comSetting, value);
					callObj.dbClose();
				}
			}
			catch (Exception ex) { MessageBox.Show(ex.Message, APP_Config.CaptionError); }
			return result;
		}
		/// <summary>
		/// Same pattern as setComSettingBoolean, but for a string value; used for paper size and
		/// language.
		/// </summary>
		private bool setComSettingString(int clientId, ComSetting comSetting, string value) {
			bool result = false;
			try {
				DTO_Sys_ComSetting callObj = new DTO_Sys_ComSetting();
				{
					callObj.Connection = NewDbConnection();
					callObj.dbOpen();
					result = callObj.SetComSetting(clientId, comSetting, value);
					callObj.dbClose();
				}
			}
			catch (Exception ex) { MessageBox.Show(ex.Message, APP_Config.CaptionError); }
			return result;
		}
		/// <summary>
		/// Same pattern again for an integer value; used for the title choice, the sort choice and
		/// the print counts.
		/// </summary>
		private bool setComSettingInteger(int clientId, ComSetting comSetting, int value) {
			bool result = false;
			try {
				DTO_Sys_ComSetting callObj = new DTO_Sys_ComSetting();
				{
					callObj.Connection = NewDbConnection();
					callObj.dbOpen();
					result = callObj.SetComSetting(clientId, comSetting, value);
					callObj.dbClose();
				}
			}
			catch (Exception ex) { MessageBox.Show(ex.Message, APP_Config.CaptionError); }
			return result;
		}
		/// <summary>
		/// No try/catch here, so a failing read or open propagates out of the Load handler. The
		/// three objects each get their own connection and are closed together at the end.
		/// </summary>
		private void load_config() {
			DTO_Sys_Config config = new DTO_Sys_Config();
			config.Connection = NewDbConnection();
			config.dbOpen();

			DTO_Sys_ComSetting comSetting = new DTO_Sys_ComSetting();
			comSetting.Connection = NewDbConnection();
			comSetting.dbOpen();

			DTO_Shop shop = new DTO_Shop();
			shop.Connection = NewDbConnection();
			shop.dbOpen();
			
			// load: รูปแบบ/ข้อความ หน้าปกใบกำกับภาษี
			SwitchOn_radTitleTaxInvoice_CheckedChanged = false;
			SwitchOn_radTitleReceiptAndTaxInvoice_CheckedChanged = false;
			SwitchOn_radUserDefinedTitle_CheckedChanged = false;
			// Stored codes 1, 2 and 3 match the values the three title handlers write. Any other
			// value, such as an unset 0, falls back to the plain tax invoice title.
			switch (comSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceTitle)) {
				case 1: radTitleTaxInvoice.Checked = true; break;
				case 2: radTitleReceiptAndTaxInvoice.Checked = true; break;
				case 3: radUserDefinedTitle.Checked = true; break;
				default: radTitleTaxInvoice.Checked = true; break;
			}
			SwitchOn_radTitleTaxInvoice_CheckedChanged = true;
			SwitchOn_radTitleReceiptAndTaxInvoice_CheckedChanged = true;
			SwitchOn_radUserDefinedTitle_CheckedChanged = true;

			// load: รูปแบบ/ข้อความ หน้าปกใบกำกับภาษี
			SwitchOn_tbxUserDefinedTitle_Validated = false;
			// The custom title text comes from the system config through a fixed id, not from the
			// per-client settings, so it is not keyed by ClientId.
			tbxUserDefinedTitle.Text = config.GetSystemConfigString(DTO_Sys_Config.sysConfigId_taxInvoiceUserDefinedTitle);
			SwitchOn_tbxUserDefinedTitle_Validated = true;

			// load: จำนวนที่พิมพ์
			SwitchOn_cbxOriginal_CheckedChanged = false;
			SwitchOn_cbxCopy_CheckedChanged = false;
			SwitchOn_nudOriginal_ValueChanged = false;
			SwitchOn_nudCopy_ValueChanged = false;
			// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum.
			// With the designer limits of 0..5 for originals and 0..10 for copies, a stored
			// original count of 7 would throw here.
			cbxOriginal.Checked = comSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceOriginal);
			nudOriginal.Value = comSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceOriginalNumber);
			cbxCopy.Checked = comSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceCopy);
			nudCopy.Value = comSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceCopyNumber);
			SwitchOn_cbxOriginal_CheckedChanged = true;
			SwitchOn_cbxCopy_CheckedChanged = true;
			SwitchOn_nudOriginal_ValueChanged = true;
			SwitchOn_nudCopy_ValueChanged = true;

			// load: วันที่
			SwitchOn_cbxShowDate_CheckedChanged = false;
			cbxShowDate.Checked = comSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceShowDate);
			SwitchOn_cbxShowDate_CheckedChanged = true;

			// load: ขนาดกระดาษ
			SwitchOn_radPaperSize_A4_CheckedChanged = false;
			SwitchOn_radPaperSize_Letter_CheckedChanged = false;
			// If the stored size matches neither case, no radio is set, and the designer default
			// (A4) stays checked.
			switch (comSetting.GetVatManualPrintTaxInvoicePaperSize()) {
				case PaperSize.PaperA4: radPaperSize_A4.Checked = true; break;
				case PaperSize.PaperLetter: radPaperSize_Letter.Checked = true; break;
			}
			SwitchOn_radPaperSize_A4_CheckedChanged = true;
			SwitchOn_radPaperSize_Letter_CheckedChanged = true;

			// load: จัดเรียงตาม
			SwitchOn_radSort1_CheckedChanged = false;
			SwitchOn_radSort2_CheckedChanged = false;
			SwitchOn_radSort3_CheckedChanged = false;
			// An unmatched value leaves the designer default, radSort2 (item code), checked.
			switch (comSetting.GetVatManualPrintTaxInvoiceSortBy()) {
				case SaleItemSort.BySequenceNumber: radSort1.Checked = true; break;
				case SaleItemSort.ByItemCode: radSort2.Checked = true; break;
				case SaleItemSort.ByTradeName: radSort3.Checked = true; break;
			}
			SwitchOn_radSort1_CheckedChanged = true;
			SwitchOn_radSort2_CheckedChanged = true;
			SwitchOn_radSort3_CheckedChanged = true;

			// load: ภาษาที่แสดง
			SwitchOn_radLang1_CheckedChanged = false;
			SwitchOn_radLang2_CheckedChanged = false;
			// Any language other than English selects Thai.
			if (comSetting.GetVatManualPrintTaxInvoiceLang() == Language.English) radLang2.Checked = true;
			else radLang1.Checked = true;
			SwitchOn_radLang1_CheckedChanged = true;
			SwitchOn_radLang2_CheckedChanged = true;

			// load: แสดงรายการสินค้า
			SwitchOn_radUngroupRow_CheckedChanged = false;
			SwitchOn_radGroupRow_CheckedChanged = false;
			if (comSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceGroupRow)) radGroupRow.Checked = true;
			else radUngroupRow.Checked = true;
			SwitchOn_radUngroupRow_CheckedChanged = true;
			SwitchOn_radGroupRow_CheckedChanged = true;

			shop.dbClose();
			comSetting.dbClose();
			config.dbClose();
		}
		/// <summary>
		/// A RadioButton raises CheckedChanged both when it loses and when it gains the check. The
		/// Checked test means only the newly selected title writes its code, once per change.
		/// </summary>
		private void radTitleTaxInvoice_CheckedChanged(object sender, EventArgs e) {
			if (SwitchOn_radTitleTaxInvoice_CheckedChanged) {
				if (radTitleTaxInvoice.Checked) {
					// Session: Tax Invoice Title
					setComSettingInteger(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceTitle, 1);
				}
			}
		}
		private void radTitleReceiptAndTaxInvoice_CheckedChanged(object sender, EventArgs e) {
			if (SwitchOn_radTitleReceiptAndTaxInvoice_CheckedChanged) {
				if (radTitleReceiptAndTaxInvoice.Checked) {
					// Session: Tax Invoice Title
					setComSettingInteger(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceTitle, 2);
				}
			}
		}
		private void radUserDefinedTitle_CheckedChanged(object sender, EventArgs e) {
			if (SwitchOn_radUserDefinedTitle_CheckedChanged) {
				if (radUserDefinedTitle.Checked) {
					// Session: Tax Invoice Title
					setComSettingInteger(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceTitle, 3);
				}
			}
		}
		/// <summary>
		/// Validated fires when focus leaves the box after validation succeeds. The text is saved
		/// whether or not it changed, and whichever title radio is selected.
		/// </summary>
		private void tbxUserDefinedTitle_Validated(object sender, EventArgs e) {
			if (SwitchOn_tbxUserDefinedTitle_Validated) {
				DTO_Sys_Config callObj = new DTO_Sys_Config();
				callObj.Connection = NewDbConnection();
				callObj.dbOpen();
				callObj.SetSystemConfig(DTO_Sys_Config.sysConfigId_taxInvoiceUserDefinedTitle, tbxUserDefinedTitle.Text);
				callObj.dbClose();
			}
		}
		/// <summary>
		/// A checkbox stores both true and false, so unlike the radio handlers it needs no Checked
		/// test.
		/// </summary>
		private void cbxShowDate_CheckedChanged(object sender, EventArgs e) {
			if (SwitchOn_cbxShowDate_CheckedChanged) {
				setComSettingBoolean(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceShowDate, cbxShowDate.Checked);
			}
		}
		private void cbxOriginal_CheckedChanged(object sender, EventArgs e) {
			if (SwitchOn_cbxOriginal_CheckedChanged) {
				setComSettingBoolean(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceOriginal, cbxOriginal.Checked);
			}
		}
		private void cbxCopy_CheckedChanged(object sender, EventArgs e) {
			if (SwitchOn_cbxCopy_CheckedChanged) {
				setComSettingBoolean(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceCopy, cbxCopy.Checked);
			}
		}
		/// <summary>
		/// Each step of the spinner writes the new count at once, so holding an arrow key causes
		/// one database write per value.
		/// </summary>
		private void nudOriginal_ValueChanged(object sender, EventArgs e) {
			if (SwitchOn_nudOriginal_ValueChanged) {
				setComSettingInteger(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceOriginalNumber, UTIL_Data.ToInt32(nudOriginal.Value));
			}
		}
		private void nudCopy_ValueChanged(object sender, EventArgs e) {
			if (SwitchOn_nudCopy_ValueChanged) {
				setComSettingInteger(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceCopyNumber, UTIL_Data.ToInt32(nudCopy.Value));
			}
		}
		/// <summary>
		/// Paper size is stored as the string "A4" or "Letter". The load side reads it back through
		/// GetVatManualPrintTaxInvoicePaperSize as a PaperSize value.
		/// </summary>
		private void radPaperSize_A4_CheckedChanged(object sender, EventArgs e) {
			if (SwitchOn_radPaperSize_A4_CheckedChanged) {
				if (radPaperSize_A4.Checked) {
					setComSettingString(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoicePaperSize, "A4");
				}
			}
		}
		private void radPaperSize_Letter_CheckedChanged(object sender, EventArgs e) {
			if (SwitchOn_radPaperSize_Letter_CheckedChanged) {
				if (radPaperSize_Letter.Checked) {
					setComSettingString(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoicePaperSize, "Letter");
				}
			}
		}
		/// <summary>
		/// Language is stored as "Th" or "En"; on load, anything that does not read back as English
		/// shows as Thai.
		/// </summary>
		private void radLang1_CheckedChanged(object sender, EventArgs e) {
			if (SwitchOn_radLang1_CheckedChanged) {
				if (radLang1.Checked) {
					setComSettingString(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceLang, "Th");
				}
			}
		}
		private void radLang2_CheckedChanged(object sender, EventArgs e) {
			if (SwitchOn_radLang2_CheckedChanged) {
				if (radLang2.Checked) {
					setComSettingString(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceLang, "En");
				}
			}
		}
		/// <summary>
		/// Both row radios write the same boolean setting: false here, true in
		/// radGroupRow_CheckedChanged.
		/// </summary>
		private void radUngroupRow_CheckedChanged(object sender, EventArgs e) {
			if (SwitchOn_radUngroupRow_CheckedChanged) {
				if (radUngroupRow.Checked) {
					// Session: Vat Printing GroupRowsByItemAndUnitPrice
					setComSettingBoolean(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceGroupRow, false);
				}
			}
		}
		private void radGroupRow_CheckedChanged(object sender, EventArgs e) {
			if (SwitchOn_radGroupRow_CheckedChanged) {
				if (radGroupRow.Checked) {
					// Session: Vat Printing GroupRowsByItemAndUnitPrice
					setComSettingBoolean(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceGroupRow, true);
				}
			}
		}
		/// <summary>
		/// Sort codes 1, 2 and 3 are written for sequence, item code and trade name, the same order
		/// the load switch maps back.
		/// </summary>
		private void radSort1_CheckedChanged(object sender, EventArgs e) {
			if (SwitchOn_radSort1_CheckedChanged) {
				if (radSort1.Checked) {
					setComSettingInteger(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceSortBy, 1);
				}
			}
		}
		private void radSort2_CheckedChanged(object sender, EventArgs e) {
			if (SwitchOn_radSort2_CheckedChanged) {
				if (radSort2.Checked) {
					setComSettingInteger(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceSortBy, 2);
				}
			}
		}
		private void radSort3_CheckedChanged(object sender, EventArgs e) {
			if (SwitchOn_radSort3_CheckedChanged) {
				if (radSort3.Checked) {
					setComSettingInteger(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceSortBy, 3);
				}
			}
		}
		/// <summary>
		/// The bill type starts as UserDefined and is replaced only when one of the two fixed
		/// titles is checked. For example, with the custom-title radio selected, neither if
		/// matches, so UserDefined is used.
		/// </summary>
		private void btPreview_Click(object sender, EventArgs e) {
			// get Bill Type
			SaleBillType billType = SaleBillType.UserDefined;
			if (radTitleTaxInvoice.Checked) billType = SaleBillType.TaxInvoice;
			if (radTitleReceiptAndTaxInvoice.Checked) billType = SaleBillType.ReceiptAndTaxInvoice;

			// get paper size
			PaperSize papaerSize = radPaperSize_Letter.Checked ? PaperSize.PaperLetter : PaperSize.PaperA4;

			// get sortBy
			SaleItemSort sortBy = SaleItemSort.BySequenceNumber;
			if (radSort2.Checked) sortBy = SaleItemSort.ByItemCode;
			if (radSort3.Checked) sortBy = SaleItemSort.ByTradeName;

			// get language
			Language language = (radLang2.Checked ? Language.English : Language.Thai); ;

			// Preview shows one document and ignores both counts. printType becomes 2 only when
			// the copy is checked and the original is not; with both unchecked it stays 1.
			int printType = 1;
			if (!cbxOriginal.Checked && cbxCopy.Checked) printType = 2;

			ReportView_FullTaxInvoice rpv = new ReportView_FullTaxInvoice(papaerSize, billType, taxInvoiceNo, cbxShowDate.Checked, sortBy, language, radGroupRow.Checked, printType);
			rpv.Show();
		}
		/// <summary>
		/// Builds one parameter object, then prints the original and the copy as two separate
		/// report sources, changing only PrintType between them. For example, original 2 and copy 3
		/// sends 2 prints of type 1, then 3 of type 2. With both boxes unchecked, nothing is
		/// printed.
		/// </summary>
		private void btPrint_Click(object sender, EventArgs e) {
			DTO_Sys_ComSetting comSetting = new DTO_Sys_ComSetting();
			comSetting.Connection = NewDbConnection();
			comSetting.dbOpen();

			// get BillType
			SaleBillType billType = SaleBillType.UserDefined;
			if (radTitleTaxInvoice.Checked) billType = SaleBillType.TaxInvoice;
			if (radTitleReceiptAndTaxInvoice.Checked) billType = SaleBillType.ReceiptAndTaxInvoice;

			// get paper size
			PaperSize papaerSize = radPaperSize_Letter.Checked ? PaperSize.PaperLetter : PaperSize.PaperA4;

			// get sortBy
			SaleItemSort sortBy = SaleItemSort.BySequenceNumber;
			if (radSort2.Checked) sortBy = SaleItemSort.ByItemCode;
			if (radSort3.Checked) sortBy = SaleItemSort.ByTradeName;

			// get language
			Language language = (radLang2.Checked ? Language.English : Language.Thai);

			RPE_FORM_TaxInvoice_A4 reportParameter = new RPE_FORM_TaxInvoice_A4();
			reportParameter.BillType = billType;
			reportParameter.TaxInvoiceNumber = taxInvoiceNo;
			reportParameter.ShowDate = cbxShowDate.Checked;
			reportParameter.SaleItemSortBy = sortBy;
			reportParameter.ReportLanguage = language;
			reportParameter.GroupRowByItemAndUnit = radGroupRow.Checked;

			// Both print jobs share one try, so an exception while printing the original also
			// skips the copy.
			try {
				if (cbxOriginal.Checked) {
					// The spinner maximum of 5 (10 for copies) keeps the count well inside the
					// Int16 range.
					int printQty = UTIL_Data.ToInt16(nudOriginal.Value);
					reportParameter.PrintType = 1;
					CR_FORM_TaxInvoice_A4 cr = reportParameter.GetReportSource();
					cr.PrintOptions.PaperSize = papaerSize;
					// The target printer comes from a stored setting, read fresh for each job,
					// rather than being chosen on this form.
					cr.PrintOptions.PrinterName = comSetting.GetPosFullReceiptPrinterName();
					// In Crystal's PrintToPrinter, the arguments are copies, collated, start page
					// and end page; 0 and 0 print every page. Originals are sent uncollated and
					// copies collated.
					cr.PrintToPrinter(printQty, false, 0, 0);
					cr.Close(); cr.Dispose();
				}

				if (cbxCopy.Checked) {
					int printQty = UTIL_Data.ToInt16(nudCopy.Value);
					reportParameter.PrintType = 2;
					CR_FORM_TaxInvoice_A4 cr = reportParameter.GetReportSource();
					cr.PrintOptions.PaperSize = papaerSize;
					cr.PrintOptions.PrinterName = comSetting.GetPosFullReceiptPrinterName();
					cr.PrintToPrinter(printQty, true, 0, 0);
					cr.Close(); cr.Dispose();
				}
			}
			catch (Exception ex) {
				MessageBox.Show(ex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// Placed after the try/catch so the connection is closed even when printing fails.
			comSetting.dbClose();
		}

		private void btClose_Click(object sender, EventArgs e) {
			Close();
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer defaults: A4, sort by item code, Thai, ungrouped rows, the tax invoice title,
		/// and a count of 1 for each spinner. load_config replaces these, and they remain only
		/// where a stored value matches no case.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(printPanel_TaxInvoice));
			this.gbxPaperSize = new System.Windows.Forms.GroupBox();
			this.radPaperSize_Letter = new System.Windows.Forms.RadioButton();
			this.radPaperSize_A4 = new System.Windows.Forms.RadioButton();
			this.gbxSort = new System.Windows.Forms.GroupBox();
			this.radSort3 = new System.Windows.Forms.RadioButton();
			this.radSort2 = new System.Windows.Forms.RadioButton();
			this.radSort1 = new System.Windows.Forms.RadioButton();
			this.gbxLang = new System.Windows.Forms.GroupBox();
			this.radLang2 = new System.Windows.Forms.RadioButton();
			this.radLang1 = new System.Windows.Forms.RadioButton();
			this.btClose = new System.Windows.Forms.Button();
			this.btPreview = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.lbTaxInvoiceNo = new System.Windows.Forms.Label();
			this.btPrint = new System.Windows.Forms.Button();
			this.gbxGroupRow = new System.Windows.Forms.GroupBox();
			this.radGroupRow = new System.Windows.Forms.RadioButton();
			this.radUngroupRow = new System.Windows.Forms.RadioButton();
			this.gbxTitle = new System.Windows.Forms.GroupBox();
			this.tbxUserDefinedTitle = new System.Windows.Forms.TextBox();
			this.radUserDefinedTitle = new System.Windows.Forms.RadioButton();
			this.radTitleReceiptAndTaxInvoice = new System.Windows.Forms.RadioButton();
			this.radTitleTaxInvoice = new System.Windows.Forms.RadioButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.nudCopy = new System.Windows.Forms.NumericUpDown();
			this.nudOriginal = new System.Windows.Forms.NumericUpDown();
			this.cbxCopy = new System.Windows.Forms.CheckBox();
			this.cbxOriginal = new System.Windows.Forms.CheckBox();
			this.cbxShowDate = new System.Windows.Forms.CheckBox();
			this.gbxPaperSize.SuspendLayout();
			this.gbxSort.SuspendLayout();
			this.gbxLang.SuspendLayout();
			this.gbxGroupRow.SuspendLayout();
			this.gbxTitle.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudCopy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudOriginal)).BeginInit();
			this.SuspendLayout();
			// 
			// gbxPaperSize
			// 
			this.gbxPaperSize.BackColor = System.Drawing.Color.Transparent;
			this.gbxPaperSize.Controls.Add(this.radPaperSize_Letter);
			this.gbxPaperSize.Controls.Add(this.radPaperSize_A4);
			this.gbxPaperSize.Font = new System.Drawing.Font("tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.gbxPaperSize.ForeColor = System.Drawing.Color.SaddleBrown;
			this.gbxPaperSize.Location = new System.Drawing.Point(188, 236);
			this.gbxPaperSize.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gbxPaperSize.Name = "gbxPaperSize";
			this.gbxPaperSize.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gbxPaperSize.Size = new System.Drawing.Size(192, 113);
			this.gbxPaperSize.TabIndex = 5;
			this.gbxPaperSize.TabStop = false;
			this.gbxPaperSize.Text = "ขนาดกระดาษ";
			// 
			// radPaperSize_Letter
			// 
			this.radPaperSize_Letter.AutoSize = true;
			this.radPaperSize_Letter.Font = new System.Drawing.Font("tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.radPaperSize_Letter.ForeColor = System.Drawing.Color.DimGray;
			this.radPaperSize_Letter.Location = new System.Drawing.Point(19, 56);
			this.radPaperSize_Letter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.radPaperSize_Letter.Name = "radPaperSize_Letter";
			this.radPaperSize_Letter.Size = new System.Drawing.Size(146, 36);
			this.radPaperSize_Letter.TabIndex = 1;
			this.radPaperSize_Letter.Text = "Letter (8.5 x 11 inch)\r\n(กระดาษต่อเนื่อง)";
			this.radPaperSize_Letter.UseVisualStyleBackColor = true;
			this.radPaperSize_Letter.CheckedChanged += new System.EventHandler(this.radPaperSize_Letter_CheckedChanged);
			// 
			// radPaperSize_A4
			// 
			this.radPaperSize_A4.AutoSize = true;
			this.radPaperSize_A4.Checked = true;
			this.radPaperSize_A4.Font = new System.Drawing.Font("tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.radPaperSize_A4.ForeColor = System.Drawing.Color.DimGray;
			this.radPaperSize_A4.Location = new System.Drawing.Point(19, 29);
			this.radPaperSize_A4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.radPaperSize_A4.Name = "radPaperSize_A4";
			this.radPaperSize_A4.Size = new System.Drawing.Size(141, 20);
			this.radPaperSize_A4.TabIndex = 0;
			this.radPaperSize_A4.TabStop = true;
			this.radPaperSize_A4.Text = "A4 (210 x 297 mm.)";
			this.radPaperSize_A4.UseVisualStyleBackColor = true;
			this.radPaperSize_A4.CheckedChanged += new System.EventHandler(this.radPaperSize_A4_CheckedChanged);
			// 
			// gbxSort
			// 
			this.gbxSort.BackColor = System.Drawing.Color.Transparent;
			this.gbxSort.Controls.Add(this.radSort3);
			this.gbxSort.Controls.Add(this.radSort2);
			this.gbxSort.Controls.Add(this.radSort1);
			this.gbxSort.Font = new System.Drawing.Font("tahoma", 11.25F);
			this.gbxSort.ForeColor = System.Drawing.Color.SaddleBrown;
			this.gbxSort.Location = new System.Drawing.Point(20, 236);
			this.gbxSort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gbxSort.Name = "gbxSort";
			this.gbxSort.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gbxSort.Size = new System.Drawing.Size(152, 113);
			this.gbxSort.TabIndex = 4;
			this.gbxSort.TabStop = false;
			this.gbxSort.Text = "จัดเรียงตาม";
			// 
			// radSort3
			// 
			this.radSort3.AutoSize = true;
			this.radSort3.Font = new System.Drawing.Font("tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.radSort3.ForeColor = System.Drawing.Color.DimGray;
			this.radSort3.Location = new System.Drawing.Point(18, 81);
			this.radSort3.Name = "radSort3";
			this.radSort3.Size = new System.Drawing.Size(72, 20);
			this.radSort3.TabIndex = 2;
			this.radSort3.Text = "ชื่อสินค้า";
			this.radSort3.UseVisualStyleBackColor = true;
			this.radSort3.CheckedChanged += new System.EventHandler(this.radSort3_CheckedChanged);
			// 
			// radSort2
			// 
			this.radSort2.AutoSize = true;
			this.radSort2.Checked = true;
			this.radSort2.Font = new System.Drawing.Font("tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.radSort2.ForeColor = System.Drawing.Color.DimGray;
			this.radSort2.Location = new System.Drawing.Point(18, 53);
			this.radSort2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.radSort2.Name = "radSort2";
			this.radSort2.Size = new System.Drawing.Size(78, 20);
			this.radSort2.TabIndex = 1;
			this.radSort2.TabStop = true;
			this.radSort2.Text = "รหัสสินค้า";
			this.radSort2.UseVisualStyleBackColor = true;
			this.radSort2.CheckedChanged += new System.EventHandler(this.radSort2_CheckedChanged);
			// 
			// radSort1
			// 
			this.radSort1.AutoSize = true;
			this.radSort1.Font = new System.Drawing.Font("tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.radSort1.ForeColor = System.Drawing.Color.DimGray;
			this.radSort1.Location = new System.Drawing.Point(18, 25);
			this.radSort1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.radSort1.Name = "radSort1";
			this.radSort1.Size = new System.Drawing.Size(100, 20);
			this.radSort1.TabIndex = 0;
			this.radSort1.Text = "ลำดับการป้อน";
			this.radSort1.UseVisualStyleBackColor = true;
			this.radSort1.CheckedChanged += new System.EventHandler(this.radSort1_CheckedChanged);
			// 
			// gbxLang
			// 
			this.gbxLang.BackColor = System.Drawing.Color.Transparent;
			this.gbxLang.Controls.Add(this.radLang2);
			this.gbxLang.Controls.Add(this.radLang1);
			this.gbxLang.Font = new System.Drawing.Font("tahoma", 11.25F);
			this.gbxLang.ForeColor = System.Drawing.Color.SaddleBrown;
			this.gbxLang.Location = new System.Drawing.Point(20, 359);
			this.gbxLang.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gbxLang.Name = "gbxLang";
			this.gbxLang.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gbxLang.Size = new System.Drawing.Size(152, 80);
			this.gbxLang.TabIndex = 6;
			this.gbxLang.TabStop = false;
			this.gbxLang.Text = "ภาษาที่แสดง";
			// 
			// radLang2
			// 
			this.radLang2.AutoSize = true;
			this.radLang2.Font = new System.Drawing.Font("tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.radLang2.ForeColor = System.Drawing.Color.DimGray;
			this.radLang2.Location = new System.Drawing.Point(18, 49);
			this.radLang2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.radLang2.Name = "radLang2";
			this.radLang2.Size = new System.Drawing.Size(66, 20);
			this.radLang2.TabIndex = 1;
			this.radLang2.Text = "English";
			this.radLang2.UseVisualStyleBackColor = true;
			this.radLang2.CheckedChanged += new System.EventHandler(this.radLang2_CheckedChanged);
			// 
			// radLang1
			// 
			this.radLang1.AutoSize = true;
			this.radLang1.Checked = true;
			this.radLang1.Font = new System.Drawing.Font("tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.radLang1.ForeColor = System.Drawing.Color.DimGray;
			this.radLang1.Location = new System.Drawing.Point(18, 24);
			this.radLang1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.radLang1.Name = "radLang1";
			this.radLang1.Size = new System.Drawing.Size(50, 20);
			this.radLang1.TabIndex = 0;
			this.radLang1.TabStop = true;
			this.radLang1.Text = "ไทย";
			this.radLang1.UseVisualStyleBackColor = true;
			this.radLang1.CheckedChanged += new System.EventHandler(this.radLang1_CheckedChanged);
			// 
			// btClose
			// 
			this.btClose.BackColor = System.Drawing.Color.Transparent;
			this.btClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btClose.Cursor = System.Windows.Forms.Cursors.Default;
			this.btClose.FlatAppearance.BorderSize = 0;
			this.btClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btClose.ForeColor = System.Drawing.Color.Red;
			this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete_small;
			this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btClose.Location = new System.Drawing.Point(305, 451);
			this.btClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btClose.Name = "btClose";
			this.btClose.Size = new System.Drawing.Size(75, 41);
			this.btClose.TabIndex = 10;
			this.btClose.Text = "ปิด";
			this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btClose.UseVisualStyleBackColor = false;
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// btPreview
			// 
			this.btPreview.Font = new System.Drawing.Font("tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.btPreview.ForeColor = System.Drawing.Color.DarkBlue;
			this.btPreview.Image = global::BradeLix.Properties.Resources.ico_preview01;
			this.btPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btPreview.Location = new System.Drawing.Point(20, 451);
			this.btPreview.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btPreview.Name = "btPreview";
			this.btPreview.Size = new System.Drawing.Size(115, 41);
			this.btPreview.TabIndex = 8;
			this.btPreview.Text = "Preview";
			this.btPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btPreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btPreview.UseVisualStyleBackColor = true;
			this.btPreview.Click += new System.EventHandler(this.btPreview_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(20, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(95, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Tax Invoice no.";
			// 
			// lbTaxInvoiceNo
			// 
			this.lbTaxInvoiceNo.AutoSize = true;
			this.lbTaxInvoiceNo.BackColor = System.Drawing.Color.Transparent;
			this.lbTaxInvoiceNo.Font = new System.Drawing.Font("tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 222);
			this.lbTaxInvoiceNo.ForeColor = System.Drawing.Color.MediumBlue;
			this.lbTaxInvoiceNo.Location = new System.Drawing.Point(121, 17);
			this.lbTaxInvoiceNo.Name = "lbTaxInvoiceNo";
			this.lbTaxInvoiceNo.Size = new System.Drawing.Size(0, 19);
			this.lbTaxInvoiceNo.TabIndex = 1;
			// 
			// btPrint
			// 
			this.btPrint.Font = new System.Drawing.Font("tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.btPrint.ForeColor = System.Drawing.Color.DarkBlue;
			this.btPrint.Image = global::BradeLix.Properties.Resources.ico_printer01;
			this.btPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btPrint.Location = new System.Drawing.Point(134, 451);
			this.btPrint.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.btPrint.Name = "btPrint";
			this.btPrint.Size = new System.Drawing.Size(115, 41);
			this.btPrint.TabIndex = 9;
			this.btPrint.Text = "Print";
			this.btPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btPrint.UseVisualStyleBackColor = true;
			this.btPrint.Click += new System.EventHandler(this.btPrint_Click);
			// 
			// gbxGroupRow
			// 
			this.gbxGroupRow.BackColor = System.Drawing.Color.Transparent;
			this.gbxGroupRow.Controls.Add(this.radGroupRow);
			this.gbxGroupRow.Controls.Add(this.radUngroupRow);
			this.gbxGroupRow.Font = new System.Drawing.Font("tahoma", 11.25F);
			this.gbxGroupRow.ForeColor = System.Drawing.Color.SaddleBrown;
			this.gbxGroupRow.Location = new System.Drawing.Point(188, 358);
			this.gbxGroupRow.Name = "gbxGroupRow";
			this.gbxGroupRow.Size = new System.Drawing.Size(192, 80);
			this.gbxGroupRow.TabIndex = 7;
			this.gbxGroupRow.TabStop = false;
			this.gbxGroupRow.Text = "แสดงรายการสินค้า";
			// 
			// radGroupRow
			// 
			this.radGroupRow.AutoSize = true;
			this.radGroupRow.Font = new System.Drawing.Font("tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.radGroupRow.ForeColor = System.Drawing.Color.DimGray;
			this.radGroupRow.Location = new System.Drawing.Point(19, 50);
			this.radGroupRow.Name = "radGroupRow";
			this.radGroupRow.Size = new System.Drawing.Size(138, 20);
			this.radGroupRow.TabIndex = 1;
			this.radGroupRow.Text = "รวมแถวเป็นรายสินค้า";
			this.radGroupRow.UseVisualStyleBackColor = true;
			this.radGroupRow.CheckedChanged += new System.EventHandler(this.radGroupRow_CheckedChanged);
			// 
			// radUngroupRow
			// 
			this.radUngroupRow.AutoSize = true;
			this.radUngroupRow.Checked = true;
			this.radUngroupRow.Font = new System.Drawing.Font("tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.radUngroupRow.ForeColor = System.Drawing.Color.DimGray;
			this.radUngroupRow.Location = new System.Drawing.Point(19, 25);
			this.radUngroupRow.Name = "radUngroupRow";
			this.radUngroupRow.Size = new System.Drawing.Size(138, 20);
			this.radUngroupRow.TabIndex = 0;
			this.radUngroupRow.TabStop = true;
			this.radUngroupRow.Text = "แยกแถวตามการป้อน";
			this.radUngroupRow.UseVisualStyleBackColor = true;
			this.radUngroupRow.CheckedChanged += new System.EventHandler(this.radUngroupRow_CheckedChanged);
			// 
			// gbxTitle
			// 
			this.gbxTitle.BackColor = System.Drawing.Color.Transparent;
			this.gbxTitle.Controls.Add(this.tbxUserDefinedTitle);
			this.gbxTitle.Controls.Add(this.radUserDefinedTitle);
			this.gbxTitle.Controls.Add(this.radTitleReceiptAndTaxInvoice);
			this.gbxTitle.Controls.Add(this.radTitleTaxInvoice);
			this.gbxTitle.Font = new System.Drawing.Font("tahoma", 11.25F);
			this.gbxTitle.ForeColor = System.Drawing.Color.SaddleBrown;
			this.gbxTitle.Location = new System.Drawing.Point(20, 43);
			this.gbxTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gbxTitle.Name = "gbxTitle";
			this.gbxTitle.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.gbxTitle.Size = new System.Drawing.Size(360, 89);
			this.gbxTitle.TabIndex = 2;
			this.gbxTitle.TabStop = false;
			this.gbxTitle.Text = "แสดงส่วนหัว";
			// 
			// tbxUserDefinedTitle
			// 
			this.tbxUserDefinedTitle.Font = new System.Drawing.Font("tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.tbxUserDefinedTitle.Location = new System.Drawing.Point(39, 50);
			this.tbxUserDefinedTitle.Name = "tbxUserDefinedTitle";
			this.tbxUserDefinedTitle.Size = new System.Drawing.Size(304, 23);
			this.tbxUserDefinedTitle.TabIndex = 3;
			this.tbxUserDefinedTitle.Validated += new System.EventHandler(this.tbxUserDefinedTitle_Validated);
			// 
			// radUserDefinedTitle
			// 
			this.radUserDefinedTitle.AutoSize = true;
			this.radUserDefinedTitle.Font = new System.Drawing.Font("tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.radUserDefinedTitle.ForeColor = System.Drawing.Color.DimGray;
			this.radUserDefinedTitle.Location = new System.Drawing.Point(18, 55);
			this.radUserDefinedTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.radUserDefinedTitle.Name = "radUserDefinedTitle";
			this.radUserDefinedTitle.Size = new System.Drawing.Size(14, 13);
			this.radUserDefinedTitle.TabIndex = 2;
			this.radUserDefinedTitle.UseVisualStyleBackColor = true;
			this.radUserDefinedTitle.CheckedChanged += new System.EventHandler(this.radUserDefinedTitle_CheckedChanged);
			// 
			// radTitleReceiptAndTaxInvoice
			// 
			this.radTitleReceiptAndTaxInvoice.AutoSize = true;
			this.radTitleReceiptAndTaxInvoice.Font = new System.Drawing.Font("tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.radTitleReceiptAndTaxInvoice.ForeColor = System.Drawing.Color.DimGray;
			this.radTitleReceiptAndTaxInvoice.Location = new System.Drawing.Point(147, 23);
			this.radTitleReceiptAndTaxInvoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.radTitleReceiptAndTaxInvoice.Name = "radTitleReceiptAndTaxInvoice";
			this.radTitleReceiptAndTaxInvoice.Size = new System.Drawing.Size(170, 20);
			this.radTitleReceiptAndTaxInvoice.TabIndex = 1;
			this.radTitleReceiptAndTaxInvoice.Text = "ใบเสร็จรับเงิน/ใบกำกับภาษี";
			this.radTitleReceiptAndTaxInvoice.UseVisualStyleBackColor = true;
			this.radTitleReceiptAndTaxInvoice.CheckedChanged += new System.EventHandler(this.radTitleReceiptAndTaxInvoice_CheckedChanged);
			// 
			// radTitleTaxInvoice
			// 
			this.radTitleTaxInvoice.AutoSize = true;
			this.radTitleTaxInvoice.Checked = true;
			this.radTitleTaxInvoice.Font = new System.Drawing.Font("tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.radTitleTaxInvoice.ForeColor = System.Drawing.Color.DimGray;
			this.radTitleTaxInvoice.Location = new System.Drawing.Point(18, 23);
			this.radTitleTaxInvoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.radTitleTaxInvoice.Name = "radTitleTaxInvoice";
			this.radTitleTaxInvoice.Size = new System.Drawing.Size(94, 20);
			this.radTitleTaxInvoice.TabIndex = 0;
			this.radTitleTaxInvoice.TabStop = true;
			this.radTitleTaxInvoice.Text = "ใบกำกับภาษี";
			this.radTitleTaxInvoice.UseVisualStyleBackColor = true;
			this.radTitleTaxInvoice.CheckedChanged += new System.EventHandler(this.radTitleTaxInvoice_CheckedChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.Transparent;
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.nudCopy);
			this.groupBox1.Controls.Add(this.nudOriginal);
			this.groupBox1.Controls.Add(this.cbxCopy);
			this.groupBox1.Controls.Add(this.cbxOriginal);
			this.groupBox1.Font = new System.Drawing.Font("tahoma", 11.25F);
			this.groupBox1.ForeColor = System.Drawing.Color.SaddleBrown;
			this.groupBox1.Location = new System.Drawing.Point(188, 140);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.groupBox1.Size = new System.Drawing.Size(192, 87);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "จำนวนที่พิมพ์";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.label3.ForeColor = System.Drawing.Color.Teal;
			this.label3.Location = new System.Drawing.Point(148, 55);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(32, 16);
			this.label3.TabIndex = 5;
			this.label3.Text = "ฉบับ";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.label2.ForeColor = System.Drawing.Color.Teal;
			this.label2.Location = new System.Drawing.Point(148, 26);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "ฉบับ";
			// 
			// nudCopy
			// 
			this.nudCopy.Font = new System.Drawing.Font("tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.nudCopy.Location = new System.Drawing.Point(91, 53);
			this.nudCopy.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this.nudCopy.Name = "nudCopy";
			this.nudCopy.Size = new System.Drawing.Size(46, 23);
			this.nudCopy.TabIndex = 4;
			this.nudCopy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudCopy.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudCopy.ValueChanged += new System.EventHandler(this.nudCopy_ValueChanged);
			// 
			// nudOriginal
			// 
			this.nudOriginal.Font = new System.Drawing.Font("tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			this.nudOriginal.Location = new System.Drawing.Point(91, 24);
			this.nudOriginal.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
			this.nudOriginal.Name = "nudOriginal";
			this.nudOriginal.Size = new System.Drawing.Size(46, 23);
			this.nudOriginal.TabIndex = 1;
			this.nudOriginal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.nudOriginal.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudOriginal.ValueChanged += new System.EventHandler(this.nudOriginal_ValueChanged);
			// 
			// cbxCopy
			// 
			this.cbxCopy.AutoSize = true;
			this.cbxCopy.Font = new System.Drawing.Font("tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.cbxCopy.ForeColor = System.Drawing.Color.Teal;
			this.cbxCopy.Location = new System.Drawing.Point(18, 56);
			this.cbxCopy.Name = "cbxCopy";
			this.cbxCopy.Size = new System.Drawing.Size(59, 20);
			this.cbxCopy.TabIndex = 3;
			this.cbxCopy.Text = "สำเนา";
			this.cbxCopy.UseVisualStyleBackColor = true;
			this.cbxCopy.CheckedChanged += new System.EventHandler(this.cbxCopy_CheckedChanged);
			// 
			// cbxOriginal
			// 
			this.cbxOriginal.AutoSize = true;
			this.cbxOriginal.Font = new System.Drawing.Font("tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 222);
			this.cbxOriginal.ForeColor = System.Drawing.Color.Teal;
			this.cbxOriginal.Location = new System.Drawing.Point(18, 26);
			this.cbxOriginal.Name = "cbxOriginal";
			this.cbxOriginal.Size = new System.Drawing.Size(67, 20);
			this.cbxOriginal.TabIndex = 0;
			this.cbxOriginal.Text = "ต้นฉบับ";
			this.cbxOriginal.UseVisualStyleBackColor = true;
			this.cbxOriginal.CheckedChanged += new System.EventHandler(this.cbxOriginal_CheckedChanged);
			// 
			// cbxShowDate
			// 
			this.cbxShowDate.AutoSize = true;
			this.cbxShowDate.BackColor = System.Drawing.Color.Transparent;
			this.cbxShowDate.Font = new System.Drawing.Font("tahoma", 11.25F);
			this.cbxShowDate.ForeColor = System.Drawing.Color.SaddleBrown;
			this.cbxShowDate.Location = new System.Drawing.Point(38, 140);
			this.cbxShowDate.Name = "cbxShowDate";
			this.cbxShowDate.Size = new System.Drawing.Size(88, 22);
			this.cbxShowDate.TabIndex = 11;
			this.cbxShowDate.Text = "แสดงวันที่";
			this.cbxShowDate.UseVisualStyleBackColor = false;
			this.cbxShowDate.CheckedChanged += new System.EventHandler(this.cbxShowDate_CheckedChanged);
			// 
			// printPanel_TaxInvoice
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = global::BradeLix.Properties.Resources.bg_slips_blue;
			this.ClientSize = new System.Drawing.Size(397, 502);
			this.Controls.Add(this.cbxShowDate);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.gbxTitle);
			this.Controls.Add(this.gbxGroupRow);
			this.Controls.Add(this.btPrint);
			this.Controls.Add(this.gbxPaperSize);
			this.Controls.Add(this.lbTaxInvoiceNo);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btPreview);
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.gbxSort);
			this.Controls.Add(this.gbxLang);
			this.Font = new System.Drawing.Font("tahoma", 9.75F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "printPanel_TaxInvoice";
			this.Text = "พิมพ์ใบกำกับภาษี";
			this.Load += new System.EventHandler(this.printPanel_TaxInvoice_Load);
			this.Shown += new System.EventHandler(this.printPanel_TaxInvoice_Shown);
			this.gbxPaperSize.ResumeLayout(false);
			this.gbxPaperSize.PerformLayout();
			this.gbxSort.ResumeLayout(false);
			this.gbxSort.PerformLayout();
			this.gbxLang.ResumeLayout(false);
			this.gbxLang.PerformLayout();
			this.gbxGroupRow.ResumeLayout(false);
			this.gbxGroupRow.PerformLayout();
			this.gbxTitle.ResumeLayout(false);
			this.gbxTitle.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudCopy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudOriginal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
