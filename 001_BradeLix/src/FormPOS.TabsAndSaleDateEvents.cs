/*
 * Connects the POS form's tab control and sale-page controls to the rest of the partial form. It
 * builds the form, shows or hides the five tab pages by permission, and reacts to tab switches,
 * receipt-term radio buttons, invoice filter menu items and sale date and time edits. Sale-page
 * state lives in arrays indexed by SAL_pageNumber, so each handler reads and writes only the
 * current page's slot. Boolean SwitchOn flags gate the change handlers, and code that sets a
 * control itself clears the flag first so the handler skips that change. UserInterfaceStarter
 * prepares all five pages before ResetPagesAuthority decides which ones stay visible.
 */
using System;
using System.Windows.Forms;
using Npgsql;
namespace BradeLix
{
  public partial class FormPOS: UI_Screen
  {
    public FormPOS()
    {
      components = null;
      
      //This call is required by the Windows Form Designer.
      InitializeComponent();
      
      //Add any initialization after the InitializeComponent() call
      
      _MENU_ID = MenuItems.POS;
    }
    /// <summary>
    /// The startup work (reloading the auto-backup config, refreshing the VAT label and moving
    /// focus to the entry field) runs only when the form opens on the sale tab. Other tabs refresh
    /// themselves in tabControl1_SelectedIndexChanged instead.
    /// </summary>
    private void FormPOS_Shown(object sender, EventArgs e)
    {
      if(tabControl1.SelectedTab.Name == "tabPagePOS")
      {
        ctl_autoBackup.ReloadAutoBackupConfig();
        ResetVatRegisteredLabel();
        SAL_goto_enter_by_field();
      }
    }
    
    #region "METHODS: COMMON"
    public void ResetPagesAuthority(PageItems  pageItem)
    {
      // The flag is cleared while pages are removed and re-added, so any index change this causes
      // does not start timers or reload the customer views in tabControl1_SelectedIndexChanged. It
      // is set back at the end of the method.
      SwitchOn_tabControl1_SelectedIndexChanged = false;
      // Each block calls the hide helper first and then the add helper only when IsPageAuthorized
      // accepts the page code, for example POS-SAL for the sale tab. With All_Pages all five
      // blocks run, and with a single item only the block for that item runs.
      if(pageItem == PageItems.All_Pages || pageItem == PageItems.POS_Sale)
      {
        UTIL_ControlHelper.TabControl_HideTabPage(ref this.tabControl1, ref this.tabPagePOS);
        if(IsPageAuthorized("POS-SAL")) UTIL_ControlHelper.TabControl_AddTabPage(ref this.tabControl1, ref this.tabPagePOS);
      }
      if(pageItem == PageItems.All_Pages || pageItem == PageItems.POS_CustomerInformation)
      {
        UTIL_ControlHelper.TabControl_HideTabPage(ref this.tabControl1, ref this.tabPageCIF);
        if(IsPageAuthorized("POS-CIF")) UTIL_ControlHelper.TabControl_AddTabPage(ref this.tabControl1, ref this.tabPageCIF);
      }
      if(pageItem == PageItems.All_Pages || pageItem == PageItems.POS_GoodsReturn)
      {
        UTIL_ControlHelper.TabControl_HideTabPage(ref this.tabControl1, ref this.tabPageGRT);
        if(IsPageAuthorized("POS-GRT")) UTIL_ControlHelper.TabControl_AddTabPage(ref this.tabControl1, ref this.tabPageGRT);
      }
      if(pageItem == PageItems.All_Pages || pageItem == PageItems.POS_TaxInvoice)
      {
        UTIL_ControlHelper.TabControl_HideTabPage(ref this.tabControl1, ref this.tabPageTIV);
        if(IsPageAuthorized("POS-TIV")) UTIL_ControlHelper.TabControl_AddTabPage(ref this.tabControl1, ref this.tabPageTIV);
      }
      if(pageItem == PageItems.All_Pages || pageItem == PageItems.POS_CreditCard)
      {
        UTIL_ControlHelper.TabControl_HideTabPage(ref this.tabControl1, ref this.tabPageCRC);
        if(IsPageAuthorized("POS-CRC")) UTIL_ControlHelper.TabControl_AddTabPage(ref this.tabControl1, ref this.tabPageCRC);
      }
      SwitchOn_tabControl1_SelectedIndexChanged = true;
    }
    /// <summary>
    /// This overload re-checks every page and is the form used by UserInterfaceStarter.
    /// </summary>
    public void ResetPagesAuthority() {
      ResetPagesAuthority(PageItems.All_Pages);
    }
    /// <summary>
    /// Every page's startup view is built before authority is applied, so a page that is hidden now
    /// is already prepared if it is added back later.
    /// </summary>
    public void UserInterfaceStarter()
    {
      SAL_startup_view();
      CIF_startup_view();
      GRT_startup_view();
      TIV_startup_view();
      CRC_startup_view();
      
      ResetPagesAuthority();
    }
    #endregion

