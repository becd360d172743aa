/*
 * Holds the logic half of the configuration form, covering two tabs: document-number setup and
 * user access control. The document part loads document codes into a grid and fills eight
 * part-type/part-text pairs from either the saved row or a default row. It previews a generated
 * number from the current inputs and shows remarks and panels for a few known codes. The access
 * part lists users with the admin account first and builds a menu → page → report-item tree.
 * Checking a tree node writes authorization rows through the DTO classes and raises events when
 * the edited user is the logged-in user.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BradeLix
{
    public partial class FormConfig : UI_Screen
    {
        #region EVENTS
 
        //declaring events
        public event ManyAuthorityChangedHandler ManyAuthorityChanged
        {
            // Subscribers are stored in the aw delegate field rather than in a compiler-generated
            // one.
            add { this.aw += value; }
            remove { this.aw -= value; }
        }

        public event PageAuthorityChangedHandler PageAuthorityChanged
        {
            // Handlers collected in ax are invoked from UAC_save_node_action when a page
            // authorization of the logged-in user changes.
            add { this.ax += value; }
            remove { this.ax -= value; }
        }

        public event ReportTreeviewListChangedHandler ReportTreeviewListChanged
        {
            // Handlers collected in ay are invoked from UAC_save_node_action when a report item
            // under an authorized report page is granted or revoked for the logged-in user.
            add { this.ay += value; }
            remove { this.ay -= value; }
        }

        #endregion

        #region LOGIC FUNCTIONS - CODE DOCUMENT

        #region DATA RETRIEVAL & RENDERING

        /// <summary>
        /// Rebuilds the document grid from scratch, so calling it again never duplicates rows; the
        /// query has an empty where clause and returns every document ordered by doc_code.
        /// </summary>
        private void DOC_reload_dgv_DocList()
        {
            // Clearing first matters because each row below is appended with Rows.Add.
            this.DOC_dgv_DocList.Rows.Clear();

            #region --showing data on datagridview---
            DTO_Doc dtoDoc = new DTO_Doc();
            dtoDoc.Connection = this.NewDbConnection();
            dtoDoc.dbOpen();

            string[] sa = new string[2];
            sa[0] = "doc_code";
            sa[1] = "doc_desc";
            string[] ob = new string[1];
            ob[0] = "doc_code";
            System.Data.DataTable dt1 = dtoDoc.GetDataTable(sa, "", ob);
            if (dt1.Rows.Count > 0)
            {
                int n = -1;
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    // Rows.Add returns the new row index, which is then used to address the named
                    // cells docCode and docDesc.
                    n = this.DOC_dgv_DocList.Rows.Add();
                    this.DOC_dgv_DocList.Rows[n].Cells["docCode"].Value = dt1.Rows[i]["doc_code"].ToString();
                    this.DOC_dgv_DocList.Rows[n].Cells["docDesc"].Value = dt1.Rows[i]["doc_desc"].ToString();
                }
            }

            // Every method here opens its own connection and closes it at the end.
            dtoDoc.dbClose();

            #endregion
        }

        /// <summary>
        /// Produces a sample document number for the label, but only when all eight part-type
        /// combos have a selection; otherwise the label keeps its previous text.
        /// </summary>
        private void DOC_show_doc_no_example()
        {
            // Each check only clears the flag, so a single unselected combo out of eight is enough
            // to skip the preview.
            bool isValidParam = true;
            if (this.cboPartType1.SelectedIndex < 0) isValidParam = false;
            if (this.cboPartType2.SelectedIndex < 0) isValidParam = false;
            if (this.cboPartType3.SelectedIndex < 0) isValidParam = false;
            if (this.cboPartType4.SelectedIndex < 0) isValidParam = false;
            if (this.cboPartType5.SelectedIndex < 0) isValidParam = false;
            if (this.cboPartType6.SelectedIndex < 0) isValidParam = false;
            if (this.cboPartType7.SelectedIndex < 0) isValidParam = false;
            if (this.cboPartType8.SelectedIndex < 0) isValidParam = false;

            if (isValidParam)
            {
                //find document number
                UTIL_Document utilDoc = new UTIL_Document();
                utilDoc.Connection = this.NewDbConnection();
                utilDoc.dbOpen();
                utilDoc.PartType1 = this.cboPartType1.SelectedIndex;
                utilDoc.PartText1 = this.tbxPartText1.Text;
                utilDoc.PartType2 = this.cboPartType2.SelectedIndex;
                utilDoc.PartText2 = this.tbxPartText2.Text;
                utilDoc.PartType3 = this.cboPartType3.SelectedIndex;
                utilDoc.PartText3 = this.tbxPartText3.Text;
                utilDoc.PartType4 = this.cboPartType4.SelectedIndex;
                utilDoc.PartText4 = this.tbxPartText4.Text;
                utilDoc.PartType5 = this.cboPartType5.SelectedIndex;
                utilDoc.PartText5 = this.tbxPartText5.Text;
                utilDoc.PartType6 = this.cboPartType6.SelectedIndex;
                utilDoc.PartText6 = this.tbxPartText6.Text;
                utilDoc.PartType7 = this.cboPartType7.SelectedIndex;
                utilDoc.PartText7 = this.tbxPartText7.Text;
                utilDoc.PartType8 = this.cboPartType8.SelectedIndex;
                utilDoc.PartText8 = this.tbxPartText8.Text;
                // The running-number length comes from free text through UTIL_Data.StringToInt,
                // and the preview always uses today's date.
                utilDoc.RunningNoLength = UTIL_Data.StringToInt(this.tbxRunningNoLength.Text);
                utilDoc.DocDate = DateTime.Today;
                // The number is built for the code currently typed in tbxDocCode, not for the grid
                // selection; the second argument is passed as false for this preview.
                this.lbDocNoExample.Text = utilDoc.GetDocNo(this.tbxDocCode.Text, false);
                utilDoc.dbClose();
            }
        }

        /// <summary>
        /// Ties a part text box to its part-type combo: only item index 6 allows free text. For
        /// example, index 6 enables the box and focuses it, while index 0 or 5 disables it, and any
        /// existing text is left in place.
        /// </summary>
        private void DOC_set_textbox_format(ref ComboBox partType, ref TextBox textPart)
        {
            if (partType.SelectedIndex == 6)
            {
                textPart.Enabled = true;
                textPart.Focus();
            }
            else
            {
                textPart.Enabled = false;
            }
        }

        /// <summary>
        /// Expects at least one row and reads only row 0; both callers check Rows.Count first.
        /// </summary>
        private void DOC_render_data_fields(ref System.Data.DataTable dataTable)
        {
            this.tbxRunningNoLength.Text = dataTable.Rows[0]["number_length"].ToString();
            // Each stored part_type value must be a valid item index of its combo, because
            // assigning SelectedIndex outside the item range throws.
            this.cboPartType1.SelectedIndex = Convert.ToInt32(dataTable.Rows[0]["part_type1"]);
            this.cboPartType2.SelectedIndex = Convert.ToInt32(dataTable.Rows[0]["part_type2"]);
            this.cboPartType3.SelectedIndex = Convert.ToInt32(dataTable.Rows[0]["part_type3"]);
            this.cboPartType4.SelectedIndex = Convert.ToInt32(dataTable.Rows[0]["part_type4"]);
            this.cboPartType5.SelectedIndex = Convert.ToInt32(dataTable.Rows[0]["part_type5"]);
            this.cboPartType6.SelectedIndex = Convert.ToInt32(dataTable.Rows[0]["part_type6"]);
            this.cboPartType7.SelectedIndex = Convert.ToInt32(dataTable.Rows[0]["part_type7"]);
            this.cboPartType8.SelectedIndex = Convert.ToInt32(dataTable.Rows[0]["part_type8"]);
            this.tbxPartText1.Text = dataTable.Rows[0]["part_text1"].ToString();
            this.tbxPartText2.Text = dataTable.Rows[0]["part_text2"].ToString();
            this.tbxPartText3.Text = dataTable.Rows[0]["part_text3"].ToString();
            this.tbxPartText4.Text = dataTable.Rows[0]["part_text4"].ToString();
            this.tbxPartText5.Text = dataTable.Rows[0]["part_text5"].ToString();
            this.tbxPartText6.Text = dataTable.Rows[0]["part_text6"].ToString();
            this.tbxPartText7.Text = dataTable.Rows[0]["part_text7"].ToString();
            this.tbxPartText8.Text = dataTable.Rows[0]["part_text8"].ToString();
        }

        /// <summary>
        /// Loads the saved configuration for one document code, including its description; if no
        /// row matches, the fields keep whatever they showed before.
        /// </summary>
        private void DOC_retrieve_data(string docCode)
        {
            #region --retrieve data fom business object---

            //Adapter to retrive data 
            DTO_Doc dtoDoc = new DTO_Doc();
            dtoDoc.Connection = NewDbConnection();
            dtoDoc.dbOpen();

            string[] H_select = new string[1];
            H_select[0] = "*";
            // The code is passed through escape_sql_text before it is placed in the quoted where
            // clause.
            System.Data.DataTable dt1 = dtoDoc.GetDataTable(H_select, "doc_code='" + escape_sql_text(docCode) + "'");
            if (dt1.Rows.Count > 0)
            {
                this.tbxDocDesc.Text = dt1.Rows[0]["doc_desc"].ToString();
                DOC_render_data_fields(ref dt1);
            }

            dtoDoc.dbClose();

            #endregion
        }

        /// <summary>
        /// Loads the fallback configuration for a code from the sys_doc_default table, filling only
        /// the part fields and running-number length, so tbxDocDesc is left untouched.
        /// </summary>
        private void DOC_retrieve_default_data(string docCode)
        {
            #region --retrieve data fom business object---

            //Adapter to retrive data 
            DTO_BASE dtoDefault = new DTO_BASE("sys_doc_default");
            dtoDefault.Connection = NewDbConnection();
            dtoDefault.dbOpen();

            string[] H_select = new string[1];
            H_select[0] = "*";
            System.Data.DataTable dt1 = dtoDefault.GetDataTable(H_select, "doc_code='" + escape_sql_text(docCode) + "'");
            if (dt1.Rows.Count > 0)
            {
                DOC_render_data_fields(ref dt1);
            }

            dtoDefault.dbClose();

            #endregion
        }
       
        /// <summary>
        /// ทำการตั้งค่าโหมดการทำงานของเอกสาร INV-01 ตามค่าที่บันทึกไว้ใน
        /// database ปัจจุบัน
        /// </summary>
        private void DOC_set_optional_view(string docCode)
        {
            // The remark is emptied first because each case below appends to it with +=.
            this.DOC_rtxRemark.Text = string.Empty;

            // Codes other than the four listed leave both panels as they were and the remark
            // empty.
            switch (docCode)
            {
                case "INV-01":
                    // A UTIL_Document is only needed for INV-01, where the current item-defining
                    // method selects one of three radio buttons.
                    UTIL_Document utilDoc = new UTIL_Document();
                    utilDoc.Connection = this.NewDbConnection();
                    utilDoc.dbOpen();

                    this.DOC_panelDocItemCode.Visible = true;
                    this.DOC_panelDocComponent.Visible = false;
                    // An enum value outside these three cases checks no radio button, so the
                    // previous choice stays visible.
                    switch (utilDoc.GetItemDefiningMethod())
                    {
                        case ItemDefiningMethod.DescriptionPrefix:
                            this.DOC_radType1.Checked = true;
                            break;
                        case ItemDefiningMethod.Number:
                            this.DOC_radType2.Checked = true;
                            break;
                        case ItemDefiningMethod.ItemTypePrefix:
                            this.DOC_radType3.Checked = true;
                            break;
                    }

                    utilDoc.dbClose();

                    //set remark for INV-01
                    this.DOC_rtxRemark.Text += "สามารถเลือกกำหนดรูปแบบรหัสสินค้าแบบอัตโนมัติได้ 3 รูปแบบ\n";
                    this.DOC_rtxRemark.Text += "  รูปแบบที่ 1.\n";
                    this.DOC_rtxRemark.Text += "    - ในกรณีที่ชื่อการค้าขึ้นต้นด้วยตัวอักษรภาษาอังกฤษ รหัสสินค้าจะขึ้นต้นด้วยตัวอักษรตัวแรกของชื่อการค้า และตามด้วยตัวเลขวิ่ง\n";
                    this.DOC_rtxRemark.Text += "    - ในกรณีที่ชื่อการค้าขึ้นต้นด้วยตัวอักษรภาษาไทย รหัสสินค้าจะขึ้นต้นด้วยข้อความว่า TH- และตามด้วยตัวเลขวิ่ง\n";
                    this.DOC_rtxRemark.Text += "    - ในกรณีที่ชื่อการค้าขึ้นต้นด้วยตัวเลข รหัสสินค้าจะเป็นตัวเลขวิ่ง (ไม่มีตัวอักษรประกอบ)\n";
                    this.DOC_rtxRemark.Text += "  รูปแบบที่ 2. \n";
                    this.DOC_rtxRemark.Text += "    - ทุกรหัสสินค้าเป็นตัวเลขวิ่งเท่านั้น (ไม่มีตัวอักษรประกอบ)\n";
                    this.DOC_rtxRemark.Text += "(ในขณะตั้งรหัสสินค้าสามารถตั้งในรูปแบบอื่นได้ แต่ตัวเลขในรหัสจะไม่เพิ่มให้โดยอัตโนมัติ)\n";
                    this.DOC_rtxRemark.Text += "  รูปแบบที่ 3. \n";
                    this.DOC_rtxRemark.Text += "    - รหัสสินค้าจะขึ้นต้นด้วยตัวอักษรที่กำหนดไว้สำหรับแต่ละหมวดสินค้า\n";
                    this.DOC_rtxRemark.Text += "แล้วตามด้วยสัญลักษณ์ - (hyphen) และตัวเลขวิ่ง\n";
                    break;
                case "PUR-01":
                    // The purchase and sale codes show the component panel and hide the item-code
                    // panel, the reverse of INV-01.
                    this.DOC_panelDocComponent.Visible = true;
                    this.DOC_panelDocItemCode.Visible = false;

                    this.DOC_rtxRemark.Text += "ในส่วนของ [ใบรับสินค้าเก็บไว้] เป็นเอกสารที่รับสินค้าจากผู้จำหน่ายเข้าคลังโดยที่ยังไม่ตั้งหนี้\n" +
                        "ในส่วนของ [ใบรับสินค้าลดหนี้] เป็นเอกสารที่รับสินค้าคืนจากลูกค้า และได้ทำการคืนเงินให้ ระบบจะรับสินค้าเข้าคลังเพิ่ม\n" +
                        "ในส่วนของ [ใบรับสินค้าเพิ่มหนี้] เป็นเอกสารที่รับคืนสินค้าจากลูกค้า และปรับหนี้กับผู้จำหน่ายเพิ่มขึ้น ระบบจะรับสินค้าเข้าคลังเพิ่ม\n";
                    break;
                case "PUR-02":
                    this.DOC_panelDocComponent.Visible = true;
                    this.DOC_panelDocItemCode.Visible = false;

                    this.DOC_rtxRemark.Text += "ในส่วนของ [ใบส่งคืนสินค้า] รับสินค้าคืนจากลูกค้า และได้ปรับเพิ่มหนี้ลูกค้า ระบบตัดสต๊อกสินค้าออกจากคลัง\n" +
                        "ในส่วนของ [ใบส่งคืนสินค้าไม่ตัดหนี้] รับคืนสินค้าจากผู้ซื้อ และคืนเงินให้ผู้ซื้อ ระบบตัดสต๊อกสินค้าออกจากคลัง\n" +
                        "ในส่วนของ [ใบส่งคืนสินค้าแบบทำซ้ำ] เพิ่มอรรถรสของการขายสำหรับคุณ\n";
                    break;
                case "SALE-01":
                    this.DOC_panelDocComponent.Visible = true;
                    this.DOC_panelDocItemCode.Visible = false;
                    this.DOC_rtxRemark.Text += "ในส่วนของ [بيع بالتقسيط] สำหรับคนที่แสวงหาความพิเศษเป็นพิเศษ\n";
                    break;
            }
        }

        /// <summary>
        /// Makes a value usable inside a single-quoted SQL literal by doubling each quote; for
        /// example a'b becomes a''b, and null becomes an empty string.
        /// </summary>
        private static string escape_sql_text(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
                
        #endregion

        #endregion

        #region LOGIC - USER ACCESS CONTROL

        #region PROPERTY

        /// <summary>
        /// The setter does more than store the flag: it gives the user picture a hand cursor and a
        /// tooltip when true, and resets both when false.
        /// </summary>
        protected bool UAC_ImageValid
        {
            get { return this.UAC_imageValid; }
            set
            {
                this.UAC_imageValid = value;
                if (this.UAC_imageValid)
                {
                    this.UAC_pbxUser.Cursor = Cursors.Hand;
                    this.toolTip1.SetToolTip(this.UAC_pbxUser, "คลิ๊ก ! เพื่อแสดงรูปขนาดใหญ่");
                }
                else
                {
                    this.UAC_pbxUser.Cursor = Cursors.Default;
                    this.toolTip1.SetToolTip(this.UAC_pbxUser, "");
                }
            }
        }
        
        #endregion PROPERTY

        #region USER & ACCOUNT MANAGEMENT

        /// <summary>
        /// Prepares the access-control tab in a set order. It keeps the tree's font, places the
        /// floating rcmUser control and the status bar in front, creates the grid columns, and only
        /// then loads rows into them and builds the tree.
        /// </summary>
        private void UAC_startup_view()
        {
            this.UAC_trvPageList_Font = UAC_trvPageList.Font;

            this.tabPageUAC.Controls.Add(this.UAC_rcmUser);
            this.UAC_rcmUser.BringToFront();

            // The status bar sits 3 pixels from the left and bottom of the user info group box,
            // computed from the box height and the bar height.
            this.UAC_stbUser.Location = new Point(3, UAC_gbxUserInfo.Height - this.UAC_stbUser.Height - 3);
            this.UAC_gbxUserInfo.Controls.Add(this.UAC_stbUser);
            this.UAC_stbUser.BringToFront();

            // The columns must exist before the reload, because it writes cells by the names
            // userId and userName.
            this.UAC_set_dgvUserList();
            this.UAC_reload_dgvUserList();

            this.UAC_build_trvPageList();
        }

        /// <summary>
        /// Returns an empty string when the grid has no selected row with a userId cell, so callers
        /// can test for string.Empty.
        /// </summary>
        private string UAC_get_selected_user_id()
        {
            string selectedUserId = string.Empty;
            if (UTIL_DataGridViewHelper.HasRowSelected(ref this.UAC_dgvUserList, "userId"))
            {
                selectedUserId = this.UAC_dgvUserList.SelectedRows[0].Cells["userId"].Value.ToString();
            }
            return selectedUserId;
        }

        /// <summary>
        /// This is the id in the edit box, which can differ from the grid selection; the
        /// authorization saves below act on this value.
        /// </summary>
        private string UAC_get_user_id()
        {
            return this.UAC_tbxUserId.Text;
        }

        private string UAC_get_password()
        {
            return this.UAC_tbxPassword.Text;
        }

        /// <summary>
        /// Recreates the two grid columns each time it runs: removing all columns first keeps
        /// repeat calls from duplicating them.
        /// </summary>
        private void UAC_set_dgvUserList()
        {
            UTIL_DataGridViewHelper utilDGV = new UTIL_DataGridViewHelper();

            //ล้างทุก columns
            utilDGV.RemoveAllColumns(ref this.UAC_dgvUserList);

            //กำหนดค่าเริ่มต้น
            utilDGV.SetDefaultPropertiesType1(ref this.UAC_dgvUserList);

            DataGridViewTextBoxColumn dtcUserId =
                utilDGV.CreateDgvTextBoxColumn("userId", "user_id", "ชื่อผู้ใช้");
            dtcUserId.ReadOnly = true;
            // The fill weights 90 and 170 give the name column a bit under twice the width of the
            // id column.
            dtcUserId.FillWeight = 90;
            
            DataGridViewTextBoxColumn dtcUserName =
                utilDGV.CreateDgvTextBoxColumn("userName", "", "ชื่อ/นามสกุล");
            dtcUserName.ReadOnly = true;
            dtcUserName.FillWeight = 170;

            this.UAC_dgvUserList.Columns.Add(dtcUserId);
            this.UAC_dgvUserList.Columns.Add(dtcUserName);
        }

        /// <summary>
        /// Reloads with no user to restore, so the first row ends up selected.
        /// </summary>
        private void UAC_reload_dgvUserList()
        {
            UAC_reload_dgvUserList(string.Empty);
        }

        /// <summary>
        /// Lists the admin account first and then every other user in case-insensitive id order.
        /// Afterwards it selects selectedUserId if one is given, or the first row. An empty list
        /// switches the form into new-user mode.
        /// </summary>
        private void UAC_reload_dgvUserList(string selectedUserId)
        {
            UAC_dgvUserList.Rows.Clear();

            DTO_User dtoUser = new DTO_User();
            dtoUser.Connection = this.NewDbConnection();
            dtoUser.dbOpen();

            int n = -1;
            string[] sa = { "user_id", "first_name", "last_name" };

            System.Data.DataTable dt0 =
                dtoUser.GetDataTable(sa, "user_id='" + APP_Config.AdminUserId + "'");
            if (dt0.Rows.Count > 0)
            {
                string firstName = dt0.Rows[0]["first_name"].ToString();
                string lastName = dt0.Rows[0]["last_name"].ToString();
                // A space is inserted only when both parts are present: "Ann" and "Lee" give "Ann
                // Lee", while "Ann" and "" give "Ann".
                string userName = firstName +
                    ((firstName != string.Empty && lastName != string.Empty) ? " " : "") + lastName;
                n = this.UAC_dgvUserList.Rows.Add();
                this.UAC_dgvUserList.Rows[n].Cells["userId"].Value = dt0.Rows[0]["user_id"].ToString();
                this.UAC_dgvUserList.Rows[n].Cells["userName"].Value = userName;
            }

            System.Data.DataTable dt1 =
                dtoUser.GetDataTable(sa, "user_id<>'" + APP_Config.AdminUserId + "'", 
                    new string[] { "UPPER(user_id)" });
            if (dt1.Rows.Count > 0)
            {
                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    string firstName = dt1.Rows[i]["first_name"].ToString();
                    string lastName = dt1.Rows[i]["last_name"].ToString();
                    string userName = firstName +
                        ((firstName != string.Empty && lastName != string.Empty) ? " " : "") + lastName;
                    n = this.UAC_dgvUserList.Rows.Add();
                    this.UAC_dgvUserList.Rows[n].Cells["userId"].Value = dt1.Rows[i]["user_id"].ToString();
                    this.UAC_dgvUserList.Rows[n].Cells["userName"].Value = userName;
                }
            }


            if (this.UAC_dgvUserList.Rows.Count > 0)
            {
                // The previous selection is restored by matching the id in column 0.
                if (selectedUserId != string.Empty)
                    UTIL_DataGridViewHelper.SetSelectItem(ref this.UAC_dgvUserList,
                        selectedUserId, 0);
                else
                    UTIL_DataGridViewHelper.SelectFirstRow(ref this.UAC_dgvUserList);
            }
            else
            {
                UAC_set_mode_new();
            }

            dtoUser.dbClose();
        }

        /// <summary>
        /// The user-id TextChanged switch is turned off while the fields are emptied and turned
        /// back on afterwards, so the clearing is distinguishable from typing.
        /// </summary>
        private void UAC_clear_form()
        {
            this.UAC_SwitchOn_tbxUserId_TextChanged = false;
            this.UAC_tbxUserId.Text = string.Empty;
            this.UAC_tbxPassword.Text = string.Empty;
            this.UAC_tbxFirstName.Text = string.Empty;
            this.UAC_tbxLastName.Text = string.Empty;
            this.UAC_tbxTitle.Text = string.Empty;
            this.UAC_SwitchOn_tbxUserId_TextChanged = true;
        }

        private void UAC_unSelect_dgvUserList()
        {
            if (UAC_dgvUserList.SelectedRows.Count > 0)
            {
                UAC_dgvUserList.SelectedRows[0].Selected = false;
            }
        }

        /// <summary>
        /// Prepares the form for entering a new user. It moves rcmUser to the top-right of the info
        /// box, deselects the grid, and disables new, save, the page tree and both authority
        /// buttons before clearing the fields.
        /// </summary>
        private void UAC_set_mode_new()
        {
            this.UAC_rcmUser.SetModeNew();
            // The control is placed 5 pixels in from the box's right edge and 16 pixels below its
            // top.
            this.UAC_rcmUser.Location = new Point(this.UAC_gbxUserInfo.Right - this.UAC_rcmUser.Width - 5,
                this.UAC_gbxUserInfo.Top + 16);
            this.UAC_unSelect_dgvUserList();
            this.UAC_btNewUser.Enabled = false;
            this.UAC_btSave.Enabled = false;
            this.UAC_btSave.Text = "บันทึกผู้ใช้ใหม่";
            this.UAC_trvPageList.Enabled = false;
            this.UAC_btSetAuth_Staff.Enabled = false;
            this.UAC_btSetAuth_Owner.Enabled = false;
            this.UAC_clear_form();
            this.UAC_tbxUserId.Focus();
        }

        /// <summary>
        /// Re-enables the controls turned off by new-user mode, then loads the selected user's data
        /// before UAC_test_enabled evaluates it, which is why retrieve comes first.
        /// </summary>
        private void UAC_set_mode_edit()
        {
            this.UAC_rcmUser.SetModeEdit();
            this.UAC_rcmUser.Location = new Point(this.UAC_gbxUserInfo.Right - this.UAC_rcmUser.Width - 5,
                this.UAC_gbxUserInfo.Top + 16);
            
            this.UAC_btNewUser.Enabled = true;
            this.UAC_btSave.Text = "บันทึก";
            this.UAC_trvPageList.Enabled = true;
            this.UAC_btSetAuth_Staff.Enabled = true;
            this.UAC_btSetAuth_Owner.Enabled = true;
            this.UAC_retrieve_user();
            this.UAC_test_enabled();
            this.UAC_tbxFirstName.Focus();
        }

        /// <summary>
        /// Fills the page tree in three levels: menus (excluding EXIT in any letter case) by
        /// menu_sequence, their pages by page_sequence, and report items only under the REPORT
        /// menu, ordered by group and sequence.
        /// </summary>
        private void UAC_build_trvPageList()
        {
            // Each DTO gets its own connection because the menu, page and report-item queries are
            // nested and all stay open until the end.
            DTO_Sys_Menu dtoSysMenu = new DTO_Sys_Menu();
            dtoSysMenu.Connection = this.NewDbConnection();
            dtoSysMenu.dbOpen();

            DTO_Sys_Page dtoSysPage = new DTO_Sys_Page();
            dtoSysPage.Connection = this.NewDbConnection();
            dtoSysPage.dbOpen();

            DTO_Sys_ReportItem dtoSysReportItem = new DTO_Sys_ReportItem();
            dtoSysReportItem.Connection = this.NewDbConnection();
            dtoSysReportItem.dbOpen();

            //-------------- MENUS ---------------
            string[] sa = new string[] { "*" };
            string whereClause = "upper(menu_id)<>'EXIT'";
            string[] orderBy = new string[] { "menu_sequence" };
            System.Data.DataTable dt1 = dtoSysMenu.GetDataTable(sa, whereClause, orderBy);
            if (dt1.Rows.Count > 0)
            {
                this.UAC_trvPageList.BeginUpdate();

                for (int i = 0; i < dt1.Rows.Count; i++)
                {
                    //------ add menu node -----
                    this.UAC_trvPageList.Nodes.Add(dt1.Rows[i]["menu_desc"].ToString());
                    // Nodes[i] addresses the node just added only while the tree starts empty, as
                    // it does on startup; setting Name to the id lets later code find nodes by
                    // key, as in Nodes[menuId].
                    this.UAC_trvPageList.Nodes[i].Name = dt1.Rows[i]["menu_id"].ToString();
                    this.UAC_trvPageList.Nodes[i].NodeFont = this.level0Font;
                    this.UAC_trvPageList.Nodes[i].ForeColor = this.level1CheckedNone_color;

                    //-------------- PAGES ---------------
                    sa = new string[] { "*" };
                    orderBy = new string[] { "page_sequence" };
                    // The menu_id read from the menu row is inserted into the quoted clause as it
                    // stands.
                    System.Data.DataTable dt2 = dtoSysPage.GetDataTable(sa, "menu_id='" + dt1.Rows[i]["menu_id"].ToString() + "'", orderBy);
                    if (dt2.Rows.Count > 0)
                    {
                        for (int j = 0; j < dt2.Rows.Count; j++)
                        {
                            //------ add page node -----
                            this.UAC_trvPageList.Nodes[i].Nodes.Add(dt2.Rows[j]["page_desc"].ToString());
                            this.UAC_trvPageList.Nodes[i].Nodes[j].Name = dt2.Rows[j]["page_id"].ToString();
                            this.UAC_trvPageList.Nodes[i].Nodes[j].NodeFont = this.level1Font;
                            this.UAC_trvPageList.Nodes[i].Nodes[j].ForeColor = this.level1CheckedNone_color;

                            //if loop ที่จะใส่ตัว report items
                            if (dt1.Rows[i]["menu_id"].ToString().ToUpper() == "REPORT")
                            {
                                //-------------- REPORT ITEMS ---------------
                                string[] sa3 = new string[] { "report_item_id", "item_desc" };
                                orderBy = new string[] { "item_group_id", "item_sequence" };
                                System.Data.DataTable dt3 =
                                    dtoSysReportItem.GetDataTable(sa3, "page_id='" + dt2.Rows[j]["page_id"].ToString() + "'", orderBy);
                                if (dt3.Rows.Count > 0)
                                {
                                    for (int k = 0; k < dt3.Rows.Count; k++)
                                    {
                                        //------ add report-item node -----
                                        this.UAC_trvPageList.Nodes[i].Nodes[j].Nodes.Add(dt3.Rows[k]["item_desc"].ToString());
                                        this.UAC_trvPageList.Nodes[i].Nodes[j].Nodes[k].Name = dt3.Rows[k]["report_item_id"].ToString();
                                        this.UAC_trvPageList.Nodes[i].Nodes[j].Nodes[k].NodeFont = this.level2Font;
                                        this.UAC_trvPageList.Nodes[i].Nodes[j].Nodes[k].ForeColor = this.level2CheckedNone_color;
                                    }
                                }
                            }
                            //end if loop
                        }
                    }
                }

                // EndUpdate is paired with BeginUpdate inside the same branch, so an empty menu
                // table skips both.
                this.UAC_trvPageList.EndUpdate();
            }

            dtoSysReportItem.dbClose();
            dtoSysPage.dbClose();
            dtoSysMenu.dbClose();
        }

        /// <summary>
        /// Looks the menu node up by its Name key, so menuId must match a menu_id loaded by
        /// UAC_build_trvPageList.
        /// </summary>
        private void UAC_set_trvPageList_menu_style(string menuId)
        {
            if (this.UAC_trvPageList.Nodes[menuId].Checked)
                this.UAC_trvPageList.Nodes[menuId].ForeColor = Color.OrangeRed;
            else
                this.UAC_trvPageList.Nodes[menuId].ForeColor = Color.Maroon;
        }

        /// <summary>
        /// Expects the page node to be a direct child of the given menu; both lookups are by key.
        /// </summary>
        private void UAC_set_trvPageList_page_style(string menuId, string pageId)
        {
            if (this.UAC_trvPageList.Nodes[menuId].Nodes[pageId].Checked)
                this.UAC_trvPageList.Nodes[menuId].Nodes[pageId].ForeColor = Color.Blue;
            else
                this.UAC_trvPageList.Nodes[menuId].Nodes[pageId].ForeColor = Color.Black;
        }
        
        /// <summary>
        /// Unchecks the node and every descendant depth-first, and expands each node that has
        /// children so the cleared tree is fully visible.
        /// </summary>
        private void UAC_clear_node(TreeNode node)
        {
            node.Checked = false;

            if (node.Nodes.Count > 0)
            {
                for (int i = 0; i < node.Nodes.Count; i++)
                {
                    this.UAC_clear_node(node.Nodes[i]);
                }
                node.Expand();
            }
        }

        /// <summary>
        /// Runs the clear with the AfterCheck switch set to the given value, then restores whatever
        /// the switch held before, so callers keep their own state.
        /// </summary>
        private void UAC_clear_all_node(bool isEventSwitchOn)
        {
            bool userSwitch = this.UAC_SwitchOn_trvPageList_AfterCheck;

            this.UAC_SwitchOn_trvPageList_AfterCheck = isEventSwitchOn;
            
            for (int i = 0; i < this.UAC_trvPageList.Nodes.Count; i++)
            {
                this.UAC_clear_node(this.UAC_trvPageList.Nodes[i]);
            }

            this.UAC_SwitchOn_trvPageList_AfterCheck = userSwitch;
        }

        /// <summary>
        /// Returns true only when the menu has at least one page and every page is checked. For
        /// example, three pages with two checked give false, and a menu with no pages also gives
        /// false.
        /// </summary>
        private bool UAC_trvPageList_verify_menu_checked_by_page(int nodeIndex)
        {
            bool toCheckMenu = true;

            if (this.UAC_trvPageList.Nodes[nodeIndex].Nodes.Count > 0)
            {
                for (int j = 0; j < this.UAC_trvPageList.Nodes[nodeIndex].Nodes.Count; j++)
                {
                    if (!UAC_trvPageList.Nodes[nodeIndex].Nodes[j].Checked)
                        toCheckMenu = false;
                }
            }
            else
            {
                toCheckMenu = false;
            }

            return toCheckMenu;
        }

        /// <summary>
        /// Makes each menu's check box follow the all-pages rule above, with the AfterCheck switch
        /// off while each menu is set and back on after it.
        /// </summary>
        private void UAC_trvPageList_verify_menu_checked_by_page()
        {
            for (int i = 0; i < this.UAC_trvPageList.Nodes.Count; i++)
            {
                this.UAC_SwitchOn_trvPageList_AfterCheck = false;

                if (UAC_trvPageList_verify_menu_checked_by_page(i))
                {
                    this.UAC_trvPageList.Nodes[i].Checked = true;
                }
                else
                {
                    this.UAC_trvPageList.Nodes[i].Checked = false;
                }

                this.UAC_SwitchOn_trvPageList_AfterCheck = true;
            }
        }

        /// <summary>
        /// Persists the change of one tree node for the user id in the edit box, acting according
        /// to the node's depth. It raises the page or report events only when that user is the
        /// logged-in user.
        /// </summary>
        private void UAC_save_node_action(TreeNode node)
        {
            int nodeLevel = node.Level;

            DTO_Sys_PageAuth dtoSysPageAuth = new DTO_Sys_PageAuth();
            dtoSysPageAuth.Connection = this.NewDbConnection();
            dtoSysPageAuth.dbOpen();

            switch (nodeLevel)
            {
                // Menus have no authorization rows of their own; for the logged-in user the menu
                // bar is redrawn only when the stored menu authorization differs from the new
                // check state.
                case 0: // MENUS

                    if (this.UAC_get_user_id() == APP_Config.UserId)
                    {
                        MenuItems nodeMenu = dtoSysPageAuth.GetMenuItem(node.Name);
                        bool hasMenuAuthOld = dtoSysPageAuth.IsMenuAuthorized(nodeMenu);
                        bool hasMenuAuthNew = node.Checked;
                        if (hasMenuAuthOld != hasMenuAuthNew)
                        {
                            this.RenderMenuBar();
                        }
                    }
                    break;
                // Inserts or deletes one page-auth row so the table matches the check box; a
                // checked node that already has a row, or an unchecked node without one, causes no
                // write.
                case 1: // PAGES 

                    PageItems pageItem = dtoSysPageAuth.GetPageItem(node.Name);
                    bool hasPageAuthOld = dtoSysPageAuth.IsPageAuthorized(node.Name);
                    bool hasPageAuthNew = node.Checked;

                    if (dtoSysPageAuth.IsPageAuthorized(UAC_get_user_id(), node.Name))
                    {
                        if (!hasPageAuthNew)
                        {
                            dtoSysPageAuth.Delete("user_id='" + escape_sql_text(UAC_get_user_id()) +
                                                  "' AND auth_page_id='" + escape_sql_text(node.Name) + "'");

                            if (this.UAC_get_user_id() == APP_Config.UserId)
                            {
                                //Send Notification to Recipients
                                if (hasPageAuthOld != hasPageAuthNew)
                                {
                                    // Pages that map to PageItems.NONE never raise the event.
                                    if (pageItem != PageItems.NONE)
                                    {
                                        PageAuthorityChangedArgs pageAuthorityChangedArgs =
                                            new PageAuthorityChangedArgs(pageItem);
                                        if (this.ax != null)
                                            this.ax(pageAuthorityChangedArgs);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (hasPageAuthNew)
                        {
                            dtoSysPageAuth.SetValue("user_id", UAC_get_user_id());
                            dtoSysPageAuth.SetValue("auth_page_id", node.Name);
                            dtoSysPageAuth.Insert();

                            if (this.UAC_get_user_id() == APP_Config.UserId)
                            {
                                //Send Notification to Recipients
                                if (hasPageAuthOld != hasPageAuthNew)
                                {
                                    if (pageItem != PageItems.NONE)
                                    {
                                        PageAuthorityChangedArgs pageAuthorityChangedArgs =
                                            new PageAuthorityChangedArgs(pageItem);
                                        if (this.ax != null)
                                            this.ax(pageAuthorityChangedArgs);
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Report items are stored in their own table; notification depends on the parent
                // page node being checked, not on the item itself.
                case 2: // REPORT ITEMS

                    PageItems rptPageItem = dtoSysPageAuth.GetPageItem(node.Parent.Name);
                    bool hasRptPageAuthOld = dtoSysPageAuth.IsPageAuthorized(UAC_get_user_id(), node.Parent.Name);
                    bool hasRptPageAuthNew = node.Parent.Checked;

                    DTO_Sys_ReportItem dtoSysReportItem = new DTO_Sys_ReportItem();
                    dtoSysReportItem.Connection = this.NewDbConnection();
                    dtoSysReportItem.dbOpen();

                    // A node at this depth is only saved when its Name is a known report item id.
                    if (dtoSysReportItem.IsReportItem(node.Name))
                    {
                        DTO_Sys_ReportAuth dtoSysReportAuth = new DTO_Sys_ReportAuth();
                        dtoSysReportAuth.Connection = this.NewDbConnection();
                        dtoSysReportAuth.dbOpen();

                        if (dtoSysReportAuth.IsReportAuthorized(UAC_get_user_id(), node.Name))
                        {
                            if (!node.Checked)
                            {
                                dtoSysReportAuth.Delete("user_id='" + escape_sql_text(UAC_get_user_id()) +
                                                        "' AND report_item_id='" + escape_sql_text(node.Name) + "'");

                                if (UAC_get_user_id() == APP_Config.UserId)
                                {
                                    //Send Notification to Recipients
                                    if (hasRptPageAuthNew)
                                    {
                                        if (rptPageItem != PageItems.NONE)
                                        {
                                            ReportTreeviewListChangedArg reportTreeviewListChangedArg =
                                                new ReportTreeviewListChangedArg(rptPageItem);
                                            if (this.ay != null)
                                                this.ay(reportTreeviewListChangedArg);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (node.Checked)
                            {
                                dtoSysReportAuth.SetValue("user_id", UAC_get_user_id());
                                dtoSysReportAuth.SetValue("report_item_id", node.Name);
                                dtoSysReportAuth.Insert();

                                if (UAC_get_user_id() == APP_Config.UserId)
                                {
                                    //Send Notification to Recipients
                                    if (hasRptPageAuthNew)
                                    {
                                        if (rptPageItem != PageItems.NONE)
                                        {
                                            ReportTreeviewListChangedArg reportTreeviewListChangedArg =
                                                new ReportTreeviewListChangedArg(rptPageItem);
                                            if (this.ay != null)
                                                this.ay(reportTreeviewListChangedArg);
                                        }
                                    }
                                }
                            }
                        }
                        // The report-auth connection is opened only inside this branch, so it is
                        // closed there too.
                        dtoSysReportAuth.dbClose();
                    }
                    dtoSysReportItem.dbClose();
                    break;
            }
            dtoSysPageAuth.dbClose();
        }

        /// <summary>
        /// Sets the node and all its descendants to isChecked, saving each one before its children.
        /// A page is therefore saved before the report items below it.
        /// </summary>
        private void UAC_trvPageList_check_down(TreeNode fromNode, bool isChecked)
        {
            // The AfterCheck switch is false while Checked is set here and is set back to true at
            // the end.
            this.UAC_SwitchOn_trvPageList_AfterCheck = false;

            if (fromNode.Checked != isChecked)
                fromNode.Checked = isChecked;

            this.UAC_save_node_action(fromNode);

            for (int i = 0; i < fromNode.Nodes.Count; i++)
            {
                UAC_trvPageList_check_down(fromNode.Nodes[i], isChecked);
            }

            this.UAC_SwitchOn_trvPageList_AfterCheck = true;
        }

        /// <summary>
        /// Walks from the node to the root, checking each parent if any child is checked and
        /// unchecking it if none are, then saving that parent. For example, one checked report item
        /// out of three leaves its page checked.
        /// </summary>
        private void UAC_trvPageList_check_up(TreeNode fromNode)
        {
            this.UAC_SwitchOn_trvPageList_AfterCheck = false;

            // Top-level menu nodes have no parent, which ends the recursion.
            if (fromNode.Level > 0)
            {
                TreeNode parentNode = fromNode.Parent;
                
                int n = 0;
                for (int i = 0; i < parentNode.Nodes.Count; i++)
                {
                    if (parentNode.Nodes[i].Checked)
                        n++;
                }

                if (n > 0)
                {
                    parentNode.Checked = true;
                }
                else
                {
                    parentNode.Checked = false;
                }

                // The parent is saved before the walk continues, so each level's row is written on
                // the way up.
                this.UAC_save_node_action(parentNode);
                this.UAC_trvPageList_check_up(parentNode);
            }
                        
            this.UAC_SwitchOn_trvPageList_AfterCheck = true;
        }

        #endregion

        #endregion        
    }
}
