/*
 * Builds and refreshes the lookup controls and the stock-lot grid of the transaction screen. Each
 * lookup has a build step, which sets its query parts and display options, and a finalset step,
 * which links it to sibling text boxes and adds it to the parent form; every build must run before
 * any finalset, because finalset passes the other lookups' control fields, which are null until
 * built. Selection handlers call back into item, unit and lot loading. reload_dgvStockList reads
 * the item code, the location filter and the hide-zero checkbox, fills the grid, restores a
 * selected row and loads that row's lot. The switch flags are kept false while controls are
 * repopulated.
 */
using System;


namespace BradeLix {
    public partial class CTL_UI_Transaction : CTL_BASE_DB {

        #region .. AutoCompleteControl (Generic Name, Barcode) ..

        /// <summary>
        /// Sets up the generic-name autocomplete over items joined to generic names, leaving out
        /// suppressed items. It only builds the control; atc_finalset_generic_name must run later
        /// to link targets and add it to the form.
        /// </summary>
        private void atc_build_generic_name() {
            // One weight per select field, in the same order: item_code gets 0 and the two name
            // columns share the width equally.
            float[] ColumnsFillWeight = new float[] { 0, 100, 100 };
            string[] TableNames = new string[] { "inv_item", "inv_gen_name" };
            string[] JoinFields = new string[] { "generic_name_id", "generic_name_id" };
            JoinType[] JoinTypes = new JoinType[] { JoinType.Inner };
            string[] SelectFields = new string[] { "a.item_code", "b.generic_name", "a.trade_name" };
            string SqlWhereText = "(NOT a.is_suppress)";
            // Typed text is matched against both the generic name and the trade name in upper
            // case, so either name finds the item regardless of case.
            string[] FilterNameFields = new string[] { "UPPER(b.generic_name)", "UPPER(a.trade_name)" };
            string[] ConditionFields = new string[] { "b.generic_name" };

            ctl_atcGenericName = new CTL_AutoComplete(
                ref atcGenericName,
                TableNames, JoinFields, JoinTypes, SelectFields,
                SqlWhereText, FilterNameFields, ConditionFields);
            ctl_atcGenericName.ColumnsFillWeight = ColumnsFillWeight;
            ctl_atcGenericName.AutoCompleteSelected += new AutoCompleteSelectedHandler(ctl_atcGenericName_AutoCompleteSelected);
            ctl_atcGenericName.DisplayedColumnIndex = 1;
            ctl_atcGenericName.ManageDelay = true;
            ctl_atcGenericName.Size = new System.Drawing.Size(480, 180);
            ctl_atcGenericName.ColumnHeaders = new string[] { "", "ชื่อสามัญ", "ชื่อทางการค้า" };
            ctl_atcGenericName.SearchFromFirstChar = false;
            ctl_atcGenericName.FocusTextBoxAfterSelection = false;
        }

        /// <summary>
        /// Needs ctl_atcItemCode and ctl_atcTradeName to be built already, and ParentForm to be
        /// non-null, since the lookup is hosted on the form rather than on this control.
        /// </summary>
        private void atc_finalset_generic_name() {
            System.Windows.Forms.TextBox[] Textboxes = 
                new System.Windows.Forms.TextBox[] { atcItemCode, atcTradeName };
            // Indices point into SelectFields of atc_build_generic_name: 0 is a.item_code for
            // atcItemCode, 2 is a.trade_name for atcTradeName; each position lines up with the
            // Textboxes and ColumnControls arrays.
            int[] SelectFieldIndices = new int[] { 0, 2 };
            CTL_AutoComplete[] ColumnControls =
                new CTL_AutoComplete[] { ctl_atcItemCode, ctl_atcTradeName };
            ctl_atcGenericName.SetTarget(Textboxes, SelectFieldIndices, ColumnControls);

            this.ParentForm.Controls.Add(ctl_atcGenericName);
        }

        /// <summary>
        /// A chosen generic name first loads the item and then fills its barcode; fill_barcode runs
        /// after select_item.
        /// </summary>
        private void ctl_atcGenericName_AutoCompleteSelected() {
            select_item();
            fill_barcode();
        }

