using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using Npgsql;

namespace BradeLix
{
    /// -------------------------------------------------------------
    /// <summary>
    /// แบบฟอร์ม จดการลูกค้า
    /// </summary>
    /// ------------------------------------------------------------------

    public partial class FormCRM : UI_Screen
    {

        /// <summary>
        /// Delegate fields for price-source and barcode notifications; nothing in the handlers
        /// shown here reads or assigns them.
        /// </summary>
        private PriceSourceChangedHandler _customerPriceSourceChangedHandler;
        private BarcodeOfCustomerMayChangedHandler _barocdeOfCustomerMayChangedHandler;

        /// <summary>
        /// Controls from here down are named by tab prefix: CTP_ for customer types, CUS_ for
        /// customers and RCP_ for receipts, with the generic labelN and panelN names left as they
        /// stand.
        /// </summary>
        private CTL_MultiColumnsComboBox CUS_mcc_listCustomerType;
        private TabControl tabControl1;
        private TabPage tabPageCUS;
        private GroupBox CUS_gbxGeneral;
        private DataGridView CUS_dgvCustomerList;
        private GroupBox CUS_gbxContact;
        private Label label21;
        private TextBox CUS_tbxCustomerId;
        private Label label20;
        private TextBox CUS_tbxNickName;
        private Label label23;
        private TextBox CUS_tbxLastName;
        private Label label22;
        private TextBox CUS_tbxFirstName;
        private TextBox CUS_tbxContactTitle;
        private Label label38;
        private TextBox CUS_tbxCompanyName;
        private Label label32;
        private TextBox CUS_tbxMobileNumber;
        private TextBox CUS_tbxFaxNumber;
        private TextBox CUS_tbxPhoneNumber;
        private ComboBox CUS_cboProvince;
        private TextBox CUS_tbxPostalCode;
        private TextBox CUS_tbxAmphur;
        private TextBox CUS_tbxTambol;
        private TextBox CUS_tbxRoad;
        private TextBox CUS_tbxAddress;
        private Label label39;
        private Label label24;
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        private Label label31;
        private TextBox CUS_tbxEmail;
        private Label label33;
        private CheckBox CUS_cbxSuppress;
        private Label label41;
        private TextBox CUS_tbxPaymantTermsDays;
        private Label label40;
        private Label label34;
        private Button CUS_btNew;
        private Label label35;
        private ToolTip toolTip1;
        private PictureBox CUS_pbxCustomer;
        private OpenFileDialog openFile_Photo;
        private TabPage tabPageRCP;
        private DataGridView RCP_dgvReceiptList;
        private CheckBox RCP_cbxHideReceived;
        private DataGridView RCP_dgvInvoiceList;
        private DataGridView RCP_dgvCustomerList;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private Button CUS_btRemovePic;
        private Button CUS_btLoadPic;
        private Label label1;
        private Panel panel1;
        private TabPage tabPageCTP;
        private Label label4;
        private DataGridView CTP_dgvCustomerTypeList;
        private Label label5;
        private TextBox CTP_tbxCustomerTypeDesc;
        private Label label7;
        private TextBox CTP_tbxCustomerTypeName;
        private Label label6;
        private TextBox CTP_tbxCustomerType;
        private CheckBox CTP_cbxSuppress;
        private Label label8;
        private Label label9;
        private ListBox CUS_lbxCustomerType;
        private TextBox CUS_mccCustomerType;
        private DataGridView RCP_dgvCustomerTypeList;
        private Label label10;
        private Label label3;
        private RadioButton CUS_radFemale;
        private RadioButton CUS_radMale;
        private Label label2;
        private NumericUpDown CUS_nudAges;
        private Label label11;
        private ComboBox CUS_cboMonthBirthDay;
        private ComboBox CUS_cboDateBirthDay;
        private Label label13;
        private Label label12;
        private Label label14;
        private ComboBox CUS_cboYearBirthDay;
        private ToolTip toolTip2;
        private TextBox CUS_tbxAllergic;
        private Label label15;
        private Label CUS_lbTipCustomerId;
        private GroupBox CTP_gbx1;
        private Button CTP_btNew;
        private Panel panel2;
        private Label label77;
        private Label label16;
        private RadioButton CUS_radPriceByQty;
        private RadioButton CUS_radPriceByCustomerType;
        private GroupBox groupBox1;
        private TextBox CUS_tbxBarcode;
        private Label label17;
        private Label label18;
        private CTL_ImageButton CTP_imbSave;
        private CTL_ImageButton CTP_imbDelete;
        private CTL_ImageButton CTP_imbChangeId;
        private CTL_ImageButton CTP_imbReload;
        private CTL_ImageButton CUS_imbSave;
        private CTL_ImageButton CUS_imbDelete;
        private CTL_ImageButton CUS_imbChangeId;
        private Label CUS_lbTipCustomerSearch;
        private Panel CUS_panel1;
        private TextBox CUS_tbxSearch;
        private Label label74;
        private Label label42;
        private Label label19;
        private Label label36;
        private Label label37;
        private CTL_ImageButton CUS_imbReload;
        private CTL_ImageButton RCP_imbReload;
        private TextBox CUS_tbxTIN;
        private Label label43;

