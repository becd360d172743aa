/*
 * Backs several tabs of the configuration form: a grid of receipt footer texts kept in seq_no
 * order, pickers that store which footer text goes on each full or abbreviated receipt line, and
 * the shop information tab with its sale settings. Each load or pick creates a DTO, gives it a new
 * connection from NewDbConnection, opens it, works and closes it in the same method.
 * SIF_save_shopInfo instead works on a connection and transaction the caller passes in. While code
 * writes grid cells, PRS1_SwitchOn_dgvAddText_CellValueChanged is set to false, and it is set back
 * to true afterward.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Npgsql;
using BradeLix.Properties;

namespace BradeLix
{
    public partial class FormConfig : UI_Screen
    {
        #region Tab PRS1
        /// <summary>
        /// Rebuilds the footer grid from every invoice footer row, sorted by seq_no. Each stored
        /// row gets the saved-row delete image. Then the last grid row, the new-entry row, gets the
        /// new-row image. With no stored rows, only that last formatting step runs.
        /// </summary>
        private void PRS1_reload_dgvAddText()
        {
            // Clearing first keeps a reload from adding the stored rows a second time.
            PRS1_dgvAddText.Rows.Clear();
            PRS1_SwitchOn_dgvAddText_CellValueChanged = false;

            DTO_InvoiceFooter invoiceFooter = new DTO_InvoiceFooter();
            invoiceFooter.Connection = NewDbConnection();
            invoiceFooter.dbOpen();
            string[] arrFields = new string[] { "*" };
            string criteria = "";
            string[] sortedBy = new string[] { "seq_no" };
            DataTable dataSourceInv = invoiceFooter.GetDataTable(arrFields, criteria, sortedBy);
            // This counts only the stored rows read from the database, not the grid's trailing
            // new-entry row.
            PRS1_dgvAddText_dataRowCount = dataSourceInv.Rows.Count;
            if (dataSourceInv.Rows.Count > 0)
            {
                int lastRowIndex = -1;
                for (int i = 0; i < dataSourceInv.Rows.Count; i++)
                {
                    // Rows.Add returns the index of the row it added, and the cell writes below
                    // use that index.
                    lastRowIndex = PRS1_dgvAddText.Rows.Add();
                    // Grid cells hold the values as strings. PRS1_dgvAddText_shift turns them back
                    // into numbers with UTIL_Data.ToInt32.
                    PRS1_dgvAddText["footerTextId", lastRowIndex].Value = dataSourceInv.Rows[i]["footer_text_id"].ToString();
                    PRS1_dgvAddText["seqNo", lastRowIndex].Value = dataSourceInv.Rows[i]["seq_no"].ToString();
                    PRS1_dgvAddText["footerTextLocal", lastRowIndex].Value = dataSourceInv.Rows[i]["footer_text_local"].ToString();
                    PRS1_dgvAddText["footerTextEn", lastRowIndex].Value = dataSourceInv.Rows[i]["footer_text_en"].ToString();
                    PRS1_create_delete_button(lastRowIndex, false);
                }
            }
            invoiceFooter.dbClose();
            // This has to run after the loop, because it styles whatever row is last once all
            // stored rows are in place.
            PRS1_dgvAddText_format_new_row();
            PRS1_SwitchOn_dgvAddText_CellValueChanged = true;
        }

        /// <summary>
        /// The new-entry row (isNewRow true) gets the alternate image and no tooltip. Saved rows
        /// get the delete image plus a tooltip, so only they show the delete button with its hint.
        /// </summary>
        private void PRS1_create_delete_button(int rowIndex, bool isNewRow)
        {
            DataGridViewImageCell image = (DataGridViewImageCell)PRS1_dgvAddText["btDel", rowIndex];
            if (isNewRow)
            {
                image.Value = Properties.Resources.grid_bt_delete01_;
            }
            else
            {
                image.Value = Properties.Resources.grid_bt_delete01;
                image.ToolTipText = "ลบรายการ";
            }
        }

        private void PRS1_dgvAddText_format_new_row()
        {
            // Rows.Count - 1 is the last grid row, which callers expect to be the new-entry row.
            PRS1_create_delete_button(PRS1_dgvAddText.Rows.Count - 1, true);
        }

        /// <summary>
        /// Swaps the selected footer row with the row above it (Up) or below it (any other
        /// direction). In the database the two rows exchange seq_no values. In the grid, only the
        /// id and text cells are swapped, and each row keeps its seqNo cell, so the seq column
        /// still follows screen position. The selection then follows the moved item.
        /// </summary>
        private void PRS1_dgvAddText_shift(ShiftDirection shiftDirection)
        {
            if (PRS1_dgvAddText.SelectedCells.Count > 0)
            {
                PRS1_SwitchOn_dgvAddText_CellValueChanged = false;

                // The first selected cell decides which row moves. For example, rowIndex 3 gives
                // lowerRow 2 for Up and 4 for Down.
                int rowIndex = PRS1_dgvAddText.SelectedCells[0].RowIndex;
                int lowerRow = rowIndex + ((shiftDirection == ShiftDirection.Up) ? -1 : 1);
                // If the top row is moved up, Rows[-1] throws. If either row is the new-entry row,
                // the next line throws. The empty catch swallows both cases and any database
                // error, so the move is simply dropped.
                try
                {
                    if (PRS1_dgvAddText.Rows[lowerRow].IsNewRow || PRS1_dgvAddText.Rows[rowIndex].IsNewRow) throw new InvalidOperationException();

                    DTO_InvoiceFooter invFooter = new DTO_InvoiceFooter();
                    invFooter.Connection = NewDbConnection();
                    invFooter.dbOpen();

                    // Both rows are read in full before anything is written, because the writes
                    // below overwrite the cells they came from.
                    int rowValue1footerTextId = UTIL_Data.ToInt32(PRS1_dgvAddText["footerTextId", rowIndex].Value);
                    int rowValue1seqNo = UTIL_Data.ToInt32(PRS1_dgvAddText["seqNo", rowIndex].Value);
                    // A null cell becomes an empty string, so the swap never writes null text into
                    // a row.
                    string rowValue1textLocal = (PRS1_dgvAddText["footerTextLocal", rowIndex].Value != null) ? PRS1_dgvAddText["footerTextLocal", rowIndex].Value.ToString() : string.Empty;
                    string rowValue1textEn = (PRS1_dgvAddText["footerTextEn", rowIndex].Value != null) ? PRS1_dgvAddText["footerTextEn", rowIndex].Value.ToString() : string.Empty;

                    int rowValue2footerTextId = UTIL_Data.ToInt32(PRS1_dgvAddText["footerTextId", lowerRow].Value);
                    int rowValue2seqNo = UTIL_Data.ToInt32(PRS1_dgvAddText["seqNo", lowerRow].Value);
                    string rowValue2textLocal = (PRS1_dgvAddText["footerTextLocal", lowerRow].Value != null) ? PRS1_dgvAddText["footerTextLocal", lowerRow].Value.ToString() : string.Empty;
                    string rowValue2textEn = (PRS1_dgvAddText["footerTextEn", lowerRow].Value != null) ? PRS1_dgvAddText["footerTextEn", lowerRow].Value.ToString() : string.Empty;

                    // Each id gets the other row's seq_no. Example: id 7 has seq 2 and id 9 has
                    // seq 3; moving id 7 down gives id 9 seq 2 and id 7 seq 3.
                    invFooter.SetSeqNo(rowValue2footerTextId, rowValue1seqNo);
                    invFooter.SetSeqNo(rowValue1footerTextId, rowValue2seqNo);
                    // The seqNo cells are left alone on purpose. After the swap, each row's seq
                    // still matches the seq_no the database now holds for the id shown in that
                    // row.
                    PRS1_dgvAddText["footerTextId", rowIndex].Value = rowValue2footerTextId.ToString();
                    PRS1_dgvAddText["footerTextLocal", rowIndex].Value = rowValue2textLocal.ToString();
                    PRS1_dgvAddText["footerTextEn", rowIndex].Value = rowValue2textEn.ToString();
                    PRS1_dgvAddText["footerTextId", lowerRow].Value = rowValue1footerTextId.ToString();
                    PRS1_dgvAddText["footerTextLocal", lowerRow].Value = rowValue1textLocal;
                    PRS1_dgvAddText["footerTextEn", lowerRow].Value = rowValue1textEn;
                    // The same column is selected in the destination row, so pressing shift again
                    // keeps moving the same item.
                    PRS1_dgvAddText[PRS1_dgvAddText.SelectedCells[0].ColumnIndex, lowerRow].Selected = true;

                    invFooter.dbClose();
                }
                catch
                {
                }

                // This sits outside the try, so the flag comes back on even when the swap was
                // skipped.
                PRS1_SwitchOn_dgvAddText_CellValueChanged = true;
            }
        }

        /// <summary>
        /// Renumbers seq_no as 1, 2, 3… in the current sort order, writing only rows whose number
        /// changes, then reloads the grid. Example: stored seqs 1, 3, 4 become 1, 2, 3, and only
        /// the second and third rows are updated.
        /// </summary>
        private void PRS1_rearange_seq()
        {
            DTO_InvoiceFooter invoiceFooter = new DTO_InvoiceFooter();
            invoiceFooter.Connection = NewDbConnection();
            invoiceFooter.dbOpen();

            string[] arrFields;
            string criteria;
            string[] sortedBy;
            DataTable dataSourceInv;

            arrFields = new string[] { "footer_text_id", "seq_no" };
            criteria = "";
            sortedBy = new string[] { "seq_no" };
            dataSourceInv = invoiceFooter.GetDataTable(arrFields, criteria, sortedBy);

            if (dataSourceInv.Rows.Count > 0)
            {
                int newSeqNo = 0;

                for (int i = 0; i < dataSourceInv.Rows.Count; i++)
                {
                    newSeqNo = newSeqNo + 1;
                    // Despite its name, footerTextId holds the row's seq_no here. It is compared
                    // with the expected position, newSeqNo.
                    int footerTextId = UTIL_Data.ToInt32(dataSourceInv.Rows[i]["seq_no"]);
                    if (footerTextId != newSeqNo)
                    {
                        int rowId = UTIL_Data.ToInt32(dataSourceInv.Rows[i]["footer_text_id"]);
                        invoiceFooter.SetSeqNo(rowId, newSeqNo);
                    }
                }
            }
            invoiceFooter.dbClose();
            // The reload runs after the connection is closed, and it opens a connection of its
            // own.
            PRS1_reload_dgvAddText();
        }
        #endregion Tab PRS1

        #region Tab PRS2
        public void PRS2_ReloadData()
        {
            DTO_Sys_ComSetting dtoComSetting = new DTO_Sys_ComSetting();
            dtoComSetting.Connection = NewDbConnection();
            dtoComSetting.dbOpen();

            if (PRS_load_addText(ref PRS2_mccAddTextLine1, ref PRS2_mcc_listAddTextLine1, dtoComSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id)) == false)
            {
                //Reset
                dtoComSetting.SetComSetting(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id, 0);
            }

            dtoComSetting.dbClose();
        }

        /// <summary>
        /// Builds the picker through the shared PRS_build_mccAddText, then hooks selection so each
        /// pick is saved at once. Every call adds one more subscription, so calling it twice would
        /// save each pick twice.
        /// </summary>
        private void PRS2_built_mccAddTextLine1()
        {
            PRS_build_mccAddText(ref PRS2_mccAddTextLine1, ref PRS2_mcc_listAddTextLine1);
            PRS2_mcc_listAddTextLine1.AutoCompleteSelected += new AutoCompleteSelectedHandler(PRS2_mcc_listAddTextLine1_AutoCompleteSelected);
        }

        private void PRS2_mcc_listAddTextLine1_AutoCompleteSelected()
        {
            DTO_Sys_ComSetting dtoComSetting = new DTO_Sys_ComSetting();
            dtoComSetting.Connection = NewDbConnection();
            dtoComSetting.dbOpen();

            dtoComSetting.SetComSetting(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id, UTIL_Data.ToInt32(PRS2_mcc_listAddTextLine1.SelectedValue));

            dtoComSetting.dbClose();
        }

        private void PRS2_finalset_mccAddTextLine1()
        {
            // The list control is added to the form's own Controls collection, not to a tab page.
            this.Controls.Add(PRS2_mcc_listAddTextLine1);
        }
        #endregion Tab PRS2

        #region Tab PRS3
        /// <summary>
        /// Does the same as PRS2_ReloadData for four abbreviated-receipt lines. Each line has its
        /// own setting id, so a line whose load fails is reset to 0 without touching the other
        /// lines.
        /// </summary>
        public void PRS3_ReloadData()
        {
            DTO_Sys_ComSetting dtoComSetting = new DTO_Sys_ComSetting();
            dtoComSetting.Connection = NewDbConnection();
            dtoComSetting.dbOpen();

            if (PRS_load_addText(ref PRS3_mccAddTextLine1, ref PRS3_mcc_listAddTextLine1, dtoComSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosAbbReceiptAddTextLine1Id)) == false)
            {
                //Reset
                dtoComSetting.SetComSetting(APP_Config.ClientId, ComSetting.PosAbbReceiptAddTextLine1Id, 0);
            }
            if (PRS_load_addText(ref PRS3_mccAddTextLine2, ref PRS3_mcc_listAddTextLine2, dtoComSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosAbbReceiptAddTextLine2Id)) == false)
            {
                //Reset
                dtoComSetting.SetComSetting(APP_Config.ClientId, ComSetting.PosAbbReceiptAddTextLine2Id, 0);
            }
            if (PRS_load_addText(ref PRS3_mccAddTextLine3, ref PRS3_mcc_listAddTextLine3, dtoComSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosAbbReceiptAddTextLine3Id)) == false)
            {
                //Reset
                dtoComSetting.SetComSetting(APP_Config.ClientId, ComSetting.PosAbbReceiptAddTextLine3Id, 0);
            }
            if (PRS_load_addText(ref PRS3_mccAddTextLine4, ref PRS3_mcc_listAddTextLine4, dtoComSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosAbbReceiptAddTextLine4Id)) == false)
            {
                //Reset
                dtoComSetting.SetComSetting(APP_Config.ClientId, ComSetting.PosAbbReceiptAddTextLine4Id, 0);
            }

            dtoComSetting.dbClose();
        }

        private void PRS3_built_mccAddTextLine1()
        {
            PRS_build_mccAddText(ref PRS3_mccAddTextLine1, ref PRS3_mcc_listAddTextLine1);
            PRS3_mcc_listAddTextLine1.AutoCompleteSelected += new AutoCompleteSelectedHandler(PRS3_mcc_listAddTextLine1_AutoCompleteSelected);
        }

        private void PRS3_mcc_listAddTextLine1_AutoCompleteSelected()
        {
            DTO_Sys_ComSetting dtoComSetting = new DTO_Sys_ComSetting();
            dtoComSetting.Connection = NewDbConnection();
            dtoComSetting.dbOpen();

            dtoComSetting.SetComSetting(APP_Config.ClientId, ComSetting.PosAbbReceiptAddTextLine1Id, UTIL_Data.ToInt32(PRS3_mcc_listAddTextLine1.SelectedValue));

            dtoComSetting.dbClose();
        }

        private void PRS3_finalset_mccAddTextLine1()
        {
            this.Controls.Add(PRS3_mcc_listAddTextLine1);
        }

        private void PRS3_built_mccAddTextLine2()
        {
            PRS_build_mccAddText(ref PRS3_mccAddTextLine2, ref PRS3_mcc_listAddTextLine2);
            PRS3_mcc_listAddTextLine2.AutoCompleteSelected += new AutoCompleteSelectedHandler(PRS3_mcc_listAddTextLine2_AutoCompleteSelected);
        }

        private void PRS3_mcc_listAddTextLine2_AutoCompleteSelected()
        {
            DTO_Sys_ComSetting dtoComSetting = new DTO_Sys_ComSetting();
            dtoComSetting.Connection = NewDbConnection();
            dtoComSetting.dbOpen();

            dtoComSetting.SetComSetting(APP_Config.ClientId, ComSetting.PosAbbReceiptAddTextLine2Id, UTIL_Data.ToInt32(PRS3_mcc_listAddTextLine2.SelectedValue));
            dtoComSetting.dbClose();
        }

        private void PRS3_finalset_mccAddTextLine2()
        {
            this.Controls.Add(PRS3_mcc_listAddTextLine2);
        }

        private void PRS3_built_mccAddTextLine3()
        {
            PRS_build_mccAddText(ref PRS3_mccAddTextLine3, ref PRS3_mcc_listAddTextLine3);
            PRS3_mcc_listAddTextLine3.AutoCompleteSelected += new AutoCompleteSelectedHandler(PRS3_mcc_listAddTextLine3_AutoCompleteSelected);
        }

        private void PRS3_mcc_listAddTextLine3_AutoCompleteSelected()
        {
            DTO_Sys_ComSetting dtoComSetting = new DTO_Sys_ComSetting();
            dtoComSetting.Connection = NewDbConnection();
            dtoComSetting.dbOpen();

            dtoComSetting.SetComSetting(APP_Config.ClientId, ComSetting.PosAbbReceiptAddTextLine3Id, UTIL_Data.ToInt32(PRS3_mcc_listAddTextLine3.SelectedValue));
            dtoComSetting.dbClose();
        }

        private void PRS3_finalset_mccAddTextLine3()
        {
            this.Controls.Add(PRS3_mcc_listAddTextLine3);
        }

        private void PRS3_built_mccAddTextLine4()
        {
            PRS_build_mccAddText(ref PRS3_mccAddTextLine4, ref PRS3_mcc_listAddTextLine4);
            PRS3_mcc_listAddTextLine4.AutoCompleteSelected += new AutoCompleteSelectedHandler(PRS3_mcc_listAddTextLine4_AutoCompleteSelected);
        }

        private void PRS3_mcc_listAddTextLine4_AutoCompleteSelected()
        {
            DTO_Sys_ComSetting dtoComSetting = new DTO_Sys_ComSetting();
            dtoComSetting.Connection = NewDbConnection();
            dtoComSetting.dbOpen();

            dtoComSetting.SetComSetting(APP_Config.ClientId, ComSetting.PosAbbReceiptAddTextLine4Id, UTIL_Data.ToInt32(PRS3_mcc_listAddTextLine4.SelectedValue));
            dtoComSetting.dbClose();
        }

        private void PRS3_finalset_mccAddTextLine4()
        {
            this.Controls.Add(PRS3_mcc_listAddTextLine4);
        }
        #endregion Tab PRS3

        #region Tab SIF
        public event VatConditionChangedHandler VatConditionChanged;
        public event VatRegistrantChangedHandler VatRegistrantChanged;
        public event SalePostBeforePrintReceiptSettingChangedHandler SalePostBeforePrintReceiptSettingChanged;

        /// <summary>
        /// The setter stores the flag first and then matches the logo box to it. A valid image gets
        /// a hand cursor and a click-to-enlarge tooltip; otherwise the default cursor comes back
        /// and the tooltip is cleared.
        /// </summary>
        protected bool SIF_ImageValid0
        {
            get { return SIF_imageValid0; }
            set
            {
                SIF_imageValid0 = value;
                if (SIF_imageValid0)
                {
                    SIF_pbxShopLogo0.Cursor = System.Windows.Forms.Cursors.Hand;
                    toolTip1.SetToolTip(SIF_pbxShopLogo0, "คลิ๊ก ! เพื่อแสดงรูปขนาดใหญ่");
                }
                else
                {
                    SIF_pbxShopLogo0.Cursor = System.Windows.Forms.Cursors.Default;
                    toolTip1.SetToolTip(SIF_pbxShopLogo0, "");
                }
            }
        }

        /// <summary>
        /// Same pattern as SIF_ImageValid0, applied to the second logo box.
        /// </summary>
        protected bool SIF_ImageValid1
        {
            get { return SIF_imageValid1; }
            set
            {
                SIF_imageValid1 = value;
                if (SIF_imageValid1)
                {
                    SIF_pbxShopLogo1.Cursor = System.Windows.Forms.Cursors.Hand;
                    toolTip1.SetToolTip(SIF_pbxShopLogo1, "คลิ๊ก ! เพื่อแสดงรูปขนาดใหญ่");
                }
                else
                {
                    SIF_pbxShopLogo1.Cursor = System.Windows.Forms.Cursors.Default;
                    toolTip1.SetToolTip(SIF_pbxShopLogo1, "");
                }
            }
        }

        /// <summary>
        /// Same pattern as SIF_ImageValid0, applied to the third logo box.
        /// </summary>
        protected bool SIF_ImageValid2
        {
            get { return SIF_imageValid2; }
            set
            {
                SIF_imageValid2 = value;
                if (SIF_imageValid2)
                {
                    SIF_pbxShopLogo2.Cursor = System.Windows.Forms.Cursors.Hand;
                    toolTip1.SetToolTip(SIF_pbxShopLogo2, "คลิ๊ก ! เพื่อแสดงรูปขนาดใหญ่");
                }
                else
                {
                    SIF_pbxShopLogo2.Cursor = System.Windows.Forms.Cursors.Default;
                    toolTip1.SetToolTip(SIF_pbxShopLogo2, "");
                }
            }
        }

        /// <summary>
        /// Places the status box 1 pixel below the tax info group box and adds it to the SIF tab.
        /// The province list is filled before the shop is loaded, because loading the shop sets the
        /// province combo's SelectedValue, which needs the data source already bound.
        /// </summary>
        private void SIF_startup_view()
        {
            SIF_ctlStatusBox.Location = new System.Drawing.Point(SIF_gbxTaxInfo.Left, SIF_gbxTaxInfo.Bottom + 1);
            tabPageSIF.Controls.Add(SIF_ctlStatusBox);

            SIF_setup_province_list(SIF_get_current_language());
            SIF_retrieve_shop_info(DefaultShopId, SIF_get_current_language());
        }

        private void SIF_ShortCutKey_Excecute(KeyEventArgs e)
        {
            // Only F9 does anything here, and it saves. Other keys are ignored.
            switch (e.KeyCode)
            {
                case Keys.F9:
                    SIF_save();
                    break;
            }
        }

        private Language SIF_get_current_language()
        {
            // The local-language radio button selects Thai; any other state means English.
            return (SIF_radLangLocal.Checked == true) ? Language.Thai : Language.English;
        }

        /// <summary>
        /// Binds the province combo to sys_province, showing and sorting by the name column for the
        /// chosen language, with province_id as the value.
        /// </summary>
        private void SIF_setup_province_list(Language language)
        {
            DTO_BASE provinceList = new DTO_BASE("sys_province");
            provinceList.Connection = NewDbConnection();
            provinceList.dbOpen();

            string sortField = (language == Language.Thai) ? "province_name" : "province_name_en";
            string[] fields;
            string[] sorted;
            DataTable dt = new DataTable();
            fields = new string[] { "province_id", sortField };
            sorted = new string[] { sortField };
            dt = provinceList.GetDataTable(fields, "", sorted);
            SIF_cboProvince.DataSource = dt;
            SIF_cboProvince.DisplayMember = sortField;
            SIF_cboProvince.ValueMember = "province_id";

            provinceList.dbClose();
        }

        /// <summary>
        /// Reads the shop row for shopId and fills the controls, using the _en columns for English.
        /// If no row exists, it shows the default VAT rate and inserts a row holding only the
        /// default shop id and rate. Either way it then loads the sale settings from system config.
        /// </summary>
        private void SIF_retrieve_shop_info(string shopId, Language language)
        {
            DTO_Shop shopInfo = new DTO_Shop();
            shopInfo.Connection = NewDbConnection();
            shopInfo.dbOpen();
            DTO_Sys_Config sysConfig = new DTO_Sys_Config();
            sysConfig.Connection = NewDbConnection();
            sysConfig.dbOpen();

            string[] fields = new string[] { "*" };
            // A null shopId becomes empty. Single quotes are doubled so the id stays inside the
            // SQL literal; for example, a'b becomes a''b.
            DataTable dt = shopInfo.GetDataTable(fields, "shop_id='" + (shopId ?? "").Replace("'", "''") + "'");
            if (dt.Rows.Count > 0)
            {
                bool inc_vat = UTIL_Data.ToBoolean(dt.Rows[0]["price_inc_vat"]);

                // Shop Name
                SIF_tbxShopName.Text = dt.Rows[0][(language == Language.Thai) ? "shop_name" : "shop_name_en"].ToString();
                SIF_tbxCRN.Text = dt.Rows[0]["crn"].ToString();
                SIF_tbxTIN.Text = dt.Rows[0]["tin"].ToString();
                // Only "CRN", in any letter case, selects the CRN radio button. Any other value,
                // including empty, selects TIN.
                if (dt.Rows[0]["company_id_to_show"].ToString().ToUpper() == "CRN") SIF_radShowCRN.Checked = true;
                else SIF_radShowTIN.Checked = true;
                SIF_tbxAddress.Text = dt.Rows[0][(language == Language.Thai) ? "address" : "address_en"].ToString();
                SIF_tbxRoad.Text = dt.Rows[0][(language == Language.Thai) ? "road" : "road_en"].ToString();
                SIF_tbxTambol.Text = dt.Rows[0][(language == Language.Thai) ? "tambol" : "tambol_en"].ToString();
                SIF_tbxAmphur.Text = dt.Rows[0][(language == Language.Thai) ? "amphur" : "amphur_en"].ToString();
                // The id is passed as a string and matched against the province_id values of the
                // bound list.
                SIF_cboProvince.SelectedValue = dt.Rows[0]["province_id"].ToString();
                SIF_tbxPostalCode.Text = dt.Rows[0]["postal_code"].ToString();
                SIF_tbxPhoneNumber.Text = dt.Rows[0]["phone_number"].ToString();
                SIF_tbxFaxNumber.Text = dt.Rows[0]["fax_number"].ToString();
                SIF_tbxWebSite.Text = dt.Rows[0]["website"].ToString();
                SIF_tbxEmail.Text = dt.Rows[0]["email"].ToString();
                if (UTIL_Data.ToBoolean(dt.Rows[0]["is_head_office"])) SIF_radIsHeadOffice.Checked = true;
                else SIF_radIsBranch.Checked = true;
                SIF_tbxBranchNo.Text = dt.Rows[0]["branch_no"].ToString();
                // This line uses Convert.ToBoolean, which throws on a database null, whereas the
                // other flags go through UTIL_Data.ToBoolean.
                SIF_cbxIsVatRegistrant.Checked = Convert.ToBoolean(dt.Rows[0]["is_vat_registrant"]);
                SIF_tbxVatRate.Text = UTIL_Data.ToProperText(dt.Rows[0]["vat_rate"]);
                if (inc_vat == true)
                    SIF_radPriceIncludeVAT.Checked = true;
                else
                    SIF_radPriceExcludeVAT.Checked = true;

                // Runs after the VAT checkbox and price radio buttons are set, so it sees the
                // values just loaded.
                SIF_setVatRegistrant();

                //Image Shop Logo0
                SIF_ImageValid0 = UTIL_Image.ImageRender(ref SIF_pbxShopLogo0, "logo", dt.Rows[0]["logo0_filename"].ToString(), Resources.pic_no_image);
                //Image Shop Logo
                SIF_ImageValid1 = UTIL_Image.ImageRender(ref SIF_pbxShopLogo1, "logo", dt.Rows[0]["logo_filename"].ToString(), Resources.pic_no_image);
                //Image Shop Logo2
                SIF_ImageValid2 = UTIL_Image.ImageRender(ref SIF_pbxShopLogo2, "logo", dt.Rows[0]["logo2_filename"].ToString(), Resources.pic_no_image);
            }
            else
            {
                // The default rate is shown with APP_Config.VatRateDecimal decimal places. In this
                // branch the other shop text fields are not cleared.
                SIF_tbxVatRate.Text = UTIL_Data.ToProperText(this.DefaultVatRate, APP_Config.VatRateDecimal);

                // Create new Shop Info row
                shopInfo.SetValue("shop_id", this.DefaultShopId);
                shopInfo.SetValue("vat_rate", this.DefaultVatRate);
                shopInfo.Insert();
            }

            // The system config is read whether or not a shop row was found.
            SIF_cbxSalePostBeforePrintReceipt.Checked = sysConfig.GetSystemConfigBoolean(DTO_Sys_Config.sysConfigId_salePostBeforePrintReceipt);
            string saleExpLotSetting = sysConfig.GetSystemConfigString(DTO_Sys_Config.sysConfigId_warnWhenSaleExpiredLot);
            // The codes are W (warning), N (not allowed) and A (allowed). Any other value leaves
            // the radio buttons as they were.
            switch (saleExpLotSetting)
            {
                case "W":
                    SIF_radSaleExpiredLot_Warning.Checked = true;
                    break;

                case "N":
                    SIF_radSaleExpiredLot_NotAllow.Checked = true;
                    break;

                case "A":
                    SIF_radSaleExpiredLot_Allow.Checked = true;
                    break;
            }

            sysConfig.dbClose();
            shopInfo.dbClose();

            // set Focus
            SIF_tbxShopName.Focus();
        }

        /// <summary>
        /// Sets the field labels and radio texts for the given language, then reloads the province
        /// list. That reload takes its language from the radio button, not from the argument.
        /// </summary>
        private void SIF_set_form_language(Language language)
        {
            switch (language)
            {
                case Language.Thai:
                    SIF_lbShopName.Text = "ชื่อร้าน/บริษัท";
                    SIF_lbCRN.Text = "เลขทะเบียนพาณิชย์";
                    SIF_lbCRN_digit.Text = "(10 หลัก)";
                    SIF_lbTIN.Text = "เลขประจำตัวผู้เสียภาษีอากร";
                    SIF_lbTIN_digit.Text = "(13 หลัก)";
                    SIF_gbxContact.Text = "ที่อยู่/ติดต่อ";
                    SIF_lbAddress.Text = "ที่อยู่";
                    SIF_lbRoad.Text = "ถนน";
                    SIF_lbTambol.Text = "แขวง/ตำบล";
                    SIF_lbAmphur.Text = "เขต/อำเภอ";
                    SIF_lbProvince.Text = "จังหวัด";
                    SIF_lbPostalCode.Text = "รหัสไปรษณีย์";
                    SIF_lbPhoneNumber.Text = "เลขหมายโทรศัพท์";
                    SIF_lbFaxNumber.Text = "เครื่องโทรสาร";
                    SIF_lbWebSite.Text = "เวบไซต์";
                    SIF_lbEmail.Text = "อีเมล";
                    SIF_radIsHeadOffice.Text = "สำนักงานใหญ่";
                    SIF_radIsBranch.Text = "สาขาที่...";
                    break;

                case Language.English:
                    SIF_lbShopName.Text = "Shop/Company name";
                    SIF_lbCRN.Text = "Commercial registration number";
                    SIF_lbCRN_digit.Text = "(10 digits)";
                    SIF_lbTIN.Text = "Tax Identification Number (TIN)";
                    SIF_lbTIN_digit.Text = "(13 digits)";
                    SIF_gbxContact.Text = "Address/Contact";
                    SIF_lbAddress.Text = "Address";
                    SIF_lbRoad.Text = "Road";
                    SIF_lbTambol.Text = "Tambol";
                    SIF_lbAmphur.Text = "Amphur";
                    SIF_lbProvince.Text = "Province";
                    SIF_lbPostalCode.Text = "Postal Code";
                    SIF_lbPhoneNumber.Text = "Phone Number";
                    SIF_lbFaxNumber.Text = "Fax Number";
                    SIF_lbWebSite.Text = "Website";
                    SIF_lbEmail.Text = "Email";
                    SIF_radIsHeadOffice.Text = "Head Office";
                    SIF_radIsBranch.Text = "Branch Number...";
                    break;
            }

            SIF_setup_province_list(SIF_get_current_language());
        }

        /// <summary>
        /// Exactly one of the two radio buttons is checked, matching the flag.
        /// </summary>
        private void SIF_setPriceIncludeVat_controls(bool isPriceIncludeVat)
        {
            if (isPriceIncludeVat)
                SIF_radPriceIncludeVAT.Checked = true;
            else
                SIF_radPriceExcludeVAT.Checked = true;
        }

        /// <summary>
        /// Writes the controls to the DefaultShopId row and then three system config values, all on
        /// the caller's connection and transaction. It returns true only if the update touched at
        /// least one row and each config write succeeded. After the first failure the remaining
        /// writes are skipped, and any exception also gives false. Nothing is committed or rolled
        /// back here.
        /// </summary>
        private bool SIF_save_shopInfo(NpgsqlConnection conn, NpgsqlTransaction transaction)
        {
            bool result = false;

            DTO_Shop shopInfo = new DTO_Shop();
            shopInfo.SetConnection(conn, transaction);
            DTO_Sys_Config sysConfig = new DTO_Sys_Config();
            sysConfig.SetConnection(conn, transaction);

            try
            {
                // Shop Information

                string langSuffix = (SIF_get_current_language() == Language.English) ? "_en" : "";
                // Name and address parts go to the column set for the active language; for
                // example, English writes shop_name_en. The other fields are shared by both
                // languages.
                shopInfo.SetValue("shop_name" + langSuffix, SIF_tbxShopName.Text);
                // The CRN is trimmed before saving; the TIN is saved as typed.
                shopInfo.SetValue("crn", SIF_tbxCRN.Text.Trim());
                shopInfo.SetValue("tin", SIF_tbxTIN.Text);
                shopInfo.SetValue("company_id_to_show", (SIF_radShowCRN.Checked == true) ? "CRN" : "TIN");
                shopInfo.SetValue("address" + langSuffix, SIF_tbxAddress.Text);
                shopInfo.SetValue("road" + langSuffix, SIF_tbxRoad.Text);
                shopInfo.SetValue("tambol" + langSuffix, SIF_tbxTambol.Text);
                shopInfo.SetValue("amphur" + langSuffix, SIF_tbxAmphur.Text);
                // With no province selected, an empty string is saved.
                string provinceId = (SIF_cboProvince.SelectedValue != null) ? SIF_cboProvince.SelectedValue.ToString() : "";
                shopInfo.SetValue("province_id", provinceId);
                shopInfo.SetValue("postal_code", SIF_tbxPostalCode.Text);
                shopInfo.SetValue("phone_number", SIF_tbxPhoneNumber.Text);
                shopInfo.SetValue("fax_number", SIF_tbxFaxNumber.Text);
                shopInfo.SetValue("website", SIF_tbxWebSite.Text);
                shopInfo.SetValue("email", SIF_tbxEmail.Text);
                shopInfo.SetValue("is_head_office", SIF_radIsHeadOffice.Checked);
                shopInfo.SetValue("branch_no", SIF_tbxBranchNo.Text);
                shopInfo.SetValue("is_vat_registrant", SIF_cbxIsVatRegistrant.Checked);
                // The VAT rate is rounded to APP_Config.VatRateDecimal places. If that were 2, an
                // entry of 7.123 would be stored as 7.12.
                shopInfo.SetValue("vat_rate", Math.Round(UTIL_Data.ToDecimal(SIF_tbxVatRate.Text), APP_Config.VatRateDecimal));
                shopInfo.SetValue("sep_inv_no", SIF_cbxSeparateInvoiceNo.Checked);
                shopInfo.SetValue("price_inc_vat", SIF_radPriceIncludeVAT.Checked);

                // The shop id is escaped the same way as when loading. An update count of zero
                // means no row matched, which makes the result false and skips every config write.
                if (shopInfo.Update("shop_id='" + (DefaultShopId ?? "").Replace("'", "''") + "'") > 0)
                {
                    result = true;
                }

                if (result)
                {
                    // Each config write runs only while result is still true, so the first failure
                    // stops the rest.
                    if (!sysConfig.SetSystemConfig(DTO_Sys_Config.sysConfigId_salePostBeforePrintReceipt, SIF_cbxSalePostBeforePrintReceipt.Checked))
                        result = false;
                }

                if (result)
                {
                    if (!sysConfig.SetSystemConfig(DTO_Sys_Config.sysConfigId_warnWhenLossSale, SIF_cbxWarningWhenLoss.Checked))
                        result = false;
                }
                
                if (result)
                {
                    // Default: warn when selling an expired lot
                    string saleExpLotSetting = "W";
                    if (SIF_radSaleExpiredLot_NotAllow.Checked) saleExpLotSetting = "N";
                    if (SIF_radSaleExpiredLot_Allow.Checked) saleExpLotSetting = "A";

                    if (!sysConfig.SetSystemConfig(DTO_Sys_Config.sysConfigId_warnWhenSaleExpiredLot, saleExpLotSetting))
                        result = false;
                }
            }
            catch
            {
                // Any exception during the writes makes the result false, and the connections are
                // still closed below.
                result = false;
            }

            // Both DTOs are closed with the shared transaction, the config DTO first, whether the
            // save succeeded or not.
            sysConfig.CloseConnection(transaction);
            shopInfo.CloseConnection(transaction);

            return result;
        }

        #endregion Tab SIF
    }
}