        /// <summary>
        /// Sets up the barcode autocomplete over unit data joined to items and, with a left join,
        /// to generic names, so a barcode whose item has no generic name still appears with an
        /// empty first column.
        /// </summary>
        private void atc_build_barcode() {
            // Weights follow SelectFields: generic name 0, barcode 27, item code 27, trade name
            // 46, totalling 100.
            float[] ColumnsFillWeight = new float[] { 0, 27, 27, 46 };
            string[] TableNames = new string[] { "inv_item_unit_data", "inv_item", "inv_gen_name" };
            // Join fields come in pairs per join: a.item_code = b.item_code for the inner join,
            // b.generic_name_id = c.generic_name_id for the left join.
            string[] JoinFields = new string[] { "a.item_code", "b.item_code", "b.generic_name_id", "c.generic_name_id" };
            JoinType[] JoinTypes = new JoinType[] { 
                JoinType.Inner, JoinType.Left };
            string[] SelectFields = new string[] { "c.generic_name", "a.barcode", "a.item_code", "b.trade_name" };
            string SqlWhereText = "(NOT b.is_suppress)";
            string[] FilterNameFields = new string[] { "a.item_code", "a.barcode" };
            string[] ConditionFields = new string[] { "a.barcode" };

            ctl_atcBarcode = new CTL_AutoComplete(
                ref atcBarcode,
                TableNames, JoinFields, JoinTypes, SelectFields,
                SqlWhereText, FilterNameFields, ConditionFields);
            ctl_atcBarcode.ColumnsFillWeight = ColumnsFillWeight;
            ctl_atcBarcode.AutoCompleteSelected += new AutoCompleteSelectedHandler(ctl_atcBarcode_AutoCompleteSelected);
            ctl_atcBarcode.DisplayedColumnIndex = 1;
            ctl_atcBarcode.ManageDelay = true;
            ctl_atcBarcode.Size = new System.Drawing.Size(440, 180);
            ctl_atcBarcode.ColumnHeaders = new string[] { "", "บาร์โค้ด", "รหัสสินค้า", "ชื่อทางการค้า" };
            ctl_atcBarcode.FocusTextBoxAfterSelection = false;
            // SuppressAutoComplete is set only on this lookup; the generic-name lookup leaves it
            // at its default.
            ctl_atcBarcode.SuppressAutoComplete = true;
        }

        /// <summary>
        /// Same ordering rule as the generic-name finalset, and it also needs ctl_atcGenericName
        /// built, since a barcode pick fills the item code, trade name and generic name boxes.
        /// </summary>
        private void atc_finalset_barcode() {
            System.Windows.Forms.TextBox[] Textboxes = 
                new System.Windows.Forms.TextBox[] { atcItemCode, atcTradeName, atcGenericName };
            // Indices into the barcode SelectFields: 2 is a.item_code, 3 is b.trade_name, 0 is
            // c.generic_name.
            int[] SelectFieldIndices = new int[] { 2, 3, 0 };
            CTL_AutoComplete[] ColumnControls = 
                new CTL_AutoComplete[] { ctl_atcItemCode, ctl_atcTradeName, ctl_atcGenericName };
            ctl_atcBarcode.SetTarget(Textboxes, SelectFieldIndices, ColumnControls);
            
            this.ParentForm.Controls.Add(ctl_atcBarcode);
        }

        /// <summary>
        /// After a barcode pick the item is loaded, then the unit that belongs to that barcode is
        /// selected.
        /// </summary>
        private void ctl_atcBarcode_AutoCompleteSelected() {
            select_item();
            select_unit_by_barcode();
        }
        #endregion

        #region .. MultiColumnsComboBox ..

        #region -- filterLoc --

        /// <summary>
        /// Builds the location filter combo with every unsuppressed location; the itemCode
        /// parameter is not read here, and reset_mccFilterLoc later narrows the query per item.
        /// </summary>
        private void build_mccFilterLoc(string itemCode) {
            float[] ColumnsFillWeight = new float[] { 25, 75 };
            string[] TableNames = new string[] { "inv_location" };
            string[] JoinFields = new string[] { "loc_id" };
            JoinType[] JoinTypes = new JoinType[] { JoinType.Inner };
            string[] SelectFields = new string[] { "loc_id", "loc_name" };
            string SqlWhereText = "NOT is_suppress";
            string[] OrderFields = new string[] { "loc_id" };
            string[] ConditionFields = new string[] { "loc_id" };

            ctl_mccFilterLoc = new CTL_MultiColumnsComboBox(
                ref mccFilterLoc,
                TableNames, JoinFields, JoinTypes, SelectFields,
                SqlWhereText, OrderFields, ConditionFields);
            ctl_mccFilterLoc.ColumnsFillWeight = ColumnsFillWeight;
            ctl_mccFilterLoc.AutoCompleteSelected += new AutoCompleteSelectedHandler(ctl_mccFilterLoc_AutoCompleteSelected);
            ctl_mccFilterLoc.DisplayedColumnIndex = 0;
            ctl_mccFilterLoc.ManageDelay = false;
            ctl_mccFilterLoc.Size = new System.Drawing.Size(230, 100);
            ctl_mccFilterLoc.AllowEdit = false;
            // The extra first row carries an empty value, so choosing it yields an empty location
            // filter, and reload_dgvStockList then adds no loc_id condition.
            ctl_mccFilterLoc.FirstRowText = "<ทั้งหมด>";
            ctl_mccFilterLoc.FirstRowValue = string.Empty;
            ctl_mccFilterLoc.FirstRowDisplayedColumnIndex = 1;
            ctl_mccFilterLoc.FirstRowForeColor = System.Drawing.Color.Green;
            ctl_mccFilterLoc.FirstRowBackColor = System.Drawing.Color.White;

            this.ParentForm.Controls.Add(ctl_mccFilterLoc);

            // Shows the first-row text and its colours at start, so the box reads as the
            // unfiltered choice before any selection.
            this.mccFilterLoc.Text = ctl_mccFilterLoc.FirstRowText;
            ctl_mccFilterLoc.Off();
            this.mccFilterLoc.ForeColor = ctl_mccFilterLoc.FirstRowForeColor;
            this.mccFilterLoc.BackColor = ctl_mccFilterLoc.FirstRowBackColor;
        }

