namespace BradeLix
{
    public partial class FormCRM : UI_Screen
    {
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCRM));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageCTP = new System.Windows.Forms.TabPage();
			this.CTP_gbx1 = new System.Windows.Forms.GroupBox();
			this.label42 = new System.Windows.Forms.Label();
			this.CTP_imbReload = new CTL_ImageButton();
			this.CTP_imbSave = new CTL_ImageButton();
			this.CTP_imbDelete = new CTL_ImageButton();
			this.CTP_imbChangeId = new CTL_ImageButton();
			this.label18 = new System.Windows.Forms.Label();
			this.label77 = new System.Windows.Forms.Label();
			this.CTP_btNew = new System.Windows.Forms.Button();
			this.CTP_cbxSuppress = new System.Windows.Forms.CheckBox();
			this.label8 = new System.Windows.Forms.Label();
			this.CTP_tbxCustomerTypeDesc = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.CTP_tbxCustomerTypeName = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.CTP_tbxCustomerType = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.CTP_dgvCustomerTypeList = new System.Windows.Forms.DataGridView();
			this.tabPageCUS = new System.Windows.Forms.TabPage();
			this.CUS_lbTipCustomerId = new System.Windows.Forms.Label();
			this.CUS_tbxTIN = new System.Windows.Forms.TextBox();
			this.label43 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.CUS_imbReload = new CTL_ImageButton();
			this.CUS_lbxCustomerType = new System.Windows.Forms.ListBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.CUS_lbTipCustomerSearch = new System.Windows.Forms.Label();
			this.CUS_panel1 = new System.Windows.Forms.Panel();
			this.CUS_tbxSearch = new System.Windows.Forms.TextBox();
			this.label74 = new System.Windows.Forms.Label();
			this.CUS_imbDelete = new CTL_ImageButton();
			this.CUS_imbChangeId = new CTL_ImageButton();
			this.CUS_imbSave = new CTL_ImageButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.CUS_radPriceByQty = new System.Windows.Forms.RadioButton();
			this.CUS_radPriceByCustomerType = new System.Windows.Forms.RadioButton();
			this.label16 = new System.Windows.Forms.Label();
			this.CUS_gbxGeneral = new System.Windows.Forms.GroupBox();
			this.label36 = new System.Windows.Forms.Label();
			this.CUS_tbxBarcode = new System.Windows.Forms.TextBox();
			this.label17 = new System.Windows.Forms.Label();
			this.CUS_cboYearBirthDay = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.CUS_cboMonthBirthDay = new System.Windows.Forms.ComboBox();
			this.CUS_cboDateBirthDay = new System.Windows.Forms.ComboBox();
			this.CUS_nudAges = new System.Windows.Forms.NumericUpDown();
			this.label11 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.CUS_radFemale = new System.Windows.Forms.RadioButton();
			this.CUS_radMale = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.CUS_mccCustomerType = new System.Windows.Forms.TextBox();
			this.label35 = new System.Windows.Forms.Label();
			this.CUS_tbxCompanyName = new System.Windows.Forms.TextBox();
			this.label32 = new System.Windows.Forms.Label();
			this.CUS_tbxContactTitle = new System.Windows.Forms.TextBox();
			this.label38 = new System.Windows.Forms.Label();
			this.CUS_tbxNickName = new System.Windows.Forms.TextBox();
			this.label23 = new System.Windows.Forms.Label();
			this.CUS_tbxLastName = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.CUS_tbxFirstName = new System.Windows.Forms.TextBox();
			this.label21 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.CUS_tbxAllergic = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.CUS_pbxCustomer = new System.Windows.Forms.PictureBox();
			this.CUS_btLoadPic = new System.Windows.Forms.Button();
			this.CUS_btRemovePic = new System.Windows.Forms.Button();
			this.CUS_dgvCustomerList = new System.Windows.Forms.DataGridView();
			this.CUS_cbxSuppress = new System.Windows.Forms.CheckBox();
			this.label41 = new System.Windows.Forms.Label();
			this.CUS_btNew = new System.Windows.Forms.Button();
			this.CUS_tbxPaymantTermsDays = new System.Windows.Forms.TextBox();
			this.label40 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.CUS_gbxContact = new System.Windows.Forms.GroupBox();
			this.label37 = new System.Windows.Forms.Label();
			this.CUS_tbxEmail = new System.Windows.Forms.TextBox();
			this.label33 = new System.Windows.Forms.Label();
			this.CUS_tbxMobileNumber = new System.Windows.Forms.TextBox();
			this.CUS_tbxFaxNumber = new System.Windows.Forms.TextBox();
			this.CUS_tbxPhoneNumber = new System.Windows.Forms.TextBox();
			this.CUS_cboProvince = new System.Windows.Forms.ComboBox();
			this.CUS_tbxPostalCode = new System.Windows.Forms.TextBox();
			this.CUS_tbxAmphur = new System.Windows.Forms.TextBox();
			this.CUS_tbxTambol = new System.Windows.Forms.TextBox();
			this.CUS_tbxRoad = new System.Windows.Forms.TextBox();
			this.CUS_tbxAddress = new System.Windows.Forms.TextBox();
			this.label39 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.CUS_tbxCustomerId = new System.Windows.Forms.TextBox();
			this.tabPageRCP = new System.Windows.Forms.TabPage();
			this.RCP_imbReload = new CTL_ImageButton();
			this.label10 = new System.Windows.Forms.Label();
			this.RCP_dgvCustomerTypeList = new System.Windows.Forms.DataGridView();
			this.RCP_dgvReceiptList = new System.Windows.Forms.DataGridView();
			this.RCP_dgvInvoiceList = new System.Windows.Forms.DataGridView();
			this.RCP_dgvCustomerList = new System.Windows.Forms.DataGridView();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.RCP_cbxHideReceived = new System.Windows.Forms.CheckBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.openFile_Photo = new System.Windows.Forms.OpenFileDialog();
			this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this.pbxMinimize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).BeginInit();
			this.tabControl1.SuspendLayout();
			this.tabPageCTP.SuspendLayout();
			this.CTP_gbx1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CTP_dgvCustomerTypeList)).BeginInit();
			this.tabPageCUS.SuspendLayout();
			this.panel2.SuspendLayout();
			this.CUS_panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.CUS_gbxGeneral.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CUS_nudAges)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.CUS_pbxCustomer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.CUS_dgvCustomerList)).BeginInit();
			this.CUS_gbxContact.SuspendLayout();
			this.tabPageRCP.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RCP_dgvCustomerTypeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RCP_dgvReceiptList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RCP_dgvInvoiceList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RCP_dgvCustomerList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPageCTP);
			this.tabControl1.Controls.Add(this.tabPageCUS);
			this.tabControl1.Controls.Add(this.tabPageRCP);
			this.tabControl1.Location = new System.Drawing.Point(4, 84);
			this.tabControl1.Margin = new System.Windows.Forms.Padding(0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(1013, 647);
			this.tabControl1.TabIndex = 5;
			this.tabControl1.TabStop = false;
			this.tabControl1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyUp);
			// 
			// tabPageCTP
			// 
			this.tabPageCTP.BackColor = System.Drawing.Color.AliceBlue;
			this.tabPageCTP.Controls.Add(this.CTP_gbx1);
			this.tabPageCTP.Location = new System.Drawing.Point(4, 25);
			this.tabPageCTP.Name = "tabPageCTP";
			this.tabPageCTP.Size = new System.Drawing.Size(1005, 618);
			this.tabPageCTP.TabIndex = 3;
			this.tabPageCTP.Text = "ประเภทลูกค้า";
			// 
			// CTP_gbx1
			// 
			this.CTP_gbx1.Controls.Add(this.label42);
			this.CTP_gbx1.Controls.Add(this.CTP_imbReload);
			this.CTP_gbx1.Controls.Add(this.CTP_imbSave);
			this.CTP_gbx1.Controls.Add(this.CTP_imbDelete);
			this.CTP_gbx1.Controls.Add(this.CTP_imbChangeId);
			this.CTP_gbx1.Controls.Add(this.label18);
			this.CTP_gbx1.Controls.Add(this.label77);
			this.CTP_gbx1.Controls.Add(this.CTP_btNew);
			this.CTP_gbx1.Controls.Add(this.CTP_cbxSuppress);
			this.CTP_gbx1.Controls.Add(this.label8);
			this.CTP_gbx1.Controls.Add(this.CTP_tbxCustomerTypeDesc);
			this.CTP_gbx1.Controls.Add(this.label7);
			this.CTP_gbx1.Controls.Add(this.CTP_tbxCustomerTypeName);
			this.CTP_gbx1.Controls.Add(this.label6);
			this.CTP_gbx1.Controls.Add(this.CTP_tbxCustomerType);
			this.CTP_gbx1.Controls.Add(this.label5);
			this.CTP_gbx1.Controls.Add(this.label4);
			this.CTP_gbx1.Controls.Add(this.CTP_dgvCustomerTypeList);
			this.CTP_gbx1.Location = new System.Drawing.Point(31, 21);
			this.CTP_gbx1.Name = "CTP_gbx1";
			this.CTP_gbx1.Size = new System.Drawing.Size(943, 574);
			this.CTP_gbx1.TabIndex = 0;
			this.CTP_gbx1.TabStop = false;
			// 
			// label42
			// 
			this.label42.AutoSize = true;
			this.label42.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.label42.ForeColor = System.Drawing.Color.Gray;
			this.label42.Location = new System.Drawing.Point(861, 454);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(30, 14);
			this.label42.TabIndex = 120;
			this.label42.Text = "[F9]";
			// 
			// CTP_imbReload
			// 
			this.CTP_imbReload.AutoSize = true;
			this.CTP_imbReload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CTP_imbReload.BackColor = System.Drawing.Color.Gray;
			this.CTP_imbReload.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CTP_imbReload.ImageButtonNormal = global::BradeLix.Properties.Resources.icon_reload01;
			this.CTP_imbReload.ImageButtonPressed = global::BradeLix.Properties.Resources.icon_reload01_dn;
			this.CTP_imbReload.ImageButtonSelected = global::BradeLix.Properties.Resources.icon_reload01_up;
			this.CTP_imbReload.Location = new System.Drawing.Point(413, 44);
			this.CTP_imbReload.Margin = new System.Windows.Forms.Padding(0);
			this.CTP_imbReload.Name = "CTP_imbReload";
			this.CTP_imbReload.Size = new System.Drawing.Size(25, 25);
			this.CTP_imbReload.TabIndex = 119;
			this.toolTip1.SetToolTip(this.CTP_imbReload, "Reload");
			this.CTP_imbReload.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.CTP_imbReload_ImageButtonMouseClick);
			// 
			// CTP_imbSave
			// 
			this.CTP_imbSave.AutoSize = true;
			this.CTP_imbSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CTP_imbSave.BackColor = System.Drawing.Color.Transparent;
			this.CTP_imbSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CTP_imbSave.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_save01;
			this.CTP_imbSave.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_save01_;
			this.CTP_imbSave.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_save01;
			this.CTP_imbSave.Location = new System.Drawing.Point(840, 466);
			this.CTP_imbSave.Margin = new System.Windows.Forms.Padding(0);
			this.CTP_imbSave.Name = "CTP_imbSave";
			this.CTP_imbSave.Size = new System.Drawing.Size(74, 74);
			this.CTP_imbSave.TabIndex = 118;
			this.CTP_imbSave.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.CTP_imbSave_ImageButtonMouseClick);
			// 
			// CTP_imbDelete
			// 
			this.CTP_imbDelete.AutoSize = true;
			this.CTP_imbDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CTP_imbDelete.BackColor = System.Drawing.Color.Transparent;
			this.CTP_imbDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CTP_imbDelete.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_delete2;
			this.CTP_imbDelete.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_delete2_;
			this.CTP_imbDelete.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_delete2;
			this.CTP_imbDelete.Location = new System.Drawing.Point(590, 466);
			this.CTP_imbDelete.Margin = new System.Windows.Forms.Padding(0);
			this.CTP_imbDelete.Name = "CTP_imbDelete";
			this.CTP_imbDelete.Size = new System.Drawing.Size(74, 74);
			this.CTP_imbDelete.TabIndex = 117;
			this.CTP_imbDelete.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.CTP_imbDelete_ImageButtonMouseClick);
			// 
			// CTP_imbChangeId
			// 
			this.CTP_imbChangeId.AutoSize = true;
			this.CTP_imbChangeId.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CTP_imbChangeId.BackColor = System.Drawing.Color.Transparent;
			this.CTP_imbChangeId.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CTP_imbChangeId.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_change_id;
			this.CTP_imbChangeId.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_change_id_;
			this.CTP_imbChangeId.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_change_id;
			this.CTP_imbChangeId.Location = new System.Drawing.Point(510, 466);
			this.CTP_imbChangeId.Margin = new System.Windows.Forms.Padding(0);
			this.CTP_imbChangeId.Name = "CTP_imbChangeId";
			this.CTP_imbChangeId.Size = new System.Drawing.Size(74, 74);
			this.CTP_imbChangeId.TabIndex = 116;
			this.CTP_imbChangeId.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.CTP_imbChangeId_ImageButtonMouseClick);
			// 
			// label18
			// 
			this.label18.BackColor = System.Drawing.Color.RoyalBlue;
			this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label18.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label18.ForeColor = System.Drawing.Color.White;
			this.label18.Location = new System.Drawing.Point(510, 44);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(404, 25);
			this.label18.TabIndex = 104;
			this.label18.Text = "สร้าง / แก้ไข ประเภทลูกค้า";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label77
			// 
			this.label77.AutoSize = true;
			this.label77.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label77.ForeColor = System.Drawing.Color.DimGray;
			this.label77.Location = new System.Drawing.Point(508, 75);
			this.label77.Name = "label77";
			this.label77.Size = new System.Drawing.Size(30, 14);
			this.label77.TabIndex = 13;
			this.label77.Text = "[F5]";
			// 
			// CTP_btNew
			// 
			this.CTP_btNew.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CTP_btNew.FlatAppearance.BorderSize = 0;
			this.CTP_btNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.CTP_btNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.CTP_btNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CTP_btNew.Image = global::BradeLix.Properties.Resources.pic_bt_new;
			this.CTP_btNew.Location = new System.Drawing.Point(808, 85);
			this.CTP_btNew.Name = "CTP_btNew";
			this.CTP_btNew.Size = new System.Drawing.Size(29, 29);
			this.CTP_btNew.TabIndex = 4;
			this.CTP_btNew.TabStop = false;
			this.toolTip1.SetToolTip(this.CTP_btNew, "[F3] - สร้างที่เก็บใหม่");
			this.CTP_btNew.UseVisualStyleBackColor = true;
			this.CTP_btNew.MouseLeave += new System.EventHandler(this.CTP_btNew_MouseLeave);
			this.CTP_btNew.Click += new System.EventHandler(this.CTP_btNew_Click);
			this.CTP_btNew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CTP_btNew_MouseDown);
			this.CTP_btNew.MouseHover += new System.EventHandler(this.CTP_btNew_MouseHover);
			this.CTP_btNew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CTP_btNew_MouseUp);
			// 
			// CTP_cbxSuppress
			// 
			this.CTP_cbxSuppress.AutoSize = true;
			this.CTP_cbxSuppress.BackColor = System.Drawing.Color.Tomato;
			this.CTP_cbxSuppress.FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
			this.CTP_cbxSuppress.Location = new System.Drawing.Point(628, 288);
			this.CTP_cbxSuppress.Name = "CTP_cbxSuppress";
			this.CTP_cbxSuppress.Size = new System.Drawing.Size(15, 14);
			this.CTP_cbxSuppress.TabIndex = 10;
			this.CTP_cbxSuppress.UseVisualStyleBackColor = false;
			this.CTP_cbxSuppress.CheckedChanged += new System.EventHandler(this.CTP_cbxSuppress_CheckedChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label8.ForeColor = System.Drawing.Color.Red;
			this.label8.Location = new System.Drawing.Point(508, 288);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(68, 16);
			this.label8.TabIndex = 9;
			this.label8.Text = "ระงับการใช้";
			// 
			// CTP_tbxCustomerTypeDesc
			// 
			this.CTP_tbxCustomerTypeDesc.Location = new System.Drawing.Point(628, 172);
			this.CTP_tbxCustomerTypeDesc.MaxLength = 255;
			this.CTP_tbxCustomerTypeDesc.Multiline = true;
			this.CTP_tbxCustomerTypeDesc.Name = "CTP_tbxCustomerTypeDesc";
			this.CTP_tbxCustomerTypeDesc.Size = new System.Drawing.Size(286, 92);
			this.CTP_tbxCustomerTypeDesc.TabIndex = 8;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(508, 170);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(59, 16);
			this.label7.TabIndex = 7;
			this.label7.Text = "คำอธิบาย";
			// 
			// CTP_tbxCustomerTypeName
			// 
			this.CTP_tbxCustomerTypeName.Location = new System.Drawing.Point(628, 129);
			this.CTP_tbxCustomerTypeName.MaxLength = 50;
			this.CTP_tbxCustomerTypeName.Name = "CTP_tbxCustomerTypeName";
			this.CTP_tbxCustomerTypeName.Size = new System.Drawing.Size(286, 23);
			this.CTP_tbxCustomerTypeName.TabIndex = 6;
			this.CTP_tbxCustomerTypeName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CTP_tbxCustomerTypeName_KeyDown);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(508, 132);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(79, 16);
			this.label6.TabIndex = 5;
			this.label6.Text = "ประเภทลูกค้า";
			// 
			// CTP_tbxCustomerType
			// 
			this.CTP_tbxCustomerType.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.CTP_tbxCustomerType.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
			this.CTP_tbxCustomerType.Location = new System.Drawing.Point(628, 88);
			this.CTP_tbxCustomerType.MaxLength = 20;
			this.CTP_tbxCustomerType.Name = "CTP_tbxCustomerType";
			this.CTP_tbxCustomerType.Size = new System.Drawing.Size(174, 26);
			this.CTP_tbxCustomerType.TabIndex = 3;
			this.CTP_tbxCustomerType.TextChanged += new System.EventHandler(this.CTP_tbxCustomerType_TextChanged);
			this.CTP_tbxCustomerType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CTP_tbxCustomerType_KeyDown);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(508, 91);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(101, 16);
			this.label5.TabIndex = 2;
			this.label5.Text = "รหัสประเภทลูกค้า";
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label4.ForeColor = System.Drawing.Color.White;
			this.label4.Image = global::BradeLix.Properties.Resources.caption_bar_black_short;
			this.label4.Location = new System.Drawing.Point(34, 44);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(404, 25);
			this.label4.TabIndex = 0;
			this.label4.Text = "[F4] - ประเภทลูกค้า";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// CTP_dgvCustomerTypeList
			// 
			this.CTP_dgvCustomerTypeList.AllowUserToAddRows = false;
			this.CTP_dgvCustomerTypeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.CTP_dgvCustomerTypeList.Location = new System.Drawing.Point(34, 69);
			this.CTP_dgvCustomerTypeList.Name = "CTP_dgvCustomerTypeList";
			this.CTP_dgvCustomerTypeList.RowTemplate.Height = 24;
			this.CTP_dgvCustomerTypeList.Size = new System.Drawing.Size(404, 471);
			this.CTP_dgvCustomerTypeList.TabIndex = 1;
			this.CTP_dgvCustomerTypeList.SelectionChanged += new System.EventHandler(this.CTP_dgvCustomerTypeList_SelectionChanged);
			// 
			// tabPageCUS
			// 
			this.tabPageCUS.BackColor = System.Drawing.Color.AliceBlue;
			this.tabPageCUS.Controls.Add(this.CUS_lbTipCustomerId);
			this.tabPageCUS.Controls.Add(this.CUS_tbxTIN);
			this.tabPageCUS.Controls.Add(this.label43);
			this.tabPageCUS.Controls.Add(this.panel2);
			this.tabPageCUS.Controls.Add(this.label19);
			this.tabPageCUS.Controls.Add(this.CUS_lbTipCustomerSearch);
			this.tabPageCUS.Controls.Add(this.CUS_panel1);
			this.tabPageCUS.Controls.Add(this.CUS_imbDelete);
			this.tabPageCUS.Controls.Add(this.CUS_imbChangeId);
			this.tabPageCUS.Controls.Add(this.CUS_imbSave);
			this.tabPageCUS.Controls.Add(this.groupBox1);
			this.tabPageCUS.Controls.Add(this.label16);
			this.tabPageCUS.Controls.Add(this.CUS_gbxGeneral);
			this.tabPageCUS.Controls.Add(this.label15);
			this.tabPageCUS.Controls.Add(this.CUS_tbxAllergic);
			this.tabPageCUS.Controls.Add(this.label1);
			this.tabPageCUS.Controls.Add(this.panel1);
			this.tabPageCUS.Controls.Add(this.CUS_dgvCustomerList);
			this.tabPageCUS.Controls.Add(this.CUS_cbxSuppress);
			this.tabPageCUS.Controls.Add(this.label41);
			this.tabPageCUS.Controls.Add(this.CUS_btNew);
			this.tabPageCUS.Controls.Add(this.CUS_tbxPaymantTermsDays);
			this.tabPageCUS.Controls.Add(this.label40);
			this.tabPageCUS.Controls.Add(this.label34);
			this.tabPageCUS.Controls.Add(this.CUS_gbxContact);
			this.tabPageCUS.Controls.Add(this.label20);
			this.tabPageCUS.Controls.Add(this.CUS_tbxCustomerId);
			this.tabPageCUS.Location = new System.Drawing.Point(4, 25);
			this.tabPageCUS.Name = "tabPageCUS";
			this.tabPageCUS.Padding = new System.Windows.Forms.Padding(3);
			this.tabPageCUS.Size = new System.Drawing.Size(1005, 618);
			this.tabPageCUS.TabIndex = 1;
			this.tabPageCUS.Text = "ข้อมูลลูกค้า";
			// 
			// CUS_lbTipCustomerId
			// 
			this.CUS_lbTipCustomerId.BackColor = System.Drawing.Color.LemonChiffon;
			this.CUS_lbTipCustomerId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.CUS_lbTipCustomerId.ForeColor = System.Drawing.Color.DimGray;
			this.CUS_lbTipCustomerId.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.CUS_lbTipCustomerId.Location = new System.Drawing.Point(529, 46);
			this.CUS_lbTipCustomerId.Name = "CUS_lbTipCustomerId";
			this.CUS_lbTipCustomerId.Size = new System.Drawing.Size(452, 88);
			this.CUS_lbTipCustomerId.TabIndex = 15;
			this.CUS_lbTipCustomerId.Text = resources.GetString("CUS_lbTipCustomerId.Text");
			this.CUS_lbTipCustomerId.Visible = false;
			this.CUS_lbTipCustomerId.Click += new System.EventHandler(this.CUS_lbTipCustomerId_Click);
			// 
			// CUS_tbxTIN
			// 
			this.CUS_tbxTIN.ForeColor = System.Drawing.Color.Blue;
			this.CUS_tbxTIN.Location = new System.Drawing.Point(566, 55);
			this.CUS_tbxTIN.Name = "CUS_tbxTIN";
			this.CUS_tbxTIN.Size = new System.Drawing.Size(211, 23);
			this.CUS_tbxTIN.TabIndex = 17;
			// 
			// label43
			// 
			this.label43.AutoSize = true;
			this.label43.ForeColor = System.Drawing.Color.DimGray;
			this.label43.Location = new System.Drawing.Point(401, 58);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(155, 16);
			this.label43.TabIndex = 16;
			this.label43.Text = "เลขประจำตัวผู้เสียภาษีอากร";
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.SteelBlue;
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.CUS_imbReload);
			this.panel2.Controls.Add(this.CUS_lbxCustomerType);
			this.panel2.Controls.Add(this.label9);
			this.panel2.Location = new System.Drawing.Point(17, 14);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(189, 161);
			this.panel2.TabIndex = 0;
			// 
			// CUS_imbReload
			// 
			this.CUS_imbReload.AutoSize = true;
			this.CUS_imbReload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CUS_imbReload.BackColor = System.Drawing.Color.DarkGray;
			this.CUS_imbReload.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CUS_imbReload.ImageButtonNormal = global::BradeLix.Properties.Resources.icon_reload01_small;
			this.CUS_imbReload.ImageButtonPressed = global::BradeLix.Properties.Resources.icon_reload01_small_dn;
			this.CUS_imbReload.ImageButtonSelected = global::BradeLix.Properties.Resources.icon_reload01_small_up;
			this.CUS_imbReload.Location = new System.Drawing.Point(163, 2);
			this.CUS_imbReload.Margin = new System.Windows.Forms.Padding(0);
			this.CUS_imbReload.Name = "CUS_imbReload";
			this.CUS_imbReload.Size = new System.Drawing.Size(21, 21);
			this.CUS_imbReload.TabIndex = 2;
			this.toolTip1.SetToolTip(this.CUS_imbReload, "Reload");
			this.CUS_imbReload.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.CUS_imbReload_ImageButtonMouseClick);
			// 
			// CUS_lbxCustomerType
			// 
			this.CUS_lbxCustomerType.BackColor = System.Drawing.Color.LightSteelBlue;
			this.CUS_lbxCustomerType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.CUS_lbxCustomerType.FormattingEnabled = true;
			this.CUS_lbxCustomerType.ItemHeight = 16;
			this.CUS_lbxCustomerType.Location = new System.Drawing.Point(4, 25);
			this.CUS_lbxCustomerType.Name = "CUS_lbxCustomerType";
			this.CUS_lbxCustomerType.Size = new System.Drawing.Size(180, 130);
			this.CUS_lbxCustomerType.TabIndex = 1;
			this.CUS_lbxCustomerType.SelectedIndexChanged += new System.EventHandler(this.CUS_lbxCustomerType_SelectedIndexChanged);
			this.CUS_lbxCustomerType.Click += new System.EventHandler(this.CUS_lbxCustomerType_Click);
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label9.ForeColor = System.Drawing.Color.Yellow;
			this.label9.Image = global::BradeLix.Properties.Resources.caption_bar_black_short;
			this.label9.Location = new System.Drawing.Point(4, 3);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(180, 22);
			this.label9.TabIndex = 0;
			this.label9.Text = "เลือกประเภทลูกค้า";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.label19.ForeColor = System.Drawing.Color.Gray;
			this.label19.Location = new System.Drawing.Point(933, 514);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(30, 14);
			this.label19.TabIndex = 23;
			this.label19.Text = "[F9]";
			// 
			// CUS_lbTipCustomerSearch
			// 
			this.CUS_lbTipCustomerSearch.BackColor = System.Drawing.Color.LemonChiffon;
			this.CUS_lbTipCustomerSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.CUS_lbTipCustomerSearch.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_lbTipCustomerSearch.ForeColor = System.Drawing.Color.DimGray;
			this.CUS_lbTipCustomerSearch.Location = new System.Drawing.Point(69, 423);
			this.CUS_lbTipCustomerSearch.Name = "CUS_lbTipCustomerSearch";
			this.CUS_lbTipCustomerSearch.Padding = new System.Windows.Forms.Padding(3);
			this.CUS_lbTipCustomerSearch.Size = new System.Drawing.Size(285, 50);
			this.CUS_lbTipCustomerSearch.TabIndex = 3;
			this.CUS_lbTipCustomerSearch.Text = "(ป้อนบาร์โค้ด หรือบางส่วนของ ชื่อบริษัท/ชื่อ/นามสกุล/ชื่อเล่น/เบอร์โทรศัพท์)";
			this.CUS_lbTipCustomerSearch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CUS_lbTipCustomerSearch.Visible = false;
			// 
			// CUS_panel1
			// 
			this.CUS_panel1.BackColor = System.Drawing.Color.Transparent;
			this.CUS_panel1.BackgroundImage = global::BradeLix.Properties.Resources.panel_01;
			this.CUS_panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.CUS_panel1.Controls.Add(this.CUS_tbxSearch);
			this.CUS_panel1.Controls.Add(this.label74);
			this.CUS_panel1.Location = new System.Drawing.Point(8, 459);
			this.CUS_panel1.Name = "CUS_panel1";
			this.CUS_panel1.Size = new System.Drawing.Size(366, 55);
			this.CUS_panel1.TabIndex = 4;
			// 
			// CUS_tbxSearch
			// 
			this.CUS_tbxSearch.BackColor = System.Drawing.Color.Gold;
			this.CUS_tbxSearch.ForeColor = System.Drawing.Color.DarkRed;
			this.CUS_tbxSearch.Location = new System.Drawing.Point(61, 14);
			this.CUS_tbxSearch.Name = "CUS_tbxSearch";
			this.CUS_tbxSearch.Size = new System.Drawing.Size(285, 23);
			this.CUS_tbxSearch.TabIndex = 1;
			this.toolTip1.SetToolTip(this.CUS_tbxSearch, "กด Enter เพื่อไปเลือกรายชื่อลูกค้า");
			this.CUS_tbxSearch.TextChanged += new System.EventHandler(this.CUS_tbxSearch_TextChanged);
			this.CUS_tbxSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CUS_tbxSearch_KeyDown);
			this.CUS_tbxSearch.Leave += new System.EventHandler(this.CUS_tbxSearch_Leave);
			this.CUS_tbxSearch.Enter += new System.EventHandler(this.CUS_tbxSearch_Enter);
			// 
			// label74
			// 
			this.label74.AutoSize = true;
			this.label74.Font = new System.Drawing.Font("Cordia New", 14.25F, System.Drawing.FontStyle.Bold);
			this.label74.ForeColor = System.Drawing.Color.PeachPuff;
			this.label74.Location = new System.Drawing.Point(14, 15);
			this.label74.Name = "label74";
			this.label74.Size = new System.Drawing.Size(44, 24);
			this.label74.TabIndex = 0;
			this.label74.Text = "ค้นหา";
			// 
			// CUS_imbDelete
			// 
			this.CUS_imbDelete.AutoSize = true;
			this.CUS_imbDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CUS_imbDelete.BackColor = System.Drawing.Color.Transparent;
			this.CUS_imbDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CUS_imbDelete.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_delete2;
			this.CUS_imbDelete.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_delete2_;
			this.CUS_imbDelete.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_delete2;
			this.CUS_imbDelete.Location = new System.Drawing.Point(780, 527);
			this.CUS_imbDelete.Margin = new System.Windows.Forms.Padding(0);
			this.CUS_imbDelete.Name = "CUS_imbDelete";
			this.CUS_imbDelete.Size = new System.Drawing.Size(74, 74);
			this.CUS_imbDelete.TabIndex = 25;
			this.CUS_imbDelete.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.CUS_imbDelete_ImageButtonMouseClick);
			// 
			// CUS_imbChangeId
			// 
			this.CUS_imbChangeId.AutoSize = true;
			this.CUS_imbChangeId.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CUS_imbChangeId.BackColor = System.Drawing.Color.Transparent;
			this.CUS_imbChangeId.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CUS_imbChangeId.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_change_id;
			this.CUS_imbChangeId.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_change_id_;
			this.CUS_imbChangeId.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_change_id;
			this.CUS_imbChangeId.Location = new System.Drawing.Point(703, 527);
			this.CUS_imbChangeId.Margin = new System.Windows.Forms.Padding(0);
			this.CUS_imbChangeId.Name = "CUS_imbChangeId";
			this.CUS_imbChangeId.Size = new System.Drawing.Size(74, 74);
			this.CUS_imbChangeId.TabIndex = 24;
			this.CUS_imbChangeId.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.CUS_imbChangeId_ImageButtonMouseClick);
			// 
			// CUS_imbSave
			// 
			this.CUS_imbSave.AutoSize = true;
			this.CUS_imbSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CUS_imbSave.BackColor = System.Drawing.Color.Transparent;
			this.CUS_imbSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CUS_imbSave.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_save01;
			this.CUS_imbSave.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_save01_;
			this.CUS_imbSave.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_save01;
			this.CUS_imbSave.Location = new System.Drawing.Point(914, 527);
			this.CUS_imbSave.Margin = new System.Windows.Forms.Padding(0);
			this.CUS_imbSave.Name = "CUS_imbSave";
			this.CUS_imbSave.Size = new System.Drawing.Size(74, 74);
			this.CUS_imbSave.TabIndex = 22;
			this.toolTip1.SetToolTip(this.CUS_imbSave, "[F9] - บันทึก");
			this.CUS_imbSave.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.CUS_imbSave_ImageButtonMouseClick);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.CUS_radPriceByQty);
			this.groupBox1.Controls.Add(this.CUS_radPriceByCustomerType);
			this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.groupBox1.Location = new System.Drawing.Point(17, 523);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(152, 73);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "แสดงราคาขายตาม...";
			// 
			// CUS_radPriceByQty
			// 
			this.CUS_radPriceByQty.AutoSize = true;
			this.CUS_radPriceByQty.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_radPriceByQty.Location = new System.Drawing.Point(20, 45);
			this.CUS_radPriceByQty.Name = "CUS_radPriceByQty";
			this.CUS_radPriceByQty.Size = new System.Drawing.Size(78, 20);
			this.CUS_radPriceByQty.TabIndex = 1;
			this.CUS_radPriceByQty.TabStop = true;
			this.CUS_radPriceByQty.Text = "จำนวนซื้อ";
			this.CUS_radPriceByQty.UseVisualStyleBackColor = true;
			// 
			// CUS_radPriceByCustomerType
			// 
			this.CUS_radPriceByCustomerType.AutoSize = true;
			this.CUS_radPriceByCustomerType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_radPriceByCustomerType.Location = new System.Drawing.Point(20, 21);
			this.CUS_radPriceByCustomerType.Name = "CUS_radPriceByCustomerType";
			this.CUS_radPriceByCustomerType.Size = new System.Drawing.Size(97, 20);
			this.CUS_radPriceByCustomerType.TabIndex = 0;
			this.CUS_radPriceByCustomerType.TabStop = true;
			this.CUS_radPriceByCustomerType.Text = "ประเภทลูกค้า";
			this.CUS_radPriceByCustomerType.UseVisualStyleBackColor = true;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.label16.ForeColor = System.Drawing.Color.DimGray;
			this.label16.Location = new System.Drawing.Point(530, 22);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(30, 14);
			this.label16.TabIndex = 12;
			this.label16.Text = "[F5]";
			// 
			// CUS_gbxGeneral
			// 
			this.CUS_gbxGeneral.Controls.Add(this.label36);
			this.CUS_gbxGeneral.Controls.Add(this.CUS_tbxBarcode);
			this.CUS_gbxGeneral.Controls.Add(this.label17);
			this.CUS_gbxGeneral.Controls.Add(this.CUS_cboYearBirthDay);
			this.CUS_gbxGeneral.Controls.Add(this.label14);
			this.CUS_gbxGeneral.Controls.Add(this.label13);
			this.CUS_gbxGeneral.Controls.Add(this.label12);
			this.CUS_gbxGeneral.Controls.Add(this.CUS_cboMonthBirthDay);
			this.CUS_gbxGeneral.Controls.Add(this.CUS_cboDateBirthDay);
			this.CUS_gbxGeneral.Controls.Add(this.CUS_nudAges);
			this.CUS_gbxGeneral.Controls.Add(this.label11);
			this.CUS_gbxGeneral.Controls.Add(this.label3);
			this.CUS_gbxGeneral.Controls.Add(this.CUS_radFemale);
			this.CUS_gbxGeneral.Controls.Add(this.CUS_radMale);
			this.CUS_gbxGeneral.Controls.Add(this.label2);
			this.CUS_gbxGeneral.Controls.Add(this.CUS_mccCustomerType);
			this.CUS_gbxGeneral.Controls.Add(this.label35);
			this.CUS_gbxGeneral.Controls.Add(this.CUS_tbxCompanyName);
			this.CUS_gbxGeneral.Controls.Add(this.label32);
			this.CUS_gbxGeneral.Controls.Add(this.CUS_tbxContactTitle);
			this.CUS_gbxGeneral.Controls.Add(this.label38);
			this.CUS_gbxGeneral.Controls.Add(this.CUS_tbxNickName);
			this.CUS_gbxGeneral.Controls.Add(this.label23);
			this.CUS_gbxGeneral.Controls.Add(this.CUS_tbxLastName);
			this.CUS_gbxGeneral.Controls.Add(this.label22);
			this.CUS_gbxGeneral.Controls.Add(this.CUS_tbxFirstName);
			this.CUS_gbxGeneral.Controls.Add(this.label21);
			this.CUS_gbxGeneral.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_gbxGeneral.ForeColor = System.Drawing.Color.DimGray;
			this.CUS_gbxGeneral.Location = new System.Drawing.Point(383, 95);
			this.CUS_gbxGeneral.Name = "CUS_gbxGeneral";
			this.CUS_gbxGeneral.Size = new System.Drawing.Size(598, 190);
			this.CUS_gbxGeneral.TabIndex = 18;
			this.CUS_gbxGeneral.TabStop = false;
			this.CUS_gbxGeneral.Text = "[F6] - ข้อมูลทั่วไป";
			// 
			// label36
			// 
			this.label36.AutoSize = true;
			this.label36.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.label36.ForeColor = System.Drawing.Color.DimGray;
			this.label36.Location = new System.Drawing.Point(9, 1);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(30, 14);
			this.label36.TabIndex = 0;
			this.label36.Text = "[F6]";
			// 
			// CUS_tbxBarcode
			// 
			this.CUS_tbxBarcode.ForeColor = System.Drawing.Color.Blue;
			this.CUS_tbxBarcode.Location = new System.Drawing.Point(123, 29);
			this.CUS_tbxBarcode.MaxLength = 30;
			this.CUS_tbxBarcode.Name = "CUS_tbxBarcode";
			this.CUS_tbxBarcode.Size = new System.Drawing.Size(129, 23);
			this.CUS_tbxBarcode.TabIndex = 2;
			this.CUS_tbxBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CUS_tbxBarcode_KeyDown);
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label17.ForeColor = System.Drawing.Color.SlateGray;
			this.label17.Location = new System.Drawing.Point(30, 32);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(55, 16);
			this.label17.TabIndex = 1;
			this.label17.Text = "บาร์โค้ด";
			// 
			// CUS_cboYearBirthDay
			// 
			this.CUS_cboYearBirthDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CUS_cboYearBirthDay.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_cboYearBirthDay.FormattingEnabled = true;
			this.CUS_cboYearBirthDay.Location = new System.Drawing.Point(332, 151);
			this.CUS_cboYearBirthDay.Name = "CUS_cboYearBirthDay";
			this.CUS_cboYearBirthDay.Size = new System.Drawing.Size(80, 24);
			this.CUS_cboYearBirthDay.TabIndex = 23;
			this.CUS_cboYearBirthDay.SelectedIndexChanged += new System.EventHandler(this.CUS_cboYearBirthDay_SelectedIndexChanged);
			this.CUS_cboYearBirthDay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CUS_cboYearBirthDay_KeyDown);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label14.ForeColor = System.Drawing.Color.SlateGray;
			this.label14.Location = new System.Drawing.Point(559, 155);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(16, 16);
			this.label14.TabIndex = 26;
			this.label14.Text = "ปี";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label13.Location = new System.Drawing.Point(318, 155);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(13, 16);
			this.label13.TabIndex = 22;
			this.label13.Text = "/";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label12.Location = new System.Drawing.Point(184, 155);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(13, 16);
			this.label12.TabIndex = 20;
			this.label12.Text = "/";
			// 
			// CUS_cboMonthBirthDay
			// 
			this.CUS_cboMonthBirthDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CUS_cboMonthBirthDay.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_cboMonthBirthDay.FormattingEnabled = true;
			this.CUS_cboMonthBirthDay.Items.AddRange(new object[] {
            "-- ไม่ระบุ --",
            "มกราคม",
            "กุมภาพันธ์",
            "มีนาคม",
            "เมษายน",
            "พฤษภาคม",
            "มิถุนายน",
            "กรกฎาคม",
            "สิงหาคม",
            "กันยายน",
            "ตุลาคม",
            "พฤศจิกายน",
            "ธันวาคม"});
			this.CUS_cboMonthBirthDay.Location = new System.Drawing.Point(198, 151);
			this.CUS_cboMonthBirthDay.Name = "CUS_cboMonthBirthDay";
			this.CUS_cboMonthBirthDay.Size = new System.Drawing.Size(119, 24);
			this.CUS_cboMonthBirthDay.TabIndex = 21;
			this.CUS_cboMonthBirthDay.SelectedIndexChanged += new System.EventHandler(this.CUS_cboMonthBirthDay_SelectedIndexChanged);
			this.CUS_cboMonthBirthDay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CUS_cboMonthBirthDay_KeyDown);
			// 
			// CUS_cboDateBirthDay
			// 
			this.CUS_cboDateBirthDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CUS_cboDateBirthDay.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_cboDateBirthDay.FormattingEnabled = true;
			this.CUS_cboDateBirthDay.Location = new System.Drawing.Point(123, 151);
			this.CUS_cboDateBirthDay.Name = "CUS_cboDateBirthDay";
			this.CUS_cboDateBirthDay.Size = new System.Drawing.Size(60, 24);
			this.CUS_cboDateBirthDay.TabIndex = 19;
			this.CUS_cboDateBirthDay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CUS_cboDateBirthDay_KeyDown);
			// 
			// CUS_nudAges
			// 
			this.CUS_nudAges.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_nudAges.Location = new System.Drawing.Point(497, 152);
			this.CUS_nudAges.Maximum = new decimal(new int[] {
            150,
            0,
            0,
            0});
			this.CUS_nudAges.Name = "CUS_nudAges";
			this.CUS_nudAges.Size = new System.Drawing.Size(57, 23);
			this.CUS_nudAges.TabIndex = 25;
			this.CUS_nudAges.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.CUS_nudAges.ValueChanged += new System.EventHandler(this.CUS_nudAges_ValueChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label11.ForeColor = System.Drawing.Color.SlateGray;
			this.label11.Location = new System.Drawing.Point(465, 154);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(30, 16);
			this.label11.TabIndex = 24;
			this.label11.Text = "อายุ";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label3.ForeColor = System.Drawing.Color.SlateGray;
			this.label3.Location = new System.Drawing.Point(30, 154);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(42, 16);
			this.label3.TabIndex = 18;
			this.label3.Text = "วันเกิด";
			// 
			// CUS_radFemale
			// 
			this.CUS_radFemale.AutoSize = true;
			this.CUS_radFemale.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_radFemale.ForeColor = System.Drawing.Color.Black;
			this.CUS_radFemale.Location = new System.Drawing.Point(524, 118);
			this.CUS_radFemale.Name = "CUS_radFemale";
			this.CUS_radFemale.Size = new System.Drawing.Size(51, 20);
			this.CUS_radFemale.TabIndex = 17;
			this.CUS_radFemale.TabStop = true;
			this.CUS_radFemale.Text = "หญิง";
			this.CUS_radFemale.UseVisualStyleBackColor = true;
			// 
			// CUS_radMale
			// 
			this.CUS_radMale.AutoSize = true;
			this.CUS_radMale.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_radMale.ForeColor = System.Drawing.Color.Black;
			this.CUS_radMale.Location = new System.Drawing.Point(473, 118);
			this.CUS_radMale.Name = "CUS_radMale";
			this.CUS_radMale.Size = new System.Drawing.Size(48, 20);
			this.CUS_radMale.TabIndex = 16;
			this.CUS_radMale.TabStop = true;
			this.CUS_radMale.Text = "ชาย";
			this.CUS_radMale.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label2.ForeColor = System.Drawing.Color.SlateGray;
			this.label2.Location = new System.Drawing.Point(435, 120);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 16);
			this.label2.TabIndex = 15;
			this.label2.Text = "เพศ";
			// 
			// CUS_mccCustomerType
			// 
			this.CUS_mccCustomerType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_mccCustomerType.ForeColor = System.Drawing.Color.Blue;
			this.CUS_mccCustomerType.Location = new System.Drawing.Point(123, 117);
			this.CUS_mccCustomerType.Name = "CUS_mccCustomerType";
			this.CUS_mccCustomerType.Size = new System.Drawing.Size(289, 23);
			this.CUS_mccCustomerType.TabIndex = 14;
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label35.ForeColor = System.Drawing.Color.SlateGray;
			this.label35.Location = new System.Drawing.Point(30, 120);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(79, 16);
			this.label35.TabIndex = 13;
			this.label35.Text = "ประเภทลูกค้า";
			// 
			// CUS_tbxCompanyName
			// 
			this.CUS_tbxCompanyName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_tbxCompanyName.ForeColor = System.Drawing.Color.Blue;
			this.CUS_tbxCompanyName.Location = new System.Drawing.Point(356, 27);
			this.CUS_tbxCompanyName.MaxLength = 255;
			this.CUS_tbxCompanyName.Name = "CUS_tbxCompanyName";
			this.CUS_tbxCompanyName.Size = new System.Drawing.Size(219, 25);
			this.CUS_tbxCompanyName.TabIndex = 4;
			this.CUS_tbxCompanyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CUS_tbxCompanyName_KeyDown);
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label32.ForeColor = System.Drawing.Color.SlateGray;
			this.label32.Location = new System.Drawing.Point(258, 32);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(91, 16);
			this.label32.TabIndex = 3;
			this.label32.Text = "บริษัท/ห้าง/ร้าน";
			// 
			// CUS_tbxContactTitle
			// 
			this.CUS_tbxContactTitle.ForeColor = System.Drawing.Color.Blue;
			this.CUS_tbxContactTitle.Location = new System.Drawing.Point(356, 86);
			this.CUS_tbxContactTitle.MaxLength = 50;
			this.CUS_tbxContactTitle.Name = "CUS_tbxContactTitle";
			this.CUS_tbxContactTitle.Size = new System.Drawing.Size(219, 23);
			this.CUS_tbxContactTitle.TabIndex = 12;
			this.CUS_tbxContactTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CUS_tbxContactTitle_KeyDown);
			// 
			// label38
			// 
			this.label38.AutoSize = true;
			this.label38.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label38.ForeColor = System.Drawing.Color.SlateGray;
			this.label38.Location = new System.Drawing.Point(297, 89);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(52, 16);
			this.label38.TabIndex = 11;
			this.label38.Text = "ตำแหน่ง";
			// 
			// CUS_tbxNickName
			// 
			this.CUS_tbxNickName.ForeColor = System.Drawing.Color.Blue;
			this.CUS_tbxNickName.Location = new System.Drawing.Point(123, 88);
			this.CUS_tbxNickName.MaxLength = 30;
			this.CUS_tbxNickName.Name = "CUS_tbxNickName";
			this.CUS_tbxNickName.Size = new System.Drawing.Size(155, 23);
			this.CUS_tbxNickName.TabIndex = 10;
			this.CUS_tbxNickName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CUS_tbxNickName_KeyDown);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label23.ForeColor = System.Drawing.Color.SlateGray;
			this.label23.Location = new System.Drawing.Point(30, 91);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(44, 16);
			this.label23.TabIndex = 9;
			this.label23.Text = "ชื่อเล่น";
			// 
			// CUS_tbxLastName
			// 
			this.CUS_tbxLastName.ForeColor = System.Drawing.Color.Blue;
			this.CUS_tbxLastName.Location = new System.Drawing.Point(356, 59);
			this.CUS_tbxLastName.MaxLength = 50;
			this.CUS_tbxLastName.Name = "CUS_tbxLastName";
			this.CUS_tbxLastName.Size = new System.Drawing.Size(219, 23);
			this.CUS_tbxLastName.TabIndex = 8;
			this.CUS_tbxLastName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CUS_tbxLastName_KeyDown);
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label22.ForeColor = System.Drawing.Color.SlateGray;
			this.label22.Location = new System.Drawing.Point(297, 62);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(54, 16);
			this.label22.TabIndex = 7;
			this.label22.Text = "นามสกุล";
			// 
			// CUS_tbxFirstName
			// 
			this.CUS_tbxFirstName.ForeColor = System.Drawing.Color.Blue;
			this.CUS_tbxFirstName.Location = new System.Drawing.Point(123, 59);
			this.CUS_tbxFirstName.MaxLength = 50;
			this.CUS_tbxFirstName.Name = "CUS_tbxFirstName";
			this.CUS_tbxFirstName.Size = new System.Drawing.Size(155, 23);
			this.CUS_tbxFirstName.TabIndex = 6;
			this.CUS_tbxFirstName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CUS_tbxFirstName_KeyDown);
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label21.ForeColor = System.Drawing.Color.SlateGray;
			this.label21.Location = new System.Drawing.Point(30, 62);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(24, 16);
			this.label21.TabIndex = 5;
			this.label21.Text = "ชื่อ";
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label15.ForeColor = System.Drawing.Color.DimGray;
			this.label15.Location = new System.Drawing.Point(383, 503);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(200, 16);
			this.label15.TabIndex = 20;
			this.label15.Text = "ประวัติการแพ้ยาและโรคประจำตัว";
			// 
			// CUS_tbxAllergic
			// 
			this.CUS_tbxAllergic.ForeColor = System.Drawing.Color.MediumBlue;
			this.CUS_tbxAllergic.Location = new System.Drawing.Point(383, 523);
			this.CUS_tbxAllergic.MaxLength = 1024;
			this.CUS_tbxAllergic.Multiline = true;
			this.CUS_tbxAllergic.Name = "CUS_tbxAllergic";
			this.CUS_tbxAllergic.Size = new System.Drawing.Size(317, 78);
			this.CUS_tbxAllergic.TabIndex = 21;
			this.CUS_tbxAllergic.Enter += new System.EventHandler(this.CUS_tbxAllergic_Enter);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Image = global::BradeLix.Properties.Resources.caption_bar_black_short;
			this.label1.Location = new System.Drawing.Point(17, 182);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(350, 25);
			this.label1.TabIndex = 1;
			this.label1.Text = "[F4] - รายชื่อลูกค้า";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Transparent;
			this.panel1.BackgroundImage = global::BradeLix.Properties.Resources.frame_customer_image;
			this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.panel1.Controls.Add(this.CUS_pbxCustomer);
			this.panel1.Controls.Add(this.CUS_btLoadPic);
			this.panel1.Controls.Add(this.CUS_btRemovePic);
			this.panel1.Location = new System.Drawing.Point(217, 13);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(157, 161);
			this.panel1.TabIndex = 26;
			// 
			// CUS_pbxCustomer
			// 
			this.CUS_pbxCustomer.BackColor = System.Drawing.Color.DimGray;
			this.CUS_pbxCustomer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.CUS_pbxCustomer.InitialImage = null;
			this.CUS_pbxCustomer.Location = new System.Drawing.Point(16, 13);
			this.CUS_pbxCustomer.Name = "CUS_pbxCustomer";
			this.CUS_pbxCustomer.Size = new System.Drawing.Size(125, 101);
			this.CUS_pbxCustomer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.CUS_pbxCustomer.TabIndex = 87;
			this.CUS_pbxCustomer.TabStop = false;
			this.CUS_pbxCustomer.Click += new System.EventHandler(this.CUS_pbxCustomer_Click);
			// 
			// CUS_btLoadPic
			// 
			this.CUS_btLoadPic.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CUS_btLoadPic.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CUS_btLoadPic.FlatAppearance.BorderSize = 0;
			this.CUS_btLoadPic.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.CUS_btLoadPic.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.CUS_btLoadPic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CUS_btLoadPic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_btLoadPic.ForeColor = System.Drawing.Color.Green;
			this.CUS_btLoadPic.Image = global::BradeLix.Properties.Resources.bt_pic_load;
			this.CUS_btLoadPic.Location = new System.Drawing.Point(59, 119);
			this.CUS_btLoadPic.Name = "CUS_btLoadPic";
			this.CUS_btLoadPic.Size = new System.Drawing.Size(40, 27);
			this.CUS_btLoadPic.TabIndex = 0;
			this.CUS_btLoadPic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CUS_btLoadPic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolTip1.SetToolTip(this.CUS_btLoadPic, "เลือกรูปภาพลูกค้าเพื่อโหลด");
			this.CUS_btLoadPic.UseVisualStyleBackColor = true;
			this.CUS_btLoadPic.MouseLeave += new System.EventHandler(this.CUS_btLoadPic_MouseLeave);
			this.CUS_btLoadPic.Click += new System.EventHandler(this.CUS_btLoadPic_Click);
			this.CUS_btLoadPic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CUS_btLoadPic_MouseDown);
			this.CUS_btLoadPic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CUS_btLoadPic_MouseUp);
			// 
			// CUS_btRemovePic
			// 
			this.CUS_btRemovePic.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.CUS_btRemovePic.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CUS_btRemovePic.FlatAppearance.BorderSize = 0;
			this.CUS_btRemovePic.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.CUS_btRemovePic.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.CUS_btRemovePic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CUS_btRemovePic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_btRemovePic.ForeColor = System.Drawing.Color.Green;
			this.CUS_btRemovePic.Image = global::BradeLix.Properties.Resources.bt_pic_clear;
			this.CUS_btRemovePic.Location = new System.Drawing.Point(101, 119);
			this.CUS_btRemovePic.Name = "CUS_btRemovePic";
			this.CUS_btRemovePic.Size = new System.Drawing.Size(40, 27);
			this.CUS_btRemovePic.TabIndex = 1;
			this.CUS_btRemovePic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CUS_btRemovePic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.toolTip1.SetToolTip(this.CUS_btRemovePic, "ลบรูปภาพลูกค้า");
			this.CUS_btRemovePic.UseVisualStyleBackColor = true;
			this.CUS_btRemovePic.MouseLeave += new System.EventHandler(this.CUS_btRemovePic_MouseLeave);
			this.CUS_btRemovePic.Click += new System.EventHandler(this.CUS_btRemovePic_Click);
			this.CUS_btRemovePic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CUS_btRemovePic_MouseDown);
			this.CUS_btRemovePic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CUS_btRemovePic_MouseUp);
			// 
			// CUS_dgvCustomerList
			// 
			this.CUS_dgvCustomerList.AllowUserToAddRows = false;
			this.CUS_dgvCustomerList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.CUS_dgvCustomerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.CUS_dgvCustomerList.Location = new System.Drawing.Point(17, 207);
			this.CUS_dgvCustomerList.Name = "CUS_dgvCustomerList";
			this.CUS_dgvCustomerList.RowTemplate.Height = 24;
			this.CUS_dgvCustomerList.Size = new System.Drawing.Size(350, 253);
			this.CUS_dgvCustomerList.TabIndex = 2;
			this.CUS_dgvCustomerList.SelectionChanged += new System.EventHandler(this.CUS_dgvCustomerList_SelectionChanged);
			// 
			// CUS_cbxSuppress
			// 
			this.CUS_cbxSuppress.AutoSize = true;
			this.CUS_cbxSuppress.BackColor = System.Drawing.Color.Tomato;
			this.CUS_cbxSuppress.FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
			this.CUS_cbxSuppress.Location = new System.Drawing.Point(299, 571);
			this.CUS_cbxSuppress.Name = "CUS_cbxSuppress";
			this.CUS_cbxSuppress.Size = new System.Drawing.Size(15, 14);
			this.CUS_cbxSuppress.TabIndex = 10;
			this.CUS_cbxSuppress.UseVisualStyleBackColor = false;
			this.CUS_cbxSuppress.CheckedChanged += new System.EventHandler(this.CUS_cbxSuppress_CheckedChanged);
			// 
			// label41
			// 
			this.label41.AutoSize = true;
			this.label41.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label41.ForeColor = System.Drawing.Color.Brown;
			this.label41.Location = new System.Drawing.Point(191, 568);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(76, 16);
			this.label41.TabIndex = 9;
			this.label41.Text = "ระงับการใช้";
			// 
			// CUS_btNew
			// 
			this.CUS_btNew.BackColor = System.Drawing.Color.Transparent;
			this.CUS_btNew.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CUS_btNew.FlatAppearance.BorderSize = 0;
			this.CUS_btNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.CUS_btNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.CUS_btNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CUS_btNew.Image = global::BradeLix.Properties.Resources.pic_bt_new;
			this.CUS_btNew.Location = new System.Drawing.Point(782, 16);
			this.CUS_btNew.Name = "CUS_btNew";
			this.CUS_btNew.Size = new System.Drawing.Size(29, 29);
			this.CUS_btNew.TabIndex = 14;
			this.CUS_btNew.TabStop = false;
			this.toolTip1.SetToolTip(this.CUS_btNew, "[F3] - สร้างรหัสลูกค้าใหม่");
			this.CUS_btNew.UseVisualStyleBackColor = false;
			this.CUS_btNew.MouseLeave += new System.EventHandler(this.CUS_btNew_MouseLeave);
			this.CUS_btNew.Click += new System.EventHandler(this.CUS_btNew_Click);
			this.CUS_btNew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CUS_btNew_MouseDown);
			this.CUS_btNew.MouseHover += new System.EventHandler(this.CUS_btNew_MouseHover);
			this.CUS_btNew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CUS_btNew_MouseUp);
			// 
			// CUS_tbxPaymantTermsDays
			// 
			this.CUS_tbxPaymantTermsDays.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_tbxPaymantTermsDays.ForeColor = System.Drawing.Color.Blue;
			this.CUS_tbxPaymantTermsDays.Location = new System.Drawing.Point(299, 534);
			this.CUS_tbxPaymantTermsDays.MaxLength = 4;
			this.CUS_tbxPaymantTermsDays.Name = "CUS_tbxPaymantTermsDays";
			this.CUS_tbxPaymantTermsDays.Size = new System.Drawing.Size(43, 22);
			this.CUS_tbxPaymantTermsDays.TabIndex = 7;
			this.CUS_tbxPaymantTermsDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.CUS_tbxPaymantTermsDays.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CUS_tbxPaymantTermsDays_KeyDown);
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label40.ForeColor = System.Drawing.Color.SlateGray;
			this.label40.Location = new System.Drawing.Point(347, 537);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(20, 14);
			this.label40.TabIndex = 8;
			this.label40.Text = "วัน";
			// 
			// label34
			// 
			this.label34.AutoSize = true;
			this.label34.ForeColor = System.Drawing.Color.SlateGray;
			this.label34.Location = new System.Drawing.Point(191, 535);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(102, 16);
			this.label34.TabIndex = 6;
			this.label34.Text = "ระยะเวลาชำระเงิน";
			// 
			// CUS_gbxContact
			// 
			this.CUS_gbxContact.Controls.Add(this.label37);
			this.CUS_gbxContact.Controls.Add(this.CUS_tbxEmail);
			this.CUS_gbxContact.Controls.Add(this.label33);
			this.CUS_gbxContact.Controls.Add(this.CUS_tbxMobileNumber);
			this.CUS_gbxContact.Controls.Add(this.CUS_tbxFaxNumber);
			this.CUS_gbxContact.Controls.Add(this.CUS_tbxPhoneNumber);
			this.CUS_gbxContact.Controls.Add(this.CUS_cboProvince);
			this.CUS_gbxContact.Controls.Add(this.CUS_tbxPostalCode);
			this.CUS_gbxContact.Controls.Add(this.CUS_tbxAmphur);
			this.CUS_gbxContact.Controls.Add(this.CUS_tbxTambol);
			this.CUS_gbxContact.Controls.Add(this.CUS_tbxRoad);
			this.CUS_gbxContact.Controls.Add(this.CUS_tbxAddress);
			this.CUS_gbxContact.Controls.Add(this.label39);
			this.CUS_gbxContact.Controls.Add(this.label24);
			this.CUS_gbxContact.Controls.Add(this.label25);
			this.CUS_gbxContact.Controls.Add(this.label26);
			this.CUS_gbxContact.Controls.Add(this.label27);
			this.CUS_gbxContact.Controls.Add(this.label28);
			this.CUS_gbxContact.Controls.Add(this.label29);
			this.CUS_gbxContact.Controls.Add(this.label30);
			this.CUS_gbxContact.Controls.Add(this.label31);
			this.CUS_gbxContact.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_gbxContact.ForeColor = System.Drawing.Color.DimGray;
			this.CUS_gbxContact.Location = new System.Drawing.Point(383, 303);
			this.CUS_gbxContact.Name = "CUS_gbxContact";
			this.CUS_gbxContact.Size = new System.Drawing.Size(604, 186);
			this.CUS_gbxContact.TabIndex = 19;
			this.CUS_gbxContact.TabStop = false;
			this.CUS_gbxContact.Text = "[F7] - ที่อยู่/ติดต่อ";
			// 
			// label37
			// 
			this.label37.AutoSize = true;
			this.label37.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.label37.ForeColor = System.Drawing.Color.DimGray;
			this.label37.Location = new System.Drawing.Point(10, 1);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(30, 14);
			this.label37.TabIndex = 0;
			this.label37.Text = "[F7]";
			// 
			// CUS_tbxEmail
			// 
			this.CUS_tbxEmail.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_tbxEmail.ForeColor = System.Drawing.Color.Blue;
			this.CUS_tbxEmail.Location = new System.Drawing.Point(418, 152);
			this.CUS_tbxEmail.MaxLength = 80;
			this.CUS_tbxEmail.Name = "CUS_tbxEmail";
			this.CUS_tbxEmail.Size = new System.Drawing.Size(157, 23);
			this.CUS_tbxEmail.TabIndex = 20;
			// 
			// label33
			// 
			this.label33.AutoSize = true;
			this.label33.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label33.ForeColor = System.Drawing.Color.SlateGray;
			this.label33.Location = new System.Drawing.Point(348, 155);
			this.label33.Name = "label33";
			this.label33.Size = new System.Drawing.Size(36, 16);
			this.label33.TabIndex = 19;
			this.label33.Text = "อีเมล";
			// 
			// CUS_tbxMobileNumber
			// 
			this.CUS_tbxMobileNumber.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_tbxMobileNumber.ForeColor = System.Drawing.Color.Blue;
			this.CUS_tbxMobileNumber.Location = new System.Drawing.Point(156, 152);
			this.CUS_tbxMobileNumber.MaxLength = 50;
			this.CUS_tbxMobileNumber.Name = "CUS_tbxMobileNumber";
			this.CUS_tbxMobileNumber.Size = new System.Drawing.Size(161, 23);
			this.CUS_tbxMobileNumber.TabIndex = 18;
			this.CUS_tbxMobileNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CUS_tbxMobileNumber_KeyDown);
			// 
			// CUS_tbxFaxNumber
			// 
			this.CUS_tbxFaxNumber.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_tbxFaxNumber.ForeColor = System.Drawing.Color.Blue;
			this.CUS_tbxFaxNumber.Location = new System.Drawing.Point(418, 122);
			this.CUS_tbxFaxNumber.MaxLength = 50;
			this.CUS_tbxFaxNumber.Name = "CUS_tbxFaxNumber";
			this.CUS_tbxFaxNumber.Size = new System.Drawing.Size(157, 23);
			this.CUS_tbxFaxNumber.TabIndex = 16;
			this.CUS_tbxFaxNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CUS_tbxFaxNumber_KeyDown);
			// 
			// CUS_tbxPhoneNumber
			// 
			this.CUS_tbxPhoneNumber.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_tbxPhoneNumber.ForeColor = System.Drawing.Color.Blue;
			this.CUS_tbxPhoneNumber.Location = new System.Drawing.Point(156, 122);
			this.CUS_tbxPhoneNumber.MaxLength = 50;
			this.CUS_tbxPhoneNumber.Name = "CUS_tbxPhoneNumber";
			this.CUS_tbxPhoneNumber.Size = new System.Drawing.Size(161, 23);
			this.CUS_tbxPhoneNumber.TabIndex = 14;
			this.CUS_tbxPhoneNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CUS_tbxPhoneNumber_KeyDown);
			// 
			// CUS_cboProvince
			// 
			this.CUS_cboProvince.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CUS_cboProvince.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_cboProvince.ForeColor = System.Drawing.Color.Blue;
			this.CUS_cboProvince.FormattingEnabled = true;
			this.CUS_cboProvince.Location = new System.Drawing.Point(156, 91);
			this.CUS_cboProvince.Name = "CUS_cboProvince";
			this.CUS_cboProvince.Size = new System.Drawing.Size(161, 24);
			this.CUS_cboProvince.TabIndex = 10;
			this.CUS_cboProvince.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CUS_cboProvince_KeyDown);
			// 
			// CUS_tbxPostalCode
			// 
			this.CUS_tbxPostalCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_tbxPostalCode.ForeColor = System.Drawing.Color.Blue;
			this.CUS_tbxPostalCode.Location = new System.Drawing.Point(453, 91);
			this.CUS_tbxPostalCode.MaxLength = 20;
			this.CUS_tbxPostalCode.Name = "CUS_tbxPostalCode";
			this.CUS_tbxPostalCode.Size = new System.Drawing.Size(122, 23);
			this.CUS_tbxPostalCode.TabIndex = 12;
			this.CUS_tbxPostalCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.CUS_tbxPostalCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CUS_tbxPostalCode_KeyDown);
			// 
			// CUS_tbxAmphur
			// 
			this.CUS_tbxAmphur.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_tbxAmphur.ForeColor = System.Drawing.Color.Blue;
			this.CUS_tbxAmphur.Location = new System.Drawing.Point(418, 60);
			this.CUS_tbxAmphur.MaxLength = 50;
			this.CUS_tbxAmphur.Name = "CUS_tbxAmphur";
			this.CUS_tbxAmphur.Size = new System.Drawing.Size(157, 23);
			this.CUS_tbxAmphur.TabIndex = 8;
			this.CUS_tbxAmphur.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CUS_tbxAmphur_KeyDown);
			// 
			// CUS_tbxTambol
			// 
			this.CUS_tbxTambol.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_tbxTambol.ForeColor = System.Drawing.Color.Blue;
			this.CUS_tbxTambol.Location = new System.Drawing.Point(156, 60);
			this.CUS_tbxTambol.MaxLength = 50;
			this.CUS_tbxTambol.Name = "CUS_tbxTambol";
			this.CUS_tbxTambol.Size = new System.Drawing.Size(161, 23);
			this.CUS_tbxTambol.TabIndex = 6;
			this.CUS_tbxTambol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CUS_tbxTambol_KeyDown);
			// 
			// CUS_tbxRoad
			// 
			this.CUS_tbxRoad.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_tbxRoad.ForeColor = System.Drawing.Color.Blue;
			this.CUS_tbxRoad.Location = new System.Drawing.Point(418, 31);
			this.CUS_tbxRoad.MaxLength = 50;
			this.CUS_tbxRoad.Name = "CUS_tbxRoad";
			this.CUS_tbxRoad.Size = new System.Drawing.Size(157, 23);
			this.CUS_tbxRoad.TabIndex = 4;
			this.CUS_tbxRoad.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CUS_tbxRoad_KeyDown);
			// 
			// CUS_tbxAddress
			// 
			this.CUS_tbxAddress.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_tbxAddress.ForeColor = System.Drawing.Color.Blue;
			this.CUS_tbxAddress.Location = new System.Drawing.Point(156, 31);
			this.CUS_tbxAddress.MaxLength = 50;
			this.CUS_tbxAddress.Name = "CUS_tbxAddress";
			this.CUS_tbxAddress.Size = new System.Drawing.Size(161, 23);
			this.CUS_tbxAddress.TabIndex = 2;
			this.CUS_tbxAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CUS_tbxAddress_KeyDown);
			// 
			// label39
			// 
			this.label39.AutoSize = true;
			this.label39.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label39.ForeColor = System.Drawing.Color.SlateGray;
			this.label39.Location = new System.Drawing.Point(29, 155);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(100, 16);
			this.label39.TabIndex = 17;
			this.label39.Text = "โทรศัพท์เคลื่อนที่";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label24.ForeColor = System.Drawing.Color.SlateGray;
			this.label24.Location = new System.Drawing.Point(348, 125);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(42, 16);
			this.label24.TabIndex = 15;
			this.label24.Text = "แฟกซ์";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label25.ForeColor = System.Drawing.Color.SlateGray;
			this.label25.Location = new System.Drawing.Point(30, 125);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(105, 16);
			this.label25.TabIndex = 13;
			this.label25.Text = "เลขหมายโทรศัพท์";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label26.ForeColor = System.Drawing.Color.SlateGray;
			this.label26.Location = new System.Drawing.Point(348, 94);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(80, 16);
			this.label26.TabIndex = 11;
			this.label26.Text = "รหัสไปรษณีย์";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label27.ForeColor = System.Drawing.Color.SlateGray;
			this.label27.Location = new System.Drawing.Point(30, 94);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(43, 16);
			this.label27.TabIndex = 9;
			this.label27.Text = "จังหวัด";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label28.ForeColor = System.Drawing.Color.SlateGray;
			this.label28.Location = new System.Drawing.Point(348, 64);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(67, 16);
			this.label28.TabIndex = 7;
			this.label28.Text = "เขต/อำเภอ";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label29.ForeColor = System.Drawing.Color.SlateGray;
			this.label29.Location = new System.Drawing.Point(30, 64);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(71, 16);
			this.label29.TabIndex = 5;
			this.label29.Text = "แขวง/ตำบล";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label30.ForeColor = System.Drawing.Color.SlateGray;
			this.label30.Location = new System.Drawing.Point(348, 34);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(32, 16);
			this.label30.TabIndex = 3;
			this.label30.Text = "ถนน";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label31.ForeColor = System.Drawing.Color.SlateGray;
			this.label31.Location = new System.Drawing.Point(30, 34);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(33, 16);
			this.label31.TabIndex = 1;
			this.label31.Text = "ที่อยู่";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("Cordia New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label20.ForeColor = System.Drawing.Color.DarkOrange;
			this.label20.Location = new System.Drawing.Point(400, 19);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(66, 24);
			this.label20.TabIndex = 11;
			this.label20.Text = "รหัสลูกค้า";
			// 
			// CUS_tbxCustomerId
			// 
			this.CUS_tbxCustomerId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.CUS_tbxCustomerId.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.CUS_tbxCustomerId.ForeColor = System.Drawing.Color.Blue;
			this.CUS_tbxCustomerId.Location = new System.Drawing.Point(566, 19);
			this.CUS_tbxCustomerId.MaxLength = 20;
			this.CUS_tbxCustomerId.Name = "CUS_tbxCustomerId";
			this.CUS_tbxCustomerId.Size = new System.Drawing.Size(211, 26);
			this.CUS_tbxCustomerId.TabIndex = 13;
			this.CUS_tbxCustomerId.TextChanged += new System.EventHandler(this.CUS_tbxCustomerId_TextChanged);
			this.CUS_tbxCustomerId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CUS_tbxCustomerId_KeyDown);
			this.CUS_tbxCustomerId.Leave += new System.EventHandler(this.CUS_tbxCustomerId_Leave);
			this.CUS_tbxCustomerId.Enter += new System.EventHandler(this.CUS_tbxCustomerId_Enter);
			// 
			// tabPageRCP
			// 
			this.tabPageRCP.BackColor = System.Drawing.Color.AliceBlue;
			this.tabPageRCP.Controls.Add(this.RCP_imbReload);
			this.tabPageRCP.Controls.Add(this.label10);
			this.tabPageRCP.Controls.Add(this.RCP_dgvCustomerTypeList);
			this.tabPageRCP.Controls.Add(this.RCP_dgvReceiptList);
			this.tabPageRCP.Controls.Add(this.RCP_dgvInvoiceList);
			this.tabPageRCP.Controls.Add(this.RCP_dgvCustomerList);
			this.tabPageRCP.Controls.Add(this.pictureBox3);
			this.tabPageRCP.Controls.Add(this.pictureBox2);
			this.tabPageRCP.Controls.Add(this.pictureBox1);
			this.tabPageRCP.Controls.Add(this.RCP_cbxHideReceived);
			this.tabPageRCP.ForeColor = System.Drawing.Color.SlateGray;
			this.tabPageRCP.Location = new System.Drawing.Point(4, 25);
			this.tabPageRCP.Name = "tabPageRCP";
			this.tabPageRCP.Size = new System.Drawing.Size(1005, 618);
			this.tabPageRCP.TabIndex = 2;
			this.tabPageRCP.Text = "รับชำระเงิน";
			// 
			// RCP_imbReload
			// 
			this.RCP_imbReload.AutoSize = true;
			this.RCP_imbReload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.RCP_imbReload.BackColor = System.Drawing.Color.Gray;
			this.RCP_imbReload.Cursor = System.Windows.Forms.Cursors.Hand;
			this.RCP_imbReload.ImageButtonNormal = global::BradeLix.Properties.Resources.icon_reload01_small;
			this.RCP_imbReload.ImageButtonPressed = global::BradeLix.Properties.Resources.icon_reload01_small_dn;
			this.RCP_imbReload.ImageButtonSelected = global::BradeLix.Properties.Resources.icon_reload01_small_up;
			this.RCP_imbReload.Location = new System.Drawing.Point(392, 29);
			this.RCP_imbReload.Margin = new System.Windows.Forms.Padding(0);
			this.RCP_imbReload.Name = "RCP_imbReload";
			this.RCP_imbReload.Size = new System.Drawing.Size(21, 21);
			this.RCP_imbReload.TabIndex = 121;
			this.toolTip1.SetToolTip(this.RCP_imbReload, "Reload");
			this.RCP_imbReload.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.RCP_imbReload_ImageButtonMouseClick);
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.label10.ForeColor = System.Drawing.Color.White;
			this.label10.Image = global::BradeLix.Properties.Resources.caption_bar_black_short;
			this.label10.Location = new System.Drawing.Point(28, 29);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(385, 21);
			this.label10.TabIndex = 96;
			this.label10.Text = "เลือกประเภทลูกค้า";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// RCP_dgvCustomerTypeList
			// 
			this.RCP_dgvCustomerTypeList.BackgroundColor = System.Drawing.Color.White;
			this.RCP_dgvCustomerTypeList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.RCP_dgvCustomerTypeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.RCP_dgvCustomerTypeList.Location = new System.Drawing.Point(28, 50);
			this.RCP_dgvCustomerTypeList.Name = "RCP_dgvCustomerTypeList";
			this.RCP_dgvCustomerTypeList.RowTemplate.Height = 24;
			this.RCP_dgvCustomerTypeList.Size = new System.Drawing.Size(385, 126);
			this.RCP_dgvCustomerTypeList.TabIndex = 19;
			this.RCP_dgvCustomerTypeList.SelectionChanged += new System.EventHandler(this.RCP_dgvCustomerTypeList_SelectionChanged);
			// 
			// RCP_dgvReceiptList
			// 
			this.RCP_dgvReceiptList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.RCP_dgvReceiptList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.RCP_dgvReceiptList.Location = new System.Drawing.Point(28, 455);
			this.RCP_dgvReceiptList.Name = "RCP_dgvReceiptList";
			this.RCP_dgvReceiptList.RowTemplate.Height = 24;
			this.RCP_dgvReceiptList.Size = new System.Drawing.Size(951, 142);
			this.RCP_dgvReceiptList.TabIndex = 13;
			this.RCP_dgvReceiptList.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.RCP_dgvReceiptList_RowEnter);
			this.RCP_dgvReceiptList.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.RCP_dgvReceiptList_CellValidating);
			this.RCP_dgvReceiptList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.RCP_dgvReceiptList_CellClick);
			this.RCP_dgvReceiptList.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.RCP_dgvReceiptList_CellEnter);
			// 
			// RCP_dgvInvoiceList
			// 
			this.RCP_dgvInvoiceList.BackgroundColor = System.Drawing.SystemColors.Control;
			this.RCP_dgvInvoiceList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.RCP_dgvInvoiceList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.RCP_dgvInvoiceList.Location = new System.Drawing.Point(28, 230);
			this.RCP_dgvInvoiceList.Name = "RCP_dgvInvoiceList";
			this.RCP_dgvInvoiceList.RowTemplate.Height = 24;
			this.RCP_dgvInvoiceList.Size = new System.Drawing.Size(951, 168);
			this.RCP_dgvInvoiceList.TabIndex = 11;
			this.RCP_dgvInvoiceList.SelectionChanged += new System.EventHandler(this.RCP_dgvInvoiceList_SelectionChanged);
			// 
			// RCP_dgvCustomerList
			// 
			this.RCP_dgvCustomerList.BackgroundColor = System.Drawing.SystemColors.Control;
			this.RCP_dgvCustomerList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.RCP_dgvCustomerList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.RCP_dgvCustomerList.Location = new System.Drawing.Point(443, 46);
			this.RCP_dgvCustomerList.Name = "RCP_dgvCustomerList";
			this.RCP_dgvCustomerList.RowTemplate.Height = 24;
			this.RCP_dgvCustomerList.Size = new System.Drawing.Size(536, 130);
			this.RCP_dgvCustomerList.TabIndex = 8;
			this.RCP_dgvCustomerList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.RCP_dgvCustomerList_ColumnHeaderMouseClick);
			this.RCP_dgvCustomerList.SelectionChanged += new System.EventHandler(this.RCP_dgvCustomerList_SelectionChanged);
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = global::BradeLix.Properties.Resources.title_tab_CrmReceipt;
			this.pictureBox3.Location = new System.Drawing.Point(23, 419);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(193, 41);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox3.TabIndex = 17;
			this.pictureBox3.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = global::BradeLix.Properties.Resources.title_tab_CrmBills;
			this.pictureBox2.Location = new System.Drawing.Point(24, 201);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(246, 34);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 16;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = global::BradeLix.Properties.Resources.title_tab_CrmCustomer;
			this.pictureBox1.Location = new System.Drawing.Point(439, 16);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(165, 35);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 15;
			this.pictureBox1.TabStop = false;
			// 
			// RCP_cbxHideReceived
			// 
			this.RCP_cbxHideReceived.AutoSize = true;
			this.RCP_cbxHideReceived.Checked = true;
			this.RCP_cbxHideReceived.CheckState = System.Windows.Forms.CheckState.Checked;
			this.RCP_cbxHideReceived.Location = new System.Drawing.Point(794, 207);
			this.RCP_cbxHideReceived.Name = "RCP_cbxHideReceived";
			this.RCP_cbxHideReceived.Size = new System.Drawing.Size(185, 20);
			this.RCP_cbxHideReceived.TabIndex = 10;
			this.RCP_cbxHideReceived.Text = "ซ่อนรายการที่รับชำระครบแล้ว";
			this.RCP_cbxHideReceived.UseVisualStyleBackColor = true;
			this.RCP_cbxHideReceived.CheckedChanged += new System.EventHandler(this.RCP_cbxHideReceived_CheckedChanged);
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 10000;
			this.toolTip1.InitialDelay = 500;
			this.toolTip1.IsBalloon = true;
			this.toolTip1.ReshowDelay = 100;
			this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			// 
			// FormCRM
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.BackgroundImage = global::BradeLix.Properties.Resources.BG_UserInterface01;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.Controls.Add(this.tabControl1);
			this.ForeColor = System.Drawing.Color.Navy;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormCRM";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Load += new System.EventHandler(this.FormCRM_Load);
			this.Shown += new System.EventHandler(this.FormCRM_Shown);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.Controls.SetChildIndex(this.lbUserId, 0);
			this.Controls.SetChildIndex(this.pbxIcon, 0);
			this.Controls.SetChildIndex(this.lbUserIdLabel, 0);
			this.Controls.SetChildIndex(this.lbTrialInfo, 0);
			this.Controls.SetChildIndex(this.llbChangeUser, 0);
			this.Controls.SetChildIndex(this.pbxMinimize, 0);
			this.Controls.SetChildIndex(this.lbTitleText, 0);
			((System.ComponentModel.ISupportInitialize)(this.pbxMinimize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbxIcon)).EndInit();
			this.tabControl1.ResumeLayout(false);
			this.tabPageCTP.ResumeLayout(false);
			this.CTP_gbx1.ResumeLayout(false);
			this.CTP_gbx1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.CTP_dgvCustomerTypeList)).EndInit();
			this.tabPageCUS.ResumeLayout(false);
			this.tabPageCUS.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.CUS_panel1.ResumeLayout(false);
			this.CUS_panel1.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.CUS_gbxGeneral.ResumeLayout(false);
			this.CUS_gbxGeneral.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.CUS_nudAges)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.CUS_pbxCustomer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.CUS_dgvCustomerList)).EndInit();
			this.CUS_gbxContact.ResumeLayout(false);
			this.CUS_gbxContact.PerformLayout();
			this.tabPageRCP.ResumeLayout(false);
			this.tabPageRCP.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.RCP_dgvCustomerTypeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RCP_dgvReceiptList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RCP_dgvInvoiceList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RCP_dgvCustomerList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
	}
}
