/*
 * Builds the configuration screen's tab set, fills the device tab from stored per-client settings,
 * and handles logo upload and removal for the shop-information and drug-label tabs.
 * UserInterfaceStarter runs every tab's startup view first and ResetPagesAuthority last, so every
 * tab is filled before visibility is decided by authorization codes and APP_Config.Edition. The
 * many SwitchOn flags are shared state: loading code sets a flag false around a programmatic value
 * change and back to true afterwards. loadLogo and removeLogo map a sequence number 0–3 to a shop
 * column and keep the stored image, that column and the matching preview box in step.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    public partial class FormConfig : UI_Screen
    {
        // class members
        private CTL_RecordMode UAC_rcmUser = new CTL_RecordMode();
        private CTL_StatusBox UAC_stbUser = new CTL_StatusBox();
        /// <summary>
        /// Each SwitchOn flag is paired by name with one control event. Where the shown loader uses
        /// the pattern, it clears the flag before code assigns the control's value and sets it back
        /// afterwards, so the flag is false only while code, not the user, is changing that
        /// control.
        /// </summary>
        private bool UAC_SwitchOn_tbxUserId_TextChanged = true;
        private bool UAC_SwitchOn_tbxPassword_TextChanged = true;
        /// <summary>
        /// Unlike its neighbours this flag starts false, so the page-tree AfterCheck switch begins
        /// off until something sets it true.
        /// </summary>
        private bool UAC_SwitchOn_trvPageList_AfterCheck = false;
        private bool UAC_SwitchOn_cbxChangePriceWhileSelling_CheckedChanged = true;
        private bool UAC_SwitchOn_cbxDiscountWhileSelling_CheckedChanged = true;
        private bool UAC_SwitchOn_cbxShowCost_CheckedChanged = true;
        private bool UAC_SwitchOn_cbxGoodsReturnEdit_CheckedChanged = true;
        private bool UAC_SwitchOn_cbxOpenCashDrawer_CheckedChanged = true;
        private bool UAC_SwitchOn_cbxShowCustomerAccAmount_CheckedChanged = true;
        private bool UAC_SwitchOn_cbxDeleteTaxInvoice_CheckedChanged = true;
        private bool UAC_SwitchOn_cbxEditTaxInvoice_CheckedChanged = true;
        private bool UAC_SwitchOn_cbxShowProfit_CheckedChanged = true;
        private bool UAC_SwitchOn_radInvoiceEdit1_CheckedChanged = true;
        private bool UAC_SwitchOn_nudInvoiceEditDays_ValueChanged = true;
        private bool UAC_SwitchOn_radInvoiceEdit2_CheckedChanged = true;
        private bool UAC_SwitchOn_radInvoiceEdit3_CheckedChanged = true;
        private bool UAC_SwitchOn_radInvoiceEdit4_CheckedChanged = true;
        private bool UAC_SwitchOn_cboInvoiceEditSpec_SelectedIndexChanged = true;
        /// <summary>
        /// Earlier user-id and password text, both starting empty rather than null.
        /// </summary>
        private string UAC_PrevUserId = string.Empty;
        private string UAC_PrevPassword = string.Empty;
        /// <summary>
        /// Colour per tree level (0, 1, 2) and per check state; at every level the "none" and
        /// "some" states share one colour, and levels 1 and 2 use the same pair.
        /// </summary>
        private Color level0CheckedAll_color = Color.Black;
        private Color level0CheckedNone_color = Color.Gray;
        private Color level0CheckedSome_color = Color.Gray;
        private Color level1CheckedAll_color = Color.DarkBlue;
        private Color level1CheckedNone_color = Color.SlateBlue;
        private Color level1CheckedSome_color = Color.SlateBlue;
        private Color level2CheckedAll_color = Color.DarkBlue;
        private Color level2CheckedNone_color = Color.SlateBlue;
        private Color level2CheckedSome_color = Color.SlateBlue;
        /// <summary>
        /// Fonts shrink by level: 11.25 pt bold at level 0, then 9.75 pt and 9 pt regular.
        /// </summary>
        private Font level0Font = new Font("Tahoma", 11.25f, FontStyle.Bold);
        private Font level1Font = new Font("Tahoma", 9.75f, FontStyle.Regular);
        private Font level2Font = new Font("Tahoma", 9f, FontStyle.Regular);
        /// <summary>
        /// Image-valid flags start false and are set from the result of rendering a logo into its
        /// picture box.
        /// </summary>
        private bool UAC_imageValid = false;
        private CTL_StatusBox PLS_ctlStatusBox = new CTL_StatusBox();
        /// <summary>
        /// Id arrays start empty rather than null, so they have a length of zero before they are
        /// first assigned.
        /// </summary>
        private int[] PLS_sizeIds = new int[0];
        private int[] PLS_formatIds = new int[0];
        /// <summary>
        /// Starts true, marking that the product-label page has not been shown yet.
        /// </summary>
        private bool PLS_pageFirstShow = true;
        private bool PLS_SwitchOn_cboProductLabelFormat_SelectedIndexChanged = true;
        private bool PLS_SwitchOn_cboPaperSize_SelectedIndexChanged = true;
        private bool PLS_SwitchOn_nudColumnNo_ValueChanged = true;
        private bool PLS_SwitchOn_nudRowNo_ValueChanged = true;
        private bool PLS_SwitchOn_tbxPaperLeftMargin_TextChanged = true;
        private bool PLS_SwitchOn_tbxPaperRightMargin_TextChanged = true;
        private bool PLS_SwitchOn_tbxPaperTopMargin_TextChanged = true;
        private bool PLS_SwitchOn_tbxPaperBottomMargin_TextChanged = true;
        private bool PLS_SwitchOn_tbxLabelLeftMargin_TextChanged = true;
        private bool PLS_SwitchOn_tbxLabelRightMargin_TextChanged = true;
        private bool PLS_SwitchOn_tbxLabelTopMargin_TextChanged = true;
        private bool PLS_SwitchOn_tbxLabelBottomMargin_TextChanged = true;
        private bool PLS_SwitchOn_nudLineSpacing_ValueChanged = true;
        private bool PLS_SwitchOn_cbxShowShopName_CheckedChanged = true;
        private bool PLS_SwitchOn_cbxShowProductName_CheckedChanged = true;
        private bool PLS_SwitchOn_cbxShowBarcode_CheckedChanged = true;
        private bool PLS_SwitchOn_cbxShowBarcodeText_CheckedChanged = true;
        private bool PLS_SwitchOn_cboBarcodeSize_SelectedIndexChanged = true;
        private bool PLS_SwitchOn_cbxShowPrice_CheckedChanged = true;
        private bool PLS_SwitchOn_cbxShowUnit_CheckedChanged = true;
        private bool DEV_SwitchOn_cboPrinterList1_SelectedIndexChanged = true;
        private bool DEV_SwitchOn_cboPrinterList2_SelectedIndexChanged = true;
        private bool DEV_SwitchOn_cboPrinterList3_SelectedIndexChanged = true;
        private bool DEV_SwitchOn_cboPrinterList4_SelectedIndexChanged = true;
        private bool DEV_SwitchOn_radDrawerNotSet_CheckedChanged = true;
        private bool DEV_SwitchOn_radDrawerSerial_CheckedChanged = true;
        private bool DEV_SwitchOn_radDrawerRJ11_CheckedChanged = true;
        private bool DEV_SwitchOn_cboSerialPortList_SelectedIndexChanged = true;
        private bool DEV_SwitchOn_cboReceiptPrinterModelList_SelectedIndexChanged = true;
        private bool DEV_SwitchOn_radCashDrawerSetType1_CheckedChanged = true;
        private bool DEV_SwitchOn_radCashDrawerSetType2_CheckedChanged = true;
        private bool DEV_SwitchOn_nudChrCode1_ValueChanged = true;
        private bool DEV_SwitchOn_nudChrCode2_ValueChanged = true;
        private bool DEV_SwitchOn_nudChrCode3_ValueChanged = true;
        private bool DEV_SwitchOn_nudChrCode4_ValueChanged = true;
        private bool DEV_SwitchOn_nudChrCode5_ValueChanged = true;
        /// <summary>
        /// Placeholder entry text for an unassigned printer; DEV_selected_drawerPortChoices
        /// compares receipt printer list 2 against it to decide whether the printer test button is
        /// enabled.
        /// </summary>
        private string DEV_NotDefinedPrinterText = "-- ไม่ติดตั้ง --";
        /// <summary>
        /// Read once when the form object is built, so a later change to APP_Config.ShopId is not
        /// seen by this form; loadLogo and removeLogo use it to pick the shop row.
        /// </summary>
        private string DefaultShopId = APP_Config.ShopId;
        private decimal DefaultVatRate = 7;
        private CTL_StatusBox DOC_ctlStatusBox = new CTL_StatusBox();
        /// <summary>
        /// Row count for the receipt text grid, starting at zero.
        /// </summary>
        private int PRS1_dgvAddText_dataRowCount = 0;
        private bool PRS1_SwitchOn_dgvAddText_CellValueChanged = true;
        private CTL_StatusBox SIF_ctlStatusBox = new CTL_StatusBox();
        /// <summary>
        /// One valid flag for each of the three shop-logo boxes (sequences 0, 1 and 2), all false
        /// until a logo renders.
        /// </summary>
        private bool SIF_imageValid0 = false;
        private bool SIF_imageValid1 = false;
        private bool SIF_imageValid2 = false;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Client count for the network tab, starting at zero, together with per-client control
        /// arrays that start empty.
        /// </summary>
        private int NET_clienNumber = 0;
        private Label[] var_lbClientIds = new Label[0];
        private TextBox[] var_tbxClientDesc = new TextBox[0];
        private Panel[] var_panelClientCodes = new Panel[0];
        private TextBox[] var_tbxClientCodes1 = new TextBox[0];
        private TextBox[] var_tbxClientCodes2 = new TextBox[0];
        private TextBox[] var_tbxClientCodes3 = new TextBox[0];
        private TextBox[] var_tbxClientCodes4 = new TextBox[0];
        private TextBox[] var_tbxPosId = new TextBox[0];
        private CheckBox[] var_cbxAllowILink = new CheckBox[0];
        /// <summary>
        /// Switch flags for the network tab's three feature check boxes, all on at start.
        /// </summary>
        private bool NET_SwitchOn_cbxTurnOnILink_CheckedChanged = true;
        private bool NET_SwitchOn_cbxTurnOnIView_CheckedChanged = true;
        private bool NET_SwitchOn_cbxTurnOnRemoteTransfer_CheckedChanged = true;
        /// <summary>
        /// False until a branch image renders successfully.
        /// </summary>
        private bool NET_branchImageValid = false;
        /// <summary>
        /// Drug-label size ids start as an empty array, like the product-label ids.
        /// </summary>
        private int[] DLS_sizeIds = new int[0];
        private bool DLS_SwitchOn_cboLabelSize_SelectedIndexChanged = true;
        private bool DLS_SwitchOn_mtbMarginLeft_TextChanged = true;
        private bool DLS_SwitchOn_mtbMarginRight_TextChanged = true;
        private bool DLS_SwitchOn_mtbMarginTop_TextChanged = true;
        private bool DLS_SwitchOn_mtbMarginBottom_TextChanged = true;
        private bool DLS_SwitchOn_cbxShowLogo_CheckedChanged = true;
        private bool DLS_SwitchOn_nudLogoHeight_ValueChanged = true;
        private bool DLS_SwitchOn_cboLogoAlignment_SelectedIndexChanged = true;
        private bool DLS_SwitchOn_cbxShowShopName_CheckedChanged = true;
        private bool DLS_SwitchOn_nudShopNameHeight_ValueChanged = true;
        private bool DLS_SwitchOn_cbxShowShopAddress_CheckedChanged = true;
        private bool DLS_SwitchOn_cboShopAddressFontSize_SelectedIndexChanged = true;
        private bool DLS_SwitchOn_cbxShowCustomerName_CheckedChanged = true;
        private bool DLS_SwitchOn_cbxShowPhoneNumber_CheckedChanged = true;
        private bool DLS_SwitchOn_cbxShowInstruction_CheckedChanged = true;
        private bool DLS_SwitchOn_cbxShowWhenToUse_CheckedChanged = true;
        private bool DLS_SwitchOn_cbxShowUseFor_CheckedChanged = true;
        private bool DLS_SwitchOn_cbxShowWarning_CheckedChanged = true;
        private bool DLS_SwitchOn_cbxShowTradeName_CheckedChanged = true;
        private bool DLS_SwitchOn_cbxShowGenName_CheckedChanged = true;
        private bool DLS_SwitchOn_cbxShowQty_CheckedChanged = true;
        private bool DLS_SwitchOn_cbxShowExpiredDate_CheckedChanged = true;
        private bool DLS_SwitchOn_cbxEmphasizeCustomerName_CheckedChanged = true;
        private bool DLS_SwitchOn_cbxEmphasizeWarning_CheckedChanged = true;
        /// <summary>
        /// Set by loadLogo case 3 and cleared by removeLogo case 3; it also drives whether the
        /// show-logo check box is enabled.
        /// </summary>
        private bool DLS_imageValid = false;

        // constructor
        public FormConfig()
        {
            // The designer controls are built first; the menu id is then set to the configuration
            // entry.
            InitializeComponent();
            _MENU_ID = MenuItems.CONFIG;
        }

        private void FormConfig_Load(object sender, EventArgs e)
        {
        }

        private void FormConfig_Shown(object sender, EventArgs e)
        {
            // Puts the caret in the shop-name box when the form first appears, matching what
            // tabControl1_SelectedIndexChanged does when the shop-info tab is selected.
            SIF_tbxShopName.Focus();
        }

        // กำหนดสิทธิในการเข้าใช้งานหน้าจอย่อย tab page
        public void ResetPagesAuthority(PageItems pageItem)
        {
            // Each block hides its tab and then adds it back only when IsPageAuthorized passes its
            // code, so a user who has lost a right ends with that tab hidden. With a single
            // PageItems value only that block runs. For example, Config_Document touches only the
            // DOC block, yet NET is still hidden outside the Standard edition and PMC outside the
            // Client edition, because those else-branches ignore pageItem.
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Config_ShopInformation)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageSIF);
                if (IsPageAuthorized("CONFIG-SIF")) UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPageSIF);
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Config_UserAccount)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageUAC);
                if (IsPageAuthorized("CONFIG-UAC")) UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPageUAC);
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Config_Document)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageDOC);
                if (IsPageAuthorized("CONFIG-DOC")) UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPageDOC);
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Config_DeviceIntegration)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageDEV);
                if (IsPageAuthorized("CONFIG-DEV")) UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPageDEV);
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Config_ReceiptPrintSetting)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPagePRS);
                if (IsPageAuthorized("CONFIG-PRS")) UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPagePRS);
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Config_DrugLabelSetting)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageDLS);
                if (IsPageAuthorized("CONFIG-DLS")) UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPageDLS);
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Config_ProductLabelSetting)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPagePLS);
                if (IsPageAuthorized("CONFIG-PLS")) { UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPagePLS); }
            }
            // The network tab is offered only in the Standard edition; in any other edition it is
            // hidden regardless of authorization.
            if (APP_Config.Edition == ApplicationEdition.Standard)
            {
                if (pageItem == PageItems.All_Pages || pageItem == PageItems.Config_NetworkSetting)
                {
                    UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageNET);
                    if (IsPageAuthorized("CONFIG-NET")) UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPageNET);
                }
            }
            else
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageNET);
            }
            // The POS machine tab exists only in the Client edition, and its POS id field is
            // refreshed from the database for APP_Config.ClientId only when the page is authorized
            // and added back.
            if (APP_Config.Edition == ApplicationEdition.Client)
            {
                if (pageItem == PageItems.All_Pages || pageItem == PageItems.Config_PosMachineConfig)
                {
                    UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPagePMC);
                    if (IsPageAuthorized("CONFIG-PMC"))
                    {
                        UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPagePMC);
                        // Opens a short-lived connection just to read this client's POS id and
                        // closes it straight after.
                        var _dtoSysClient = new DTO_Sys_Client();
                        _dtoSysClient.Connection = NewDbConnection();
                        _dtoSysClient.dbOpen();
                        PMC_tbxPosId.Text = _dtoSysClient.GetPosId(APP_Config.ClientId);
                        _dtoSysClient.dbClose();
                    }
                }
            }
            else
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPagePMC);
            }
        }

        // กำหนดสิทธิ ทุก tab page
        public void ResetPagesAuthority()
        {
            // Convenience overload that re-evaluates every tab.
            ResetPagesAuthority(PageItems.All_Pages);
        }

        // Start user interface normally
        public void UserInterfaceStarter()
        {
            // All eight startup views run before visibility is decided, so a tab the user cannot
            // see is still filled; ResetPagesAuthority runs last and decides which tabs remain.
            SIF_startup_view();
            UAC_startup_view();
            DOC_startup_view();
            DEV_startup_view();
            PRS_startup_view();
            DLS_startup_view();
            PLS_startup_view();
            NET_startup_view();
            ResetPagesAuthority();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedTab is null when no tab is present, and the null-conditional then yields
            // null, which falls to default without focusing anything.
            switch (tabControl1.SelectedTab?.Name)
            {
                case "tabPageSIF":
                    SIF_tbxShopName.Focus();
                    break;
                default:
                    break;
            }
        }

        // Shop information

        public void SelectTabShopInfo()
        {
            // Selects the tab only if it is currently in the tab control, i.e. it was added back
            // by ResetPagesAuthority; otherwise the call does nothing.
            if (tabControl1.TabPages.Contains(tabPageSIF))
            {
                tabControl1.SelectedTab = tabPageSIF;
            }
        }

        // Product label

        public void SelectTabProductLabelSetting()
        {
            // Same guard as SelectTabShopInfo, applied to the product-label tab.
            if (tabControl1.TabPages.Contains(tabPagePLS))
            {
                tabControl1.SelectedTab = tabPagePLS;
            }
        }

        // function used by SIF & DLS
        private void loadLogo(int logoSequence)
        {
            // Sequence 1 maps to "logo_filename" with no digit while 0, 2 and 3 carry their
            // number. Any other sequence leaves the field empty, and the guard below makes the
            // call do nothing.
            string iField = string.Empty;
            switch (logoSequence)
            {
                case 0:
                    iField = "logo0_filename";
                    break;
                case 1:
                    iField = "logo_filename";
                    break;
                case 2:
                    iField = "logo2_filename";
                    break;
                case 3:
                    iField = "logo3_filename";
                    break;
            }
            if (iField != string.Empty)
            {
                // Cancelling the file dialog leaves the stored logo, the database and the preview
                // untouched.
                if (openFile_Logo.ShowDialog() == DialogResult.OK)
                {
                    // Keeps only the file name; the stored image uses this name, so two files
                    // with the same name share one stored logo.
                    string iFileName = System.IO.Path.GetFileName(openFile_Logo.FileName);
                    try
                    {
                        DTO_Shop _dtoShop = new DTO_Shop();
                        _dtoShop.Connection = NewDbConnection();
                        _dtoShop.dbOpen();
                        string[] sFields = { iField };
                        // Reads the current file name in this logo column so the old stored image
                        // can be removed before the new one is uploaded.
                        DataTable dt = _dtoShop.GetDataTable(sFields, "shop_id='" + DefaultShopId + "'");
                        if (dt.Rows.Count > 0)
                        {
                            // The delete runs before the upload, so when the new file has the same
                            // name as the old one the fresh upload is what remains.
                            UTIL_Image.ImageDelete("logo", dt.Rows[0][iField].ToString());
                        }
                        UTIL_Image.ImageUpload(openFile_Logo.FileName, "logo", iFileName);
                        // Records the bare file name in the column and writes it back to the same
                        // shop row that was read.
                        _dtoShop.SetValue(iField, iFileName);
                        _dtoShop.Update("shop_id='" + DefaultShopId + "'");
                        // Refreshes only the preview for this sequence; the valid flag takes
                        // ImageRender's result. For sequence 3 the drug-label show-logo check box
                        // is enabled only when the render succeeded.
                        switch (logoSequence)
                        {
                            case 0:
                                SIF_ImageValid0 = UTIL_Image.ImageRender(ref SIF_pbxShopLogo0, "logo", iFileName, Properties.Resources.pic_no_image);
                                break;
                            case 1:
                                SIF_ImageValid1 = UTIL_Image.ImageRender(ref SIF_pbxShopLogo1, "logo", iFileName, Properties.Resources.pic_no_image);
                                break;
                            case 2:
                                SIF_ImageValid2 = UTIL_Image.ImageRender(ref SIF_pbxShopLogo2, "logo", iFileName, Properties.Resources.pic_no_image);
                                break;
                            case 3:
                                DLS_ImageValid = UTIL_Image.ImageRender(ref DLS_pbxLabelLogo, "logo", iFileName, Properties.Resources.pic_no_image);
                                DLS_cbxShowLogo.Enabled = DLS_ImageValid;
                                break;
                        }
                        _dtoShop.dbClose();
                    }
                    catch (Exception ex)
                    {
                        // Any failure in the read, image or update steps is shown as the full
                        // exception text in a warning box instead of being rethrown.
                        MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }

        // function used by SIF & DLS
        private void removeLogo(int logoSequence)
        {
            // Uses the same sequence-to-column mapping as loadLogo, so sequence 1 is again
            // "logo_filename".
            string iField = string.Empty;
            switch (logoSequence)
            {
                case 0:
                    iField = "logo0_filename";
                    break;
                case 1:
                    iField = "logo_filename";
                    break;
                case 2:
                    iField = "logo2_filename";
                    break;
                case 3:
                    iField = "logo3_filename";
                    break;
            }
            // Nothing is removed unless the user answers Yes; Yes is also the default button.
            if (MessageBox.Show("แน่ใจหรือไม่ว่าต้องการลบรูปภาพโลโก้นี้ ?", "ลบภาพโลโก้", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                DTO_Shop _dtoShop = new DTO_Shop();
                _dtoShop.Connection = NewDbConnection();
                _dtoShop.dbOpen();
                string[] sFields = { iField };
                DataTable dt = _dtoShop.GetDataTable(sFields, "shop_id='" + DefaultShopId + "'");
                if (dt.Rows.Count > 0)
                {
                    // Deletes the stored image named in the column, then blanks the column to an
                    // empty string rather than null.
                    UTIL_Image.ImageDelete("logo", dt.Rows[0][iField].ToString());
                }
                _dtoShop.SetValue(iField, "");
                _dtoShop.Update("shop_id='" + DefaultShopId + "'");
                _dtoShop.dbClose();
                // Clears the preview through the single-argument ImageRender overload and marks
                // that logo invalid. For sequence 3 the show-logo check box is disabled, so a
                // label cannot ask for a logo that no longer exists.
                switch (logoSequence)
                {
                    case 0:
                        UTIL_Image.ImageRender(ref SIF_pbxShopLogo0);
                        SIF_ImageValid0 = false;
                        break;
                    case 1:
                        UTIL_Image.ImageRender(ref SIF_pbxShopLogo1);
                        SIF_ImageValid1 = false;
                        break;
                    case 2:
                        UTIL_Image.ImageRender(ref SIF_pbxShopLogo2);
                        SIF_ImageValid2 = false;
                        break;
                    case 3:
                        UTIL_Image.ImageRender(ref DLS_pbxLabelLogo);
                        DLS_ImageValid = false;
                        DLS_cbxShowLogo.Enabled = false;
                        break;
                }
            }
        }

        #region SIF methods

        private void SIF_btSave_Click(object sender, EventArgs e)
        {
            // Saving is handled entirely by SIF_save.
            SIF_save();
        }

        private void SIF_btLoadLogo1_MouseDown(object sender, MouseEventArgs e)
        {
            // Shows the pressed variant of the button image while the mouse is held down.
            SIF_btLoadLogo1.Image = Properties.Resources.bt_pic_load_;
        }

        private void SIF_btLoadLogo1_MouseUp(object sender, MouseEventArgs e)
        {
            SIF_btLoadLogo1.Image = Properties.Resources.bt_pic_load;
        }

        private void SIF_btLoadLogo1_MouseLeave(object sender, EventArgs e)
        {
            // Restores the normal image if the pointer leaves while the button is still held,
            // since MouseUp may then not reach this button.
            SIF_btLoadLogo1.Image = Properties.Resources.bt_pic_load;
        }

        private void SIF_btLoadLogo1_Click(object sender, EventArgs e)
        {
            // Sequence 1 is the "logo_filename" column and the SIF_pbxShopLogo1 preview.
            loadLogo(1);
        }

        private void SIF_btRemoveLogo1_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed-image swap for the remove button, matching the load button.
            SIF_btRemoveLogo1.Image = Properties.Resources.bt_pic_clear_;
        }

        private void SIF_btRemoveLogo1_MouseUp(object sender, MouseEventArgs e)
        {
            SIF_btRemoveLogo1.Image = Properties.Resources.bt_pic_clear;
        }

        #endregion

        #region DEV methods

        /// <summary>
        /// Reads every device setting for APP_Config.ClientId and writes it into the DEV controls
        /// with the matching switch off, then applies the enable rules. The four printer lists map,
        /// in order, to the full receipt, abbreviated receipt, drug-label and product-label printer
        /// names.
        /// </summary>
        private void DEV_load_sys_comSetting()
        {
            DTO_Sys_ComSetting _dtoSysComSetting = new DTO_Sys_ComSetting();
            _dtoSysComSetting.Connection = NewDbConnection();
            _dtoSysComSetting.dbOpen();
            string prnName = _dtoSysComSetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosFullReceiptPrinterName);
            DEV_SwitchOn_cboPrinterList1_SelectedIndexChanged = false;
            // An empty stored name selects the first list entry instead; a stored name is put in
            // as text.
            if (prnName != string.Empty)
                DEV_cboPrinterList1.Text = prnName;
            else
                DEV_cboPrinterList1.SelectedIndex = 0;
            DEV_SwitchOn_cboPrinterList1_SelectedIndexChanged = true;
            prnName = _dtoSysComSetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosAbbReceiptPrinterName);
            DEV_SwitchOn_cboPrinterList2_SelectedIndexChanged = false;
            if (prnName != string.Empty)
                DEV_cboPrinterList2.Text = prnName;
            else
                DEV_cboPrinterList2.SelectedIndex = 0;
            DEV_SwitchOn_cboPrinterList2_SelectedIndexChanged = true;
            prnName = _dtoSysComSetting.GetComSettingString(APP_Config.ClientId, ComSetting.DevDrugLabelPrinterName);
            DEV_SwitchOn_cboPrinterList3_SelectedIndexChanged = false;
            if (prnName != string.Empty)
                DEV_cboPrinterList3.Text = prnName;
            else
                DEV_cboPrinterList3.SelectedIndex = 0;
            DEV_SwitchOn_cboPrinterList3_SelectedIndexChanged = true;
            prnName = _dtoSysComSetting.GetComSettingString(APP_Config.ClientId, ComSetting.DevProductLabelPrinterName);
            DEV_SwitchOn_cboPrinterList4_SelectedIndexChanged = false;
            if (prnName != string.Empty)
                DEV_cboPrinterList4.Text = prnName;
            else
                DEV_cboPrinterList4.SelectedIndex = 0;
            DEV_SwitchOn_cboPrinterList4_SelectedIndexChanged = true;
            // cash drawer set
            switch (_dtoSysComSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosDrawerSetting))
            {
                case 1:
                    DEV_SwitchOn_radDrawerNotSet_CheckedChanged = false;
                    DEV_radDrawerNotSet.Checked = true;
                    DEV_SwitchOn_radDrawerNotSet_CheckedChanged = true;
                    break;
                case 2:
                    DEV_SwitchOn_radDrawerSerial_CheckedChanged = false;
                    DEV_radDrawerSerial.Checked = true;
                    DEV_SwitchOn_radDrawerSerial_CheckedChanged = true;
                    break;
                case 3:
                    DEV_SwitchOn_radDrawerRJ11_CheckedChanged = false;
                    DEV_radDrawerRJ11.Checked = true;
                    DEV_SwitchOn_radDrawerRJ11_CheckedChanged = true;
                    break;
            }
            DEV_SwitchOn_cboSerialPortList_SelectedIndexChanged = false;
            DEV_cboSerialPortList.Text = _dtoSysComSetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosDrawerSerialPort);
            DEV_SwitchOn_cboSerialPortList_SelectedIndexChanged = true;
            // Both switches go off because checking one radio in a group unchecks the other, which
            // raises CheckedChanged on both.
            DEV_SwitchOn_radCashDrawerSetType1_CheckedChanged = false;
            DEV_SwitchOn_radCashDrawerSetType2_CheckedChanged = false;
            // Only a stored value of 1 selects type 1; every other value, 0 included, selects type
            // 2.
            if (_dtoSysComSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosReceiptPrinterDrawerSetType) == 1)
            {
                DEV_radCashDrawerSetType1.Checked = true;
            }
            else
            {
                DEV_radCashDrawerSetType2.Checked = true;
            }
            DEV_SwitchOn_radCashDrawerSetType1_CheckedChanged = true;
            DEV_SwitchOn_radCashDrawerSetType2_CheckedChanged = true;
            DEV_SwitchOn_nudChrCode1_ValueChanged = false;
            DEV_SwitchOn_nudChrCode2_ValueChanged = false;
            DEV_SwitchOn_nudChrCode3_ValueChanged = false;
            DEV_SwitchOn_nudChrCode4_ValueChanged = false;
            DEV_SwitchOn_nudChrCode5_ValueChanged = false;
            // When no drawer code is stored, the default code is written to the database first, so
            // merely opening this tab persists it for this client.
            if (_dtoSysComSetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosReceiptPrinterDrawerCode) == string.Empty)
                _dtoSysComSetting.SetComSetting(APP_Config.ClientId, ComSetting.PosReceiptPrinterDrawerCode, "27,112,0,25,250");
            string drawerCode = _dtoSysComSetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosReceiptPrinterDrawerCode);
            // Slots 0–4 of the split result are read, so it needs at least five entries; a null
            // slot is shown as -1.
            string[] drawerCodes = IO_PosDevices.SplitCodes(drawerCode);
            DEV_nudChrCode1.Value = drawerCodes[0] != null ? UTIL_Data.ToDecimal(drawerCodes[0]) : -1;
            DEV_nudChrCode2.Value = drawerCodes[1] != null ? UTIL_Data.ToDecimal(drawerCodes[1]) : -1;
            DEV_nudChrCode3.Value = drawerCodes[2] != null ? UTIL_Data.ToDecimal(drawerCodes[2]) : -1;
            DEV_nudChrCode4.Value = drawerCodes[3] != null ? UTIL_Data.ToDecimal(drawerCodes[3]) : -1;
            DEV_nudChrCode5.Value = drawerCodes[4] != null ? UTIL_Data.ToDecimal(drawerCodes[4]) : -1;
            DEV_SwitchOn_nudChrCode1_ValueChanged = true;
            DEV_SwitchOn_nudChrCode2_ValueChanged = true;
            DEV_SwitchOn_nudChrCode3_ValueChanged = true;
            DEV_SwitchOn_nudChrCode4_ValueChanged = true;
            DEV_SwitchOn_nudChrCode5_ValueChanged = true;
            DEV_SwitchOn_cboReceiptPrinterModelList_SelectedIndexChanged = false;
            DEV_cboReceiptPrinterModelList.Text = _dtoSysComSetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosReceiptPrinterModel);
            DEV_SwitchOn_cboReceiptPrinterModelList_SelectedIndexChanged = true;
            // The connection closes before the enable rules run, because those rules only read
            // control state.
            _dtoSysComSetting.dbClose();
            // Order matters: both rules set the printer-model list's Enabled, and
            // DEV_selected_CashDrawerSetType runs last. For example, with RJ11 and type 2 checked,
            // the first call enables the model list and the second disables it again.
            DEV_selected_drawerPortChoices();
            DEV_selected_CashDrawerSetType();
        }

        /// <summary>
        /// The three radio checks are separate ifs; with the radio group only one should be
        /// checked, and if none is, none of these controls is changed.
        /// </summary>
        private void DEV_selected_drawerPortChoices()
        {
            if (DEV_radDrawerNotSet.Checked == true)
            {
                DEV_cboSerialPortList.Enabled = false;
                DEV_btTestOpenDrawerSerial.Enabled = false;
                DEV_gbxDrawerRJ11Setting.Enabled = false;
                DEV_cboReceiptPrinterModelList.Enabled = false;
                DEV_btTestOpenDrawerRJ11.Enabled = false;
            }
            if (DEV_radDrawerSerial.Checked == true)
            {
                DEV_cboSerialPortList.Enabled = true;
                // With a serial drawer, the serial test button is enabled only when a port name is
                // present.
                if (DEV_cboSerialPortList.Text != string.Empty) DEV_btTestOpenDrawerSerial.Enabled = true;
                DEV_gbxDrawerRJ11Setting.Enabled = false;
                DEV_cboReceiptPrinterModelList.Enabled = false;
                DEV_btTestOpenDrawerRJ11.Enabled = false;
            }
            if (DEV_radDrawerRJ11.Checked == true)
            {
                DEV_cboSerialPortList.Enabled = false;
                DEV_btTestOpenDrawerSerial.Enabled = false;
                DEV_gbxDrawerRJ11Setting.Enabled = true;
                DEV_cboReceiptPrinterModelList.Enabled = true;
                // The RJ11 test needs both a receipt printer (list 2) and a printer model; if
                // either text is empty the button is disabled.
                if (DEV_cboPrinterList2.Text != string.Empty && DEV_cboReceiptPrinterModelList.Text != string.Empty) DEV_btTestOpenDrawerRJ11.Enabled = true; else DEV_btTestOpenDrawerRJ11.Enabled = false;
            }
            // Runs whatever the drawer choice: the receipt printer test is off only while list 2
            // shows the not-installed placeholder.
            if (DEV_cboPrinterList2.Text == DEV_NotDefinedPrinterText)
            {
                DEV_btTestReceiptPrinter.Enabled = false;
            }
            else
            {
                DEV_btTestReceiptPrinter.Enabled = true;
            }
        }

        private void DEV_selected_CashDrawerSetType()
        {
            // Type 1 uses the printer-model list and locks the five code boxes; type 2 does the
            // reverse. If neither radio is checked, nothing changes.
            if (DEV_radCashDrawerSetType1.Checked == true)
            {
                DEV_cboReceiptPrinterModelList.Enabled = true;
                DEV_nudChrCode1.Enabled = false;
                DEV_nudChrCode2.Enabled = false;
                DEV_nudChrCode3.Enabled = false;
                DEV_nudChrCode4.Enabled = false;
                DEV_nudChrCode5.Enabled = false;
            }
            if (DEV_radCashDrawerSetType2.Checked == true)
            {
                DEV_nudChrCode1.Enabled = true;
                DEV_nudChrCode2.Enabled = true;
                DEV_nudChrCode3.Enabled = true;
                DEV_nudChrCode4.Enabled = true;
                DEV_nudChrCode5.Enabled = true;
                DEV_cboReceiptPrinterModelList.Enabled = false;
            }
        }

        /// <summary>
        /// Joins the five code boxes into one comma-separated setting. Boxes at -1 are skipped
        /// without leaving a gap; for example 27, -1, 0, 25, -1 gives "27,0,25". If all five are -1
        /// an empty string is stored, and the next DEV_load_sys_comSetting replaces it with the
        /// default code.
        /// </summary>
        private void DEV_set_customReceiptPrinterDrawerCode()
        {
            DTO_Sys_ComSetting _dtoSysComSetting = new DTO_Sys_ComSetting();
            _dtoSysComSetting.Connection = NewDbConnection();
            _dtoSysComSetting.dbOpen();
            string customCode = string.Empty;
            if (DEV_nudChrCode1.Value > -1) customCode += DEV_nudChrCode1.Value.ToString();
            if (DEV_nudChrCode2.Value > -1) customCode += (customCode != string.Empty ? "," : "") + DEV_nudChrCode2.Value.ToString();
            if (DEV_nudChrCode3.Value > -1) customCode += (customCode != string.Empty ? "," : "") + DEV_nudChrCode3.Value.ToString();
            if (DEV_nudChrCode4.Value > -1) customCode += (customCode != string.Empty ? "," : "") + DEV_nudChrCode4.Value.ToString();
            if (DEV_nudChrCode5.Value > -1) customCode += (customCode != string.Empty ? "," : "") + DEV_nudChrCode5.Value.ToString();
            _dtoSysComSetting.SetComSetting(APP_Config.ClientId, ComSetting.PosReceiptPrinterDrawerCode, customCode);
            _dtoSysComSetting.dbClose();
        }

        private void DEV_print_test()
        {
            // The test prints to the printer chosen in list 2, the abbreviated receipt printer.
            IO_PosDevices.PrintTest(DEV_cboPrinterList2.Text);
        }

        #endregion
    }
}