        /// <summary>
        /// Changing the location filter reloads the stock grid, then re-evaluates the save button.
        /// </summary>
        private void ctl_mccFilterLoc_AutoCompleteSelected() {
            reload_dgvStockList();
            test_btSave();
        }

        /// <summary>
        /// Rebinds the filter query to the transaction type and resets the box to the first row.
        /// The itemCode is escaped before it is put into the SQL text.
        /// </summary>
        private void reset_mccFilterLoc(string itemCode) {
            // Types that take stock out list only locations where this item has non-zero on-hand
            // quantity; for example, an item with 5 at location A and 0 at B lists only A.
            if (tType == TransactionType.Convert || 
                tType == TransactionType.Issue ||
                tType == TransactionType.Sale ||
                tType == TransactionType.Transfer) {
                ctl_mccFilterLoc.TableNames = new string[] { "inv_loc_onhand", "inv_location" };
                ctl_mccFilterLoc.JoinFields = new string[] { "loc_id", "loc_id" };
                ctl_mccFilterLoc.JoinTypes = new JoinType[] { JoinType.Inner };
                ctl_mccFilterLoc.SelectFields = new string[] { "a.loc_id", "b.loc_name" };
                // GROUP BY travels inside the where text so a location holding several lots of the
                // item shows once.
                ctl_mccFilterLoc.SqlWhereText =
                    "a.item_code='" + sql_escape(itemCode) + "' " +
                    "AND a.loc_onhand<>0 " +
                    "GROUP BY a.loc_id, b.loc_name";
                ctl_mccFilterLoc.OrderFields = new string[] { "a.loc_id" };
                ctl_mccFilterLoc.ConditionFields = new string[] { "a.loc_id" };
            } else {
                // Other transaction types may put stock anywhere, so all unsuppressed locations
                // are listed.
                ctl_mccFilterLoc.TableNames = new string[] { "inv_location" };
                ctl_mccFilterLoc.JoinFields = new string[] { "loc_id" };
                ctl_mccFilterLoc.JoinTypes = new JoinType[] { JoinType.Inner };
                ctl_mccFilterLoc.SelectFields = new string[] { "loc_id", "loc_name" };
                ctl_mccFilterLoc.SqlWhereText = "NOT is_suppress";
                ctl_mccFilterLoc.OrderFields = new string[] { "loc_id" };
                ctl_mccFilterLoc.ConditionFields = new string[] { "loc_id" };
            }

            // Resetting always returns the box to the first-row text, so after switching items no
            // old location filter remains shown.
            this.mccFilterLoc.Text = ctl_mccFilterLoc.FirstRowText;
            ctl_mccFilterLoc.Off();
            this.mccFilterLoc.ForeColor = ctl_mccFilterLoc.FirstRowForeColor;
        }
        #endregion

        #region -- Adj_tragetLoc --

        /// <summary>
        /// Builds a target-location combo and writes it back through the ref parameter, letting one
        /// method create the combo for any text box. The new control is added to ParentForm here,
        /// with no separate finalset step.
        /// </summary>
        private void build_mccTargetLoc(ref System.Windows.Forms.TextBox mccTextBox, ref CTL_MultiColumnsComboBox mccTargetLocControl) {
            float[] ColumnsFillWeight = new float[] { 25, 75 };
            string[] TableNames = new string[] { "inv_location" };
            string[] JoinFields = new string[] { "loc_id" };
            JoinType[] JoinTypes = new JoinType[] { JoinType.Inner };
            string[] SelectFields = new string[] { "loc_id", "loc_name" };
            string SqlWhereText = "NOT is_suppress";
            string[] OrderFields = new string[] { "loc_id" };
            string[] ConditionFields = new string[] { "loc_id" };

            mccTargetLocControl = new CTL_MultiColumnsComboBox(
                ref mccTextBox,
                TableNames, JoinFields, JoinTypes, SelectFields,
                SqlWhereText, OrderFields, ConditionFields);
            mccTargetLocControl.ColumnsFillWeight = ColumnsFillWeight;
            // Every combo built here shares mccTargetLocControl_AutoCompleteSelected, which
            // branches on tType rather than on which combo fired.
            mccTargetLocControl.AutoCompleteSelected += new AutoCompleteSelectedHandler(mccTargetLocControl_AutoCompleteSelected);
            mccTargetLocControl.DisplayedColumnIndex = 0;
            mccTargetLocControl.ManageDelay = false;
            mccTargetLocControl.Size = new System.Drawing.Size(280, 100);
            mccTargetLocControl.AllowEdit = false;
            mccTargetLocControl.ListAlignment = Alignment.TopRight;

            this.ParentForm.Controls.Add(mccTargetLocControl);
        }

