namespace BradeLix
{
    public partial class FormItem : UI_Screen
    {
        #region Windows Form Designer generated code
        private void InitializeComponentPart2()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            // 
            // GEN_tbxSubAccNote
            // 
            this.GEN_tbxSubAccNote.ForeColor = System.Drawing.Color.Purple;
            this.GEN_tbxSubAccNote.Location = new System.Drawing.Point(16, 49);
            this.GEN_tbxSubAccNote.Multiline = true;
            this.GEN_tbxSubAccNote.Name = "GEN_tbxSubAccNote";
            this.GEN_tbxSubAccNote.ReadOnly = true;
            this.GEN_tbxSubAccNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.GEN_tbxSubAccNote.Size = new System.Drawing.Size(481, 112);
            this.GEN_tbxSubAccNote.TabIndex = 6;
            // 
            // GEN_radNoDefine
            // 
            this.GEN_radNoDefine.AutoSize = true;
            this.GEN_radNoDefine.ForeColor = System.Drawing.Color.Chocolate;
            this.GEN_radNoDefine.Location = new System.Drawing.Point(416, 23);
            this.GEN_radNoDefine.Name = "GEN_radNoDefine";
            this.GEN_radNoDefine.Size = new System.Drawing.Size(81, 20);
            this.GEN_radNoDefine.TabIndex = 5;
            this.GEN_radNoDefine.TabStop = true;
            this.GEN_radNoDefine.Text = "--ไม่ระบุ--";
            this.GEN_radNoDefine.UseVisualStyleBackColor = true;
            this.GEN_radNoDefine.CheckedChanged += new System.EventHandler(this.GEN_radNoDefine_CheckedChanged);
            // 
            // GEN_radE
            // 
            this.GEN_radE.AutoSize = true;
            this.GEN_radE.Location = new System.Drawing.Point(193, 23);
            this.GEN_radE.Name = "GEN_radE";
            this.GEN_radE.Size = new System.Drawing.Size(33, 20);
            this.GEN_radE.TabIndex = 4;
            this.GEN_radE.TabStop = true;
            this.GEN_radE.Text = "จ";
            this.GEN_radE.UseVisualStyleBackColor = true;
            this.GEN_radE.CheckedChanged += new System.EventHandler(this.GEN_radE_CheckedChanged);
            // 
            // GEN_radD
            // 
            this.GEN_radD.AutoSize = true;
            this.GEN_radD.Location = new System.Drawing.Point(156, 23);
            this.GEN_radD.Name = "GEN_radD";
            this.GEN_radD.Size = new System.Drawing.Size(32, 20);
            this.GEN_radD.TabIndex = 3;
            this.GEN_radD.TabStop = true;
            this.GEN_radD.Text = "ง";
            this.GEN_radD.UseVisualStyleBackColor = true;
            this.GEN_radD.CheckedChanged += new System.EventHandler(this.GEN_radD_CheckedChanged);
            // 
            // GEN_radC
            // 
            this.GEN_radC.AutoSize = true;
            this.GEN_radC.Location = new System.Drawing.Point(118, 23);
            this.GEN_radC.Name = "GEN_radC";
            this.GEN_radC.Size = new System.Drawing.Size(34, 20);
            this.GEN_radC.TabIndex = 2;
            this.GEN_radC.TabStop = true;
            this.GEN_radC.Text = "ค";
            this.GEN_radC.UseVisualStyleBackColor = true;
            this.GEN_radC.CheckedChanged += new System.EventHandler(this.GEN_radC_CheckedChanged);
            // 
            // GEN_radB
            // 
            this.GEN_radB.AutoSize = true;
            this.GEN_radB.Location = new System.Drawing.Point(80, 23);
            this.GEN_radB.Name = "GEN_radB";
            this.GEN_radB.Size = new System.Drawing.Size(34, 20);
            this.GEN_radB.TabIndex = 1;
            this.GEN_radB.TabStop = true;
            this.GEN_radB.Text = "ข";
            this.GEN_radB.UseVisualStyleBackColor = true;
            this.GEN_radB.CheckedChanged += new System.EventHandler(this.GEN_radB_CheckedChanged);
            // 
            // GEN_radA
            // 
            this.GEN_radA.AutoSize = true;
            this.GEN_radA.Location = new System.Drawing.Point(39, 23);
            this.GEN_radA.Name = "GEN_radA";
            this.GEN_radA.Size = new System.Drawing.Size(34, 20);
            this.GEN_radA.TabIndex = 0;
            this.GEN_radA.TabStop = true;
            this.GEN_radA.Text = "ก";
            this.GEN_radA.UseVisualStyleBackColor = true;
            this.GEN_radA.CheckedChanged += new System.EventHandler(this.GEN_radA_CheckedChanged);
            // 
            // GEN_rtxGenExt
            // 
            this.GEN_rtxGenExt.Location = new System.Drawing.Point(600, 150);
            this.GEN_rtxGenExt.MaxLength = 1024;
            this.GEN_rtxGenExt.Name = "GEN_rtxGenExt";
            this.GEN_rtxGenExt.Size = new System.Drawing.Size(375, 57);
            this.GEN_rtxGenExt.TabIndex = 6;
            this.GEN_rtxGenExt.Text = "";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(459, 150);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(93, 16);
            this.label22.TabIndex = 5;
            this.label22.Text = "ข้อความเพิ่มเติม";
            // 
            // GEN_rtxGenName
            // 
            this.GEN_rtxGenName.Location = new System.Drawing.Point(600, 82);
            this.GEN_rtxGenName.MaxLength = 255;
            this.GEN_rtxGenName.Name = "GEN_rtxGenName";
            this.GEN_rtxGenName.Size = new System.Drawing.Size(375, 56);
            this.GEN_rtxGenName.TabIndex = 4;
            this.GEN_rtxGenName.Text = "";
            this.GEN_rtxGenName.TextChanged += new System.EventHandler(this.GEN_rtxGenName_TextChanged);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(459, 88);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(92, 16);
            this.label21.TabIndex = 3;
            this.label21.Text = "ชื่อสามัญทางยา";
            // 
            // GEN_panel1
            // 
            this.GEN_panel1.BackColor = System.Drawing.Color.Transparent;
            this.GEN_panel1.BackgroundImage = global::BradeLix.Properties.Resources.panel_01;
            this.GEN_panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.GEN_panel1.Controls.Add(this.label15);
            this.GEN_panel1.Controls.Add(this.GEN_cbxSearch);
            this.GEN_panel1.Controls.Add(this.GEN_tbxSearch);
            this.GEN_panel1.Controls.Add(this.label28);
            this.GEN_panel1.Location = new System.Drawing.Point(17, 537);
            this.GEN_panel1.Name = "GEN_panel1";
            this.GEN_panel1.Size = new System.Drawing.Size(414, 55);
            this.GEN_panel1.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label15.ForeColor = System.Drawing.Color.LightGray;
            this.label15.Location = new System.Drawing.Point(15, 27);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(30, 13);
            this.label15.TabIndex = 5;
            this.label15.Text = "[F7]";
            // 
            // GEN_cbxSearch
            // 
            this.GEN_cbxSearch.AutoSize = true;
            this.GEN_cbxSearch.ForeColor = System.Drawing.Color.Yellow;
            this.GEN_cbxSearch.Location = new System.Drawing.Point(219, 16);
            this.GEN_cbxSearch.Name = "GEN_cbxSearch";
            this.GEN_cbxSearch.Size = new System.Drawing.Size(182, 20);
            this.GEN_cbxSearch.TabIndex = 3;
            this.GEN_cbxSearch.Text = "ณ ตำแหน่งใดๆ บนชื่อสามัญฯ";
            this.GEN_cbxSearch.UseVisualStyleBackColor = true;
            this.GEN_cbxSearch.CheckedChanged += new System.EventHandler(this.GEN_cbxSearch_CheckedChanged);
            // 
            // GEN_tbxSearch
            // 
            this.GEN_tbxSearch.BackColor = System.Drawing.Color.Gold;
            this.GEN_tbxSearch.ForeColor = System.Drawing.Color.DarkRed;
            this.GEN_tbxSearch.Location = new System.Drawing.Point(64, 14);
            this.GEN_tbxSearch.Name = "GEN_tbxSearch";
            this.GEN_tbxSearch.Size = new System.Drawing.Size(145, 23);
            this.GEN_tbxSearch.TabIndex = 2;
            this.toolTip1.SetToolTip(this.GEN_tbxSearch, "กด Enter เพื่อไปเลือกรายการชื่อสามัญทางยา");
            this.GEN_tbxSearch.TextChanged += new System.EventHandler(this.GEN_tbxSearch_TextChanged);
            this.GEN_tbxSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GEN_tbxSearch_KeyDown);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Cordia New", 14.25F, System.Drawing.FontStyle.Bold);
            this.label28.ForeColor = System.Drawing.Color.Sienna;
            this.label28.Location = new System.Drawing.Point(14, 6);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(44, 24);
            this.label28.TabIndex = 1;
            this.label28.Text = "ค้นหา";
            // 
            // tabPageMAI
            // 
            this.tabPageMAI.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPageMAI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageMAI.Controls.Add(this.MAI_panelSearch);
            this.tabPageMAI.Controls.Add(this.MAI_radImporter);
            this.tabPageMAI.Controls.Add(this.MAI_radManufac);
            this.tabPageMAI.Controls.Add(this.label83);
            this.tabPageMAI.Controls.Add(this.MAI_cbxUseTitleCase);
            this.tabPageMAI.Controls.Add(this.label84);
            this.tabPageMAI.Controls.Add(this.MAI_imbDelete);
            this.tabPageMAI.Controls.Add(this.MAI_imbSave);
            this.tabPageMAI.Controls.Add(this.MAI_lbForm);
            this.tabPageMAI.Controls.Add(this.MAI_btNew);
            this.tabPageMAI.Controls.Add(this.MAI_tbxLastUpdate);
            this.tabPageMAI.Controls.Add(this.label86);
            this.tabPageMAI.Controls.Add(this.MAI_tbxCreateDate);
            this.tabPageMAI.Controls.Add(this.label87);
            this.tabPageMAI.Controls.Add(this.MAI_tbxCreateBy);
            this.tabPageMAI.Controls.Add(this.label89);
            this.tabPageMAI.Controls.Add(this.MAI_cbxSuppress);
            this.tabPageMAI.Controls.Add(this.label90);
            this.tabPageMAI.Controls.Add(this.MAI_rtxNote);
            this.tabPageMAI.Controls.Add(this.label91);
            this.tabPageMAI.Controls.Add(this.MAI_rtxManufacImporterName);
            this.tabPageMAI.Controls.Add(this.MAI_lbManufacImporterName);
            this.tabPageMAI.Controls.Add(this.MAI_imbReload);
            this.tabPageMAI.Controls.Add(this.label51);
            this.tabPageMAI.Controls.Add(this.MAI_dgvManufacImporterList);
            this.tabPageMAI.ForeColor = System.Drawing.Color.Navy;
            this.tabPageMAI.Location = new System.Drawing.Point(4, 29);
            this.tabPageMAI.Name = "tabPageMAI";
            this.tabPageMAI.Size = new System.Drawing.Size(1005, 614);
            this.tabPageMAI.TabIndex = 6;
            this.tabPageMAI.Text = "ผู้ผลิต/ผู้นำเข้า";
            // 
            // MAI_panelSearch
            // 
            this.MAI_panelSearch.BackColor = System.Drawing.Color.Transparent;
            this.MAI_panelSearch.BackgroundImage = global::BradeLix.Properties.Resources.panel_01;
            this.MAI_panelSearch.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MAI_panelSearch.Controls.Add(this.label57);
            this.MAI_panelSearch.Controls.Add(this.MAI_cbxSearch);
            this.MAI_panelSearch.Controls.Add(this.MAI_tbxSearch);
            this.MAI_panelSearch.Controls.Add(this.label58);
            this.MAI_panelSearch.Location = new System.Drawing.Point(17, 537);
            this.MAI_panelSearch.Name = "MAI_panelSearch";
            this.MAI_panelSearch.Size = new System.Drawing.Size(414, 55);
            this.MAI_panelSearch.TabIndex = 49;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label57.ForeColor = System.Drawing.Color.LightGray;
            this.label57.Location = new System.Drawing.Point(15, 27);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(30, 13);
            this.label57.TabIndex = 1;
            this.label57.Text = "[F7]";
            // 
            // MAI_cbxSearch
            // 
            this.MAI_cbxSearch.AutoSize = true;
            this.MAI_cbxSearch.ForeColor = System.Drawing.Color.Yellow;
            this.MAI_cbxSearch.Location = new System.Drawing.Point(249, 16);
            this.MAI_cbxSearch.Name = "MAI_cbxSearch";
            this.MAI_cbxSearch.Size = new System.Drawing.Size(142, 20);
            this.MAI_cbxSearch.TabIndex = 3;
            this.MAI_cbxSearch.Text = "ณ ตำแหน่งใดๆ บนชื่อ";
            this.MAI_cbxSearch.UseVisualStyleBackColor = true;
            this.MAI_cbxSearch.CheckedChanged += new System.EventHandler(this.MAI_cbxSearch_CheckedChanged);
            // 
            // MAI_tbxSearch
            // 
            this.MAI_tbxSearch.BackColor = System.Drawing.Color.Gold;
            this.MAI_tbxSearch.ForeColor = System.Drawing.Color.DarkRed;
            this.MAI_tbxSearch.Location = new System.Drawing.Point(64, 14);
            this.MAI_tbxSearch.Name = "MAI_tbxSearch";
            this.MAI_tbxSearch.Size = new System.Drawing.Size(145, 23);
            this.MAI_tbxSearch.TabIndex = 2;
            this.toolTip1.SetToolTip(this.MAI_tbxSearch, "กด Enter เพื่อไปเลือกรายการผู้ผลิต/ผู้นำเข้า");
            this.MAI_tbxSearch.TextChanged += new System.EventHandler(this.MAI_tbxSearch_TextChanged);
            this.MAI_tbxSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MAI_tbxSearch_KeyDown);
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Font = new System.Drawing.Font("Cordia New", 14.25F, System.Drawing.FontStyle.Bold);
            this.label58.ForeColor = System.Drawing.Color.Sienna;
            this.label58.Location = new System.Drawing.Point(14, 6);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(44, 24);
            this.label58.TabIndex = 0;
            this.label58.Text = "ค้นหา";
            // 
            // MAI_radImporter
            // 
            this.MAI_radImporter.AutoSize = true;
            this.MAI_radImporter.Font = new System.Drawing.Font("Cordia New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MAI_radImporter.ForeColor = System.Drawing.Color.Green;
            this.MAI_radImporter.Location = new System.Drawing.Point(898, 80);
            this.MAI_radImporter.Name = "MAI_radImporter";
            this.MAI_radImporter.Size = new System.Drawing.Size(77, 30);
            this.MAI_radImporter.TabIndex = 30;
            this.MAI_radImporter.TabStop = true;
            this.MAI_radImporter.Text = "ผู้นำเข้า";
            this.MAI_radImporter.UseVisualStyleBackColor = true;
            this.MAI_radImporter.CheckedChanged += new System.EventHandler(this.MAI_radImporter_CheckedChanged);
            // 
            // MAI_radManufac
            // 
            this.MAI_radManufac.AutoSize = true;
            this.MAI_radManufac.Font = new System.Drawing.Font("Cordia New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MAI_radManufac.ForeColor = System.Drawing.Color.Green;
            this.MAI_radManufac.Location = new System.Drawing.Point(810, 80);
            this.MAI_radManufac.Name = "MAI_radManufac";
            this.MAI_radManufac.Size = new System.Drawing.Size(67, 30);
            this.MAI_radManufac.TabIndex = 29;
            this.MAI_radManufac.TabStop = true;
            this.MAI_radManufac.Text = "ผู้ผลิต";
            this.MAI_radManufac.UseVisualStyleBackColor = true;
            this.MAI_radManufac.CheckedChanged += new System.EventHandler(this.MAI_radManufac_CheckedChanged);
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label83.ForeColor = System.Drawing.Color.Gray;
            this.label83.Location = new System.Drawing.Point(920, 510);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(30, 14);
            this.label83.TabIndex = 47;
            this.label83.Text = "[F9]";
            // 
            // MAI_cbxUseTitleCase
            // 
            this.MAI_cbxUseTitleCase.AutoSize = true;
            this.MAI_cbxUseTitleCase.Checked = true;
            this.MAI_cbxUseTitleCase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MAI_cbxUseTitleCase.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MAI_cbxUseTitleCase.ForeColor = System.Drawing.Color.Navy;
            this.MAI_cbxUseTitleCase.Location = new System.Drawing.Point(600, 128);
            this.MAI_cbxUseTitleCase.Name = "MAI_cbxUseTitleCase";
            this.MAI_cbxUseTitleCase.Size = new System.Drawing.Size(102, 18);
            this.MAI_cbxUseTitleCase.TabIndex = 34;
            this.MAI_cbxUseTitleCase.Text = "Use Title case";
            this.MAI_cbxUseTitleCase.UseVisualStyleBackColor = true;
            this.MAI_cbxUseTitleCase.CheckedChanged += new System.EventHandler(this.MAI_cbxUseTitleCase_CheckedChanged);
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
            this.label84.ForeColor = System.Drawing.Color.DimGray;
            this.label84.Location = new System.Drawing.Point(459, 175);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(30, 14);
            this.label84.TabIndex = 32;
            this.label84.Text = "[F5]";
            // 
            // MAI_imbDelete
            // 
            this.MAI_imbDelete.AutoSize = true;
            this.MAI_imbDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MAI_imbDelete.BackColor = System.Drawing.Color.Transparent;
            this.MAI_imbDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MAI_imbDelete.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_delete2;
            this.MAI_imbDelete.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_delete2_;
            this.MAI_imbDelete.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_delete2;
            this.MAI_imbDelete.Location = new System.Drawing.Point(821, 522);
            this.MAI_imbDelete.Margin = new System.Windows.Forms.Padding(0);
            this.MAI_imbDelete.Name = "MAI_imbDelete";
            this.MAI_imbDelete.Size = new System.Drawing.Size(74, 74);
            this.MAI_imbDelete.TabIndex = 46;
            this.MAI_imbDelete.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.MAI_imbDelete_ImageButtonMouseClick);
            // 
            // MAI_imbSave
            // 
            this.MAI_imbSave.AutoSize = true;
            this.MAI_imbSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MAI_imbSave.BackColor = System.Drawing.Color.Transparent;
            this.MAI_imbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MAI_imbSave.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_save01;
            this.MAI_imbSave.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_save01_;
            this.MAI_imbSave.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_save01;
            this.MAI_imbSave.Location = new System.Drawing.Point(901, 522);
            this.MAI_imbSave.Margin = new System.Windows.Forms.Padding(0);
            this.MAI_imbSave.Name = "MAI_imbSave";
            this.MAI_imbSave.Size = new System.Drawing.Size(74, 74);
            this.MAI_imbSave.TabIndex = 48;
            this.MAI_imbSave.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.MAI_imbSave_ImageButtonMouseClick);
            // 
            // MAI_lbForm
            // 
            this.MAI_lbForm.BackColor = System.Drawing.Color.RoyalBlue;
            this.MAI_lbForm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MAI_lbForm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MAI_lbForm.ForeColor = System.Drawing.Color.White;
            this.MAI_lbForm.Location = new System.Drawing.Point(462, 25);
            this.MAI_lbForm.Name = "MAI_lbForm";
            this.MAI_lbForm.Size = new System.Drawing.Size(513, 25);
            this.MAI_lbForm.TabIndex = 28;
            this.MAI_lbForm.Text = "สร้าง / แก้ไข ชื่อผู้ผลิตหรือผู้นำเข้า";
            this.MAI_lbForm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MAI_btNew
            // 
            this.MAI_btNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MAI_btNew.FlatAppearance.BorderSize = 0;
            this.MAI_btNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.MAI_btNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.MAI_btNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MAI_btNew.Image = global::BradeLix.Properties.Resources.pic_bt_new;
            this.MAI_btNew.Location = new System.Drawing.Point(564, 147);
            this.MAI_btNew.Name = "MAI_btNew";
            this.MAI_btNew.Size = new System.Drawing.Size(29, 29);
            this.MAI_btNew.TabIndex = 33;
            this.MAI_btNew.TabStop = false;
            this.MAI_btNew.UseVisualStyleBackColor = true;
            this.MAI_btNew.MouseLeave += new System.EventHandler(this.MAI_btNew_MouseLeave);
            this.MAI_btNew.Click += new System.EventHandler(this.MAI_btNew_Click);
            this.MAI_btNew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MAI_btNew_MouseDown);
            this.MAI_btNew.MouseHover += new System.EventHandler(this.MAI_btNew_MouseHover);
            this.MAI_btNew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MAI_btNew_MouseUp);
            // 
            // MAI_tbxLastUpdate
            // 
            this.MAI_tbxLastUpdate.BackColor = System.Drawing.SystemColors.Control;
            this.MAI_tbxLastUpdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MAI_tbxLastUpdate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MAI_tbxLastUpdate.ForeColor = System.Drawing.Color.Gray;
            this.MAI_tbxLastUpdate.Location = new System.Drawing.Point(600, 333);
            this.MAI_tbxLastUpdate.Name = "MAI_tbxLastUpdate";
            this.MAI_tbxLastUpdate.ReadOnly = true;
            this.MAI_tbxLastUpdate.Size = new System.Drawing.Size(146, 23);
            this.MAI_tbxLastUpdate.TabIndex = 41;
            this.MAI_tbxLastUpdate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label86.ForeColor = System.Drawing.Color.Navy;
            this.label86.Location = new System.Drawing.Point(459, 340);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(92, 16);
            this.label86.TabIndex = 40;
            this.label86.Text = "วันที่แก้ไขล่าสุด";
            // 
            // MAI_tbxCreateDate
            // 
            this.MAI_tbxCreateDate.BackColor = System.Drawing.SystemColors.Control;
            this.MAI_tbxCreateDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MAI_tbxCreateDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MAI_tbxCreateDate.ForeColor = System.Drawing.Color.Gray;
            this.MAI_tbxCreateDate.Location = new System.Drawing.Point(600, 299);
            this.MAI_tbxCreateDate.Name = "MAI_tbxCreateDate";
            this.MAI_tbxCreateDate.ReadOnly = true;
            this.MAI_tbxCreateDate.Size = new System.Drawing.Size(146, 23);
            this.MAI_tbxCreateDate.TabIndex = 39;
            this.MAI_tbxCreateDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label87.ForeColor = System.Drawing.Color.Navy;
            this.label87.Location = new System.Drawing.Point(459, 306);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(57, 16);
            this.label87.TabIndex = 38;
            this.label87.Text = "วันที่สร้าง";
            // 
            // MAI_tbxCreateBy
            // 
            this.MAI_tbxCreateBy.BackColor = System.Drawing.SystemColors.Control;
            this.MAI_tbxCreateBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MAI_tbxCreateBy.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MAI_tbxCreateBy.ForeColor = System.Drawing.Color.Gray;
            this.MAI_tbxCreateBy.Location = new System.Drawing.Point(600, 366);
            this.MAI_tbxCreateBy.Name = "MAI_tbxCreateBy";
            this.MAI_tbxCreateBy.ReadOnly = true;
            this.MAI_tbxCreateBy.Size = new System.Drawing.Size(90, 23);
            this.MAI_tbxCreateBy.TabIndex = 43;
            this.MAI_tbxCreateBy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label89.ForeColor = System.Drawing.Color.Navy;
            this.label89.Location = new System.Drawing.Point(459, 373);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(82, 16);
            this.label89.TabIndex = 42;
            this.label89.Text = "ผู้สร้างรายการ";
            // 
            // MAI_cbxSuppress
            // 
            this.MAI_cbxSuppress.AutoSize = true;
            this.MAI_cbxSuppress.BackColor = System.Drawing.Color.Tomato;
            this.MAI_cbxSuppress.FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
            this.MAI_cbxSuppress.Location = new System.Drawing.Point(600, 412);
            this.MAI_cbxSuppress.Name = "MAI_cbxSuppress";
            this.MAI_cbxSuppress.Size = new System.Drawing.Size(15, 14);
            this.MAI_cbxSuppress.TabIndex = 45;
            this.MAI_cbxSuppress.UseVisualStyleBackColor = false;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label90.ForeColor = System.Drawing.Color.Red;
            this.label90.Location = new System.Drawing.Point(459, 410);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(68, 16);
            this.label90.TabIndex = 44;
            this.label90.Text = "ระงับการใช้";
            // 
            // MAI_rtxNote
            // 
            this.MAI_rtxNote.Location = new System.Drawing.Point(600, 215);
            this.MAI_rtxNote.MaxLength = 1024;
            this.MAI_rtxNote.Name = "MAI_rtxNote";
            this.MAI_rtxNote.Size = new System.Drawing.Size(375, 57);
            this.MAI_rtxNote.TabIndex = 37;
            this.MAI_rtxNote.Text = "";
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Location = new System.Drawing.Point(459, 215);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(41, 16);
            this.label91.TabIndex = 36;
            this.label91.Text = "บันทึก";
            // 
            // MAI_rtxManufacImporterName
            // 
            this.MAI_rtxManufacImporterName.Location = new System.Drawing.Point(600, 147);
            this.MAI_rtxManufacImporterName.MaxLength = 255;
            this.MAI_rtxManufacImporterName.Name = "MAI_rtxManufacImporterName";
            this.MAI_rtxManufacImporterName.Size = new System.Drawing.Size(375, 56);
            this.MAI_rtxManufacImporterName.TabIndex = 35;
            this.MAI_rtxManufacImporterName.Text = "";
            this.MAI_rtxManufacImporterName.TextChanged += new System.EventHandler(this.MAI_rtxManufacImporterName_TextChanged);
            // 
            // MAI_lbManufacImporterName
            // 
            this.MAI_lbManufacImporterName.AutoSize = true;
            this.MAI_lbManufacImporterName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MAI_lbManufacImporterName.Location = new System.Drawing.Point(459, 153);
            this.MAI_lbManufacImporterName.Name = "MAI_lbManufacImporterName";
            this.MAI_lbManufacImporterName.Size = new System.Drawing.Size(69, 19);
            this.MAI_lbManufacImporterName.TabIndex = 31;
            this.MAI_lbManufacImporterName.Text = "ชื่อผู้ผลิต";
            // 
            // MAI_imbReload
            // 
            this.MAI_imbReload.AutoSize = true;
            this.MAI_imbReload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MAI_imbReload.BackColor = System.Drawing.Color.Gray;
            this.MAI_imbReload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MAI_imbReload.ImageButtonNormal = global::BradeLix.Properties.Resources.icon_reload01;
            this.MAI_imbReload.ImageButtonPressed = global::BradeLix.Properties.Resources.icon_reload01_dn;
            this.MAI_imbReload.ImageButtonSelected = global::BradeLix.Properties.Resources.icon_reload01_up;
            this.MAI_imbReload.Location = new System.Drawing.Point(398, 26);
            this.MAI_imbReload.Margin = new System.Windows.Forms.Padding(0);
            this.MAI_imbReload.Name = "MAI_imbReload";
            this.MAI_imbReload.Size = new System.Drawing.Size(25, 25);
            this.MAI_imbReload.TabIndex = 26;
            this.MAI_imbReload.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.MAI_imbReload_ImageButtonMouseClick);
            // 
            // label51
            // 
            this.label51.BackColor = System.Drawing.Color.Transparent;
            this.label51.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label51.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label51.ForeColor = System.Drawing.Color.White;
            this.label51.Image = global::BradeLix.Properties.Resources.caption_bar_black_short;
            this.label51.Location = new System.Drawing.Point(27, 26);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(397, 25);
            this.label51.TabIndex = 25;
            this.label51.Text = "[F4] - รายชื่อผู้ผลิด/ผู้นำเข้า";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MAI_dgvManufacImporterList
            // 
            this.MAI_dgvManufacImporterList.AllowUserToAddRows = false;
            this.MAI_dgvManufacImporterList.AllowUserToDeleteRows = false;
            this.MAI_dgvManufacImporterList.AllowUserToOrderColumns = true;
            this.MAI_dgvManufacImporterList.AllowUserToResizeColumns = false;
            this.MAI_dgvManufacImporterList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.MAI_dgvManufacImporterList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.MAI_dgvManufacImporterList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MAI_dgvManufacImporterList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Lavender;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.MAI_dgvManufacImporterList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.MAI_dgvManufacImporterList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MAI_dgvManufacImporterList.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.MAI_dgvManufacImporterList.EnableHeadersVisualStyles = false;
            this.MAI_dgvManufacImporterList.Location = new System.Drawing.Point(27, 51);
            this.MAI_dgvManufacImporterList.MultiSelect = false;
            this.MAI_dgvManufacImporterList.Name = "MAI_dgvManufacImporterList";
            this.MAI_dgvManufacImporterList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.MAI_dgvManufacImporterList.RowHeadersVisible = false;
            this.MAI_dgvManufacImporterList.RowTemplate.Height = 24;
            this.MAI_dgvManufacImporterList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.MAI_dgvManufacImporterList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.MAI_dgvManufacImporterList.Size = new System.Drawing.Size(397, 490);
            this.MAI_dgvManufacImporterList.TabIndex = 27;
            this.MAI_dgvManufacImporterList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.MAI_dgvManufacImporterList_ColumnHeaderMouseClick);
            this.MAI_dgvManufacImporterList.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MAI_dgvManufacImporterList_KeyPress);
            this.MAI_dgvManufacImporterList.SelectionChanged += new System.EventHandler(this.MAI_dgvManufacImporterList_SelectionChanged);
            this.MAI_dgvManufacImporterList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.MAI_dgvManufacImporterList_CellContentClick);
            // 
            // tabPageMED
            // 
            this.tabPageMED.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPageMED.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageMED.Controls.Add(this.MED_panelItemsDelete);
            this.tabPageMED.Controls.Add(this.MED_imbChangeId);
            this.tabPageMED.Controls.Add(this.MED_pbxShowCreatedInfo);
            this.tabPageMED.Controls.Add(this.MED_panelShowCreatedInfo);
            this.tabPageMED.Controls.Add(this.MED_lbManufacImporter);
            this.tabPageMED.Controls.Add(this.MED_lbIsManufacImporter);
            this.tabPageMED.Controls.Add(this.MED_panelManufacImporter);
            this.tabPageMED.Controls.Add(this.MED_imbGotoManufacImporter);
            this.tabPageMED.Controls.Add(this.MED_cbxManufacImporterTitleCase);
            this.tabPageMED.Controls.Add(this.MED_imbCreateNewManufacImporter);
            this.tabPageMED.Controls.Add(this.MED_mccManufacImporter);
            this.tabPageMED.Controls.Add(this.MED_tbxPackaging);
            this.tabPageMED.Controls.Add(this.MED_lbPackaging);
            this.tabPageMED.Controls.Add(this.MED_cbxDrug_in_KY13);
            this.tabPageMED.Controls.Add(this.MED_cbxDrug_in_KY11);
            this.tabPageMED.Controls.Add(this.MED_imbReload);
            this.tabPageMED.Controls.Add(this.MED_imbGotoGenericName);
            this.tabPageMED.Controls.Add(this.MED_mccLocation);
            this.tabPageMED.Controls.Add(this.label38);
            this.tabPageMED.Controls.Add(this.MED_lbUnitCount);
            this.tabPageMED.Controls.Add(this.MED_imbSave);
            this.tabPageMED.Controls.Add(this.MED_cbxGenericNameTitleCase);
            this.tabPageMED.Controls.Add(this.MED_imbCreateNewGenericNameId);
            this.tabPageMED.Controls.Add(this.label45);
            this.tabPageMED.Controls.Add(this.MED_cbxVatExcempt);
            this.tabPageMED.Controls.Add(this.MED_gbxGenNameSubAcc);
            this.tabPageMED.Controls.Add(this.label4);
            this.tabPageMED.Controls.Add(this.MED_btSetLabel);
            this.tabPageMED.Controls.Add(this.MED_btSetBOM);
            this.tabPageMED.Controls.Add(this.MED_groupBox_LotControl);
            this.tabPageMED.Controls.Add(this.MED_pbxPointerTradeName);
            this.tabPageMED.Controls.Add(this.MED_lbF5);
            this.tabPageMED.Controls.Add(this.MED_pbxMnu_ItemList);
            this.tabPageMED.Controls.Add(this.groupBox1);
            this.tabPageMED.Controls.Add(this.MED_pbxPointerItemType);
            this.tabPageMED.Controls.Add(this.MED_cboItemType);
            this.tabPageMED.Controls.Add(this.label36);
            this.tabPageMED.Controls.Add(this.MED_pbxItemCodeLock);
            this.tabPageMED.Controls.Add(this.MED_lbItemPatternWarning);
            this.tabPageMED.Controls.Add(this.MED_gbxExpiredAlert);
            this.tabPageMED.Controls.Add(this.pbxTip);
            this.tabPageMED.Controls.Add(this.MED_dgvItemList);
            this.tabPageMED.Controls.Add(this.MED_panel1);
            this.tabPageMED.Controls.Add(this.UAC_lbUserList);
            this.tabPageMED.Controls.Add(this.MED_mccGenericName);
            this.tabPageMED.Controls.Add(this.MED_mccRegGroupNo);
            this.tabPageMED.Controls.Add(this.MED_tbxRegNo);
            this.tabPageMED.Controls.Add(this.label17);
            this.tabPageMED.Controls.Add(this.MED_cboMedType);
            this.tabPageMED.Controls.Add(this.MED_lbMedType);
            this.tabPageMED.Controls.Add(this.MED_btNew);
            this.tabPageMED.Controls.Add(this.label8);
            this.tabPageMED.Controls.Add(this.MED_tbxDaysLeadTime);
            this.tabPageMED.Controls.Add(this.label6);
            this.tabPageMED.Controls.Add(this.MED_btUnitData);
            this.tabPageMED.Controls.Add(this.MED_cbxSuppress);
            this.tabPageMED.Controls.Add(this.label20);
            this.tabPageMED.Controls.Add(this.lbRecordMode);
            this.tabPageMED.Controls.Add(this.MED_lbGenericName);
            this.tabPageMED.Controls.Add(this.MED_tbxTradeName);
            this.tabPageMED.Controls.Add(this.MED_lbTradeName);
            this.tabPageMED.Controls.Add(this.label1);
            this.tabPageMED.Controls.Add(this.MED_tbxItemCode);
            this.tabPageMED.Controls.Add(this.panel3);
            this.tabPageMED.ForeColor = System.Drawing.Color.Navy;
            this.tabPageMED.ImageIndex = 0;
            this.tabPageMED.Location = new System.Drawing.Point(4, 29);
            this.tabPageMED.Name = "tabPageMED";
            this.tabPageMED.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMED.Size = new System.Drawing.Size(1005, 614);
            this.tabPageMED.TabIndex = 0;
            this.tabPageMED.Text = "สินค้า";
            this.tabPageMED.ToolTipText = "สร้างรหัสยาใหม่";
            this.tabPageMED.Click += new System.EventHandler(this.tabPageMED_Click);
            // 
            // MED_panelItemsDelete
            // 
            this.MED_panelItemsDelete.BackColor = System.Drawing.Color.White;
            this.MED_panelItemsDelete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MED_panelItemsDelete.Controls.Add(this.MED_lbItemsDelete3);
            this.MED_panelItemsDelete.Controls.Add(this.MED_lbItemsDelete2);
            this.MED_panelItemsDelete.Controls.Add(this.MED_lbItemsDelete1);
            this.MED_panelItemsDelete.Location = new System.Drawing.Point(402, 511);
            this.MED_panelItemsDelete.Name = "MED_panelItemsDelete";
            this.MED_panelItemsDelete.Padding = new System.Windows.Forms.Padding(3);
            this.MED_panelItemsDelete.Size = new System.Drawing.Size(215, 80);
            this.MED_panelItemsDelete.TabIndex = 123;
            this.MED_panelItemsDelete.Visible = false;
            // 
            // MED_lbItemsDelete3
            // 
            this.MED_lbItemsDelete3.Dock = System.Windows.Forms.DockStyle.Top;
            this.MED_lbItemsDelete3.Location = new System.Drawing.Point(3, 51);
            this.MED_lbItemsDelete3.Name = "MED_lbItemsDelete3";
            this.MED_lbItemsDelete3.Size = new System.Drawing.Size(207, 24);
            this.MED_lbItemsDelete3.TabIndex = 2;
            this.MED_lbItemsDelete3.Text = "ลบรายการที่ทำเครื่องหมายเตรียมลบ";
            this.MED_lbItemsDelete3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MED_lbItemsDelete3.Click += new System.EventHandler(this.MED_lbItemsDelete3_Click);
            this.MED_lbItemsDelete3.MouseHover += new System.EventHandler(this.MED_lbItemsDelete3_MouseHover);
            // 
            // MED_lbItemsDelete2
            // 
            this.MED_lbItemsDelete2.Dock = System.Windows.Forms.DockStyle.Top;
            this.MED_lbItemsDelete2.Location = new System.Drawing.Point(3, 27);
            this.MED_lbItemsDelete2.Name = "MED_lbItemsDelete2";
            this.MED_lbItemsDelete2.Size = new System.Drawing.Size(207, 24);
            this.MED_lbItemsDelete2.TabIndex = 1;
            this.MED_lbItemsDelete2.Text = "ลบรายการที่ถูกระงับทั้งหมด";
            this.MED_lbItemsDelete2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MED_lbItemsDelete2.Click += new System.EventHandler(this.MED_lbItemsDelete2_Click);
            this.MED_lbItemsDelete2.MouseHover += new System.EventHandler(this.MED_lbItemsDelete2_MouseHover);
            // 
            // MED_lbItemsDelete1
            // 
            this.MED_lbItemsDelete1.Dock = System.Windows.Forms.DockStyle.Top;
            this.MED_lbItemsDelete1.Location = new System.Drawing.Point(3, 3);
            this.MED_lbItemsDelete1.Name = "MED_lbItemsDelete1";
            this.MED_lbItemsDelete1.Size = new System.Drawing.Size(207, 24);
            this.MED_lbItemsDelete1.TabIndex = 0;
            this.MED_lbItemsDelete1.Text = "ลบรายการที่เลือก (1 รายการ)";
            this.MED_lbItemsDelete1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MED_lbItemsDelete1.Click += new System.EventHandler(this.MED_lbItemsDelete1_Click);
            this.MED_lbItemsDelete1.MouseHover += new System.EventHandler(this.MED_lbItemsDelete1_MouseHover);
            // 
            // MED_imbChangeId
            // 
            this.MED_imbChangeId.AutoSize = true;
            this.MED_imbChangeId.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MED_imbChangeId.BackColor = System.Drawing.Color.Transparent;
            this.MED_imbChangeId.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MED_imbChangeId.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_change_id;
            this.MED_imbChangeId.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_change_id_;
            this.MED_imbChangeId.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_change_id;
            this.MED_imbChangeId.Location = new System.Drawing.Point(501, 525);
            this.MED_imbChangeId.Margin = new System.Windows.Forms.Padding(0);
            this.MED_imbChangeId.Name = "MED_imbChangeId";
            this.MED_imbChangeId.Size = new System.Drawing.Size(74, 74);
            this.MED_imbChangeId.TabIndex = 121;
            this.MED_imbChangeId.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.MED_imbChangeId_ImageButtonMouseClick);
            // 
            // MED_pbxShowCreatedInfo
            // 
            this.MED_pbxShowCreatedInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MED_pbxShowCreatedInfo.Image = global::BradeLix.Properties.Resources.ico_warn01;
            this.MED_pbxShowCreatedInfo.Location = new System.Drawing.Point(623, 476);
            this.MED_pbxShowCreatedInfo.Name = "MED_pbxShowCreatedInfo";
            this.MED_pbxShowCreatedInfo.Size = new System.Drawing.Size(22, 21);
            this.MED_pbxShowCreatedInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.MED_pbxShowCreatedInfo.TabIndex = 120;
            this.MED_pbxShowCreatedInfo.TabStop = false;
            this.toolTip1.SetToolTip(this.MED_pbxShowCreatedInfo, "แสดงข้อมูลการสร้างรายการสินค้า");
            this.MED_pbxShowCreatedInfo.MouseLeave += new System.EventHandler(this.MED_pbxShowCreatedInfo_MouseLeave);
            this.MED_pbxShowCreatedInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MED_pbxShowCreatedInfo_MouseDown);
            this.MED_pbxShowCreatedInfo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MED_pbxShowCreatedInfo_MouseUp);
            // 
            // MED_panelShowCreatedInfo
            // 
            this.MED_panelShowCreatedInfo.BackColor = System.Drawing.Color.AliceBlue;
            this.MED_panelShowCreatedInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MED_panelShowCreatedInfo.Controls.Add(this.label12);
            this.MED_panelShowCreatedInfo.Controls.Add(this.MED_tbxCreateDate);
            this.MED_panelShowCreatedInfo.Controls.Add(this.MED_tbxCreateBy);
            this.MED_panelShowCreatedInfo.Controls.Add(this.MED_tbxLastUpdate);
            this.MED_panelShowCreatedInfo.Controls.Add(this.label18);
            this.MED_panelShowCreatedInfo.Controls.Add(this.label19);
            this.MED_panelShowCreatedInfo.Controls.Add(this.label16);
            this.MED_panelShowCreatedInfo.Location = new System.Drawing.Point(803, 390);
            this.MED_panelShowCreatedInfo.Name = "MED_panelShowCreatedInfo";
            this.MED_panelShowCreatedInfo.Size = new System.Drawing.Size(183, 213);
            this.MED_panelShowCreatedInfo.TabIndex = 44;
            this.MED_panelShowCreatedInfo.Visible = false;
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.DimGray;
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label12.Dock = System.Windows.Forms.DockStyle.Top;
            this.label12.ForeColor = System.Drawing.Color.Gold;
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(181, 23);
            this.label12.TabIndex = 0;
            this.label12.Text = "ข้อมูลการสร้างรายการสินค้า";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MED_tbxCreateDate
            // 
            this.MED_tbxCreateDate.BackColor = System.Drawing.SystemColors.Control;
            this.MED_tbxCreateDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MED_tbxCreateDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_tbxCreateDate.ForeColor = System.Drawing.Color.Gray;
            this.MED_tbxCreateDate.Location = new System.Drawing.Point(14, 61);
            this.MED_tbxCreateDate.Name = "MED_tbxCreateDate";
            this.MED_tbxCreateDate.ReadOnly = true;
            this.MED_tbxCreateDate.Size = new System.Drawing.Size(153, 23);
            this.MED_tbxCreateDate.TabIndex = 2;
            this.MED_tbxCreateDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // MED_tbxCreateBy
            // 
            this.MED_tbxCreateBy.BackColor = System.Drawing.SystemColors.Control;
            this.MED_tbxCreateBy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MED_tbxCreateBy.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_tbxCreateBy.ForeColor = System.Drawing.Color.Gray;
            this.MED_tbxCreateBy.Location = new System.Drawing.Point(14, 170);
            this.MED_tbxCreateBy.Name = "MED_tbxCreateBy";
            this.MED_tbxCreateBy.ReadOnly = true;
            this.MED_tbxCreateBy.Size = new System.Drawing.Size(153, 23);
            this.MED_tbxCreateBy.TabIndex = 6;
            this.MED_tbxCreateBy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // MED_tbxLastUpdate
            // 
            this.MED_tbxLastUpdate.BackColor = System.Drawing.SystemColors.Control;
            this.MED_tbxLastUpdate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MED_tbxLastUpdate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_tbxLastUpdate.ForeColor = System.Drawing.Color.Gray;
            this.MED_tbxLastUpdate.Location = new System.Drawing.Point(14, 116);
            this.MED_tbxLastUpdate.Name = "MED_tbxLastUpdate";
            this.MED_tbxLastUpdate.ReadOnly = true;
            this.MED_tbxLastUpdate.Size = new System.Drawing.Size(153, 23);
            this.MED_tbxLastUpdate.TabIndex = 4;
            this.MED_tbxLastUpdate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label18.ForeColor = System.Drawing.Color.DimGray;
            this.label18.Location = new System.Drawing.Point(12, 42);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(57, 16);
            this.label18.TabIndex = 1;
            this.label18.Text = "วันที่สร้าง";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label19.ForeColor = System.Drawing.Color.DimGray;
            this.label19.Location = new System.Drawing.Point(11, 97);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(92, 16);
            this.label19.TabIndex = 3;
            this.label19.Text = "วันที่แก้ไขล่าสุด";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label16.ForeColor = System.Drawing.Color.DimGray;
            this.label16.Location = new System.Drawing.Point(12, 150);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(82, 16);
            this.label16.TabIndex = 5;
            this.label16.Text = "ผู้สร้างรายการ";
            // 
            // MED_lbManufacImporter
            // 
            this.MED_lbManufacImporter.AutoSize = true;
            this.MED_lbManufacImporter.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_lbManufacImporter.ForeColor = System.Drawing.Color.Navy;
            this.MED_lbManufacImporter.Location = new System.Drawing.Point(433, 186);
            this.MED_lbManufacImporter.Name = "MED_lbManufacImporter";
            this.MED_lbManufacImporter.Size = new System.Drawing.Size(85, 16);
            this.MED_lbManufacImporter.TabIndex = 20;
            this.MED_lbManufacImporter.Text = "ผู้ผลิด/ผู้นำเข้า";
            // 
            // MED_lbIsManufacImporter
            // 
            this.MED_lbIsManufacImporter.AutoSize = true;
            this.MED_lbIsManufacImporter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_lbIsManufacImporter.Location = new System.Drawing.Point(710, 165);
            this.MED_lbIsManufacImporter.Name = "MED_lbIsManufacImporter";
            this.MED_lbIsManufacImporter.Size = new System.Drawing.Size(26, 14);
            this.MED_lbIsManufacImporter.TabIndex = 22;
            this.MED_lbIsManufacImporter.Text = "เป็น";
            // 
            // MED_panelManufacImporter
            // 
            this.MED_panelManufacImporter.Controls.Add(this.MED_radIsImporter);
            this.MED_panelManufacImporter.Controls.Add(this.MED_radIsManufac);
            this.MED_panelManufacImporter.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_panelManufacImporter.Location = new System.Drawing.Point(742, 160);
            this.MED_panelManufacImporter.Name = "MED_panelManufacImporter";
            this.MED_panelManufacImporter.Size = new System.Drawing.Size(131, 22);
            this.MED_panelManufacImporter.TabIndex = 23;
            // 
            // MED_radIsImporter
            // 
            this.MED_radIsImporter.AutoSize = true;
            this.MED_radIsImporter.Location = new System.Drawing.Point(64, 3);
            this.MED_radIsImporter.Name = "MED_radIsImporter";
            this.MED_radIsImporter.Size = new System.Drawing.Size(62, 18);
            this.MED_radIsImporter.TabIndex = 1;
            this.MED_radIsImporter.TabStop = true;
            this.MED_radIsImporter.Text = "ผู้นำเข้า";
            this.MED_radIsImporter.UseVisualStyleBackColor = true;
            this.MED_radIsImporter.CheckedChanged += new System.EventHandler(this.MED_radIsImporter_CheckedChanged);
            // 
            // MED_radIsManufac
            // 
            this.MED_radIsManufac.AutoSize = true;
            this.MED_radIsManufac.Location = new System.Drawing.Point(4, 3);
            this.MED_radIsManufac.Name = "MED_radIsManufac";
            this.MED_radIsManufac.Size = new System.Drawing.Size(53, 18);
            this.MED_radIsManufac.TabIndex = 0;
            this.MED_radIsManufac.TabStop = true;
            this.MED_radIsManufac.Text = "ผู้ผลิต";
            this.MED_radIsManufac.UseVisualStyleBackColor = true;
            this.MED_radIsManufac.CheckedChanged += new System.EventHandler(this.MED_radIsManufac_CheckedChanged);
            // 
            // MED_imbGotoManufacImporter
            // 
            this.MED_imbGotoManufacImporter.AutoSize = true;
            this.MED_imbGotoManufacImporter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MED_imbGotoManufacImporter.BackColor = System.Drawing.Color.Transparent;
            this.MED_imbGotoManufacImporter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MED_imbGotoManufacImporter.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_goto;
            this.MED_imbGotoManufacImporter.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_goto_dn;
            this.MED_imbGotoManufacImporter.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_goto_up;
            this.MED_imbGotoManufacImporter.Location = new System.Drawing.Point(936, 156);
            this.MED_imbGotoManufacImporter.Margin = new System.Windows.Forms.Padding(0);
            this.MED_imbGotoManufacImporter.Name = "MED_imbGotoManufacImporter";
            this.MED_imbGotoManufacImporter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.MED_imbGotoManufacImporter.Size = new System.Drawing.Size(43, 22);
            this.MED_imbGotoManufacImporter.TabIndex = 26;
            this.MED_imbGotoManufacImporter.Visible = false;
            this.MED_imbGotoManufacImporter.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.MED_imbGotoManufacImporter_ImageButtonMouseClick);
            this.MED_imbGotoManufacImporter.Enter += new System.EventHandler(this.MED_imbGotoManufacImporter_Enter);
            // 
            // MED_cbxManufacImporterTitleCase
            // 
            this.MED_cbxManufacImporterTitleCase.AutoSize = true;
            this.MED_cbxManufacImporterTitleCase.Checked = true;
            this.MED_cbxManufacImporterTitleCase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MED_cbxManufacImporterTitleCase.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_cbxManufacImporterTitleCase.ForeColor = System.Drawing.Color.Navy;
            this.MED_cbxManufacImporterTitleCase.Location = new System.Drawing.Point(593, 165);
            this.MED_cbxManufacImporterTitleCase.Name = "MED_cbxManufacImporterTitleCase";
            this.MED_cbxManufacImporterTitleCase.Size = new System.Drawing.Size(102, 18);
            this.MED_cbxManufacImporterTitleCase.TabIndex = 21;
            this.MED_cbxManufacImporterTitleCase.Text = "Use Title case";
            this.toolTip1.SetToolTip(this.MED_cbxManufacImporterTitleCase, "ให้ทุกคำขึ้นต้นด้วยอักษรพิมพ์ใหญ่");
            this.MED_cbxManufacImporterTitleCase.UseVisualStyleBackColor = true;
            // 
            // MED_imbCreateNewManufacImporter
            // 
            this.MED_imbCreateNewManufacImporter.AutoSize = true;
            this.MED_imbCreateNewManufacImporter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MED_imbCreateNewManufacImporter.BackColor = System.Drawing.Color.Transparent;
            this.MED_imbCreateNewManufacImporter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MED_imbCreateNewManufacImporter.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_create_new01_blue;
            this.MED_imbCreateNewManufacImporter.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_create_new01_blue_dn;
            this.MED_imbCreateNewManufacImporter.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_create_new01_blue_up;
            this.MED_imbCreateNewManufacImporter.Location = new System.Drawing.Point(884, 160);
            this.MED_imbCreateNewManufacImporter.Margin = new System.Windows.Forms.Padding(0);
            this.MED_imbCreateNewManufacImporter.Name = "MED_imbCreateNewManufacImporter";
            this.MED_imbCreateNewManufacImporter.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.MED_imbCreateNewManufacImporter.Size = new System.Drawing.Size(96, 21);
            this.MED_imbCreateNewManufacImporter.TabIndex = 25;
            this.MED_imbCreateNewManufacImporter.Visible = false;
            this.MED_imbCreateNewManufacImporter.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.MED_imbCreateNewManufacImporter_ImageButtonMouseClick);
            // 
            // MED_mccManufacImporter
            // 
            this.MED_mccManufacImporter.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_mccManufacImporter.ForeColor = System.Drawing.Color.Blue;
            this.MED_mccManufacImporter.Location = new System.Drawing.Point(593, 183);
            this.MED_mccManufacImporter.MaxLength = 255;
            this.MED_mccManufacImporter.Name = "MED_mccManufacImporter";
            this.MED_mccManufacImporter.Size = new System.Drawing.Size(389, 23);
            this.MED_mccManufacImporter.TabIndex = 24;
            this.MED_mccManufacImporter.TextChanged += new System.EventHandler(this.MED_mccManufacImporter_TextChanged);
            this.MED_mccManufacImporter.Click += new System.EventHandler(this.MED_mccManufacImporter_Click);
            this.MED_mccManufacImporter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MED_mccManufacImporter_KeyDown);
            this.MED_mccManufacImporter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MED_mccManufacImporter_KeyPress);
            // 
            // MED_tbxPackaging
            // 
            this.MED_tbxPackaging.Location = new System.Drawing.Point(593, 255);
            this.MED_tbxPackaging.Name = "MED_tbxPackaging";
            this.MED_tbxPackaging.Size = new System.Drawing.Size(192, 23);
            this.MED_tbxPackaging.TabIndex = 30;
            // 
            // MED_lbPackaging
            // 
            this.MED_lbPackaging.AutoSize = true;
            this.MED_lbPackaging.Location = new System.Drawing.Point(433, 258);
            this.MED_lbPackaging.Name = "MED_lbPackaging";
            this.MED_lbPackaging.Size = new System.Drawing.Size(65, 16);
            this.MED_lbPackaging.TabIndex = 29;
            this.MED_lbPackaging.Text = "ขนาดบรรจุ";
            // 
            // MED_cbxDrug_in_KY13
            // 
            this.MED_cbxDrug_in_KY13.AutoSize = true;
            this.MED_cbxDrug_in_KY13.Location = new System.Drawing.Point(801, 256);
            this.MED_cbxDrug_in_KY13.Name = "MED_cbxDrug_in_KY13";
            this.MED_cbxDrug_in_KY13.Size = new System.Drawing.Size(188, 20);
            this.MED_cbxDrug_in_KY13.TabIndex = 32;
            this.MED_cbxDrug_in_KY13.Text = "เป็นยาที่ อย. กำหนด (ข.ย.13)";
            this.MED_cbxDrug_in_KY13.UseVisualStyleBackColor = true;
            // 
            // MED_cbxDrug_in_KY11
            // 
            this.MED_cbxDrug_in_KY11.AutoSize = true;
            this.MED_cbxDrug_in_KY11.Location = new System.Drawing.Point(801, 226);
            this.MED_cbxDrug_in_KY11.Name = "MED_cbxDrug_in_KY11";
            this.MED_cbxDrug_in_KY11.Size = new System.Drawing.Size(188, 20);
            this.MED_cbxDrug_in_KY11.TabIndex = 31;
            this.MED_cbxDrug_in_KY11.Text = "เป็นยาที่ อย. กำหนด (ข.ย.11)";
            this.MED_cbxDrug_in_KY11.UseVisualStyleBackColor = true;
            // 
            // MED_imbReload
            // 
            this.MED_imbReload.AutoSize = true;
            this.MED_imbReload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MED_imbReload.BackColor = System.Drawing.Color.Gray;
            this.MED_imbReload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MED_imbReload.ImageButtonNormal = global::BradeLix.Properties.Resources.icon_reload01;
            this.MED_imbReload.ImageButtonPressed = global::BradeLix.Properties.Resources.icon_reload01_dn;
            this.MED_imbReload.ImageButtonSelected = global::BradeLix.Properties.Resources.icon_reload01_up;
            this.MED_imbReload.Location = new System.Drawing.Point(385, 14);
            this.MED_imbReload.Margin = new System.Windows.Forms.Padding(0);
            this.MED_imbReload.Name = "MED_imbReload";
            this.MED_imbReload.Size = new System.Drawing.Size(25, 25);
            this.MED_imbReload.TabIndex = 1;
            this.MED_imbReload.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.MED_imbReload_ImageButtonMouseClick);
            // 
            // MED_imbGotoGenericName
            // 
            this.MED_imbGotoGenericName.AutoSize = true;
            this.MED_imbGotoGenericName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MED_imbGotoGenericName.BackColor = System.Drawing.Color.Transparent;
            this.MED_imbGotoGenericName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MED_imbGotoGenericName.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_goto;
            this.MED_imbGotoGenericName.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_goto_dn;
            this.MED_imbGotoGenericName.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_goto_up;
            this.MED_imbGotoGenericName.Location = new System.Drawing.Point(936, 100);
        }
        #endregion
    }
}
