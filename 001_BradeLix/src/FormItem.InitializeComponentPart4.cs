/*
 * Sets layout, fonts, images, tooltips and event handlers for controls on several tab pages of the
 * item form.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Npgsql;
using BradeLix.Properties;
using Microsoft.Win32;

namespace BradeLix {
    public partial class FormItem : UI_Screen {

        /// <summary>
        /// Every control used here must already be constructed, or the first property assignment
        /// throws.
        /// </summary>
        private void InitializeComponentPart4() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormItem));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();

            this.lbRecordMode.Location = new System.Drawing.Point(1000, 3);
            this.lbRecordMode.Name = "lbRecordMode";
            this.lbRecordMode.Size = new System.Drawing.Size(0, 18);
            this.lbRecordMode.TabIndex = 5;
            this.lbRecordMode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // MED_lbGenericName
            // 
            this.MED_lbGenericName.AutoSize = true;
            this.MED_lbGenericName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_lbGenericName.ForeColor = System.Drawing.Color.Navy;
            this.MED_lbGenericName.Location = new System.Drawing.Point(433, 127);
            this.MED_lbGenericName.Name = "MED_lbGenericName";
            this.MED_lbGenericName.Size = new System.Drawing.Size(92, 16);
            this.MED_lbGenericName.TabIndex = 14;
            this.MED_lbGenericName.Text = "ชื่อสามัญทางยา";
            // 
            // MED_tbxTradeName
            // 
            this.MED_tbxTradeName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_tbxTradeName.ForeColor = System.Drawing.Color.DarkGreen;
            this.MED_tbxTradeName.Location = new System.Drawing.Point(593, 72);
            this.MED_tbxTradeName.MaxLength = 50;
            this.MED_tbxTradeName.Name = "MED_tbxTradeName";
            this.MED_tbxTradeName.Size = new System.Drawing.Size(389, 23);
            this.MED_tbxTradeName.TabIndex = 13;
            this.MED_tbxTradeName.TextChanged += new System.EventHandler(this.MED_tbxTradeName_TextChanged);
            this.MED_tbxTradeName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MED_tbxTradeName_KeyDown);
            // 
            // MED_lbTradeName
            // 
            this.MED_lbTradeName.AutoSize = true;
            this.MED_lbTradeName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_lbTradeName.ForeColor = System.Drawing.Color.Navy;
            this.MED_lbTradeName.Location = new System.Drawing.Point(433, 75);
            this.MED_lbTradeName.Name = "MED_lbTradeName";
            this.MED_lbTradeName.Size = new System.Drawing.Size(93, 16);
            this.MED_lbTradeName.TabIndex = 11;
            this.MED_lbTradeName.Text = "ชื่อการค้า/สินค้า";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Cordia New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.Navy;
            this.label1.Location = new System.Drawing.Point(432, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 24);
            this.label1.TabIndex = 6;
            this.label1.Text = "รหัสสินค้า";
            // 
            // MED_tbxItemCode
            // 
            this.MED_tbxItemCode.BackColor = System.Drawing.Color.Lavender;
            this.MED_tbxItemCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MED_tbxItemCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.MED_tbxItemCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MED_tbxItemCode.Location = new System.Drawing.Point(593, 30);
            this.MED_tbxItemCode.MaxLength = 20;
            this.MED_tbxItemCode.Name = "MED_tbxItemCode";
            this.MED_tbxItemCode.ReadOnly = true;
            this.MED_tbxItemCode.Size = new System.Drawing.Size(130, 23);
            this.MED_tbxItemCode.TabIndex = 7;
            this.MED_tbxItemCode.TextChanged += new System.EventHandler(this.MED_tbxItemCode_TextChanged);
            this.MED_tbxItemCode.Leave += new System.EventHandler(this.MED_tbxItemCode_Leave);
            this.MED_tbxItemCode.Validating += new System.ComponentModel.CancelEventHandler(this.MED_tbxItemCode_Validating);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Transparent;
            this.panel3.BackgroundImage = global::BradeLix.Properties.Resources.frame_item_image;
            this.panel3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel3.Controls.Add(this.MED_imbRemovePicItem);
            this.panel3.Controls.Add(this.MED_imbLoadPicItem);
            this.panel3.Controls.Add(this.MED_picItem);
            this.panel3.Location = new System.Drawing.Point(795, 383);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(198, 223);
            this.panel3.TabIndex = 42;
            // 
            // MED_imbRemovePicItem
            // 
            this.MED_imbRemovePicItem.AutoSize = true;
            this.MED_imbRemovePicItem.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MED_imbRemovePicItem.BackColor = System.Drawing.Color.Transparent;
            this.MED_imbRemovePicItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MED_imbRemovePicItem.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_pic_clear;
            this.MED_imbRemovePicItem.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_pic_clear_;
            this.MED_imbRemovePicItem.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_pic_clear;
            this.MED_imbRemovePicItem.Location = new System.Drawing.Point(129, 174);
            this.MED_imbRemovePicItem.Margin = new System.Windows.Forms.Padding(0);
            this.MED_imbRemovePicItem.Name = "MED_imbRemovePicItem";
            this.MED_imbRemovePicItem.Size = new System.Drawing.Size(44, 34);
            this.MED_imbRemovePicItem.TabIndex = 1;
            this.MED_imbRemovePicItem.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.MED_imbRemovePicItem_ImageButtonMouseClick);
            // 
            // MED_imbLoadPicItem
            // 
            this.MED_imbLoadPicItem.AutoSize = true;
            this.MED_imbLoadPicItem.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MED_imbLoadPicItem.BackColor = System.Drawing.Color.Transparent;
            this.MED_imbLoadPicItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MED_imbLoadPicItem.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_pic_load;
            this.MED_imbLoadPicItem.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_pic_load_;
            this.MED_imbLoadPicItem.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_pic_load;
            this.MED_imbLoadPicItem.Location = new System.Drawing.Point(87, 174);
            this.MED_imbLoadPicItem.Margin = new System.Windows.Forms.Padding(0);
            this.MED_imbLoadPicItem.Name = "MED_imbLoadPicItem";
            this.MED_imbLoadPicItem.Size = new System.Drawing.Size(44, 34);
            this.MED_imbLoadPicItem.TabIndex = 0;
            this.MED_imbLoadPicItem.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.MED_imbLoadPicItem_ImageButtonMouseClick);
            // 
            // MED_picItem
            // 
            this.MED_picItem.BackColor = System.Drawing.Color.DimGray;
            this.MED_picItem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MED_picItem.Location = new System.Drawing.Point(28, 22);
            this.MED_picItem.Name = "MED_picItem";
            this.MED_picItem.Size = new System.Drawing.Size(143, 141);
            this.MED_picItem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.MED_picItem.TabIndex = 82;
            this.MED_picItem.TabStop = false;
            this.MED_picItem.Click += new System.EventHandler(this.MED_picItem_Click);

            // 
            // tabPageMTM
            // 
            this.tabPageMTM.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPageMTM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageMTM.Controls.Add(this.MTM_imbReload);
            this.tabPageMTM.Controls.Add(this.MTM_imbSave);
            this.tabPageMTM.Controls.Add(this.MTM_imbDelete);
            this.tabPageMTM.Controls.Add(this.MTM_imbChangeId);
            this.tabPageMTM.Controls.Add(this.label47);
            this.tabPageMTM.Controls.Add(this.label42);
            this.tabPageMTM.Controls.Add(this.label13);
            this.tabPageMTM.Controls.Add(this.MTM_btNew);
            this.tabPageMTM.Controls.Add(this.label30);
            this.tabPageMTM.Controls.Add(this.MTM_groupBox_Attr);
            this.tabPageMTM.Controls.Add(this.MTM_dgvMedTypeList);
            this.tabPageMTM.Controls.Add(this.MTM_cbxSuppress);
            this.tabPageMTM.Controls.Add(this.label11);
            this.tabPageMTM.Controls.Add(this.MTM_tbxMedTypeDesc);
            this.tabPageMTM.Controls.Add(this.label9);
            this.tabPageMTM.Controls.Add(this.MTM_tbxMedTypeId);
            this.tabPageMTM.Controls.Add(this.label5);
            this.tabPageMTM.ForeColor = System.Drawing.Color.Navy;
            this.tabPageMTM.Location = new System.Drawing.Point(4, 29);
            this.tabPageMTM.Name = "tabPageMTM";
            this.tabPageMTM.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageMTM.Size = new System.Drawing.Size(1005, 614);
            this.tabPageMTM.TabIndex = 2;
            this.tabPageMTM.Text = "เพิ่ม/แก้ไขประเภทยา";
            // 
            // MTM_imbReload
            // 
            this.MTM_imbReload.AutoSize = true;
            this.MTM_imbReload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MTM_imbReload.BackColor = System.Drawing.Color.Gray;
            this.MTM_imbReload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MTM_imbReload.ImageButtonNormal = global::BradeLix.Properties.Resources.icon_reload01;
            this.MTM_imbReload.ImageButtonPressed = global::BradeLix.Properties.Resources.icon_reload01_dn;
            this.MTM_imbReload.ImageButtonSelected = global::BradeLix.Properties.Resources.icon_reload01_up;
            this.MTM_imbReload.Location = new System.Drawing.Point(399, 26);
            this.MTM_imbReload.Margin = new System.Windows.Forms.Padding(0);
            this.MTM_imbReload.Name = "MTM_imbReload";
            this.MTM_imbReload.Size = new System.Drawing.Size(25, 25);
            this.MTM_imbReload.TabIndex = 122;
            this.MTM_imbReload.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.MTM_imbReload_ImageButtonMouseClick);
            // 
            // MTM_imbSave
            // 
            this.MTM_imbSave.AutoSize = true;
            this.MTM_imbSave.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MTM_imbSave.BackColor = System.Drawing.Color.Transparent;
            this.MTM_imbSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MTM_imbSave.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_save01;
            this.MTM_imbSave.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_save01_;
            this.MTM_imbSave.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_save01;
            this.MTM_imbSave.Location = new System.Drawing.Point(901, 522);
            this.MTM_imbSave.Margin = new System.Windows.Forms.Padding(0);
            this.MTM_imbSave.Name = "MTM_imbSave";
            this.MTM_imbSave.Size = new System.Drawing.Size(74, 74);
            this.MTM_imbSave.TabIndex = 121;
            this.MTM_imbSave.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.MTM_imbSave_ImageButtonMouseClick);
            // 
            // MTM_imbDelete
            // 
            this.MTM_imbDelete.AutoSize = true;
            this.MTM_imbDelete.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MTM_imbDelete.BackColor = System.Drawing.Color.Transparent;
            this.MTM_imbDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MTM_imbDelete.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_delete2;
            this.MTM_imbDelete.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_delete2_;
            this.MTM_imbDelete.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_delete2;
            this.MTM_imbDelete.Location = new System.Drawing.Point(543, 519);
            this.MTM_imbDelete.Margin = new System.Windows.Forms.Padding(0);
            this.MTM_imbDelete.Name = "MTM_imbDelete";
            this.MTM_imbDelete.Size = new System.Drawing.Size(74, 74);
            this.MTM_imbDelete.TabIndex = 120;
            this.MTM_imbDelete.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.MTM_imbDelete_ImageButtonMouseClick);
            // 
            // MTM_imbChangeId
            // 
            this.MTM_imbChangeId.AutoSize = true;
            this.MTM_imbChangeId.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.MTM_imbChangeId.BackColor = System.Drawing.Color.Transparent;
            this.MTM_imbChangeId.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MTM_imbChangeId.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_change_id;
            this.MTM_imbChangeId.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_change_id_;
            this.MTM_imbChangeId.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_change_id;
            this.MTM_imbChangeId.Location = new System.Drawing.Point(462, 519);
            this.MTM_imbChangeId.Margin = new System.Windows.Forms.Padding(0);
            this.MTM_imbChangeId.Name = "MTM_imbChangeId";
            this.MTM_imbChangeId.Size = new System.Drawing.Size(74, 74);
            this.MTM_imbChangeId.TabIndex = 119;
            this.MTM_imbChangeId.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.MTM_imbChangeId_ImageButtonMouseClick);
            // 
            // label47
            // 
            this.label47.BackColor = System.Drawing.Color.RoyalBlue;
            this.label47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label47.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label47.ForeColor = System.Drawing.Color.White;
            this.label47.Location = new System.Drawing.Point(462, 25);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(513, 25);
            this.label47.TabIndex = 104;
            this.label47.Text = "สร้าง / แก้ไข ประเภทยา";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
            this.label42.ForeColor = System.Drawing.Color.Gray;
            this.label42.Location = new System.Drawing.Point(922, 509);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(30, 14);
            this.label42.TabIndex = 98;
            this.label42.Text = "[F9]";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
            this.label13.ForeColor = System.Drawing.Color.DimGray;
            this.label13.Location = new System.Drawing.Point(592, 90);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(30, 14);
            this.label13.TabIndex = 87;
            this.label13.Text = "[F5]";
            // 
            // MTM_btNew
            // 
            this.MTM_btNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MTM_btNew.FlatAppearance.BorderSize = 0;
            this.MTM_btNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.MTM_btNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.MTM_btNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.MTM_btNew.Image = global::BradeLix.Properties.Resources.pic_bt_new;
            this.MTM_btNew.Location = new System.Drawing.Point(763, 84);
            this.MTM_btNew.Name = "MTM_btNew";
            this.MTM_btNew.Size = new System.Drawing.Size(29, 29);
            this.MTM_btNew.TabIndex = 86;
            this.MTM_btNew.TabStop = false;
            this.toolTip2.SetToolTip(this.MTM_btNew, "[F3] - สร้างประเภทยาใหม่");
            this.MTM_btNew.UseVisualStyleBackColor = true;
            this.MTM_btNew.MouseLeave += new System.EventHandler(this.MTM_btNew_MouseLeave);
            this.MTM_btNew.Click += new System.EventHandler(this.MTM_btNew_Click);
            this.MTM_btNew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MTM_btNew_MouseDown);
            this.MTM_btNew.MouseHover += new System.EventHandler(this.MTM_btNew_MouseHover);
            this.MTM_btNew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MTM_btNew_MouseUp);
            // 
            // label30
            // 
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label30.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label30.ForeColor = System.Drawing.Color.White;
            this.label30.Image = global::BradeLix.Properties.Resources.caption_bar_black_short;
            this.label30.Location = new System.Drawing.Point(27, 26);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(397, 25);
            this.label30.TabIndex = 85;
            this.label30.Text = "[F4] - ประเภทยา";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MTM_groupBox_Attr
            // 
            this.MTM_groupBox_Attr.Controls.Add(this.panel1);
            this.MTM_groupBox_Attr.Controls.Add(this.MTM_radAttrLock);
            this.MTM_groupBox_Attr.Controls.Add(this.MTM_radAttrNormal);
            this.MTM_groupBox_Attr.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MTM_groupBox_Attr.Location = new System.Drawing.Point(462, 184);
            this.MTM_groupBox_Attr.Name = "MTM_groupBox_Attr";
            this.MTM_groupBox_Attr.Size = new System.Drawing.Size(513, 228);
            this.MTM_groupBox_Attr.TabIndex = 4;
            this.MTM_groupBox_Attr.TabStop = false;
            this.MTM_groupBox_Attr.Text = "ข้อกำหนด";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.SlateGray;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label10);
            this.panel1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.panel1.ForeColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(20, 80);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(475, 131);
            this.panel1.TabIndex = 2;
            // 
            // label10
            // 
            this.label10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label10.Location = new System.Drawing.Point(0, 0);
            this.label10.Name = "label10";
            this.label10.Padding = new System.Windows.Forms.Padding(3);
            this.label10.Size = new System.Drawing.Size(473, 129);
            this.label10.TabIndex = 0;
            this.label10.Text = resources.GetString("label10.Text");
            // 
            // MTM_radAttrLock
            // 
            this.MTM_radAttrLock.AutoSize = true;
            this.MTM_radAttrLock.Enabled = false;
            this.MTM_radAttrLock.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MTM_radAttrLock.Location = new System.Drawing.Point(49, 50);
            this.MTM_radAttrLock.Name = "MTM_radAttrLock";
            this.MTM_radAttrLock.Size = new System.Drawing.Size(182, 20);
            this.MTM_radAttrLock.TabIndex = 1;
            this.MTM_radAttrLock.Text = "ห้ามลบ/เปลี่ยนรหัสประเภทยา";
            this.MTM_radAttrLock.UseVisualStyleBackColor = true;
            // 
            // MTM_radAttrNormal
            // 
            this.MTM_radAttrNormal.AutoSize = true;
            this.MTM_radAttrNormal.Checked = true;
            this.MTM_radAttrNormal.Enabled = false;
            this.MTM_radAttrNormal.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.MTM_radAttrNormal.Location = new System.Drawing.Point(49, 26);
            this.MTM_radAttrNormal.Name = "MTM_radAttrNormal";
            this.MTM_radAttrNormal.Size = new System.Drawing.Size(56, 20);
            this.MTM_radAttrNormal.TabIndex = 0;
            this.MTM_radAttrNormal.TabStop = true;
            this.MTM_radAttrNormal.Text = "ทั่วไป";
            this.MTM_radAttrNormal.UseVisualStyleBackColor = true;
            // 
            // MTM_dgvMedTypeList
            // 
            this.MTM_dgvMedTypeList.AllowUserToAddRows = false;
            this.MTM_dgvMedTypeList.AllowUserToDeleteRows = false;
            this.MTM_dgvMedTypeList.AllowUserToResizeColumns = false;
            this.MTM_dgvMedTypeList.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.MTM_dgvMedTypeList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.MTM_dgvMedTypeList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.MTM_dgvMedTypeList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Lavender;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.MTM_dgvMedTypeList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.MTM_dgvMedTypeList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.MTM_dgvMedTypeList.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.MTM_dgvMedTypeList.EnableHeadersVisualStyles = false;
            this.MTM_dgvMedTypeList.Location = new System.Drawing.Point(27, 51);
            this.MTM_dgvMedTypeList.MultiSelect = false;
            this.MTM_dgvMedTypeList.Name = "MTM_dgvMedTypeList";
            this.MTM_dgvMedTypeList.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.MTM_dgvMedTypeList.RowHeadersVisible = false;
            this.MTM_dgvMedTypeList.RowTemplate.Height = 24;
            this.MTM_dgvMedTypeList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.MTM_dgvMedTypeList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.MTM_dgvMedTypeList.Size = new System.Drawing.Size(397, 535);
            this.MTM_dgvMedTypeList.TabIndex = 0;
            this.MTM_dgvMedTypeList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.MTM_dgvMedTypeList_ColumnHeaderMouseClick);
            this.MTM_dgvMedTypeList.SelectionChanged += new System.EventHandler(this.MTM_dgvMedTypeList_SelectionChanged);
            // 
            // MTM_cbxSuppress
            // 
            this.MTM_cbxSuppress.AutoSize = true;
            this.MTM_cbxSuppress.BackColor = System.Drawing.Color.Tomato;
            this.MTM_cbxSuppress.FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
            this.MTM_cbxSuppress.Location = new System.Drawing.Point(579, 446);
            this.MTM_cbxSuppress.Name = "MTM_cbxSuppress";
            this.MTM_cbxSuppress.Size = new System.Drawing.Size(15, 14);
            this.MTM_cbxSuppress.TabIndex = 6;
            this.MTM_cbxSuppress.UseVisualStyleBackColor = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.ForeColor = System.Drawing.Color.Red;
            this.label11.Location = new System.Drawing.Point(459, 446);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 16);
            this.label11.TabIndex = 5;
            this.label11.Text = "ระงับการใช้";
            // 
            // MTM_tbxMedTypeDesc
            // 
            this.MTM_tbxMedTypeDesc.Location = new System.Drawing.Point(628, 136);
            this.MTM_tbxMedTypeDesc.MaxLength = 60;
            this.MTM_tbxMedTypeDesc.Name = "MTM_tbxMedTypeDesc";
            this.MTM_tbxMedTypeDesc.Size = new System.Drawing.Size(256, 23);
            this.MTM_tbxMedTypeDesc.TabIndex = 3;
            this.MTM_tbxMedTypeDesc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MTM_tbxMedTypeDesc_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(459, 139);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(79, 16);
            this.label9.TabIndex = 2;
            this.label9.Text = "ชื่อประเภทยา";
            // 
            // MTM_tbxMedTypeId
            // 
            this.MTM_tbxMedTypeId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.MTM_tbxMedTypeId.Location = new System.Drawing.Point(628, 87);
            this.MTM_tbxMedTypeId.MaxLength = 10;
            this.MTM_tbxMedTypeId.Name = "MTM_tbxMedTypeId";
            this.MTM_tbxMedTypeId.Size = new System.Drawing.Size(131, 23);
            this.MTM_tbxMedTypeId.TabIndex = 1;
            this.MTM_tbxMedTypeId.TextChanged += new System.EventHandler(this.MTM_tbxMedTypeId_TextChanged);
            this.MTM_tbxMedTypeId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MTM_tbxMedTypeId_KeyDown);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Cordia New", 14.25F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(458, 87);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 24);
            this.label5.TabIndex = 0;
            this.label5.Text = "รหัสประเภทยา";
            // 
            // tabPageDMT
            // 
            this.tabPageDMT.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPageDMT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageDMT.Controls.Add(this.label50);
            this.tabPageDMT.Controls.Add(this.label49);
            this.tabPageDMT.Controls.Add(this.groupBox3);
            this.tabPageDMT.Controls.Add(this.groupBox2);
            this.tabPageDMT.Controls.Add(this.DMT_btMoveBackward);
            this.tabPageDMT.Controls.Add(this.DMT_btMoveForward);
            this.tabPageDMT.ForeColor = System.Drawing.Color.Navy;
            this.tabPageDMT.Location = new System.Drawing.Point(4, 29);
            this.tabPageDMT.Name = "tabPageDMT";
            this.tabPageDMT.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDMT.Size = new System.Drawing.Size(1005, 614);
            this.tabPageDMT.TabIndex = 3;
            this.tabPageDMT.Text = "ระบุประเภทยา";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label50.Location = new System.Drawing.Point(609, 23);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(155, 19);
            this.label50.TabIndex = 17;
            this.label50.Text = "ประเภทยาปลายทาง";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label49.Location = new System.Drawing.Point(36, 23);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(136, 19);
            this.label49.TabIndex = 16;
            this.label49.Text = "ประเภทยาต้นทาง";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this.DMT_info2);
            this.groupBox3.Controls.Add(this.DMT_lbTargetItemList2);
            this.groupBox3.Controls.Add(this.DMT_lbTargetItemList);
            this.groupBox3.Controls.Add(this.DMT_dgvTargetItem);
            this.groupBox3.Controls.Add(this.DMT_cboTargetMedType);
            this.groupBox3.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.groupBox3.ForeColor = System.Drawing.Color.Black;
            this.groupBox3.Location = new System.Drawing.Point(593, 39);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(393, 553);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            // 
            // DMT_info2
            // 
            this.DMT_info2.Image = global::BradeLix.Properties.Resources.ico_tip;
            this.DMT_info2.Location = new System.Drawing.Point(341, 89);
            this.DMT_info2.Name = "DMT_info2";
            this.DMT_info2.Size = new System.Drawing.Size(31, 18);
            this.DMT_info2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DMT_info2.TabIndex = 13;
            this.DMT_info2.TabStop = false;
            this.toolTip1.SetToolTip(this.DMT_info2, resources.GetString("DMT_info2.ToolTip"));
            // 
            // DMT_lbTargetItemList2
            // 
            this.DMT_lbTargetItemList2.Font = new System.Drawing.Font("Angsana New", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DMT_lbTargetItemList2.ForeColor = System.Drawing.Color.OrangeRed;
            this.DMT_lbTargetItemList2.Location = new System.Drawing.Point(17, 83);
            this.DMT_lbTargetItemList2.Name = "DMT_lbTargetItemList2";
            this.DMT_lbTargetItemList2.Size = new System.Drawing.Size(355, 25);
            this.DMT_lbTargetItemList2.TabIndex = 8;
            this.DMT_lbTargetItemList2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DMT_lbTargetItemList
            // 
            this.DMT_lbTargetItemList.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DMT_lbTargetItemList.ForeColor = System.Drawing.Color.LightSlateGray;
            this.DMT_lbTargetItemList.Location = new System.Drawing.Point(17, 62);
            this.DMT_lbTargetItemList.Name = "DMT_lbTargetItemList";
            this.DMT_lbTargetItemList.Size = new System.Drawing.Size(355, 21);
            this.DMT_lbTargetItemList.TabIndex = 7;
            this.DMT_lbTargetItemList.Text = "รายการสินค้าที่มีประเภทยาเป็น...";
            this.DMT_lbTargetItemList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DMT_dgvTargetItem
            // 
            this.DMT_dgvTargetItem.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DMT_dgvTargetItem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DMT_dgvTargetItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DMT_dgvTargetItem.Location = new System.Drawing.Point(20, 111);
            this.DMT_dgvTargetItem.Name = "DMT_dgvTargetItem";
            this.DMT_dgvTargetItem.RowTemplate.Height = 24;
            this.DMT_dgvTargetItem.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DMT_dgvTargetItem.Size = new System.Drawing.Size(355, 423);
            this.DMT_dgvTargetItem.TabIndex = 9;
            this.DMT_dgvTargetItem.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DMT_dgvTargetItem_CellContentDoubleClick);
            // 
            // DMT_cboTargetMedType
            // 
            this.DMT_cboTargetMedType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DMT_cboTargetMedType.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.DMT_cboTargetMedType.FormattingEnabled = true;
            this.DMT_cboTargetMedType.Location = new System.Drawing.Point(20, 30);
            this.DMT_cboTargetMedType.Name = "DMT_cboTargetMedType";
            this.DMT_cboTargetMedType.Size = new System.Drawing.Size(355, 24);
            this.DMT_cboTargetMedType.TabIndex = 6;
            this.DMT_cboTargetMedType.SelectedIndexChanged += new System.EventHandler(this.DMT_cboTargetMedType_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.DMT_info1);
            this.groupBox2.Controls.Add(this.DMT_lbSourceItemList2);
            this.groupBox2.Controls.Add(this.DMT_lbSourceItemList);
            this.groupBox2.Controls.Add(this.DMT_cboSourceMedType);
            this.groupBox2.Controls.Add(this.DMT_dgvSourceItem);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.groupBox2.ForeColor = System.Drawing.Color.Black;
            this.groupBox2.Location = new System.Drawing.Point(20, 39);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(393, 553);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            // 
            // DMT_info1
            // 
            this.DMT_info1.Image = global::BradeLix.Properties.Resources.ico_tip;
            this.DMT_info1.Location = new System.Drawing.Point(342, 89);
            this.DMT_info1.Name = "DMT_info1";
            this.DMT_info1.Size = new System.Drawing.Size(31, 18);
            this.DMT_info1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DMT_info1.TabIndex = 12;
            this.DMT_info1.TabStop = false;
            this.toolTip1.SetToolTip(this.DMT_info1, resources.GetString("DMT_info1.ToolTip"));
            // 
            // DMT_lbSourceItemList2
            // 
            this.DMT_lbSourceItemList2.Font = new System.Drawing.Font("Angsana New", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DMT_lbSourceItemList2.ForeColor = System.Drawing.Color.OrangeRed;
            this.DMT_lbSourceItemList2.Location = new System.Drawing.Point(17, 83);
            this.DMT_lbSourceItemList2.Name = "DMT_lbSourceItemList2";
            this.DMT_lbSourceItemList2.Size = new System.Drawing.Size(358, 25);
            this.DMT_lbSourceItemList2.TabIndex = 3;
            this.DMT_lbSourceItemList2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DMT_lbSourceItemList
            // 
            this.DMT_lbSourceItemList.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DMT_lbSourceItemList.ForeColor = System.Drawing.Color.LightSlateGray;
            this.DMT_lbSourceItemList.Location = new System.Drawing.Point(17, 62);
            this.DMT_lbSourceItemList.Name = "DMT_lbSourceItemList";
            this.DMT_lbSourceItemList.Size = new System.Drawing.Size(358, 21);
            this.DMT_lbSourceItemList.TabIndex = 2;
            this.DMT_lbSourceItemList.Text = "รายการสินค้าที่มีประเภทยาเป็น...";
            this.DMT_lbSourceItemList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DMT_cboSourceMedType
            // 
            this.DMT_cboSourceMedType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DMT_cboSourceMedType.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DMT_cboSourceMedType.FormattingEnabled = true;
            this.DMT_cboSourceMedType.Location = new System.Drawing.Point(20, 30);
            this.DMT_cboSourceMedType.Name = "DMT_cboSourceMedType";
            this.DMT_cboSourceMedType.Size = new System.Drawing.Size(355, 24);
            this.DMT_cboSourceMedType.TabIndex = 1;
            this.DMT_cboSourceMedType.SelectedIndexChanged += new System.EventHandler(this.DMT_cboSourceMedType_SelectedIndexChanged);
            // 
            // DMT_dgvSourceItem
            // 
            this.DMT_dgvSourceItem.BackgroundColor = System.Drawing.SystemColors.Control;
            this.DMT_dgvSourceItem.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DMT_dgvSourceItem.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DMT_dgvSourceItem.Location = new System.Drawing.Point(20, 111);
            this.DMT_dgvSourceItem.Name = "DMT_dgvSourceItem";
            this.DMT_dgvSourceItem.RowTemplate.Height = 24;
            this.DMT_dgvSourceItem.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DMT_dgvSourceItem.Size = new System.Drawing.Size(355, 423);
            this.DMT_dgvSourceItem.TabIndex = 4;
            this.DMT_dgvSourceItem.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DMT_dgvSourceItem_CellContentDoubleClick);
            // 
            // DMT_btMoveBackward
            // 
            this.DMT_btMoveBackward.FlatAppearance.BorderSize = 0;
            this.DMT_btMoveBackward.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.DMT_btMoveBackward.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.DMT_btMoveBackward.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DMT_btMoveBackward.Image = global::BradeLix.Properties.Resources.arrow05_left;
            this.DMT_btMoveBackward.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.DMT_btMoveBackward.Location = new System.Drawing.Point(429, 245);
            this.DMT_btMoveBackward.Name = "DMT_btMoveBackward";
            this.DMT_btMoveBackward.Size = new System.Drawing.Size(149, 43);
            this.DMT_btMoveBackward.TabIndex = 11;
            this.DMT_btMoveBackward.Text = "ย้ายกลับ";
            this.DMT_btMoveBackward.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DMT_btMoveBackward.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.DMT_btMoveBackward.UseVisualStyleBackColor = true;
            this.DMT_btMoveBackward.Click += new System.EventHandler(this.DMT_btMoveBackward_Click);
            // 
            // DMT_btMoveForward
            // 
            this.DMT_btMoveForward.FlatAppearance.BorderSize = 0;
            this.DMT_btMoveForward.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.DMT_btMoveForward.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.DMT_btMoveForward.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DMT_btMoveForward.Image = global::BradeLix.Properties.Resources.arrow05_right;
            this.DMT_btMoveForward.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DMT_btMoveForward.Location = new System.Drawing.Point(429, 196);
            this.DMT_btMoveForward.Name = "DMT_btMoveForward";
            this.DMT_btMoveForward.Size = new System.Drawing.Size(149, 43);
            this.DMT_btMoveForward.TabIndex = 10;
            this.DMT_btMoveForward.Text = "ย้ายไป";
            this.DMT_btMoveForward.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.DMT_btMoveForward.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.DMT_btMoveForward.UseVisualStyleBackColor = true;
            this.DMT_btMoveForward.Click += new System.EventHandler(this.DMT_btMoveForward_Click);
            // 
            // tabPagePBL
            // 
            this.tabPagePBL.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPagePBL.Controls.Add(this.panel2);
            this.tabPagePBL.Controls.Add(this.PBL_btRename);
            this.tabPagePBL.Controls.Add(this.PBL_btPreview);
            this.tabPagePBL.Controls.Add(this.PBL_btPrint);
            this.tabPagePBL.Controls.Add(this.PBL_pbxEditProductLableFormat);
            this.tabPagePBL.Controls.Add(this.PBL_cboProductLabelFormat);
            this.tabPagePBL.Controls.Add(this.label88);
            this.tabPagePBL.Controls.Add(this.PBL_pbxRemoveItemGroup);
            this.tabPagePBL.Controls.Add(this.PBL_printPreviewControl);
            this.tabPagePBL.Controls.Add(this.label69);
            this.tabPagePBL.Controls.Add(this.PBL_btNewItemGroup);
            this.tabPagePBL.Controls.Add(this.PBL_cboItemGroup);
            this.tabPagePBL.Location = new System.Drawing.Point(4, 29);
            this.tabPagePBL.Name = "tabPagePBL";
            this.tabPagePBL.Size = new System.Drawing.Size(1005, 614);
            this.tabPagePBL.TabIndex = 5;
            this.tabPagePBL.Text = "พิมพ์ฉลากสินค้าและบาร์โค้ด";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.PBL_tbxRowCount);
            this.panel2.Controls.Add(this.label54);
            this.panel2.Controls.Add(this.label53);
            this.panel2.Controls.Add(this.label52);
            this.panel2.Controls.Add(this.PBL_tbxTotal);
            this.panel2.Controls.Add(this.label44);
            this.panel2.Controls.Add(this.PBL_pbxEditItemGroup);
            this.panel2.Controls.Add(this.PBL_dgvItemList);
            this.panel2.Location = new System.Drawing.Point(19, 126);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(570, 467);
            this.panel2.TabIndex = 41;
            // 
            // PBL_tbxRowCount
            // 
            this.PBL_tbxRowCount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PBL_tbxRowCount.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.PBL_tbxRowCount.ForeColor = System.Drawing.Color.DarkGreen;
            this.PBL_tbxRowCount.Location = new System.Drawing.Point(260, 13);
            this.PBL_tbxRowCount.Name = "PBL_tbxRowCount";
            this.PBL_tbxRowCount.ReadOnly = true;
            this.PBL_tbxRowCount.Size = new System.Drawing.Size(65, 26);
            this.PBL_tbxRowCount.TabIndex = 39;
            this.PBL_tbxRowCount.TabStop = false;
            this.PBL_tbxRowCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.ForeColor = System.Drawing.Color.Green;
            this.label54.Location = new System.Drawing.Point(328, 19);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(89, 16);
            this.label54.TabIndex = 38;
            this.label54.Text = "รายการ  /  รวม";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.ForeColor = System.Drawing.Color.Green;
            this.label53.Location = new System.Drawing.Point(211, 19);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(43, 16);
            this.label53.TabIndex = 37;
            this.label53.Text = "จำนวน";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.ForeColor = System.Drawing.Color.Green;
            this.label52.Location = new System.Drawing.Point(486, 19);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(24, 16);
            this.label52.TabIndex = 36;
            this.label52.Text = "ชิ้น";
            // 
            // PBL_tbxTotal
            // 
            this.PBL_tbxTotal.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PBL_tbxTotal.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.PBL_tbxTotal.ForeColor = System.Drawing.Color.DarkGreen;
            this.PBL_tbxTotal.Location = new System.Drawing.Point(420, 13);
            this.PBL_tbxTotal.Name = "PBL_tbxTotal";
            this.PBL_tbxTotal.ReadOnly = true;
            this.PBL_tbxTotal.Size = new System.Drawing.Size(65, 26);
            this.PBL_tbxTotal.TabIndex = 35;
            this.PBL_tbxTotal.TabStop = false;
            this.PBL_tbxTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label44.ForeColor = System.Drawing.Color.Green;
            this.label44.Location = new System.Drawing.Point(9, 17);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(183, 18);
            this.label44.TabIndex = 5;
            this.label44.Text = "รายการสินค้าในกลุ่มสินค้า";
            // 
            // PBL_pbxEditItemGroup
            // 
            this.PBL_pbxEditItemGroup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PBL_pbxEditItemGroup.Image = global::BradeLix.Properties.Resources.ico_edit03;
            this.PBL_pbxEditItemGroup.Location = new System.Drawing.Point(544, 19);
            this.PBL_pbxEditItemGroup.Name = "PBL_pbxEditItemGroup";
            this.PBL_pbxEditItemGroup.Size = new System.Drawing.Size(20, 20);
            this.PBL_pbxEditItemGroup.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PBL_pbxEditItemGroup.TabIndex = 29;
            this.PBL_pbxEditItemGroup.TabStop = false;
            this.toolTip1.SetToolTip(this.PBL_pbxEditItemGroup, "เพิ่ม/ลบ/แก้ไขจำนวนฉลาก ของสินค้า");
            this.PBL_pbxEditItemGroup.Click += new System.EventHandler(this.PBL_pbxEditItemGroup_Click);
            // 
            // PBL_dgvItemList
            // 
            this.PBL_dgvItemList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PBL_dgvItemList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PBL_dgvItemList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PBL_dgvItemList.Location = new System.Drawing.Point(0, 51);
            this.PBL_dgvItemList.Name = "PBL_dgvItemList";
            this.PBL_dgvItemList.RowTemplate.Height = 23;
            this.PBL_dgvItemList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.PBL_dgvItemList.Size = new System.Drawing.Size(568, 414);
            this.PBL_dgvItemList.TabIndex = 6;
            this.PBL_dgvItemList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.PBL_dgvItemList_CellValueChanged);
            this.PBL_dgvItemList.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.PBL_dgvItemList_ColumnHeaderMouseClick);
            this.PBL_dgvItemList.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.PBL_dgvItemList_CellEnter);
            // 
            // PBL_btRename
            // 
            this.PBL_btRename.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PBL_btRename.FlatAppearance.BorderSize = 0;
            this.PBL_btRename.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.PBL_btRename.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.PBL_btRename.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PBL_btRename.Image = global::BradeLix.Properties.Resources.ico_rename01;
            this.PBL_btRename.Location = new System.Drawing.Point(531, 77);
            this.PBL_btRename.Name = "PBL_btRename";
            this.PBL_btRename.Size = new System.Drawing.Size(29, 29);
            this.PBL_btRename.TabIndex = 40;
            this.PBL_btRename.TabStop = false;
            this.toolTip1.SetToolTip(this.PBL_btRename, "เปลี่ยนชื่อกลุ่มสินค้า");
            this.PBL_btRename.UseVisualStyleBackColor = true;
            this.PBL_btRename.Click += new System.EventHandler(this.PBL_btRename_Click);
            // 
            // PBL_btPreview
            // 
            this.PBL_btPreview.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.PBL_btPreview.ForeColor = System.Drawing.Color.DarkBlue;
            this.PBL_btPreview.Image = global::BradeLix.Properties.Resources.ico_preview01;
            this.PBL_btPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PBL_btPreview.Location = new System.Drawing.Point(608, 563);
            this.PBL_btPreview.Name = "PBL_btPreview";
            this.PBL_btPreview.Size = new System.Drawing.Size(118, 31);
            this.PBL_btPreview.TabIndex = 8;
            this.PBL_btPreview.Text = "Preview";
            this.PBL_btPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PBL_btPreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PBL_btPreview.UseVisualStyleBackColor = true;
            this.PBL_btPreview.Click += new System.EventHandler(this.PBL_btPreview_Click);
        }
    }
}