        /// <summary>
        /// For Adjust a new target location reloads data through load_data; for Transfer only the
        /// result is recalculated; other types just re-check the save button.
        /// </summary>
        private void mccTargetLocControl_AutoCompleteSelected() {
            switch (tType) {
                case TransactionType.Adjust:
                    load_data();
                    break;
                case TransactionType.Transfer:
                    Trn_calcResult();
                    break;
            }
            test_btSave();
        }

        /// <summary>
        /// Resets the target-location query to all unsuppressed locations. mccTextBox is not read
        /// in this method.
        /// </summary>
        private void reset_mccTargetLoc(
            ref System.Windows.Forms.TextBox mccTextBox, ref CTL_MultiColumnsComboBox mccControl, string exceptLocId) {
            mccControl.TableNames = new string[] { "inv_location" };
            mccControl.JoinFields = new string[] { "loc_id" };
            mccControl.JoinTypes = new JoinType[] { JoinType.Inner };
            mccControl.SelectFields = new string[] { "loc_id", "loc_name" };
            mccControl.SqlWhereText = "NOT is_suppress";
            // A non-empty exceptLocId removes that one location from the list; for example,
            // exceptLocId "A" gives "NOT is_suppress AND loc_id<>'A'".
            if (exceptLocId != string.Empty) {
                mccControl.SqlWhereText += " AND loc_id<>'" + sql_escape(exceptLocId) + "'";
            }
            mccControl.OrderFields = new string[] { "loc_id" };
            mccControl.ConditionFields = new string[] { "loc_id" };
        }
        #endregion

        #region -- AdjPur_listVendorId --

        /// <summary>
        /// Returns a SQL expression, built with PostgreSQL's || concatenation, that renders a
        /// vendor as company name, then the person's name in square brackets when both are present.
        /// </summary>
        private string get_vendor_name_field() {
            string str = string.Empty;
            // The person part joins first and last name with a space only when both are non-empty,
            // then adds the nickname in parentheses, with a space in front when some name precedes
            // it. Example: first "F", last "", nick "N" gives "F (N)".
            string field2 = "(b.first_name || (CASE WHEN (b.first_name<>'' AND b.last_name<>'') THEN ' ' ELSE '' END) || b.last_name || (CASE WHEN ((b.first_name<>'' OR b.last_name<>'') AND b.nick_name<>'') THEN ' ' ELSE '' END) || (CASE WHEN b.nick_name<>'' THEN '(' ELSE '' END) || b.nick_name || (CASE WHEN b.nick_name<>'' THEN ')' ELSE '' END))";

            // Brackets appear only when the company name and some person name part are both
            // non-empty. Example: company "C" with the person above gives "C [F (N)]"; company ""
            // gives just "F (N)".
            str = "a.company_name";
            str += " || CASE WHEN (a.company_name<>'' AND (b.first_name<>'' OR b.last_name<>'' OR b.nick_name<>'')) THEN ' [' ELSE '' END ";
            str += " || " + field2;
            str += " || CASE WHEN (a.company_name<>'' AND (b.first_name<>'' OR b.last_name<>'' OR b.nick_name<>'')) THEN ']' ELSE '' END";

            return str;
        }

        /// <summary>
        /// Both vendor lookups use these two select fields, so index 0 is always the vendor id and
        /// index 1 the composed vendor_name.
        /// </summary>
        private string[] get_vendor_id_filter_select_fields() {
            string[] selectFields;

            selectFields = new string[] { 
                "a.vendor_id", 
                get_vendor_name_field() + " AS vendor_name"
            };

            return selectFields;
        }

        /// <summary>
        /// Builds the vendor-id combo over vendors joined to persons on vendor_id = person_id,
        /// leaving out suppressed persons; AdjPur_finalset_mccVendorId links it to the name box
        /// later.
        /// </summary>
        private void AdjPur_build_mccVendorId() {
            float[] ColumnsFillWeight = new float[] { 25, 75 };
            string[] TableNames = new string[] { "pur_vendor", "sys_person" };
            string[] JoinFields = new string[] { "vendor_id", "person_id" };
            JoinType[] JoinTypes = new JoinType[] { JoinType.Inner };
            string[] SelectFields = get_vendor_id_filter_select_fields();
            string SqlWhereText = "NOT b.is_suppress";
            string[] OrderFields = new string[] { "a.vendor_id" };
            string[] ConditionFields = new string[] { "a.vendor_id" };

            AdjPur_mcc_listVendorId = new CTL_MultiColumnsComboBox(
                ref AdjPur_mccVendorId,
                TableNames, JoinFields, JoinTypes, SelectFields,
                SqlWhereText, OrderFields, ConditionFields);
            AdjPur_mcc_listVendorId.ColumnsFillWeight = ColumnsFillWeight;
            AdjPur_mcc_listVendorId.AutoCompleteSelected += new AutoCompleteSelectedHandler(AdjPur_ctl_mccVendorId_AutoCompleteSelected);
            AdjPur_mcc_listVendorId.DisplayedColumnIndex = 0;
            AdjPur_mcc_listVendorId.ManageDelay = false;
            AdjPur_mcc_listVendorId.Size = new System.Drawing.Size(420, 160);
            AdjPur_mcc_listVendorId.AllowEdit = false;
            AdjPur_mcc_listVendorId.ListAlignment = Alignment.TopRight;
        }

