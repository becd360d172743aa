/*
 * Sets layout, fonts, tooltips and event handlers for the label-printing settings controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;

namespace BradeLix
{
    public partial class FormConfig : UI_Screen
    {

        /// <summary>
        /// Constructs no controls, so each one must already exist before this runs.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.DLS_gbxSelectShopNameFont.Controls.Add(this.DLS_tbxShopNameFontStyle);
            this.DLS_gbxSelectShopNameFont.Controls.Add(this.label103);
            this.DLS_gbxSelectShopNameFont.Controls.Add(this.DLS_tbxShopNameFontName);
            this.DLS_gbxSelectShopNameFont.Controls.Add(this.label104);
            this.DLS_gbxSelectShopNameFont.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DLS_gbxSelectShopNameFont.ForeColor = System.Drawing.Color.DimGray;
            this.DLS_gbxSelectShopNameFont.Location = new System.Drawing.Point(30, 101);
            this.DLS_gbxSelectShopNameFont.Name = "DLS_gbxSelectShopNameFont";
            this.DLS_gbxSelectShopNameFont.Size = new System.Drawing.Size(503, 77);
            this.DLS_gbxSelectShopNameFont.TabIndex = 6;
            this.DLS_gbxSelectShopNameFont.TabStop = false;
            this.DLS_gbxSelectShopNameFont.Text = "เลือกตัวอักษรสำหรับชื่อร้าน";
            // 
            // DLS_btChangeShopNameFont
            // 
            this.DLS_btChangeShopNameFont.AutoSize = true;
            this.DLS_btChangeShopNameFont.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DLS_btChangeShopNameFont.Image = global::BradeLix.Properties.Resources.bt_font01;
            this.DLS_btChangeShopNameFont.Location = new System.Drawing.Point(465, 37);
            this.DLS_btChangeShopNameFont.Name = "DLS_btChangeShopNameFont";
            this.DLS_btChangeShopNameFont.Size = new System.Drawing.Size(26, 26);
            this.DLS_btChangeShopNameFont.TabIndex = 6;
            this.toolTip1.SetToolTip(this.DLS_btChangeShopNameFont, "เลือกรูปแบบตัวอักษรสำหรับชื่อร้าน");
            this.DLS_btChangeShopNameFont.UseVisualStyleBackColor = true;
            this.DLS_btChangeShopNameFont.Click += new System.EventHandler(this.DLS_btChangeShopNameFont_Click);
            // 
            // DLS_tbxShopNameFontSize
            // 
            this.DLS_tbxShopNameFontSize.BackColor = System.Drawing.Color.White;
            this.DLS_tbxShopNameFontSize.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DLS_tbxShopNameFontSize.ForeColor = System.Drawing.Color.SteelBlue;
            this.DLS_tbxShopNameFontSize.Location = new System.Drawing.Point(392, 40);
            this.DLS_tbxShopNameFontSize.Name = "DLS_tbxShopNameFontSize";
            this.DLS_tbxShopNameFontSize.ReadOnly = true;
            this.DLS_tbxShopNameFontSize.Size = new System.Drawing.Size(65, 22);
            this.DLS_tbxShopNameFontSize.TabIndex = 5;
            this.DLS_tbxShopNameFontSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label102.ForeColor = System.Drawing.Color.DimGray;
            this.label102.Location = new System.Drawing.Point(410, 23);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(34, 14);
            this.label102.TabIndex = 4;
            this.label102.Text = "ขนาด";
            // 
            // DLS_tbxShopNameFontStyle
            // 
            this.DLS_tbxShopNameFontStyle.BackColor = System.Drawing.Color.White;
            this.DLS_tbxShopNameFontStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DLS_tbxShopNameFontStyle.ForeColor = System.Drawing.Color.SteelBlue;
            this.DLS_tbxShopNameFontStyle.Location = new System.Drawing.Point(278, 40);
            this.DLS_tbxShopNameFontStyle.Name = "DLS_tbxShopNameFontStyle";
            this.DLS_tbxShopNameFontStyle.ReadOnly = true;
            this.DLS_tbxShopNameFontStyle.Size = new System.Drawing.Size(105, 22);
            this.DLS_tbxShopNameFontStyle.TabIndex = 3;
            this.DLS_tbxShopNameFontStyle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label103.ForeColor = System.Drawing.Color.DimGray;
            this.label103.Location = new System.Drawing.Point(307, 23);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(43, 14);
            this.label103.TabIndex = 2;
            this.label103.Text = "รูปแบบ";
            // 
            // DLS_tbxShopNameFontName
            // 
            this.DLS_tbxShopNameFontName.BackColor = System.Drawing.Color.White;
            this.DLS_tbxShopNameFontName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DLS_tbxShopNameFontName.ForeColor = System.Drawing.Color.SteelBlue;
            this.DLS_tbxShopNameFontName.Location = new System.Drawing.Point(15, 40);
            this.DLS_tbxShopNameFontName.Name = "DLS_tbxShopNameFontName";
            this.DLS_tbxShopNameFontName.ReadOnly = true;
            this.DLS_tbxShopNameFontName.Size = new System.Drawing.Size(257, 22);
            this.DLS_tbxShopNameFontName.TabIndex = 1;
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label104.ForeColor = System.Drawing.Color.DimGray;
            this.label104.Location = new System.Drawing.Point(116, 23);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(70, 14);
            this.label104.TabIndex = 0;
            this.label104.Text = "ชนิดตัวอักษร";
            // 
            // DLS_cbxShowShopAddress
            // 
            this.DLS_cbxShowShopAddress.AutoSize = true;
            this.DLS_cbxShowShopAddress.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DLS_cbxShowShopAddress.ForeColor = System.Drawing.Color.Black;
            this.DLS_cbxShowShopAddress.Location = new System.Drawing.Point(35, 196);
            this.DLS_cbxShowShopAddress.Name = "DLS_cbxShowShopAddress";
            this.DLS_cbxShowShopAddress.Size = new System.Drawing.Size(72, 20);
            this.DLS_cbxShowShopAddress.TabIndex = 7;
            this.DLS_cbxShowShopAddress.Text = "ที่อยู่ร้าน";
            this.DLS_cbxShowShopAddress.UseVisualStyleBackColor = true;
            this.DLS_cbxShowShopAddress.CheckedChanged += new System.EventHandler(this.DLS_cbxShowShopAddress_CheckedChanged);
            // 
            // DLS_cbxShowTradeName
            // 
            this.DLS_cbxShowTradeName.AutoSize = true;
            this.DLS_cbxShowTradeName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DLS_cbxShowTradeName.ForeColor = System.Drawing.Color.Black;
            this.DLS_cbxShowTradeName.Location = new System.Drawing.Point(364, 289);
            this.DLS_cbxShowTradeName.Name = "DLS_cbxShowTradeName";
            this.DLS_cbxShowTradeName.Size = new System.Drawing.Size(77, 20);
            this.DLS_cbxShowTradeName.TabIndex = 16;
            this.DLS_cbxShowTradeName.Text = "ชื่อการค้า";
            this.DLS_cbxShowTradeName.UseVisualStyleBackColor = true;
            this.DLS_cbxShowTradeName.CheckedChanged += new System.EventHandler(this.DLS_cbxShowTradeName_CheckedChanged);
            // 
            // DLS_cbxShowShopName
            // 
            this.DLS_cbxShowShopName.AutoSize = true;
            this.DLS_cbxShowShopName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DLS_cbxShowShopName.ForeColor = System.Drawing.Color.Black;
            this.DLS_cbxShowShopName.Location = new System.Drawing.Point(35, 74);
            this.DLS_cbxShowShopName.Name = "DLS_cbxShowShopName";
            this.DLS_cbxShowShopName.Size = new System.Drawing.Size(108, 20);
            this.DLS_cbxShowShopName.TabIndex = 4;
            this.DLS_cbxShowShopName.Text = "ชื่อร้าน/บริษัทฯ";
            this.DLS_cbxShowShopName.UseVisualStyleBackColor = true;
            this.DLS_cbxShowShopName.CheckedChanged += new System.EventHandler(this.DLS_cbxShowShopName_CheckedChanged);
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label63.ForeColor = System.Drawing.Color.DimGray;
            this.label63.Location = new System.Drawing.Point(342, 231);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(79, 16);
            this.label63.TabIndex = 10;
            this.label63.Text = "(1 หมายเลข)";
            // 
            // DLS_tbxPhoneNumber
            // 
            this.DLS_tbxPhoneNumber.Location = new System.Drawing.Point(193, 227);
            this.DLS_tbxPhoneNumber.MaxLength = 20;
            this.DLS_tbxPhoneNumber.Name = "DLS_tbxPhoneNumber";
            this.DLS_tbxPhoneNumber.Size = new System.Drawing.Size(147, 23);
            this.DLS_tbxPhoneNumber.TabIndex = 10;
            this.DLS_tbxPhoneNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DLS_tbxPhoneNumber_KeyDown);
            this.DLS_tbxPhoneNumber.Leave += new System.EventHandler(this.DLS_tbxPhoneNumber_Leave);
            // 
            // DLS_cbxEmphasizeWarning
            // 
            this.DLS_cbxEmphasizeWarning.AutoSize = true;
            this.DLS_cbxEmphasizeWarning.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DLS_cbxEmphasizeWarning.ForeColor = System.Drawing.Color.Blue;
            this.DLS_cbxEmphasizeWarning.Location = new System.Drawing.Point(193, 351);
            this.DLS_cbxEmphasizeWarning.Name = "DLS_cbxEmphasizeWarning";
            this.DLS_cbxEmphasizeWarning.Size = new System.Drawing.Size(174, 20);
            this.DLS_cbxEmphasizeWarning.TabIndex = 22;
            this.DLS_cbxEmphasizeWarning.Text = "เน้น-ข้อควรระวังในการใช้ยา";
            this.DLS_cbxEmphasizeWarning.UseVisualStyleBackColor = true;
            this.DLS_cbxEmphasizeWarning.CheckedChanged += new System.EventHandler(this.DLS_cbxEmphasizeWarning_CheckedChanged);
            // 
            // DLS_cbxEmphasizeCustomerName
            // 
            this.DLS_cbxEmphasizeCustomerName.AutoSize = true;
            this.DLS_cbxEmphasizeCustomerName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DLS_cbxEmphasizeCustomerName.ForeColor = System.Drawing.Color.Blue;
            this.DLS_cbxEmphasizeCustomerName.Location = new System.Drawing.Point(35, 351);
            this.DLS_cbxEmphasizeCustomerName.Name = "DLS_cbxEmphasizeCustomerName";
            this.DLS_cbxEmphasizeCustomerName.Size = new System.Drawing.Size(98, 20);
            this.DLS_cbxEmphasizeCustomerName.TabIndex = 21;
            this.DLS_cbxEmphasizeCustomerName.Text = "เน้น-ชื่อลูกค้า";
            this.DLS_cbxEmphasizeCustomerName.UseVisualStyleBackColor = true;
            this.DLS_cbxEmphasizeCustomerName.CheckedChanged += new System.EventHandler(this.DLS_cbxEmphasizeCustomerName_CheckedChanged);
            // 
            // DLS_cbxShowPhoneNumber
            // 
            this.DLS_cbxShowPhoneNumber.AutoSize = true;
            this.DLS_cbxShowPhoneNumber.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DLS_cbxShowPhoneNumber.ForeColor = System.Drawing.Color.Black;
            this.DLS_cbxShowPhoneNumber.Location = new System.Drawing.Point(35, 229);
            this.DLS_cbxShowPhoneNumber.Name = "DLS_cbxShowPhoneNumber";
            this.DLS_cbxShowPhoneNumber.Size = new System.Drawing.Size(94, 20);
            this.DLS_cbxShowPhoneNumber.TabIndex = 9;
            this.DLS_cbxShowPhoneNumber.Text = "เบอร์โทรร้าน";
            this.DLS_cbxShowPhoneNumber.UseVisualStyleBackColor = true;
            this.DLS_cbxShowPhoneNumber.CheckedChanged += new System.EventHandler(this.DLS_cbxShowPhoneNumber_CheckedChanged);
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label62.ForeColor = System.Drawing.Color.Black;
            this.label62.Location = new System.Drawing.Point(329, 40);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(28, 16);
            this.label62.TabIndex = 3;
            this.label62.Text = "มม.";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label61.ForeColor = System.Drawing.Color.Black;
            this.label61.Location = new System.Drawing.Point(168, 40);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(78, 16);
            this.label61.TabIndex = 1;
            this.label61.Text = "ความสูงโลโก้";
            // 
            // DLS_nudLogoHeight
            // 
            this.DLS_nudLogoHeight.Location = new System.Drawing.Point(260, 38);
            this.DLS_nudLogoHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DLS_nudLogoHeight.Name = "DLS_nudLogoHeight";
            this.DLS_nudLogoHeight.Size = new System.Drawing.Size(63, 23);
            this.DLS_nudLogoHeight.TabIndex = 2;
            this.DLS_nudLogoHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.DLS_nudLogoHeight.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.DLS_nudLogoHeight.ValueChanged += new System.EventHandler(this.DLS_nudLogoHeight_ValueChanged);
            // 
            // DLS_cbxShowLogo
            // 
            this.DLS_cbxShowLogo.AutoSize = true;
            this.DLS_cbxShowLogo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DLS_cbxShowLogo.ForeColor = System.Drawing.Color.Black;
            this.DLS_cbxShowLogo.Location = new System.Drawing.Point(35, 39);
            this.DLS_cbxShowLogo.Name = "DLS_cbxShowLogo";
            this.DLS_cbxShowLogo.Size = new System.Drawing.Size(55, 20);
            this.DLS_cbxShowLogo.TabIndex = 0;
            this.DLS_cbxShowLogo.Text = "โลโก้";
            this.DLS_cbxShowLogo.UseVisualStyleBackColor = true;
            this.DLS_cbxShowLogo.CheckedChanged += new System.EventHandler(this.DLS_cbxShowLogo_CheckedChanged);
            // 
            // DLS_cbxShowExpiredDate
            // 
            this.DLS_cbxShowExpiredDate.AutoSize = true;
            this.DLS_cbxShowExpiredDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DLS_cbxShowExpiredDate.ForeColor = System.Drawing.Color.Black;
            this.DLS_cbxShowExpiredDate.Location = new System.Drawing.Point(364, 318);
            this.DLS_cbxShowExpiredDate.Name = "DLS_cbxShowExpiredDate";
            this.DLS_cbxShowExpiredDate.Size = new System.Drawing.Size(87, 20);
            this.DLS_cbxShowExpiredDate.TabIndex = 19;
            this.DLS_cbxShowExpiredDate.Text = "วันหมดอายุ";
            this.DLS_cbxShowExpiredDate.UseVisualStyleBackColor = true;
            this.DLS_cbxShowExpiredDate.CheckedChanged += new System.EventHandler(this.DLS_cbxShowExpiredDate_CheckedChanged);
            // 
            // DLS_cbxShowQty
            // 
            this.DLS_cbxShowQty.AutoSize = true;
            this.DLS_cbxShowQty.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DLS_cbxShowQty.ForeColor = System.Drawing.Color.Black;
            this.DLS_cbxShowQty.Location = new System.Drawing.Point(193, 318);
            this.DLS_cbxShowQty.Name = "DLS_cbxShowQty";
            this.DLS_cbxShowQty.Size = new System.Drawing.Size(62, 20);
            this.DLS_cbxShowQty.TabIndex = 18;
            this.DLS_cbxShowQty.Text = "จำนวน";
            this.DLS_cbxShowQty.UseVisualStyleBackColor = true;
            this.DLS_cbxShowQty.CheckedChanged += new System.EventHandler(this.DLS_cbxShowQty_CheckedChanged);
            // 
            // DLS_cbxShowGenName
            // 
            this.DLS_cbxShowGenName.AutoSize = true;
            this.DLS_cbxShowGenName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DLS_cbxShowGenName.ForeColor = System.Drawing.Color.Black;
            this.DLS_cbxShowGenName.Location = new System.Drawing.Point(35, 318);
            this.DLS_cbxShowGenName.Name = "DLS_cbxShowGenName";
            this.DLS_cbxShowGenName.Size = new System.Drawing.Size(111, 20);
            this.DLS_cbxShowGenName.TabIndex = 17;
            this.DLS_cbxShowGenName.Text = "ชื่อสามัญทางยา";
            this.DLS_cbxShowGenName.UseVisualStyleBackColor = true;
            this.DLS_cbxShowGenName.CheckedChanged += new System.EventHandler(this.DLS_cbxShowGenName_CheckedChanged);
            // 
            // DLS_cbxShowWarning
            // 
            this.DLS_cbxShowWarning.AutoSize = true;
            this.DLS_cbxShowWarning.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DLS_cbxShowWarning.ForeColor = System.Drawing.Color.Black;
            this.DLS_cbxShowWarning.Location = new System.Drawing.Point(193, 289);
            this.DLS_cbxShowWarning.Name = "DLS_cbxShowWarning";
            this.DLS_cbxShowWarning.Size = new System.Drawing.Size(149, 20);
            this.DLS_cbxShowWarning.TabIndex = 15;
            this.DLS_cbxShowWarning.Text = "ข้อควรระวังในการใช้ยา";
            this.DLS_cbxShowWarning.UseVisualStyleBackColor = true;
            this.DLS_cbxShowWarning.CheckedChanged += new System.EventHandler(this.DLS_cbxShowWarning_CheckedChanged);
            // 
            // DLS_cbxShowUseFor
            // 
            this.DLS_cbxShowUseFor.AutoSize = true;
            this.DLS_cbxShowUseFor.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DLS_cbxShowUseFor.ForeColor = System.Drawing.Color.Black;
            this.DLS_cbxShowUseFor.Location = new System.Drawing.Point(35, 289);
            this.DLS_cbxShowUseFor.Name = "DLS_cbxShowUseFor";
            this.DLS_cbxShowUseFor.Size = new System.Drawing.Size(75, 20);
            this.DLS_cbxShowUseFor.TabIndex = 14;
            this.DLS_cbxShowUseFor.Text = "สรรพคุณ";
            this.DLS_cbxShowUseFor.UseVisualStyleBackColor = true;
            this.DLS_cbxShowUseFor.CheckedChanged += new System.EventHandler(this.DLS_cbxShowUseFor_CheckedChanged);
            // 
            // DLS_cbxShowWhenToUse
            // 
            this.DLS_cbxShowWhenToUse.AutoSize = true;
            this.DLS_cbxShowWhenToUse.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DLS_cbxShowWhenToUse.ForeColor = System.Drawing.Color.Black;
            this.DLS_cbxShowWhenToUse.Location = new System.Drawing.Point(364, 259);
            this.DLS_cbxShowWhenToUse.Name = "DLS_cbxShowWhenToUse";
            this.DLS_cbxShowWhenToUse.Size = new System.Drawing.Size(125, 20);
            this.DLS_cbxShowWhenToUse.TabIndex = 13;
            this.DLS_cbxShowWhenToUse.Text = "ความถี่ในการใช้ยา";
            this.DLS_cbxShowWhenToUse.UseVisualStyleBackColor = true;
            this.DLS_cbxShowWhenToUse.CheckedChanged += new System.EventHandler(this.DLS_cbxShowWhenToUse_CheckedChanged);
            // 
            // DLS_cbxShowInstruction
            // 
            this.DLS_cbxShowInstruction.AutoSize = true;
            this.DLS_cbxShowInstruction.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DLS_cbxShowInstruction.ForeColor = System.Drawing.Color.Black;
            this.DLS_cbxShowInstruction.Location = new System.Drawing.Point(193, 259);
            this.DLS_cbxShowInstruction.Name = "DLS_cbxShowInstruction";
            this.DLS_cbxShowInstruction.Size = new System.Drawing.Size(68, 20);
            this.DLS_cbxShowInstruction.TabIndex = 12;
            this.DLS_cbxShowInstruction.Text = "วิธีใช้ยา";
            this.DLS_cbxShowInstruction.UseVisualStyleBackColor = true;
            this.DLS_cbxShowInstruction.CheckedChanged += new System.EventHandler(this.DLS_cbxShowInstruction_CheckedChanged);
            // 
            // DLS_cbxShowCustomerName
            // 
            this.DLS_cbxShowCustomerName.AutoSize = true;
            this.DLS_cbxShowCustomerName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.DLS_cbxShowCustomerName.ForeColor = System.Drawing.Color.Black;
            this.DLS_cbxShowCustomerName.Location = new System.Drawing.Point(35, 259);
            this.DLS_cbxShowCustomerName.Name = "DLS_cbxShowCustomerName";
            this.DLS_cbxShowCustomerName.Size = new System.Drawing.Size(73, 20);
            this.DLS_cbxShowCustomerName.TabIndex = 11;
            this.DLS_cbxShowCustomerName.Text = "ชื่อลูกค้า";
            this.DLS_cbxShowCustomerName.UseVisualStyleBackColor = true;
            this.DLS_cbxShowCustomerName.CheckedChanged += new System.EventHandler(this.DLS_cbxShowCustomerName_CheckedChanged);
            // 
            // tabPagePLS
            // 
            this.tabPagePLS.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPagePLS.Controls.Add(this.PLS_btRenameLabelFormat);
            this.tabPagePLS.Controls.Add(this.PLS_printPreviewControl);
            this.tabPagePLS.Controls.Add(this.PLS_panel);
            this.tabPagePLS.Controls.Add(this.PLS_pbxRemoveFormat);
            this.tabPagePLS.Controls.Add(this.PLS_btSave);
            this.tabPagePLS.Controls.Add(this.PLS_btNewFormat);
            this.tabPagePLS.Controls.Add(this.PLS_cboProductLabelFormat);
            this.tabPagePLS.Controls.Add(this.label88);
            this.tabPagePLS.ForeColor = System.Drawing.Color.Black;
            this.tabPagePLS.Location = new System.Drawing.Point(4, 25);
            this.tabPagePLS.Name = "tabPagePLS";
            this.tabPagePLS.Size = new System.Drawing.Size(1005, 618);
            this.tabPagePLS.TabIndex = 8;
            this.tabPagePLS.Text = "ตั้งค่าการพิมพ์ฉลากสินค้า/บาร์โค้ด";
            // 
            // PLS_btRenameLabelFormat
            // 
            this.PLS_btRenameLabelFormat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PLS_btRenameLabelFormat.FlatAppearance.BorderSize = 0;
            this.PLS_btRenameLabelFormat.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.PLS_btRenameLabelFormat.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.PLS_btRenameLabelFormat.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PLS_btRenameLabelFormat.Image = global::BradeLix.Properties.Resources.ico_rename01;
            this.PLS_btRenameLabelFormat.Location = new System.Drawing.Point(552, 18);
            this.PLS_btRenameLabelFormat.Name = "PLS_btRenameLabelFormat";
            this.PLS_btRenameLabelFormat.Size = new System.Drawing.Size(29, 29);
            this.PLS_btRenameLabelFormat.TabIndex = 3;
            this.PLS_btRenameLabelFormat.TabStop = false;
            this.toolTip1.SetToolTip(this.PLS_btRenameLabelFormat, "เปลี่ยนชื่อกลุ่มสินค้า");
            this.PLS_btRenameLabelFormat.UseVisualStyleBackColor = true;
            this.PLS_btRenameLabelFormat.Click += new System.EventHandler(this.PLS_btRenameLabelFormat_Click);
            // 
            // PLS_printPreviewControl
            // 
            this.PLS_printPreviewControl.AutoZoom = false;
            this.PLS_printPreviewControl.Location = new System.Drawing.Point(634, 23);
            this.PLS_printPreviewControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PLS_printPreviewControl.Name = "PLS_printPreviewControl";
            this.PLS_printPreviewControl.Size = new System.Drawing.Size(350, 481);
            this.PLS_printPreviewControl.TabIndex = 5;
            this.PLS_printPreviewControl.Zoom = 0.41146278870829767D;
            // 
            // PLS_panel
            // 
            this.PLS_panel.BackColor = System.Drawing.Color.Transparent;
            this.PLS_panel.Controls.Add(this.PLS_nudLineSpacing);
            this.PLS_panel.Controls.Add(this.label75);
            this.PLS_panel.Controls.Add(this.label74);
            this.PLS_panel.Controls.Add(this.PLS_pbxPaperSize);
            this.PLS_panel.Controls.Add(this.label94);
            this.PLS_panel.Controls.Add(this.PLS_nudRowNo);
            this.PLS_panel.Controls.Add(this.label93);
            this.PLS_panel.Controls.Add(this.pictureBox12);
            this.PLS_panel.Controls.Add(this.PLS_nudColumnNo);
            this.PLS_panel.Controls.Add(this.label92);
            this.PLS_panel.Controls.Add(this.PLS_gbxLabelMargin);
            this.PLS_panel.Controls.Add(this.PLS_gbxPrice);
            this.PLS_panel.Controls.Add(this.PLS_gbxBarcode);
            this.PLS_panel.Controls.Add(this.PLS_gbxProductName);
            this.PLS_panel.Controls.Add(this.PLS_gbxShopName);
            this.PLS_panel.Controls.Add(this.PLS_gbxPaperMargin);
            this.PLS_panel.Controls.Add(this.PLS_cboPaperSize);
            this.PLS_panel.Controls.Add(this.label87);
            this.PLS_panel.Location = new System.Drawing.Point(9, 53);
            this.PLS_panel.Name = "PLS_panel";
            this.PLS_panel.Size = new System.Drawing.Size(614, 559);
            this.PLS_panel.TabIndex = 3;
            // 
            // PLS_nudLineSpacing
            // 
            this.PLS_nudLineSpacing.Location = new System.Drawing.Point(526, 132);
            this.PLS_nudLineSpacing.Name = "PLS_nudLineSpacing";
            this.PLS_nudLineSpacing.Size = new System.Drawing.Size(77, 23);
            this.PLS_nudLineSpacing.TabIndex = 10;
            this.PLS_nudLineSpacing.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PLS_nudLineSpacing.ValueChanged += new System.EventHandler(this.PLS_nudLineSpacing_ValueChanged);
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Location = new System.Drawing.Point(523, 106);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(83, 16);
            this.label75.TabIndex = 9;
            this.label75.Text = "ระหว่างบรรทัด";
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Location = new System.Drawing.Point(541, 90);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(48, 16);
            this.label74.TabIndex = 8;
            this.label74.Text = "ช่องว่าง";
            // 
            // PLS_pbxPaperSize
            // 
            this.PLS_pbxPaperSize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PLS_pbxPaperSize.Image = global::BradeLix.Properties.Resources.paper_resize01;
            this.PLS_pbxPaperSize.Location = new System.Drawing.Point(271, 45);
            this.PLS_pbxPaperSize.Name = "PLS_pbxPaperSize";
            this.PLS_pbxPaperSize.Size = new System.Drawing.Size(24, 28);
            this.PLS_pbxPaperSize.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PLS_pbxPaperSize.TabIndex = 23;
            this.PLS_pbxPaperSize.TabStop = false;
            this.toolTip1.SetToolTip(this.PLS_pbxPaperSize, "สร้าง/ลบ ขนาดกระดาษ");
            this.PLS_pbxPaperSize.MouseLeave += new System.EventHandler(this.PLS_pbxPaperSize_MouseLeave);
            this.PLS_pbxPaperSize.Click += new System.EventHandler(this.PLS_pbxPaperSize_Click);
            this.PLS_pbxPaperSize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PLS_pbxPaperSize_MouseDown);
            this.PLS_pbxPaperSize.MouseHover += new System.EventHandler(this.PLS_pbxPaperSize_MouseHover);
            this.PLS_pbxPaperSize.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PLS_pbxPaperSize_MouseUp);
            // 
            // label94
            // 
            this.label94.AutoSize = true;
            this.label94.Location = new System.Drawing.Point(7, 27);
            this.label94.Name = "label94";
            this.label94.Size = new System.Drawing.Size(82, 16);
            this.label94.TabIndex = 0;
            this.label94.Text = "ขนาดกระดาษ";
            // 
            // PLS_nudRowNo
            // 
            this.PLS_nudRowNo.Location = new System.Drawing.Point(543, 47);
            this.PLS_nudRowNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PLS_nudRowNo.Name = "PLS_nudRowNo";
            this.PLS_nudRowNo.Size = new System.Drawing.Size(60, 23);
            this.PLS_nudRowNo.TabIndex = 5;
            this.PLS_nudRowNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PLS_nudRowNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PLS_nudRowNo.ValueChanged += new System.EventHandler(this.PLS_nudRowNo_ValueChanged);
            this.PLS_nudRowNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PLS_nudRowNo_KeyDown);
            // 
            // label93
            // 
            this.label93.AutoSize = true;
            this.label93.Location = new System.Drawing.Point(479, 49);
            this.label93.Name = "label93";
            this.label93.Size = new System.Drawing.Size(65, 16);
            this.label93.TabIndex = 4;
            this.label93.Text = "จำนวนแถว";
            // 
            // pictureBox12
            // 
            this.pictureBox12.Image = global::BradeLix.Properties.Resources.separator01;
            this.pictureBox12.Location = new System.Drawing.Point(10, 4);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(593, 35);
            this.pictureBox12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox12.TabIndex = 18;
            this.pictureBox12.TabStop = false;
            // 
            // PLS_nudColumnNo
            // 
            this.PLS_nudColumnNo.Location = new System.Drawing.Point(408, 47);
            this.PLS_nudColumnNo.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.PLS_nudColumnNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PLS_nudColumnNo.Name = "PLS_nudColumnNo";
            this.PLS_nudColumnNo.Size = new System.Drawing.Size(60, 23);
            this.PLS_nudColumnNo.TabIndex = 3;
            this.PLS_nudColumnNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PLS_nudColumnNo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.PLS_nudColumnNo.ValueChanged += new System.EventHandler(this.PLS_nudColumnNo_ValueChanged);
            this.PLS_nudColumnNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PLS_nudColumnNo_KeyDown);
            // 
            // label92
            // 
            this.label92.AutoSize = true;
            this.label92.Location = new System.Drawing.Point(321, 49);
            this.label92.Name = "label92";
            this.label92.Size = new System.Drawing.Size(83, 16);
            this.label92.TabIndex = 2;
            this.label92.Text = "จำนวนคอลัมน์";
            // 
            // PLS_gbxLabelMargin
            // 
            this.PLS_gbxLabelMargin.Controls.Add(this.PLS_tbxLabelBottomMargin);
            this.PLS_gbxLabelMargin.Controls.Add(this.label69);
            this.PLS_gbxLabelMargin.Controls.Add(this.PLS_tbxLabelTopMargin);
            this.PLS_gbxLabelMargin.Controls.Add(this.label89);
            this.PLS_gbxLabelMargin.Controls.Add(this.PLS_tbxLabelRightMargin);
            this.PLS_gbxLabelMargin.Controls.Add(this.label90);
            this.PLS_gbxLabelMargin.Controls.Add(this.PLS_tbxLabelLeftMargin);
            this.PLS_gbxLabelMargin.Controls.Add(this.label91);
            this.PLS_gbxLabelMargin.Location = new System.Drawing.Point(263, 83);
            this.PLS_gbxLabelMargin.Name = "PLS_gbxLabelMargin";
            this.PLS_gbxLabelMargin.Size = new System.Drawing.Size(245, 80);
            this.PLS_gbxLabelMargin.TabIndex = 7;
            this.PLS_gbxLabelMargin.TabStop = false;
            this.PLS_gbxLabelMargin.Text = "ระยะกั้นหน้าฉลาก (มิลลิเมตร)";
            // 
            // PLS_tbxLabelBottomMargin
            // 
            this.PLS_tbxLabelBottomMargin.Location = new System.Drawing.Point(170, 48);
            this.PLS_tbxLabelBottomMargin.Name = "PLS_tbxLabelBottomMargin";
            this.PLS_tbxLabelBottomMargin.Size = new System.Drawing.Size(61, 23);
            this.PLS_tbxLabelBottomMargin.TabIndex = 7;
            this.PLS_tbxLabelBottomMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PLS_tbxLabelBottomMargin.TextChanged += new System.EventHandler(this.PLS_tbxLabelBottomMargin_TextChanged);
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.ForeColor = System.Drawing.Color.Black;
            this.label69.Location = new System.Drawing.Point(136, 51);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(28, 16);
            this.label69.TabIndex = 6;
            this.label69.Text = "ล่าง";
            // 
            // PLS_tbxLabelTopMargin
            // 
            this.PLS_tbxLabelTopMargin.Location = new System.Drawing.Point(54, 48);
            this.PLS_tbxLabelTopMargin.Name = "PLS_tbxLabelTopMargin";
            this.PLS_tbxLabelTopMargin.Size = new System.Drawing.Size(61, 23);
            this.PLS_tbxLabelTopMargin.TabIndex = 5;
            this.PLS_tbxLabelTopMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PLS_tbxLabelTopMargin.TextChanged += new System.EventHandler(this.PLS_tbxLabelTopMargin_TextChanged);
            this.PLS_tbxLabelTopMargin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PLS_tbxLabelTopMargin_KeyDown);
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.ForeColor = System.Drawing.Color.Black;
            this.label89.Location = new System.Drawing.Point(20, 51);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(24, 16);
            this.label89.TabIndex = 4;
            this.label89.Text = "บน";
            // 
            // PLS_tbxLabelRightMargin
            // 
            this.PLS_tbxLabelRightMargin.Location = new System.Drawing.Point(170, 20);
            this.PLS_tbxLabelRightMargin.Name = "PLS_tbxLabelRightMargin";
            this.PLS_tbxLabelRightMargin.Size = new System.Drawing.Size(61, 23);
            this.PLS_tbxLabelRightMargin.TabIndex = 3;
            this.PLS_tbxLabelRightMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PLS_tbxLabelRightMargin.TextChanged += new System.EventHandler(this.PLS_tbxLabelRightMargin_TextChanged);
            this.PLS_tbxLabelRightMargin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PLS_tbxLabelRightMargin_KeyDown);
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.ForeColor = System.Drawing.Color.Black;
            this.label90.Location = new System.Drawing.Point(136, 23);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(28, 16);
            this.label90.TabIndex = 2;
            this.label90.Text = "ขวา";
            // 
            // PLS_tbxLabelLeftMargin
            // 
            this.PLS_tbxLabelLeftMargin.Location = new System.Drawing.Point(54, 20);
            this.PLS_tbxLabelLeftMargin.Name = "PLS_tbxLabelLeftMargin";
            this.PLS_tbxLabelLeftMargin.Size = new System.Drawing.Size(61, 23);
            this.PLS_tbxLabelLeftMargin.TabIndex = 1;
            this.PLS_tbxLabelLeftMargin.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PLS_tbxLabelLeftMargin.TextChanged += new System.EventHandler(this.PLS_tbxLabelLeftMargin_TextChanged);
            this.PLS_tbxLabelLeftMargin.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PLS_tbxLabelLeftMargin_KeyDown);
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.ForeColor = System.Drawing.Color.Black;
            this.label91.Location = new System.Drawing.Point(20, 23);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(31, 16);
            this.label91.TabIndex = 0;
            this.label91.Text = "ซ้าย";
            // 
            // PLS_gbxPrice
            // 
            this.PLS_gbxPrice.BackColor = System.Drawing.Color.AliceBlue;
            this.PLS_gbxPrice.Controls.Add(this.PLS_mccCustomerType);
            this.PLS_gbxPrice.Controls.Add(this.PLS_lbCustomerType);
            this.PLS_gbxPrice.Controls.Add(this.PLS_radPriceByQty);
            this.PLS_gbxPrice.Controls.Add(this.PLS_radPriceByCustomerType);
            this.PLS_gbxPrice.Controls.Add(this.PLS_btPriceFontSelect);
            this.PLS_gbxPrice.Controls.Add(this.PLS_cbxShowUnit);
            this.PLS_gbxPrice.Controls.Add(this.PLS_tbxPriceFontSize);
            this.PLS_gbxPrice.Controls.Add(this.label70);
            this.PLS_gbxPrice.Controls.Add(this.PLS_tbxPriceFontStyle);
            this.PLS_gbxPrice.Controls.Add(this.label71);
            this.PLS_gbxPrice.Controls.Add(this.PLS_tbxPriceFontFamily);
            this.PLS_gbxPrice.Controls.Add(this.label72);
            this.PLS_gbxPrice.Controls.Add(this.PLS_cbxShowPrice);
            this.PLS_gbxPrice.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.PLS_gbxPrice.Location = new System.Drawing.Point(10, 421);
            this.PLS_gbxPrice.Name = "PLS_gbxPrice";
            this.PLS_gbxPrice.Size = new System.Drawing.Size(593, 130);
            this.PLS_gbxPrice.TabIndex = 14;
            this.PLS_gbxPrice.TabStop = false;
            this.PLS_gbxPrice.Text = "ราคาขาย";
            // 
            // PLS_mccCustomerType
            // 
            this.PLS_mccCustomerType.Location = new System.Drawing.Point(380, 34);
            this.PLS_mccCustomerType.Name = "PLS_mccCustomerType";
            this.PLS_mccCustomerType.Size = new System.Drawing.Size(199, 23);
            this.PLS_mccCustomerType.TabIndex = 5;
            // 
            // PLS_lbCustomerType
            // 
            this.PLS_lbCustomerType.AutoSize = true;
            this.PLS_lbCustomerType.ForeColor = System.Drawing.Color.Navy;
            this.PLS_lbCustomerType.Location = new System.Drawing.Point(301, 37);
            this.PLS_lbCustomerType.Name = "PLS_lbCustomerType";
            this.PLS_lbCustomerType.Size = new System.Drawing.Size(79, 16);
            this.PLS_lbCustomerType.TabIndex = 4;
            this.PLS_lbCustomerType.Text = "ประเภทลูกค้า";
            // 
            // PLS_radPriceByQty
            // 
            this.PLS_radPriceByQty.AutoSize = true;
            this.PLS_radPriceByQty.ForeColor = System.Drawing.Color.Navy;
            this.PLS_radPriceByQty.Location = new System.Drawing.Point(142, 34);
            this.PLS_radPriceByQty.Name = "PLS_radPriceByQty";
            this.PLS_radPriceByQty.Size = new System.Drawing.Size(145, 20);
            this.PLS_radPriceByQty.TabIndex = 3;
            this.PLS_radPriceByQty.TabStop = true;
            this.PLS_radPriceByQty.Text = "ตามจำนวนซื้อ 1 หน่วย";
            this.PLS_radPriceByQty.UseVisualStyleBackColor = true;
            this.PLS_radPriceByQty.CheckedChanged += new System.EventHandler(this.PLS_radPriceByQty_CheckedChanged);
            // 
            // PLS_radPriceByCustomerType
            // 
            this.PLS_radPriceByCustomerType.AutoSize = true;
            this.PLS_radPriceByCustomerType.ForeColor = System.Drawing.Color.Navy;
            this.PLS_radPriceByCustomerType.Location = new System.Drawing.Point(17, 34);
            this.PLS_radPriceByCustomerType.Name = "PLS_radPriceByCustomerType";
            this.PLS_radPriceByCustomerType.Size = new System.Drawing.Size(119, 20);
            this.PLS_radPriceByCustomerType.TabIndex = 2;
            this.PLS_radPriceByCustomerType.TabStop = true;
            this.PLS_radPriceByCustomerType.Text = "ตามประเภทลูกค้า";
            this.PLS_radPriceByCustomerType.UseVisualStyleBackColor = true;
            this.PLS_radPriceByCustomerType.CheckedChanged += new System.EventHandler(this.PLS_radPriceByCustomerType_CheckedChanged);
            // 
            // PLS_btPriceFontSelect
            // 
            this.PLS_btPriceFontSelect.AutoSize = true;
            this.PLS_btPriceFontSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PLS_btPriceFontSelect.Image = global::BradeLix.Properties.Resources.bt_font01;
            this.PLS_btPriceFontSelect.Location = new System.Drawing.Point(553, 87);
            this.PLS_btPriceFontSelect.Name = "PLS_btPriceFontSelect";
            this.PLS_btPriceFontSelect.Size = new System.Drawing.Size(26, 26);
            this.PLS_btPriceFontSelect.TabIndex = 12;
            this.toolTip1.SetToolTip(this.PLS_btPriceFontSelect, "เปลี่ยนตัวอักษรสำหรับราคาขาย");
            this.PLS_btPriceFontSelect.UseVisualStyleBackColor = true;
            this.PLS_btPriceFontSelect.Click += new System.EventHandler(this.PLS_btPriceFontSelect_Click);
            // 
            // PLS_cbxShowUnit
            // 
            this.PLS_cbxShowUnit.AutoSize = true;
            this.PLS_cbxShowUnit.ForeColor = System.Drawing.Color.Teal;
            this.PLS_cbxShowUnit.Location = new System.Drawing.Point(452, 0);
            this.PLS_cbxShowUnit.Name = "PLS_cbxShowUnit";
            this.PLS_cbxShowUnit.Size = new System.Drawing.Size(103, 20);
            this.PLS_cbxShowUnit.TabIndex = 1;
            this.PLS_cbxShowUnit.Text = "แสดงหน่วยนับ";
            this.PLS_cbxShowUnit.UseVisualStyleBackColor = true;
            this.PLS_cbxShowUnit.CheckedChanged += new System.EventHandler(this.PLS_cbxShowUnit_CheckedChanged);
            // 
            // PLS_tbxPriceFontSize
            // 
            this.PLS_tbxPriceFontSize.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PLS_tbxPriceFontSize.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.PLS_tbxPriceFontSize.ForeColor = System.Drawing.Color.SteelBlue;
            this.PLS_tbxPriceFontSize.Location = new System.Drawing.Point(469, 90);
            this.PLS_tbxPriceFontSize.Name = "PLS_tbxPriceFontSize";
            this.PLS_tbxPriceFontSize.ReadOnly = true;
            this.PLS_tbxPriceFontSize.Size = new System.Drawing.Size(77, 22);
            this.PLS_tbxPriceFontSize.TabIndex = 11;
            this.PLS_tbxPriceFontSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PLS_tbxPriceFontSize.TextChanged += new System.EventHandler(this.PLS_tbxPriceFontSize_TextChanged);
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label70.ForeColor = System.Drawing.Color.DimGray;
            this.label70.Location = new System.Drawing.Point(489, 71);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(38, 16);
            this.label70.TabIndex = 10;
            this.label70.Text = "ขนาด";
            // 
            // PLS_tbxPriceFontStyle
            // 
            this.PLS_tbxPriceFontStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PLS_tbxPriceFontStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.PLS_tbxPriceFontStyle.ForeColor = System.Drawing.Color.SteelBlue;
            this.PLS_tbxPriceFontStyle.Location = new System.Drawing.Point(345, 90);
            this.PLS_tbxPriceFontStyle.Name = "PLS_tbxPriceFontStyle";
            this.PLS_tbxPriceFontStyle.ReadOnly = true;
            this.PLS_tbxPriceFontStyle.Size = new System.Drawing.Size(115, 22);
            this.PLS_tbxPriceFontStyle.TabIndex = 9;
            this.PLS_tbxPriceFontStyle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PLS_tbxPriceFontStyle.TextChanged += new System.EventHandler(this.PLS_tbxPriceFontStyle_TextChanged);
            // 
            // label71
            // 
            this.label71.AutoSize = true;
            this.label71.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label71.ForeColor = System.Drawing.Color.DimGray;
            this.label71.Location = new System.Drawing.Point(377, 71);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(46, 16);
            this.label71.TabIndex = 8;
            this.label71.Text = "รูปแบบ";
            // 
            // PLS_tbxPriceFontFamily
            // 
            this.PLS_tbxPriceFontFamily.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PLS_tbxPriceFontFamily.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.PLS_tbxPriceFontFamily.ForeColor = System.Drawing.Color.SteelBlue;
            this.PLS_tbxPriceFontFamily.Location = new System.Drawing.Point(17, 90);
            this.PLS_tbxPriceFontFamily.Name = "PLS_tbxPriceFontFamily";
            this.PLS_tbxPriceFontFamily.ReadOnly = true;
            this.PLS_tbxPriceFontFamily.Size = new System.Drawing.Size(319, 22);
            this.PLS_tbxPriceFontFamily.TabIndex = 7;
            this.PLS_tbxPriceFontFamily.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PLS_tbxPriceFontFamily.TextChanged += new System.EventHandler(this.PLS_tbxPriceFontFamily_TextChanged);
            // 
            // label72
            // 
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label72.ForeColor = System.Drawing.Color.DimGray;
            this.label72.Location = new System.Drawing.Point(148, 71);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(78, 16);
            this.label72.TabIndex = 6;
            this.label72.Text = "ชนิดตัวอักษร";
            // 
            // PLS_cbxShowPrice
            // 
            this.PLS_cbxShowPrice.AutoSize = true;
            this.PLS_cbxShowPrice.ForeColor = System.Drawing.Color.Teal;
            this.PLS_cbxShowPrice.Location = new System.Drawing.Point(310, 0);
            this.PLS_cbxShowPrice.Name = "PLS_cbxShowPrice";
            this.PLS_cbxShowPrice.Size = new System.Drawing.Size(105, 20);
            this.PLS_cbxShowPrice.TabIndex = 0;
            this.PLS_cbxShowPrice.Text = "แสดงราคาขาย";
            this.PLS_cbxShowPrice.UseVisualStyleBackColor = true;
            this.PLS_cbxShowPrice.CheckedChanged += new System.EventHandler(this.PLS_cbxShowPrice_CheckedChanged);
            // 
            // PLS_gbxBarcode
            // 
            this.PLS_gbxBarcode.BackColor = System.Drawing.Color.AliceBlue;
            this.PLS_gbxBarcode.Controls.Add(this.PLS_cboBarcodeSize);
            this.PLS_gbxBarcode.Controls.Add(this.label73);
            this.PLS_gbxBarcode.Controls.Add(this.PLS_cbxShowBarcodeText);
            this.PLS_gbxBarcode.Controls.Add(this.PLS_cbxShowBarcode);
            this.PLS_gbxBarcode.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.PLS_gbxBarcode.Location = new System.Drawing.Point(10, 348);
            this.PLS_gbxBarcode.Name = "PLS_gbxBarcode";
            this.PLS_gbxBarcode.Size = new System.Drawing.Size(593, 60);
            this.PLS_gbxBarcode.TabIndex = 13;
            this.PLS_gbxBarcode.TabStop = false;
            this.PLS_gbxBarcode.Text = "บาร์โค้ด";
            // 
            // PLS_cboBarcodeSize
            // 
            this.PLS_cboBarcodeSize.FormattingEnabled = true;
            this.PLS_cboBarcodeSize.Items.AddRange(new object[] {
            "8",
            "9",
            "10",
            "11",
            "12",
            "14",
            "16",
            "18",
            "20",
            "22",
            "24",
            "26",
            "28",
            "36",
            "48",
            "72"});
            this.PLS_cboBarcodeSize.Location = new System.Drawing.Point(124, 25);
            this.PLS_cboBarcodeSize.Name = "PLS_cboBarcodeSize";
            this.PLS_cboBarcodeSize.Size = new System.Drawing.Size(60, 24);
            this.PLS_cboBarcodeSize.TabIndex = 3;
            this.PLS_cboBarcodeSize.SelectedIndexChanged += new System.EventHandler(this.PLS_cboBarcodeSize_SelectedIndexChanged);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label73.ForeColor = System.Drawing.Color.DimGray;
            this.label73.Location = new System.Drawing.Point(14, 28);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(104, 16);
            this.label73.TabIndex = 2;
            this.label73.Text = "ขนาดแถบบาร์โค้ด";
            // 
            // PLS_cbxShowBarcodeText
            // 
            this.PLS_cbxShowBarcodeText.AutoSize = true;
            this.PLS_cbxShowBarcodeText.ForeColor = System.Drawing.Color.Teal;
            this.PLS_cbxShowBarcodeText.Location = new System.Drawing.Point(452, 0);
            this.PLS_cbxShowBarcodeText.Name = "PLS_cbxShowBarcodeText";
            this.PLS_cbxShowBarcodeText.Size = new System.Drawing.Size(121, 20);
            this.PLS_cbxShowBarcodeText.TabIndex = 1;
            this.PLS_cbxShowBarcodeText.Text = "แสดงรหัสบาร์โค้ด";
            this.PLS_cbxShowBarcodeText.UseVisualStyleBackColor = true;
            this.PLS_cbxShowBarcodeText.CheckedChanged += new System.EventHandler(this.PLS_cbxShowBarcodeText_CheckedChanged);
            // 
            // PLS_cbxShowBarcode
            // 
            this.PLS_cbxShowBarcode.AutoSize = true;
            this.PLS_cbxShowBarcode.ForeColor = System.Drawing.Color.Teal;
            this.PLS_cbxShowBarcode.Location = new System.Drawing.Point(310, 0);
            this.PLS_cbxShowBarcode.Name = "PLS_cbxShowBarcode";
            this.PLS_cbxShowBarcode.Size = new System.Drawing.Size(123, 20);
            this.PLS_cbxShowBarcode.TabIndex = 0;
            this.PLS_cbxShowBarcode.Text = "แสดงแถบบาร์โค้ด";
            this.PLS_cbxShowBarcode.UseVisualStyleBackColor = true;
            this.PLS_cbxShowBarcode.CheckedChanged += new System.EventHandler(this.PLS_cbxShowBarcode_CheckedChanged);
            // 
            // PLS_gbxProductName
            // 
            this.PLS_gbxProductName.BackColor = System.Drawing.Color.AliceBlue;
            this.PLS_gbxProductName.Controls.Add(this.PLS_btProductNameFontSelect);
            this.PLS_gbxProductName.Controls.Add(this.PLS_tbxProductNameFontSize);
            this.PLS_gbxProductName.Controls.Add(this.label77);
            this.PLS_gbxProductName.Controls.Add(this.PLS_tbxProductNameFontStyle);
            this.PLS_gbxProductName.Controls.Add(this.label78);
            this.PLS_gbxProductName.Controls.Add(this.PLS_tbxProductNameFontFamily);
            this.PLS_gbxProductName.Controls.Add(this.label79);
            this.PLS_gbxProductName.Controls.Add(this.PLS_cbxShowProductName);
            this.PLS_gbxProductName.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.PLS_gbxProductName.Location = new System.Drawing.Point(10, 263);
            this.PLS_gbxProductName.Name = "PLS_gbxProductName";
            this.PLS_gbxProductName.Size = new System.Drawing.Size(593, 75);
            this.PLS_gbxProductName.TabIndex = 12;
            this.PLS_gbxProductName.TabStop = false;
            this.PLS_gbxProductName.Text = "ชื่อสินค้า";
            // 
            // PLS_btProductNameFontSelect
            // 
            this.PLS_btProductNameFontSelect.AutoSize = true;
            this.PLS_btProductNameFontSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PLS_btProductNameFontSelect.Image = global::BradeLix.Properties.Resources.bt_font01;
            this.PLS_btProductNameFontSelect.Location = new System.Drawing.Point(553, 38);
            this.PLS_btProductNameFontSelect.Name = "PLS_btProductNameFontSelect";
            this.PLS_btProductNameFontSelect.Size = new System.Drawing.Size(26, 26);
            this.PLS_btProductNameFontSelect.TabIndex = 7;
            this.toolTip1.SetToolTip(this.PLS_btProductNameFontSelect, "เปลี่ยนตัวอักษรสำหรับชื่อสินค้า");
            this.PLS_btProductNameFontSelect.UseVisualStyleBackColor = true;
            this.PLS_btProductNameFontSelect.Click += new System.EventHandler(this.PLS_btProductNameFontSelect_Click);
            // 
            // PLS_tbxProductNameFontSize
            // 
            this.PLS_tbxProductNameFontSize.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PLS_tbxProductNameFontSize.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.PLS_tbxProductNameFontSize.ForeColor = System.Drawing.Color.SteelBlue;
            this.PLS_tbxProductNameFontSize.Location = new System.Drawing.Point(469, 42);
            this.PLS_tbxProductNameFontSize.Name = "PLS_tbxProductNameFontSize";
            this.PLS_tbxProductNameFontSize.ReadOnly = true;
            this.PLS_tbxProductNameFontSize.Size = new System.Drawing.Size(77, 22);
            this.PLS_tbxProductNameFontSize.TabIndex = 6;
            this.PLS_tbxProductNameFontSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PLS_tbxProductNameFontSize.TextChanged += new System.EventHandler(this.PLS_tbxProductNameFontSize_TextChanged);
            // 
            // label77
            // 
            this.label77.AutoSize = true;
            this.label77.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label77.ForeColor = System.Drawing.Color.DimGray;
            this.label77.Location = new System.Drawing.Point(489, 23);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(38, 16);
            this.label77.TabIndex = 5;
            this.label77.Text = "ขนาด";
            // 
            // PLS_tbxProductNameFontStyle
            // 
            this.PLS_tbxProductNameFontStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PLS_tbxProductNameFontStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.PLS_tbxProductNameFontStyle.ForeColor = System.Drawing.Color.SteelBlue;
            this.PLS_tbxProductNameFontStyle.Location = new System.Drawing.Point(345, 42);
            this.PLS_tbxProductNameFontStyle.Name = "PLS_tbxProductNameFontStyle";
            this.PLS_tbxProductNameFontStyle.ReadOnly = true;
            this.PLS_tbxProductNameFontStyle.Size = new System.Drawing.Size(115, 22);
            this.PLS_tbxProductNameFontStyle.TabIndex = 4;
            this.PLS_tbxProductNameFontStyle.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PLS_tbxProductNameFontStyle.TextChanged += new System.EventHandler(this.PLS_tbxProductNameFontStyle_TextChanged);
            // 
            // label78
            // 
            this.label78.AutoSize = true;
            this.label78.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label78.ForeColor = System.Drawing.Color.DimGray;
            this.label78.Location = new System.Drawing.Point(377, 23);
            this.label78.Name = "label78";
            this.label78.Size = new System.Drawing.Size(46, 16);
            this.label78.TabIndex = 3;
            this.label78.Text = "รูปแบบ";
            // 
            // PLS_tbxProductNameFontFamily
            // 
            this.PLS_tbxProductNameFontFamily.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PLS_tbxProductNameFontFamily.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.PLS_tbxProductNameFontFamily.ForeColor = System.Drawing.Color.SteelBlue;
            this.PLS_tbxProductNameFontFamily.Location = new System.Drawing.Point(17, 42);
            this.PLS_tbxProductNameFontFamily.Name = "PLS_tbxProductNameFontFamily";
            this.PLS_tbxProductNameFontFamily.ReadOnly = true;
            this.PLS_tbxProductNameFontFamily.Size = new System.Drawing.Size(319, 22);
            this.PLS_tbxProductNameFontFamily.TabIndex = 2;
            this.PLS_tbxProductNameFontFamily.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PLS_tbxProductNameFontFamily.TextChanged += new System.EventHandler(this.PLS_tbxProductNameFontFamily_TextChanged);
            // 
            // label79
            // 
            this.label79.AutoSize = true;
            this.label79.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label79.ForeColor = System.Drawing.Color.DimGray;
            this.label79.Location = new System.Drawing.Point(148, 23);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(78, 16);
            this.label79.TabIndex = 1;
            this.label79.Text = "ชนิดตัวอักษร";
            // 
            // PLS_cbxShowProductName
            // 
            this.PLS_cbxShowProductName.AutoSize = true;
            this.PLS_cbxShowProductName.ForeColor = System.Drawing.Color.Teal;
            this.PLS_cbxShowProductName.Location = new System.Drawing.Point(452, 0);
            this.PLS_cbxShowProductName.Name = "PLS_cbxShowProductName";
            this.PLS_cbxShowProductName.Size = new System.Drawing.Size(103, 20);
            this.PLS_cbxShowProductName.TabIndex = 0;
            this.PLS_cbxShowProductName.Text = "แสดงชื่อสินค้า";
            this.PLS_cbxShowProductName.UseVisualStyleBackColor = true;
            this.PLS_cbxShowProductName.CheckedChanged += new System.EventHandler(this.PLS_cbxShowProductName_CheckedChanged);
            // 
            // PLS_gbxShopName
            // 
            this.PLS_gbxShopName.BackColor = System.Drawing.Color.AliceBlue;
            this.PLS_gbxShopName.Controls.Add(this.PLS_btShopNameFontSelect);
            this.PLS_gbxShopName.Controls.Add(this.PLS_tbxShopNameFontSize);
            this.PLS_gbxShopName.Controls.Add(this.label80);
            this.PLS_gbxShopName.Controls.Add(this.PLS_tbxShopNameFontStyle);
            this.PLS_gbxShopName.Controls.Add(this.label81);
            this.PLS_gbxShopName.Controls.Add(this.PLS_tbxShopNameFontFamily);
            this.PLS_gbxShopName.Controls.Add(this.label82);
            this.PLS_gbxShopName.Controls.Add(this.PLS_cbxShowShopName);
            this.PLS_gbxShopName.ForeColor = System.Drawing.Color.DarkGoldenrod;
            this.PLS_gbxShopName.Location = new System.Drawing.Point(10, 179);
            this.PLS_gbxShopName.Name = "PLS_gbxShopName";
            this.PLS_gbxShopName.Size = new System.Drawing.Size(593, 75);
            this.PLS_gbxShopName.TabIndex = 11;
            this.PLS_gbxShopName.TabStop = false;
            this.PLS_gbxShopName.Text = "ชื่อร้าน";
            // 
            // PLS_btShopNameFontSelect
            // 
            this.PLS_btShopNameFontSelect.AutoSize = true;
            this.PLS_btShopNameFontSelect.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PLS_btShopNameFontSelect.Image = global::BradeLix.Properties.Resources.bt_font01;
            this.PLS_btShopNameFontSelect.Location = new System.Drawing.Point(553, 39);
            this.PLS_btShopNameFontSelect.Name = "PLS_btShopNameFontSelect";
            this.PLS_btShopNameFontSelect.Size = new System.Drawing.Size(26, 26);
            this.PLS_btShopNameFontSelect.TabIndex = 7;
            this.toolTip1.SetToolTip(this.PLS_btShopNameFontSelect, "เปลี่ยนตัวอักษรสำหรับชื่อร้าน");
            this.PLS_btShopNameFontSelect.UseVisualStyleBackColor = true;
            this.PLS_btShopNameFontSelect.Click += new System.EventHandler(this.PLS_btShopNameFontSelect_Click);
            // 
            // PLS_tbxShopNameFontSize
            // 
            this.PLS_tbxShopNameFontSize.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PLS_tbxShopNameFontSize.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.PLS_tbxShopNameFontSize.ForeColor = System.Drawing.Color.SteelBlue;
            this.PLS_tbxShopNameFontSize.Location = new System.Drawing.Point(469, 42);
            this.PLS_tbxShopNameFontSize.Name = "PLS_tbxShopNameFontSize";
            this.PLS_tbxShopNameFontSize.ReadOnly = true;
            this.PLS_tbxShopNameFontSize.Size = new System.Drawing.Size(77, 22);
            this.PLS_tbxShopNameFontSize.TabIndex = 6;
            this.PLS_tbxShopNameFontSize.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.PLS_tbxShopNameFontSize.TextChanged += new System.EventHandler(this.PLS_tbxShopNameFontSize_TextChanged);
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label80.ForeColor = System.Drawing.Color.DimGray;
            this.label80.Location = new System.Drawing.Point(489, 23);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(38, 16);
            this.label80.TabIndex = 5;
            this.label80.Text = "ขนาด";
            // 
            // PLS_tbxShopNameFontStyle
            // 
            this.PLS_tbxShopNameFontStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PLS_tbxShopNameFontStyle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.PLS_tbxShopNameFontStyle.ForeColor = System.Drawing.Color.SteelBlue;
            this.PLS_tbxShopNameFontStyle.Location = new System.Drawing.Point(345, 42);
        }
    }
}