        /// <summary>
        /// Per-tab helpers: the status box and record mode object of the customer tab;
        /// CUS_ctlRecordMode holds whether the loaded customer is being edited (it exists in the
        /// database) or entered as new.
        /// </summary>
        private CTL_StatusBox CUS_ctlStatusBox = new CTL_StatusBox();
        private CTL_RecordMode CUS_ctlRecordMode = new CTL_RecordMode();
        /// <summary>
        /// Switch read by CUS_lbxCustomerType_SelectedIndexChanged; while false, a change of the
        /// customer type list does not clear the form or reload the customer grid.
        /// </summary>
        private bool CUS_EventHandlingOn_lbxCustomerType_SelectedIndexChanged = true;
        /// <summary>
        /// While false, CUS_tbxCustomerId_TextChanged skips its lookup and reset logic, so code can
        /// set or clear the id without loading or resetting a record; the save-button check at the
        /// end of that handler still runs.
        /// </summary>
        private bool CUS_SwitchOn_tbxCustomerId_TextChanged = true;
        private bool CUS_SwitchOn_dgvCustomerList_SelectionChanged = true;
        private bool CUS_SwitchOn_cboYearBirthDay_SelectedIndexChanged = true;
        private bool CUS_SwitchOn_cboMonthBirthDay_SelectedIndexChanged = true;
        private bool CUS_SwitchOn_nudAges_ValueChanged = true;
        /// <summary>
        /// Starts as an empty array rather than null, so code reading its Length or looping over it
        /// before it is filled sees zero items.
        /// </summary>
        private string[] CUS_cboProvinceValues = new string[0];
        /// <summary>
        /// Default price source for a customer until one is loaded; CUS_radPriceByCustomerType and
        /// CUS_radPriceByQty are the two choices shown on the form.
        /// </summary>
        private PriceSource CUS_currentPriceSource = PriceSource.ByCustomerType;
        /// <summary>
        /// Backing flag for whether the picture box currently shows a real customer image; the
        /// handlers here use the CUS_ImageValid property, which CUS_pbxCustomer_Click checks before
        /// opening the large viewer.
        /// </summary>
        private bool CUS_imageValid = false; 
        private IContainer components = null;
        /// <summary>
        /// Same pair of helpers as the customer tab, for the customer type tab; CTP_ctlRecordMode
        /// flips between edit and new in CTP_tbxCustomerType_TextChanged.
        /// </summary>
        private CTL_StatusBox CTP_ctlStatusBox = new CTL_StatusBox();
        private CTL_RecordMode CTP_ctlRecordMode = new CTL_RecordMode();
        /// <summary>
        /// Receipt-tab state: a switch for the receipt grid's cell validation and the cell text
        /// saved before an edit, starting empty so a compare before the first edit sees an empty
        /// string.
        /// </summary>
        private bool RCP_SwitchOn_dgvReceiptList_CellValidating = true;
        private string RCP_dgvReceiptListCell_BeforeChangedValue = string.Empty;
        private bool RCP_SwitchOn_dgvCustomerList_SelectionChanged = true;
      

#region " Form Handling "
        /// ----------------------------------------------------
        /// <summary>
        /// กำหนดค่าเริ่มต้นต่างของUI
        /// </summary>
        /// <remarks>
        /// ค่า [_MENU_ID] กำหนด Id ของเมนู
        /// </remarks>
        /// ----------------------------------------------------
        public FormCRM()
        {
            // The controls declared above are used by every handler, so nothing else in the
            // constructor may touch them before this call.
            InitializeComponent();

           // Menu identifier of this screen, set after the controls exist.
           _MENU_ID = MenuItems.CRM;

        }

        /// ----------------------------------------------------
        /// <summary>
        /// เมื่อฟอร์มถูก Load เสร็จสมบูรณ์
        /// </summary>
        /// ----------------------------------------------------
        private void FormCRM_Load(object sender, EventArgs e)
        {
           
        }

        /// ----------------------------------------------------
        /// <summary>
        /// เมื่อฟอร์มพร้อมทำงาน
        /// </summary>
        /// ----------------------------------------------------
        private void FormCRM_Shown(object sender, EventArgs e)
        {
            // Runs on Shown, which fires after Load, so the customer type grid already has its
            // columns when rows are formatted by the isSuppress column.
            UTIL_DataGridViewHelper helper = new UTIL_DataGridViewHelper();

            helper.SetFormatRows(ref CTP_dgvCustomerTypeList, "isSuppress");
        }