        /// <summary>
        /// Picking a vendor id writes select field 1, the composed name, into AdjPur_atcVendorName.
        /// AdjPur_atc_listVendorName must already be built, and the two lookups reference each
        /// other, so both builds must precede both finalsets.
        /// </summary>
        private void AdjPur_finalset_mccVendorId() {
            System.Windows.Forms.TextBox[] Textboxes = 
                new System.Windows.Forms.TextBox[] { AdjPur_atcVendorName };
            int[] SelectFieldIndices = new int[] { 1 };
            CTL_AutoComplete[] ColumnControls = 
                new CTL_AutoComplete[] { AdjPur_atc_listVendorName };
            AdjPur_mcc_listVendorId.SetTarget(Textboxes, SelectFieldIndices, ColumnControls);

            this.ParentForm.Controls.Add(AdjPur_mcc_listVendorId);
        }

        private void AdjPur_ctl_mccVendorId_AutoCompleteSelected() {
            test_btSave();
        }
        #endregion

        #region -- AdjPur_atcListVendorName --

        /// <summary>
        /// Builds the vendor-name autocomplete on the same join and select fields as the vendor-id
        /// combo, so a pick here can hand its id to that combo.
        /// </summary>
        private void AdjPur_build_atcVendorName() {
            float[] ColumnsFillWeight = new float[] { 25, 75 };
            // field to getdata
            string[] TableNames = new string[] { "pur_vendor", "sys_person" };
            string[] JoinFields = new string[] { "vendor_id", "person_id" };
            JoinType[] JoinTypes = new JoinType[] { JoinType.Inner };
            string[] SelectFields = get_vendor_id_filter_select_fields();
            string SqlWhereText = "NOT b.is_suppress";
            // field filter criteria
            string[] FilterNameFields = new string[] { "vendor_name" };
            // ConditionFields holds the full name expression, while FilterNameFields uses only its
            // vendor_name alias.
            string[] ConditionFields = new string[] { get_vendor_name_field() };

            AdjPur_atc_listVendorName = new CTL_AutoComplete(
                ref AdjPur_atcVendorName,
                TableNames, JoinFields, JoinTypes, SelectFields,
                SqlWhereText, FilterNameFields, ConditionFields);
            AdjPur_atc_listVendorName.ColumnsFillWeight = ColumnsFillWeight;
            AdjPur_atc_listVendorName.AutoCompleteSelected += new AutoCompleteSelectedHandler(AdjPur_atc_listVendorName_AutoCompleteSelected);
            AdjPur_atc_listVendorName.DisplayedColumnIndex = 1;
            AdjPur_atc_listVendorName.ManageDelay = true;
            AdjPur_atc_listVendorName.Size = new System.Drawing.Size(420, 130);
            AdjPur_atc_listVendorName.SearchFromFirstChar = false;
            AdjPur_atc_listVendorName.FocusTextBoxAfterSelection = false;
            AdjPur_atc_listVendorName.ListAlignment = Alignment.TopRight;
        }

        /// <summary>
        /// The reverse link of the vendor-id finalset: picking a name writes select field 0, the
        /// vendor id, into AdjPur_mccVendorId.
        /// </summary>
        private void AdjPur_finalset_atcVendorName() {
            System.Windows.Forms.TextBox[] Textboxes = 
                new System.Windows.Forms.TextBox[] { AdjPur_mccVendorId };
            int[] SelectFieldIndices = new int[] { 0 };
            CTL_AutoComplete[] ColumnControls = 
                new CTL_AutoComplete[] { AdjPur_mcc_listVendorId };
            AdjPur_atc_listVendorName.SetTarget(Textboxes, SelectFieldIndices, ColumnControls);

            this.ParentForm.Controls.Add(AdjPur_atc_listVendorName);
        }

        private void AdjPur_atc_listVendorName_AutoCompleteSelected() {
            test_btSave();
        }
        #endregion

        #endregion

        #region .. DataGridView ..

