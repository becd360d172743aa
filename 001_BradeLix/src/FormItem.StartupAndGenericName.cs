/*
 * Runs a tabbed item-maintenance screen: on Shown it selects the first tab the user is authorized
 * for, and TabPageActivate loads each tab's data lazily on its first visit, tracked by the
 * isOpenedPage flags. ResetPagesAuthority removes and re-adds tab pages by authorization while a
 * SwitchOn_ flag mutes the tab-change handler, the same gating pattern the other SwitchOn_ fields
 * use for their controls. The generic-name (GEN) code fills a grid from a DTO opened on a fresh
 * connection and closed after each use, loads an editor from a chosen id, and saves by insert or
 * update depending on the record-mode control. After saving it reloads the grid and seeks the
 * saved row. MAI_Save repeats that save flow for manufacturer and importer names.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace BradeLix
{
    public partial class FormItem : UI_Screen
    {

        #region Local variable

        // form controls
        string[] DMT_cboSourceMedTypeValues = new string[0];
        /// <summary>
        /// Per-prefix state follows one pattern: a status box and record-mode control per tab page,
        /// plus combo value arrays that start empty rather than null.
        /// </summary>
        string[] DMT_cboTargetMedTypeValues = new string[0];
        CTL_StatusBox ITT_ctlStatusBox = new CTL_StatusBox();
        CTL_RecordMode ITT_ctlRecordMode = new CTL_RecordMode();
        /// <summary>
        /// SwitchOn_ flags gate event handlers: while a flag is false its handler does nothing, as
        /// MED_dgvItemList_SelectionChanged and tabControl1_SelectedIndexChanged below show, so
        /// code can change a control without firing its side effects.
        /// </summary>
        bool ITT_SwitchOn_dgvItemType_SelectionChanged = true;
        bool ITT_SwitchOn_tbxItemType_TextChanged = true;

        //ProductLabel
        bool PBL_SwitchOn_cboProductLabelFormat_SelectedIndexChanged = true;
        bool PBL_SwitchOn_cboItemGroup_SelectedIndexChanged = true;

        // Print Label
        string barcodeFontNameWithoutText = "C39P24DhTt";
        string barcodeFontNameWithText = "C39HrP36DmTt";
        /// <summary>
        /// Label-printing counters are fields rather than locals, so their values persist between
        /// calls on this form instance; each starts at zero.
        /// </summary>
        int pagesCount = 0;
        int totalLabels = 0;
        int labelsNoPerPage = 0;
        int paperSizeId = 0;
        int rowNo = 0;
        int columnNo = 0;
        int rowIndex = 0;
        int columnIndex = 0;
        int totalLabelsPrinted = 0;
        int eachItemQty = 0;
        int dataRowsCount = 0;
        int dataRowIndex = 0;
        public event IM_PriceChangedHandler IM_PriceChanged;

        // internal props
        CTL_StatusBox MTM_ctlStatusBox = new CTL_StatusBox();
        CTL_RecordMode MTM_ctlRecordMode = new CTL_RecordMode();
        bool MTM_SwitchOn_dgvMedTypeList_SelectionChanged = true;
        CTL_StatusBox MAI_ctlStatusBox = new CTL_StatusBox();
        CTL_RecordMode MAI_ctlRecordMode = new CTL_RecordMode();
        bool MAI_SwitchOn_dgvManufacImporterList_SelectionChanged = true;
        bool MAI_SwitchOn_rtxManufacImporterName_TextChanged = true;
        CTL_StatusBox GEN_ctlStatusBox = new CTL_StatusBox();
        CTL_RecordMode GEN_ctlRecordMode = new CTL_RecordMode();
        /// <summary>
        /// Set by GEN_set_setLabel_button to record whether the current generic name has a label,
        /// and cleared by GEN_reset_form.
        /// </summary>
        bool GEN_isExistLabel = false;
        bool GEN_SwitchOn_dgvGenNameList_SelectionChanged = true;
        bool GEN_SwitchOn_rtxGenName_TextChanged = true;
        /// <summary>
        /// Each isOpenedPage flag stays false until TabPageActivate first opens that tab, so the
        /// tab's first_view data load runs once per form instance.
        /// </summary>
        bool isOpenedPageITT = false;
        bool isOpenedPageGEN = false;
        bool isOpenedPageMAI = false;
        bool isOpenedPageMED = false;
        bool isOpenedPageMTM = false;
        bool isOpenedPageDMT = false;
        bool isOpenedPagePBL = false;
        /// <summary>
        /// Cleared by ResetPagesAuthority while it adds and removes tab pages, so the selection
        /// changes this causes do not call TabPageActivate.
        /// </summary>
        bool SwitchOn_tabControl1_SelectedIndexChanged = true;

        //MED
        CTL_StatusBox MED_ctlStatusBox = new CTL_StatusBox();
        CTL_RecordMode MED_ctlRecordMode = new CTL_RecordMode();
        string[] MED_cboFilterItemTypeValues = new string[0];
        string[] MED_cboFilterMedTypeValues = new string[0];
        string[] MED_cboItemTypeValues = new string[0];
        string[] MED_cboMedTypeValues = new string[0];
        string[] MED_cboGenericNameValues = new string[0];
        bool MED_isExistUnits = false;
        bool MED_isExistBarcode = false;
        bool MED_isExistBOM = false;
        bool MED_isExistLabel = false;
        bool MED_isFoundGenName = false;
        bool MED_isFoundManufacImporter = false;
        int MED_ChangeUsedUnitCounter = 0;
        int MED_genericNameIdSelectedValue = 0;
        bool MED_isWaitForEnterGenName = true;
        int MED_manufacImporterIdSelectedValue = 0;
        bool MED_isWaitForEnterManufacImporter = true;
        int MED_Mem_lbTradeName_Top = 0;
        int MED_Mem_lbF5_Top = 0;
        int MED_Mem_tbxTradeName_Top = 0;
        int MED_Mem_lbGenericName_Top = 0;
        int MED_Mem_mccGenericName_Top = 0;
        int MED_Mem_cbxGenericNameTitleCase_Top = 0;
        bool MED_SwitchOn_dgvItemList_SelectionChanged = true;
        bool MED_SwitchOn_tbxTradeName_TextChanged = true;
        bool MED_SwitchOn_mccGenericName_TextChanged = true;
        bool MED_SwitchOn_mccManufacImporter_TextChanged = true;
        bool MED_SwitchOn_mccRegGroupNo_TextChanged = true;
        bool MED_SwitchOn_cboFilterItemType_SelectedIndexChanged = true;
        bool MED_SwitchOn_cboFilterMedType_SelectedIndexChanged = true;
        bool MED_SwitchOn_cboItemType_SelectedIndexChanged = true;
        bool MED_SwitchOn_cboMedType_SelectedIndexChanged = true;
        bool MED_SwitchOn_cbxDrug_in_KY11_CheckedChanged = true;
        bool MED_SwitchOn_radSearchItemCode_CheckedChanged = true;
        bool MED_SwitchOn_radSearchTradeName_CheckedChanged = true;
        bool MED_SwitchOn_radSearchBarcode_CheckedChanged = true;
        bool MED_SwitchOn_tbxTextSearch_TextChanged = true;
        bool MED_imageValid = false;
        bool MED_itemCodeLockMode = true;

        #endregion

        #region Constructor

        public FormItem()
        {
            InitializeComponent();
            // Tags this form with the ITEM menu entry through the _MENU_ID field it inherits from
            // UI_Screen.
            _MENU_ID = MenuItems.ITEM;
        }

        #endregion

        #region Main Key Command

        /// <summary>
        /// Escape closes the item-delete panel when it is showing; the key is not consumed, and all
        /// keys still reach the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape:
                    if (MED_panelItemsDelete.Visible) MED_panelItemsDelete.Visible = false;
                    break;
            }

            // Returning the base result keeps normal command-key processing, including for Escape.
            return base.ProcessCmdKey(ref message, keys);
        }

        #endregion

        #region Form event Methods

        private void FormItem_Load(object sender, EventArgs e)
        {
        }

        private void FormItem_Shown(object sender, EventArgs e)
        {
            // Page keys are checked in a fixed order, MED, ITT, GEN, MAI, MTM, DMT, PBL, and the
            // first authorized page becomes the selected tab; if none is authorized, the selection
            // is left unchanged.
            if (IsPageAuthorized("ITEM-MED"))
            {
                tabControl1.SelectedTab = tabPageMED;
            }
            else if (IsPageAuthorized("ITEM-ITT"))
            {
                tabControl1.SelectedTab = tabPageITT;
            }
            else if (IsPageAuthorized("ITEM-GEN"))
            {
                tabControl1.SelectedTab = tabPageGEN;
            }
            else if (IsPageAuthorized("ITEM-MAI"))
            {
                tabControl1.SelectedTab = tabPageMAI;
            }
            else if (IsPageAuthorized("ITEM-MTM"))
            {
                tabControl1.SelectedTab = tabPageMTM;
            }
            else if (IsPageAuthorized("ITEM-DMT"))
            {
                tabControl1.SelectedTab = tabPageDMT;
            }
            else if (IsPageAuthorized("ITEM-PBL"))
            {
                tabControl1.SelectedTab = tabPagePBL;
            }
            // Called directly because assigning the tab that is already selected raises no
            // SelectedIndexChanged. When the selection did change, the handler has already
            // activated the page; the isOpenedPage flags stop the first-view load from running
            // twice, but row formatting runs again.
            TabPageActivate();
        }

        /// <summary>
        /// For each page that matches the argument, the page is hidden first and then added back
        /// only if authorized. Example: with Item_GenericName and no ITEM-GEN right, tabPageGEN is
        /// removed and stays removed; with All_Pages, all seven pages are re-evaluated.
        /// </summary>
        public void ResetPagesAuthority(PageItems pageItem)
        {
            // Removing or adding pages can move the selected index; the flag stops that from
            // running TabPageActivate and loading a page's data as a side effect.
            SwitchOn_tabControl1_SelectedIndexChanged = false;
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Item_ItemType)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageITT);
                if (IsPageAuthorized("ITEM-ITT")) UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPageITT);
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Item_GenericName)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageGEN);
                if (IsPageAuthorized("ITEM-GEN")) UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPageGEN);
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Item_ManufacImporter)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageMAI);
                if (IsPageAuthorized("ITEM-MAI")) UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPageMAI);
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Item_Product)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageMED);
                if (IsPageAuthorized("ITEM-MED")) UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPageMED);
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Item_MedicalType)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageMTM);
                if (IsPageAuthorized("ITEM-MTM")) UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPageMTM);
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Item_DefineMedicalType)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageDMT);
                if (IsPageAuthorized("ITEM-DMT")) UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPageDMT);
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Item_ProductLabel)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPagePBL);
                if (IsPageAuthorized("ITEM-PBL")) UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPagePBL);
            }
            // The handler is re-armed only after every page change is done, so later user tab
            // clicks activate pages again.
            SwitchOn_tabControl1_SelectedIndexChanged = true;
        }

        /// <summary>
        /// Overload that re-evaluates all seven pages.
        /// </summary>
        public void ResetPagesAuthority()
        {
            ResetPagesAuthority(PageItems.All_Pages);
        }

        /// <summary>
        /// Only the block whose page equals SelectedTab runs. On the first visit a page runs its
        /// first_view and sets its flag. On later visits GEN, MAI and DMT reload their grids only
        /// while the matching APP_Config refresh flag is true, and clear that flag so the reload
        /// happens once per setting. The grids' row formatting is reapplied on every visit.
        /// </summary>
        public void TabPageActivate()
        {
            UTIL_DataGridViewHelper DGH = new UTIL_DataGridViewHelper();

            if (tabControl1.SelectedTab == tabPageITT)
            {
                if (!isOpenedPageITT)
                {
                    ITT_first_view();
                    isOpenedPageITT = true;
                }
            }

            if (tabControl1.SelectedTab == tabPageMED)
            {
                if (!isOpenedPageMED)
                {
                    // For MED the opened flag is set before MED_first_view runs; the ITT, GEN,
                    // MAI, MTM and DMT blocks set it after their first_view returns.
                    isOpenedPageMED = true;
                    MED_first_view();
                    MED_dgvItemList.Focus();
                }
                // Reapplies row formatting from the isSuppress and isDelete columns, ordered by
                // the seq column, each time the product tab is shown.
                DGH.SetFormatRows(ref MED_dgvItemList, "isSuppress", "isDelete", false, "seq");
            }

            if (tabControl1.SelectedTab == tabPageGEN)
            {
                if (!isOpenedPageGEN)
                {
                    GEN_first_view();
                    isOpenedPageGEN = true;
                }
                else
                {
                    if (APP_Config._PRF_Item_GEN_GenNameList)
                    {
                        GEN_reload_dgvGenNameList();
                        APP_Config._PRF_Item_GEN_GenNameList = false;
                    }
                }
                DGH.SetFormatRows(ref GEN_dgvGenNameList, "isSuppress");
            }

            if (tabControl1.SelectedTab == tabPageMAI)
            {
                if (!isOpenedPageMAI)
                {
                    MAI_first_view();
                    isOpenedPageMAI = true;
                }
                else
                {
                    if (APP_Config._PRF_Item_MAI_ManufacImporterList)
                    {
                        MAI_reload_dgvManufacImporterList();
                        APP_Config._PRF_Item_MAI_ManufacImporterList = false;
                    }
                }
                DGH.SetFormatRows(ref MAI_dgvManufacImporterList, "is_suppress");
            }

            if (tabControl1.SelectedTab == tabPageMTM)
            {
                if (!isOpenedPageMTM)
                {
                    MTM_first_view();
                    isOpenedPageMTM = true;
                }
                // The medical-type grid uses a different SetFormatRows overload that also reads
                // the medTypeAttr column against the value "L".
                DGH.SetFormatRows(ref MTM_dgvMedTypeList, true, "isSuppress", "medTypeAttr", "L");
            }

            if (tabControl1.SelectedTab == tabPageDMT)
            {
                if (!isOpenedPageDMT)
                {
                    DMT_first_view();
                    isOpenedPageDMT = true;
                }
                else
                {
                    // The source and target grids have separate refresh flags, so either can be
                    // reloaded without the other.
                    if (APP_Config._PRF_Item_DMT_SourceMedType)
                    {
                        DMT_reload_dgvSource();
                        APP_Config._PRF_Item_DMT_SourceMedType = false;
                    }
                    if (APP_Config._PRF_Item_DMT_TargeteMedType)
                    {
                        DMT_reload_dgvTarget();
                        APP_Config._PRF_Item_DMT_TargeteMedType = false;
                    }
                }
                DGH.SetFormatRows(ref DMT_dgvSourceItem, "isSuppress");
                DGH.SetFormatRows(ref DMT_dgvTargetItem, "isSuppress");
            }

            if (tabControl1.SelectedTab == tabPagePBL) 
            {
                if (!isOpenedPagePBL)
                {
                    // PBL is the one page whose startup_view runs here, on its first activation,
                    // instead of in UserInterfaceStarter; its label-format combo is rebuilt once
                    // after that.
                    PBL_startup_view();
                    isOpenedPagePBL = true;
                    PBL_Rebuild_cboProductLabelFormat();
                }
                // Runs on every visit to the label page, not only the first.
                PBL_reset_dgvItemListPattern();
            }

        }

        /// <summary>
        /// Sets the default grid cell font, builds the controls of six pages through their
        /// startup_view methods, then applies tab authority to all pages; the startup views run
        /// before any page is shown by this method.
        /// </summary>
        public void UserInterfaceStarter()
        {
            defaultGridCellFont = new Font("Tahoma", 9.75F);
            MED_startup_view();
            GEN_startup_view();
            MAI_startup_view();
            DMT_startup_view();
            ITT_startup_view();
            MTM_startup_view();
            ResetPagesAuthority(PageItems.All_Pages);
        }

        public void SelectTabProduct()
        {
            // Selects the page only if it is currently in the tab control, which
            // ResetPagesAuthority limits to authorized pages; otherwise the call does nothing. A
            // real selection change raises SelectedIndexChanged, which activates the page.
            if (tabControl1.TabPages.Contains(tabPageMED))
            {
                tabControl1.SelectedTab = tabPageMED;
            }
        }

        public void SelectTabGenericName()
        {
            if (tabControl1.TabPages.Contains(tabPageGEN))
            {
                tabControl1.SelectedTab = tabPageGEN;
            }
        }

        public void SelectTabManufacImporter()
        {
            if (tabControl1.TabPages.Contains(tabPageMAI))
            {
                tabControl1.SelectedTab = tabPageMAI;
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The tab switch ignores changes made while ResetPagesAuthority is rebuilding the
            // pages.
            if (SwitchOn_tabControl1_SelectedIndexChanged)
            {
                TabPageActivate();
            }
        }

        #endregion

        #region MED - Page

        #region Event Handle

        private void MED_dgvItemList_SelectionChanged(object sender, EventArgs e)
        {
            // Copies the selected row's item code into MED_tbxItemCode; nothing happens when the
            // switch is off or no row is selected.
            if (MED_SwitchOn_dgvItemList_SelectionChanged)
            {
                if (MED_dgvItemList.SelectedRows.Count > 0)
                {
                    MED_tbxItemCode.Text = MED_get_selected_itemCode();
                }
            }
        }

        /// <summary>
        /// Suppress and delete act on the clicked row by index. A header click (row -1) is
        /// ignored.
        /// </summary>
        private void MED_dgvItemList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // Dispatches by column name, so the column order in the grid does not matter; clicks
            // in other columns are ignored.
            switch (MED_dgvItemList.Columns[e.ColumnIndex].Name)
            {
                case "isSuppress":
                    MED_process_suppress_item_on_grid(e.RowIndex);
                    break;
                case "isDelete":
                    MED_process_delete_item_on_grid(e.RowIndex);
                    break;
            }
        }

        #endregion
        #endregion

        #region GEN - Page

        private void GEN_startup_view()
        {
            // Places the status box at the grid's left edge and 10 pixels above the bottom of the
            // tab page. Example: page height 500 and box height 30 give a top of 460.
            GEN_ctlStatusBox.Location = new Point(GEN_dgvGenNameList.Left, tabPageGEN.Height - GEN_ctlStatusBox.Height - 10);
            tabPageGEN.Controls.Add(GEN_ctlStatusBox);
            GEN_ctlRecordMode.Dock = DockStyle.Right;
            tabPageGEN.Controls.Add(GEN_ctlRecordMode);
            // Grid columns are created once here; GEN_first_view fills them with rows later, when
            // the tab is first opened.
            GEN_set_dgvGenNameList();
            // Tooltips are attached to each image button's inner pbx1 control.
            toolTip1.SetToolTip(GEN_imbSave.pbx1, "[F9] - บันทึก");
            toolTip1.SetToolTip(GEN_imbDelete.pbx1, "ลบชื่อสามัญทางยา");
            toolTip1.SetToolTip(GEN_imbReload.pbx1, "Reload");
        }

        /// <summary>
        /// Runs on the first visit to the GEN tab.
        /// </summary>
        private void GEN_first_view()
        {
            GEN_reload_dgvGenNameList();
        }

        /// <summary>
        /// Without Ctrl: F3 switches to new mode, clears the editor and focuses the name box; F4
        /// focuses the grid and moves the current cell to the selected row's name; F5 puts the
        /// caret at the end of the name; F7 selects the search text; F9 saves only while the save
        /// button is enabled. With Ctrl, 1 on the number row or keypad opens the label form if its
        /// button is enabled. Other keys are ignored.
        /// </summary>
        private void GEN_ShortCutKey_Excecute(KeyEventArgs e)
        {
            if (!e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.F3:
                        GEN_ctlRecordMode.SetModeNew();
                        GEN_reset_form();
                        GEN_rtxGenName.Focus();
                        break;
                    case Keys.F4:
                        GEN_dgvGenNameList.Focus();
                        // CurrentCell is moved only when a row is selected, which keeps
                        // SelectedRows[0] valid.
                        if (UTIL_DataGridViewHelper.HasRowSelected(ref GEN_dgvGenNameList, "genName"))
                        {
                            GEN_dgvGenNameList.CurrentCell = GEN_dgvGenNameList.SelectedRows[0].Cells["genName"];
                        }
                        break;
                    case Keys.F5:
                        GEN_rtxGenName.Focus();
                        GEN_rtxGenName.Select(GEN_rtxGenName.Text.Length, 0);
                        break;
                    case Keys.F7:
                        GEN_tbxSearch.Focus();
                        GEN_tbxSearch.SelectAll();
                        break;
                    case Keys.F9:
                        if (GEN_imbSave.Enabled) GEN_Save();
                        break;
                }
            }
            else
            {
                switch (e.KeyCode)
                {
                    case Keys.D1:
                    case Keys.NumPad1:
                        if (GEN_btSetLabel.Enabled) GEN_call_setLabel_form();
                        break;
                }
            }
        }

        /// <summary>
        /// Builds three columns: a hidden id, a read-only name and a suppress checkbox. The fill
        /// weights 90 and 10 give the name about 90 percent of the width. MultiSelect is on, but
        /// the getters below read only SelectedRows[0].
        /// </summary>
        private void GEN_set_dgvGenNameList()
        {
            UTIL_DataGridViewHelper DGH = new UTIL_DataGridViewHelper();
            DGH.SetDefaultPropertiesType1(ref GEN_dgvGenNameList);
            GEN_dgvGenNameList.MultiSelect = true;

            DataGridViewTextBoxColumn colGenNameId = DGH.CreateDgvTextBoxColumn("genNameId", "generic_name_id", "");
            colGenNameId.Visible = false;

            DataGridViewTextBoxColumn colGenName = DGH.CreateDgvTextBoxColumn("genName", "generic_name", "ชื่อสามัญทางยา");
            colGenName.FillWeight = 90F;
            colGenName.ReadOnly = true;

            DataGridViewCheckBoxColumn colIsSuppress = DGH.CreateDgvCheckBoxColumn("isSuppress", "is_suppress", "ระงับ");
            colIsSuppress.FillWeight = 10F;

            GEN_dgvGenNameList.Columns.Add(colGenNameId);
            GEN_dgvGenNameList.Columns.Add(colGenName);
            GEN_dgvGenNameList.Columns.Add(colIsSuppress);
        }

        /// <summary>
        /// Clears the grid, reads id, name and suppress flag for all generic names on a new
        /// connection ordered by UPPER(generic_name), so sorting ignores letter case, adds one grid
        /// row per record, then formats rows by the suppress flag. An empty table leaves an empty
        /// grid.
        /// </summary>
        public void GEN_reload_dgvGenNameList()
        {
            if (GEN_dgvGenNameList.Rows.Count > 0)
            {
                GEN_dgvGenNameList.Rows.Clear();
            }

            DTO_GenName genName = new DTO_GenName();
            genName.Connection = NewDbConnection();
            genName.dbOpen();

            string[] fields = new string[] { "generic_name_id", "generic_name", "is_suppress" };
            // Sorting on UPPER puts "abc" and "ABC" together instead of grouping them by case.
            string[] orderBy = new string[] { "UPPER(generic_name)" };
            DataTable dt = genName.GetDataTable(fields, "", orderBy);
            if (dt.Rows.Count > 0)
            {
                int newRow = -1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    newRow = GEN_dgvGenNameList.Rows.Add();
                    GEN_dgvGenNameList["genNameId", newRow].Value = UTIL_Data.ToInt32(dt.Rows[i]["generic_name_id"]);
                    GEN_dgvGenNameList["genName", newRow].Value = dt.Rows[i]["generic_name"].ToString();
                    GEN_dgvGenNameList["isSuppress", newRow].Value = UTIL_Data.ToBoolean(dt.Rows[i]["is_suppress"]);
                }
            }
            genName.dbClose();

            UTIL_DataGridViewHelper DGH = new UTIL_DataGridViewHelper();
            DGH.SetFormatRows(ref GEN_dgvGenNameList, "isSuppress");
        }

        /// <summary>
        /// Reloads the whole grid, then seeks the row whose genNameId matches; the id is passed as
        /// a string because SeekRow takes the value as text.
        /// </summary>
        private void GEN_reload_dgvGenNameList(int DefaultGenNameId)
        {
            GEN_reload_dgvGenNameList();
            UTIL_DataGridViewHelper.SeekRow(ref GEN_dgvGenNameList, "genNameId", DefaultGenNameId.ToString(), "genName");
        }

        /// <summary>
        /// Returns 0 when no row is selected; otherwise it returns the id of the first selected
        /// row.
        /// </summary>
        private int GEN_get_dgvGenNameList_selected_genericNameId()
        {
            int genericNameId = 0;
            if (GEN_dgvGenNameList.SelectedRows.Count > 0)
            {
                genericNameId = UTIL_Data.ToInt32(GEN_dgvGenNameList.SelectedRows[0].Cells["genNameId"].Value);
            }
            return genericNameId;
        }

        /// <summary>
        /// Returns an empty string when no row is selected.
        /// </summary>
        private string GEN_get_dgvGenNameList_selected_genericName()
        {
            string genericName = string.Empty;
            if (GEN_dgvGenNameList.SelectedRows.Count > 0)
            {
                genericName = GEN_dgvGenNameList.SelectedRows[0].Cells["genName"].Value.ToString();
            }
            return genericName;
        }

        /// <summary>
        /// Does nothing for empty search text. Otherwise it finds the first matching generic name
        /// in the database and seeks its row in the grid; when nothing matches, the grid selection
        /// is not changed.
        /// </summary>
        private void GEN_Searching()
        {
            if (GEN_tbxSearch.Text != string.Empty)
            {
                DTO_GenName genName = new DTO_GenName();
                genName.Connection = NewDbConnection();
                genName.dbOpen();

                string[] fields = new string[] { "generic_name_id" };
                // Upper-casing matches the UPPER() in the condition, and each single quote is
                // doubled so it stays inside the SQL literal. Example: "o'b" becomes "O''B".
                string searchText = GEN_tbxSearch.Text.ToUpper().Replace("'", "''");
                string condition = string.Empty;
                // Checked gives a contains match, unchecked a prefix match. Example: "para" yields
                // LIKE '%PARA%' or LIKE 'PARA%'.
                if (GEN_cbxSearch.Checked)
                {
                    condition = "UPPER(generic_name) LIKE '%" + searchText + "%'";
                }
                else
                {
                    condition = "UPPER(generic_name) LIKE '" + searchText + "%'";
                }
                string[] orderBy = new string[] { "generic_name" };
                // Only one row is fetched, the first in generic_name order; that is the row the
                // grid then seeks.
                genName.SetLimit(1);
                DataTable dt = genName.GetDataTable(fields, condition, orderBy);
                if (dt.Rows.Count > 0)
                {
                    UTIL_DataGridViewHelper.SeekRow(ref GEN_dgvGenNameList, "genNameId", dt.Rows[0]["generic_name_id"].ToString(), "genName");
                }
                genName.dbClose();
            }
        }

        /// <summary>
        /// Loads all columns of one generic name into the editor, and clears the form when no row
        /// has that id.
        /// </summary>
        private void GEN_retrieve_data(int genericNameId)
        {
            DTO_GenName genName = new DTO_GenName();
            genName.Connection = NewDbConnection();
            genName.dbOpen();

            string[] fields = new string[] { "*" };
            DataTable dt = genName.GetDataTable(fields, "generic_name_id=" + genericNameId.ToString());
            if (dt.Rows.Count > 0)
            {
                GEN_rtxGenName.Text = dt.Rows[0]["generic_name"].ToString();
                GEN_rtxGenExt.Text = dt.Rows[0]["generic_ext"].ToString();
                // Maps the stored sub_acc letter to one of five radio buttons; any other value,
                // including an empty string, selects GEN_radNoDefine.
                switch (dt.Rows[0]["sub_acc"].ToString())
                {
                    case "ก":
                        GEN_radA.Checked = true;
                        break;
                    case "ข":
                        GEN_radB.Checked = true;
                        break;
                    case "ค":
                        GEN_radC.Checked = true;
                        break;
                    case "ง":
                        GEN_radD.Checked = true;
                        break;
                    case "จ":
                        GEN_radE.Checked = true;
                        break;
                    default:
                        GEN_radNoDefine.Checked = true;
                        break;
                }
                GEN_tbxCreateBy.Text = dt.Rows[0]["create_by"].ToString();
                GEN_tbxCreateDate.Text = dt.Rows[0]["create_date"].ToString();
                GEN_tbxLastUpdate.Text = dt.Rows[0]["last_date"].ToString();
                // Convert.ToBoolean is used here, while the grid loader uses UTIL_Data.ToBoolean
                // for the same column.
                bool isSuppress = Convert.ToBoolean(dt.Rows[0]["is_suppress"]);
                GEN_cbxSuppress.Checked = isSuppress;
            }
            else
            {
                GEN_reset_form();
            }
            genName.dbClose();
        }

        /// <summary>
        /// Clears the grid selection and every editor field, resets the radio buttons to undefined
        /// and disables save, delete and label.
        /// </summary>
        private void GEN_reset_form()
        {
            GEN_dgvGenNameList.ClearSelection();
            GEN_rtxGenName.Text = string.Empty;
            GEN_rtxGenExt.Text = string.Empty;
            GEN_radNoDefine.Checked = true;
            GEN_tbxCreateDate.Text = string.Empty;
            GEN_tbxLastUpdate.Text = string.Empty;
            GEN_tbxCreateBy.Text = string.Empty;
            GEN_cbxSuppress.Checked = false;
            GEN_isExistLabel = false;
            GEN_imbSave.Enabled = false;
            GEN_imbDelete.Enabled = false;
            GEN_btSetLabel.Enabled = false;
        }

        /// <summary>
        /// Uses two DTOs, each on its own connection. The label button is enabled only if the
        /// generic-name id exists, and its image and GEN_isExistLabel show whether that name
        /// already has a label.
        /// </summary>
        private void GEN_set_setLabel_button(int genericNameId)
        {
            DTO_GenName genName = new DTO_GenName();
            genName.Connection = NewDbConnection();
            genName.dbOpen();
            if (genName.GenericNameIdExists(genericNameId))
            {
                GEN_btSetLabel.Enabled = true;
            }
            else
            {
                GEN_btSetLabel.Enabled = false;
            }
            genName.dbClose();

            DTO_GenNameLabel genNameLabel = new DTO_GenNameLabel();
            genNameLabel.Connection = NewDbConnection();
            genNameLabel.dbOpen();
            if (genNameLabel.IsGenNameLabelExists(genericNameId))
            {
                GEN_btSetLabel.Image = Properties.Resources.bt_set_label02;
                GEN_isExistLabel = true;
            }
            else
            {
                GEN_btSetLabel.Image = Properties.Resources.bt_set_label01;
                GEN_isExistLabel = false;
            }
            genNameLabel.dbClose();
        }

        /// <summary>
        /// Toggles suppression for one row. Example: a checked cell becomes false. The new value is
        /// written to the cell, then to the database by id, then copied to the editor checkbox, and
        /// that row is reformatted. CurrentRow must be a valid data-row index.
        /// </summary>
        private void GEN_process_suppress_item_on_grid(int CurrentRow)
        {
            int genericNameId = UTIL_Data.ToInt32(GEN_dgvGenNameList.Rows[CurrentRow].Cells["genNameId"].Value);
            bool isSuppress = !Convert.ToBoolean(GEN_dgvGenNameList.Rows[CurrentRow].Cells["isSuppress"].Value);
            GEN_dgvGenNameList.Rows[CurrentRow].Cells["isSuppress"].Value = isSuppress;

            DTO_GenName genName = new DTO_GenName();
            genName.Connection = NewDbConnection();
            genName.dbOpen();
            genName.SetValue("is_suppress", isSuppress);
            genName.Update("generic_name_id=" + genericNameId.ToString());
            genName.dbClose();

            GEN_cbxSuppress.Checked = isSuppress;
            UTIL_DataGridViewHelper DGH = new UTIL_DataGridViewHelper();
            DGH.SetFormatRow(ref GEN_dgvGenNameList, CurrentRow, isSuppress, false);
        }

        /// <summary>
        /// Opens the label form modally for the selected id; the FormClosed handler refreshes the
        /// label button, and the form is disposed after ShowDialog returns because a modal form is
        /// not disposed when it closes.
        /// </summary>
        private void GEN_call_setLabel_form()
        {
            form_SetGenNameLabel form = new form_SetGenNameLabel(GEN_get_dgvGenNameList_selected_genericNameId());
            form.FormClosed += new FormClosedEventHandler(form_setGenNameLabel_FormClosed);
            form.ShowDialog();
            form.Dispose();
        }

        /// <summary>
        /// Re-reads the selected id after the dialog closes, so the button shows the label state
        /// the dialog left behind.
        /// </summary>
        private void form_setGenNameLabel_FormClosed(object sender, FormClosedEventArgs e)
        {
            GEN_set_setLabel_button(GEN_get_dgvGenNameList_selected_genericNameId());
        }

        /// <summary>
        /// Shows a wait cursor on the tab page while saving and restores it at the end. The
        /// duplicate-name check runs only in new mode.
        /// </summary>
        private void GEN_Save()
        {
            tabPageGEN.Cursor = Cursors.WaitCursor;
            bool canSave = true;
            int genericNameId = 0;
            bool wasInactive = false;
            bool isSuppress = GEN_cbxSuppress.Checked;

            DTO_GenName genName = new DTO_GenName();
            genName.Connection = NewDbConnection();
            genName.dbOpen();

            if (GEN_ctlRecordMode.IsModeNew())
            {
                if (genName.GenericNameExists(GEN_rtxGenName.Text))
                {
                    // canSave is cleared only inside the OK branch: the grid is moved to the
                    // existing name and nothing is written.
                    if (MessageBox.Show("พบว่ามีชื่อสามัญทางยา " + GEN_rtxGenName.Text + " อยู่แล้ว ไม่สามารถสร้างซ้ำได้ !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == DialogResult.OK)
                    {
                        UTIL_DataGridViewHelper.SeekRow(ref GEN_dgvGenNameList, "genName", GEN_rtxGenName.Text, "genName");
                        canSave = false;
                    }
                }
            }

            if (canSave)
            {
                // Turns the checked radio into its letter code; if none of the five is checked, as
                // with GEN_radNoDefine, an empty string is stored.
                string subAcc = "";
                if (GEN_radA.Checked) subAcc = "ก";
                if (GEN_radB.Checked) subAcc = "ข";
                if (GEN_radC.Checked) subAcc = "ค";
                if (GEN_radD.Checked) subAcc = "ง";
                if (GEN_radE.Checked) subAcc = "จ";

                // Name and extension are trimmed before storing, while the duplicate check above
                // uses the untrimmed text.
                genName.SetValue("generic_name", GEN_rtxGenName.Text.Trim());
                genName.SetValue("generic_ext", GEN_rtxGenExt.Text.Trim());
                genName.SetValue("sub_acc", subAcc);
                genName.SetValue("is_suppress", isSuppress);
                genName.SetValue("last_date", DateTime.Now);

                // Edit mode updates the row whose id is taken from the current grid selection, so
                // that selection must still point at the edited record.
                if (GEN_ctlRecordMode.IsModeEdit())
                {
                    genericNameId = GEN_get_dgvGenNameList_selected_genericNameId();
                    wasInactive = !genName.IsActive(genericNameId);
                    genName.Update("generic_name_id=" + genericNameId.ToString());
                }
                else
                {
                    genName.SetValue("create_by", APP_Config.UserId);
                    genName.SetValue("create_date", DateTime.Now);
                    // On a successful insert, the new id is kept and the label button refreshed,
                    // and the record mode switches to edit so the next save updates this row
                    // instead of inserting again.
                    if (genName.Insert() > 0)
                    {
                        genericNameId = genName.InsertId;
                        GEN_set_setLabel_button(genericNameId);
                        GEN_ctlRecordMode.SetModeEdit();
                    }
                }
                GEN_ctlStatusBox.StatusText = "...ข้อมูลได้รับการบันทึกแล้ว";
                GEN_ctlStatusBox.ShowText();
                // Reloads the grid and reselects the saved row by its id.
                GEN_reload_dgvGenNameList(genericNameId);
            }
            genName.dbClose();
            tabPageGEN.Cursor = Cursors.Default;
        }

        #endregion

        #region MAI - Page

        /// <summary>
        /// Follows the GEN_Save flow for manufacturer and importer names: duplicate check in new
        /// mode only, then update by the selected mi_id or insert with creator and date, then a
        /// status message and a reload that seeks the saved row.
        /// </summary>
        private void MAI_Save()
        {
            tabPageMAI.Cursor = Cursors.WaitCursor;
            bool canSave = true;
            int manufacImporterId = 0;
            bool wasInactive = false;
            bool isSuppress = MAI_cbxSuppress.Checked;

            DTO_ManufacImporter manufacImporter = new DTO_ManufacImporter();
            manufacImporter.Connection = NewDbConnection();
            manufacImporter.dbOpen();

            if (MAI_ctlRecordMode.IsModeNew())
            {
                if (manufacImporter.ManufacImporterNameExists(MAI_rtxManufacImporterName.Text))
                {
                    if (MessageBox.Show("พบว่ามีชื่อผู้ผลิตหรือผู้นำเข้า " + MAI_rtxManufacImporterName.Text + " อยู่แล้ว ไม่สามารถสร้างซ้ำได้ !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == DialogResult.OK)
                    {
                        UTIL_DataGridViewHelper.SeekRow(ref MAI_dgvManufacImporterList, "mi_name", MAI_rtxManufacImporterName.Text, "mi_name");
                        canSave = false;
                    }
                }
            }

            if (canSave)
            {
                // The type is "I" when the importer radio is checked and "M" in every other case.
                string miType = MAI_radImporter.Checked ? "I" : "M";
                manufacImporter.SetValue("mi_name", MAI_rtxManufacImporterName.Text.Trim());
                manufacImporter.SetValue("mi_type", miType);
                manufacImporter.SetValue("mi_note", MAI_rtxNote.Text.Trim());
                manufacImporter.SetValue("is_suppress", isSuppress);
                // This table stores its update time in last_update, not in the last_date column
                // that generic names use.
                manufacImporter.SetValue("last_update", DateTime.Now);

                if (MAI_ctlRecordMode.IsModeEdit())
                {
                    manufacImporterId = MAI_get_dgvManufacImporterList_selected_manufacImporterId();
                    wasInactive = !manufacImporter.IsActive(manufacImporterId);
                    manufacImporter.Update("mi_id=" + manufacImporterId.ToString());
                }
                else
                {
                    manufacImporter.SetValue("create_by", APP_Config.UserId);
                    manufacImporter.SetValue("create_date", DateTime.Now);
                    // Unlike GEN_Save, a successful insert here refreshes no label button; only
                    // the id is kept and the mode switches to edit.
                    if (manufacImporter.Insert() > 0)
                    {
                        manufacImporterId = manufacImporter.InsertId;
                        MAI_ctlRecordMode.SetModeEdit();
                    }
                }
                MAI_ctlStatusBox.StatusText = "...ข้อมูลได้รับการบันทึกแล้ว";
                MAI_ctlStatusBox.ShowText();
                MAI_reload_dgvManufacImporterList(manufacImporterId);
            }
            manufacImporter.dbClose();
            tabPageMAI.Cursor = Cursors.Default;
        }

        #endregion
    }
}
