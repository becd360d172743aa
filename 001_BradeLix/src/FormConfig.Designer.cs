namespace BradeLix
{
    partial class FormConfig
    {
        void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources
                = new System.ComponentModel.ComponentResourceManager(typeof(FormConfig));

            UAC_pbxUser.Click += new System.EventHandler(this.UAC_pbxUser_Click);

            // 
            // UAC_btRemovePic
            // 
            this.UAC_btRemovePic.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.UAC_btRemovePic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UAC_btRemovePic.FlatAppearance.BorderSize = 0;
            this.UAC_btRemovePic.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.UAC_btRemovePic.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.UAC_btRemovePic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UAC_btRemovePic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_btRemovePic.ForeColor = System.Drawing.Color.Green;
            this.UAC_btRemovePic.Image = ((System.Drawing.Image)(resources.GetObject("UAC_btRemovePic.Image")));
            this.UAC_btRemovePic.Location = new System.Drawing.Point(102, 139);
            this.UAC_btRemovePic.Name = "UAC_btRemovePic";
            this.UAC_btRemovePic.Size = new System.Drawing.Size(38, 31);
            this.UAC_btRemovePic.TabIndex = 1;
            this.UAC_btRemovePic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UAC_btRemovePic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.UAC_btRemovePic, "ลบรูปภาพผู้ใช้");
            this.UAC_btRemovePic.UseVisualStyleBackColor = true;
            this.UAC_btRemovePic.MouseLeave += new System.EventHandler(this.UAC_btRemovePic_MouseLeave);
            this.UAC_btRemovePic.Click += new System.EventHandler(this.UAC_btRemovePic_Click);
            this.UAC_btRemovePic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UAC_btRemovePic_MouseDown);
            this.UAC_btRemovePic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UAC_btRemovePic_MouseUp);
            // 
            // UAC_btLoadPic
            // 
            this.UAC_btLoadPic.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.UAC_btLoadPic.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UAC_btLoadPic.FlatAppearance.BorderSize = 0;
            this.UAC_btLoadPic.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.UAC_btLoadPic.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.UAC_btLoadPic.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UAC_btLoadPic.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_btLoadPic.ForeColor = System.Drawing.Color.Green;
            this.UAC_btLoadPic.Image = ((System.Drawing.Image)(resources.GetObject("UAC_btLoadPic.Image")));
            this.UAC_btLoadPic.Location = new System.Drawing.Point(59, 139);
            this.UAC_btLoadPic.Name = "UAC_btLoadPic";
            this.UAC_btLoadPic.Size = new System.Drawing.Size(38, 31);
            this.UAC_btLoadPic.TabIndex = 0;
            this.UAC_btLoadPic.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UAC_btLoadPic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.UAC_btLoadPic, "เลือกรูปภาพผู้ใช้เพื่อโหลด");
            this.UAC_btLoadPic.UseVisualStyleBackColor = true;
            this.UAC_btLoadPic.MouseLeave += new System.EventHandler(this.UAC_btLoadPic_MouseLeave);
            this.UAC_btLoadPic.Click += new System.EventHandler(this.UAC_btLoadPic_Click);
            this.UAC_btLoadPic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UAC_btLoadPic_MouseDown);
            this.UAC_btLoadPic.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UAC_btLoadPic_MouseUp);
            // 
            // UAC_btDelete
            // 
            this.UAC_btDelete.BackColor = System.Drawing.Color.Transparent;
            this.UAC_btDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UAC_btDelete.BackgroundImage")));
            this.UAC_btDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.UAC_btDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UAC_btDelete.FlatAppearance.BorderSize = 0;
            this.UAC_btDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.UAC_btDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.UAC_btDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UAC_btDelete.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_btDelete.ForeColor = System.Drawing.Color.Firebrick;
            this.UAC_btDelete.Image = ((System.Drawing.Image)(resources.GetObject("UAC_btDelete.Image")));
            this.UAC_btDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UAC_btDelete.Location = new System.Drawing.Point(23, 242);
            this.UAC_btDelete.Name = "UAC_btDelete";
            this.UAC_btDelete.Size = new System.Drawing.Size(148, 37);
            this.UAC_btDelete.TabIndex = 13;
            this.UAC_btDelete.Text = "ลบผู้ใช้";
            this.UAC_btDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UAC_btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.UAC_btDelete.UseVisualStyleBackColor = false;
            this.UAC_btDelete.Click += new System.EventHandler(this.UAC_btDelete_Click);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label28.Location = new System.Drawing.Point(20, 101);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(57, 16);
            this.label28.TabIndex = 5;
            this.label28.Text = "รหัสผ่าน";
            // 
            // UAC_tbxPassword
            // 
            this.UAC_tbxPassword.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_tbxPassword.ForeColor = System.Drawing.Color.DarkOrange;
            this.UAC_tbxPassword.Location = new System.Drawing.Point(143, 98);
            this.UAC_tbxPassword.MaxLength = 16;
            this.UAC_tbxPassword.Name = "UAC_tbxPassword";
            this.UAC_tbxPassword.Size = new System.Drawing.Size(149, 23);
            this.UAC_tbxPassword.TabIndex = 6;
            this.UAC_tbxPassword.TextChanged += new System.EventHandler(this.UAC_tbxPassword_TextChanged);
            this.UAC_tbxPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UAC_tbxPassword_KeyDown);
            this.UAC_tbxPassword.Leave += new System.EventHandler(this.UAC_tbxPassword_Leave);
            this.UAC_tbxPassword.Enter += new System.EventHandler(this.UAC_tbxPassword_Enter);
            // 
            // UAC_btSave
            // 
            this.UAC_btSave.BackColor = System.Drawing.Color.Transparent;
            this.UAC_btSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("UAC_btSave.BackgroundImage")));
            this.UAC_btSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.UAC_btSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UAC_btSave.FlatAppearance.BorderSize = 0;
            this.UAC_btSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.UAC_btSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.UAC_btSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UAC_btSave.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_btSave.ForeColor = System.Drawing.Color.Black;
            this.UAC_btSave.Image = ((System.Drawing.Image)(resources.GetObject("UAC_btSave.Image")));
            this.UAC_btSave.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UAC_btSave.Location = new System.Drawing.Point(344, 242);
            this.UAC_btSave.Name = "UAC_btSave";
            this.UAC_btSave.Size = new System.Drawing.Size(148, 37);
            this.UAC_btSave.TabIndex = 14;
            this.UAC_btSave.Text = "บันทึกผู้ใช้ใหม่";
            this.UAC_btSave.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.UAC_btSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.UAC_btSave.UseVisualStyleBackColor = false;
            this.UAC_btSave.Click += new System.EventHandler(this.UAC_btSave_Click);
            // 
            // UAC_tbxTitle
            // 
            this.UAC_tbxTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_tbxTitle.Location = new System.Drawing.Point(143, 202);
            this.UAC_tbxTitle.MaxLength = 50;
            this.UAC_tbxTitle.Name = "UAC_tbxTitle";
            this.UAC_tbxTitle.Size = new System.Drawing.Size(149, 23);
            this.UAC_tbxTitle.TabIndex = 12;
            this.UAC_tbxTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UAC_tbxTitle_KeyDown);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label25.Location = new System.Drawing.Point(48, 205);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(52, 16);
            this.label25.TabIndex = 11;
            this.label25.Text = "ตำแหน่ง";
            // 
            // UAC_tbxLastName
            // 
            this.UAC_tbxLastName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_tbxLastName.Location = new System.Drawing.Point(143, 167);
            this.UAC_tbxLastName.MaxLength = 50;
            this.UAC_tbxLastName.Name = "UAC_tbxLastName";
            this.UAC_tbxLastName.Size = new System.Drawing.Size(150, 23);
            this.UAC_tbxLastName.TabIndex = 10;
            this.UAC_tbxLastName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UAC_tbxLastName_KeyDown);
            // 
            // UAC_tbxFirstName
            // 
            this.UAC_tbxFirstName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_tbxFirstName.Location = new System.Drawing.Point(143, 134);
            this.UAC_tbxFirstName.MaxLength = 50;
            this.UAC_tbxFirstName.Name = "UAC_tbxFirstName";
            this.UAC_tbxFirstName.Size = new System.Drawing.Size(150, 23);
            this.UAC_tbxFirstName.TabIndex = 8;
            this.UAC_tbxFirstName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UAC_tbxFirstName_KeyDown);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label23.Location = new System.Drawing.Point(48, 170);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(54, 16);
            this.label23.TabIndex = 9;
            this.label23.Text = "นามสกุล";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label24.Location = new System.Drawing.Point(48, 137);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(24, 16);
            this.label24.TabIndex = 7;
            this.label24.Text = "ชื่อ";
            // 
            // UAC_btNewUser
            // 
            this.UAC_btNewUser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.UAC_btNewUser.FlatAppearance.BorderSize = 0;
            this.UAC_btNewUser.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.UAC_btNewUser.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.UAC_btNewUser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UAC_btNewUser.Image = ((System.Drawing.Image)(resources.GetObject("UAC_btNewUser.Image")));
            this.UAC_btNewUser.Location = new System.Drawing.Point(298, 47);
            this.UAC_btNewUser.Name = "UAC_btNewUser";
            this.UAC_btNewUser.Size = new System.Drawing.Size(29, 29);
            this.UAC_btNewUser.TabIndex = 3;
            this.UAC_btNewUser.TabStop = false;
            this.toolTip1.SetToolTip(this.UAC_btNewUser, "สร้างรหัสลูกค้าใหม่");
            this.UAC_btNewUser.UseVisualStyleBackColor = true;
            this.UAC_btNewUser.MouseLeave += new System.EventHandler(this.UAC_btNewUser_MouseLeave);
            this.UAC_btNewUser.Click += new System.EventHandler(this.UAC_btNewUser_Click);
            this.UAC_btNewUser.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UAC_btNewUser_MouseDown);
            this.UAC_btNewUser.MouseHover += new System.EventHandler(this.UAC_btNewUser_MouseHover);
            this.UAC_btNewUser.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UAC_btNewUser_MouseUp);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label22.Location = new System.Drawing.Point(20, 52);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(117, 16);
            this.label22.TabIndex = 1;
            this.label22.Text = "ชื่อเข้าใช้โปรแกรม";
            // 
            // UAC_tbxUserId
            // 
            this.UAC_tbxUserId.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_tbxUserId.ForeColor = System.Drawing.Color.Blue;
            this.UAC_tbxUserId.Location = new System.Drawing.Point(143, 49);
            this.UAC_tbxUserId.MaxLength = 16;
            this.UAC_tbxUserId.Name = "UAC_tbxUserId";
            this.UAC_tbxUserId.Size = new System.Drawing.Size(149, 23);
            this.UAC_tbxUserId.TabIndex = 2;
            this.UAC_tbxUserId.TextChanged += new System.EventHandler(this.UAC_tbxUserId_TextChanged);
            this.UAC_tbxUserId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UAC_tbxUserId_KeyDown);
            this.UAC_tbxUserId.Leave += new System.EventHandler(this.UAC_tbxUserId_Leave);
            this.UAC_tbxUserId.Enter += new System.EventHandler(this.UAC_tbxUserId_Enter);
            // 
            // UAC_lbUserList
            // 
            this.UAC_lbUserList.BackColor = System.Drawing.Color.Transparent;
            this.UAC_lbUserList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UAC_lbUserList.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_lbUserList.ForeColor = System.Drawing.Color.White;
            this.UAC_lbUserList.Image = ((System.Drawing.Image)(resources.GetObject("UAC_lbUserList.Image")));
            this.UAC_lbUserList.Location = new System.Drawing.Point(15, 20);
            this.UAC_lbUserList.Name = "UAC_lbUserList";
            this.UAC_lbUserList.Size = new System.Drawing.Size(516, 25);
            this.UAC_lbUserList.TabIndex = 0;
            this.UAC_lbUserList.Text = "เลือกผู้ใช้";
            this.UAC_lbUserList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UAC_dgvUserList
            // 
            this.UAC_dgvUserList.AllowUserToAddRows = false;
            this.UAC_dgvUserList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.UAC_dgvUserList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.UAC_dgvUserList.Location = new System.Drawing.Point(15, 45);
            this.UAC_dgvUserList.Name = "UAC_dgvUserList";
            this.UAC_dgvUserList.RowTemplate.Height = 24;
            this.UAC_dgvUserList.Size = new System.Drawing.Size(516, 194);
            this.UAC_dgvUserList.TabIndex = 1;
            this.UAC_dgvUserList.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.UAC_dgvUserList_RowEnter);
            // 
            // tabPageDOC
            // 
            this.tabPageDOC.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPageDOC.Controls.Add(this.DOC_dgv_DocList);
            this.tabPageDOC.Controls.Add(this.DOC_panelDocComponent);
            this.tabPageDOC.Controls.Add(this.DOC_panelDocItemCode);
            this.tabPageDOC.Controls.Add(this.label21);
            this.tabPageDOC.Controls.Add(this.DOC_rtxRemark);
            this.tabPageDOC.Controls.Add(this.DOC_btSetDefault);
            this.tabPageDOC.Controls.Add(this.label5);
            this.tabPageDOC.Controls.Add(this.tbxRunningNoLength);
            this.tabPageDOC.Controls.Add(this.label4);
            this.tabPageDOC.Controls.Add(this.label3);
            this.tabPageDOC.Controls.Add(this.lbDocNoExample);
            this.tabPageDOC.Controls.Add(this.tbxDocDesc);
            this.tabPageDOC.Controls.Add(this.label1);
            this.tabPageDOC.Controls.Add(this.tbxDocCode);
            this.tabPageDOC.Controls.Add(this.label2);
            this.tabPageDOC.Controls.Add(this.DOC_btSave);
            this.tabPageDOC.Location = new System.Drawing.Point(4, 25);
            this.tabPageDOC.Name = "tabPageDOC";
            this.tabPageDOC.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDOC.Size = new System.Drawing.Size(1005, 618);
            this.tabPageDOC.TabIndex = 1;
            this.tabPageDOC.Text = "กำหนดเลขที่เอกสาร";
            // 
            // DOC_dgv_DocList
            // 
            this.DOC_dgv_DocList.AllowUserToAddRows = false;
            this.DOC_dgv_DocList.AllowUserToDeleteRows = false;
            this.DOC_dgv_DocList.AllowUserToOrderColumns = true;
            this.DOC_dgv_DocList.AllowUserToResizeColumns = false;
            this.DOC_dgv_DocList.AllowUserToResizeRows = false;
            this.DOC_dgv_DocList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DOC_dgv_DocList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.DOC_dgv_DocList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DOC_dgv_DocList.Location = new System.Drawing.Point(26, 23);
            this.DOC_dgv_DocList.MultiSelect = false;
            this.DOC_dgv_DocList.Name = "DOC_dgv_DocList";
            this.DOC_dgv_DocList.ReadOnly = true;
            this.DOC_dgv_DocList.RowHeadersVisible = false;
            this.DOC_dgv_DocList.RowTemplate.Height = 24;
            this.DOC_dgv_DocList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DOC_dgv_DocList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.DOC_dgv_DocList.Size = new System.Drawing.Size(463, 145);
            this.DOC_dgv_DocList.TabIndex = 0;
            this.DOC_dgv_DocList.SelectionChanged += new System.EventHandler(this.DOC_dgv_DocList_SelectionChanged);
            // 
            // DOC_panelDocComponent
            // 
            this.DOC_panelDocComponent.Controls.Add(this.cboPartType1);
            this.DOC_panelDocComponent.Controls.Add(this.cboPartType2);
            this.DOC_panelDocComponent.Controls.Add(this.cboPartType3);
            this.DOC_panelDocComponent.Controls.Add(this.cboPartType4);
            this.DOC_panelDocComponent.Controls.Add(this.cboPartType5);
            this.DOC_panelDocComponent.Controls.Add(this.tbxPartText8);
            this.DOC_panelDocComponent.Controls.Add(this.cboPartType6);
            this.DOC_panelDocComponent.Controls.Add(this.tbxPartText7);
            this.DOC_panelDocComponent.Controls.Add(this.cboPartType7);
            this.DOC_panelDocComponent.Controls.Add(this.tbxPartText6);
            this.DOC_panelDocComponent.Controls.Add(this.cboPartType8);
            this.DOC_panelDocComponent.Controls.Add(this.tbxPartText5);
            this.DOC_panelDocComponent.Controls.Add(this.label6);
            this.DOC_panelDocComponent.Controls.Add(this.tbxPartText4);
            this.DOC_panelDocComponent.Controls.Add(this.tbxPartText1);
            this.DOC_panelDocComponent.Controls.Add(this.tbxPartText3);
            this.DOC_panelDocComponent.Controls.Add(this.label7);
            this.DOC_panelDocComponent.Controls.Add(this.tbxPartText2);
            this.DOC_panelDocComponent.Location = new System.Drawing.Point(26, 287);
            this.DOC_panelDocComponent.Name = "DOC_panelDocComponent";
            this.DOC_panelDocComponent.Size = new System.Drawing.Size(957, 128);
            this.DOC_panelDocComponent.TabIndex = 10;
            // 
            // cboPartType1
            // 
            this.cboPartType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPartType1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cboPartType1.FormattingEnabled = true;
            this.cboPartType1.Items.AddRange(new object[] {
            "- (hyphen)",
            "ปี (2 หลัก)",
            "ปี (4 หลัก)",
            "เดือน",
            "วันที่",
            "ตัวเลขวิ่ง",
            "ตัวอักษร"});
            this.cboPartType1.Location = new System.Drawing.Point(28, 31);
            this.cboPartType1.Name = "cboPartType1";
            this.cboPartType1.Size = new System.Drawing.Size(84, 24);
            this.cboPartType1.TabIndex = 1;
            this.cboPartType1.SelectedIndexChanged += new System.EventHandler(this.cboPartType1_SelectedIndexChanged);
            // 
            // cboPartType2
            // 
            this.cboPartType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPartType2.FormattingEnabled = true;
            this.cboPartType2.Items.AddRange(new object[] {
            "- (hyphen)",
            "ปี (2 หลัก)",
            "ปี (4 หลัก)",
            "เดือน",
            "วันที่",
            "ตัวเลขวิ่ง",
            "ตัวอักษร",
            "<ว่าง>"});
            this.cboPartType2.Location = new System.Drawing.Point(144, 31);
            this.cboPartType2.Name = "cboPartType2";
            this.cboPartType2.Size = new System.Drawing.Size(84, 24);
            this.cboPartType2.TabIndex = 2;
            this.cboPartType2.SelectedIndexChanged += new System.EventHandler(this.cboPartType2_SelectedIndexChanged);
            // 
            // cboPartType3
            // 
            this.cboPartType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPartType3.FormattingEnabled = true;
            this.cboPartType3.Items.AddRange(new object[] {
            "- (hyphen)",
            "ปี (2 หลัก)",
            "ปี (4 หลัก)",
            "เดือน",
            "วันที่",
            "ตัวเลขวิ่ง",
            "ตัวอักษร",
            "<ว่าง>"});
            this.cboPartType3.Location = new System.Drawing.Point(263, 31);
            this.cboPartType3.Name = "cboPartType3";
            this.cboPartType3.Size = new System.Drawing.Size(84, 24);
            this.cboPartType3.TabIndex = 3;
            this.cboPartType3.SelectedIndexChanged += new System.EventHandler(this.cboPartType3_SelectedIndexChanged);
            // 
            // cboPartType4
            // 
            this.cboPartType4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPartType4.FormattingEnabled = true;
            this.cboPartType4.Items.AddRange(new object[] {
            "- (hyphen)",
            "ปี (2 หลัก)",
            "ปี (4 หลัก)",
            "เดือน",
            "วันที่",
            "ตัวเลขวิ่ง",
            "ตัวอักษร",
            "<ว่าง>"});
            this.cboPartType4.Location = new System.Drawing.Point(379, 31);
            this.cboPartType4.Name = "cboPartType4";
            this.cboPartType4.Size = new System.Drawing.Size(84, 24);
            this.cboPartType4.TabIndex = 4;
            this.cboPartType4.SelectedIndexChanged += new System.EventHandler(this.cboPartType4_SelectedIndexChanged);
            // 
            // cboPartType5
            // 
            this.cboPartType5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPartType5.FormattingEnabled = true;
            this.cboPartType5.Items.AddRange(new object[] {
            "- (hyphen)",
            "ปี (2 หลัก)",
            "ปี (4 หลัก)",
            "เดือน",
            "วันที่",
            "ตัวเลขวิ่ง",
            "ตัวอักษร",
            "<ว่าง>"});
            this.cboPartType5.Location = new System.Drawing.Point(499, 31);
            this.cboPartType5.Name = "cboPartType5";
            this.cboPartType5.Size = new System.Drawing.Size(84, 24);
            this.cboPartType5.TabIndex = 5;
            this.cboPartType5.SelectedIndexChanged += new System.EventHandler(this.cboPartType5_SelectedIndexChanged);
            // 
            // tbxPartText8
            // 
            this.tbxPartText8.Enabled = false;
            this.tbxPartText8.Location = new System.Drawing.Point(847, 89);
            this.tbxPartText8.MaxLength = 10;
            this.tbxPartText8.Name = "tbxPartText8";
            this.tbxPartText8.Size = new System.Drawing.Size(84, 23);
            this.tbxPartText8.TabIndex = 17;
            this.tbxPartText8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxPartText8.TextChanged += new System.EventHandler(this.cboPartType8_SelectedIndexChanged);
            // 
            // cboPartType6
            // 
            this.cboPartType6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPartType6.FormattingEnabled = true;
            this.cboPartType6.Items.AddRange(new object[] {
            "- (hyphen)",
            "ปี (2 หลัก)",
            "ปี (4 หลัก)",
            "เดือน",
            "วันที่",
            "ตัวเลขวิ่ง",
            "ตัวอักษร",
            "<ว่าง>"});
            this.cboPartType6.Location = new System.Drawing.Point(616, 31);
            this.cboPartType6.Name = "cboPartType6";
            this.cboPartType6.Size = new System.Drawing.Size(84, 24);
            this.cboPartType6.TabIndex = 6;
            this.cboPartType6.SelectedIndexChanged += new System.EventHandler(this.cboPartType6_SelectedIndexChanged);
            // 
            // tbxPartText7
            // 
            this.tbxPartText7.Enabled = false;
            this.tbxPartText7.Location = new System.Drawing.Point(731, 89);
            this.tbxPartText7.MaxLength = 10;
            this.tbxPartText7.Name = "tbxPartText7";
            this.tbxPartText7.Size = new System.Drawing.Size(84, 23);
            this.tbxPartText7.TabIndex = 16;
            this.tbxPartText7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxPartText7.TextChanged += new System.EventHandler(this.tbxPartText7_TextChanged);
            // 
            // cboPartType7
            // 
            this.cboPartType7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPartType7.FormattingEnabled = true;
            this.cboPartType7.Items.AddRange(new object[] {
            "- (hyphen)",
            "ปี (2 หลัก)",
            "ปี (4 หลัก)",
            "เดือน",
            "วันที่",
            "ตัวเลขวิ่ง",
            "ตัวอักษร",
            "<ว่าง>"});
            this.cboPartType7.Location = new System.Drawing.Point(731, 31);
            this.cboPartType7.Name = "cboPartType7";
            this.cboPartType7.Size = new System.Drawing.Size(84, 24);
            this.cboPartType7.TabIndex = 7;
            this.cboPartType7.SelectedIndexChanged += new System.EventHandler(this.cboPartType7_SelectedIndexChanged);
            // 
            // tbxPartText6
            // 
            this.tbxPartText6.Enabled = false;
            this.tbxPartText6.Location = new System.Drawing.Point(616, 89);
            this.tbxPartText6.MaxLength = 10;
            this.tbxPartText6.Name = "tbxPartText6";
            this.tbxPartText6.Size = new System.Drawing.Size(84, 23);
            this.tbxPartText6.TabIndex = 15;
            this.tbxPartText6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxPartText6.TextChanged += new System.EventHandler(this.tbxPartText6_TextChanged);
            // 
            // cboPartType8
            // 
            this.cboPartType8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPartType8.FormattingEnabled = true;
            this.cboPartType8.Items.AddRange(new object[] {
            "- (hyphen)",
            "ปี (2 หลัก)",
            "ปี (4 หลัก)",
            "เดือน",
            "วันที่",
            "ตัวเลขวิ่ง",
            "ตัวอักษร",
            "<ว่าง>"});
            this.cboPartType8.Location = new System.Drawing.Point(847, 31);
            this.cboPartType8.Name = "cboPartType8";
            this.cboPartType8.Size = new System.Drawing.Size(84, 24);
            this.cboPartType8.TabIndex = 8;
            this.cboPartType8.SelectedIndexChanged += new System.EventHandler(this.cboPartType8_SelectedIndexChanged);
            // 
            // tbxPartText5
            // 
            this.tbxPartText5.Enabled = false;
            this.tbxPartText5.Location = new System.Drawing.Point(499, 89);
            this.tbxPartText5.MaxLength = 10;
            this.tbxPartText5.Name = "tbxPartText5";
            this.tbxPartText5.Size = new System.Drawing.Size(84, 23);
            this.tbxPartText5.TabIndex = 14;
            this.tbxPartText5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxPartText5.TextChanged += new System.EventHandler(this.tbxPartText5_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.ForeColor = System.Drawing.Color.MediumBlue;
            this.label6.Location = new System.Drawing.Point(23, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(220, 17);
            this.label6.TabIndex = 0;
            this.label6.Text = "กำหนดองค์ประกอบของเลขที่เอกสาร";
            // 
            // tbxPartText4
            // 
            this.tbxPartText4.Enabled = false;
            this.tbxPartText4.Location = new System.Drawing.Point(379, 89);
            this.tbxPartText4.MaxLength = 10;
            this.tbxPartText4.Name = "tbxPartText4";
            this.tbxPartText4.Size = new System.Drawing.Size(84, 23);
            this.tbxPartText4.TabIndex = 13;
            this.tbxPartText4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxPartText4.TextChanged += new System.EventHandler(this.tbxPartText4_TextChanged);
            // 
            // tbxPartText1
            // 
            this.tbxPartText1.Enabled = false;
            this.tbxPartText1.Location = new System.Drawing.Point(28, 89);
            this.tbxPartText1.MaxLength = 10;
            this.tbxPartText1.Name = "tbxPartText1";
            this.tbxPartText1.Size = new System.Drawing.Size(84, 23);
            this.tbxPartText1.TabIndex = 10;
            this.tbxPartText1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxPartText1.TextChanged += new System.EventHandler(this.tbxPartText1_TextChanged);
            // 
            // tbxPartText3
            // 
            this.tbxPartText3.Enabled = false;
            this.tbxPartText3.Location = new System.Drawing.Point(263, 89);
            this.tbxPartText3.MaxLength = 10;
            this.tbxPartText3.Name = "tbxPartText3";
            this.tbxPartText3.Size = new System.Drawing.Size(84, 23);
            this.tbxPartText3.TabIndex = 12;
            this.tbxPartText3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxPartText3.TextChanged += new System.EventHandler(this.tbxPartText3_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.Color.MediumBlue;
            this.label7.Location = new System.Drawing.Point(25, 69);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(98, 17);
            this.label7.TabIndex = 9;
            this.label7.Text = "กำหนดตัวอักษร";
            // 
            // tbxPartText2
            // 
            this.tbxPartText2.Enabled = false;
            this.tbxPartText2.Location = new System.Drawing.Point(144, 89);
            this.tbxPartText2.MaxLength = 10;
            this.tbxPartText2.Name = "tbxPartText2";
            this.tbxPartText2.Size = new System.Drawing.Size(84, 23);
            this.tbxPartText2.TabIndex = 11;
            this.tbxPartText2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxPartText2.TextChanged += new System.EventHandler(this.tbxPartText2_TextChanged);
            // 
            // DOC_panelDocItemCode
            // 
            this.DOC_panelDocItemCode.Controls.Add(this.DOC_gbxItemCodeType);
            this.DOC_panelDocItemCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DOC_panelDocItemCode.Location = new System.Drawing.Point(26, 287);
            this.DOC_panelDocItemCode.Name = "DOC_panelDocItemCode";
            this.DOC_panelDocItemCode.Size = new System.Drawing.Size(957, 128);
            this.DOC_panelDocItemCode.TabIndex = 10;
            // 
            // DOC_gbxItemCodeType
            // 
            this.DOC_gbxItemCodeType.Controls.Add(this.DOC_radType3);
            this.DOC_gbxItemCodeType.Controls.Add(this.DOC_radType2);
            this.DOC_gbxItemCodeType.Controls.Add(this.DOC_radType1);
            this.DOC_gbxItemCodeType.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DOC_gbxItemCodeType.ForeColor = System.Drawing.Color.RoyalBlue;
            this.DOC_gbxItemCodeType.Location = new System.Drawing.Point(14, 8);
            this.DOC_gbxItemCodeType.Name = "DOC_gbxItemCodeType";
            this.DOC_gbxItemCodeType.Size = new System.Drawing.Size(931, 112);
            this.DOC_gbxItemCodeType.TabIndex = 0;
            this.DOC_gbxItemCodeType.TabStop = false;
            this.DOC_gbxItemCodeType.Text = "เลือกกำหนดรูปแบบการตั้งรหัสสินค้า";
            // 
            // DOC_radType3
            // 
            this.DOC_radType3.AutoSize = true;
            this.DOC_radType3.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DOC_radType3.ForeColor = System.Drawing.Color.Navy;
            this.DOC_radType3.Location = new System.Drawing.Point(40, 77);
            this.DOC_radType3.Name = "DOC_radType3";
            this.DOC_radType3.Size = new System.Drawing.Size(249, 22);
            this.DOC_radType3.TabIndex = 2;
            this.DOC_radType3.Text = "นำหน้าด้วยอักษรแยกตามหมวดสินค้า";
            this.DOC_radType3.UseVisualStyleBackColor = true;
            this.DOC_radType3.CheckedChanged += new System.EventHandler(this.DOC_radType3_CheckedChanged);
            // 
            // DOC_radType2
            // 
            this.DOC_radType2.AutoSize = true;
            this.DOC_radType2.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DOC_radType2.ForeColor = System.Drawing.Color.Navy;
            this.DOC_radType2.Location = new System.Drawing.Point(40, 52);
            this.DOC_radType2.Name = "DOC_radType2";
            this.DOC_radType2.Size = new System.Drawing.Size(134, 22);
            this.DOC_radType2.TabIndex = 1;
            this.DOC_radType2.Text = "เป็นตัวเลขทั้งหมด";
            this.DOC_radType2.UseVisualStyleBackColor = true;
            this.DOC_radType2.CheckedChanged += new System.EventHandler(this.DOC_radType2_CheckedChanged);
            // 
            // DOC_radType1
            // 
            this.DOC_radType1.AutoSize = true;
            this.DOC_radType1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DOC_radType1.ForeColor = System.Drawing.Color.Navy;
            this.DOC_radType1.Location = new System.Drawing.Point(40, 26);
            this.DOC_radType1.Name = "DOC_radType1";
            this.DOC_radType1.Size = new System.Drawing.Size(382, 22);
            this.DOC_radType1.TabIndex = 0;
            this.DOC_radType1.Text = "นำหน้าด้วยอักษรตัวแรกของชื่อการค้า และตามด้วยตัวเลขวิ่ง";
            this.DOC_radType1.UseVisualStyleBackColor = true;
            this.DOC_radType1.CheckedChanged += new System.EventHandler(this.DOC_radType1_CheckedChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.label21.Location = new System.Drawing.Point(28, 427);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(68, 17);
            this.label21.TabIndex = 10;
            this.label21.Text = "หมายเหตุ";
            // 
            // DOC_rtxRemark
            // 
            this.DOC_rtxRemark.BackColor = System.Drawing.Color.Black;
            this.DOC_rtxRemark.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DOC_rtxRemark.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.DOC_rtxRemark.Location = new System.Drawing.Point(26, 447);
            this.DOC_rtxRemark.Name = "DOC_rtxRemark";
            this.DOC_rtxRemark.ReadOnly = true;
            this.DOC_rtxRemark.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.DOC_rtxRemark.Size = new System.Drawing.Size(801, 153);
            this.DOC_rtxRemark.TabIndex = 11;
            this.DOC_rtxRemark.Text = "";
            // 
            // DOC_btSetDefault
            // 
            this.DOC_btSetDefault.BackColor = System.Drawing.Color.Transparent;
            this.DOC_btSetDefault.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DOC_btSetDefault.FlatAppearance.BorderSize = 0;
            this.DOC_btSetDefault.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.DOC_btSetDefault.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.DOC_btSetDefault.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DOC_btSetDefault.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DOC_btSetDefault.Image = ((System.Drawing.Image)(resources.GetObject("DOC_btSetDefault.Image")));
            this.DOC_btSetDefault.Location = new System.Drawing.Point(839, 526);
            this.DOC_btSetDefault.Name = "DOC_btSetDefault";
            this.DOC_btSetDefault.Size = new System.Drawing.Size(69, 74);
            this.DOC_btSetDefault.TabIndex = 12;
            this.toolTip1.SetToolTip(this.DOC_btSetDefault, "ตั้งตามค่าเริ่มต้น");
            this.DOC_btSetDefault.UseVisualStyleBackColor = false;
            this.DOC_btSetDefault.MouseLeave += new System.EventHandler(this.DOC_btSetDefault_MouseLeave);
            this.DOC_btSetDefault.Click += new System.EventHandler(this.DOC_btSetDefault_Click);
            this.DOC_btSetDefault.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DOC_btSetDefault_MouseDown);
            this.DOC_btSetDefault.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DOC_btSetDefault_MouseUp);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label5.ForeColor = System.Drawing.Color.Purple;
            this.label5.Location = new System.Drawing.Point(761, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(34, 17);
            this.label5.TabIndex = 7;
            this.label5.Text = "หลัก";
            // 
            // tbxRunningNoLength
            // 
            this.tbxRunningNoLength.BackColor = System.Drawing.Color.Purple;
            this.tbxRunningNoLength.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbxRunningNoLength.ForeColor = System.Drawing.Color.Yellow;
            this.tbxRunningNoLength.Location = new System.Drawing.Point(682, 120);
            this.tbxRunningNoLength.MaxLength = 5;
            this.tbxRunningNoLength.Name = "tbxRunningNoLength";
            this.tbxRunningNoLength.Size = new System.Drawing.Size(65, 26);
            this.tbxRunningNoLength.TabIndex = 6;
            this.tbxRunningNoLength.Text = "5";
            this.tbxRunningNoLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbxRunningNoLength.TextChanged += new System.EventHandler(this.tbxRunningNoLength_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.Color.Purple;
            this.label4.Location = new System.Drawing.Point(510, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(151, 17);
            this.label4.TabIndex = 5;
            this.label4.Text = "จำนวนหลักของตัวเลขวิ่ง";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            this.label3.Location = new System.Drawing.Point(28, 189);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(149, 18);
            this.label3.TabIndex = 8;
            this.label3.Text = "ตัวอย่างเลขที่เอกสาร";
            // 
            // lbDocNoExample
            // 
            this.lbDocNoExample.BackColor = System.Drawing.Color.LemonChiffon;
            this.lbDocNoExample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbDocNoExample.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbDocNoExample.ForeColor = System.Drawing.Color.LightSlateGray;
            this.lbDocNoExample.Location = new System.Drawing.Point(26, 210);
            this.lbDocNoExample.Name = "lbDocNoExample";
            this.lbDocNoExample.Size = new System.Drawing.Size(957, 61);
            this.lbDocNoExample.TabIndex = 9;
            this.lbDocNoExample.Text = "  ";
            this.lbDocNoExample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbxDocDesc
            // 
            this.tbxDocDesc.BackColor = System.Drawing.Color.Lavender;
            this.tbxDocDesc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbxDocDesc.Location = new System.Drawing.Point(682, 78);
            this.tbxDocDesc.Name = "tbxDocDesc";
            this.tbxDocDesc.ReadOnly = true;
            this.tbxDocDesc.Size = new System.Drawing.Size(301, 23);
            this.tbxDocDesc.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.MediumBlue;
            this.label1.Location = new System.Drawing.Point(510, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 17);
            this.label1.TabIndex = 1;
            this.label1.Text = "รหัสเอกสาร";
            // 
            // tbxDocCode
            // 
            this.tbxDocCode.BackColor = System.Drawing.Color.Lavender;
            this.tbxDocCode.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbxDocCode.Location = new System.Drawing.Point(682, 37);
            this.tbxDocCode.Name = "tbxDocCode";
            this.tbxDocCode.ReadOnly = true;
            this.tbxDocCode.Size = new System.Drawing.Size(159, 26);
            this.tbxDocCode.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.MediumBlue;
            this.label2.Location = new System.Drawing.Point(510, 81);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 17);
            this.label2.TabIndex = 3;
            this.label2.Text = "ชื่อเอกสาร";
            // 
            // DOC_btSave
            // 
            this.DOC_btSave.BackColor = System.Drawing.Color.Transparent;
            this.DOC_btSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DOC_btSave.FlatAppearance.BorderSize = 0;
            this.DOC_btSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.DOC_btSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.DOC_btSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.DOC_btSave.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DOC_btSave.ForeColor = System.Drawing.Color.Blue;
            this.DOC_btSave.Image = ((System.Drawing.Image)(resources.GetObject("DOC_btSave.Image")));
            this.DOC_btSave.Location = new System.Drawing.Point(914, 526);
            this.DOC_btSave.Name = "DOC_btSave";
            this.DOC_btSave.Size = new System.Drawing.Size(69, 74);
            this.DOC_btSave.TabIndex = 13;
            this.DOC_btSave.UseVisualStyleBackColor = false;
            this.DOC_btSave.MouseLeave += new System.EventHandler(this.DOC_btSave_MouseLeave);
            this.DOC_btSave.Click += new System.EventHandler(this.DOC_btSave_Click);
            this.DOC_btSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DOC_btSave_MouseDown);
            this.DOC_btSave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DOC_btSave_MouseUp);
            // 
            // tabPageDEV
            // 
            this.tabPageDEV.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPageDEV.Controls.Add(this.DEV_lbReceiptPrinterChanged);
            this.tabPageDEV.Controls.Add(this.DEV_gbxDrawerSetting);
            this.tabPageDEV.Controls.Add(this.DEV_gbxPrinterSetting);
            this.tabPageDEV.ForeColor = System.Drawing.Color.Blue;
            this.tabPageDEV.Location = new System.Drawing.Point(4, 25);
            this.tabPageDEV.Name = "tabPageDEV";
            this.tabPageDEV.Size = new System.Drawing.Size(1005, 618);
            this.tabPageDEV.TabIndex = 3;
            this.tabPageDEV.Text = "การเชื่อมต่ออุปกรณ์";
            // 
            // DEV_lbReceiptPrinterChanged
            // 
            this.DEV_lbReceiptPrinterChanged.BackColor = System.Drawing.Color.Yellow;
            this.DEV_lbReceiptPrinterChanged.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DEV_lbReceiptPrinterChanged.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DEV_lbReceiptPrinterChanged.ForeColor = System.Drawing.Color.Red;
            this.DEV_lbReceiptPrinterChanged.Location = new System.Drawing.Point(782, 9);
            this.DEV_lbReceiptPrinterChanged.Name = "DEV_lbReceiptPrinterChanged";
            this.DEV_lbReceiptPrinterChanged.Size = new System.Drawing.Size(217, 19);
            this.DEV_lbReceiptPrinterChanged.TabIndex = 2;
            this.DEV_lbReceiptPrinterChanged.Text = "...กำลังประมวลผลข้อมูลเครื่องพิมพ์";
            this.DEV_lbReceiptPrinterChanged.Visible = false;
            // 
            // DEV_gbxDrawerSetting
            // 
            this.DEV_gbxDrawerSetting.Controls.Add(this.pictureBox3);
            this.DEV_gbxDrawerSetting.Controls.Add(this.pictureBox2);
            this.DEV_gbxDrawerSetting.Controls.Add(this.pictureBox1);
            this.DEV_gbxDrawerSetting.Controls.Add(this.DEV_gbxDrawerRJ11Setting);
            this.DEV_gbxDrawerSetting.Controls.Add(this.DEV_btTestReceiptPrinter);
            this.DEV_gbxDrawerSetting.Controls.Add(this.DEV_radDrawerNotSet);
            this.DEV_gbxDrawerSetting.Controls.Add(this.DEV_btTestOpenDrawerRJ11);
            this.DEV_gbxDrawerSetting.Controls.Add(this.DEV_btTestOpenDrawerSerial);
            this.DEV_gbxDrawerSetting.Controls.Add(this.DEV_radDrawerRJ11);
            this.DEV_gbxDrawerSetting.Controls.Add(this.DEV_radDrawerSerial);
            this.DEV_gbxDrawerSetting.Controls.Add(this.DEV_cboSerialPortList);
            this.DEV_gbxDrawerSetting.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DEV_gbxDrawerSetting.ForeColor = System.Drawing.Color.DimGray;
            this.DEV_gbxDrawerSetting.Location = new System.Drawing.Point(31, 271);
            this.DEV_gbxDrawerSetting.Name = "DEV_gbxDrawerSetting";
            this.DEV_gbxDrawerSetting.Size = new System.Drawing.Size(945, 320);
            this.DEV_gbxDrawerSetting.TabIndex = 1;
            this.DEV_gbxDrawerSetting.TabStop = false;
            this.DEV_gbxDrawerSetting.Text = "กำหนดพอร์ตเชื่อมต่อลิ้นชักเก็บเงิน";
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(754, 208);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(40, 32);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 13;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(577, 135);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(40, 32);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(577, 83);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 11;
            this.pictureBox1.TabStop = false;
            // 
            // DEV_gbxDrawerRJ11Setting
            // 
            this.DEV_gbxDrawerRJ11Setting.Controls.Add(this.DEV_nudChrCode5);
            this.DEV_gbxDrawerRJ11Setting.Controls.Add(this.DEV_nudChrCode4);
            this.DEV_gbxDrawerRJ11Setting.Controls.Add(this.DEV_nudChrCode3);
            this.DEV_gbxDrawerRJ11Setting.Controls.Add(this.DEV_nudChrCode2);
            this.DEV_gbxDrawerRJ11Setting.Controls.Add(this.DEV_nudChrCode1);
            this.DEV_gbxDrawerRJ11Setting.Controls.Add(this.DEV_radCashDrawerSetType2);
            this.DEV_gbxDrawerRJ11Setting.Controls.Add(this.DEV_radCashDrawerSetType1);
            this.DEV_gbxDrawerRJ11Setting.Controls.Add(this.DEV_cboReceiptPrinterModelList);
            this.DEV_gbxDrawerRJ11Setting.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DEV_gbxDrawerRJ11Setting.Location = new System.Drawing.Point(114, 179);
            this.DEV_gbxDrawerRJ11Setting.Name = "DEV_gbxDrawerRJ11Setting";
            this.DEV_gbxDrawerRJ11Setting.Size = new System.Drawing.Size(657, 120);
            this.DEV_gbxDrawerRJ11Setting.TabIndex = 6;
            this.DEV_gbxDrawerRJ11Setting.TabStop = false;
            this.DEV_gbxDrawerRJ11Setting.Text = "ตั้งค่าเปิดลิ้นชักเก็บเงินผ่านเครื่องพิมพ์ใบเสร็จฯ";
            // 
            // DEV_nudChrCode5
            // 
            this.DEV_nudChrCode5.ForeColor = System.Drawing.Color.Green;
            this.DEV_nudChrCode5.Location = new System.Drawing.Point(518, 73);
            this.DEV_nudChrCode5.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.DEV_nudChrCode5.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.DEV_nudChrCode5.Name = "DEV_nudChrCode5";
            this.DEV_nudChrCode5.Size = new System.Drawing.Size(46, 23);
            this.DEV_nudChrCode5.TabIndex = 7;
            this.DEV_nudChrCode5.Value = new decimal(new int[] {
            250,
            0,
            0,
            0});
            this.DEV_nudChrCode5.ValueChanged += new System.EventHandler(this.DEV_nudChrCode5_ValueChanged);
            // 
            // DEV_nudChrCode4
            // 
            this.DEV_nudChrCode4.ForeColor = System.Drawing.Color.Green;
            this.DEV_nudChrCode4.Location = new System.Drawing.Point(456, 73);
            this.DEV_nudChrCode4.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.DEV_nudChrCode4.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.DEV_nudChrCode4.Name = "DEV_nudChrCode4";
            this.DEV_nudChrCode4.Size = new System.Drawing.Size(46, 23);
            this.DEV_nudChrCode4.TabIndex = 6;
            this.DEV_nudChrCode4.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.DEV_nudChrCode4.ValueChanged += new System.EventHandler(this.DEV_nudChrCode4_ValueChanged);
            // 
            // DEV_nudChrCode3
            // 
            this.DEV_nudChrCode3.ForeColor = System.Drawing.Color.Green;
            this.DEV_nudChrCode3.Location = new System.Drawing.Point(393, 73);
            this.DEV_nudChrCode3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.DEV_nudChrCode3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.DEV_nudChrCode3.Name = "DEV_nudChrCode3";
            this.DEV_nudChrCode3.Size = new System.Drawing.Size(46, 23);
            this.DEV_nudChrCode3.TabIndex = 5;
            this.DEV_nudChrCode3.ValueChanged += new System.EventHandler(this.DEV_nudChrCode3_ValueChanged);
            // 
            // DEV_nudChrCode2
            // 
            this.DEV_nudChrCode2.ForeColor = System.Drawing.Color.Green;
            this.DEV_nudChrCode2.Location = new System.Drawing.Point(330, 73);
            this.DEV_nudChrCode2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.DEV_nudChrCode2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.DEV_nudChrCode2.Name = "DEV_nudChrCode2";
            this.DEV_nudChrCode2.Size = new System.Drawing.Size(46, 23);
            this.DEV_nudChrCode2.TabIndex = 4;
            this.DEV_nudChrCode2.Value = new decimal(new int[] {
            112,
            0,
            0,
            0});
            this.DEV_nudChrCode2.ValueChanged += new System.EventHandler(this.DEV_nudChrCode2_ValueChanged);
            // 
            // DEV_nudChrCode1
            // 
            this.DEV_nudChrCode1.ForeColor = System.Drawing.Color.Green;
            this.DEV_nudChrCode1.Location = new System.Drawing.Point(269, 73);
            this.DEV_nudChrCode1.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.DEV_nudChrCode1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.DEV_nudChrCode1.Name = "DEV_nudChrCode1";
            this.DEV_nudChrCode1.Size = new System.Drawing.Size(46, 23);
            this.DEV_nudChrCode1.TabIndex = 3;
            this.DEV_nudChrCode1.Value = new decimal(new int[] {
            27,
            0,
            0,
            0});
            this.DEV_nudChrCode1.ValueChanged += new System.EventHandler(this.DEV_nudChrCode1_ValueChanged);
            // 
            // DEV_radCashDrawerSetType2
            // 
            this.DEV_radCashDrawerSetType2.AutoSize = true;
            this.DEV_radCashDrawerSetType2.Location = new System.Drawing.Point(39, 73);
            this.DEV_radCashDrawerSetType2.Name = "DEV_radCashDrawerSetType2";
            this.DEV_radCashDrawerSetType2.Size = new System.Drawing.Size(170, 20);
            this.DEV_radCashDrawerSetType2.TabIndex = 2;
            this.DEV_radCashDrawerSetType2.Text = "ตั้งรหัสเปิดลิ้นชักด้วยตนเอง";
            this.DEV_radCashDrawerSetType2.UseVisualStyleBackColor = true;
            this.DEV_radCashDrawerSetType2.CheckedChanged += new System.EventHandler(this.DEV_radCashDrawerSetType2_CheckedChanged);
            // 
            // DEV_radCashDrawerSetType1
            // 
            this.DEV_radCashDrawerSetType1.AutoSize = true;
            this.DEV_radCashDrawerSetType1.Checked = true;
            this.DEV_radCashDrawerSetType1.Location = new System.Drawing.Point(39, 36);
            this.DEV_radCashDrawerSetType1.Name = "DEV_radCashDrawerSetType1";
            this.DEV_radCashDrawerSetType1.Size = new System.Drawing.Size(209, 20);
            this.DEV_radCashDrawerSetType1.TabIndex = 0;
            this.DEV_radCashDrawerSetType1.TabStop = true;
            this.DEV_radCashDrawerSetType1.Text = "เลือกรุ่นเครื่องพิมพ์ใบเสร็จอย่างย่อ";
            this.DEV_radCashDrawerSetType1.UseVisualStyleBackColor = true;
            this.DEV_radCashDrawerSetType1.CheckedChanged += new System.EventHandler(this.DEV_radCashDrawerSetType1_CheckedChanged);
            // 
            // DEV_cboReceiptPrinterModelList
            // 
            this.DEV_cboReceiptPrinterModelList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DEV_cboReceiptPrinterModelList.FormattingEnabled = true;
            this.DEV_cboReceiptPrinterModelList.Location = new System.Drawing.Point(269, 34);
            this.DEV_cboReceiptPrinterModelList.Name = "DEV_cboReceiptPrinterModelList";
            this.DEV_cboReceiptPrinterModelList.Size = new System.Drawing.Size(350, 24);
            this.DEV_cboReceiptPrinterModelList.TabIndex = 1;
            this.DEV_cboReceiptPrinterModelList.SelectedIndexChanged += new System.EventHandler(this.DEV_cboReceiptPrinterModelList_SelectedIndexChanged);
            // 
            // DEV_btTestReceiptPrinter
            // 
            this.DEV_btTestReceiptPrinter.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DEV_btTestReceiptPrinter.ForeColor = System.Drawing.Color.Blue;
            this.DEV_btTestReceiptPrinter.Location = new System.Drawing.Point(651, 137);
            this.DEV_btTestReceiptPrinter.Name = "DEV_btTestReceiptPrinter";
            this.DEV_btTestReceiptPrinter.Size = new System.Drawing.Size(120, 25);
            this.DEV_btTestReceiptPrinter.TabIndex = 5;
            this.DEV_btTestReceiptPrinter.Text = "ทดสอบเครื่องพิมพ์";
            this.DEV_btTestReceiptPrinter.UseVisualStyleBackColor = true;
            this.DEV_btTestReceiptPrinter.Click += new System.EventHandler(this.DEV_btTestReceiptPrinter_Click);
            // 
            // DEV_radDrawerNotSet
            // 
            this.DEV_radDrawerNotSet.AutoSize = true;
            this.DEV_radDrawerNotSet.Checked = true;
            this.DEV_radDrawerNotSet.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DEV_radDrawerNotSet.ForeColor = System.Drawing.Color.Chocolate;
            this.DEV_radDrawerNotSet.Location = new System.Drawing.Point(74, 38);
        }
    }
}