        /// <summary>
        /// Rebuilds the stock grid's columns from scratch. The column names given here are the keys
        /// reload_dgvStockList and findStockRowIndex use, so renaming one means changing those
        /// lookups too.
        /// </summary>
        private void set_dgvStockList() {
            UTIL_DataGridViewHelper dgvh = new UTIL_DataGridViewHelper();
            dgvh.RemoveAllColumns(ref dgvStockList);
            dgvh.SetDefaultPropertiesType1(ref dgvStockList);

            System.Windows.Forms.DataGridViewTextBoxColumn lotNo = dgvh.CreateDgvTextBoxColumn("lotNo", "lot_no", "หมายเลขล็อต");
            lotNo.FillWeight = 140;
            lotNo.ReadOnly = true;

            System.Windows.Forms.DataGridViewTextBoxColumn locOnhand = dgvh.CreateDgvTextBoxColumn("locOnhand", "loc_onhand", "คงเหลือ");
            locOnhand.FillWeight = 80;
            locOnhand.ReadOnly = true;
            locOnhand.CellTemplate.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;

            System.Windows.Forms.DataGridViewTextBoxColumn unitDesc = dgvh.CreateDgvTextBoxColumn("unitDesc", "unit_desc", "หน่วยนับ");
            unitDesc.FillWeight = 90;
            unitDesc.ReadOnly = true;
            unitDesc.CellTemplate.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            System.Windows.Forms.DataGridViewTextBoxColumn locId = dgvh.CreateDgvTextBoxColumn("locId", "loc_id", "ที่เก็บ");
            locId.FillWeight = 70;
            locId.ReadOnly = true;
            locId.CellTemplate.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            
            // ownerText has no data property and is filled by hand in reload_dgvStockList, blank
            // for the shop's own stock.
            System.Windows.Forms.DataGridViewTextBoxColumn ownerText = dgvh.CreateDgvTextBoxColumn("ownerText", string.Empty, "ฝากขายโดย");
            ownerText.FillWeight = 120;
            ownerText.ReadOnly = true;
            ownerText.CellTemplate.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

            // loId and ownerId stay hidden but carry each row's lot-on-hand id and owner for later
            // lookups.
            System.Windows.Forms.DataGridViewTextBoxColumn loId = dgvh.CreateDgvTextBoxColumn("loId", "lo_id", "ID");
            loId.Visible = false;

            System.Windows.Forms.DataGridViewTextBoxColumn ownerId = dgvh.CreateDgvTextBoxColumn("ownerId", "owner_id", "Owner ID.");
            ownerId.Visible = false;

            // Columns are added in display order: lot, on-hand quantity, unit, location, owner,
            // then the two hidden ids.
            dgvStockList.Columns.Add(lotNo);
            dgvStockList.Columns.Add(locOnhand);
            dgvStockList.Columns.Add(unitDesc);
            dgvStockList.Columns.Add(locId);
            dgvStockList.Columns.Add(ownerText);
            dgvStockList.Columns.Add(loId);
            dgvStockList.Columns.Add(ownerId);
        }

        /// <summary>
        /// Reloads with no row to restore, so the first row ends up selected.
        /// </summary>
        private void reload_dgvStockList() {
            reload_dgvStockList(string.Empty, string.Empty, string.Empty);
        }

