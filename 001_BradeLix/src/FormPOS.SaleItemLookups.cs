/*
 * Sets up the item lookups on the sale screen: one universal search list and four auto-complete
 * lists over item code, trade name, generic name and barcode. Each list is created by a build
 * method and later wired by a finalset method, which points it at the sibling text boxes and lists
 * it should fill and adds it to the form. The finalset step must run after all builds because it
 * passes the other lists' fields. Picking from any list ticks the show-lot-in-stock option and
 * hands the searched field to SAL_select_item. The same part also shapes the location combo, the
 * lot grid and the unit combo, and each database read opens a fresh connection and closes it when
 * done.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    public partial class FormPOS : UI_Screen
    {
        /* #################################  SAL Section  ####################################### */
        










        /* ############################################# */

        private void SAL_cacUniversalSearch_ExtendedKeyFound(ExtendedKeyFoundArgs e)
        {
            // Nothing happens when the search returns no extended values.
            if (e.ExtendedReturnValues.Length > 0)
            {
                SAL_atcItemCode.Text = e.ExtendedReturnValues[0];
                // The item-code list is switched off so that setting the text above does not leave
                // its dropdown open.
                SAL_atc_listItemCode.Off();
                DTO_Item dtoItem = new DTO_Item();
                dtoItem.Connection = this.NewDbConnection();
                dtoItem.dbOpen();
                // A null value becomes an empty string, and single quotes are doubled so the code
                // stays inside the SQL literal; for example O'12 becomes O''12.
                string itemCode = (e.ExtendedReturnValues[0] ?? "").Replace("'", "''");
                // Left-joins inv_gen_name on generic_name_id so an item without a generic name
                // still returns its trade name, with an empty generic name.
                DataTable dtbl = dtoItem.GetJoinDataTable(new string[] { "inv_gen_name" }, new string[] { "a.generic_name_id", "b.generic_name_id" },
                                                            new JoinType[] { JoinType.Left }, new string[] { "a.trade_name", "b.generic_name" }, "a.item_code='" + itemCode + "'");
                // When no item matches, the trade and generic name boxes keep their earlier text.
                if (dtbl.Rows.Count > 0)
                {
                    SAL_atcTradeName.Text = dtbl.Rows[0]["trade_name"].ToString();
                    SAL_atc_listTradeName.Off();
                    SAL_atcGenericName.Text = dtbl.Rows[0]["generic_name"].ToString();
                    SAL_atc_listGenericName.Off();
                }
                // The connection is closed before SAL_select_item runs, so that call does not use
                // this connection.
                dtoItem.dbClose();
                SAL_radShowLotInStock.Checked = true;
                // In extended mode the item is looked up by code using the search box text;
                // otherwise it is looked up by trade name with empty text. The last argument is
                // true only when auto-add-row is unticked.
                SAL_select_item((SAL_cac_listUniversalSearch.ExtendedActive ? ItemField.ItemCode : ItemField.TradeName),
                                (SAL_cac_listUniversalSearch.ExtendedActive ? SAL_cacUniversalSearch.Text : ""),
                                (!SAL_cbxAutoAddRow.Checked));
            }
        }

        private void SAL_cacUniversalSearch_AutoCompleteSelected()
        {
            SAL_radShowLotInStock.Checked = true;
            // The last argument is false only when auto-add-row is ticked and the current page's
            // detail input mode is browse; any other combination passes true.
            SAL_select_item(ItemField.TradeName, ((!SAL_cbxAutoAddRow.Checked) || (SAL_detailInputMode[SAL_pageNumber] != TBL_UI_Mode.CONST_BROWSE)));
        }

        private void SAL_finalset_cacUniversalSearch()
        {
            // Index i goes with text box i and list i, so the item-code, trade-name and
            // generic-name boxes receive values 0, 1 and 2 in that order.
            SAL_cac_listUniversalSearch.SetTarget(
                new TextBox[] { SAL_atcItemCode, SAL_atcTradeName, SAL_atcGenericName },
                new int[] { 0, 1, 2 },
                new CTL_AutoComplete[] { SAL_atc_listItemCode, SAL_atc_listTradeName, SAL_atc_listGenericName }
            );
            this.Controls.Add(SAL_cac_listUniversalSearch);
        }

        private void SAL_build_atcItemCode()
        {
            // Lists visible items with their generic name through a left join, matches on the
            // upper-cased item code and sorts by item code.
            SAL_atc_listItemCode = new CTL_AutoComplete(
                ref SAL_atcItemCode,
                new string[] { "inv_item", "inv_gen_name" },
                new string[] { "generic_name_id", "generic_name_id" },
                new JoinType[] { JoinType.Left },
                new string[] { "b.generic_name", "a.item_code", "a.trade_name" },
                "(NOT a.is_suppress)",
                new string[] { "UPPER(a.item_code)" },
                new string[] { "a.item_code" }
            );
            // The zero weight gives the generic-name column no width, leaving 35:65 between code
            // and trade name.
            SAL_atc_listItemCode.ColumnsFillWeight = new float[] { 0, 35, 65 };
            SAL_atc_listItemCode.AutoCompleteSelected += new AutoCompleteSelectedHandler(SAL_atc_listItemCode_AutoCompleteSelected);
            // Column 1 is a.item_code in the select list, so the chosen row's code is what appears
            // in the box.
            SAL_atc_listItemCode.DisplayedColumnIndex = 1;
            SAL_atc_listItemCode.ManageDelay = true;
            SAL_atc_listItemCode.Size = new Size(420, 160);
            SAL_atc_listItemCode.ColumnHeaders = new string[] { "", "รหัสสินค้า", "ชื่อทางการค้า" };
            // Matching starts at the first character for codes, whereas the trade and generic name
            // lists leave this off.
            SAL_atc_listItemCode.SearchFromFirstChar = true;
            SAL_atc_listItemCode.FocusTextBoxAfterSelection = false;
        }

        private void SAL_atc_listItemCode_AutoCompleteSelected()
        {
            SAL_radShowLotInStock.Checked = true;
            SAL_select_item(ItemField.ItemCode, (!SAL_cbxAutoAddRow.Checked));
            // Unlike the barcode list, a choice here also fills in the barcode after the item is
            // selected.
            SAL_fill_barcode();
        }

        private void SAL_finalset_atcItemCode()
        {
            // Each index is that column's position in this list's select fields: 2 is a.trade_name
            // for the trade-name box and 0 is b.generic_name for the generic-name box.
            SAL_atc_listItemCode.SetTarget(
                new TextBox[] { SAL_atcTradeName, SAL_atcGenericName },
                new int[] { 2, 0 },
                new CTL_AutoComplete[] { SAL_atc_listTradeName, SAL_atc_listGenericName }
            );
            this.Controls.Add(SAL_atc_listItemCode);
        }

        private void SAL_build_atcTradeName()
        {
            // Uses the same query shape as the item-code list, but matches and sorts on the trade
            // name.
            SAL_atc_listTradeName = new CTL_AutoComplete(
                ref SAL_atcTradeName,
                new string[] { "inv_item", "inv_gen_name" },
                new string[] { "generic_name_id", "generic_name_id" },
                new JoinType[] { JoinType.Left },
                new string[] { "b.generic_name", "a.item_code", "a.trade_name" },
                "(NOT a.is_suppress)",
                new string[] { "UPPER(a.trade_name)" },
                new string[] { "a.trade_name" }
            );
            SAL_atc_listTradeName.ColumnsFillWeight = new float[] { 0, 35, 65 };
            SAL_atc_listTradeName.AutoCompleteSelected += new AutoCompleteSelectedHandler(SAL_atc_listTradeName_AutoCompleteSelected);
            // Column 2 is a.trade_name, so the trade name is shown in the box after a choice.
            SAL_atc_listTradeName.DisplayedColumnIndex = 2;
            SAL_atc_listTradeName.ManageDelay = true;
            SAL_atc_listTradeName.Size = new Size(420, 160);
            SAL_atc_listTradeName.ColumnHeaders = new string[] { "", "รหัสสินค้า", "ชื่อทางการค้า" };
            SAL_atc_listTradeName.SearchFromFirstChar = false;
            SAL_atc_listTradeName.FocusTextBoxAfterSelection = false;
        }

        private void SAL_atc_listTradeName_AutoCompleteSelected()
        {
            SAL_radShowLotInStock.Checked = true;
            SAL_select_item(ItemField.TradeName, (!SAL_cbxAutoAddRow.Checked));
            SAL_fill_barcode();
        }

        private void SAL_finalset_atcTradeName()
        {
            // Index 1 is a.item_code and index 0 is b.generic_name in this list's select fields.
            SAL_atc_listTradeName.SetTarget(
                new TextBox[] { SAL_atcItemCode, SAL_atcGenericName },
                new int[] { 1, 0 },
                new CTL_AutoComplete[] { SAL_atc_listItemCode, SAL_atc_listGenericName }
            );
            this.Controls.Add(SAL_atc_listTradeName);
        }

        private void SAL_build_atcGenericName()
        {
            // Uses JoinType.None instead of Left, and the select order puts item code first, so
            // the column indexes differ from the other two lists.
            SAL_atc_listGenericName = new CTL_AutoComplete(
                ref SAL_atcGenericName,
                new string[] { "inv_item", "inv_gen_name" },
                new string[] { "generic_name_id", "generic_name_id" },
                new JoinType[] { JoinType.None },
                new string[] { "a.item_code", "b.generic_name", "a.trade_name" },
                "(NOT a.is_suppress)",
                new string[] { "UPPER(b.generic_name)", "UPPER(a.trade_name)" },
                new string[] { "b.generic_name" }
            );
            // Item code gets zero weight; generic and trade names share the remaining width
            // 110:90, and the list is 460 wide rather than 420.
            SAL_atc_listGenericName.ColumnsFillWeight = new float[] { 0, 110, 90 };
            SAL_atc_listGenericName.AutoCompleteSelected += new AutoCompleteSelectedHandler(SAL_atc_listGenericName_AutoCompleteSelected);
            SAL_atc_listGenericName.DisplayedColumnIndex = 1;
            SAL_atc_listGenericName.ManageDelay = true;
            SAL_atc_listGenericName.Size = new Size(460, 160);
            SAL_atc_listGenericName.ColumnHeaders = new string[] { "", "ชื่อสามัญ", "ชื่อทางการค้า" };
            SAL_atc_listGenericName.SearchFromFirstChar = false;
            SAL_atc_listGenericName.FocusTextBoxAfterSelection = false;
        }

        private void SAL_atc_listGenericName_AutoCompleteSelected()
        {
            SAL_radShowLotInStock.Checked = true;
            SAL_select_item(ItemField.GenericName, (!SAL_cbxAutoAddRow.Checked));
            SAL_fill_barcode();
        }

        private void SAL_finalset_atcGenericName()
        {
            // Index 0 is a.item_code and index 2 is a.trade_name here, because this list selects
            // item code first.
            SAL_atc_listGenericName.SetTarget(
                new TextBox[] { SAL_atcItemCode, SAL_atcTradeName },
                new int[] { 0, 2 },
                new CTL_AutoComplete[] { SAL_atc_listItemCode, SAL_atc_listTradeName }
            );
            this.Controls.Add(SAL_atc_listGenericName);
        }

        private void SAL_build_atcBarcode()
        {
            // Joins item units to items with a plain join and to generic names with a left join;
            // the four join fields make two pairs, one for each join type.
            SAL_atc_listBarcode = new CTL_AutoComplete(
                ref SAL_atcBarcode,
                new string[] { "inv_item_unit_data", "inv_item", "inv_gen_name" },
                new string[] { "a.item_code", "b.item_code", "b.generic_name_id", "c.generic_name_id" },
                new JoinType[] { JoinType.None, JoinType.Left },
                new string[] { "c.generic_name", "a.barcode", "a.item_code", "b.trade_name" },
                "(NOT b.is_suppress)",
                new string[] { "a.item_code", "a.barcode" },
                new string[] { "a.barcode" }
            );
            // The four weights follow the four select fields, with generic name hidden at weight
            // 0.
            SAL_atc_listBarcode.ColumnsFillWeight = new float[] { 0, 27, 27, 46 };
            SAL_atc_listBarcode.AutoCompleteSelected += new AutoCompleteSelectedHandler(SAL_atc_listBarcode_AutoCompleteSelected);
            SAL_atc_listBarcode.DisplayedColumnIndex = 1;
            SAL_atc_listBarcode.ManageDelay = true;
            SAL_atc_listBarcode.Size = new Size(420, 180);
            SAL_atc_listBarcode.ColumnHeaders = new string[] { "", "บาร์โค้ด", "รหัสสินค้า", "ชื่อทางการค้า" };
            // Automatic completion is turned off for this list alone, and its condition fields are
            // not upper-cased.
            SAL_atc_listBarcode.SuppressAutoComplete = true;
            SAL_atc_listBarcode.SearchFromFirstChar = true;
            SAL_atc_listBarcode.FocusTextBoxAfterSelection = false;
        }

        private void SAL_finalset_atcBarcode()
        {
            SAL_atc_listBarcode.SetTarget(
                new TextBox[] { SAL_atcItemCode, SAL_atcTradeName, SAL_atcGenericName },
                new int[] { 2, 3, 0 },
                new CTL_AutoComplete[] { SAL_atc_listItemCode, SAL_atc_listTradeName, SAL_atc_listGenericName }
            );
            this.Controls.Add(SAL_atc_listBarcode);
        }

        private void SAL_atc_listBarcode_AutoCompleteSelected()
        {
            SAL_radShowLotInStock.Checked = true;
            // Passes the barcode text straight into the selection and skips SAL_fill_barcode,
            // because the box already holds a barcode.
            SAL_select_item(ItemField.Barcode, SAL_atcBarcode.Text, (!SAL_cbxAutoAddRow.Checked));
        }

        /* ############################################################################ */

        private string SAL_get_stock_avail_only_loc_filter_sql_where()
        {
            // Builds the lot filter from the selected lot, turning null into an empty string and
            // doubling quotes. For lot L01 this gives a.lot_no='L01' AND a.loc_onhand<>0, which
            // keeps negative quantities as well as positive ones.
            return "a.lot_no='" + (SAL_get_selected_lot_no() ?? "").Replace("'", "''") + "' AND a.loc_onhand<>0";
        }

        private void SAL_build_mccLoc()
        {
            // The where text is built once here from the lot selected at this moment;
            // SAL_set_mccLoc_Filter with StockAvailableOnly rebuilds it for a later lot.
            SAL_mcc_listLoc = new CTL_MultiColumnsComboBox(
                ref SAL_mccLoc,
                new string[] { "inv_loc_onhand", "inv_location" },
                new string[] { "loc_id", "loc_id" },
                new JoinType[] { JoinType.None },
                new string[] { "a.loc_id", "b.loc_name" },
                SAL_get_stock_avail_only_loc_filter_sql_where(),
                new string[] { "b.sale_loc_seq", "a.loc_id" },
                new string[] { "a.loc_id" }
            );
            // Groups on sequence, id and name so that a location with several on-hand rows for the
            // lot shows up once.
            SAL_mcc_listLoc.GroupByFields = new string[] { "b.sale_loc_seq", "a.loc_id", "b.loc_name" };
            SAL_mcc_listLoc.ColumnsFillWeight = new float[] { 25, 75 };
            SAL_mcc_listLoc.AutoCompleteSelected += new AutoCompleteSelectedHandler(SAL_mcc_listLoc_AutoCompleteSelected);
            SAL_mcc_listLoc.DisplayedColumnIndex = 0;
            SAL_mcc_listLoc.AllowEdit = false;
            SAL_mcc_listLoc.ManageDelay = false;
            SAL_mcc_listLoc.Size = new Size(280, 100);   
        }

        private void SAL_mcc_listLoc_AutoCompleteSelected()
        {
        }

        private void SAL_finalset_mccLoc()
        {
            this.Controls.Add(SAL_mcc_listLoc);
        }

        private void SAL_set_mccLoc_Filter(POS_LocationFilterMethod locationFilterMethod)
        {
            // Every case sets all eight query parts, so nothing carries over from the previous
            // mode. The single-table cases use column names without a table prefix. A value
            // outside the four handled ones leaves the combo unchanged.
            switch(locationFilterMethod)
            {
                case POS_LocationFilterMethod.None :
                    SAL_mcc_listLoc.TableNames = new string[] { "inv_location" };
                    SAL_mcc_listLoc.JoinFields = new string[] { };
                    SAL_mcc_listLoc.JoinTypes = new JoinType[] { };
                    SAL_mcc_listLoc.SelectFields = new string[] { "loc_id", "loc_name" };
                    // Limits the list to one fixed location id.
                    SAL_mcc_listLoc.SqlWhereText = "loc_id='9999999999'";
                    SAL_mcc_listLoc.GroupByFields = new string[] { };
                    SAL_mcc_listLoc.OrderFields = new string[] { "loc_id" };
                    SAL_mcc_listLoc.ConditionFields = new string[] { "loc_id" };
                    break;
                case POS_LocationFilterMethod.StockAvailableOnly :
                    SAL_mcc_listLoc.TableNames = new string[] { "inv_loc_onhand", "inv_location" };
                    SAL_mcc_listLoc.JoinFields = new string[] { "loc_id", "loc_id" };
                    SAL_mcc_listLoc.JoinTypes = new JoinType[] { JoinType.None };
                    SAL_mcc_listLoc.SelectFields = new string[] { "a.loc_id", "b.loc_name" };
                    // Calls the filter builder again so the combo follows the lot selected now.
                    SAL_mcc_listLoc.SqlWhereText = SAL_get_stock_avail_only_loc_filter_sql_where();
                    SAL_mcc_listLoc.GroupByFields = new string[] { "b.sale_loc_seq", "a.loc_id", "b.loc_name" };
                    SAL_mcc_listLoc.OrderFields = new string[] { "b.sale_loc_seq", "a.loc_id" };
                    SAL_mcc_listLoc.ConditionFields = new string[] { "a.loc_id" };
                    break;
                case POS_LocationFilterMethod.AllLocation: 
                    SAL_mcc_listLoc.TableNames = new string[] { "inv_location" };
                    SAL_mcc_listLoc.JoinFields = new string[] { };
                    SAL_mcc_listLoc.JoinTypes = new JoinType[] { };
                    SAL_mcc_listLoc.SelectFields = new string[] { "loc_id", "loc_name" };
                    SAL_mcc_listLoc.SqlWhereText = "(NOT is_suppress)"; 
                    SAL_mcc_listLoc.GroupByFields = new string[] { };
                    SAL_mcc_listLoc.OrderFields = new string[] { "sale_loc_seq", "loc_id" };
                    SAL_mcc_listLoc.ConditionFields = new string[] { "loc_id" };
                    break;
                case POS_LocationFilterMethod.SaleLocationOnly: 
                    SAL_mcc_listLoc.TableNames = new string[] { "inv_location" };
                    SAL_mcc_listLoc.JoinFields = new string[] { };
                    SAL_mcc_listLoc.JoinTypes = new JoinType[] { };
                    SAL_mcc_listLoc.SelectFields = new string[] { "loc_id", "loc_name" };
                    // Like AllLocation, but also requires is_sale_loc and sorts by sale_loc_seq
                    // alone.
                    SAL_mcc_listLoc.SqlWhereText = "(NOT is_suppress) AND is_sale_loc";
                    SAL_mcc_listLoc.GroupByFields = new string[] { };
                    SAL_mcc_listLoc.OrderFields = new string[] { "sale_loc_seq" };
                    SAL_mcc_listLoc.ConditionFields = new string[] { "loc_id" };
                    break;
            }
        }

        public void SAL_set_dgv_lotlist()
        {
            DTO_Sys_Config dtoSysConfig = new DTO_Sys_Config();
            dtoSysConfig.Connection = this.NewDbConnection();
            dtoSysConfig.dbOpen();

            Boolean biggerThanNormalSize = true;
            // Compared after upper-casing, so the setting matches in any letter case. Only
            // USEDEFAULTSALELOC switches to the narrower layout that shows a location column.
            string selectSaleLocationMethod = dtoSysConfig.GetSystemConfigString(DTO_Sys_Config.sysConfigId_selectSaleLocationMethod).ToUpper();
            if (selectSaleLocationMethod == "USEDEFAULTSALELOC") biggerThanNormalSize = false;

            dtoSysConfig.dbClose();

            UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();

            // Clearing every column first lets this method run again without adding duplicate
            // columns.
            dgvHelper.RemoveAllColumns(ref SAL_dgvLotList);

            // With AutoGenerateColumns off, a bound data source adds no columns beyond the ones
            // defined below.
            SAL_dgvLotList.AutoGenerateColumns = false;
            SAL_dgvLotList.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            SAL_dgvLotList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            SAL_dgvLotList.EnableHeadersVisualStyles = false;
            SAL_dgvLotList.ColumnHeadersDefaultCellStyle.BackColor = Color.Lavender;
            SAL_dgvLotList.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            SAL_dgvLotList.ColumnHeadersDefaultCellStyle.Font = new Font("Tahoma", 8.25f);
            SAL_dgvLotList.RowHeadersVisible = false;
            SAL_dgvLotList.BorderStyle = BorderStyle.Fixed3D;
            SAL_dgvLotList.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            SAL_dgvLotList.AllowUserToAddRows = false;
            SAL_dgvLotList.AllowUserToDeleteRows = false;
            SAL_dgvLotList.AllowUserToOrderColumns = false;
            SAL_dgvLotList.AllowUserToResizeRows = false;
            SAL_dgvLotList.MultiSelect = false;
            SAL_dgvLotList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            SAL_dgvLotList.DefaultCellStyle.Font = new Font("Tahoma", 8.25f);
            SAL_dgvLotList.DefaultCellStyle.ForeColor = Color.Black;
            SAL_dgvLotList.AlternatingRowsDefaultCellStyle.BackColor = Color.White;
            SAL_dgvLotList.AlternatingRowsDefaultCellStyle.ForeColor = Color.Black;
            SAL_dgvLotList.DefaultCellStyle.BackColor = Color.White;

            // Hidden column with no data property; its value has to be set in code rather than
            // through binding.
            DataGridViewTextBoxColumn isEnableColumn = dgvHelper.CreateDgvTextBoxColumn("isEnable", "", "");
            isEnableColumn.ReadOnly = true;
            isEnableColumn.Visible = false;

            DataGridViewTextBoxColumn ownerIdColumn = dgvHelper.CreateDgvTextBoxColumn("ownerId", "owner_id", "รหัสเจ้าของ");
            ownerIdColumn.ReadOnly = true;
            ownerIdColumn.Visible = false;
          
            DataGridViewTextBoxColumn lotColumn = dgvHelper.CreateDgvTextBoxColumn("lotNo", "lot_no", "ล็อต");
            lotColumn.ReadOnly = true;
            if (biggerThanNormalSize == true) lotColumn.FillWeight = 90;
                                           else lotColumn.FillWeight = 90;


            DataGridViewTextBoxColumn mfgLotNoColumn = dgvHelper.CreateDgvTextBoxColumn("mfgLotNo", "mfg_lot_no", "ล็อตการผลิต");
            mfgLotNoColumn.ReadOnly = true;
            // Wide layout gives 105 and narrow layout 85. The other variable columns follow the
            // same pattern: on-hand 115 or 85, expiry 90 or 80.
            if (biggerThanNormalSize == true) mfgLotNoColumn.FillWeight = 105;
                                           else mfgLotNoColumn.FillWeight = 85;
            // The bold font is derived from the grid's default font, so this line has to come
            // after that font is set above.
            mfgLotNoColumn.DefaultCellStyle.Font = new Font(SAL_dgvLotList.DefaultCellStyle.Font, FontStyle.Bold);   

            // Has no data property, so the on-hand figure is not filled by binding.
            DataGridViewTextBoxColumn onhandMultColumn = dgvHelper.CreateDgvTextBoxColumn("onhand", "", "คงเหลือ");
            onhandMultColumn.ReadOnly = true;
            if (biggerThanNormalSize == true) onhandMultColumn.FillWeight = 115;
                                          else onhandMultColumn.FillWeight = 85;
            onhandMultColumn.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn locIdColumn = dgvHelper.CreateDgvTextBoxColumn("locId", "loc_id", "ที่เก็บ");
            locIdColumn.ReadOnly = true;
            locIdColumn.FillWeight = 60;
            locIdColumn.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn expireColumn = dgvHelper.CreateDgvTextBoxColumn("expire", "lot_expire_date", "วันหมดอายุ");
            expireColumn.ReadOnly = true;
            if (biggerThanNormalSize == true) expireColumn.FillWeight = 90;
                                              else expireColumn.FillWeight = 80;
            expireColumn.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The order of Add calls sets the display order; the location column goes between
            // on-hand and expiry only in the default-sale-location layout.
            SAL_dgvLotList.Columns.Add(isEnableColumn);
            SAL_dgvLotList.Columns.Add(ownerIdColumn);
            SAL_dgvLotList.Columns.Add(lotColumn);
            SAL_dgvLotList.Columns.Add(mfgLotNoColumn);
            SAL_dgvLotList.Columns.Add(onhandMultColumn);
            if (biggerThanNormalSize == false) SAL_dgvLotList.Columns.Add(locIdColumn);
            SAL_dgvLotList.Columns.Add(expireColumn);
        }

        private void SAL_set_cboUnit()
        {
            VO_Unit voUnit = new VO_Unit();
            voUnit.Connection = this.NewDbConnection();
            voUnit.dbOpen();

            // The current page's switch is cleared while the data is rebound. Setting DataSource
            // and the members can raise SelectedIndexChanged, and this flag lets the handler
            // ignore those changes.
            SAL_SwitchOn_cboUnit_SelectedIndexChanged[SAL_pageNumber] = false;

            // Loads the units available for the current item code.
            SAL_cboUnit.DataSource = voUnit.GetAvailableUnit(SAL_get_item_code());
            SAL_cboUnit.ValueMember = "unit_id";
            SAL_cboUnit.DisplayMember = "unit_desc";

            SAL_SwitchOn_cboUnit_SelectedIndexChanged[SAL_pageNumber] = true;

            voUnit.dbClose();
        }

        private void SAL_clear_cboUnit()
        {
            // Binding an empty table clears the list. The change-event switch is not touched here.
            SAL_cboUnit.DataSource = new DataTable();
        }
    }
}
