/*
 * Builds the inventory-management screen: a set of tab pages, each shown only when the user is
 * authorized for it and each set up lazily the first time it is selected. Tab switches go through
 * TabSelected, which runs the page's one-time setup, re-applies row formatting and leaves the
 * refresh timer running only for the selected transaction tab (adjust, convert or transfer). The
 * lot-information page reads an item's units, costs and prices and a lot's receipt data through
 * DTO classes, each on its own freshly opened connection. Expiry dates and manufacturer lot
 * numbers are written both to the lot record and to the matching purchase-order-detail rows. A
 * location-id change confirmed in a dialog is copied into both location grids and then raised as
 * LocationIdChanged.
 */
namespace BradeLix
{
    using Npgsql;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Security.AccessControl;
    using System.Text;
    using System.Windows.Forms;

    public partial class FormIM : UI_Screen
    {
        /// <summary>
        /// The SwitchOn flags pair with one event handler each; code that sets a control's value
        /// itself turns the flag off first and back on afterwards, so the handler skips that
        /// programmatic change.
        /// </summary>
        private bool RRC_SwitchOn_dgvRtrnOrder_SelectionChanged = true;
        private CTL_StatusBox LOC_ctlStatusBox = new CTL_StatusBox();
        private CTL_RecordMode LOC_ctlRecordMode = new CTL_RecordMode();
        private bool LOC_SwitchOn_dgvLocationList_SelectionChanged = true;
        private bool LOC_SwitchOn_radAutoSelect_CheckedChanged = true;
        private bool LOC_SwitchOn_radSaleLoc_CheckedChanged = true;
        private bool LOC_SwitchOn_tbxLocId_TextChanged = true;
        /// <summary>
        /// Transaction controls for transfer, convert and adjust are created with the form but
        /// reach their tab page only when that page's startup view adds them.
        /// </summary>
        private CTL_UI_Transaction ctl_transactionTRN = new CTL_UI_Transaction(TransactionType.Transfer);
        private Color RTN_VALID_REG_NO_FORECOLOR = Color.Blue;
        private Color RTN_INVALID_REG_NO_FORECOLOR = Color.Red;
        private CTL_StatusBox RTN_ctlOrderStatusBox = new CTL_StatusBox();
        private CTL_RecordMode RTN_ctlOrderRecordMode = new CTL_RecordMode();
        private CTL_StatusBox RTN_ctlDetailStatusBox = new CTL_StatusBox();
        /// <summary>
        /// Starts as an empty array, not null, so code that walks it before it is filled sees no
        /// entries.
        /// </summary>
        private IServiceLicenseInfo[] licensesInfo = new IServiceLicenseInfo[0];
        private bool RTN_SwitchOn_mccOrderNo_TextChanged = true;
        private bool RTN_SwitchOn_cboLicenseId_SelectedIndexChanged = true;
        private bool RTN_SwitchOn_dtpOrderDate_ValueChanged = true;
        private bool RTN_SwitchOn_radOrderStatus1_CheckedChanged = true;
        private bool RTN_SwitchOn_radOrderStatus2_CheckedChanged = true;
        private bool RTN_SwitchOn_radOrderStatus3_CheckedChanged = true;
        private bool RTN_SwitchOn_tbxRegNo_TextChanged = true;
        private bool RTN_SwitchOn_tbxBarcode_TextChanged = true;
        private bool RTN_SwitchOn_cboFilterItemType_SelectedIndexChanged = true;
        private bool RTN_SwitchOn_cboFilterMedType_SelectedIndexChanged = true;
        private bool RTN_SwitchOn_dgvStockList_SelectionChanged = true;
        private bool RTN_SwitchOn_tbxQty_TextChanged = true;
        private string[] RTN_cboFilterItemTypeValues = new string[0];
        private string[] RTN_cboFilterMedTypeValues = new string[0];
        /// <summary>
        /// Return-order state starts as an opened order, not received remotely and without a valid
        /// image.
        /// </summary>
        private OrderStatus RTN_orderStatus = OrderStatus.Opened;
        private bool RTN_remoteReceived = false;
        private bool RTN_imageValid = false;
        private CTL_UI_Transaction ctl_transactionCNV = new CTL_UI_Transaction(TransactionType.Convert);
        private CTL_StatusBox UNT_ctlStatusBox = new CTL_StatusBox();
        private CTL_RecordMode UNT_ctlRecordMode = new CTL_RecordMode();
        private bool UNT_SwitchOn_cbxSuppress_CheckedChanged = true;
        private bool UNT_SwitchOn_dgvUnitList_SelectionChanged = true;
        private string normalNoteText = "หน้าจอนี้ใช้เมื่อต้องการนำสินค้าล็อตที่มีอยู่ มาแทนที่สินค้าที่ถูกขายไปก่อนที่จะมีการรับเข้า" + Environment.NewLine + "โดยปกติจะไม่มีความจำเป็นต้องใช้หน้าจอนี้ เนื่องจากเมื่อมีการขายสินค้าไปล่วงหน้าโดยที่ยังไม่มีสต็อค และเมื่อผู้ใช้จะสั่งซื้อและรับสินค้าเข้าสต็อค โปรแกรมจะแจ้งเตือนและผู้ใช้สามารถทำรายการแทนที่ได้ในขณะนั้น";
        /// <summary>
        /// Starts at zero, so no pending presale quantity counts as available until it is set.
        /// </summary>
        private decimal PSM_maxPresalePendingQty = 0M;
        private string PSM_prevReplaceQtyText = string.Empty;
        private bool PSM_SwitchOn_tbxReplaceQty_TextChanged = true;
        private bool PSM_SwitchOn_dgvPresalePending_CellContentClick = true;
        /// <summary>
        /// Text put into LIF_mtbExpireDate when a lot has no expiry date or no lot is loaded; the
        /// retrieve methods also copy it into LIF_mem_mtbExpireDate.
        /// </summary>
        private string LIF_ExpireDateBlankText = "  /  /";
        private CTL_StatusBox LIF_ctlStatusBox = new CTL_StatusBox();
        private bool LIF_SwitchOn_mtbExpireDate_Validating = true;
        private bool LIF_SwitchOn_mtbExpireDate_Validated = true;
        private bool LIF_SwitchOn_dgvItemList_SelectionChanged = true;
        private bool LIF_SwitchOn_dgvLotList_SelectionChanged = true;
        private bool LIF_SwitchOn_radAD_CheckedChanged = true;
        private bool LIF_SwitchOn_radBE_CheckedChanged = true;
        private bool LIF_SwitchOn_cboFilterItemType_SelectedIndexChanged = true;
        private bool LIF_SwitchOn_cboFilterMedType_SelectedIndexChanged = true;
        private Font LIF_dgvPriceListFont = new Font("Tahoma", 9f);
        private Font LIF_dgvItemPriceListFont = new Font("Tahoma", 9f);
        /// <summary>
        /// Holds the expiry-date text that was last loaded from the database, set right after each
        /// programmatic load of LIF_mtbExpireDate.
        /// </summary>
        private string LIF_mem_mtbExpireDate = string.Empty;
        /// <summary>
        /// Picks the culture in LIF_retrieve_lot_data: BuddhistEra formats with th-TH, anything
        /// else with en-GB.
        /// </summary>
        private Era LIF_expireDateEra = Era.ChristianEra;
        private bool LIF_isVatRegistrant = false;
        private decimal LIF_VatRate = 0M;
        private string LIF_itemPriceList_labelText_noVat = "F12 - กำหนดราคาขายแต่ละสินค้าตามหน่วยนับ";
        private string LIF_itemPriceList_labelText_withVat = "F12 - กำหนดราคาขายแต่ละสินค้าตามหน่วยนับ (ราคารวมภาษีมูลค่าเพิ่มแล้ว)";
        private string LIF_lotPriceList_labelText_noVat = "F11 - กำหนดราคาขายแต่ละล็อตตามหน่วยนับ";
        private string LIF_lotPriceList_labelText_withVat = "F11 - กำหนดราคาขายแต่ละล็อตตามหน่วยนับ (ราคารวมภาษีมูลค่าเพิ่มแล้ว)";
        private string[] LIF_cboFilterItemTypeValues = new string[0];
        private string[] LIF_cboFilterMedTypeValues = new string[0];
        private CTL_UI_Transaction ctl_transactionADJ = new CTL_UI_Transaction(TransactionType.Adjust);
        /// <summary>
        /// One flag per page, set after its first or startup view has run, so each page is set up
        /// at most once for the life of the form.
        /// </summary>
        private bool isOpenedPageLIF = false;
        private bool isOpenedPageLOC = false;
        private bool isOpenedPageUNT = false;
        private bool isOpenedPageCNV = false;
        private bool isOpenedPageTRN = false;
        private bool isOpenedPageADJ = false;
        private bool isOpenedPagePSM = false;
        private bool isOpenedPageRTN = false;
        private bool isOpenedPageRRC = false;