        /// <summary>
        /// Refills the grid for the item in atcItemCode, then selects the row that best matches the
        /// given lot, unit and location and loads that lot.
        /// </summary>
        private void reload_dgvStockList(string lotNo, string unitDesc, string locId) {
            // Kept false until the end of the method so selection changes made while rows are
            // cleared and re-added do not run the handling gated by this flag.
            SwitchOn_dgvStockList_SelectionChanged = false;
            dgvStockList.Rows.Clear();

            // Two DTOs each open their own connection: dtoV for owner names and dtoL for the
            // on-hand rows. Both are closed once the rows are in.
            DTO_Vendor dtoV = new DTO_Vendor();
            dtoV.Connection = NewDbConnection();
            dtoV.dbOpen();

            DTO_LocOnhand dtoL = new DTO_LocOnhand();
            dtoL.Connection = NewDbConnection();
            dtoL.dbOpen();

            int rowIndex = -1;

            // Adjust, Purchase and Receive can add stock, so a first row with an empty loId is
            // offered for creating a new lot. Its lotNo cell is never set and stays null, which
            // the row searches skip.
            switch (tType) {
                case TransactionType.Adjust:
                case TransactionType.Purchase:
                case TransactionType.Receive:
                    rowIndex = dgvStockList.Rows.Add();
                    dgvStockList["loId", rowIndex].Value = string.Empty;
                    dgvStockList["locOnhand", rowIndex].Value = "----";
                    dgvStockList["unitDesc", rowIndex].Value = "สร้างล็อตใหม่";
                    dgvStockList["locId", rowIndex].Value = "----";
                    dgvStockList["locId", rowIndex].Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                    dgvStockList["locOnhand", rowIndex].Style.ForeColor = System.Drawing.Color.Green;
                    dgvStockList["unitDesc", rowIndex].Style.ForeColor = System.Drawing.Color.Green;
                    dgvStockList["locId", rowIndex].Style.ForeColor = System.Drawing.Color.Green;
                    break;
            }

            string[] TableNames = new string[] { "inv_unit" };
            string[] JoinFields = new string[] { "unit_id", "unit_id" };
            JoinType[] JoinTypes = new JoinType[] { JoinType.Inner };
            string[] SelectFields = new string[] { "a.*", "b.unit_desc_local AS unit_desc" };
            // Rows are limited to the current item code; the location filter and the hide-zero
            // checkbox each append one more condition.
            string SqlWhereText = "a.item_code='" + sql_escape(atcItemCode.Text) + "'";
            string filterLocId = get_filterLocId();
            if (filterLocId != string.Empty) {
                SqlWhereText += " AND a.loc_id='" + sql_escape(filterLocId) + "'";
            }
            if (cbxHideZeroOnhand.Checked) {
                SqlWhereText += " AND a.loc_onhand<>0";
            }

            System.Data.DataTable dataTable = dtoL.GetJoinDataTable(
                TableNames, JoinFields, JoinTypes, SelectFields, SqlWhereText);
            if (dataTable.Rows.Count > 0) {
                for (int r = 0; r < dataTable.Rows.Count; r++) {
                    rowIndex = dgvStockList.Rows.Add();
                    dgvStockList["lotNo", rowIndex].Value = dataTable.Rows[r]["lot_no"].ToString();
                    dgvStockList["locOnhand", rowIndex].Value = dataTable.Rows[r]["loc_onhand"].ToString();
                    dgvStockList["unitDesc", rowIndex].Value = dataTable.Rows[r]["unit_desc"].ToString();
                    dgvStockList["locId", rowIndex].Value = dataTable.Rows[r]["loc_id"].ToString();
                    
                    // Stock owned by someone other than the shop shows the owner id, with the
                    // owner's name from dtoV as a tooltip; the shop's own stock leaves the cell
                    // empty.
                    if (dataTable.Rows[r]["owner_id"].ToString() != APP_Config.ShopOwnerCode) {
                        dgvStockList["ownerText", rowIndex].Value = dataTable.Rows[r]["owner_id"].ToString();
                        dgvStockList["ownerText", rowIndex].ToolTipText = dtoV.GetProperName(dataTable.Rows[r]["owner_id"].ToString());
                    } else {
                        dgvStockList["ownerText", rowIndex].Value = string.Empty;
                    }
                    
                    dgvStockList["loId", rowIndex].Value = dataTable.Rows[r]["lo_id"].ToString();
                    dgvStockList["ownerId", rowIndex].Value = dataTable.Rows[r]["owner_id"].ToString();
                }
            }
            // Both connections are closed before row selection, because selecting a row below can
            // load lot data on its own connections.
            dtoL.dbClose();
            dtoV.dbClose();

            // Selection falls back in steps: an exact lot, unit and location match; then the first
            // row with that lot; then row 0. Example: lot "L1" last seen at location A but now
            // filtered to B matches on lot only.
            if (dgvStockList.Rows.Count > 0) {
                if (lotNo != string.Empty) {
                    // The exact match is tried only when unit and location are both known;
                    // otherwise only the lot number is searched.
                    if (unitDesc != string.Empty && locId != string.Empty) {
                        int newRowIndex = findStockRowIndex(lotNo, unitDesc, locId);
                        if (newRowIndex > -1) {
                            dgvStockList.Rows[newRowIndex].Selected = true;
                        } else {
                            newRowIndex = findStockRowIndex(lotNo);
                            if (newRowIndex > -1) {
                                dgvStockList.Rows[newRowIndex].Selected = true;
                            } else {
                                dgvStockList.Rows[0].Selected = true;
                            }
                        }
                    } else {
                        int newRowIndex = findStockRowIndex(lotNo);
                        if (newRowIndex > -1) {
                            dgvStockList.Rows[newRowIndex].Selected = true;
                        } else {
                            dgvStockList.Rows[0].Selected = true;
                        }
                    }
                } else {
                    dgvStockList.Rows[0].Selected = true;
                }

                // A selected stock row with a lot-on-hand id loads that lot. When
                // get_selected_lo_id returns -1, as for the new-lot row, a new lot number is
                // prepared instead.
                if (get_selected_lo_id() > -1) {
                    load_data_by_locOnhandId(null, null, get_selected_lo_id());
                } else {
                    set_new_lot_no();
                }
            } else {
                // With an empty grid the lot box is cleared while its TextChanged switch is off,
                // so the clear does not trigger lot handling; the on-hand fields are then cleared.
                SwitchOn_tbxLotNo_TextChanged = false;
                tbxLotNo.Text = string.Empty;
                SwitchOn_tbxLotNo_TextChanged = true;
                clear_locOnhand_data();
            }

            // For Adjust with no target location yet, the most frequent location from history is
            // filled in; if history has none, the user is warned to choose one.
            switch (tType) {
                case TransactionType.Adjust:
                    if (get_adj_targetLocId() == string.Empty) {
                        DTO_History dtoH = new DTO_History();
                        dtoH.Connection = NewDbConnection();
                        dtoH.dbOpen();

                        // The text is set and Off() called the same way the filter combo is reset,
                        // and this runs only while the target box is empty.
                        string frequentLocId = dtoH.GetMostFrequentlyTransactionTypeAdj();
                        if (frequentLocId != string.Empty) {
                            Adj_mccTargetLoc.Text = frequentLocId;
                            Adj_ctl_mccTargetLoc.Off();
                        } else {
                            System.Windows.Forms.MessageBox.Show(
                                "ยังไม่มีการระบุ 'ที่เก็บ' !" + System.Environment.NewLine + "กรุณาระบุที่เก็บ แล้วจึงดำเนินการต่อ", APP_Config.CaptionWarning, 
                                System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                        }
                        dtoH.dbClose();
                    }
                    break;

                case TransactionType.Purchase:
                    break;
            }
            // Selection handling is turned back on only after the rows, the chosen row and the lot
            // data are settled.
            SwitchOn_dgvStockList_SelectionChanged = true;
        }
        #endregion

        #region .. Utilitu ..

        /// <summary>
        /// Doubles each single quote for use inside a quoted SQL literal, e.g. O'Neil becomes
        /// O''Neil; null becomes an empty string.
        /// </summary>
        private static string sql_escape(string value) {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns the first row whose lot, unit and location texts all equal the arguments, or -1.
        /// Rows with any of these cells null, such as the new-lot row, are skipped.
        /// </summary>
        private int findStockRowIndex(string lotNo, string unitDesc, string locId) {
            int rowIndex = -1;

            for (int r = 0; r < dgvStockList.Rows.Count; r++) {
                if (dgvStockList["lotNo", r].Value != null && dgvStockList["unitDesc", r].Value != null && dgvStockList["locId", r].Value != null) {
                    if (dgvStockList["lotNo", r].Value.ToString() == lotNo && dgvStockList["unitDesc", r].Value.ToString() == unitDesc && dgvStockList["locId", r].Value.ToString() == locId) {
                        rowIndex = r;
                        break;
                    }
                }
            }

            return rowIndex;
        }

        /// <summary>
        /// Returns the first row with the given lot number, or -1. When a lot appears at several
        /// locations or units, the topmost one wins.
        /// </summary>
        private int findStockRowIndex(string lotNo) {
            int rowIndex = -1;

            for (int r = 0; r < dgvStockList.Rows.Count; r++) {
                if (dgvStockList["lotNo", r].Value != null) {
                    if (dgvStockList["lotNo", r].Value.ToString() == lotNo) {
                        rowIndex = r;
                        break;
                    }
                }
            }

            return rowIndex;
        }

        /// <summary>
        /// Convenience overload that passes no connection or transaction, so the full overload
        /// opens and closes a connection of its own.
        /// </summary>
        private void rebuild_cboUnit(
            ref System.Windows.Forms.ComboBox comboBox,
            string itemCode, string exceptUnitId) {

            rebuild_cboUnit((Npgsql.NpgsqlConnection)null, (Npgsql.NpgsqlTransaction)null, ref comboBox, itemCode, exceptUnitId);
        }

        /// <summary>
        /// Rebinds a unit combo to the item's units, sorted by local description. When conn is
        /// given the caller owns it and its opening and closing; a transaction, when given, is
        /// attached so the read runs inside it.
        /// </summary>
        private void rebuild_cboUnit(
            Npgsql.NpgsqlConnection conn, 
            Npgsql.NpgsqlTransaction transaction,
            ref System.Windows.Forms.ComboBox comboBox,            
            string itemCode, string exceptUnitId) {
            DTO_ItemUnitData dto = new DTO_ItemUnitData();
            // Only a connection made here is opened and closed here; a passed-in connection is
            // expected to be open already.
            if (conn == null) dto.Connection = NewDbConnection(); else dto.Connection = conn;
            if (transaction != null) dto.SetTransaction(transaction);
            if (conn == null) dto.dbOpen();
            
            string[] TableNames = new string[] { "inv_unit" };
            string[] JoinFields = new string[] { "unit_id", "unit_id" };
            JoinType[] JoinTypes = new JoinType[] { JoinType.Inner };
            string[] SelectFields = new string[] { "a.unit_id", "b.unit_desc_local AS unit_desc" };
            string SqlWhereText = "a.item_code='" + sql_escape(itemCode) + "'";
            // A non-empty exceptUnitId drops that unit from the list, e.g. so the same unit cannot
            // be picked twice.
            if (exceptUnitId != string.Empty)
                SqlWhereText += " AND a.unit_id<>'" + sql_escape(exceptUnitId) + "'";
            string[] OrderFields = new string[] { "b.unit_desc_local" };

            // DisplayMember and ValueMember are set before DataSource, so binding shows unit_desc
            // and returns unit_id from the start.
            comboBox.DisplayMember = "unit_desc";
            comboBox.ValueMember = "unit_id";
            comboBox.DataSource = dto.GetJoinDataTable(
                TableNames, JoinFields, JoinTypes, SelectFields, SqlWhereText, OrderFields);
            // The first unit is preselected when any exist; with no units the combo is left
            // without a selection.
            if (comboBox.Items.Count > 0) {
                comboBox.SelectedIndex = 0;
            }

            // Matches the open above: a caller-supplied connection is left open for the caller.
            if (conn == null) dto.dbClose();
        }
        #endregion
    }
}
