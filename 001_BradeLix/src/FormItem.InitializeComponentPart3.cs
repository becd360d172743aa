namespace BradeLix
{
    public partial class FormItem
    {
        void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BradeLix.FormItem));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.MED_imbGotoGenericName.Margin = new System.Windows.Forms.Padding(0);
            this.MED_imbGotoGenericName.Name = "MED_imbGotoGenericName";
            this.MED_imbGotoGenericName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.MED_imbGotoGenericName.Size = new System.Drawing.Size(43, 22);
            this.MED_imbGotoGenericName.TabIndex = 19;
            this.MED_imbGotoGenericName.Visible = false;
            this.MED_imbGotoGenericName.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.MED_imbGotoGenericName_ImageButtonMouseClick);
            this.MED_imbGotoGenericName.Enter += new System.EventHandler(this.MED_imbGotoGenericName_Enter);
            // 
            // MED_mccLocation
            // 
            this.MED_mccLocation.BackColor = System.Drawing.Color.White;
            this.MED_mccLocation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_mccLocation.ForeColor = System.Drawing.Color.MediumBlue;
            this.MED_mccLocation.Location = new System.Drawing.Point(593, 411);
            this.MED_mccLocation.Name = "MED_mccLocation";
            this.MED_mccLocation.Size = new System.Drawing.Size(146, 23);
            this.MED_mccLocation.TabIndex = 39;
            this.MED_mccLocation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MED_mccLocation.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MED_mccLocation_KeyDown);
            this.MED_mccLocation.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MED_mccLocation_KeyPress);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(433, 414);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(61, 16);
            this.label38.TabIndex = 38;
            this.label38.Text = "ที่เก็บหลัก";
            // 
            // MED_lbUnitCount
            // 
            this.MED_lbUnitCount.AutoSize = true;
            this.MED_lbUnitCount.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_lbUnitCount.ForeColor = System.Drawing.Color.RoyalBlue;
            this.MED_lbUnitCount.Location = new System.Drawing.Point(690, 496);
            this.MED_lbUnitCount.Name = "MED_lbUnitCount";
            this.MED_lbUnitCount.Size = new System.Drawing.Size(0, 14);
            this.MED_lbUnitCount.TabIndex = 47;
            // 
            // MED_imbSave
            // 
            this.MED_imbSave.AutoSize = true;
            this.MED_imbSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MED_imbSave.BackColor = System.Drawing.Color.Transparent;
            this.MED_imbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MED_imbSave.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_save01;
            this.MED_imbSave.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_save01_;
            this.MED_imbSave.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_save01;
            this.MED_imbSave.Location = new System.Drawing.Point(425, 525);
            this.MED_imbSave.Margin = new System.Windows.Forms.Padding(0);
            this.MED_imbSave.Name = "MED_imbSave";
            this.MED_imbSave.Size = new System.Drawing.Size(74, 74);
            this.MED_imbSave.TabIndex = 46;
            this.MED_imbSave.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.MED_imbSave_ImageButtonMouseClick);
            // 
            // MED_cbxGenericNameTitleCase
            // 
            this.MED_cbxGenericNameTitleCase.AutoSize = true;
            this.MED_cbxGenericNameTitleCase.Checked = true;
            this.MED_cbxGenericNameTitleCase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MED_cbxGenericNameTitleCase.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_cbxGenericNameTitleCase.ForeColor = System.Drawing.Color.Navy;
            this.MED_cbxGenericNameTitleCase.Location = new System.Drawing.Point(593, 106);
            this.MED_cbxGenericNameTitleCase.Name = "MED_cbxGenericNameTitleCase";
            this.MED_cbxGenericNameTitleCase.Size = new System.Drawing.Size(102, 18);
            this.MED_cbxGenericNameTitleCase.TabIndex = 15;
            this.MED_cbxGenericNameTitleCase.Text = "Use Title case";
            this.toolTip1.SetToolTip(this.MED_cbxGenericNameTitleCase, "ให้ทุกคำขึ้นต้นด้วยอักษรพิมพ์ใหญ่");
            this.MED_cbxGenericNameTitleCase.UseVisualStyleBackColor = true;
            this.MED_cbxGenericNameTitleCase.CheckedChanged += new System.EventHandler(this.MED_cbxGenericNameTitleCase_CheckedChanged);
            // 
            // MED_imbCreateNewGenericNameId
            // 
            this.MED_imbCreateNewGenericNameId.AutoSize = true;
            this.MED_imbCreateNewGenericNameId.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MED_imbCreateNewGenericNameId.BackColor = System.Drawing.Color.Transparent;
            this.MED_imbCreateNewGenericNameId.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MED_imbCreateNewGenericNameId.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_create_new01_blue;
            this.MED_imbCreateNewGenericNameId.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_create_new01_blue_dn;
            this.MED_imbCreateNewGenericNameId.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_create_new01_blue_up;
            this.MED_imbCreateNewGenericNameId.Location = new System.Drawing.Point(884, 103);
            this.MED_imbCreateNewGenericNameId.Margin = new System.Windows.Forms.Padding(0);
            this.MED_imbCreateNewGenericNameId.Name = "MED_imbCreateNewGenericNameId";
            this.MED_imbCreateNewGenericNameId.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.MED_imbCreateNewGenericNameId.Size = new System.Drawing.Size(96, 21);
            this.MED_imbCreateNewGenericNameId.TabIndex = 18;
            this.MED_imbCreateNewGenericNameId.Visible = false;
            this.MED_imbCreateNewGenericNameId.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.MED_imbCreateNewGenericNameId_ImageButtonMouseClick);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(433, 449);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(117, 16);
            this.label45.TabIndex = 40;
            this.label45.Text = "ยกเว้นภาษีมูลค่าเพิ่ม";
            // 
            // MED_cbxVatExcempt
            // 
            this.MED_cbxVatExcempt.AutoSize = true;
            this.MED_cbxVatExcempt.BackColor = System.Drawing.Color.Navy;
            this.MED_cbxVatExcempt.ForeColor = System.Drawing.Color.White;
            this.MED_cbxVatExcempt.Location = new System.Drawing.Point(593, 451);
            this.MED_cbxVatExcempt.Name = "MED_cbxVatExcempt";
            this.MED_cbxVatExcempt.Size = new System.Drawing.Size(15, 14);
            this.MED_cbxVatExcempt.TabIndex = 41;
            this.toolTip1.SetToolTip(this.MED_cbxVatExcempt, "รายการนี้เป็นสินค้าที่ได้รับการยกเว้นภาษีมูลค่าเพิ่มหรือไม่");
            this.MED_cbxVatExcempt.UseVisualStyleBackColor = false;
            // 
            // MED_gbxGenNameSubAcc
            // 
            this.MED_gbxGenNameSubAcc.Controls.Add(this.MED_radSubAccNoDefine);
            this.MED_gbxGenNameSubAcc.Controls.Add(this.MED_radSubAccE);
            this.MED_gbxGenNameSubAcc.Controls.Add(this.MED_radSubAccD);
            this.MED_gbxGenNameSubAcc.Controls.Add(this.MED_radSubAccC);
            this.MED_gbxGenNameSubAcc.Controls.Add(this.MED_radSubAccB);
            this.MED_gbxGenNameSubAcc.Controls.Add(this.MED_radSubAccA);
            this.MED_gbxGenNameSubAcc.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_gbxGenNameSubAcc.ForeColor = System.Drawing.Color.Blue;
            this.MED_gbxGenNameSubAcc.Location = new System.Drawing.Point(705, 86);
            this.MED_gbxGenNameSubAcc.Name = "MED_gbxGenNameSubAcc";
            this.MED_gbxGenNameSubAcc.Size = new System.Drawing.Size(175, 42);
            this.MED_gbxGenNameSubAcc.TabIndex = 16;
            this.MED_gbxGenNameSubAcc.TabStop = false;
            this.MED_gbxGenNameSubAcc.Text = "บัญชีย่อย";
            // 
            // MED_radSubAccNoDefine
            // 
            this.MED_radSubAccNoDefine.Appearance = System.Windows.Forms.Appearance.Button;
            this.MED_radSubAccNoDefine.ForeColor = System.Drawing.Color.Brown;
            this.MED_radSubAccNoDefine.Location = new System.Drawing.Point(121, 15);
            this.MED_radSubAccNoDefine.Name = "MED_radSubAccNoDefine";
            this.MED_radSubAccNoDefine.Size = new System.Drawing.Size(47, 23);
            this.MED_radSubAccNoDefine.TabIndex = 5;
            this.MED_radSubAccNoDefine.TabStop = true;
            this.MED_radSubAccNoDefine.Text = "ไม่ระบุ";
            this.MED_radSubAccNoDefine.UseVisualStyleBackColor = true;
            this.MED_radSubAccNoDefine.Click += new System.EventHandler(this.MED_radSubAccNoDefine_Click);
            // 
            // MED_radSubAccE
            // 
            this.MED_radSubAccE.Appearance = System.Windows.Forms.Appearance.Button;
            this.MED_radSubAccE.Location = new System.Drawing.Point(98, 15);
            this.MED_radSubAccE.Name = "MED_radSubAccE";
            this.MED_radSubAccE.Size = new System.Drawing.Size(24, 23);
            this.MED_radSubAccE.TabIndex = 4;
            this.MED_radSubAccE.TabStop = true;
            this.MED_radSubAccE.Text = "จ";
            this.MED_radSubAccE.UseVisualStyleBackColor = true;
            this.MED_radSubAccE.Click += new System.EventHandler(this.MED_radSubAccE_Click);
            // 
            // MED_radSubAccD
            // 
            this.MED_radSubAccD.Appearance = System.Windows.Forms.Appearance.Button;
            this.MED_radSubAccD.Location = new System.Drawing.Point(75, 15);
            this.MED_radSubAccD.Name = "MED_radSubAccD";
            this.MED_radSubAccD.Size = new System.Drawing.Size(24, 23);
            this.MED_radSubAccD.TabIndex = 3;
            this.MED_radSubAccD.TabStop = true;
            this.MED_radSubAccD.Text = "ง";
            this.MED_radSubAccD.UseVisualStyleBackColor = true;
            this.MED_radSubAccD.Click += new System.EventHandler(this.MED_radSubAccD_Click);
            // 
            // MED_radSubAccC
            // 
            this.MED_radSubAccC.Appearance = System.Windows.Forms.Appearance.Button;
            this.MED_radSubAccC.Location = new System.Drawing.Point(52, 15);
            this.MED_radSubAccC.Name = "MED_radSubAccC";
            this.MED_radSubAccC.Size = new System.Drawing.Size(24, 23);
            this.MED_radSubAccC.TabIndex = 2;
            this.MED_radSubAccC.TabStop = true;
            this.MED_radSubAccC.Text = "ค";
            this.MED_radSubAccC.UseVisualStyleBackColor = true;
            this.MED_radSubAccC.Click += new System.EventHandler(this.MED_radSubAccC_Click);
            // 
            // MED_radSubAccB
            // 
            this.MED_radSubAccB.Appearance = System.Windows.Forms.Appearance.Button;
            this.MED_radSubAccB.Location = new System.Drawing.Point(29, 15);
            this.MED_radSubAccB.Name = "MED_radSubAccB";
            this.MED_radSubAccB.Size = new System.Drawing.Size(24, 23);
            this.MED_radSubAccB.TabIndex = 1;
            this.MED_radSubAccB.TabStop = true;
            this.MED_radSubAccB.Text = "ข";
            this.MED_radSubAccB.UseVisualStyleBackColor = true;
            this.MED_radSubAccB.Click += new System.EventHandler(this.MED_radSubAccB_Click);
            // 
            // MED_radSubAccA
            // 
            this.MED_radSubAccA.Appearance = System.Windows.Forms.Appearance.Button;
            this.MED_radSubAccA.Location = new System.Drawing.Point(6, 15);
            this.MED_radSubAccA.Name = "MED_radSubAccA";
            this.MED_radSubAccA.Size = new System.Drawing.Size(24, 23);
            this.MED_radSubAccA.TabIndex = 0;
            this.MED_radSubAccA.TabStop = true;
            this.MED_radSubAccA.Text = "ก";
            this.MED_radSubAccA.UseVisualStyleBackColor = true;
            this.MED_radSubAccA.Click += new System.EventHandler(this.MED_radSubAccA_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.Color.Gray;
            this.label4.Location = new System.Drawing.Point(447, 513);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 14);
            this.label4.TabIndex = 45;
            this.label4.Text = "[F9]";
            // 
            // MED_btSetLabel
            // 
            this.MED_btSetLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MED_btSetLabel.BackColor = System.Drawing.Color.Transparent;
            this.MED_btSetLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MED_btSetLabel.Enabled = false;
            this.MED_btSetLabel.FlatAppearance.BorderSize = 0;
            this.MED_btSetLabel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.MED_btSetLabel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.MED_btSetLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MED_btSetLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_btSetLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.MED_btSetLabel.Image = global::BradeLix.Properties.Resources.bt_set_label01;
            this.MED_btSetLabel.Location = new System.Drawing.Point(684, 568);
            this.MED_btSetLabel.Name = "MED_btSetLabel";
            this.MED_btSetLabel.Size = new System.Drawing.Size(110, 29);
            this.MED_btSetLabel.TabIndex = 53;
            this.toolTip1.SetToolTip(this.MED_btSetLabel, "[Ctrl+3] สร้างข้อมูลสำหรับพิมพ์ฉลากยา");
            this.MED_btSetLabel.UseVisualStyleBackColor = false;
            this.MED_btSetLabel.MouseLeave += new System.EventHandler(this.MED_btSetLabel_MouseLeave);
            this.MED_btSetLabel.Click += new System.EventHandler(this.MED_btSetLabel_Click);
            this.MED_btSetLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MED_btSetLabel_MouseDown);
            this.MED_btSetLabel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MED_btSetLabel_MouseUp);
            // 
            // MED_btSetBOM
            // 
            this.MED_btSetBOM.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MED_btSetBOM.BackColor = System.Drawing.Color.Transparent;
            this.MED_btSetBOM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MED_btSetBOM.Enabled = false;
            this.MED_btSetBOM.FlatAppearance.BorderSize = 0;
            this.MED_btSetBOM.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.MED_btSetBOM.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.MED_btSetBOM.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MED_btSetBOM.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_btSetBOM.ForeColor = System.Drawing.SystemColors.WindowText;
            this.MED_btSetBOM.Image = global::BradeLix.Properties.Resources.bt_set_bom01;
            this.MED_btSetBOM.Location = new System.Drawing.Point(684, 540);
            this.MED_btSetBOM.Name = "MED_btSetBOM";
            this.MED_btSetBOM.Size = new System.Drawing.Size(110, 29);
            this.MED_btSetBOM.TabIndex = 51;
            this.toolTip1.SetToolTip(this.MED_btSetBOM, "[Ctrl+2] สร้างสูตรเพื่อจัดชุดสินค้า");
            this.MED_btSetBOM.UseVisualStyleBackColor = false;
            this.MED_btSetBOM.MouseLeave += new System.EventHandler(this.MED_btSetBOM_MouseLeave);
            this.MED_btSetBOM.Click += new System.EventHandler(this.MED_btSetBOM_Click);
            this.MED_btSetBOM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MED_btSetBOM_MouseDown);
            this.MED_btSetBOM.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MED_btSetBOM_MouseUp);
            // 
            // MED_groupBox_LotControl
            // 
            this.MED_groupBox_LotControl.Controls.Add(this.MED_radNoControlLot);
            this.MED_groupBox_LotControl.Controls.Add(this.MED_radControlLot);
            this.MED_groupBox_LotControl.Location = new System.Drawing.Point(959, 252);
            this.MED_groupBox_LotControl.Name = "MED_groupBox_LotControl";
            this.MED_groupBox_LotControl.Size = new System.Drawing.Size(167, 67);
            this.MED_groupBox_LotControl.TabIndex = 57;
            this.MED_groupBox_LotControl.TabStop = false;
            this.MED_groupBox_LotControl.Text = "ควบคุมล๊อตหรือไม่ ?";
            this.MED_groupBox_LotControl.Visible = false;
            // 
            // MED_radNoControlLot
            // 
            this.MED_radNoControlLot.AutoSize = true;
            this.MED_radNoControlLot.Location = new System.Drawing.Point(31, 43);
            this.MED_radNoControlLot.Name = "MED_radNoControlLot";
            this.MED_radNoControlLot.Size = new System.Drawing.Size(103, 20);
            this.MED_radNoControlLot.TabIndex = 1;
            this.MED_radNoControlLot.Text = "ไม่ควบคุมล๊อต";
            this.MED_radNoControlLot.UseVisualStyleBackColor = true;
            // 
            // MED_radControlLot
            // 
            this.MED_radControlLot.AutoSize = true;
            this.MED_radControlLot.Checked = true;
            this.MED_radControlLot.Location = new System.Drawing.Point(31, 21);
            this.MED_radControlLot.Name = "MED_radControlLot";
            this.MED_radControlLot.Size = new System.Drawing.Size(88, 20);
            this.MED_radControlLot.TabIndex = 0;
            this.MED_radControlLot.TabStop = true;
            this.MED_radControlLot.Text = "ควบคุมล๊อต";
            this.MED_radControlLot.UseVisualStyleBackColor = true;
            // 
            // MED_pbxPointerTradeName
            // 
            this.MED_pbxPointerTradeName.BackColor = System.Drawing.Color.Transparent;
            this.MED_pbxPointerTradeName.Image = global::BradeLix.Properties.Resources.sign_right01;
            this.MED_pbxPointerTradeName.Location = new System.Drawing.Point(560, 71);
            this.MED_pbxPointerTradeName.Name = "MED_pbxPointerTradeName";
            this.MED_pbxPointerTradeName.Size = new System.Drawing.Size(32, 24);
            this.MED_pbxPointerTradeName.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.MED_pbxPointerTradeName.TabIndex = 39;
            this.MED_pbxPointerTradeName.TabStop = false;
            this.toolTip3.SetToolTip(this.MED_pbxPointerTradeName, "สร้างรหัสสินค้าใหม่โดยการพิมพ์ชื่อการค้าเป็นอันดับแรก\r\nและโปรแกรมจะกำหนดรหัสสินค้าใหม่ให้โดยอัตโนมัติ\r\nด้วยอักษรตัวแรกของชื่อการค้า");
            this.MED_pbxPointerTradeName.Visible = false;
            // 
            // MED_lbF5
            // 
            this.MED_lbF5.AutoSize = true;
            this.MED_lbF5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_lbF5.ForeColor = System.Drawing.Color.DimGray;
            this.MED_lbF5.Location = new System.Drawing.Point(523, 75);
            this.MED_lbF5.Name = "MED_lbF5";
            this.MED_lbF5.Size = new System.Drawing.Size(30, 14);
            this.MED_lbF5.TabIndex = 12;
            this.MED_lbF5.Text = "[F5]";
            // 
            // MED_pbxMnu_ItemList
            // 
            this.MED_pbxMnu_ItemList.ContextMenuStrip = this.MED_cmsItemList;
            this.MED_pbxMnu_ItemList.Image = global::BradeLix.Properties.Resources.ico_call_menu;
            this.MED_pbxMnu_ItemList.Location = new System.Drawing.Point(20, 18);
            this.MED_pbxMnu_ItemList.Name = "MED_pbxMnu_ItemList";
            this.MED_pbxMnu_ItemList.Size = new System.Drawing.Size(13, 14);
            this.MED_pbxMnu_ItemList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.MED_pbxMnu_ItemList.TabIndex = 95;
            this.MED_pbxMnu_ItemList.TabStop = false;
            this.toolTip1.SetToolTip(this.MED_pbxMnu_ItemList, "คลิ๊กขวาเพื่อแสดงเมนูเลือกการจัดเรียง");
            // 
            // MED_cmsItemList
            // 
            this.MED_cmsItemList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MED_tsmiSortItemAsc,
            this.MED_tsmiSortItemDesc,
            this.toolStripMenuItem1,
            this.MED_tsmiSortNameAsc,
            this.MED_tsmiSortNameDesc});
            this.MED_cmsItemList.Name = "MED_cmsItemList";
            this.MED_cmsItemList.ShowCheckMargin = true;
            this.MED_cmsItemList.ShowImageMargin = false;
            this.MED_cmsItemList.Size = new System.Drawing.Size(231, 98);
            // 
            // MED_tsmiSortItemAsc
            // 
            this.MED_tsmiSortItemAsc.Name = "MED_tsmiSortItemAsc";
            this.MED_tsmiSortItemAsc.ShortcutKeyDisplayString = "Ctrl+H";
            this.MED_tsmiSortItemAsc.Size = new System.Drawing.Size(230, 22);
            this.MED_tsmiSortItemAsc.Text = "รหัสสินค้า จาก A-Z, ก-ฮ";
            this.MED_tsmiSortItemAsc.Click += new System.EventHandler(this.MED_tsmiSortItemAsc_Click);
            // 
            // MED_tsmiSortItemDesc
            // 
            this.MED_tsmiSortItemDesc.Name = "MED_tsmiSortItemDesc";
            this.MED_tsmiSortItemDesc.ShortcutKeyDisplayString = "Ctrl+J";
            this.MED_tsmiSortItemDesc.Size = new System.Drawing.Size(230, 22);
            this.MED_tsmiSortItemDesc.Text = "รหัสสินค้า จาก Z-A, ฮ-ก";
            this.MED_tsmiSortItemDesc.Click += new System.EventHandler(this.MED_tsmiSortItemDesc_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(227, 6);
            // 
            // MED_tsmiSortNameAsc
            // 
            this.MED_tsmiSortNameAsc.Name = "MED_tsmiSortNameAsc";
            this.MED_tsmiSortNameAsc.ShortcutKeyDisplayString = "Ctrl+N";
            this.MED_tsmiSortNameAsc.Size = new System.Drawing.Size(230, 22);
            this.MED_tsmiSortNameAsc.Text = "ชื่อการค้า จาก A-Z, ก-ฮ";
            this.MED_tsmiSortNameAsc.Click += new System.EventHandler(this.MED_tsmiSortNameAsc_Click);
            // 
            // MED_tsmiSortNameDesc
            // 
            this.MED_tsmiSortNameDesc.Name = "MED_tsmiSortNameDesc";
            this.MED_tsmiSortNameDesc.ShortcutKeyDisplayString = "Ctrl+M";
            this.MED_tsmiSortNameDesc.Size = new System.Drawing.Size(230, 22);
            this.MED_tsmiSortNameDesc.Text = "ชื่อการค้า จาก Z-A, ฮ-ก";
            this.MED_tsmiSortNameDesc.Click += new System.EventHandler(this.MED_tsmiSortNameDesc_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.MED_tbxItemNote);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox1.ForeColor = System.Drawing.Color.Gray;
            this.groupBox1.Location = new System.Drawing.Point(688, 290);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(294, 78);
            this.groupBox1.TabIndex = 34;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Item Note";
            // 
            // MED_tbxItemNote
            // 
            this.MED_tbxItemNote.BackColor = System.Drawing.Color.White;
            this.MED_tbxItemNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MED_tbxItemNote.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_tbxItemNote.ForeColor = System.Drawing.Color.DimGray;
            this.MED_tbxItemNote.Location = new System.Drawing.Point(3, 19);
            this.MED_tbxItemNote.MaxLength = 1024;
            this.MED_tbxItemNote.Multiline = true;
            this.MED_tbxItemNote.Name = "MED_tbxItemNote";
            this.MED_tbxItemNote.Size = new System.Drawing.Size(288, 56);
            this.MED_tbxItemNote.TabIndex = 0;
            // 
            // MED_pbxPointerItemType
            // 
            this.MED_pbxPointerItemType.BackColor = System.Drawing.Color.Transparent;
            this.MED_pbxPointerItemType.Image = global::BradeLix.Properties.Resources.sign_right01;
            this.MED_pbxPointerItemType.Location = new System.Drawing.Point(900, 4);
            this.MED_pbxPointerItemType.Name = "MED_pbxPointerItemType";
            this.MED_pbxPointerItemType.Size = new System.Drawing.Size(32, 24);
            this.MED_pbxPointerItemType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.MED_pbxPointerItemType.TabIndex = 40;
            this.MED_pbxPointerItemType.TabStop = false;
            this.toolTip3.SetToolTip(this.MED_pbxPointerItemType, "สร้างรหัสสินค้าใหม่โดยการระบุหมวดสินค้าเป็นอันดับแรก\r\nและโปรแกรมจะกำหนดรหัสสินค้าใหม่ให้โดยอัตโนมัติ\r\nตามหมวดสินค้าค้าที่ระบุ");
            this.MED_pbxPointerItemType.Visible = false;
            // 
            // MED_cboItemType
            // 
            this.MED_cboItemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MED_cboItemType.FormattingEnabled = true;
            this.MED_cboItemType.Location = new System.Drawing.Point(847, 29);
            this.MED_cboItemType.Name = "MED_cboItemType";
            this.MED_cboItemType.Size = new System.Drawing.Size(135, 24);
            this.MED_cboItemType.TabIndex = 10;
            this.MED_cboItemType.SelectedIndexChanged += new System.EventHandler(this.MED_cboItemType_SelectedIndexChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label36.ForeColor = System.Drawing.Color.Navy;
            this.label36.Location = new System.Drawing.Point(776, 33);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(68, 16);
            this.label36.TabIndex = 9;
            this.label36.Text = "หมวดสินค้า";
            // 
            // MED_pbxItemCodeLock
            // 
            this.MED_pbxItemCodeLock.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MED_pbxItemCodeLock.Image = global::BradeLix.Properties.Resources.bt_edit;
            this.MED_pbxItemCodeLock.Location = new System.Drawing.Point(576, 34);
            this.MED_pbxItemCodeLock.Name = "MED_pbxItemCodeLock";
            this.MED_pbxItemCodeLock.Size = new System.Drawing.Size(16, 15);
            this.MED_pbxItemCodeLock.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.MED_pbxItemCodeLock.TabIndex = 36;
            this.MED_pbxItemCodeLock.TabStop = false;
            this.MED_pbxItemCodeLock.Click += new System.EventHandler(this.MED_pbxItemCodeLock_Click);
            // 
            // MED_lbItemPatternWarning
            // 
            this.MED_lbItemPatternWarning.AutoSize = true;
            this.MED_lbItemPatternWarning.BackColor = System.Drawing.Color.Yellow;
            this.MED_lbItemPatternWarning.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MED_lbItemPatternWarning.ForeColor = System.Drawing.Color.Red;
            this.MED_lbItemPatternWarning.Location = new System.Drawing.Point(436, 3);
            this.MED_lbItemPatternWarning.Name = "MED_lbItemPatternWarning";
            this.MED_lbItemPatternWarning.Size = new System.Drawing.Size(262, 18);
            this.MED_lbItemPatternWarning.TabIndex = 4;
            this.MED_lbItemPatternWarning.Text = "คำเตือน - รหัสสินค้าผิดไปจากรูปแบบที่กำหนด !";
            this.MED_lbItemPatternWarning.Visible = false;
            // 
            // MED_gbxExpiredAlert
            // 
            this.MED_gbxExpiredAlert.Controls.Add(this.MED_lbExpiredAlertDays2);
            this.MED_gbxExpiredAlert.Controls.Add(this.MED_nudExpiredAlertDays2);
            this.MED_gbxExpiredAlert.Controls.Add(this.MED_radExpiredAlert2);
            this.MED_gbxExpiredAlert.Controls.Add(this.MED_lbExpiredAlertDays1);
            this.MED_gbxExpiredAlert.Controls.Add(this.MED_nudExpiredAlertDays1);
            this.MED_gbxExpiredAlert.Controls.Add(this.MED_radExpiredAlert1);
            this.MED_gbxExpiredAlert.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_gbxExpiredAlert.ForeColor = System.Drawing.Color.Gray;
            this.MED_gbxExpiredAlert.Location = new System.Drawing.Point(436, 290);
            this.MED_gbxExpiredAlert.Name = "MED_gbxExpiredAlert";
            this.MED_gbxExpiredAlert.Size = new System.Drawing.Size(235, 78);
            this.MED_gbxExpiredAlert.TabIndex = 33;
            this.MED_gbxExpiredAlert.TabStop = false;
            this.MED_gbxExpiredAlert.Text = "แจ้งเตือนก่อนหมดอายุ...";
            // 
            // MED_lbExpiredAlertDays2
            // 
            this.MED_lbExpiredAlertDays2.AutoSize = true;
            this.MED_lbExpiredAlertDays2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_lbExpiredAlertDays2.ForeColor = System.Drawing.Color.Navy;
            this.MED_lbExpiredAlertDays2.Location = new System.Drawing.Point(198, 51);
            this.MED_lbExpiredAlertDays2.Name = "MED_lbExpiredAlertDays2";
            this.MED_lbExpiredAlertDays2.Size = new System.Drawing.Size(20, 14);
            this.MED_lbExpiredAlertDays2.TabIndex = 5;
            this.MED_lbExpiredAlertDays2.Text = "วัน";
            // 
            // MED_nudExpiredAlertDays2
            // 
            this.MED_nudExpiredAlertDays2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_nudExpiredAlertDays2.Location = new System.Drawing.Point(140, 48);
            this.MED_nudExpiredAlertDays2.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.MED_nudExpiredAlertDays2.Name = "MED_nudExpiredAlertDays2";
            this.MED_nudExpiredAlertDays2.Size = new System.Drawing.Size(52, 23);
            this.MED_nudExpiredAlertDays2.TabIndex = 4;
            this.MED_nudExpiredAlertDays2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MED_nudExpiredAlertDays2.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.MED_nudExpiredAlertDays2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MED_nudExpiredAlertDays2_KeyPress);
            this.MED_nudExpiredAlertDays2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MED_nudExpiredAlertDays2_KeyDown);
            // 
            // MED_radExpiredAlert2
            // 
            this.MED_radExpiredAlert2.AutoSize = true;
            this.MED_radExpiredAlert2.Checked = true;
            this.MED_radExpiredAlert2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_radExpiredAlert2.ForeColor = System.Drawing.Color.Navy;
            this.MED_radExpiredAlert2.Location = new System.Drawing.Point(20, 49);
            this.MED_radExpiredAlert2.Name = "MED_radExpiredAlert2";
            this.MED_radExpiredAlert2.Size = new System.Drawing.Size(110, 18);
            this.MED_radExpiredAlert2.TabIndex = 3;
            this.MED_radExpiredAlert2.TabStop = true;
            this.MED_radExpiredAlert2.Text = "ใช้ตามค่ากลาง =";
            this.MED_radExpiredAlert2.UseVisualStyleBackColor = true;
            // 
            // MED_lbExpiredAlertDays1
            // 
            this.MED_lbExpiredAlertDays1.AutoSize = true;
            this.MED_lbExpiredAlertDays1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_lbExpiredAlertDays1.ForeColor = System.Drawing.Color.Navy;
            this.MED_lbExpiredAlertDays1.Location = new System.Drawing.Point(198, 23);
            this.MED_lbExpiredAlertDays1.Name = "MED_lbExpiredAlertDays1";
            this.MED_lbExpiredAlertDays1.Size = new System.Drawing.Size(20, 14);
            this.MED_lbExpiredAlertDays1.TabIndex = 2;
            this.MED_lbExpiredAlertDays1.Text = "วัน";
            // 
            // MED_nudExpiredAlertDays1
            // 
            this.MED_nudExpiredAlertDays1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_nudExpiredAlertDays1.Location = new System.Drawing.Point(140, 18);
            this.MED_nudExpiredAlertDays1.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.MED_nudExpiredAlertDays1.Name = "MED_nudExpiredAlertDays1";
            this.MED_nudExpiredAlertDays1.Size = new System.Drawing.Size(52, 23);
            this.MED_nudExpiredAlertDays1.TabIndex = 1;
            this.MED_nudExpiredAlertDays1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MED_nudExpiredAlertDays1.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.MED_nudExpiredAlertDays1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MED_nudExpiredAlertDays1_KeyPress);
            this.MED_nudExpiredAlertDays1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MED_nudExpiredAlertDays1_KeyDown);
            // 
            // MED_radExpiredAlert1
            // 
            this.MED_radExpiredAlert1.AutoSize = true;
            this.MED_radExpiredAlert1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_radExpiredAlert1.ForeColor = System.Drawing.Color.Navy;
            this.MED_radExpiredAlert1.Location = new System.Drawing.Point(20, 21);
            this.MED_radExpiredAlert1.Name = "MED_radExpiredAlert1";
            this.MED_radExpiredAlert1.Size = new System.Drawing.Size(107, 18);
            this.MED_radExpiredAlert1.TabIndex = 0;
            this.MED_radExpiredAlert1.Text = "เฉพาะตัวสินค้า =";
            this.MED_radExpiredAlert1.UseVisualStyleBackColor = true;
            // 
            // pbxTip
            // 
            this.pbxTip.Image = global::BradeLix.Properties.Resources.ico_tip;
            this.pbxTip.Location = new System.Drawing.Point(349, 16);
            this.pbxTip.Name = "pbxTip";
            this.pbxTip.Size = new System.Drawing.Size(31, 18);
            this.pbxTip.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxTip.TabIndex = 29;
            this.pbxTip.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxTip, resources.GetString("pbxTip.ToolTip"));
            // 
            // MED_dgvItemList
            // 
            this.MED_dgvItemList.AllowUserToAddRows = false;
            this.MED_dgvItemList.AllowUserToDeleteRows = false;
            this.MED_dgvItemList.AllowUserToOrderColumns = true;
            this.MED_dgvItemList.AllowUserToResizeColumns = false;
            this.MED_dgvItemList.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            this.MED_dgvItemList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.MED_dgvItemList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MED_dgvItemList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Lavender;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.MED_dgvItemList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.MED_dgvItemList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MED_dgvItemList.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.MED_dgvItemList.EnableHeadersVisualStyles = false;
            this.MED_dgvItemList.Location = new System.Drawing.Point(14, 39);
            this.MED_dgvItemList.Name = "MED_dgvItemList";
            this.MED_dgvItemList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.MED_dgvItemList.RowHeadersVisible = false;
            this.MED_dgvItemList.RowTemplate.Height = 24;
            this.MED_dgvItemList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.MED_dgvItemList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.MED_dgvItemList.Size = new System.Drawing.Size(397, 372);
            this.MED_dgvItemList.TabIndex = 2;
            this.MED_dgvItemList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.MED_dgvItemList_ColumnHeaderMouseClick);
            this.MED_dgvItemList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MED_dgvItemList_KeyPress);
            this.MED_dgvItemList.SelectionChanged += new System.EventHandler(this.MED_dgvItemList_SelectionChanged);
            this.MED_dgvItemList.Click += new System.EventHandler(this.MED_dgvItemList_Click);
            this.MED_dgvItemList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MED_dgvItemList_CellContentClick);
            // 
            // MED_panel1
            // 
            this.MED_panel1.BackColor = System.Drawing.Color.Transparent;
            this.MED_panel1.BackgroundImage = global::BradeLix.Properties.Resources.panel_01;
            this.MED_panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MED_panel1.Controls.Add(this.MED_imbDeleteItems);
            this.MED_panel1.Controls.Add(this.MED_cbxHideSuppressItem);
            this.MED_panel1.Controls.Add(this.MED_pbxILinkSyncItem);
            this.MED_panel1.Controls.Add(this.MED_cboFilterMedType);
            this.MED_panel1.Controls.Add(this.MED_lbFilterMedType);
            this.MED_panel1.Controls.Add(this.panel4);
            this.MED_panel1.Controls.Add(this.MED_cboFilterItemType);
            this.MED_panel1.Controls.Add(this.MED_lbFilterItemType);
            this.MED_panel1.Location = new System.Drawing.Point(6, 397);
            this.MED_panel1.Name = "MED_panel1";
            this.MED_panel1.Size = new System.Drawing.Size(414, 211);
            this.MED_panel1.TabIndex = 3;
            // 
            // MED_imbDeleteItems
            // 
            this.MED_imbDeleteItems.AutoSize = true;
            this.MED_imbDeleteItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MED_imbDeleteItems.BackColor = System.Drawing.Color.Transparent;
            this.MED_imbDeleteItems.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MED_imbDeleteItems.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_delete3;
            this.MED_imbDeleteItems.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_delete3_dn;
            this.MED_imbDeleteItems.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_delete3;
            this.MED_imbDeleteItems.Location = new System.Drawing.Point(306, 152);
            this.MED_imbDeleteItems.Margin = new System.Windows.Forms.Padding(0);
            this.MED_imbDeleteItems.Name = "MED_imbDeleteItems";
            this.MED_imbDeleteItems.Size = new System.Drawing.Size(85, 33);
            this.MED_imbDeleteItems.TabIndex = 123;
            this.MED_imbDeleteItems.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.MED_imbDeleteItems_ImageButtonMouseClick);
            // 
            // MED_cbxHideSuppressItem
            // 
            this.MED_cbxHideSuppressItem.AutoSize = true;
            this.MED_cbxHideSuppressItem.ForeColor = System.Drawing.Color.White;
            this.MED_cbxHideSuppressItem.Location = new System.Drawing.Point(22, 160);
            this.MED_cbxHideSuppressItem.Name = "MED_cbxHideSuppressItem";
            this.MED_cbxHideSuppressItem.Size = new System.Drawing.Size(143, 20);
            this.MED_cbxHideSuppressItem.TabIndex = 122;
            this.MED_cbxHideSuppressItem.Text = "ซ่อนรายการที่ถูกระงับ";
            this.MED_cbxHideSuppressItem.UseVisualStyleBackColor = true;
            this.MED_cbxHideSuppressItem.CheckedChanged += new System.EventHandler(this.MED_cbxHideSuppressItem_CheckedChanged);
            // 
            // MED_pbxILinkSyncItem
            // 
            this.MED_pbxILinkSyncItem.BackColor = System.Drawing.Color.Transparent;
            this.MED_pbxILinkSyncItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MED_pbxILinkSyncItem.Image = global::BradeLix.Properties.Resources.ico_ilink_sync_item;
            this.MED_pbxILinkSyncItem.Location = new System.Drawing.Point(183, 149);
            this.MED_pbxILinkSyncItem.Name = "MED_pbxILinkSyncItem";
            this.MED_pbxILinkSyncItem.Size = new System.Drawing.Size(107, 38);
            this.MED_pbxILinkSyncItem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.MED_pbxILinkSyncItem.TabIndex = 121;
            this.MED_pbxILinkSyncItem.TabStop = false;
            this.MED_pbxILinkSyncItem.Click += new System.EventHandler(this.MED_pbxILinkSyncItem_Click);
            // 
            // MED_cboFilterMedType
            // 
            this.MED_cboFilterMedType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MED_cboFilterMedType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_cboFilterMedType.FormattingEnabled = true;
            this.MED_cboFilterMedType.Location = new System.Drawing.Point(155, 122);
            this.MED_cboFilterMedType.Name = "MED_cboFilterMedType";
            this.MED_cboFilterMedType.Size = new System.Drawing.Size(234, 22);
            this.MED_cboFilterMedType.TabIndex = 3;
            this.MED_cboFilterMedType.SelectedIndexChanged += new System.EventHandler(this.MED_cboFilterMedType_SelectedIndexChanged);
            // 
            // MED_lbFilterMedType
            // 
            this.MED_lbFilterMedType.AutoSize = true;
            this.MED_lbFilterMedType.Font = new System.Drawing.Font("Cordia New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_lbFilterMedType.ForeColor = System.Drawing.Color.MistyRose;
            this.MED_lbFilterMedType.Location = new System.Drawing.Point(20, 123);
            this.MED_lbFilterMedType.Name = "MED_lbFilterMedType";
            this.MED_lbFilterMedType.Size = new System.Drawing.Size(108, 20);
            this.MED_lbFilterMedType.TabIndex = 2;
            this.MED_lbFilterMedType.Text = "กรองตามประเภทยา";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel4.Controls.Add(this.MED_imbClearTextSearch);
            this.panel4.Controls.Add(this.MED_radSearchItemCode);
            this.panel4.Controls.Add(this.MED_radSearchBarcode);
            this.panel4.Controls.Add(this.MED_radSearchTradeName);
            this.panel4.Controls.Add(this.MED_cbxSearchCond);
            this.panel4.Controls.Add(this.MED_tbxTextSearch);
            this.panel4.Controls.Add(this.label27);
            this.panel4.Location = new System.Drawing.Point(11, 16);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(390, 68);
            this.panel4.TabIndex = 0;
            // 
            // MED_imbClearTextSearch
            // 
            this.MED_imbClearTextSearch.AutoSize = true;
            this.MED_imbClearTextSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MED_imbClearTextSearch.BackColor = System.Drawing.Color.Transparent;
            this.MED_imbClearTextSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MED_imbClearTextSearch.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_eraser02;
            this.MED_imbClearTextSearch.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_eraser02_;
            this.MED_imbClearTextSearch.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_eraser02;
            this.MED_imbClearTextSearch.Location = new System.Drawing.Point(201, 34);
            this.MED_imbClearTextSearch.Margin = new System.Windows.Forms.Padding(0);
            this.MED_imbClearTextSearch.Name = "MED_imbClearTextSearch";
            this.MED_imbClearTextSearch.Size = new System.Drawing.Size(26, 26);
            this.MED_imbClearTextSearch.TabIndex = 5;
            this.MED_imbClearTextSearch.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.MED_imbClearTextSearch_ImageButtonMouseClick);
            // 
            // MED_radSearchItemCode
            // 
            this.MED_radSearchItemCode.Appearance = System.Windows.Forms.Appearance.Button;
            this.MED_radSearchItemCode.Checked = true;
            this.MED_radSearchItemCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_radSearchItemCode.Location = new System.Drawing.Point(104, 6);
            this.MED_radSearchItemCode.Name = "MED_radSearchItemCode";
            this.MED_radSearchItemCode.Size = new System.Drawing.Size(92, 24);
            this.MED_radSearchItemCode.TabIndex = 1;
            this.MED_radSearchItemCode.TabStop = true;
            this.MED_radSearchItemCode.Text = "F6 - รหัสสินค้า";
            this.MED_radSearchItemCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MED_radSearchItemCode.UseVisualStyleBackColor = true;
            this.MED_radSearchItemCode.Click += new System.EventHandler(this.MED_radSearchItemCode_Click);
            this.MED_radSearchItemCode.CheckedChanged += new System.EventHandler(this.MED_radSearchItemCode_CheckedChanged);
            // 
            // MED_radSearchBarcode
            // 
            this.MED_radSearchBarcode.Appearance = System.Windows.Forms.Appearance.Button;
            this.MED_radSearchBarcode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_radSearchBarcode.Location = new System.Drawing.Point(286, 6);
            this.MED_radSearchBarcode.Name = "MED_radSearchBarcode";
            this.MED_radSearchBarcode.Size = new System.Drawing.Size(92, 24);
            this.MED_radSearchBarcode.TabIndex = 3;
            this.MED_radSearchBarcode.Text = "F8 - บาร์โค้ด";
            this.MED_radSearchBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MED_radSearchBarcode.UseVisualStyleBackColor = true;
            this.MED_radSearchBarcode.Click += new System.EventHandler(this.MED_radSearchBarcode_Click);
            this.MED_radSearchBarcode.CheckedChanged += new System.EventHandler(this.MED_radSearchBarcode_CheckedChanged);
            // 
            // MED_radSearchTradeName
            // 
            this.MED_radSearchTradeName.Appearance = System.Windows.Forms.Appearance.Button;
            this.MED_radSearchTradeName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_radSearchTradeName.Location = new System.Drawing.Point(195, 6);
            this.MED_radSearchTradeName.Name = "MED_radSearchTradeName";
            this.MED_radSearchTradeName.Size = new System.Drawing.Size(92, 24);
            this.MED_radSearchTradeName.TabIndex = 2;
            this.MED_radSearchTradeName.Text = "F7 - ชื่อการค้า";
            this.MED_radSearchTradeName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.MED_radSearchTradeName.UseVisualStyleBackColor = true;
            this.MED_radSearchTradeName.Click += new System.EventHandler(this.MED_radSearchTradeName_Click);
            this.MED_radSearchTradeName.CheckedChanged += new System.EventHandler(this.MED_radSearchTradeName_CheckedChanged);
            // 
            // MED_cbxSearchCond
            // 
            this.MED_cbxSearchCond.AutoSize = true;
            this.MED_cbxSearchCond.Checked = true;
            this.MED_cbxSearchCond.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MED_cbxSearchCond.ForeColor = System.Drawing.Color.White;
            this.MED_cbxSearchCond.Location = new System.Drawing.Point(238, 37);
            this.MED_cbxSearchCond.Name = "MED_cbxSearchCond";
            this.MED_cbxSearchCond.Size = new System.Drawing.Size(140, 20);
            this.MED_cbxSearchCond.TabIndex = 6;
            this.MED_cbxSearchCond.Text = "ค้นหา ณ ตำแหน่งใดๆ";
            this.MED_cbxSearchCond.UseVisualStyleBackColor = true;
            this.MED_cbxSearchCond.CheckedChanged += new System.EventHandler(this.MED_cbxSearchCond_CheckedChanged);
            // 
            // MED_tbxTextSearch
            // 
            this.MED_tbxTextSearch.BackColor = System.Drawing.Color.Gold;
            this.MED_tbxTextSearch.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.MED_tbxTextSearch.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_tbxTextSearch.ForeColor = System.Drawing.Color.DarkRed;
            this.MED_tbxTextSearch.Location = new System.Drawing.Point(10, 34);
            this.MED_tbxTextSearch.Name = "MED_tbxTextSearch";
            this.MED_tbxTextSearch.Size = new System.Drawing.Size(186, 23);
            this.MED_tbxTextSearch.TabIndex = 4;
            this.toolTip1.SetToolTip(this.MED_tbxTextSearch, "กด Enter เพื่อไปเลือกรายการสินค้า");
            this.MED_tbxTextSearch.TextChanged += new System.EventHandler(this.MED_tbxTextSearch_TextChanged);
            this.MED_tbxTextSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MED_tbxTextSearch_KeyDown);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Cordia New", 14.25F, System.Drawing.FontStyle.Bold);
            this.label27.ForeColor = System.Drawing.Color.Sienna;
            this.label27.Location = new System.Drawing.Point(7, 6);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(67, 24);
            this.label27.TabIndex = 0;
            this.label27.Text = "ค้นหาจาก";
            // 
            // MED_cboFilterItemType
            // 
            this.MED_cboFilterItemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MED_cboFilterItemType.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_cboFilterItemType.FormattingEnabled = true;
            this.MED_cboFilterItemType.Location = new System.Drawing.Point(155, 93);
            this.MED_cboFilterItemType.Name = "MED_cboFilterItemType";
            this.MED_cboFilterItemType.Size = new System.Drawing.Size(234, 22);
            this.MED_cboFilterItemType.TabIndex = 1;
            this.MED_cboFilterItemType.SelectedIndexChanged += new System.EventHandler(this.MED_cboFilterItemType_SelectedIndexChanged);
            // 
            // MED_lbFilterItemType
            // 
            this.MED_lbFilterItemType.AutoSize = true;
            this.MED_lbFilterItemType.Font = new System.Drawing.Font("Cordia New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_lbFilterItemType.ForeColor = System.Drawing.Color.MistyRose;
            this.MED_lbFilterItemType.Location = new System.Drawing.Point(18, 95);
            this.MED_lbFilterItemType.Name = "MED_lbFilterItemType";
            this.MED_lbFilterItemType.Size = new System.Drawing.Size(112, 20);
            this.MED_lbFilterItemType.TabIndex = 0;
            this.MED_lbFilterItemType.Text = "กรองตามหมวดสินค้า";
            // 
            // UAC_lbUserList
            // 
            this.UAC_lbUserList.BackColor = System.Drawing.Color.Transparent;
            this.UAC_lbUserList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.UAC_lbUserList.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_lbUserList.ForeColor = System.Drawing.Color.White;
            this.UAC_lbUserList.Image = global::BradeLix.Properties.Resources.caption_bar_black_short;
            this.UAC_lbUserList.Location = new System.Drawing.Point(15, 14);
            this.UAC_lbUserList.Name = "UAC_lbUserList";
            this.UAC_lbUserList.Size = new System.Drawing.Size(397, 25);
            this.UAC_lbUserList.TabIndex = 0;
            this.UAC_lbUserList.Text = "[F4] - รายการสินค้า";
            this.UAC_lbUserList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MED_mccGenericName
            // 
            this.MED_mccGenericName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_mccGenericName.ForeColor = System.Drawing.Color.Blue;
            this.MED_mccGenericName.Location = new System.Drawing.Point(593, 124);
            this.MED_mccGenericName.MaxLength = 255;
            this.MED_mccGenericName.Name = "MED_mccGenericName";
            this.MED_mccGenericName.Size = new System.Drawing.Size(389, 23);
            this.MED_mccGenericName.TabIndex = 17;
            this.MED_mccGenericName.TextChanged += new System.EventHandler(this.MED_mccGenericName_TextChanged);
            this.MED_mccGenericName.Click += new System.EventHandler(this.MED_mccGenericName_Click);
            this.MED_mccGenericName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MED_mccGenericName_KeyDown);
            this.MED_mccGenericName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MED_mccGenericName_KeyPress);
            // 
            // MED_mccRegGroupNo
            // 
            this.MED_mccRegGroupNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.MED_mccRegGroupNo.Location = new System.Drawing.Point(593, 380);
            this.MED_mccRegGroupNo.MaxLength = 4;
            this.MED_mccRegGroupNo.Name = "MED_mccRegGroupNo";
            this.MED_mccRegGroupNo.Size = new System.Drawing.Size(51, 23);
            this.MED_mccRegGroupNo.TabIndex = 36;
            this.MED_mccRegGroupNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MED_mccRegGroupNo_KeyDown);
            this.MED_mccRegGroupNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MED_mccRegGroupNo_KeyPress);
            // 
            // MED_tbxRegNo
            // 
            this.MED_tbxRegNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.MED_tbxRegNo.Location = new System.Drawing.Point(648, 380);
            this.MED_tbxRegNo.MaxLength = 10;
            this.MED_tbxRegNo.Name = "MED_tbxRegNo";
            this.MED_tbxRegNo.Size = new System.Drawing.Size(91, 23);
            this.MED_tbxRegNo.TabIndex = 37;
            this.MED_tbxRegNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MED_tbxRegNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MED_tbxRegNo_KeyDown);
            this.MED_tbxRegNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MED_tbxRegNo_KeyPress);
            this.MED_tbxRegNo.Enter += new System.EventHandler(this.MED_tbxRegNo_Enter);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(433, 383);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 16);
            this.label17.TabIndex = 35;
            this.label17.Text = "ทะเบียนยา";
            // 
            // MED_cboMedType
            // 
            this.MED_cboMedType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MED_cboMedType.FormattingEnabled = true;
            this.MED_cboMedType.Location = new System.Drawing.Point(593, 224);
            this.MED_cboMedType.Name = "MED_cboMedType";
            this.MED_cboMedType.Size = new System.Drawing.Size(192, 24);
            this.MED_cboMedType.TabIndex = 28;
            this.toolTip1.SetToolTip(this.MED_cboMedType, "การกำหนดประเภทของยาให้แก่สินค้า\r\nสามารถกำหนดพร้อมกันหลาย ๆ รายการสินค้าได้\r\nโดยคลิ๊ก" +
        "ที่ Tab \'ระบุประเภทยา\'");
            this.MED_cboMedType.SelectedIndexChanged += new System.EventHandler(this.MED_cboMedType_SelectedIndexChanged);
            this.MED_cboMedType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MED_cboMedType_KeyPress);
            this.MED_cboMedType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MED_cboMedType_KeyDown);
            // 
            // MED_lbMedType
            // 
            this.MED_lbMedType.AutoSize = true;
            this.MED_lbMedType.Location = new System.Drawing.Point(433, 227);
            this.MED_lbMedType.Name = "MED_lbMedType";
            this.MED_lbMedType.Size = new System.Drawing.Size(63, 16);
            this.MED_lbMedType.TabIndex = 27;
            this.MED_lbMedType.Text = "ประเภทยา";
            // 
            // MED_btNew
            // 
            this.MED_btNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MED_btNew.FlatAppearance.BorderSize = 0;
            this.MED_btNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.MED_btNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.MED_btNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MED_btNew.Image = global::BradeLix.Properties.Resources.pic_bt_new;
            this.MED_btNew.Location = new System.Drawing.Point(726, 26);
            this.MED_btNew.Name = "MED_btNew";
            this.MED_btNew.Size = new System.Drawing.Size(29, 29);
            this.MED_btNew.TabIndex = 8;
            this.MED_btNew.TabStop = false;
            this.toolTip2.SetToolTip(this.MED_btNew, "[F3] - สร้างรหัสสินค้าใหม่");
            this.MED_btNew.UseVisualStyleBackColor = true;
            this.MED_btNew.MouseLeave += new System.EventHandler(this.MED_btNew_MouseLeave);
            this.MED_btNew.Click += new System.EventHandler(this.MED_btNew_Click);
            this.MED_btNew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MED_btNew_MouseDown);
            this.MED_btNew.MouseHover += new System.EventHandler(this.MED_btNew_MouseHover);
            this.MED_btNew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MED_btNew_MouseUp);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = System.Drawing.Color.Navy;
            this.label8.Location = new System.Drawing.Point(750, 593);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(22, 16);
            this.label8.TabIndex = 56;
            this.label8.Text = "วัน";
            this.label8.Visible = false;
            // 
            // MED_tbxDaysLeadTime
            // 
            this.MED_tbxDaysLeadTime.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_tbxDaysLeadTime.Location = new System.Drawing.Point(691, 590);
            this.MED_tbxDaysLeadTime.MaxLength = 4;
            this.MED_tbxDaysLeadTime.Name = "MED_tbxDaysLeadTime";
            this.MED_tbxDaysLeadTime.Size = new System.Drawing.Size(51, 23);
            this.MED_tbxDaysLeadTime.TabIndex = 55;
            this.MED_tbxDaysLeadTime.Text = " ";
            this.MED_tbxDaysLeadTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.MED_tbxDaysLeadTime.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.ForeColor = System.Drawing.Color.Navy;
            this.label6.Location = new System.Drawing.Point(513, 593);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(172, 16);
            this.label6.TabIndex = 54;
            this.label6.Text = "ระยะเวลารอสินค้า (Lead time)";
            this.label6.Visible = false;
            // 
            // MED_btUnitData
            // 
            this.MED_btUnitData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MED_btUnitData.BackColor = System.Drawing.Color.Transparent;
            this.MED_btUnitData.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MED_btUnitData.Enabled = false;
            this.MED_btUnitData.FlatAppearance.BorderSize = 0;
            this.MED_btUnitData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.MED_btUnitData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.MED_btUnitData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MED_btUnitData.Font = new System.Drawing.Font("Tahoma", 9F);
            this.MED_btUnitData.ForeColor = System.Drawing.SystemColors.WindowText;
            this.MED_btUnitData.Image = global::BradeLix.Properties.Resources.bt_unit01;
            this.MED_btUnitData.Location = new System.Drawing.Point(684, 511);
            this.MED_btUnitData.Name = "MED_btUnitData";
            this.MED_btUnitData.Size = new System.Drawing.Size(110, 29);
            this.MED_btUnitData.TabIndex = 49;
            this.toolTip1.SetToolTip(this.MED_btUnitData, "[Ctrl+1] กำหนดหน่วยนับและราคาขาย");
            this.MED_btUnitData.UseVisualStyleBackColor = false;
            this.MED_btUnitData.MouseLeave += new System.EventHandler(this.MED_btUnitData_MouseLeave);
            this.MED_btUnitData.Click += new System.EventHandler(this.MED_btUnitData_Click);
            this.MED_btUnitData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MED_btUnitData_MouseDown);
            this.MED_btUnitData.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MED_btUnitData_MouseUp);
            // 
            // MED_cbxSuppress
            // 
            this.MED_cbxSuppress.AutoSize = true;
            this.MED_cbxSuppress.BackColor = System.Drawing.Color.Tomato;
            this.MED_cbxSuppress.FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
            this.MED_cbxSuppress.Location = new System.Drawing.Point(593, 481);
            this.MED_cbxSuppress.Name = "MED_cbxSuppress";
            this.MED_cbxSuppress.Size = new System.Drawing.Size(15, 14);
            this.MED_cbxSuppress.TabIndex = 43;
            this.toolTip1.SetToolTip(this.MED_cbxSuppress, "สามารถ 'ระงับ' หรือ 'ยกเลิกการระงับ' ได้\r\nอย่างง่ายดายและพร้อม ๆ กันหลาย ๆ รายการ\r\nด้วยการเลือกรายการยาด้านซ้ายมือ\r\nแล้วกดปุ่ม Space Bar บนคีย์บอร์ด");
            this.MED_cbxSuppress.UseVisualStyleBackColor = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label20.ForeColor = System.Drawing.Color.Red;
            this.label20.Location = new System.Drawing.Point(433, 479);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(68, 16);
            this.label20.TabIndex = 42;
            this.label20.Text = "ระงับการใช้";
            // 
            // lbRecordMode
            // 
            this.lbRecordMode.AutoSize = true;
            this.lbRecordMode.BackColor = System.Drawing.Color.RoyalBlue;
            this.lbRecordMode.Dock = System.Windows.Forms.DockStyle.Right;
            this.lbRecordMode.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbRecordMode.ForeColor = System.Drawing.Color.Yellow;
        }
    }
}