        public FormIM()
        {
            this.InitializeComponent();
            // Sets the menu id the base screen uses, after InitializeComponent has created the
            // controls.
            base._MENU_ID = MenuItems.IM;
        }

        private void FormIM_Shown(object sender, EventArgs e)
        {
            // No selection change happens for the tab that is already selected when the form
            // opens, so the first page is set up here instead.
            this.TabSelected();
        }

        /// <summary>
        /// For each chosen page, hides the tab and then adds it back only if IsPageAuthorized
        /// accepts its page code, so a second call brings the tabs in line with current rights.
        /// With All_Pages all seven authorized pages are checked; any other value touches just the
        /// matching page. The RRQ, RTN and RRC pages are hidden on every call, whatever pageItem
        /// is.
        /// </summary>
        public void ResetPagesAuthority(PageItems pageItem)
        {
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.IM_LotInformation)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref this.tabControl1, ref this.tabPageLIF);
                if (base.IsPageAuthorized("IM-LIF"))
                {
                    UTIL_ControlHelper.TabControl_AddTabPage(ref this.tabControl1, ref this.tabPageLIF);
                }
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.IM_Location)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref this.tabControl1, ref this.tabPageLOC);
                if (base.IsPageAuthorized("IM-LOC"))
                {
                    UTIL_ControlHelper.TabControl_AddTabPage(ref this.tabControl1, ref this.tabPageLOC);
                }
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.IM_Unit)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref this.tabControl1, ref this.tabPageUNT);
                if (base.IsPageAuthorized("IM-UNT"))
                {
                    UTIL_ControlHelper.TabControl_AddTabPage(ref this.tabControl1, ref this.tabPageUNT);
                }
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.IM_Conversion)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref this.tabControl1, ref this.tabPageCNV);
                if (base.IsPageAuthorized("IM-CNV"))
                {
                    UTIL_ControlHelper.TabControl_AddTabPage(ref this.tabControl1, ref this.tabPageCNV);
                }
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.IM_Transfer)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref this.tabControl1, ref this.tabPageTRN);
                if (base.IsPageAuthorized("IM-TRN"))
                {
                    UTIL_ControlHelper.TabControl_AddTabPage(ref this.tabControl1, ref this.tabPageTRN);
                }
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.IM_Adjust)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref this.tabControl1, ref this.tabPageADJ);
                if (base.IsPageAuthorized("IM-ADJ"))
                {
                    UTIL_ControlHelper.TabControl_AddTabPage(ref this.tabControl1, ref this.tabPageADJ);
                }
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.IM_PresaleMaintenance)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref this.tabControl1, ref this.tabPagePSM);
                if (base.IsPageAuthorized("IM-PSM"))
                {
                    UTIL_ControlHelper.TabControl_AddTabPage(ref this.tabControl1, ref this.tabPagePSM);
                }
            }
            UTIL_ControlHelper.TabControl_HideTabPage(ref this.tabControl1, ref this.tabPageRRQ);
            UTIL_ControlHelper.TabControl_HideTabPage(ref this.tabControl1, ref this.tabPageRTN);
            UTIL_ControlHelper.TabControl_HideTabPage(ref this.tabControl1, ref this.tabPageRRC);
        }

        public void ResetPagesAuthority()
        {
            this.ResetPagesAuthority(PageItems.All_Pages);
        }

        /// <summary>
        /// Only the lot-info, location, unit and presale pages get a startup view here; adjust,
        /// convert, transfer, return and return-receipt pages start in TabSelected on first
        /// selection. Authority is applied last, once those views are built.
        /// </summary>
        public void UserInterfaceStarter()
        {
            this.LIF_startup_view();
            this.LOC_startup_view();
            this.UNT_startup_view();
            this.PSM_startup_view();
            this.ResetPagesAuthority();
        }

        public void AllTimersOff()
        {
            this.ADJ_TimerOff();
            this.TRN_TimerOff();
            this.CNV_TimerOff();
        }

        /// <summary>
        /// Stops all three transaction timers and restarts only the selected tab's one. For
        /// example, with the transfer tab selected, the adjust and convert timers end up off and
        /// only TRN_TimerOn runs.
        /// </summary>
        public void ResetAllTimers()
        {
            this.AllTimersOff();
            if (this.tabControl1.SelectedTab == this.tabPageADJ)
            {
                this.ADJ_TimerOn();
            }
            if (this.tabControl1.SelectedTab == this.tabPageCNV)
            {
                this.CNV_TimerOn();
            }
            if (this.tabControl1.SelectedTab == this.tabPageTRN)
            {
                this.TRN_TimerOn();
            }
        }

        /// <summary>
        /// Each branch is tied to one page, so at most one runs per call. A page's setup runs only
        /// while its isOpenedPage flag is false, and the flag is set right after, so reselecting
        /// skips it. Location and unit grids have their rows reformatted on every selection.
        /// Transaction pages start their timer and move focus to the default entry field.
        /// </summary>
        public void TabSelected()
        {
            UTIL_DataGridViewHelper helper = new UTIL_DataGridViewHelper();
            if (this.tabControl1.SelectedTab == this.tabPageLIF)
            {
                if (!this.isOpenedPageLIF)
                {
                    this.LIF_first_view();
                    this.isOpenedPageLIF = true;
                    // Focus moves to the item list only on the first opening; later returns keep
                    // whatever control had focus.
                    this.LIF_dgvItemList.Focus();
                }
            }
            if (this.tabControl1.SelectedTab == this.tabPageLOC)
            {
                if (!this.isOpenedPageLOC)
                {
                    this.LOC_first_view();
                    this.isOpenedPageLOC = true;
                }
                // Rows are reformatted on each selection, not just the first, so rows are styled
                // again by their isSuppress value whenever the page is shown.
                helper.SetFormatRows(ref this.LOC_dgvLocationList, "isSuppress");
            }
            if (this.tabControl1.SelectedTab == this.tabPageUNT)
            {
                if (!this.isOpenedPageUNT)
                {
                    this.UNT_first_view();
                    this.isOpenedPageUNT = true;
                }
                helper.SetFormatRows(ref this.UNT_dgvUnitList, "isSuppress");
            }
            if (this.tabControl1.SelectedTab == this.tabPageADJ)
            {
                if (!this.isOpenedPageADJ)
                {
                    // ADJ_startup_view subscribes the transaction events; the flag keeps it from
                    // running again, which would subscribe them a second time.
                    this.ADJ_startup_view();
                    this.isOpenedPageADJ = true;
                }
                this.ADJ_TimerOn();
                this.ctl_transactionADJ.GotoDefaultEnterField();
            }
            if (this.tabControl1.SelectedTab == this.tabPageCNV)
            {
                if (!this.isOpenedPageCNV)
                {
                    this.CNV_startup_view();
                    this.isOpenedPageCNV = true;
                }
                this.CNV_TimerOn();
                this.ctl_transactionCNV.GotoDefaultEnterField();
            }
            if (this.tabControl1.SelectedTab == this.tabPageTRN)
            {
                if (!this.isOpenedPageTRN)
                {
                    this.TRN_startup_view();
                    this.isOpenedPageTRN = true;
                }
                this.TRN_TimerOn();
                this.ctl_transactionTRN.GotoDefaultEnterField();
            }
            if (this.tabControl1.SelectedTab == this.tabPagePSM)
            {
                if (!this.isOpenedPagePSM)
                {
                    this.PSM_first_view();
                    this.isOpenedPagePSM = true;
                }
            }
            if (this.tabControl1.SelectedTab == this.tabPageRTN)
            {
                if (!this.isOpenedPageRTN)
                {
                    this.RTN_startup_view();
                    this.isOpenedPageRTN = true;
                }
            }
            if (this.tabControl1.SelectedTab == this.tabPageRRC)
            {
                if (!this.isOpenedPageRRC)
                {
                    this.RRC_startup_view();
                    this.isOpenedPageRRC = true;
                }
            }
            // Turns off every timer that a previous tab left running, so after leaving the adjust
            // tab for the lot-info tab no transaction timer runs.
            this.ResetAllTimers();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.TabSelected();
        }

        /// <summary>
        /// Does nothing when the lot-info page was removed for lack of rights. Assigning the tab
        /// that is already selected raises no SelectedIndexChanged, so in that case TabSelected is
        /// called directly to get the same effect.
        /// </summary>
        public void SelectTabLotInfo()
        {
            if (this.tabControl1.TabPages.Contains(this.tabPageLIF))
            {
                if (this.tabControl1.SelectedTab != this.tabPageLIF)
                {
                    this.tabControl1.SelectedTab = this.tabPageLIF;
                }
                else
                {
                    this.TabSelected();
                }
            }
        }

        /// <summary>
        /// Same pattern as SelectTabLotInfo, for the adjust page.
        /// </summary>
        public void SelectTabAdjust()
        {
            if (this.tabControl1.TabPages.Contains(this.tabPageADJ))
            {
                if (this.tabControl1.SelectedTab != this.tabPageADJ)
                {
                    this.tabControl1.SelectedTab = this.tabPageADJ;
                }
                else
                {
                    this.TabSelected();
                }
            }
        }

        private void LOC_dgvLocationList_SelectionChanged(object sender, EventArgs e)
        {
            // The flag lets code fill or change the grid without the text box following each
            // selection step.
            if (this.LOC_SwitchOn_dgvLocationList_SelectionChanged)
            {
                if (this.LOC_dgvLocationList.SelectedRows.Count > 0)
                {
                    // Value.ToString throws if the locId cell is null, so each row is expected to
                    // carry a location id.
                    this.LOC_tbxLocId.Text = this.LOC_dgvLocationList.SelectedRows[0].Cells["locId"].Value.ToString();
                }
            }
        }

        /// <summary>
        /// A header click can sort the grid and put rows in a new order, so the isSuppress
        /// formatting is applied again.
        /// </summary>
        private void LOC_dgvLocationList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            UTIL_DataGridViewHelper helper = new UTIL_DataGridViewHelper();
            helper.SetFormatRows(ref this.LOC_dgvLocationList, "isSuppress");
        }

        private void LOC_cbxSuppress_CheckedChanged(object sender, EventArgs e)
        {
            if (this.LOC_cbxSuppress.Checked)
            {
                this.LOC_set_suppress_controls_on_form(true);
            }
            else
            {
                this.LOC_set_suppress_controls_on_form(false);
            }
        }

        /// <summary>
        /// The dialog is opened for the id of the selected grid row, and its completion event is
        /// handled while the dialog is still open. A modal form is not disposed when it closes, so
        /// it is disposed here once ShowDialog returns.
        /// </summary>
        private void LOC_imbChangeId_ImageButtonMouseClick()
        {
            frmInventory_ChangeLocId form = new frmInventory_ChangeLocId(this.LOC_get_dgvLocationList_selected_locId());
            form.LocationIdChangeCompleted += new LocationIdChangeCompletedHandler(this.frmChangeLocId_LocationIdChangeComplete);
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// Runs when the change-id dialog reports success. It relies on the location grid still
        /// having the row selected that the dialog was opened for; with no selected row,
        /// SelectedRows[0] throws.
        /// </summary>
        private void frmChangeLocId_LocationIdChangeComplete(LocationIdChangeCompletedArgs e)
        {
            // The old id has to be read before the text box is overwritten; it is used to find the
            // matching sale-location row and is passed on in LocationIdChangedArgs.
            string oldLocId = this.LOC_tbxLocId.Text;
            this.LOC_dgvLocationList.SelectedRows[0].Cells["locId"].Value = e.NewLocationId;
            // The text changes here because the id changed, not because the user typed, so the
            // TextChanged handler is kept from reacting.
            this.LOC_SwitchOn_tbxLocId_TextChanged = false;
            this.LOC_tbxLocId.Text = e.NewLocationId;
            this.LOC_SwitchOn_tbxLocId_TextChanged = true;
            // Only a sale location also appears in LOC_dgvSaleLoc; GetRowIndex returns -1 when no
            // row there has the old id, and then that grid is left alone.
            bool isSaleLoc = UTIL_Data.ToBoolean(this.LOC_dgvLocationList.SelectedRows[0].Cells["isSaleLoc"].Value);
            if (isSaleLoc)
            {
                int rowIndex = UTIL_DataGridViewHelper.GetRowIndex(ref this.LOC_dgvSaleLoc, "locId", oldLocId);
                if (rowIndex > -1)
                {
                    this.LOC_dgvSaleLoc["locId", rowIndex].Value = e.NewLocationId;
                }
            }
            LocationIdChangedArgs args = new LocationIdChangedArgs(oldLocId, e.NewLocationId);
            // The event is raised only when something has subscribed, which avoids calling a null
            // delegate.
            if (this.LocationIdChanged != null)
            {
                this.LocationIdChanged(args);
            }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, for
        /// example AB'C becomes AB''C; null is returned unchanged.
        /// </summary>
        private static string LIF_sql_quote(string value)
        {
            return (value == null) ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Rebuilds the unit price grid's columns from scratch. The second argument of
        /// CreateDgvTextBoxColumn is the data field name and the third the header. unitId is hidden
        /// but holds the key that LIF_reload_dgv_itempricelist reads back. The grey read-only
        /// columns show data, and the last column is a button whose caption is the price text. Fill
        /// weights are relative: in fill sizing the four visible columns share 85+80+90+145 = 400,
        /// so the button column takes 145/400, about 36%, of the width.
        /// </summary>
        private void LIF_set_dgv_itempricelist()
        {
            UTIL_DataGridViewHelper helper = new UTIL_DataGridViewHelper();
            helper.RemoveAllColumns(ref this.LIF_dgvItemPriceList);
            helper.SetDefaultPropertiesType3(ref this.LIF_dgvItemPriceList);
            this.LIF_dgvItemPriceList.BackgroundColor = Color.WhiteSmoke;
            DataGridViewTextBoxColumn colUnitId = helper.CreateDgvTextBoxColumn("unitId", "unit_id", "รหัสหน่วยนับ");
            colUnitId.ReadOnly = true;
            colUnitId.Visible = false;
            DataGridViewTextBoxColumn colUnitDesc = helper.CreateDgvTextBoxColumn("unitDesc", "unit_desc", "หน่วยนับ");
            colUnitDesc.ReadOnly = true;
            colUnitDesc.FillWeight = 85f;
            colUnitDesc.CellTemplate.Style.ForeColor = Color.Gray;
            colUnitDesc.CellTemplate.Style.BackColor = Color.Gainsboro;
            DataGridViewTextBoxColumn colOnhand = helper.CreateDgvTextBoxColumn("itemOnhand", "item_onhand", "คงเหลือ");
            colOnhand.ReadOnly = true;
            colOnhand.FillWeight = 80f;
            colOnhand.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            colOnhand.CellTemplate.Style.ForeColor = Color.Gray;
            colOnhand.CellTemplate.Style.BackColor = Color.Gainsboro;
            DataGridViewTextBoxColumn colUnitCost = helper.CreateDgvTextBoxColumn("itemUnitCost", "item_unit_cost", "ต้นทุน/หน่วย");
            colUnitCost.ReadOnly = true;
            colUnitCost.FillWeight = 90f;
            colUnitCost.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            colUnitCost.CellTemplate.Style.ForeColor = Color.Gray;
            colUnitCost.CellTemplate.Style.BackColor = Color.Gainsboro;
            DataGridViewButtonColumn colUnitPrice = helper.CreateDgvButtonColumn("btItemUnitPrice", "", "ราคาขาย");
            colUnitPrice.FillWeight = 145f;
            this.LIF_dgvItemPriceList.Columns.Add(colUnitId);
            this.LIF_dgvItemPriceList.Columns.Add(colUnitDesc);
            this.LIF_dgvItemPriceList.Columns.Add(colOnhand);
            this.LIF_dgvItemPriceList.Columns.Add(colUnitCost);
            this.LIF_dgvItemPriceList.Columns.Add(colUnitPrice);
        }

        private void LIF_reload_dgv_itempricelist()
        {
            // Rows are cleared first, so an empty item code leaves the grid empty rather than
            // still showing the previous item.
            this.LIF_dgvItemPriceList.Rows.Clear();
            if (this.LIF_tbxItemCode.Text != string.Empty)
            {
                DTO_Item item = new DTO_Item();
                item.Connection = base.NewDbConnection();
                item.dbOpen();
                DTO_ItemUnitData itemUnitData = new DTO_ItemUnitData();
                itemUnitData.Connection = base.NewDbConnection();
                itemUnitData.dbOpen();
                DTO_ItemUnitPrice itemUnitPrice = new DTO_ItemUnitPrice();
                itemUnitPrice.Connection = base.NewDbConnection();
                itemUnitPrice.dbOpen();
                // Joins the item's unit rows (a) to inv_unit (b) on unit_id, so each unit the item
                // has yields one row with its local description, on-hand quantity and unit cost,
                // sorted by that description.
                string[] tableNames = new string[] { "inv_unit" };
                string[] keyFields = new string[] { "unit_id", "unit_id" };
                // A one-element array whose only entry is left at the enum's default value, one
                // join type for the one joined table.
                JoinType[] joinTypes = new JoinType[1];
                string[] selectFields = new string[] { "a.unit_id", "b.unit_desc_local AS unit_desc", "a.item_onhand", "a.item_unit_cost" };
                // The filter uses the item code text box, while the sale unit and prices below are
                // looked up with LIF_get_selected_item_code().
                string filterExpression = "a.item_code='" + LIF_sql_quote(this.LIF_tbxItemCode.Text) + "'";
                string[] sorts = new string[] { "b.unit_desc_local" };
                DataTable joinDataTable = itemUnitData.GetJoinDataTable(tableNames, keyFields, joinTypes, selectFields, filterExpression, sorts);
                if (joinDataTable.Rows.Count > 0)
                {
                    int index = -1;
                    for (int i = 0; i < joinDataTable.Rows.Count; i++)
                    {
                        string unitId = joinDataTable.Rows[i]["unit_id"].ToString();
                        // The sale unit is read again for each unit row; it serves to tell the
                        // normal selling unit apart from the item's other units.
                        string saleUnitId = item.GetSaleUnitId(this.LIF_get_selected_item_code());
                        decimal unitCost = UTIL_Data.ToDecimal(joinDataTable.Rows[i]["item_unit_cost"]);
                        decimal onhand = UTIL_Data.ToDecimal(joinDataTable.Rows[i]["item_onhand"]);
                        index = this.LIF_dgvItemPriceList.Rows.Add();
                        this.LIF_dgvItemPriceList.Rows[index].Cells["unitId"].Value = unitId;
                        this.LIF_dgvItemPriceList.Rows[index].Cells["unitDesc"].Value = joinDataTable.Rows[i]["unit_desc"].ToString();
                        // Quantity and cost are formatted with the configured decimal places for
                        // quantities and for currency respectively.
                        this.LIF_dgvItemPriceList.Rows[index].Cells["itemOnhand"].Value = UTIL_Data.ToProperText(onhand, APP_Config.QtyDecimal);
                        this.LIF_dgvItemPriceList.Rows[index].Cells["itemUnitCost"].Value = UTIL_Data.ToProperText(unitCost, APP_Config.CurrencyDecimal);
                        // The normal sale unit's row is shown in blue and its unit cell gets a
                        // tooltip; other rows keep the grey column styles.
                        if (unitId == saleUnitId)
                        {
                            string toolTipText = "หน่วยขายปกติ";
                            this.LIF_dgvItemPriceList["unitDesc", index].Style.ForeColor = Color.Blue;
                            this.LIF_dgvItemPriceList["itemUnitCost", index].Style.ForeColor = Color.Blue;
                            this.LIF_dgvItemPriceList["itemOnhand", index].Style.ForeColor = Color.Blue;
                            this.LIF_dgvItemPriceList["unitDesc", index].ToolTipText = toolTipText;
                        }
                        // The price text becomes the button's caption, so the price is shown and
                        // clicked in a single cell.
                        string itemPriceText = itemUnitPrice.GetItemPriceText(this.LIF_get_selected_item_code(), unitId);
                        this.LIF_dgvItemPriceList["btItemUnitPrice", index].Value = itemPriceText;
                    }
                }
                // Each of the three DTOs opened its own connection, and each one is closed here.
                itemUnitPrice.dbClose();
                itemUnitData.dbClose();
                item.dbClose();
            }
        }

        /// <summary>
        /// Builds the gross-profit tooltip from a fixed prefix, the profit amount, a fixed suffix
        /// and the unit description. Math.Round on a decimal rounds midpoints to even by default:
        /// with price 12.50, cost 10.255 and 2 currency decimals, 2.245 becomes 2.24.
        /// </summary>
        private string LIF_get_profit_tooltiptext(string unitDesc, decimal unitCost, decimal unitPrice)
        {
            string text = string.Empty;
            string prefix = "กำไรขั้นต้น = ";
            string suffix = " บาท/";
            decimal profit = Math.Round(unitPrice - unitCost, APP_Config.CurrencyDecimal);
            text = prefix + UTIL_Data.ToProperText(profit, APP_Config.CurrencyDecimal) + suffix + unitDesc;
            return text;
        }

        /// <summary>
        /// Selects the row by matching column index 1 and then loads the item directly, so the
        /// caller gets the loaded item data whether or not the grid's selection handler runs.
        /// </summary>
        public void LIF_SelectItem(string itemCode)
        {
            UTIL_DataGridViewHelper.SetSelectItem(ref this.LIF_dgvItemList, itemCode, 1);
            this.LIF_retrieve_item_data(itemCode);
        }

        /// <summary>
        /// Moves the selection only; it does not call LIF_retrieve_lot_data itself.
        /// </summary>
        public void LIF_SelectLot(string lotNo)
        {
            UTIL_DataGridViewHelper.SetSelectItem(ref this.LIF_dgvLotList, lotNo);
        }

        /// <summary>
        /// Resets the lot fields to the no-lot state, disabling the manufacturer lot number and
        /// expiry date editors until a lot is loaded. The expiry validation flags stay off while
        /// the masked box is rewritten. LIF_mem_mtbExpireDate is set to the blank text so it
        /// matches what is shown. Owner, receipt number and reference number are not touched here.
        /// The price and lot grids are reloaded after the flags are back on.
        /// </summary>
        private void LIF_retrieve_item_data(string itemCode)
        {
            this.LIF_SwitchOn_mtbExpireDate_Validating = false;
            this.LIF_SwitchOn_mtbExpireDate_Validated = false;
            DTO_Item item = new DTO_Item();
            item.Connection = base.NewDbConnection();
            item.dbOpen();
            this.LIF_tbxItemCode.Text = itemCode;
            this.LIF_tbxTradeName.Text = item.GetTradeName(itemCode);
            this.LIF_tbxLotNo.Text = string.Empty;
            this.LIF_tbxMfgLotNo.Text = string.Empty;
            this.LIF_tbxMfgLotNo.Enabled = false;
            this.LIF_tbxLotReceiveDate.Text = "-";
            this.LIF_mtbExpireDate.Text = this.LIF_ExpireDateBlankText;
            this.LIF_mem_mtbExpireDate = this.LIF_mtbExpireDate.Text;
            this.LIF_mtbExpireDate.Enabled = false;
            item.dbClose();
            this.LIF_SwitchOn_mtbExpireDate_Validating = true;
            this.LIF_SwitchOn_mtbExpireDate_Validated = true;
            this.LIF_reload_dgv_itempricelist();
            this.LIF_reload_dgv_lotlist();
        }

        private void LIF_retrieve_lot_data(string lotNo)
        {
            DTO_Lot lot = new DTO_Lot();
            lot.Connection = base.NewDbConnection();
            lot.dbOpen();
            // Lot (a) is left-joined to pur_order_detail (b) on lot_no = receive_lot_no and then
            // to pur_receipt (c) on receipt_no. Key fields come in pairs, one pair per join, and a
            // lot with no purchase record still comes back with empty receipt columns.
            string[] tableNames = new string[] { "pur_order_detail", "pur_receipt" };
            string[] keyFields = new string[] { "a.lot_no", "b.receive_lot_no", "b.receipt_no", "c.receipt_no" };
            JoinType[] joinTypes = new JoinType[] { JoinType.Left, JoinType.Left };
            string[] selectFields = new string[] { "b.receipt_no", "c.ref_no", "a.owner_id", "a.mfg_lot_no", "a.lot_receive_date", "a.lot_expire_date" };
            DataTable joinDataTable = lot.GetJoinDataTable(tableNames, keyFields, joinTypes, selectFields, "a.lot_no='" + LIF_sql_quote(lotNo) + "'");
            if (joinDataTable.Rows.Count > 0)
            {
                // th-TH formats with the Thai Buddhist calendar, so the year shows 543 higher than
                // under en-GB, matching the era the user picked.
                string cultureName = (this.LIF_expireDateEra == Era.BuddhistEra) ? "th-TH" : "en-GB";
                CultureInfo provider = new CultureInfo(cultureName);
                this.LIF_tbxMfgLotNo.Enabled = true;
                this.LIF_mtbExpireDate.Enabled = true;
                this.LIF_tbxLotNo.Text = lotNo;
                // A lot whose owner_id differs from APP_Config.ShopOwnerCode is labelled as a
                // consignment item with that owner id in brackets; the shop's own lots get an
                // empty label.
                this.LIF_lbOwner.Text = (joinDataTable.Rows[0]["owner_id"].ToString() != APP_Config.ShopOwnerCode) ? ("สินค้าฝากขาย (" + joinDataTable.Rows[0]["owner_id"].ToString() + ")") : "";
                this.LIF_tbxMfgLotNo.Text = joinDataTable.Rows[0]["mfg_lot_no"].ToString();
                // Writing the loaded date must not trigger expiry validation, so those handlers
                // are switched off around the write and the remembered text.
                this.LIF_SwitchOn_mtbExpireDate_Validating = false;
                this.LIF_SwitchOn_mtbExpireDate_Validated = false;
                // A DBNull value turns into an empty string with ToString, so a lot with no expiry
                // date shows the blank mask text instead of failing in Convert.ToDateTime.
                if (joinDataTable.Rows[0]["lot_expire_date"].ToString() != string.Empty)
                {
                    this.LIF_mtbExpireDate.Text = Convert.ToDateTime(joinDataTable.Rows[0]["lot_expire_date"]).ToString("dd/MM/yyyy", provider);
                }
                else
                {
                    this.LIF_mtbExpireDate.Text = this.LIF_ExpireDateBlankText;
                }
                this.LIF_mem_mtbExpireDate = this.LIF_mtbExpireDate.Text;
                this.LIF_SwitchOn_mtbExpireDate_Validating = true;
                this.LIF_SwitchOn_mtbExpireDate_Validated = true;
                if (joinDataTable.Rows[0]["lot_receive_date"].ToString() != string.Empty)
                {
                    // The receive date uses the full month name of the chosen culture, and "-"
                    // when the column is empty.
                    this.LIF_tbxLotReceiveDate.Text = Convert.ToDateTime(joinDataTable.Rows[0]["lot_receive_date"]).ToString("dd MMMM yyyy", provider);
                }
                else
                {
                    this.LIF_tbxLotReceiveDate.Text = "-";
                }
                this.LIF_tbxRcNo.Text = joinDataTable.Rows[0]["receipt_no"].ToString();
                this.LIF_tbxReceiveRefNo.Text = joinDataTable.Rows[0]["ref_no"].ToString();
                this.LIF_set_expiredate_color();
                this.LIF_reload_dgv_lotpricelist();
            }
            else
            {
                // When the lot is not found, only the expiry colour is cleared; the other lot
                // fields keep what they showed before.
                this.LIF_clear_expiredate_color();
            }
            lot.dbClose();
        }

        /// <summary>
        /// Returns false if either lot call fails. The lot's expiry flag is reset after the date is
        /// set, and the date is also copied to every purchase-order-detail row received under this
        /// lot. That detail update does not affect the return value.
        /// </summary>
        private bool LIF_set_expire_date(string lotNo, DateTime expireDate)
        {
            bool succeeded = true;
            DTO_Lot lot = new DTO_Lot();
            lot.Connection = base.NewDbConnection();
            lot.dbOpen();
            DTO_Pur_OrderDetail detail = new DTO_Pur_OrderDetail();
            detail.Connection = base.NewDbConnection();
            detail.dbOpen();
            if (!lot.SetExpireDate(lotNo, expireDate))
            {
                succeeded = false;
            }
            if (!lot.ResetIsExpired(lotNo))
            {
                succeeded = false;
            }
            detail.SetValue("expire_date", expireDate);
            detail.Update("receive_lot_no='" + LIF_sql_quote(lotNo) + "'");
            detail.dbClose();
            lot.dbClose();
            return succeeded;
        }

        /// <summary>
        /// Update returns the number of affected rows, so a lot number that matches no row counts
        /// as a failure. The expired flag is cleared as well, and the detail rows for the lot get a
        /// null expiry date. Only the lot steps decide the result.
        /// </summary>
        private bool LIF_clear_expire_date(string lotNo)
        {
            bool succeeded = true;
            DTO_Lot lot = new DTO_Lot();
            lot.Connection = base.NewDbConnection();
            lot.dbOpen();
            DTO_Pur_OrderDetail detail = new DTO_Pur_OrderDetail();
            detail.Connection = base.NewDbConnection();
            detail.dbOpen();
            lot.SetValueDateTimeNull("lot_expire_date");
            if (lot.Update("lot_no='" + LIF_sql_quote(lotNo) + "'") <= 0)
            {
                succeeded = false;
            }
            if (!lot.ClearIsExpired(lotNo))
            {
                succeeded = false;
            }
            detail.SetValueDateTimeNull("expire_date");
            detail.Update("receive_lot_no='" + LIF_sql_quote(lotNo) + "'");
            detail.dbClose();
            lot.dbClose();
            return succeeded;
        }

        public void LIF_ReloadItemList()
        {
            // Skips the reload when the user has no rights to the lot-info page, whose grid may
            // never have been set up.
            if (base.IsPageAuthorized("IM-LIF"))
            {
                this.LIF_reload_dgv_itemlist();
            }
        }

        /// <summary>
        /// Takes the lot number and the manufacturer lot number from the text boxes and writes them
        /// to both the lot and the purchase-order detail. The result is false if either write
        /// reports failure.
        /// </summary>
        private bool LIF_save_mfgLotNo()
        {
            bool succeeded = true;
            DTO_Lot lot = new DTO_Lot();
            lot.Connection = base.NewDbConnection();
            lot.dbOpen();
            DTO_Pur_OrderDetail detail = new DTO_Pur_OrderDetail();
            detail.Connection = base.NewDbConnection();
            detail.dbOpen();
            if (!lot.SetMfgLotNo(this.LIF_tbxLotNo.Text, this.LIF_tbxMfgLotNo.Text))
            {
                succeeded = false;
            }
            if (!detail.SetMfgLotNo(this.LIF_tbxLotNo.Text, this.LIF_tbxMfgLotNo.Text))
            {
                succeeded = false;
            }
            detail.dbClose();
            lot.dbClose();
            return succeeded;
        }

        /// <summary>
        /// Checks whichever era radio is currently unchecked, so each call flips between Christian
        /// and Buddhist era.
        /// </summary>
        private void LIF_switchUsingEra()
        {
            if (this.LIF_radAD.Checked)
            {
                this.LIF_radBE.Checked = true;
            }
            else
            {
                this.LIF_radAD.Checked = true;
            }
        }

        /// <summary>
        /// Without page rights the adjust control is never subscribed or added to the page.
        /// </summary>
        private void ADJ_startup_view()
        {
            if (base.IsPageAuthorized("IM-ADJ"))
            {
                this.ctl_transactionADJ.TransactionPosted += new TransactionPostedHandler(this.ctl_ui_transaction_TransactionPosted);
                this.ctl_transactionADJ.InfoAlert_ConditionChanged += new InfoAlert_ConditionChangedHandler(this.ctl_transactionADJ_InfoAlert_ConditionChanged);
                this.tabPageADJ.Controls.Add(this.ctl_transactionADJ);
            }
        }

        private void ctl_transactionADJ_InfoAlert_ConditionChanged()
        {
            this.ctl_info_alert.ReadCheckers();
        }

        /// <summary>
        /// Whichever transaction control posts, the convert and transfer lists both reload for that
        /// item code; ADJ_startup_view hooks the adjust control's posts up to this handler.
        /// </summary>
        private void ctl_ui_transaction_TransactionPosted(TransactionPostedArgs e)
        {
            this.ctl_transactionCNV.AutoReloadList(e.ItemCode);
            this.ctl_transactionTRN.AutoReloadList(e.ItemCode);
        }

        /// <summary>
        /// Passes the item code straight to the adjust control; this form does nothing else with
        /// it.
        /// </summary>
        public void ADJ_ChangeItemUnits(string itemCode)
        {
            this.ctl_transactionADJ.ChangeItemUnits(itemCode);
        }

        public void ADJ_TimerOn()
        {
            this.ctl_transactionADJ.TimerOn();
        }

        public void ADJ_TimerOff()
        {
            this.ctl_transactionADJ.TimerOff();
        }
    }
}