    #region "EVENT HANDLERS: COMMON"

    private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      // When the flag is off, as it is during ResetPagesAuthority, tab changes are ignored.
      if(SwitchOn_tabControl1_SelectedIndexChanged)
      {
        // Both clocks are stopped first, and only the clock that belongs to the newly selected tab
        // may be turned back on. Leaving the sale or tax-invoice tab therefore stops its clock.
        // The GRT and CRC tabs leave both clocks off.
        SAL_timerSaleDateTime.Enabled = false;
        TIV_timerTaxInvoiceDateTime.Enabled = false;
        switch (tabControl1.SelectedTab.Name) {
          case "tabPagePOS":
            SAL_timerSaleDateTime.Enabled = SAL_mnuItem_AutoTime.Checked;
            SAL_goto_enter_by_field();
            break;
          case "tabPageCIF":
            // The customer tab reloads its info and both summaries every time it is entered, so it
            // shows current data.
            this.CIF_review_customer_info();
            this.CIF_review_summary();
            this.CIF_review_summary_by_dateRange();
            break;
          case "tabPageTIV":
            // The tax-invoice clock runs only while IsNewTaxInvoiceNo is true.
            TIV_timerTaxInvoiceDateTime.Enabled = IsNewTaxInvoiceNo;
            break;
        }
      }
    }
    public void SelectTabGoodsReturn()
    {
      // If the goods-return page is not in TabPages, for example because ResetPagesAuthority hid
      // it when POS-GRT was not authorized, the call does nothing.
      if(tabControl1.TabPages.Contains(tabPageGRT))
      {
        tabControl1.SelectedTab = tabPageGRT;
      }
    }
    public void ResetVatRegisteredLabel()
    {
      // Opens its own database connection through DTO_Shop and closes it once it has read the
      // registrant flag.
      DTO_Shop w = new DTO_Shop();
      w.Connection = this.NewDbConnection();
      w.dbOpen();
      lbIsVATregistrant.Visible = w.IsVatRegistrant();
      w.dbClose();
    }
    /// SALE: Receipt condition
    private void SAL_radCash_CheckedChanged(object sender, System.EventArgs e)
    {
      if(SAL_SwitchOn_radCash_CheckedChanged[SAL_pageNumber])
      {
        // CheckedChanged fires on both the radio that loses the check and the one that gains it,
        // so only the newly checked radio does any work.
        if(SAL_radCash.Checked)
        {
          SAL_invoice_update_receipt_term();
          // When the invoice is VAT-registrant, the print tooltip lists one more document line
          // than it does otherwise.
          if(SAL_isVatRegistrantInvoice(SAL_get_invoice_no()))
          {
            toolTip1.SetToolTip((Control)SAL_btPrint, "[F12] - พิมพ์ :" + System.Environment.NewLine + "ใบเสร็จรับเงิน" + System.Environment.NewLine + "ใบกำกับสินค้า" + System.Environment.NewLine + "ใบส่งสินค้า" + System.Environment.NewLine + "ใบกำกับภาษีอย่างย่อ");
          }
          else 
          {
            toolTip1.SetToolTip((Control)SAL_btPrint, "[F12] - พิมพ์ :" + System.Environment.NewLine + "ใบเสร็จรับเงิน" + System.Environment.NewLine + "ใบกำกับสินค้า" + System.Environment.NewLine + "ใบส่งสินค้า");
          }
          // The receipt condition codes are 1 for cash, 2 for credit card and 3 for credit.
          SAL_fvmReceiptCondition[SAL_pageNumber] = 1;
        }
      }
    }
    private void SAL_radCreditCard_CheckedChanged(object sender, System.EventArgs e)
    {
      if(SAL_SwitchOn_radCreditCard_CheckedChanged[SAL_pageNumber])
      {
        if(SAL_radCreditCard.Checked)
        {
          SAL_invoice_update_receipt_term();
          if(SAL_isVatRegistrantInvoice(SAL_get_invoice_no()))
          {
            toolTip1.SetToolTip((Control)SAL_btPrint, "[F12] - พิมพ์ :" + System.Environment.NewLine + "ใบเสร็จรับเงิน" + System.Environment.NewLine + "ใบกำกับสินค้า" + System.Environment.NewLine + "ใบส่งสินค้า" + System.Environment.NewLine + "ใบกำกับภาษีอย่างย่อ");
          }
          else 
          {
            toolTip1.SetToolTip((Control)SAL_btPrint, "[F12] - พิมพ์ :" + System.Environment.NewLine + "ใบเสร็จรับเงิน" + System.Environment.NewLine + "ใบกำกับสินค้า" + System.Environment.NewLine + "ใบส่งสินค้า");
          }
          SAL_fvmReceiptCondition[SAL_pageNumber] = 2;
        }
      }
    }
    private void SAL_radCredit_CheckedChanged(object sender, System.EventArgs e)
    {
      if(SAL_SwitchOn_radCredit_CheckedChanged[SAL_pageNumber])
      {
        if(SAL_radCredit.Checked)
        {
          SAL_invoice_update_receipt_term();
          if(SAL_isVatRegistrantInvoice(SAL_get_invoice_no()))
          {
            // The credit tooltips leave out the first document line that the cash and card
            // tooltips include.
            toolTip1.SetToolTip((Control)SAL_btPrint, "[F12] - พิมพ์ :" + System.Environment.NewLine + "ใบกำกับสินค้า" + System.Environment.NewLine + "ใบส่งสินค้า" + System.Environment.NewLine + "ใบกำกับภาษีอย่างย่อ");
          }
          else 
          {
            toolTip1.SetToolTip((Control)SAL_btPrint, "[F12] - พิมพ์ :" + System.Environment.NewLine + "ใบกำกับสินค้า" + System.Environment.NewLine + "ใบส่งสินค้า");
          }
          SAL_fvmReceiptCondition[SAL_pageNumber] = 3;
        }
      }
    }
    /// [SALE PAGE] INVOICE
    private void SAL_cmsInvoiceNoFilter_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
      // Clicking any item in this menu rebuilds the invoice list's WHERE text from the current
      // page's filter mode 1.
      SAL_mcc_listInvoiceNo.SqlWhereText = SAL_get_invoice_filter_sql_where(SAL_InvoiceFilterMode1[SAL_pageNumber]);
    }
    private void SAL_tsmiSpecDate_Click(object sender, System.EventArgs e)
    {
      // The date picker stays on screen until SAL_pbxMnu_Invoice_Click hides it.
      SAL_mcdSpecDate.BringToFront();
      SAL_mcdSpecDate.Show();
      SAL_mcdSpecDate.Focus();
    }
    private void SAL_pbxMnu_Invoice_Click(object sender, System.EventArgs e)
    {
      if(SAL_mcdSpecDate.Visible) SAL_mcdSpecDate.Hide();
    }
    private void SAL_tsmiOneWeek_Click(object sender, System.EventArgs e)
    {
      // Filter mode 1 codes are 1 for one week, 2 for the current month and 5 for all.
      SAL_change_invoice_filter_mode1(1);
    }
    private void SAL_tsmiCurrentMonth_Click(object sender, System.EventArgs e)
    {
      SAL_change_invoice_filter_mode1(2);
    }
    private void SAL_tsmiShowAll_Click(object sender, System.EventArgs e)
    {
      SAL_change_invoice_filter_mode1(5);
    }
    private void SAL_tsmiByCustomer_Click(object sender, System.EventArgs e)
    {
      // Filter mode 2 codes are 0 for by customer and 1 for all customers.
      SAL_change_invoice_filter_mode2(0);
    }
    private void SAL_tsmiAllCustomer_Click(object sender, System.EventArgs e)
    {
      SAL_change_invoice_filter_mode2(1);
    }
    private void SAL_tsmiPostedOnly_Click(object sender, System.EventArgs e)
    {
      // Filter mode 3 codes are 0 for posted, 1 for not posted and 2 for both.
      SAL_change_invoice_filter_mode3(0);
    }
    private void SAL_tsmiNotPostedOnly_Click(object sender, System.EventArgs e)
    {
      SAL_change_invoice_filter_mode3(1);
    }
    private void SAL_tsmiPostedAndNotPosted_Click(object sender, System.EventArgs e)
    {
      SAL_change_invoice_filter_mode3(2);
    }
    private void SAL_tsmiShowOnhandOnly_Click(object sender, System.EventArgs e)
    {
      // The two location menu items are kept mutually exclusive by hand.
      tsmiShowOnhandOnly.Checked = true;
      tsmiShowAllLocation.Checked = false;
      SAL_set_mccLoc_Filter(POS_LocationFilterMethod.StockAvailableOnly);
    }
    private void SAL_tsmiShowAllLocation_Click(object sender, System.EventArgs e)
    {
      tsmiShowAllLocation.Checked = true;
      tsmiShowOnhandOnly.Checked = false;
      SAL_set_mccLoc_Filter(POS_LocationFilterMethod.AllLocation);
    }
    ///SETTING CURRENT DATE and TIME
    private void mnuItem_SetCurrentDateAndTime_Click(System.Object sender, System.EventArgs e)
    {
      // The date picker receives only the date part, while the time picker receives the full
      // current time.
      SAL_dtpSaleDate.Value = DateTime.Now.Date;
      SAL_dtpSaleTime.Value = DateTime.Now;
    }
    private void mnuItem_SetCurrentDate_Click(System.Object sender, System.EventArgs e)
    {
      SAL_dtpSaleDate.Value = DateTime.Now.Date;
    }
    private void mnuItem_SetCurrentTime_Click(System.Object sender, System.EventArgs e)
    {
      SAL_dtpSaleTime.Value = DateTime.Now;
    }
    private void mnuItem_AutoTime_Click(System.Object sender, System.EventArgs e)
    {
      SAL_mnuItem_AutoTime.Checked = !SAL_mnuItem_AutoTime.Checked;
      // The clock's Enabled state follows the menu item's new check state.
      if(SAL_mnuItem_AutoTime.Checked) SAL_timerSaleDateTime.Enabled = true; else SAL_timerSaleDateTime.Enabled = false;
    }
    private void mnuItem_SaveTimeWhenOpened_Click(System.Object sender, System.EventArgs e)
    {
      // Clicking the option that is already checked does nothing, so the setting is not saved
      // again. The two options stay mutually exclusive.
      if(!SAL_mnuItem_SaveTimeWhenOpened.Checked)
      {
        SAL_mnuItem_SaveTimeWhenPosted.Checked = false;
        SAL_mnuItem_SaveTimeWhenOpened.Checked = true;
        SAL_save_comSetting_SaveTime("WhenOpened");
      }
    }
    private void mnuItem_SaveTimeWhenPosted_Click(System.Object sender, System.EventArgs e)
    {
      if(!SAL_mnuItem_SaveTimeWhenPosted.Checked)
      {
        SAL_mnuItem_SaveTimeWhenOpened.Checked = false;
        SAL_mnuItem_SaveTimeWhenPosted.Checked = true;
        SAL_save_comSetting_SaveTime("WhenPosted");
      }
    }
    /// [SALE PAGE] DATE TIME
    private void timerSaleDateTime_Tick(System.Object sender, System.EventArgs e)
    {
      // The flag is cleared around the update so that the clock's once-per-tick update does not
      // reach SAL_dtpSaleTime_ValueChanged. Without this, every tick would write SAL_fvmSaleTime
      // and update the invoice.
      SAL_SwitchOn_dtpSaleTime_ValueChanged[SAL_pageNumber] = false;  //SWITCH OFF EVENT HANDLER
      SAL_dtpSaleTime.Value = DateTime.Now;
      SAL_SwitchOn_dtpSaleTime_ValueChanged[SAL_pageNumber] = true;   //SWITCH ON EVENT HANDLER
    }
    private void SAL_dtpSaleDate_DropDown(System.Object sender, System.EventArgs e)
    {
    }
    private void SAL_dtpSaleDate_ValueChanged(System.Object sender, System.EventArgs e)
    {
      if(SAL_SwitchOn_dtpSaleDate_ValueChanged[SAL_pageNumber])
      {
        // The per-page copy is updated before anything else runs, so the calls below see the new
        // date.
        SAL_fvmSaleDate[SAL_pageNumber] = SAL_dtpSaleDate.Value;
        
        // In input mode 0, changing the date starts a new invoice with the argument false, where
        // the New button passes true.
        if(SAL_invoiceInputMode[SAL_pageNumber] == 0)
        {
          //New sale date
          SAL_new_invoice(false);
        }
        else 
        {
          // In other input modes the clock is stopped and the menu item is unchecked, so ticks no
          // longer overwrite the time picker, and then the invoice's selling date is updated.
          SAL_mnuItem_AutoTime.Checked = false;
          SAL_timerSaleDateTime.Enabled = false;//Stop AutoTimer
          SAL_invoice_update_selling_date();
        }
      }
    }
    private void SAL_dtpSaleTime_ValueChanged(System.Object sender, System.EventArgs e)
    {
      // Only user edits reach this point, because timer ticks clear the flag.
      if(SAL_SwitchOn_dtpSaleTime_ValueChanged[SAL_pageNumber])
      {
        SAL_fvmSaleTime[SAL_pageNumber] = SAL_dtpSaleTime.Value;

        SAL_invoice_update_selling_date();
      }
    }
    private void SAL_dtpSaleDate_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
    {
      // Pressing Enter on either picker returns focus to the entry field through
      // SAL_goto_enter_by_field.
      if(e.KeyCode == Keys.Return)
      {
        SAL_goto_enter_by_field();
      }
    }
    private void SAL_dtpSaleTime_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
    {
      if(e.KeyCode == Keys.Return)
      {
        SAL_goto_enter_by_field();
      }
    }
    /// [SALE PAGE] BUTTON NEW SALE INVOICE
    private void SAL_btNewInvoice_Click(System.Object sender, System.EventArgs e)
    {
      // Passes true here, whereas the date-change path in SAL_dtpSaleDate_ValueChanged passes
      // false.
      SAL_new_invoice(true);
    }
    private void SAL_mccInvoiceNo_Validating(System.Object sender, System.ComponentModel.CancelEventArgs e)
    {
      
    }
    #endregion
  }
}