        public void ResetPagesAuthority(PageItems pageItem)
        {
          
    
            // Each page is removed first and then added back only if IsPageAuthorized accepts its
            // code (CRM-CTP, CRM-CUS or CRM-RCP), so a page is left visible only when the check
            // passes; passing a single PageItems value re-checks just that page.
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.CRM_CustomerType)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageCTP);
                if (IsPageAuthorized("CRM-CTP"))
                {
                    UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPageCTP);
                }
            }

            if (pageItem == PageItems.All_Pages || pageItem == PageItems.CRM_Customer)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageCUS);
                if (IsPageAuthorized("CRM-CUS"))
                {
                    UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPageCUS);
                }
            }

            if (pageItem == PageItems.All_Pages || pageItem == PageItems.CRM_Receive)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageRCP);
                if (IsPageAuthorized("CRM-RCP"))
                {
                    UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPageRCP);
                }
            }

        }
        /// <summary>
        /// Parameterless overload that re-checks all three pages at once.
        /// </summary>
        public void ResetPagesAuthority()
        {
            ResetPagesAuthority(PageItems.All_Pages);
        }

        /// ----------------------------------------------------
        /// <summary>
        /// ระบบเตรียมแบบฟอร์ม เมื่อเริ่มต้น
        /// </summary>
        /// <remarks>
        /// ในรูปแบบ [TAB NAME]_startup_view()
        /// </remarks>
        /// ----------------------------------------------------
        public void UserInterfaceStarter()
        {

            // Each tab prepares its own view; the customer type tab comes first, and the customer
            // and receipt tabs also list customer types.
            CTP_startup_view();
            CUS_startup_view();
            RCP_startup_view();
     

            // Authorization runs last, after every tab has been prepared, so a tab that is hidden
            // still has its controls set up if it is later added back.
            ResetPagesAuthority();
           
        }

        public void SelectTabCustomer()
        {
            // The customer tab can be removed by ResetPagesAuthority, so it is selected only when
            // it is present in the tab control.
            if (tabControl1.TabPages.Contains(tabPageCUS))
            {
                tabControl1.SelectedTab = tabPageCUS;
            }
        }

        #endregion

        #region " Customer Type Tab(CTP) Events "

        /// ----------------------------------------------------
        /// <summary>
        /// เลือกแถวใน Grid แล้ว
        /// ข้อมูลของแถวที่เลือกถูกแสดงในกล่องข้อมูลของ TAB ปัจจุบัน
        /// </summary>
        /// ----------------------------------------------------
        private void CTP_dgvCustomerTypeList_SelectionChanged(object sender, EventArgs e)
        {
            if (CTP_dgvCustomerTypeList.SelectedRows.Count > 0)
            {
                // Copying the key into the text box is what loads the record:
                // CTP_tbxCustomerType_TextChanged looks it up, switches to edit mode and fills the
                // fields.
                CTP_tbxCustomerType.Text = CTP_dgvCustomerTypeList.SelectedRows[0].Cells["customerType"].Value.ToString();
            }
        }        

        /// ----------------------------------------------------
        /// <summary>
        /// เมื่อเลือก บันทึก
        /// </summary>
        /// ----------------------------------------------------
        private void CTP_imbSave_ImageButtonMouseClick()
        {
            // Saving is done entirely by CTP_save, with the type code in CTP_tbxCustomerType as
            // the key.
            CTP_save();  // บันทึกข้อมูล

        }

        /// ----------------------------------------------------
        /// <summary>
        /// เมื่อเลือก ลบ
        /// </summary>
        /// ----------------------------------------------------
        private void CTP_imbDelete_ImageButtonMouseClick()
        {
            // One connection serves the existence check, the usage check and the delete, and is
            // closed at the end whatever branch is taken.
            VO_CustomerType _vo_ = new VO_CustomerType();

            _vo_.Connection = NewDbConnection();
            _vo_.dbOpen();

            // Nothing happens unless the typed code exists in the database, so clicking delete for
            // a new, unsaved code does nothing.
            if (_vo_.TestCustomerTypeExists(CTP_tbxCustomerType.Text, true))
            {
                // A type that is still referenced cannot be deleted; the message lists where it is
                // used and points the user to suppressing it instead.
                if (_vo_.AlreadyUsed(CTP_tbxCustomerType.Text))
                {
                    MessageBox.Show(_vo_.GetAlreadyUsedMessagesString() + Environment.NewLine + "ไม่สามารถทำการลบได้ (ควรใช้วิธีการ 'ระงับการใช้' แทน)", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }
                else
                {
                    // The confirmation defaults to Cancel (Button2), so pressing Enter does not
                    // delete.
                    if (MessageBox.Show("คุณแน่ใจหรือไม่ว่าต้องการลบประเภทลูกค้า '" + CTP_tbxCustomerType.Text + "' ?", "คำเตือน", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        if (_vo_.SafeDeleteCustomerType(CTP_tbxCustomerType.Text))
                        {
                            // After a successful delete the grid is reloaded and the key box
                            // cleared, which through TextChanged switches the tab back to new
                            // mode.
                            CTP_reload_dgvCustomerTypeList();

                            CTP_tbxCustomerType.Text = string.Empty;
                            CTP_tbxCustomerType.Focus();

                            // The customer tab's type list and the receipt tab's type grid are
                            // rebuilt so the deleted type disappears from them too.
                            CUS_set_lbxCustomerType();
                            RCP_reload_dgvCustomertypelist();
                        }
                    }
                }

            }

            _vo_.dbClose();

        }


        
        /// ----------------------------------------------------
        /// <summary>
        /// เรียก Form ช่วยเหลือการเปลี่ยนรหัส
        /// </summary>
        /// ----------------------------------------------------
        private void CTP_imbChangeId_ImageButtonMouseClick()
        {
            
            // The dialog is opened for the selected grid row's type, not for the text in the key
            // box; its completion event is handled by
            // frmChangeCustomerType_CustomerTypeChangeCompleted.
            frmSale_ChangeCustomerType _form = new frmSale_ChangeCustomerType(CTP_get_dgvCustomerTypeList_selected_customerType());
            _form.CustomerTypeChangeCompleted += new CustomerTypeChangeCompletedHandler(frmChangeCustomerType_CustomerTypeChangeCompleted);
            _form.ShowDialog();
            // ShowDialog returns only after the dialog closes, so any completion event has already
            // been handled when the form is disposed here.
            _form.Dispose();
            
        }

        /// ----------------------------------------------------
        /// <summary>
        /// รับ event จาก frm_Sale_ChangeCustomerType
        /// </summary>
        /// ----------------------------------------------------
        void frmChangeCustomerType_CustomerTypeChangeCompleted(CustomerTypeChangeCompletedArgs e)
        {
            // The grid cell of the selected row, the one the dialog was opened for, is updated in
            // place instead of reloading the grid. This keeps the row selected with its new key.
            this.CTP_dgvCustomerTypeList.SelectedRows[0].Cells["customerType"].Value = e.NewCustomerType;
            this.CTP_tbxCustomerType.Text = e.NewCustomerType;
            // The other tabs list customer types too, so they are refreshed as after a save.
            CUS_set_lbxCustomerType();
            RCP_reload_dgvCustomertypelist();
        }


        /// ----------------------------------------------------
        /// <summary>
        /// เมื่อ [เมาส์] ชี้ไปยังรูป "เพิ่ม"
        /// </summary>
        /// ----------------------------------------------------
        private void CTP_btNew_MouseHover(object sender, EventArgs e)
        {
            CTP_btNew.Image = BradeLix.Properties.Resources.pic_bt_new_up;
        }

        /// ----------------------------------------------------
        /// <summary>
        /// เมื่อ [เมาส์] คลิกไปยังรูป "เพิ่ม" ลง
        /// </summary>
        /// ----------------------------------------------------
        private void CTP_btNew_MouseDown(object sender, MouseEventArgs e)
        {
            CTP_btNew.Image = BradeLix.Properties.Resources.pic_bt_new_dn;
        }

        /// ----------------------------------------------------
        /// <summary>
        /// เมื่อ [เมาส์] คลิกไปยังรูป "เพิ่ม" ขึ้น
        /// </summary>
        /// ----------------------------------------------------
        private void CTP_btNew_MouseUp(object sender, MouseEventArgs e)
        {
            // MouseUp and MouseLeave both restore the normal image, so a press dragged off the
            // button does not leave the pressed image showing; hover and down swap in the other
            // two states.
            CTP_btNew.Image = BradeLix.Properties.Resources.pic_bt_new;
        }

        /// ----------------------------------------------------
        /// <summary>
        /// เมื่อ [เมาส์] เอาเมาส์ออก จากรูป "เพิ่ม "
        /// </summary>
        /// ----------------------------------------------------
        private void CTP_btNew_MouseLeave(object sender, EventArgs e)
        {
            CTP_btNew.Image = BradeLix.Properties.Resources.pic_bt_new;
        }


        /// ----------------------------------------------------
        /// <summary>
        /// เมื่อคลิกไปยังรูป "เพิ่ม"
        /// </summary>
        /// ----------------------------------------------------
        private void CTP_btNew_Click(object sender, EventArgs e)
        {
            // Clearing the key goes through CTP_tbxCustomerType_TextChanged, which resets the form
            // if a record was being edited, ready for a new code to be typed.
            CTP_tbxCustomerType.Text = string.Empty;
            CTP_tbxCustomerType.Focus();
        }

        /// ----------------------------------------------------
        /// <summary>
        /// เมื่อปุ่มในคีร์บอร์ดถูกกด
        /// </summary>
        /// ----------------------------------------------------

        private void CTP_tbxCustomerType_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter works like Tab: SelectNextControl moves forward through tab-stop controls,
            // including nested ones, wrapping at the end.
            if (e.KeyCode == Keys.Return) this.SelectNextControl(CTP_tbxCustomerType, true, true, true, true);
        }
        private void CTP_tbxCustomerTypeName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.SelectNextControl(CTP_tbxCustomerTypeName, true, true, true, true);

        }


        /// ----------------------------------------------------
        /// <summary>
        /// เมื่อมีการเปลี่ยนแปลงค่าใน [TextBox] ประเภทลูกค้า
        /// </summary>
        /// ----------------------------------------------------
        private void CTP_tbxCustomerType_TextChanged(object sender, EventArgs e)
        {

            // All three buttons start disabled on every change; each branch below enables only
            // those that fit, so an empty or invalid code leaves all of them off.
            CTP_imbSave.Enabled = false;
            CTP_imbDelete.Enabled = false;
            CTP_imbChangeId.Enabled = false;

            if (CTP_tbxCustomerType.Text != string.Empty)
            {
                // Validation runs on every keystroke, so an invalid character shows the warning as
                // soon as it is typed.
                CodeValidation _cval = UTIL_Validate.IsValidCode(CTP_tbxCustomerType.Text);

                if (_cval.IsValid)
                {

                    // A valid code may be saved whether or not it exists yet: saving a new code
                    // inserts it, saving an existing one updates it.
                    IdValidView(ref  CTP_tbxCustomerType, true);
                    CTP_imbSave.Enabled = true;

                    DTO_CustomerType _dto_ = new DTO_CustomerType();

                    _dto_.Connection = NewDbConnection();
                    _dto_.dbOpen();

                    // An existing code puts the tab in edit mode, fills the fields from the
                    // database, selects the matching grid row, and is the only case where delete
                    // and change id are enabled.
                    if (_dto_.CustomerTypeExists(CTP_tbxCustomerType.Text))
                    {
                        CTP_ctlRecordMode.SetModeEdit();
                        CTP_retrieve_data(CTP_tbxCustomerType.Text);
                        UTIL_DataGridViewHelper.SeekRow(ref CTP_dgvCustomerTypeList, "customerType", CTP_tbxCustomerType.Text, "customerType");
                        CTP_imbDelete.Enabled = true;
                        CTP_imbChangeId.Enabled = true;
                    }
                    else
                    {
                        // Typing a code that does not exist only clears the form when leaving edit
                        // mode; in new mode the fields the user already filled are kept while the
                        // code is still being typed.
                        if (CTP_ctlRecordMode.IsModeEdit())
                        {
                            CTP_ctlRecordMode.SetModeNew();
                            CTP_dgvCustomerTypeList.ClearSelection();
                            CTP_reset_form();
                        }
                    }

                    _dto_.dbClose();

                }
                else
                {
                    // In this branch the code failed validation, so delete and rename stay
                    // disabled.
                    CTP_imbDelete.Enabled = false;
                    CTP_imbChangeId.Enabled = false;

                    // The text box is marked invalid only after the user closes the warning.
                    if (MessageBox.Show(_cval.InvalidMessage, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation) == DialogResult.OK)
                    {
                        IdValidView(ref  CTP_tbxCustomerType, false);
                    }

                }
            }
            else
            {
                // Emptying the box while editing drops back to new mode and clears the fields, so
                // they do not keep showing the record that was loaded.
                if (CTP_ctlRecordMode.IsModeEdit())
                {
                    CTP_ctlRecordMode.SetModeNew();
                    CTP_reset_form();
                }
            }
        }

        /// ----------------------------------------------------
        /// <summary>
        /// เมื่อมีการเปลี่ยนแปลงค่าใน กล่องข้อมูลระงับการใช้
        /// </summary>
        /// ----------------------------------------------------
        private void CTP_cbxSuppress_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is passed as-is, so unchecking undoes what checking applied to
            // the form's controls.
            CTP_set_suppress_controls_on_form(CTP_cbxSuppress.Checked);

        }

     


        #endregion

        #region " Customer Tab(CUS) Events "

        /// ----------------------------------------------------
        /// <summary>
        /// เลือกแถวใน Grid แล้ว
        /// ข้อมูลของแถวที่เลือกถูกแสดงในกล่องข้อมูลของ TAB ปัจจุบัน
        /// </summary>
        /// ----------------------------------------------------
        private void CUS_dgvCustomerList_SelectionChanged(object sender, EventArgs e)
        {
            // Code that moves the grid selection itself turns this switch off, so the move does
            // not write back into the id box and trigger a second lookup.
            if (CUS_SwitchOn_dgvCustomerList_SelectionChanged)
            {
                if (CUS_dgvCustomerList.Rows.Count > 0 && CUS_dgvCustomerList.SelectedRows.Count > 0)
                {
                    // Putting the id in the box hands control to CUS_tbxCustomerId_TextChanged,
                    // which loads the customer.
                    CUS_tbxCustomerId.Text = CUS_dgvCustomerList.SelectedRows[0].Cells["customerId"].Value.ToString();
                }
                else // ถ้าไม่มีข้อมูล
                {
                    // With no rows or no selection, the id is cleared with its TextChanged lookup
                    // switched off and the form reset directly, leaving the tab empty.
                    CUS_SwitchOn_tbxCustomerId_TextChanged = false;
                    CUS_tbxCustomerId.Text = string.Empty; // คำสั่งนี้จะทำให้ CUS_tbxCustomerId_TextChanged ทำงาน
                    CUS_SwitchOn_tbxCustomerId_TextChanged = true;
                    CUS_reset_form();
                }
            }
        }


        /// ----------------------------------------------------
        /// <summary>
        /// เมื่อมีการเปลี่ยนแปลงค่าใน [TextBox] รหัสลูกค้า
        /// </summary>
        /// ----------------------------------------------------
        private void CUS_tbxCustomerId_TextChanged(object sender, EventArgs e)
        {

            // Unlike the type tab, an invalid id still goes on to the existence check below after
            // the warning, and the save button is decided separately by CUS_test_btSave_enable.
            if (CUS_SwitchOn_tbxCustomerId_TextChanged)
            {
                
                // Delete and change id start disabled and are turned on only when the id is found
                // in the database.
                CUS_imbDelete.Enabled = false;
                CUS_imbChangeId.Enabled = false;

                if (CUS_tbxCustomerId.Text != string.Empty)
                {
                    CodeValidation _cval = UTIL_Validate.IsValidCode(CUS_tbxCustomerId.Text);

                    // The box is marked valid or invalid before any warning, so the colouring
                    // updates even while the message is shown.
                    IdValidView(ref CUS_tbxCustomerId, _cval.IsValid);

                    if (!_cval.IsValid)
                    {
                        MessageBox.Show(_cval.InvalidMessage, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }


                    // The existence check opens its own connection and closes it once this branch
                    // is done.
                    DTO_Customer _dto_ = new DTO_Customer();

                    _dto_.Connection = NewDbConnection();
                    _dto_.dbOpen();

                    if (_dto_.CustomerExists(CUS_tbxCustomerId.Text))
                    {
                        CUS_ctlRecordMode.SetModeEdit();
                        // Once the row is sought with the grid's handler off, the switch is
                        // restored and the record is loaded here, so it loads once instead of
                        // again through SelectionChanged.
                        CUS_SwitchOn_dgvCustomerList_SelectionChanged = false; // ปกติเนื่องจาก dgv จะต้องเลือก row ที่ เป็น value ใน tbxCustomerId ถ้าไม่ใช่ถึงจะ retrieve ใหม่
                        CUS_dgvCustomerList_seek(CUS_tbxCustomerId.Text);
                        CUS_SwitchOn_dgvCustomerList_SelectionChanged = true;
                        CUS_retrieve_data(CUS_tbxCustomerId.Text);
                        CUS_imbDelete.Enabled = true;
                        CUS_imbChangeId.Enabled = true;
                    }
                    else
                    {
                        // An id that is not found leaves whatever the user has typed in new mode;
                        // only a switch from edit mode clears the form.
                        if (CUS_ctlRecordMode.IsModeEdit())
                        {
                            CUS_ctlRecordMode.SetModeNew();
                            CUS_reset_form();
                        }
                    }

                    _dto_.dbClose();

                }
                else
                {
                    if (CUS_ctlRecordMode.IsModeEdit())
                    {
                        CUS_ctlRecordMode.SetModeNew();
                        CUS_reset_form();
                    }
                }
            }
            // Placed outside the switch test, so the save button is re-evaluated even when the id
            // was changed with the lookup switched off.
            CUS_test_btSave_enable();
        }


        /// ----------------------------------------------------
        /// <summary>
        /// เมื่อเลือกให้เพิ่ม
        /// </summary>
        /// ----------------------------------------------------
        private void CUS_btNew_Click(object sender, EventArgs e)
        {
            // The new id is generated for the type selected in the list; setting it runs the
            // TextChanged lookup, which switches to new mode if a customer was being edited, and
            // focus moves to the first name.
            CUS_tbxCustomerId.Text = CUS_get_new_customer_id(CUS_lbxCustomerType.SelectedValue.ToString());
            CUS_tbxFirstName.Focus();
        }


   
        /// ----------------------------------------------------
        /// <summary>
        /// เมื่อมีการเปลี่ยนแปลงค่าใน กล่องข้อมูลระงับการใช้
        /// </summary>
        /// ----------------------------------------------------
        private void CUS_cbxSuppress_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox state is passed through, true when checked and false when not.
            if (CUS_cbxSuppress.Checked)
                CUS_set_suppress_controls_on_form(true);
            else
                CUS_set_suppress_controls_on_form(false);
        }


        /// ----------------------------------------------------
        /// <summary>
        /// เรียก Form ช่วยเหลือการเปลี่ยนรหัส
        /// </summary>
        /// ----------------------------------------------------
        private void CUS_imbChangeId_ImageButtonMouseClick()
        {
            // The id comes from the selected grid row, so the grid must have a selected row when
            // this button is clicked; the dialog raises CustomerIdChangeCompleted when the rename
            // succeeds.
            frmSale_ChangeCustomerId _form = new frmSale_ChangeCustomerId(CUS_dgvCustomerList.SelectedRows[0].Cells["customerId"].Value.ToString());
            _form.CustomerIdChangeCompleted += new CustomerIdChangeCompletedHandler(frmChangeCustomerId_CustomerIdChangeComplete);
            _form.ShowDialog();
            _form.Dispose();

        }

        /// ----------------------------------------------------
        /// <summary>
        /// รับ event จาก frm_Sale_ChangeCustomerId
        /// </summary>
        /// ----------------------------------------------------
        void frmChangeCustomerId_CustomerIdChangeComplete(CustomerIdChangeCompletedArgs e)
        {
            // The selected row's cell (the dialog's customer) is patched to the new id and the id box
            // is set to match. TextChanged then reloads the record under its new id.
            this.CUS_dgvCustomerList.SelectedRows[0].Cells["customerId"].Value = e.NewCustomerId;
            this.CUS_tbxCustomerId.Text = e.NewCustomerId;
        }


        /// ----------------------------------------------------
        /// <summary>
        /// เมื่อเลือก ลบ
        /// </summary>
        /// ----------------------------------------------------
        private void CUS_imbDelete_ImageButtonMouseClick()
        {
            
            // Unlike the type tab's delete, this one runs the check and the delete on one
            // connection inside one transaction.
            NpgsqlConnection _conn_ = NewDbConnection();
        _conn_.Open();
        NpgsqlTransaction _tran = _conn_.BeginTransaction();

            VO_Customer _vo_ = new VO_Customer();

            _vo_.Connection = _conn_;
            _vo_.SetTransaction(_tran);

            // The customer to delete is the selected grid row, which may differ from the text in
            // the id box if the user has typed over it.
            string _customerId = CUS_dgvCustomerList.SelectedRows[0].Cells["customerId"].Value.ToString();


            // Nothing happens unless the customer exists in the database.
            if (_vo_.CheckCustomerExists(_customerId, true))
            {
                // A customer who is already referenced is not deleted; the message explains where
                // and suggests suppressing instead.
                if (_vo_.AlreadyUsed(_customerId))
                {
                    MessageBox.Show(_vo_.GetAlreadyUsedMessagesString() + Environment.NewLine  + "ไม่สามารถทำการลบได้ (ควรใช้วิธีการ 'ระงับการใช้' แทน)", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                }
                else
                {
                    if (MessageBox.Show("คุณแน่ใจหรือไม่ว่าต้องการลบข้อมูลรหัสลูกค้า '" + _customerId + "'", "คำเตือน", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) == DialogResult.OK)
                    {
                        // The transaction is committed only when SafeDeleteCustomer reports
                        // success and rolled back when it reports failure; the other branches
                        // reach Close with neither Commit nor Rollback, so nothing from this
                        // transaction is committed.
                        if (_vo_.SafeDeleteCustomer(_customerId))
                        {

                            _tran.Commit();

                            CUS_reload_dgvCustomerList();

                            CUS_dgvCustomerList.Focus();

                            // After the reload a fresh id for the current type is put in the box,
                            // and its TextChanged lookup finds no such customer, which takes the
                            // tab back to new mode.
                            CUS_tbxCustomerId.Text = CUS_get_new_customer_id(CUS_lbxCustomerType.SelectedValue.ToString());

                            CUS_tbxCustomerId.Focus();
                        }
                        else
                        {
                            _tran.Rollback();
                        }
                    }
                }

            }

            // Closed on every path, including when the user cancels or the customer is in use.
            _conn_.Close();

        }


        /// <summary>
        /// เลือก [ไฟล์] รูปใหม่ ให้กับลูกค้า
        /// </summary>
        private void CUS_btLoadPic_Click(object sender, EventArgs e)
        {

            if (openFile_Photo.ShowDialog() == DialogResult.OK)
            {
                // The extension is everything after the last dot of the chosen path, e.g.
                // C:\pics\me.jpg gives jpg; a name without a dot makes LastIndexOf return -1, so
                // the whole path is taken.
                string imgType = openFile_Photo.FileName.Substring(openFile_Photo.FileName.LastIndexOf(".") + 1);

                
                // The stored file name is the customer id plus that extension, e.g. id C001 with
                // jpg gives C001.jpg, so uploading again with the same extension reuses the name.
                string fileName = this.CUS_tbxCustomerId.Text + "." + imgType;
                
                try
                {
                    

                    // Upload ไฟล์ รูปภาพ
                    UTIL_Image.ImageUpload(openFile_Photo.FileName, "customers", fileName);

                    // The file is uploaded before the database is touched; the photo_filename
                    // column is then set to the new name for this customer and the image rendered
                    // from the uploaded copy.
                    DTO_Customer _dto = new DTO_Customer();
                    _dto.Connection = NewDbConnection();
                    _dto.dbOpen();
                    // update ชื่อไฟล์ ของรูป ไปยัง query

                    _dto.SetValue("photo_filename", fileName);
                    // Single quotes in the id are doubled so the id stays one quoted SQL literal
                    // in the WHERE clause.
                    _dto.Update("customer_id='" + this.CUS_tbxCustomerId.Text.Replace("'", "''") + "'");
                   
                    // แสดงรูป ให้เห็น!!
                    UTIL_Image.ImageRender(ref this.CUS_pbxCustomer, "customers", fileName, BradeLix.Properties.Resources.pic_no_image);

                    // Any exception from the upload, update or render above goes to the catch,
                    // which shows the full exception text.
                    _dto.dbClose();
                }
                catch (Exception x) {
                    MessageBox.Show(x.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                
            }

        }

        /// <summary>
        /// ลบ [ไฟล์] รูปภาพ ของลูกค้า
        /// </summary>
        private void CUS_btRemovePic_Click(object sender, EventArgs e)
        {
            // Yes is the default button here, so pressing Enter on the question removes the
            // picture.
            if (MessageBox.Show("แน่ใจหรือไม่ว่าต้องการลบรูปภาพลูกค้ารายนี้ ?", "ลบภาพลูกค้า", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {

                // ลบออก จาก disk และ DB
                DTO_Customer _dto = new DTO_Customer();
                _dto.Connection = NewDbConnection();
                _dto.dbOpen();


                // The stored file name is read back first because its extension comes from the
                // uploaded file and cannot be rebuilt from the id alone.
                string[] cols = { "photo_filename" };
                DataTable _data = _dto.GetDataTable(cols, "customer_id='" + this.CUS_tbxCustomerId.Text.Replace("'", "''") + "'");

                // With no matching customer row there is no stored name, so no file is deleted.
                if(_data.Rows.Count > 0){

                    UTIL_Image.ImageDelete( "customers", _data.Rows[0]["photo_filename"].ToString());


                }
               


                // ลบรูป ที่ DB
                _dto.SetValue("photo_filename", "");
                // The column is cleared even when no file was found, so the database never keeps a
                // name after removal is confirmed.
                _dto.Update("customer_id='" + this.CUS_tbxCustomerId.Text.Replace("'", "''") + "'");
                _dto.dbClose();

                // ลบที่แสดงผล
                UTIL_Image.ImageRender(ref this.CUS_pbxCustomer);

               
            }
        }

        /// <summary>
        /// เมื่อ [เมาท์] คลิกลง บนปุ่ม รูปภาพ"เลือก"
        /// </summary>
        private void CUS_btLoadPic_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressed image while the button is held; the normal image returns on release or when
            // the mouse leaves.
            CUS_btLoadPic.Image = BradeLix.Properties.Resources.bt_pic_load_;
        }

        /// <summary>
        /// เมื่อ [เมาท์] คลิกขึ้น บนปุ่ม รูปภาพ"เลือก"
        /// </summary>
        private void CUS_btLoadPic_MouseUp(object sender, MouseEventArgs e)
        {
            CUS_btLoadPic.Image = BradeLix.Properties.Resources.bt_pic_load;
        }

        /// <summary>
        /// เมื่อ [เมาท์] เอาเมาท์ออก จากปุ่ม รูปภาพ"เลือก"
        /// </summary>
        private void CUS_btLoadPic_MouseLeave(object sender, EventArgs e)
        {
            CUS_btLoadPic.Image = BradeLix.Properties.Resources.bt_pic_load;
        }

        /// <summary>
        /// เมื่อ [เมาท์] คลิกลง บนปุ่ม รูปภาพ"ลบ"
        /// </summary>
        private void CUS_btRemovePic_MouseDown(object sender, MouseEventArgs e)
        {
            // Same press, release and leave image swap as the load button, using the clear images.
            CUS_btRemovePic.Image = BradeLix.Properties.Resources.bt_pic_clear_;
        }

        /// <summary>
        /// เมื่อ [เมาท์] คลิกขึ้น บนปุ่ม รูปภาพ"ลบ"
        /// </summary>
        private void CUS_btRemovePic_MouseUp(object sender, MouseEventArgs e)
        {
            CUS_btRemovePic.Image = BradeLix.Properties.Resources.bt_pic_clear;
        }

        /// <summary>
        /// เมื่อ [เมาท์] เอาเมาท์ออก จากปุ่ม รูปภาพ"ลบ"
        /// </summary>
        private void CUS_btRemovePic_MouseLeave(object sender, EventArgs e)
        {
            CUS_btRemovePic.Image = BradeLix.Properties.Resources.bt_pic_clear;
        }


        /// <summary>
        /// เมื่อเข้าสู่ [รหัสลูกค้า] ให้แสดง hint
        /// </summary>
        private void CUS_tbxCustomerId_Enter(object sender, EventArgs e)
        {
            // The id hint is shown while the id box has focus and hidden when it loses focus, when
            // the mouse leaves the New button, or when the hint itself is clicked.
            CUS_lbTipCustomerId.Visible = true;
        }

        /// <summary>
        /// เมื่อออกจาก [รหัสลูกค้า] ให้ปิด hint
        /// </summary>
        private void CUS_tbxCustomerId_Leave(object sender, EventArgs e)
        {
            CUS_lbTipCustomerId.Visible = false;
        }

        /// <summary>
        /// เมื่อเอา [เมาท์] ไปก่อนรูป "เพิ่ม" ให้ขึ้นตัว hint ของ รหัสลูกค้า
        /// </summary>
        private void CUS_btNew_MouseHover(object sender, EventArgs e)
        {
            CUS_btNew.Image = BradeLix.Properties.Resources.pic_bt_new_up;
            // Hovering over New shows the same hint as focusing the id box, since New fills that
            // box.
            CUS_lbTipCustomerId.Visible = true;
        }

        /// <summary>
        /// เมื่อเอา [เมาท์] คลิกลง ที่รูป "เพิ่ม"
        /// </summary>
        private void CUS_btNew_MouseDown(object sender, MouseEventArgs e)
        {
            CUS_btNew.Image = BradeLix.Properties.Resources.pic_bt_new_dn;
        }

        /// <summary>
        /// เมื่อเอา [เมาท์] คลิกขึ้น ที่รูป "เพิ่ม"
        /// </summary>
        private void CUS_btNew_MouseUp(object sender, MouseEventArgs e)
        {
            CUS_btNew.Image = BradeLix.Properties.Resources.pic_bt_new;
        }

        /// <summary>
        /// เมื่อเอา [เมาท์] ออก จาก รูป  "เพิ่ม"
        /// </summary>
        private void CUS_btNew_MouseLeave(object sender, EventArgs e)
        {
            CUS_btNew.Image = BradeLix.Properties.Resources.pic_bt_new;
            // Leaving the button hides the hint even if the id box has focus.
            CUS_lbTipCustomerId.Visible = false;
        }

        /// <summary>
        /// เมื่อคลิกที่ Hint ของรหัสลูกค้า
        /// </summary>
        private void CUS_lbTipCustomerId_Click(object sender, EventArgs e)
        {
            // Clicking the hint hides it.
            CUS_lbTipCustomerId.Visible = false;
        }

        /// <summary>
        /// เมื่อเลือกรายการ ใน [ประเภทลูกค้า]
        /// </summary>
        private void CUS_lbxCustomerType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // While this switch is off, changing the type list leaves the form and customer grid
            // as they are.
            if (CUS_EventHandlingOn_lbxCustomerType_SelectedIndexChanged)
            {
                // A list with no items means it has just been cleared, and there is no selected
                // value to act on.
                if (CUS_lbxCustomerType.Items.Count > 0)   // ถ้าค่าที่อยู่ใน items <= 0 แสดงว่า ลบค่าภายใน items หมดไปแล้ว
                {
                    // The id is cleared with its lookup switched off, so the clearing does not
                    // load or reset a record on its own; the reset below does it once.
                    CUS_SwitchOn_tbxCustomerId_TextChanged = false;
                    CUS_tbxCustomerId.Text = string.Empty; // คำสั่งนี้จะทำให้ CUS_tbxCustomerId_TextChanged ไม่ทำงาน

                    
                    // The picture is rendered without a file, and the returned result sets the
                    // image-valid flag so the large viewer is not opened for the blank picture.
                    CUS_ImageValid = UTIL_Image.ImageRender(ref CUS_pbxCustomer);
                

                    CUS_reset_form();

                    CUS_SwitchOn_tbxCustomerId_TextChanged = true;
                    // The text box and multi-column combo are kept in step with the list; Off() is
                    // called on the combo before its value is set.
                    CUS_mccCustomerType.Text = CUS_lbxCustomerType.Text;
                    CUS_mcc_listCustomerType.Off();
                    CUS_mcc_listCustomerType.SelectedValue = CUS_lbxCustomerType.SelectedValue.ToString();
                    // The customer grid is rebuilt for the newly selected type; if the reload
                    // selects a row, its SelectionChanged fills the id and loads that customer.
                    CUS_reload_dgvCustomerList();
                }
            }
        }

        /// <summary>
        /// เมื่อคลิกดูรูปภาพ ขนาดใหญ่
        /// </summary>
        private void CUS_pbxCustomer_Click(object sender, EventArgs e)
        {
            // The large viewer opens only when a real image was rendered; the file name is read
            // again from the database by the current customer id.
            if (CUS_ImageValid)
            {
                DTO_Customer _dto = new DTO_Customer();

                _dto.Connection = NewDbConnection();
                _dto.dbOpen();
                // The viewer falls back to the no-image picture if the file cannot be shown, and
                // the connection stays open until the modal viewer closes.
                formShowImage fsi = new formShowImage("customers", _dto.GetPhotoFileName(CUS_get_customer_id()), BradeLix.Properties.Resources.pic_no_image);
                fsi.TitleText = "ลูกค้า : " + CUS_get_customer_id();
                fsi.ShowDialog();
                fsi.Dispose();
                _dto.dbClose();
            }
        }

        /// <summary>
        /// เมื่อเลือกเดือนใน ComboBox
        /// </summary>
        // เมื่อเลือกเดือนใน ComboBox อันก่อน มันทำให้วันที่ในอันหลังเปลี่ยนไป
        private void CUS_cboMonthBirthDay_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (CUS_SwitchOn_cboMonthBirthDay_SelectedIndexChanged)
            {
                // The day list is rebuilt first because the number of days depends on the month
                // (and on the year for February), then the age is recalculated from the new date.
                CUS_rebuild_cboDateBirthDay();
                CUS_recalc_ages();
            }

        }

        /// <summary>
        /// เมื่อเลือกปี พ.ศ ใน ComboBox
        /// </summary>
        // เมื่อเลือก ปี ใน ComboBox อันก่อน มันทำให้จำนวนวันที่ในอันหลังเปลี่ยนไป
        private void CUS_cboYearBirthDay_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (CUS_SwitchOn_cboYearBirthDay_SelectedIndexChanged)
            {
                // Same rebuild and age update as a month change, since a leap year changes how
                // many days February has.
                CUS_rebuild_cboDateBirthDay();
                CUS_recalc_ages();
            }

        }

        /// <summary>
        /// เมื่อค่าตัวเลข "อายุ" เปลี่ยน
        /// </summary>
        private void CUS_nudAges_ValueChanged(object sender, EventArgs e)
        {
            if (CUS_SwitchOn_nudAges_ValueChanged)
            {
                // A year change recalculates the age and an age change recalculates the year, so
                // these switches are what code can turn off to change one side without the other
                // handler running.
                CUS_recalc_year_birth_day();
            }
        }


        /// <summary>
        /// เมื่อปุ่มในคีร์บอร์ดถูกกด
        /// </summary>

        private void CUS_tbxCustomerId_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves to the next tab-stop control, as Tab would, for the id, barcode, company
            // and first name boxes.
            if (e.KeyCode == Keys.Return) this.SelectNextControl(CUS_tbxCustomerId, true, true, true, true);
        }

        private void CUS_tbxBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.SelectNextControl(CUS_tbxBarcode, true, true, true, true);
        }

        private void CUS_tbxCompanyName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)  this.SelectNextControl(CUS_tbxCompanyName, true, true, true, true);
        }

        private void CUS_tbxFirstName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) this.SelectNextControl(CUS_tbxFirstName, true, true, true, true);
        }

        #endregion


       



    }
}
