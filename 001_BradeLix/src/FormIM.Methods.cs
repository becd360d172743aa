/*
 * Runs the return/transfer order screen. It loads the selectable target licenses from an XML
 * string into licensesInfo and the license combo. It switches the order panel between a
 * new-document state and an edit state read from the order table, and it saves, deletes and prints
 * orders. It also fills the stock-lot grid for the chosen item. Most methods open a DTO on a fresh
 * connection and close it before returning. Form fields such as RTN_orderStatus,
 * RTN_remoteReceived and licensesInfo carry state between calls. The RTN_SwitchOn_* flags are set
 * false while code changes a control and set true again afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BradeLix
{
    public partial class FormIM : UI_Screen
    {
        #region Public Methods

        //==========================================
        // cboLicenseId
        //==========================================

        private void RTN_reset_cboLicenseId()
        {
            // Marks the clearing and reselection below as programmatic. It is set back to true at
            // the end of the method, including when no license is found.
            RTN_SwitchOn_cboLicenseId_SelectedIndexChanged = false;

            RTN_cboLicenseId.Items.Clear();

            // Empties licensesInfo so the parse starts from nothing. If the XML string is empty,
            // the array stays empty, RTN_get_branchName returns an empty string for any id, and no
            // combo item is selected.
            Array.Resize(ref this.licensesInfo, 0);

            string xmlData = UTIL_iService.XmlGetILinkLicenses();

            if (xmlData != string.Empty)
            {
                // Reads the XML as a forward-only stream. Each "license" element starts a new
                // entry, and a later "branch_name" element fills the branch name of that entry.
                XmlReader reader = XmlReader.Create(new StringReader(xmlData));

                string name;

                int i, j;

                while (reader.Read())
                {
                    name = string.Empty;

                    switch (reader.NodeType)
                    {
                        case XmlNodeType.Element:

                            switch (reader.Name)
                            {
                                case "license":

                                    // Grows the array by one for each license element. For
                                    // example, with two entries already stored, i is 2, the array
                                    // grows to 3 and the new entry is written at index 2.
                                    i = this.licensesInfo.Length;

                                    Array.Resize(ref this.licensesInfo, i + 1);

                                    this.licensesInfo[i] = new IServiceLicenseInfo();

                                    // XmlReader.GetAttribute returns null when the attribute is
                                    // absent, so LicenseId can be null.
                                    this.licensesInfo[i].LicenseId = reader.GetAttribute("license_id");

                                    break;

                                case "branch_name":

                                    // Steps to the node after the start tag. If that node has a
                                    // value (the element text), its trimmed text becomes the
                                    // branch name; otherwise the name is set empty. The name is
                                    // always written to the last entry added, so it belongs to the
                                    // nearest preceding license element.
                                    reader.Read();

                                    if (reader.HasValue)
                                    {
                                        this.licensesInfo[this.licensesInfo.Length - 1].BranchName = reader.Value.Trim();
                                    }
                                    else
                                    {
                                        this.licensesInfo[this.licensesInfo.Length - 1].BranchName = string.Empty;
                                    }

                                    break;

                                default:

                                    // ไม่เข้าพวก
                                    break;
                            }

                            break;

                        case XmlNodeType.EndElement:

                            // ไม่เข้าพวก
                            break;

                        default:

                            // ไม่เข้าพวก
                            break;
                    }
                }

                // Every parsed license is offered in the combo except the one equal to
                // License.GetFormatProgramRegistryNumber(). That one stays in licensesInfo but
                // cannot be picked as a target.
                for (j = 0; j < this.licensesInfo.Length; j++)
                {
                    if (this.licensesInfo[j].LicenseId != License.GetFormatProgramRegistryNumber())
                    {
                        RTN_cboLicenseId.Items.Add(this.licensesInfo[j].LicenseId);
                    }
                }
            }

            // When at least one license is listed, the first one is selected and its branch name
            // is looked up by the combo text. Otherwise the branch box keeps its current text,
            // which RTN_switch_order_to_mode_new clears beforehand.
            if (RTN_cboLicenseId.Items.Count > 0)
            {
                RTN_cboLicenseId.SelectedIndex = 0;
                RTN_tbxBranchName.Text = RTN_get_branchName(RTN_cboLicenseId.Text);
            }

            RTN_SwitchOn_cboLicenseId_SelectedIndexChanged = true;
        }

        //==========================================
        // Order Status
        //==========================================

        private void RTN_set_order_disable()
        {
            // Locks the target license, branch name, status group, detail panel and order-item
            // grid as a group, and gives the grid header the plain control colour.
            RTN_cboLicenseId.Enabled = false;
            RTN_tbxBranchName.Enabled = false;
            RTN_gbxOrderStatus.Enabled = false;
            RTN_splc1.Panel2.Enabled = false;
            RTN_dgvOrderItems.Enabled = false;
            RTN_dgvOrderItems.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.SystemColors.Control; // ไม่เอา Lavender แล้ว
        }

        /// <summary>
        /// Reverses RTN_set_order_disable and colours the grid header lavender.
        /// RTN_switch_order_to_mode_new calls it and then disables Panel2 again, so the detail
        /// panel stays locked until the order is saved or loaded in edit mode.
        /// </summary>
        private void RTN_set_order_enable()
        {
            RTN_cboLicenseId.Enabled = true;
            RTN_tbxBranchName.Enabled = true;
            RTN_gbxOrderStatus.Enabled = true;
            RTN_splc1.Panel2.Enabled = true;
            RTN_dgvOrderItems.Enabled = true;
            RTN_dgvOrderItems.ColumnHeadersDefaultCellStyle.BackColor = Color.Lavender;
        }

        private void RTN_show_summary()
        {
            // ไม่เอาแล้ว
        }

        /// <summary>
        /// An empty item code leaves both the picture and RTN_ImageValid unchanged. Otherwise the
        /// item's photo file name is read from the database and passed to UTIL_Image.ImageRender
        /// together with the "products" folder name and the no-image resource. The boolean it
        /// returns is kept in RTN_ImageValid.
        /// </summary>
        private void RTN_load_itemImage(string itemCode)
        {
            if (itemCode != string.Empty)
            {
                DTO_Item dtoItem = new DTO_Item();
                dtoItem.Connection = this.NewDbConnection();
                dtoItem.dbOpen();

                RTN_ImageValid = UTIL_Image.ImageRender(
                    ref RTN_pbxItemImage,
                    "products",
                    dtoItem.GetPhotoFileName(itemCode),
                    BradeLix.Properties.Resources.pic_no_image);

                dtoItem.dbClose();
            }
        }

        /// <summary>
        /// Acts only when the typed item code exists. It then fills the registration number,
        /// reloads the stock lots and the picture, and moves focus to quantity. The add-row test
        /// runs in every case, so an unknown code still updates that button.
        /// </summary>
        private void RTN_select_item()
        {
            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = this.NewDbConnection();
            dtoItem.dbOpen();

            if (dtoItem.ItemExists(RTN_mccItemCode.Text))
            {
                // The registration number is written with its text-changed flag off, so the change
                // is marked as programmatic rather than user typing.
                RTN_SwitchOn_tbxRegNo_TextChanged = false;
                RTN_tbxRegNo.Text = dtoItem.GetRegisterNumber(RTN_mccItemCode.Text);
                RTN_SwitchOn_tbxRegNo_TextChanged = true;
                RTN_tbxRegNo.ForeColor = RTN_VALID_REG_NO_FORECOLOR;

                // RTN_reload_dgvStockList reads RTN_mccItemCode.Text, so the item code must
                // already be in the box when this runs.
                RTN_reload_dgvStockList();

                RTN_load_itemImage(RTN_mccItemCode.Text);
                RTN_tbxQty.Focus();
            }

            dtoItem.dbClose();

            this.RTN_test_btAddRow_enable();
        }

        /// <summary>
        /// Looks up the barcode for the current item and the unit of the selected stock row. With
        /// no row selected, the unit id passed is an empty string. The barcode suggestion list is
        /// then closed.
        /// </summary>
        private void RTN_fill_barcode()
        {
            DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
            dtoItemUnitData.Connection = this.NewDbConnection();
            dtoItemUnitData.dbOpen();

            RTN_atcBarcode.Text = dtoItemUnitData.GetBarcode(
                RTN_mccItemCode.Text, RTN_get_selected_unitId());

            RTN_atc_listBarcode.Off();

            dtoItemUnitData.dbClose();
        }

        /// <summary>
        /// Looks up the item from a registration number. An empty or unknown number leaves every
        /// field as it is. A known number fills the item code, trade name, generic name and
        /// barcode, closing each suggestion list after its text is set.
        /// </summary>
        private void RTN_regno_enter()
        {
            string regno = RTN_tbxRegNo.Text;

            if (regno != string.Empty)
            {
                DTO_Item dtoItem = new DTO_Item();
                dtoItem.Connection = this.NewDbConnection();
                dtoItem.dbOpen();

                if (dtoItem.RegisterNumberExists(regno))
                {
                    string itemCode = dtoItem.RegisterNumberToItemCode(regno);

                    RTN_mccItemCode.Text = itemCode;
                    RTN_mcc_listItemCode.Off();

                    RTN_atcTradeName.Text = dtoItem.GetTradeName(itemCode);
                    RTN_atc_listTradeName.Off();

                    RTN_atcGenericName.Text = dtoItem.GetGenericName(itemCode);
                    RTN_atc_listGenericName.Off();

                    RTN_atcBarcode.Text = dtoItem.GetBarcode(itemCode);
                    RTN_atc_listBarcode.Off();

                    RTN_load_itemImage(RTN_mccItemCode.Text);
                    RTN_tbxQty.Focus();
                }

                dtoItem.dbClose();
            }
        }

        /// <summary>
        /// Resets the screen for a new document. Status goes back to the first radio button, the
        /// order date becomes today, and the license list is rebuilt. A fresh number comes from
        /// NewDocNumber and is shown in red, the colour this screen uses for a number not yet
        /// stored.
        /// </summary>
        private void RTN_switch_order_to_mode_new()
        {
            RTN_ctlOrderRecordMode.SetModeNew();
            RTN_radOrderStatus1.Checked = true;

            // The branch name is cleared before RTN_reset_cboLicenseId, which refills it only when
            // a license can be selected.
            RTN_tbxBranchName.Text = string.Empty;
            // Uses the d/M/yyyy pattern with ChristianCultureInfo, so day and month have no
            // leading zeros. For example, day 5 of month 3 shows as 5/3 followed by the four-digit
            // year.
            RTN_lbOrderDateValue.Text = DateTime.Today.ToString("d/M/yyyy", APP_Config.ChristianCultureInfo);
            RTN_reset_cboLicenseId();

            DTO_RtrnOrder dtoRtrnOrder = new DTO_RtrnOrder();
            dtoRtrnOrder.Connection = this.NewDbConnection();
            dtoRtrnOrder.dbOpen();

            // The generated number replaces whatever was typed, so a number that is not in the
            // table is never kept. The text-changed flag is off while it is written.
            RTN_SwitchOn_mccOrderNo_TextChanged = false;
            RTN_mccOrderNo.Text = dtoRtrnOrder.NewDocNumber();
            RTN_mcc_listOrderNo.Off();
            RTN_SwitchOn_mccOrderNo_TextChanged = true;
            RTN_mccOrderNo.ForeColor = Color.Red;

            dtoRtrnOrder.dbClose();

            RTN_set_order_enable();
            RTN_btOrderDelete.Visible = false;
            RTN_btSaveNewOrder.Visible = true;
            RTN_btSaveNewOrder.Enabled = true;
            RTN_btPrint.Enabled = false;

            // set_detail_form_mode_new already runs the two button tests. They run again at the
            // end, after RTN_orderStatus and RTN_remoteReceived are reset, because both tests read
            // those fields.
            RTN_dgvOrderItems.Rows.Clear();
            RTN_set_detail_form_mode_new();
            RTN_splc1.Panel2.Enabled = false;

            // With status None, RTN_test_btAddRow_enable keeps the add-row button disabled until
            // the order is saved.
            RTN_orderStatus = OrderStatus.None;
            RTN_remoteReceived = false;

            this.RTN_test_btAddRow_enable();
            this.RTN_test_btTransferNow();
        }

        /// <summary>
        /// Loads the order whose number is in the box and shows its stored values. The steps after
        /// the if block run even when no row matches.
        /// </summary>
        private void RTN_switch_order_to_mode_edit()
        {
            RTN_ctlOrderRecordMode.SetModeEdit();

            DTO_RtrnOrder dtoRtrnOrder = new DTO_RtrnOrder();
            dtoRtrnOrder.Connection = this.NewDbConnection();
            dtoRtrnOrder.dbOpen();

            // Single quotes in the number are doubled inside the literal. For example, A'1 becomes
            // 'A''1'.
            DataTable tbOrder = dtoRtrnOrder.GetDataTable(
                new string[] { "*" },
                "rtrn_order_no='" + RTN_mccOrderNo.Text.Replace("'", "''") + "'");

            if (tbOrder.Rows.Count > 0)
            {
                // All four change flags are off while stored values are pushed into the controls,
                // and they are set back on once the status radio is set.
                RTN_SwitchOn_dtpOrderDate_ValueChanged = false;
                RTN_SwitchOn_radOrderStatus1_CheckedChanged = false;
                RTN_SwitchOn_radOrderStatus2_CheckedChanged = false;
                RTN_SwitchOn_radOrderStatus3_CheckedChanged = false;

                RTN_SwitchOn_cboLicenseId_SelectedIndexChanged = false;
                // The branch name below comes from the stored order row, not from licensesInfo.
                RTN_cboLicenseId.Text = tbOrder.Rows[0]["target_license_id"].ToString();
                RTN_SwitchOn_cboLicenseId_SelectedIndexChanged = true;

                RTN_tbxBranchName.Text = tbOrder.Rows[0]["target_branch_name"].ToString();

                // A null order_date shows as empty text. Otherwise the stored time is shown as
                // well, as d/M/yyyy HH:mm:ss.
                RTN_lbOrderDateValue.Text = tbOrder.Rows[0]["order_date"] != DBNull.Value
                    ? Convert.ToDateTime(tbOrder.Rows[0]["order_date"]).ToString("d/M/yyyy HH:mm:ss", APP_Config.ChristianCultureInfo)
                    : "";

                // The status code is compared in upper case. O selects the first radio, P the
                // second and C the third; any other value leaves the radios unchanged. The same
                // string is mapped to RTN_orderStatus below.
                switch (tbOrder.Rows[0]["order_status"].ToString().ToUpper())
                {
                    case "O":

                        RTN_radOrderStatus1.Checked = true;

                        break;

                    case "P":

                        RTN_radOrderStatus2.Checked = true;

                        break;

                    case "C":

                        RTN_radOrderStatus3.Checked = true;

                        break;

                    default:

                        break;
                }

                RTN_SwitchOn_dtpOrderDate_ValueChanged = true;
                RTN_SwitchOn_radOrderStatus1_CheckedChanged = true;
                RTN_SwitchOn_radOrderStatus2_CheckedChanged = true;
                RTN_SwitchOn_radOrderStatus3_CheckedChanged = true;

                RTN_orderStatus = UTIL_Data.StringToOrderStatus(tbOrder.Rows[0]["order_status"].ToString());
                // Delete is enabled only when the status is neither Cancelled nor Opened.
                RTN_btOrderDelete.Enabled = !((RTN_orderStatus == OrderStatus.Cancelled) || (RTN_orderStatus == OrderStatus.Opened));

                RTN_btOrderDelete.Visible = true;
                RTN_btSaveNewOrder.Visible = false;

                // A remote_status of "A" in either case marks the order as received remotely. That
                // locks Panel2 here, and it later hides the transfer button and keeps add-row
                // disabled.
                RTN_remoteReceived = tbOrder.Rows[0]["remote_status"].ToString().ToUpper() == "A";

                if (RTN_remoteReceived)
                    RTN_splc1.Panel2.Enabled = false;
                else
                    RTN_splc1.Panel2.Enabled = true;
            }

            dtoRtrnOrder.dbClose();

            // The item grid is reloaded before RTN_test_print_enable and the button tests, because
            // those tests count its rows.
            RTN_reload_dgvOrderItems();
            RTN_show_summary();
            RTN_set_detail_form_mode_new();

            RTN_btOrderDelete.Visible = true;
            RTN_btSaveNewOrder.Visible = false;
            RTN_btSaveNewOrder.Enabled = false;
            RTN_test_print_enable();
            this.RTN_test_btAddRow_enable();
            this.RTN_test_btTransferNow();
        }

        /// <summary>
        /// Linear search where the first matching id wins. An unknown id or an empty licensesInfo
        /// gives an empty string.
        /// </summary>
        private string RTN_get_branchName(string licenseId)
        {
            string branchName = string.Empty;

            for (int i = 0; i < this.licensesInfo.Length; i++)
            {
                if (this.licensesInfo[i].LicenseId == licenseId)
                {
                    branchName = this.licensesInfo[i].BranchName;
                    break;
                }
            }

            return branchName;
        }

        /// <summary>
        /// เลือกเอกสารที่ระบุในช่อง RTN_mccOrderNo
        /// </summary>
        public void RTN_SelectTransferOrder()
        {
            // A number found in the table turns dark blue and opens in edit mode. A missing or
            // empty number turns red and switches to new mode, which replaces the box text with a
            // newly generated number.
            DTO_RtrnOrder dtoRtrnOrder = new DTO_RtrnOrder();
            dtoRtrnOrder.Connection = NewDbConnection();
            dtoRtrnOrder.dbOpen();

            if (RTN_mccOrderNo.Text != string.Empty)
            {
                // เลือกเอกสาร

                if (dtoRtrnOrder.RowExists(RTN_mccOrderNo.Text))
                {
                    RTN_mccOrderNo.ForeColor = Color.DarkBlue;
                    this.RTN_switch_order_to_mode_edit();
                }
                else
                {
                    RTN_mccOrderNo.ForeColor = Color.Red;
                    this.RTN_switch_order_to_mode_new();
                    RTN_dgvOrderItems.Rows.Clear();
                }
            }
            else
            {
                // ถ้าไม่ ให้สร้างหมายเลขเอกสาร

                RTN_mccOrderNo.ForeColor = Color.Red;
                this.RTN_switch_order_to_mode_new();
                RTN_dgvOrderItems.Rows.Clear();
            }

            dtoRtrnOrder.dbClose();
        }

        /// <summary>
        /// ตรวจว่าปุ่มพิมพ์ ควรเปิดหรือปิด ตามเงื่อนไขต่าง ๆ
        /// </summary>
        private void RTN_test_print_enable()
        {
            // Print stays disabled when the order has no item rows or when the record-mode control
            // is in new mode. Both conditions are checked, and either one alone disables the
            // button.
            bool booPassAll = true;

            // ถ้าไม่พบรายการสินค้า หรือ ถ้าอยู่ในโหมดสร้างใหม่

            if (!(RTN_dgvOrderItems.Rows.Count > 0))
                booPassAll = false;

            if (RTN_ctlOrderRecordMode.IsModeNew())
                booPassAll = false;

            RTN_btPrint.Enabled = booPassAll;
        }

        /// <summary>
        /// นำข้อมูลใบโอนสินค้าไปเก็บในข้อมูล (saveRtrnOrder ย่อมาจาก save return-order)
        /// </summary>
        private void RTN_save_new_order()
        {
            // Three checks run in order, and each runs only if the previous one passed: the number
            // must not already exist, a target license must be chosen, and the insert must
            // succeed. Only then does the screen move to edit mode.
            RTN_splc1.Panel1.Cursor = Cursors.WaitCursor;

            bool booPass = true;

            DTO_RtrnOrder dtoRtrnOrder = new DTO_RtrnOrder();
            dtoRtrnOrder.Connection = NewDbConnection();
            dtoRtrnOrder.dbOpen();

            // The first two checks show a warning box and stop the save.
            if (dtoRtrnOrder.RowExists(RTN_mccOrderNo.Text))
            {
                MessageBox.Show(
                    "พบว่ามีใบโอนสินค้าเลขที่ '" + RTN_mccOrderNo.Text + "' อยู่แล้ว ไม่สามารถสร้างซ้ำได้ !",
                    APP_Config.CaptionWarning,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);

                booPass = false;
            }

            if (booPass)
            {
                if (RTN_cboLicenseId.Text == string.Empty)
                {
                    MessageBox.Show(
                        "กรุณาเลือกสาขาผู้รับก่อนสร้างใบโอนสินค้า !",
                        APP_Config.CaptionWarning,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);

                    booPass = false;
                }
            }

            if (booPass)
            {
                dtoRtrnOrder.ClearValues();

                dtoRtrnOrder.SetValue("rtrn_order_no", RTN_mccOrderNo.Text);
                dtoRtrnOrder.SetValue("target_license_id", RTN_cboLicenseId.Text);
                dtoRtrnOrder.SetValue("target_branch_name", RTN_tbxBranchName.Text);
                // The order date is stored as the current local time, which is why edit mode shows
                // it with hours.
                dtoRtrnOrder.SetValue("order_date", DateTime.Now);
                dtoRtrnOrder.SetValue("order_user_id", APP_Config.UserId);

                // Insert must report at least one affected row. A result of zero or less fails the
                // save without showing a message.
                if (!(dtoRtrnOrder.Insert() > 0))
                {
                    booPass = false;
                }
            }

            if (booPass)
            {
                //-------------------------
                // แสดงสถานะการบันทึก

                RTN_ctlOrderStatusBox.StatusText = "...ข้อมูลได้รับการบันทึกแล้ว";
                RTN_ctlOrderStatusBox.ShowText();

                //-------------------------
                // จัดการ

                RTN_switch_order_to_mode_edit();

                // These lines follow RTN_switch_order_to_mode_edit and overwrite the delete
                // button, Panel2 and RTN_orderStatus that it set from the stored row.
                RTN_mccOrderNo.ForeColor = Color.DarkBlue;
                RTN_btSaveNewOrder.Enabled = false;
                RTN_btOrderDelete.Enabled = true;
                RTN_splc1.Panel2.Enabled = true;
                RTN_orderStatus = OrderStatus.Opened;
            }

            dtoRtrnOrder.dbClose();

            // Print is disabled at the end whether the save passed or not, overriding the print
            // test run inside edit mode.
            RTN_btPrint.Enabled = false;

            RTN_splc1.Panel1.Cursor = Cursors.Default;
        }

        /// <summary>
        /// บันทึกลบใบโอนสินค้าทิ้ง
        /// </summary>
        private void RTN_delete_order()
        {
            // Refuses to delete while the order still has detail rows. Otherwise it asks for
            // confirmation, removes the order through DeleteTransferOrder, and returns to new mode
            // with a freshly generated number.
            DTO_RtrnOrderDetail dtoRtrnOrderDetail = new DTO_RtrnOrderDetail();
            dtoRtrnOrderDetail.Connection = NewDbConnection();
            dtoRtrnOrderDetail.dbOpen();

            if (dtoRtrnOrderDetail.RowsCount(RTN_mccOrderNo.Text) > 0)
            {
                MessageBox.Show(
                    "ใบโอนสินค้าเลขที่ " + RTN_mccOrderNo.Text + " มีรายการสินค้าแล้ว" + '\n' +
                    "กรุณาลบรายการสินค้าออกก่อนแล้วจึงทำการลบใบโอนสินค้านี้อีกครั้ง",
                    "คำเตือน",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1);
            }
            else
            {
                // Button2 (No) is the default, so pressing Enter does not delete the order.
                if (MessageBox.Show(
                    "คุณแน่ใจหรือไม่ว่าต้องการลบใบโอนสินค้าเลขที่ " + RTN_mccOrderNo.Text + " !",
                    "คำเตือน",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    DTO_RtrnOrder dtoRtrnOrder = new DTO_RtrnOrder();
                    dtoRtrnOrder.Connection = NewDbConnection();
                    dtoRtrnOrder.dbOpen();
                    dtoRtrnOrder.DeleteTransferOrder(RTN_mccOrderNo.Text);
                    dtoRtrnOrder.dbClose();

                    RTN_mccOrderNo.ForeColor = Color.Red;
                    this.RTN_switch_order_to_mode_new();
                    RTN_dgvOrderItems.Rows.Clear();
                }
            }

            dtoRtrnOrderDetail.dbClose();
        }

        /// <summary>
        /// พิมพ์ใบโอนสินค้า
        /// </summary>
        private void RTN_print()
        {
            // Opens the FORM-RTRN-ORDER report for the current order number with Show, so the
            // report window does not block this form.
            ReportView reportView = new ReportView("FORM-RTRN-ORDER");
            reportView.DocNumber = RTN_mccOrderNo.Text;
            reportView.Show();
        }

        //==========================================
        // Stock list
        //==========================================

        private string RTN_get_selected_filterItemType()
        {
            // The combo index maps into a parallel values array. It returns "*" when nothing is
            // selected (index -1) or when the index is past the array end; for example, index 3
            // with a three-value array gives "*".
            string result = "*";

            if (RTN_cboFilterItemTypeValues.Length > RTN_cboFilterItemType.SelectedIndex)
            {
                if (RTN_cboFilterItemType.SelectedIndex > -1)
                {
                    result = RTN_cboFilterItemTypeValues[RTN_cboFilterItemType.SelectedIndex];
                }
            }

            return result;
        }

        /// <summary>
        /// Uses the same index-to-value mapping as the item-type filter, with "*" as the default.
        /// </summary>
        private string RTN_get_selected_filterMedType()
        {
            string result = "*";

            if (RTN_cboFilterMedTypeValues.Length > RTN_cboFilterMedType.SelectedIndex)
            {
                if (RTN_cboFilterMedType.SelectedIndex > -1)
                {
                    result = RTN_cboFilterMedTypeValues[RTN_cboFilterMedType.SelectedIndex];
                }
            }

            return result;
        }

        /// <summary>
        /// Reads the hidden unitId cell of the first selected stock row. The result is an empty
        /// string when no row is selected.
        /// </summary>
        private string RTN_get_selected_unitId()
        {
            string result = string.Empty;

            if (RTN_dgvStockList.SelectedRows.Count > 0)
            {
                if (RTN_dgvStockList.SelectedRows[0].Cells["unitId"] != null)
                {
                    result = RTN_dgvStockList.SelectedRows[0].Cells["unitId"].Value.ToString();
                }
            }

            return result;
        }

        private string RTN_get_selected_unitDesc()
        {
            string result = string.Empty;

            if (RTN_dgvStockList.SelectedRows.Count > 0)
            {
                if (RTN_dgvStockList.SelectedRows[0].Cells["unitDesc"] != null)
                {
                    result = RTN_dgvStockList.SelectedRows[0].Cells["unitDesc"].Value.ToString();
                }
            }

            return result;
        }

        /// <summary>
        /// An empty lot number from this getter keeps the add-row button disabled in
        /// RTN_test_btAddRow_enable.
        /// </summary>
        private string RTN_get_selected_lotNo()
        {
            string result = string.Empty;

            if (RTN_dgvStockList.SelectedRows.Count > 0)
            {
                if (RTN_dgvStockList.SelectedRows[0].Cells["lotNo"] != null)
                {
                    result = RTN_dgvStockList.SelectedRows[0].Cells["lotNo"].Value.ToString();
                }
            }

            return result;
        }

        private string RTN_get_selected_locId()
        {
            string result = string.Empty;

            if (RTN_dgvStockList.SelectedRows.Count > 0)
            {
                if (RTN_dgvStockList.SelectedRows[0].Cells["locId"] != null)
                {
                    result = RTN_dgvStockList.SelectedRows[0].Cells["locId"].Value.ToString();
                }
            }

            return result;
        }

        /// <summary>
        /// The cell holds text written by UTIL_Data.ToProperText, which is converted back to
        /// decimal here. The result is 0 when no row is selected.
        /// </summary>
        private decimal RTN_get_selected_locOnhand()
        {
            decimal result = 0;

            if (RTN_dgvStockList.SelectedRows.Count > 0)
            {
                if (RTN_dgvStockList.SelectedRows[0].Cells["locOnhand"] != null)
                {
                    result = UTIL_Data.ToDecimal(RTN_dgvStockList.SelectedRows[0].Cells["locOnhand"].Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Five checks run in order, and each is skipped once one fails. The order must not be
        /// remotely received, the status must not be None or Cancelled, the item code must exist, a
        /// stock lot must be selected, and the quantity must be above zero. The database is opened
        /// only if the first two checks pass.
        /// </summary>
        private void RTN_test_btAddRow_enable()
        {
            bool booPass = true;

            //-----------
            // 1

            if (RTN_remoteReceived)
                booPass = false;

            //-----------
            // 2

            if (booPass)
            {
                if ((RTN_orderStatus == OrderStatus.None) || (RTN_orderStatus == OrderStatus.Cancelled))
                    booPass = false;
            }

            //-----------
            // 3

            if (booPass)
            {
                DTO_Item dtoItem = new DTO_Item();
                dtoItem.Connection = NewDbConnection();
                dtoItem.dbOpen();

                if (!dtoItem.ItemExists(RTN_mccItemCode.Text))
                    booPass = false;

                dtoItem.dbClose();
            }

            //-----------
            // 4

            if (booPass)
                if (RTN_get_selected_lotNo() == string.Empty)
                    booPass = false;

            //------------
            // 5

            if (booPass)
                if (UTIL_Data.ToDecimal(RTN_tbxQty.Text) <= 0)
                    booPass = false;

            //------------
            // enable

            RTN_btAddRow.Enabled = booPass;
        }

        /// <summary>
        /// ~heck ว่าให้ตั้งชื่อปุ่ม Transfer Now อย่างไร
        /// </summary>
        private void RTN_test_btTransferNow()
        {
            // set visible

            if (RTN_remoteReceived)
            {
                // Once the order is received remotely, the transfer button is hidden and the
                // received picture is shown instead.
                RTN_btTransferNow.Visible = false;
                RTN_pbxRemoteReceived.Visible = true;
            }
            else
            {
                // set text

                bool passAll = true;

                // The transfer button is enabled only when the order has at least one item row.
                if (passAll)
                    if (!(RTN_dgvOrderItems.Rows.Count > 0))
                        passAll = false;

                RTN_pbxRemoteReceived.Visible = false;

                // A Posted order gets the cancel-transfer label in tomato red. Any other status
                // gets the transfer label in green.
                if (RTN_orderStatus == OrderStatus.Posted)
                {
                    RTN_btTransferNow.Text = "ยกเลิกการโอน !";
                    RTN_btTransferNow.ForeColor = Color.Tomato;
                }
                else
                {
                    RTN_btTransferNow.Text = "บันทึกโอนสินค้า !";
                    RTN_btTransferNow.ForeColor = Color.Green;
                }

                RTN_btTransferNow.Visible = true;
                RTN_btTransferNow.Enabled = passAll;
            }
        }

        #endregion Public Methods

        //============================== Private Methods ==============================
        #region Private Methods

        private void RTN_rebuild_cboFilterItemType()
        {
            // CustomComboBox fills the combo and the parallel values array by reference. Two extra
            // entries are added with the values "*" and an empty string. The filter getter and
            // RTN_reset_item_condition treat "*" as no filter.
            DTO_ItemType dtoItemType = new DTO_ItemType();
            dtoItemType.Connection = NewDbConnection();
            dtoItemType.dbOpen();

            dtoItemType.CustomComboBox(
                ref RTN_cboFilterItemType,
                ref RTN_cboFilterItemTypeValues,
                "item_type_desc", // Select column for show on ComboBox
                "item_type", // ValueMember
                "",
                new string[1] { "item_type" },
                new string[2] { "*** แสดงทุกหมวด ***", "--- ไม่ระบุ ---" },
                new string[2] { "*", string.Empty });

            dtoItemType.dbClose();

            // Selects index 0 with the change flag off, so the rebuild is marked as programmatic.
            RTN_SwitchOn_cboFilterItemType_SelectedIndexChanged = false;
            RTN_cboFilterItemType.SelectedIndex = 0;
            RTN_SwitchOn_cboFilterItemType_SelectedIndexChanged = true;
        }

        private void RTN_rebuild_cboFilterMedType()
        {
            DTO_MedType dtoMedType = new DTO_MedType();
            dtoMedType.Connection = NewDbConnection();
            dtoMedType.dbOpen();

            // Only med types matching "NOT is_suppress" are listed, plus one extra entry whose
            // value is "*".
            dtoMedType.CustomComboBox(
                ref RTN_cboFilterMedType,
                ref RTN_cboFilterMedTypeValues,
                "med_type_desc", // Select column for show on ComboBox
                "med_type_id", // ValueMember
                "NOT is_suppress",
                new string[1] { "med_type_id" },
                new string[1] { "*** แสดงทุกประเภทยา ***" },
                new string[1] { "*" });

            dtoMedType.dbClose();

            RTN_SwitchOn_cboFilterMedType_SelectedIndexChanged = false;
            RTN_cboFilterMedType.SelectedIndex = 0;
            RTN_SwitchOn_cboFilterMedType_SelectedIndexChanged = true;
        }

        /// <summary>
        /// Builds the WHERE text for the item-code suggestion list. The med-type filter is added
        /// only when the chosen item type is a drug type, or when "*" is chosen and the table has a
        /// drug-type row. For example, choosing the empty-value item type adds a.item_type='' and
        /// ignores the med type.
        /// </summary>
        private void RTN_reset_item_condition()
        {
            // เต็มตัวย่อ condition

            string strItemType = this.RTN_get_selected_filterItemType();

            bool booPass = false;

            //----------

            DTO_ItemType dtoItemType = new DTO_ItemType();
            dtoItemType.Connection = this.NewDbConnection();
            dtoItemType.dbOpen();

            bool booHasIsDrugTypeRow = dtoItemType.HasIsDrugTypeRow();

            // With "*" and drug rows present, a med type of X gives (NOT a.is_suppress) AND
            // a.med_type_id='X'.
            if ((strItemType == "*") && booHasIsDrugTypeRow)
            {
                booPass = true;
            }
            else
            {
                if (strItemType != string.Empty)
                {
                    if (dtoItemType.GetIsDrugType(strItemType))
                    {
                        booPass = true;
                    }
                }
            }

            //----------

            string strCondition = "(NOT a.is_suppress)";

            //----------

            if (strItemType != "*")
            {
                strCondition = strCondition + " AND a.item_type='" + strItemType + "'";
            }

            //----------

            if (booPass)
            {
                string strMedType = this.RTN_get_selected_filterMedType();

                if (strMedType != "*")
                {
                    strCondition = strCondition + " AND a.med_type_id='" + strMedType + "'";
                }
            }

            //----------

            dtoItemType.dbClose();

            // The finished condition is handed to the item-code list, so new filter choices take
            // effect only after this method runs.
            RTN_mcc_listItemCode.SqlWhereText = strCondition + "";
        }

        /// <summary>
        /// Builds the stock-lot grid columns from an internal name, a data property name and a
        /// header text. The getters read the hidden unitId, loId and ownerId columns by name.
        /// Columns are added in display order.
        /// </summary>
        private void RTN_set_dgvStockList()
        {
            UTIL_DataGridViewHelper dvh = new UTIL_DataGridViewHelper();
            dvh.SetDefaultPropertiesType1(ref RTN_dgvStockList);

            //-----------------------
            // ประกาศคอลัมน์ StockList

            // ประกาศจนครบ

            DataGridViewTextBoxColumn col1 =
                dvh.CreateDgvTextBoxColumn("lotNo", "lot_no", "หมายเลขล็อต");
            // FillWeight matters only when columns fill the width. The five visible weights sum to
            // 500, so the lot column would take 140/500, which is 28%.
            col1.FillWeight = 140F;
            col1.ReadOnly = true;

            DataGridViewTextBoxColumn col2 =
                dvh.CreateDgvTextBoxColumn("locOnhand", "loc_onhand", "คงเหลือ");
            col2.FillWeight = 90F;
            col2.ReadOnly = true;
            col2.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewTextBoxColumn col3 =
                dvh.CreateDgvTextBoxColumn("unitId", "unit_id", string.Empty);
            col3.ReadOnly = true;
            col3.Visible = false;

            DataGridViewTextBoxColumn col4 =
                dvh.CreateDgvTextBoxColumn("unitDesc", "unit_desc", "หน่วย");
            col4.FillWeight = 85F;
            col4.ReadOnly = true;
            col4.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn col5 =
                dvh.CreateDgvTextBoxColumn("locId", "loc_id", "ที่เก็บ");
            col5.FillWeight = 70F;
            col5.ReadOnly = true;
            col5.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // ownerText has no data property and is filled by code in RTN_reload_dgvStockList.
            DataGridViewTextBoxColumn col6 =
                dvh.CreateDgvTextBoxColumn("ownerText", string.Empty, "ฝากขายโดย");
            col6.FillWeight = 115F;
            col6.ReadOnly = true;
            col6.CellTemplate.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            DataGridViewTextBoxColumn col7 =
                dvh.CreateDgvTextBoxColumn("loId", "lo_id", "ID");
            col7.Visible = false;

            DataGridViewTextBoxColumn col8 =
                dvh.CreateDgvTextBoxColumn("ownerId", "owner_id", "Owner ID.");
            col8.Visible = false;

            //-----------------------
            // นำคอลัมน์ StockList ใส่เข้าสู่ gridView

            RTN_dgvStockList.Columns.Add(col1);
            RTN_dgvStockList.Columns.Add(col2);
            RTN_dgvStockList.Columns.Add(col3);
            RTN_dgvStockList.Columns.Add(col4);
            RTN_dgvStockList.Columns.Add(col5);
            RTN_dgvStockList.Columns.Add(col6);
            RTN_dgvStockList.Columns.Add(col7);
            RTN_dgvStockList.Columns.Add(col8);
        }

        private void RTN_reload_dgvStockList()
        {
            RTN_reload_dgvStockList(string.Empty, string.Empty, string.Empty);
        }

        private void RTN_reload_dgvStockList(string lotNo, string unitDesc, string locId)
        {
            // The selection flag is off while rows are cleared and added. It is set back on before
            // the final selection step.
            RTN_SwitchOn_dgvStockList_SelectionChanged = false;

            RTN_dgvStockList.Rows.Clear();

            //-------------------------
            // dtoVendor

            DTO_Vendor dtoVendor = new DTO_Vendor();
            dtoVendor.Connection = this.NewDbConnection();
            dtoVendor.dbOpen();

            //-------------------------
            // dtoLocOnhand

            DTO_LocOnhand dtoLocOnhand = new DTO_LocOnhand();
            dtoLocOnhand.Connection = this.NewDbConnection();
            dtoLocOnhand.dbOpen();

            //-------------------------

            int i = -1;

            //-------------------------

            DataTable tbLocOnhand = dtoLocOnhand.GetJoinDataTable(
                new string[] { "inv_unit" },
                new string[] { "unit_id", "unit_id" },
                new JoinType[1],
                new string[] { "a.*", "b.unit_desc_local AS unit_desc" },
                "a.item_code='" + RTN_mccItemCode.Text.Replace("'", "''") + "' AND a.loc_onhand>0");

            // Only lots with loc_onhand above zero are returned, with the item code quote-doubled.
            // The unit description is aliased unit_desc to match the column read below.
            if (tbLocOnhand.Rows.Count > 0)
            {
                for (int j = 0; j < tbLocOnhand.Rows.Count; j++)
                {
                    i = RTN_dgvStockList.Rows.Add();

                    RTN_dgvStockList["lotNo", i].Value = tbLocOnhand.Rows[j]["lot_no"].ToString();
                    RTN_dgvStockList["locOnhand", i].Value = UTIL_Data.ToProperText(tbLocOnhand.Rows[j]["loc_onhand"]);
                    RTN_dgvStockList["unitId", i].Value = tbLocOnhand.Rows[j]["unit_id"].ToString();
                    RTN_dgvStockList["unitDesc", i].Value = tbLocOnhand.Rows[j]["unit_desc"].ToString();
                    RTN_dgvStockList["locId", i].Value = tbLocOnhand.Rows[j]["loc_id"].ToString();

                    // Stock owned by the shop leaves the owner cell blank. Any other owner shows
                    // its id, with the vendor's name from GetProperName as the tooltip.
                    if (tbLocOnhand.Rows[j]["owner_id"].ToString() != APP_Config.ShopOwnerCode)
                    {
                        RTN_dgvStockList["ownerText", i].Value = tbLocOnhand.Rows[j]["owner_id"].ToString();
                        RTN_dgvStockList["ownerText", i].ToolTipText = dtoVendor.GetProperName(tbLocOnhand.Rows[j]["owner_id"].ToString());
                    }
                    else
                    {
                        RTN_dgvStockList["ownerText", i].Value = string.Empty;
                    }

                    RTN_dgvStockList["loId", i].Value = tbLocOnhand.Rows[j]["lo_id"].ToString();
                    RTN_dgvStockList["ownerId", i].Value = tbLocOnhand.Rows[j]["owner_id"].ToString();
                }
            }

            //-------------------------

            dtoLocOnhand.dbClose();
            dtoVendor.dbClose();

            RTN_SwitchOn_dgvStockList_SelectionChanged = true;

            //-------------------------

            if (RTN_dgvStockList.Rows.Count > 0)
            {
                // If a row with a lot number is already selected, the selection logic is called
                // directly. Otherwise the first row is selected.
                if (UTIL_DataGridViewHelper.HasRowSelected(ref RTN_dgvStockList, "lotNo"))
                {
                    RTN_dgvStockList_SelectionChanged();
                }
                else
                {
                    RTN_dgvStockList.Rows[0].Selected = true;
                }
            }
        }

        /// <summary>
        /// Clears every item-detail input, the stock lots and the picture. It then reruns both
        /// button tests, which now see no item code or lot.
        /// </summary>
        private void RTN_set_detail_form_mode_new()
        {
            //--- itemCode, itemDetail

            RTN_mccItemCode.Text = string.Empty;
            RTN_mcc_listItemCode.Off();

            RTN_tbxRegNo.Text = string.Empty;

            RTN_atcTradeName.Text = string.Empty;
            RTN_atc_listTradeName.Off();

            RTN_atcGenericName.Text = string.Empty;
            RTN_atc_listGenericName.Off();

            RTN_atcBarcode.Text = string.Empty;

            //--- unitQty

            RTN_lbUnitDesc.Text = string.Empty;
            // The quantity is cleared with its text-changed flag off, so the clearing is marked as
            // programmatic.
            RTN_SwitchOn_tbxQty_TextChanged = false;
            RTN_tbxQty.Text = string.Empty;
            RTN_SwitchOn_tbxQty_TextChanged = true;

            //--- stockList

            RTN_dgvStockList.Rows.Clear();

            //--- others

            RTN_pbxItemImage.Image = null;
            RTN_ImageValid = false;

            this.RTN_test_btAddRow_enable();
            this.RTN_test_btTransferNow();
        }

        /// <summary>
        /// Updates the target license and branch name of one stored order. The branch name comes
        /// from UTIL_iService.GetLicenseInfo rather than from licensesInfo.
        /// </summary>
        private void RTN_saveTargetLicenseId(string rtrnOrderNo, string licenseId)
        {
            DTO_RtrnOrder dtoRtrnOrder = new DTO_RtrnOrder();
            dtoRtrnOrder.Connection = this.NewDbConnection();
            dtoRtrnOrder.dbOpen();

            IServiceLicenseInfo info = UTIL_iService.GetLicenseInfo(licenseId);

            dtoRtrnOrder.SetValue("target_license_id", licenseId);
            dtoRtrnOrder.SetValue("target_branch_name", info.BranchName);

            // A null order number becomes an empty string, giving rtrn_order_no=''. The row count
            // returned by Update is not checked here.
            dtoRtrnOrder.Update("rtrn_order_no='" + (rtrnOrderNo ?? string.Empty).Replace("'", "''") + "'");
            dtoRtrnOrder.dbClose();
        }

        #endregion Private Methods
    }
}
