/*
 * Lays out the shop-details controls (logo, language, tax, contact, save) and the user-account
 * tab's permission and user-info controls, attaching their event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.IO.Ports;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Npgsql;
using NpgsqlTypes;

namespace BradeLix
{
    public partial class FormConfig : UI_Screen
    {
        /// <summary>
        /// Every control field it touches must already be constructed, since it only sets their
        /// properties and handlers.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BradeLix.FormConfig));
            this.panel6.BackColor = System.Drawing.Color.Transparent;
            this.panel6.BackgroundImage = global::BradeLix.Properties.Resources.frame_shop_image1;
            this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel6.Controls.Add(this.SIF_pbxShopLogo1);
            this.panel6.Controls.Add(this.SIF_btLoadLogo1);
            this.panel6.Controls.Add(this.SIF_btRemoveLogo1);
            this.panel6.Location = new System.Drawing.Point(786, 248);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(207, 166);
            this.panel6.TabIndex = 14;
            // 
            // SIF_pbxShopLogo1
            // 
            this.SIF_pbxShopLogo1.BackColor = System.Drawing.Color.DimGray;
            this.SIF_pbxShopLogo1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SIF_pbxShopLogo1.Location = new System.Drawing.Point(24, 22);
            this.SIF_pbxShopLogo1.Name = "SIF_pbxShopLogo1";
            this.SIF_pbxShopLogo1.Size = new System.Drawing.Size(125, 121);
            this.SIF_pbxShopLogo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.SIF_pbxShopLogo1.TabIndex = 73;
            this.SIF_pbxShopLogo1.TabStop = false;
            this.SIF_pbxShopLogo1.Click += new System.EventHandler(this.SIF_pbxShopLogo1_Click);
            // 
            // SIF_btLoadLogo1
            // 
            this.SIF_btLoadLogo1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SIF_btLoadLogo1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SIF_btLoadLogo1.FlatAppearance.BorderSize = 0;
            this.SIF_btLoadLogo1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.SIF_btLoadLogo1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.SIF_btLoadLogo1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SIF_btLoadLogo1.Image = ((System.Drawing.Image)(resources.GetObject("SIF_btLoadLogo1.Image")));
            this.SIF_btLoadLogo1.Location = new System.Drawing.Point(155, 22);
            this.SIF_btLoadLogo1.Name = "SIF_btLoadLogo1";
            this.SIF_btLoadLogo1.Size = new System.Drawing.Size(38, 31);
            this.SIF_btLoadLogo1.TabIndex = 0;
            this.SIF_btLoadLogo1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.SIF_btLoadLogo1, "เลือกรูปภาพโลโก้เพื่อโหลด");
            this.SIF_btLoadLogo1.UseVisualStyleBackColor = true;
            this.SIF_btLoadLogo1.MouseLeave += new System.EventHandler(this.SIF_btLoadLogo1_MouseLeave);
            this.SIF_btLoadLogo1.Click += new System.EventHandler(this.SIF_btLoadLogo1_Click);
            this.SIF_btLoadLogo1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SIF_btLoadLogo1_MouseDown);
            this.SIF_btLoadLogo1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SIF_btLoadLogo1_MouseUp);
            // 
            // SIF_btRemoveLogo1
            // 
            this.SIF_btRemoveLogo1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SIF_btRemoveLogo1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SIF_btRemoveLogo1.FlatAppearance.BorderSize = 0;
            this.SIF_btRemoveLogo1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.SIF_btRemoveLogo1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.SIF_btRemoveLogo1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SIF_btRemoveLogo1.Image = ((System.Drawing.Image)(resources.GetObject("SIF_btRemoveLogo1.Image")));
            this.SIF_btRemoveLogo1.Location = new System.Drawing.Point(155, 55);
            this.SIF_btRemoveLogo1.Name = "SIF_btRemoveLogo1";
            this.SIF_btRemoveLogo1.Size = new System.Drawing.Size(38, 31);
            this.SIF_btRemoveLogo1.TabIndex = 1;
            this.SIF_btRemoveLogo1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.SIF_btRemoveLogo1, "ลบรูปภาพโลโก้ที่แสดง");
            this.SIF_btRemoveLogo1.UseVisualStyleBackColor = true;
            this.SIF_btRemoveLogo1.MouseLeave += new System.EventHandler(this.SIF_btRemoveLogo1_MouseLeave);
            this.SIF_btRemoveLogo1.Click += new System.EventHandler(this.SIF_btRemoveLogo1_Click);
            this.SIF_btRemoveLogo1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SIF_btRemoveLogo1_MouseDown);
            this.SIF_btRemoveLogo1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SIF_btRemoveLogo1_MouseUp);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Gray;
            this.label10.Location = new System.Drawing.Point(709, 97);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(147, 16);
            this.label10.TabIndex = 9;
            this.label10.Text = "(แสดงบนใบเสร็จอย่างย่อ)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Gray;
            this.label9.Location = new System.Drawing.Point(818, 229);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(134, 16);
            this.label9.TabIndex = 13;
            this.label9.Text = "(แสดงบนเอกสารทั่วไป)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Angsana New", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = System.Drawing.Color.DimGray;
            this.label8.Location = new System.Drawing.Point(716, 61);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(132, 37);
            this.label8.TabIndex = 8;
            this.label8.Text = "โลโก้ร้าน/บริษัท";
            // 
            // SIF_radLangLocal
            // 
            this.SIF_radLangLocal.Appearance = System.Windows.Forms.Appearance.Button;
            this.SIF_radLangLocal.AutoSize = true;
            this.SIF_radLangLocal.Checked = true;
            this.SIF_radLangLocal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SIF_radLangLocal.FlatAppearance.BorderSize = 0;
            this.SIF_radLangLocal.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.SIF_radLangLocal.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.SIF_radLangLocal.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.SIF_radLangLocal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SIF_radLangLocal.Image = global::BradeLix.Properties.Resources.bt_lang_thai01_;
            this.SIF_radLangLocal.Location = new System.Drawing.Point(884, 14);
            this.SIF_radLangLocal.Margin = new System.Windows.Forms.Padding(0);
            this.SIF_radLangLocal.Name = "SIF_radLangLocal";
            this.SIF_radLangLocal.Size = new System.Drawing.Size(109, 40);
            this.SIF_radLangLocal.TabIndex = 5;
            this.SIF_radLangLocal.TabStop = true;
            this.SIF_radLangLocal.UseVisualStyleBackColor = true;
            this.SIF_radLangLocal.CheckedChanged += new System.EventHandler(this.SIF_radLangLocal_CheckedChanged);
            // 
            // SIF_radLangEn
            // 
            this.SIF_radLangEn.Appearance = System.Windows.Forms.Appearance.Button;
            this.SIF_radLangEn.AutoSize = true;
            this.SIF_radLangEn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SIF_radLangEn.FlatAppearance.BorderSize = 0;
            this.SIF_radLangEn.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.SIF_radLangEn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.SIF_radLangEn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.SIF_radLangEn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SIF_radLangEn.Image = global::BradeLix.Properties.Resources.bt_lang_eng01;
            this.SIF_radLangEn.Location = new System.Drawing.Point(884, 53);
            this.SIF_radLangEn.Margin = new System.Windows.Forms.Padding(0);
            this.SIF_radLangEn.Name = "SIF_radLangEn";
            this.SIF_radLangEn.Size = new System.Drawing.Size(109, 40);
            this.SIF_radLangEn.TabIndex = 6;
            this.SIF_radLangEn.UseVisualStyleBackColor = true;
            this.SIF_radLangEn.MouseLeave += new System.EventHandler(this.SIF_radLangEn_MouseLeave);
            this.SIF_radLangEn.CheckedChanged += new System.EventHandler(this.SIF_radLangEn_CheckedChanged);
            this.SIF_radLangEn.MouseHover += new System.EventHandler(this.SIF_radLangEn_MouseHover);
            // 
            // SIF_gbxTaxInfo
            // 
            this.SIF_gbxTaxInfo.Controls.Add(this.SIF_cbxSeparateInvoiceNo);
            this.SIF_gbxTaxInfo.Controls.Add(this.SIF_radPriceExcludeVAT);
            this.SIF_gbxTaxInfo.Controls.Add(this.SIF_radPriceIncludeVAT);
            this.SIF_gbxTaxInfo.Controls.Add(this.SIF_cbxIsVatRegistrant);
            this.SIF_gbxTaxInfo.Controls.Add(this.SIF_lbVatPercent);
            this.SIF_gbxTaxInfo.Controls.Add(this.SIF_tbxVatRate);
            this.SIF_gbxTaxInfo.Controls.Add(this.SIF_lbVatRate);
            this.SIF_gbxTaxInfo.Font = new System.Drawing.Font("Cordia New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_gbxTaxInfo.Location = new System.Drawing.Point(20, 488);
            this.SIF_gbxTaxInfo.Name = "SIF_gbxTaxInfo";
            this.SIF_gbxTaxInfo.Size = new System.Drawing.Size(541, 112);
            this.SIF_gbxTaxInfo.TabIndex = 4;
            this.SIF_gbxTaxInfo.TabStop = false;
            this.SIF_gbxTaxInfo.Text = "ข้อมูลภาษีฯ";
            // 
            // SIF_cbxSeparateInvoiceNo
            // 
            this.SIF_cbxSeparateInvoiceNo.AutoSize = true;
            this.SIF_cbxSeparateInvoiceNo.Checked = true;
            this.SIF_cbxSeparateInvoiceNo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SIF_cbxSeparateInvoiceNo.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.SIF_cbxSeparateInvoiceNo.ForeColor = System.Drawing.Color.IndianRed;
            this.SIF_cbxSeparateInvoiceNo.Location = new System.Drawing.Point(26, 57);
            this.SIF_cbxSeparateInvoiceNo.Name = "SIF_cbxSeparateInvoiceNo";
            this.SIF_cbxSeparateInvoiceNo.Size = new System.Drawing.Size(333, 20);
            this.SIF_cbxSeparateInvoiceNo.TabIndex = 4;
            this.SIF_cbxSeparateInvoiceNo.Text = "ใช้เลขที่ใบกำกับภาษีเต็มรูป แยกจากใบกำกับภาษีอย่างย่อ";
            this.SIF_cbxSeparateInvoiceNo.UseVisualStyleBackColor = true;
            // 
            // SIF_radPriceExcludeVAT
            // 
            this.SIF_radPriceExcludeVAT.AutoSize = true;
            this.SIF_radPriceExcludeVAT.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.SIF_radPriceExcludeVAT.ForeColor = System.Drawing.Color.IndianRed;
            this.SIF_radPriceExcludeVAT.Location = new System.Drawing.Point(264, 81);
            this.SIF_radPriceExcludeVAT.Name = "SIF_radPriceExcludeVAT";
            this.SIF_radPriceExcludeVAT.Size = new System.Drawing.Size(213, 20);
            this.SIF_radPriceExcludeVAT.TabIndex = 6;
            this.SIF_radPriceExcludeVAT.Text = "กำหนดราคาขายที่ยังไม่ได้รวม VAT";
            this.toolTip1.SetToolTip(this.SIF_radPriceExcludeVAT, "ราคาขายของสินค้าที่ผู้ใช้กำหนด จะเป็นราคาที่ยังไม่รวม VAT\r\nขณะขายสินค้า โปรแกรมจะ" +
        "คำนวณภาษีมูลค่าเพิ่ม และบวกเข้าไปในราคาขายสุทธิ");
            this.SIF_radPriceExcludeVAT.UseVisualStyleBackColor = true;
            // 
            // SIF_radPriceIncludeVAT
            // 
            this.SIF_radPriceIncludeVAT.AutoSize = true;
            this.SIF_radPriceIncludeVAT.Checked = true;
            this.SIF_radPriceIncludeVAT.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.SIF_radPriceIncludeVAT.ForeColor = System.Drawing.Color.IndianRed;
            this.SIF_radPriceIncludeVAT.Location = new System.Drawing.Point(26, 81);
            this.SIF_radPriceIncludeVAT.Name = "SIF_radPriceIncludeVAT";
            this.SIF_radPriceIncludeVAT.Size = new System.Drawing.Size(195, 20);
            this.SIF_radPriceIncludeVAT.TabIndex = 5;
            this.SIF_radPriceIncludeVAT.TabStop = true;
            this.SIF_radPriceIncludeVAT.Text = "กำหนดราคาขายที่รวม VAT แล้ว";
            this.toolTip1.SetToolTip(this.SIF_radPriceIncludeVAT, "ราคาขายของสินค้าที่ผู้ใช้กำหนด จะเป็นราคาที่รวม VAT แล้ว");
            this.SIF_radPriceIncludeVAT.UseVisualStyleBackColor = true;
            // 
            // SIF_cbxIsVatRegistrant
            // 
            this.SIF_cbxIsVatRegistrant.AutoSize = true;
            this.SIF_cbxIsVatRegistrant.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SIF_cbxIsVatRegistrant.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_cbxIsVatRegistrant.ForeColor = System.Drawing.Color.Navy;
            this.SIF_cbxIsVatRegistrant.Location = new System.Drawing.Point(26, 30);
            this.SIF_cbxIsVatRegistrant.Name = "SIF_cbxIsVatRegistrant";
            this.SIF_cbxIsVatRegistrant.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.SIF_cbxIsVatRegistrant.Size = new System.Drawing.Size(283, 22);
            this.SIF_cbxIsVatRegistrant.TabIndex = 0;
            this.SIF_cbxIsVatRegistrant.Text = "เป็นผู้ประกอบการจดทะเบียนภาษีมูลค่าเพิ่ม";
            this.SIF_cbxIsVatRegistrant.CheckedChanged += new System.EventHandler(this.SIF_cbxIsVatRegistrant_CheckedChanged);
            // 
            // SIF_lbVatPercent
            // 
            this.SIF_lbVatPercent.AutoSize = true;
            this.SIF_lbVatPercent.Enabled = false;
            this.SIF_lbVatPercent.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_lbVatPercent.ForeColor = System.Drawing.Color.Navy;
            this.SIF_lbVatPercent.Location = new System.Drawing.Point(504, 31);
            this.SIF_lbVatPercent.Name = "SIF_lbVatPercent";
            this.SIF_lbVatPercent.Size = new System.Drawing.Size(20, 16);
            this.SIF_lbVatPercent.TabIndex = 3;
            this.SIF_lbVatPercent.Text = "%";
            // 
            // SIF_tbxVatRate
            // 
            this.SIF_tbxVatRate.Enabled = false;
            this.SIF_tbxVatRate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_tbxVatRate.Location = new System.Drawing.Point(445, 28);
            this.SIF_tbxVatRate.MaxLength = 5;
            this.SIF_tbxVatRate.Name = "SIF_tbxVatRate";
            this.SIF_tbxVatRate.Size = new System.Drawing.Size(53, 23);
            this.SIF_tbxVatRate.TabIndex = 2;
            this.SIF_tbxVatRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SIF_tbxVatRate.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SIF_tbxVatRate_KeyUp);
            // 
            // SIF_lbVatRate
            // 
            this.SIF_lbVatRate.AutoSize = true;
            this.SIF_lbVatRate.Enabled = false;
            this.SIF_lbVatRate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_lbVatRate.ForeColor = System.Drawing.Color.Navy;
            this.SIF_lbVatRate.Location = new System.Drawing.Point(397, 31);
            this.SIF_lbVatRate.Name = "SIF_lbVatRate";
            this.SIF_lbVatRate.Size = new System.Drawing.Size(36, 16);
            this.SIF_lbVatRate.TabIndex = 1;
            this.SIF_lbVatRate.Text = "อัตรา";
            // 
            // SIF_gbxContact
            // 
            this.SIF_gbxContact.Controls.Add(this.SIF_tbxBranchNo);
            this.SIF_gbxContact.Controls.Add(this.SIF_radIsBranch);
            this.SIF_gbxContact.Controls.Add(this.SIF_lbAddress);
            this.SIF_gbxContact.Controls.Add(this.SIF_radIsHeadOffice);
            this.SIF_gbxContact.Controls.Add(this.SIF_tbxAddress);
            this.SIF_gbxContact.Controls.Add(this.SIF_lbRoad);
            this.SIF_gbxContact.Controls.Add(this.SIF_tbxRoad);
            this.SIF_gbxContact.Controls.Add(this.SIF_lbTambol);
            this.SIF_gbxContact.Controls.Add(this.SIF_tbxTambol);
            this.SIF_gbxContact.Controls.Add(this.SIF_lbAmphur);
            this.SIF_gbxContact.Controls.Add(this.SIF_tbxAmphur);
            this.SIF_gbxContact.Controls.Add(this.SIF_tbxEmail);
            this.SIF_gbxContact.Controls.Add(this.SIF_lbProvince);
            this.SIF_gbxContact.Controls.Add(this.SIF_lbEmail);
            this.SIF_gbxContact.Controls.Add(this.SIF_lbPostalCode);
            this.SIF_gbxContact.Controls.Add(this.SIF_tbxWebSite);
            this.SIF_gbxContact.Controls.Add(this.SIF_tbxPostalCode);
            this.SIF_gbxContact.Controls.Add(this.SIF_lbWebSite);
            this.SIF_gbxContact.Controls.Add(this.SIF_cboProvince);
            this.SIF_gbxContact.Controls.Add(this.SIF_tbxFaxNumber);
            this.SIF_gbxContact.Controls.Add(this.SIF_lbPhoneNumber);
            this.SIF_gbxContact.Controls.Add(this.SIF_lbFaxNumber);
            this.SIF_gbxContact.Controls.Add(this.SIF_tbxPhoneNumber);
            this.SIF_gbxContact.Font = new System.Drawing.Font("Cordia New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_gbxContact.Location = new System.Drawing.Point(20, 144);
            this.SIF_gbxContact.Name = "SIF_gbxContact";
            this.SIF_gbxContact.Size = new System.Drawing.Size(541, 328);
            this.SIF_gbxContact.TabIndex = 3;
            this.SIF_gbxContact.TabStop = false;
            this.SIF_gbxContact.Text = "ที่อยู่/ติดต่อ";
            // 
            // SIF_tbxBranchNo
            // 
            this.SIF_tbxBranchNo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_tbxBranchNo.Location = new System.Drawing.Point(279, 284);
            this.SIF_tbxBranchNo.MaxLength = 50;
            this.SIF_tbxBranchNo.Name = "SIF_tbxBranchNo";
            this.SIF_tbxBranchNo.Size = new System.Drawing.Size(130, 23);
            this.SIF_tbxBranchNo.TabIndex = 22;
            // 
            // SIF_radIsBranch
            // 
            this.SIF_radIsBranch.AutoSize = true;
            this.SIF_radIsBranch.ForeColor = System.Drawing.Color.Blue;
            this.SIF_radIsBranch.Location = new System.Drawing.Point(175, 281);
            this.SIF_radIsBranch.Name = "SIF_radIsBranch";
            this.SIF_radIsBranch.Size = new System.Drawing.Size(84, 30);
            this.SIF_radIsBranch.TabIndex = 21;
            this.SIF_radIsBranch.TabStop = true;
            this.SIF_radIsBranch.Text = "สาขาที่...";
            this.SIF_radIsBranch.UseVisualStyleBackColor = true;
            this.SIF_radIsBranch.CheckedChanged += new System.EventHandler(this.SIF_radIsBranch_CheckedChanged);
            // 
            // SIF_lbAddress
            // 
            this.SIF_lbAddress.AutoSize = true;
            this.SIF_lbAddress.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_lbAddress.ForeColor = System.Drawing.Color.Navy;
            this.SIF_lbAddress.Location = new System.Drawing.Point(23, 38);
            this.SIF_lbAddress.Name = "SIF_lbAddress";
            this.SIF_lbAddress.Size = new System.Drawing.Size(33, 16);
            this.SIF_lbAddress.TabIndex = 0;
            this.SIF_lbAddress.Text = "ที่อยู่";
            // 
            // SIF_radIsHeadOffice
            // 
            this.SIF_radIsHeadOffice.AutoSize = true;
            this.SIF_radIsHeadOffice.ForeColor = System.Drawing.Color.Blue;
            this.SIF_radIsHeadOffice.Location = new System.Drawing.Point(26, 281);
            this.SIF_radIsHeadOffice.Name = "SIF_radIsHeadOffice";
            this.SIF_radIsHeadOffice.Size = new System.Drawing.Size(119, 30);
            this.SIF_radIsHeadOffice.TabIndex = 20;
            this.SIF_radIsHeadOffice.TabStop = true;
            this.SIF_radIsHeadOffice.Text = "สำนักงานใหญ่";
            this.SIF_radIsHeadOffice.UseVisualStyleBackColor = true;
            this.SIF_radIsHeadOffice.CheckedChanged += new System.EventHandler(this.SIF_radIsHeadOffice_CheckedChanged);
            // 
            // SIF_tbxAddress
            // 
            this.SIF_tbxAddress.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_tbxAddress.Location = new System.Drawing.Point(140, 35);
            this.SIF_tbxAddress.MaxLength = 50;
            this.SIF_tbxAddress.Name = "SIF_tbxAddress";
            this.SIF_tbxAddress.Size = new System.Drawing.Size(149, 23);
            this.SIF_tbxAddress.TabIndex = 1;
            this.SIF_tbxAddress.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SIF_tbxAddress_KeyUp);
            // 
            // SIF_lbRoad
            // 
            this.SIF_lbRoad.AutoSize = true;
            this.SIF_lbRoad.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_lbRoad.ForeColor = System.Drawing.Color.Navy;
            this.SIF_lbRoad.Location = new System.Drawing.Point(301, 38);
            this.SIF_lbRoad.Name = "SIF_lbRoad";
            this.SIF_lbRoad.Size = new System.Drawing.Size(32, 16);
            this.SIF_lbRoad.TabIndex = 2;
            this.SIF_lbRoad.Text = "ถนน";
            // 
            // SIF_tbxRoad
            // 
            this.SIF_tbxRoad.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_tbxRoad.Location = new System.Drawing.Point(385, 35);
            this.SIF_tbxRoad.MaxLength = 50;
            this.SIF_tbxRoad.Name = "SIF_tbxRoad";
            this.SIF_tbxRoad.Size = new System.Drawing.Size(139, 23);
            this.SIF_tbxRoad.TabIndex = 3;
            this.SIF_tbxRoad.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SIF_tbxRoad_KeyUp);
            // 
            // SIF_lbTambol
            // 
            this.SIF_lbTambol.AutoSize = true;
            this.SIF_lbTambol.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_lbTambol.ForeColor = System.Drawing.Color.Navy;
            this.SIF_lbTambol.Location = new System.Drawing.Point(23, 72);
            this.SIF_lbTambol.Name = "SIF_lbTambol";
            this.SIF_lbTambol.Size = new System.Drawing.Size(71, 16);
            this.SIF_lbTambol.TabIndex = 4;
            this.SIF_lbTambol.Text = "แขวง/ตำบล";
            // 
            // SIF_tbxTambol
            // 
            this.SIF_tbxTambol.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_tbxTambol.Location = new System.Drawing.Point(140, 69);
            this.SIF_tbxTambol.MaxLength = 50;
            this.SIF_tbxTambol.Name = "SIF_tbxTambol";
            this.SIF_tbxTambol.Size = new System.Drawing.Size(149, 23);
            this.SIF_tbxTambol.TabIndex = 5;
            this.SIF_tbxTambol.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SIF_tbxTambol_KeyUp);
            // 
            // SIF_lbAmphur
            // 
            this.SIF_lbAmphur.AutoSize = true;
            this.SIF_lbAmphur.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_lbAmphur.ForeColor = System.Drawing.Color.Navy;
            this.SIF_lbAmphur.Location = new System.Drawing.Point(301, 72);
            this.SIF_lbAmphur.Name = "SIF_lbAmphur";
            this.SIF_lbAmphur.Size = new System.Drawing.Size(67, 16);
            this.SIF_lbAmphur.TabIndex = 6;
            this.SIF_lbAmphur.Text = "เขต/อำเภอ";
            // 
            // SIF_tbxAmphur
            // 
            this.SIF_tbxAmphur.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_tbxAmphur.Location = new System.Drawing.Point(385, 69);
            this.SIF_tbxAmphur.MaxLength = 50;
            this.SIF_tbxAmphur.Name = "SIF_tbxAmphur";
            this.SIF_tbxAmphur.Size = new System.Drawing.Size(139, 23);
            this.SIF_tbxAmphur.TabIndex = 7;
            this.SIF_tbxAmphur.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SIF_tbxAmphur_KeyUp);
            // 
            // SIF_tbxEmail
            // 
            this.SIF_tbxEmail.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_tbxEmail.Location = new System.Drawing.Point(140, 239);
            this.SIF_tbxEmail.MaxLength = 30;
            this.SIF_tbxEmail.Name = "SIF_tbxEmail";
            this.SIF_tbxEmail.Size = new System.Drawing.Size(384, 23);
            this.SIF_tbxEmail.TabIndex = 19;
            this.SIF_tbxEmail.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SIF_tbxEmail_KeyUp);
            // 
            // SIF_lbProvince
            // 
            this.SIF_lbProvince.AutoSize = true;
            this.SIF_lbProvince.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_lbProvince.ForeColor = System.Drawing.Color.Navy;
            this.SIF_lbProvince.Location = new System.Drawing.Point(23, 106);
            this.SIF_lbProvince.Name = "SIF_lbProvince";
            this.SIF_lbProvince.Size = new System.Drawing.Size(43, 16);
            this.SIF_lbProvince.TabIndex = 8;
            this.SIF_lbProvince.Text = "จังหวัด";
            // 
            // SIF_lbEmail
            // 
            this.SIF_lbEmail.AutoSize = true;
            this.SIF_lbEmail.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_lbEmail.ForeColor = System.Drawing.Color.Navy;
            this.SIF_lbEmail.Location = new System.Drawing.Point(23, 242);
            this.SIF_lbEmail.Name = "SIF_lbEmail";
            this.SIF_lbEmail.Size = new System.Drawing.Size(36, 16);
            this.SIF_lbEmail.TabIndex = 18;
            this.SIF_lbEmail.Text = "อีเมล";
            // 
            // SIF_lbPostalCode
            // 
            this.SIF_lbPostalCode.AutoSize = true;
            this.SIF_lbPostalCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_lbPostalCode.ForeColor = System.Drawing.Color.Navy;
            this.SIF_lbPostalCode.Location = new System.Drawing.Point(301, 106);
            this.SIF_lbPostalCode.Name = "SIF_lbPostalCode";
            this.SIF_lbPostalCode.Size = new System.Drawing.Size(80, 16);
            this.SIF_lbPostalCode.TabIndex = 10;
            this.SIF_lbPostalCode.Text = "รหัสไปรษณีย์";
            // 
            // SIF_tbxWebSite
            // 
            this.SIF_tbxWebSite.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_tbxWebSite.Location = new System.Drawing.Point(140, 206);
            this.SIF_tbxWebSite.MaxLength = 30;
            this.SIF_tbxWebSite.Name = "SIF_tbxWebSite";
            this.SIF_tbxWebSite.Size = new System.Drawing.Size(384, 23);
            this.SIF_tbxWebSite.TabIndex = 17;
            this.SIF_tbxWebSite.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SIF_tbxWebSite_KeyUp);
            // 
            // SIF_tbxPostalCode
            // 
            this.SIF_tbxPostalCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_tbxPostalCode.Location = new System.Drawing.Point(385, 103);
            this.SIF_tbxPostalCode.MaxLength = 10;
            this.SIF_tbxPostalCode.Name = "SIF_tbxPostalCode";
            this.SIF_tbxPostalCode.Size = new System.Drawing.Size(139, 23);
            this.SIF_tbxPostalCode.TabIndex = 11;
            this.SIF_tbxPostalCode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SIF_tbxPostalCode_KeyUp);
            // 
            // SIF_lbWebSite
            // 
            this.SIF_lbWebSite.AutoSize = true;
            this.SIF_lbWebSite.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_lbWebSite.ForeColor = System.Drawing.Color.Navy;
            this.SIF_lbWebSite.Location = new System.Drawing.Point(23, 209);
            this.SIF_lbWebSite.Name = "SIF_lbWebSite";
            this.SIF_lbWebSite.Size = new System.Drawing.Size(50, 16);
            this.SIF_lbWebSite.TabIndex = 16;
            this.SIF_lbWebSite.Text = "เวบไซต์";
            // 
            // SIF_cboProvince
            // 
            this.SIF_cboProvince.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SIF_cboProvince.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_cboProvince.FormattingEnabled = true;
            this.SIF_cboProvince.Location = new System.Drawing.Point(140, 103);
            this.SIF_cboProvince.Name = "SIF_cboProvince";
            this.SIF_cboProvince.Size = new System.Drawing.Size(149, 24);
            this.SIF_cboProvince.TabIndex = 9;
            this.SIF_cboProvince.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SIF_cboProvince_KeyUp);
            // 
            // SIF_tbxFaxNumber
            // 
            this.SIF_tbxFaxNumber.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_tbxFaxNumber.Location = new System.Drawing.Point(140, 173);
            this.SIF_tbxFaxNumber.MaxLength = 30;
            this.SIF_tbxFaxNumber.Name = "SIF_tbxFaxNumber";
            this.SIF_tbxFaxNumber.Size = new System.Drawing.Size(384, 23);
            this.SIF_tbxFaxNumber.TabIndex = 15;
            this.SIF_tbxFaxNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SIF_tbxFaxNumber_KeyUp);
            // 
            // SIF_lbPhoneNumber
            // 
            this.SIF_lbPhoneNumber.AutoSize = true;
            this.SIF_lbPhoneNumber.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_lbPhoneNumber.ForeColor = System.Drawing.Color.Navy;
            this.SIF_lbPhoneNumber.Location = new System.Drawing.Point(23, 143);
            this.SIF_lbPhoneNumber.Name = "SIF_lbPhoneNumber";
            this.SIF_lbPhoneNumber.Size = new System.Drawing.Size(105, 16);
            this.SIF_lbPhoneNumber.TabIndex = 12;
            this.SIF_lbPhoneNumber.Text = "เลขหมายโทรศัพท์";
            // 
            // SIF_lbFaxNumber
            // 
            this.SIF_lbFaxNumber.AutoSize = true;
            this.SIF_lbFaxNumber.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_lbFaxNumber.ForeColor = System.Drawing.Color.Navy;
            this.SIF_lbFaxNumber.Location = new System.Drawing.Point(23, 176);
            this.SIF_lbFaxNumber.Name = "SIF_lbFaxNumber";
            this.SIF_lbFaxNumber.Size = new System.Drawing.Size(81, 16);
            this.SIF_lbFaxNumber.TabIndex = 14;
            this.SIF_lbFaxNumber.Text = "เครื่องโทรสาร";
            // 
            // SIF_tbxPhoneNumber
            // 
            this.SIF_tbxPhoneNumber.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_tbxPhoneNumber.Location = new System.Drawing.Point(140, 140);
            this.SIF_tbxPhoneNumber.MaxLength = 50;
            this.SIF_tbxPhoneNumber.Name = "SIF_tbxPhoneNumber";
            this.SIF_tbxPhoneNumber.Size = new System.Drawing.Size(384, 23);
            this.SIF_tbxPhoneNumber.TabIndex = 13;
            this.SIF_tbxPhoneNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SIF_tbxPhoneNumber_KeyUp);
            // 
            // SIF_tbxShopName
            // 
            this.SIF_tbxShopName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_tbxShopName.Location = new System.Drawing.Point(199, 19);
            this.SIF_tbxShopName.MaxLength = 50;
            this.SIF_tbxShopName.Name = "SIF_tbxShopName";
            this.SIF_tbxShopName.Size = new System.Drawing.Size(345, 27);
            this.SIF_tbxShopName.TabIndex = 1;
            this.SIF_tbxShopName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SIF_tbxShopName_KeyUp);
            // 
            // SIF_lbShopName
            // 
            this.SIF_lbShopName.AutoSize = true;
            this.SIF_lbShopName.Font = new System.Drawing.Font("Angsana New", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_lbShopName.ForeColor = System.Drawing.Color.Green;
            this.SIF_lbShopName.Location = new System.Drawing.Point(21, 12);
            this.SIF_lbShopName.Name = "SIF_lbShopName";
            this.SIF_lbShopName.Size = new System.Drawing.Size(118, 37);
            this.SIF_lbShopName.TabIndex = 0;
            this.SIF_lbShopName.Text = "ชื่อร้าน/บริษัท";
            // 
            // SIF_btSave
            // 
            this.SIF_btSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.SIF_btSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SIF_btSave.FlatAppearance.BorderSize = 0;
            this.SIF_btSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.SIF_btSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.SIF_btSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SIF_btSave.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SIF_btSave.ForeColor = System.Drawing.Color.Blue;
            this.SIF_btSave.Image = ((System.Drawing.Image)(resources.GetObject("SIF_btSave.Image")));
            this.SIF_btSave.Location = new System.Drawing.Point(913, 526);
            this.SIF_btSave.Name = "SIF_btSave";
            this.SIF_btSave.Size = new System.Drawing.Size(69, 74);
            this.SIF_btSave.TabIndex = 17;
            this.SIF_btSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.SIF_btSave, "[F9] - บันทึก");
            this.SIF_btSave.UseVisualStyleBackColor = true;
            this.SIF_btSave.Click += new System.EventHandler(this.SIF_btSave_Click);
            // 
            // tabPageUAC
            // 
            this.tabPageUAC.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPageUAC.Controls.Add(this.UAC_lbTipAdmin);
            this.tabPageUAC.Controls.Add(this.label11);
            this.tabPageUAC.Controls.Add(this.UAC_panelProgramAuth);
            this.tabPageUAC.Controls.Add(this.UAC_btSetAuth_Staff);
            this.tabPageUAC.Controls.Add(this.UAC_btSetAuth_Owner);
            this.tabPageUAC.Controls.Add(this.label26);
            this.tabPageUAC.Controls.Add(this.UAC_trvPageList);
            this.tabPageUAC.Controls.Add(this.UAC_gbxUserInfo);
            this.tabPageUAC.Controls.Add(this.UAC_lbUserList);
            this.tabPageUAC.Controls.Add(this.UAC_dgvUserList);
            this.tabPageUAC.Location = new System.Drawing.Point(4, 25);
            this.tabPageUAC.Name = "tabPageUAC";
            this.tabPageUAC.Size = new System.Drawing.Size(1005, 618);
            this.tabPageUAC.TabIndex = 2;
            this.tabPageUAC.Text = "บัญชีผู้ใช้";
            // 
            // UAC_lbTipAdmin
            // 
            this.UAC_lbTipAdmin.BackColor = System.Drawing.Color.RosyBrown;
            this.UAC_lbTipAdmin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.UAC_lbTipAdmin.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_lbTipAdmin.ForeColor = System.Drawing.Color.White;
            this.UAC_lbTipAdmin.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
            this.UAC_lbTipAdmin.Location = new System.Drawing.Point(552, 45);
            this.UAC_lbTipAdmin.Name = "UAC_lbTipAdmin";
            this.UAC_lbTipAdmin.Size = new System.Drawing.Size(436, 268);
            this.UAC_lbTipAdmin.TabIndex = 5;
            this.UAC_lbTipAdmin.Text = "ไม่สามารถแก้ไขสิทธิ์การใช้งานโปรแกรมของ \"admin\" ซึ่งเป็นผู้บริหารระบบได้ เนื่องจาก a" +
    "dmin เป็นผู้ใช้ที่จะต้องเข้าถึงได้ทุกระบบในโปรแกรม";
            this.UAC_lbTipAdmin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UAC_lbTipAdmin.Visible = false;
            this.UAC_lbTipAdmin.Click += new System.EventHandler(this.UAC_lbTipAdmin_Click);
            // 
            // label11
            // 
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Image = ((System.Drawing.Image)(resources.GetObject("label11.Image")));
            this.label11.Location = new System.Drawing.Point(550, 323);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(439, 25);
            this.label11.TabIndex = 6;
            this.label11.Text = "กำหนดสิทธิ์การใช้งานโปรแกรม";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UAC_panelProgramAuth
            // 
            this.UAC_panelProgramAuth.BackColor = System.Drawing.Color.NavajoWhite;
            this.UAC_panelProgramAuth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UAC_panelProgramAuth.Controls.Add(this.UAC_cbxEditTaxInvoice);
            this.UAC_panelProgramAuth.Controls.Add(this.UAC_cbxDeleteTaxInvoice);
            this.UAC_panelProgramAuth.Controls.Add(this.UAC_cbxDiscountWhileSelling);
            this.UAC_panelProgramAuth.Controls.Add(this.UAC_cbxChangePriceWhileSelling);
            this.UAC_panelProgramAuth.Controls.Add(this.UAC_cbxGoodsReturnEdit);
            this.UAC_panelProgramAuth.Controls.Add(this.UAC_gbxInvoiceEdit);
            this.UAC_panelProgramAuth.Controls.Add(this.UAC_cbxOpenCashDrawer);
            this.UAC_panelProgramAuth.Controls.Add(this.UAC_cbxShowCost);
            this.UAC_panelProgramAuth.Controls.Add(this.UAC_cbxShowCustomerAccAmount);
            this.UAC_panelProgramAuth.Controls.Add(this.UAC_cbxShowProfit);
            this.UAC_panelProgramAuth.Location = new System.Drawing.Point(550, 348);
            this.UAC_panelProgramAuth.Name = "UAC_panelProgramAuth";
            this.UAC_panelProgramAuth.Size = new System.Drawing.Size(439, 257);
            this.UAC_panelProgramAuth.TabIndex = 7;
            // 
            // UAC_cbxEditTaxInvoice
            // 
            this.UAC_cbxEditTaxInvoice.AutoSize = true;
            this.UAC_cbxEditTaxInvoice.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_cbxEditTaxInvoice.ForeColor = System.Drawing.Color.DarkRed;
            this.UAC_cbxEditTaxInvoice.Location = new System.Drawing.Point(24, 197);
            this.UAC_cbxEditTaxInvoice.Name = "UAC_cbxEditTaxInvoice";
            this.UAC_cbxEditTaxInvoice.Size = new System.Drawing.Size(141, 20);
            this.UAC_cbxEditTaxInvoice.TabIndex = 7;
            this.UAC_cbxEditTaxInvoice.Text = "แก้ไขใบกำกับภาษีได้";
            this.UAC_cbxEditTaxInvoice.UseVisualStyleBackColor = true;
            this.UAC_cbxEditTaxInvoice.CheckedChanged += new System.EventHandler(this.UAC_cbxEditTaxInvoice_CheckedChanged);
            // 
            // UAC_cbxDeleteTaxInvoice
            // 
            this.UAC_cbxDeleteTaxInvoice.AutoSize = true;
            this.UAC_cbxDeleteTaxInvoice.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_cbxDeleteTaxInvoice.ForeColor = System.Drawing.Color.DarkRed;
            this.UAC_cbxDeleteTaxInvoice.Location = new System.Drawing.Point(246, 197);
            this.UAC_cbxDeleteTaxInvoice.Name = "UAC_cbxDeleteTaxInvoice";
            this.UAC_cbxDeleteTaxInvoice.Size = new System.Drawing.Size(126, 20);
            this.UAC_cbxDeleteTaxInvoice.TabIndex = 8;
            this.UAC_cbxDeleteTaxInvoice.Text = "ลบใบกำกับภาษีได้";
            this.UAC_cbxDeleteTaxInvoice.UseVisualStyleBackColor = true;
            this.UAC_cbxDeleteTaxInvoice.CheckedChanged += new System.EventHandler(this.UAC_cbxDeleteTaxInvoice_CheckedChanged);
            // 
            // UAC_cbxDiscountWhileSelling
            // 
            this.UAC_cbxDiscountWhileSelling.AutoSize = true;
            this.UAC_cbxDiscountWhileSelling.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_cbxDiscountWhileSelling.ForeColor = System.Drawing.Color.DarkRed;
            this.UAC_cbxDiscountWhileSelling.Location = new System.Drawing.Point(246, 104);
            this.UAC_cbxDiscountWhileSelling.Name = "UAC_cbxDiscountWhileSelling";
            this.UAC_cbxDiscountWhileSelling.Size = new System.Drawing.Size(128, 20);
            this.UAC_cbxDiscountWhileSelling.TabIndex = 2;
            this.UAC_cbxDiscountWhileSelling.Text = "ลดราคาให้ลูกค้าได้";
            this.UAC_cbxDiscountWhileSelling.UseVisualStyleBackColor = true;
            this.UAC_cbxDiscountWhileSelling.CheckedChanged += new System.EventHandler(this.UAC_cbxDiscountWhileSelling_CheckedChanged);
            // 
            // UAC_cbxChangePriceWhileSelling
            // 
            this.UAC_cbxChangePriceWhileSelling.AutoSize = true;
            this.UAC_cbxChangePriceWhileSelling.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_cbxChangePriceWhileSelling.ForeColor = System.Drawing.Color.DarkRed;
            this.UAC_cbxChangePriceWhileSelling.Location = new System.Drawing.Point(24, 104);
            this.UAC_cbxChangePriceWhileSelling.Name = "UAC_cbxChangePriceWhileSelling";
            this.UAC_cbxChangePriceWhileSelling.Size = new System.Drawing.Size(203, 20);
            this.UAC_cbxChangePriceWhileSelling.TabIndex = 1;
            this.UAC_cbxChangePriceWhileSelling.Text = "เปลี่ยนแปลงราคาขายขณะขายได้";
            this.UAC_cbxChangePriceWhileSelling.UseVisualStyleBackColor = true;
            this.UAC_cbxChangePriceWhileSelling.CheckedChanged += new System.EventHandler(this.UAC_cbxChangePriceWhileSelling_CheckedChanged);
            // 
            // UAC_cbxGoodsReturnEdit
            // 
            this.UAC_cbxGoodsReturnEdit.AutoSize = true;
            this.UAC_cbxGoodsReturnEdit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_cbxGoodsReturnEdit.ForeColor = System.Drawing.Color.DarkRed;
            this.UAC_cbxGoodsReturnEdit.Location = new System.Drawing.Point(246, 163);
            this.UAC_cbxGoodsReturnEdit.Name = "UAC_cbxGoodsReturnEdit";
            this.UAC_cbxGoodsReturnEdit.Size = new System.Drawing.Size(147, 20);
            this.UAC_cbxGoodsReturnEdit.TabIndex = 6;
            this.UAC_cbxGoodsReturnEdit.Text = "แก้ไขใบรับคืนสินค้าได้";
            this.UAC_cbxGoodsReturnEdit.UseVisualStyleBackColor = true;
            this.UAC_cbxGoodsReturnEdit.CheckedChanged += new System.EventHandler(this.UAC_cbxGoodsReturnEdit_CheckedChanged);
            // 
            // UAC_gbxInvoiceEdit
            // 
            this.UAC_gbxInvoiceEdit.Controls.Add(this.UAC_cboInvoiceEditSpec);
            this.UAC_gbxInvoiceEdit.Controls.Add(this.UAC_radInvoiceEdit4);
            this.UAC_gbxInvoiceEdit.Controls.Add(this.UAC_radInvoiceEdit3);
            this.UAC_gbxInvoiceEdit.Controls.Add(this.UAC_radInvoiceEdit1);
            this.UAC_gbxInvoiceEdit.Controls.Add(this.UAC_radInvoiceEdit2);
            this.UAC_gbxInvoiceEdit.Controls.Add(this.label12);
            this.UAC_gbxInvoiceEdit.Controls.Add(this.UAC_nudInvoiceEditDays);
            this.UAC_gbxInvoiceEdit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_gbxInvoiceEdit.ForeColor = System.Drawing.Color.DarkRed;
            this.UAC_gbxInvoiceEdit.Location = new System.Drawing.Point(12, 8);
            this.UAC_gbxInvoiceEdit.Name = "UAC_gbxInvoiceEdit";
            this.UAC_gbxInvoiceEdit.Size = new System.Drawing.Size(413, 84);
            this.UAC_gbxInvoiceEdit.TabIndex = 0;
            this.UAC_gbxInvoiceEdit.TabStop = false;
            this.UAC_gbxInvoiceEdit.Text = "แก้ไขใบเสร็จฯ/อินวอยส์";
            // 
            // UAC_cboInvoiceEditSpec
            // 
            this.UAC_cboInvoiceEditSpec.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.UAC_cboInvoiceEditSpec.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_cboInvoiceEditSpec.FormattingEnabled = true;
            this.UAC_cboInvoiceEditSpec.Items.AddRange(new object[] {
            "ภายในเดือนที่ขาย",
            "ภายในปีที่ขาย"});
            this.UAC_cboInvoiceEditSpec.Location = new System.Drawing.Point(122, 51);
            this.UAC_cboInvoiceEditSpec.Name = "UAC_cboInvoiceEditSpec";
            this.UAC_cboInvoiceEditSpec.Size = new System.Drawing.Size(121, 22);
            this.UAC_cboInvoiceEditSpec.TabIndex = 6;
            this.UAC_cboInvoiceEditSpec.SelectedIndexChanged += new System.EventHandler(this.UAC_cboInvoiceEditSpec_SelectedIndexChanged);
            // 
            // UAC_radInvoiceEdit4
            // 
            this.UAC_radInvoiceEdit4.AutoSize = true;
            this.UAC_radInvoiceEdit4.Checked = true;
            this.UAC_radInvoiceEdit4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_radInvoiceEdit4.ForeColor = System.Drawing.Color.Navy;
            this.UAC_radInvoiceEdit4.Location = new System.Drawing.Point(12, 52);
            this.UAC_radInvoiceEdit4.Name = "UAC_radInvoiceEdit4";
            this.UAC_radInvoiceEdit4.Size = new System.Drawing.Size(105, 20);
            this.UAC_radInvoiceEdit4.TabIndex = 5;
            this.UAC_radInvoiceEdit4.TabStop = true;
            this.UAC_radInvoiceEdit4.Text = "แก้ไขได้เฉพาะ";
            this.UAC_radInvoiceEdit4.UseVisualStyleBackColor = true;
            this.UAC_radInvoiceEdit4.CheckedChanged += new System.EventHandler(this.UAC_radInvoiceEdit4_CheckedChanged);
            // 
            // UAC_radInvoiceEdit3
            // 
            this.UAC_radInvoiceEdit3.AutoSize = true;
            this.UAC_radInvoiceEdit3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_radInvoiceEdit3.ForeColor = System.Drawing.Color.Red;
            this.UAC_radInvoiceEdit3.Location = new System.Drawing.Point(326, 24);
            this.UAC_radInvoiceEdit3.Name = "UAC_radInvoiceEdit3";
            this.UAC_radInvoiceEdit3.Size = new System.Drawing.Size(79, 20);
            this.UAC_radInvoiceEdit3.TabIndex = 4;
            this.UAC_radInvoiceEdit3.Text = "ห้ามแก้ไข";
            this.UAC_radInvoiceEdit3.UseVisualStyleBackColor = true;
            this.UAC_radInvoiceEdit3.CheckedChanged += new System.EventHandler(this.UAC_radInvoiceEdit3_CheckedChanged);
            // 
            // UAC_radInvoiceEdit1
            // 
            this.UAC_radInvoiceEdit1.AutoSize = true;
            this.UAC_radInvoiceEdit1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_radInvoiceEdit1.ForeColor = System.Drawing.Color.Navy;
            this.UAC_radInvoiceEdit1.Location = new System.Drawing.Point(12, 24);
            this.UAC_radInvoiceEdit1.Name = "UAC_radInvoiceEdit1";
            this.UAC_radInvoiceEdit1.Size = new System.Drawing.Size(108, 20);
            this.UAC_radInvoiceEdit1.TabIndex = 0;
            this.UAC_radInvoiceEdit1.Text = "แก้ไขได้ภายใน";
            this.UAC_radInvoiceEdit1.UseVisualStyleBackColor = true;
            this.UAC_radInvoiceEdit1.CheckedChanged += new System.EventHandler(this.UAC_radInvoiceEdit1_CheckedChanged);
            // 
            // UAC_radInvoiceEdit2
            // 
            this.UAC_radInvoiceEdit2.AutoSize = true;
            this.UAC_radInvoiceEdit2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_radInvoiceEdit2.ForeColor = System.Drawing.Color.Green;
            this.UAC_radInvoiceEdit2.Location = new System.Drawing.Point(241, 24);
            this.UAC_radInvoiceEdit2.Name = "UAC_radInvoiceEdit2";
            this.UAC_radInvoiceEdit2.Size = new System.Drawing.Size(70, 20);
            this.UAC_radInvoiceEdit2.TabIndex = 3;
            this.UAC_radInvoiceEdit2.Text = "ไม่จำกัด";
            this.UAC_radInvoiceEdit2.UseVisualStyleBackColor = true;
            this.UAC_radInvoiceEdit2.CheckedChanged += new System.EventHandler(this.UAC_radInvoiceEdit2_CheckedChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label12.ForeColor = System.Drawing.Color.Navy;
            this.label12.Location = new System.Drawing.Point(192, 26);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(22, 16);
            this.label12.TabIndex = 2;
            this.label12.Text = "วัน";
            // 
            // UAC_nudInvoiceEditDays
            // 
            this.UAC_nudInvoiceEditDays.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_nudInvoiceEditDays.ForeColor = System.Drawing.Color.Blue;
            this.UAC_nudInvoiceEditDays.Location = new System.Drawing.Point(122, 24);
            this.UAC_nudInvoiceEditDays.Maximum = new decimal(new int[] {
            365,
            0,
            0,
            0});
            this.UAC_nudInvoiceEditDays.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UAC_nudInvoiceEditDays.Name = "UAC_nudInvoiceEditDays";
            this.UAC_nudInvoiceEditDays.Size = new System.Drawing.Size(65, 23);
            this.UAC_nudInvoiceEditDays.TabIndex = 1;
            this.UAC_nudInvoiceEditDays.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.UAC_nudInvoiceEditDays.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.UAC_nudInvoiceEditDays.ValueChanged += new System.EventHandler(this.UAC_nudInvoiceEditDays_ValueChanged);
            // 
            // UAC_cbxOpenCashDrawer
            // 
            this.UAC_cbxOpenCashDrawer.AutoSize = true;
            this.UAC_cbxOpenCashDrawer.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_cbxOpenCashDrawer.ForeColor = System.Drawing.Color.DarkRed;
            this.UAC_cbxOpenCashDrawer.Location = new System.Drawing.Point(24, 130);
            this.UAC_cbxOpenCashDrawer.Name = "UAC_cbxOpenCashDrawer";
            this.UAC_cbxOpenCashDrawer.Size = new System.Drawing.Size(179, 20);
            this.UAC_cbxOpenCashDrawer.TabIndex = 3;
            this.UAC_cbxOpenCashDrawer.Text = "เปิดลิ้นชักเก็บเงินขณะขายได้";
            this.UAC_cbxOpenCashDrawer.UseVisualStyleBackColor = true;
            this.UAC_cbxOpenCashDrawer.CheckedChanged += new System.EventHandler(this.UAC_cbxOpenCashDrawer_CheckedChanged);
            // 
            // UAC_cbxShowCost
            // 
            this.UAC_cbxShowCost.AutoSize = true;
            this.UAC_cbxShowCost.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_cbxShowCost.ForeColor = System.Drawing.Color.DarkRed;
            this.UAC_cbxShowCost.Location = new System.Drawing.Point(246, 130);
            this.UAC_cbxShowCost.Name = "UAC_cbxShowCost";
            this.UAC_cbxShowCost.Size = new System.Drawing.Size(177, 20);
            this.UAC_cbxShowCost.TabIndex = 4;
            this.UAC_cbxShowCost.Text = "แสดงต้นทุนในหน้าจอ \"ขาย\"";
            this.UAC_cbxShowCost.UseVisualStyleBackColor = true;
            this.UAC_cbxShowCost.CheckedChanged += new System.EventHandler(this.UAC_cbxShowCost_CheckedChanged);
            // 
            // UAC_cbxShowCustomerAccAmount
            // 
            this.UAC_cbxShowCustomerAccAmount.AutoSize = true;
            this.UAC_cbxShowCustomerAccAmount.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_cbxShowCustomerAccAmount.ForeColor = System.Drawing.Color.DarkRed;
            this.UAC_cbxShowCustomerAccAmount.Location = new System.Drawing.Point(24, 155);
            this.UAC_cbxShowCustomerAccAmount.Name = "UAC_cbxShowCustomerAccAmount";
            this.UAC_cbxShowCustomerAccAmount.Size = new System.Drawing.Size(190, 36);
            this.UAC_cbxShowCustomerAccAmount.TabIndex = 5;
            this.UAC_cbxShowCustomerAccAmount.Text = "แสดงยอดซื้อสะสมในหน้าจอ\r\n\"บันทึกการขาย->ประวัติลูกค้า\"";
            this.UAC_cbxShowCustomerAccAmount.UseVisualStyleBackColor = true;
            this.UAC_cbxShowCustomerAccAmount.CheckedChanged += new System.EventHandler(this.UAC_cbxShowCustomerAccAmount_CheckedChanged);
            // 
            // UAC_cbxShowProfit
            // 
            this.UAC_cbxShowProfit.AutoSize = true;
            this.UAC_cbxShowProfit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_cbxShowProfit.ForeColor = System.Drawing.Color.DarkRed;
            this.UAC_cbxShowProfit.Location = new System.Drawing.Point(24, 222);
            this.UAC_cbxShowProfit.Name = "UAC_cbxShowProfit";
            this.UAC_cbxShowProfit.Size = new System.Drawing.Size(225, 20);
            this.UAC_cbxShowProfit.TabIndex = 9;
            this.UAC_cbxShowProfit.Text = "แสดงกำไรขั้นต้นใน \"รายงานขาย\" ได้";
            this.UAC_cbxShowProfit.UseVisualStyleBackColor = true;
            this.UAC_cbxShowProfit.CheckedChanged += new System.EventHandler(this.UAC_cbxShowProfit_CheckedChanged);
            // 
            // UAC_btSetAuth_Staff
            // 
            this.UAC_btSetAuth_Staff.BackColor = System.Drawing.Color.Transparent;
            this.UAC_btSetAuth_Staff.ForeColor = System.Drawing.Color.MediumBlue;
            this.UAC_btSetAuth_Staff.Location = new System.Drawing.Point(15, 570);
            this.UAC_btSetAuth_Staff.Name = "UAC_btSetAuth_Staff";
            this.UAC_btSetAuth_Staff.Size = new System.Drawing.Size(214, 35);
            this.UAC_btSetAuth_Staff.TabIndex = 8;
            this.UAC_btSetAuth_Staff.Text = "กำหนดสิทธิ์เริ่มต้น(ผู้ใช้ทั่วไป)";
            this.UAC_btSetAuth_Staff.UseVisualStyleBackColor = false;
            this.UAC_btSetAuth_Staff.Click += new System.EventHandler(this.UAC_btSetAuth_Staff_Click);
            // 
            // UAC_btSetAuth_Owner
            // 
            this.UAC_btSetAuth_Owner.BackColor = System.Drawing.Color.Transparent;
            this.UAC_btSetAuth_Owner.ForeColor = System.Drawing.Color.MediumBlue;
            this.UAC_btSetAuth_Owner.Location = new System.Drawing.Point(317, 570);
            this.UAC_btSetAuth_Owner.Name = "UAC_btSetAuth_Owner";
            this.UAC_btSetAuth_Owner.Size = new System.Drawing.Size(214, 35);
            this.UAC_btSetAuth_Owner.TabIndex = 9;
            this.UAC_btSetAuth_Owner.Text = "กำหนดสิทธิ์เริ่มต้นสำหรับเจ้าของ";
            this.UAC_btSetAuth_Owner.UseVisualStyleBackColor = false;
            this.UAC_btSetAuth_Owner.Click += new System.EventHandler(this.UAC_btSetAuth_Owner_Click);
            // 
            // label26
            // 
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label26.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label26.ForeColor = System.Drawing.Color.White;
            this.label26.Image = ((System.Drawing.Image)(resources.GetObject("label26.Image")));
            this.label26.Location = new System.Drawing.Point(550, 20);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(439, 25);
            this.label26.TabIndex = 3;
            this.label26.Text = "กำหนดสิทธิ์การใช้หน้าจอ";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UAC_trvPageList
            // 
            this.UAC_trvPageList.BackColor = System.Drawing.Color.Lavender;
            this.UAC_trvPageList.CheckBoxes = true;
            this.UAC_trvPageList.Cursor = System.Windows.Forms.Cursors.Default;
            this.UAC_trvPageList.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_trvPageList.ForeColor = System.Drawing.Color.Black;
            this.UAC_trvPageList.HideSelection = false;
            this.UAC_trvPageList.Location = new System.Drawing.Point(550, 45);
            this.UAC_trvPageList.Name = "UAC_trvPageList";
            this.UAC_trvPageList.Size = new System.Drawing.Size(439, 268);
            this.UAC_trvPageList.TabIndex = 4;
            this.UAC_trvPageList.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.UAC_trvPageList_AfterCheck);
            // 
            // UAC_gbxUserInfo
            // 
            this.UAC_gbxUserInfo.Controls.Add(this.UAC_lbTipPassword);
            this.UAC_gbxUserInfo.Controls.Add(this.UAC_lbTipUser);
            this.UAC_gbxUserInfo.Controls.Add(this.panel8);
            this.UAC_gbxUserInfo.Controls.Add(this.UAC_btDelete);
            this.UAC_gbxUserInfo.Controls.Add(this.label28);
            this.UAC_gbxUserInfo.Controls.Add(this.UAC_tbxPassword);
            this.UAC_gbxUserInfo.Controls.Add(this.UAC_btSave);
            this.UAC_gbxUserInfo.Controls.Add(this.UAC_tbxTitle);
            this.UAC_gbxUserInfo.Controls.Add(this.label25);
            this.UAC_gbxUserInfo.Controls.Add(this.UAC_tbxLastName);
            this.UAC_gbxUserInfo.Controls.Add(this.UAC_tbxFirstName);
            this.UAC_gbxUserInfo.Controls.Add(this.label23);
            this.UAC_gbxUserInfo.Controls.Add(this.label24);
            this.UAC_gbxUserInfo.Controls.Add(this.UAC_btNewUser);
            this.UAC_gbxUserInfo.Controls.Add(this.label22);
            this.UAC_gbxUserInfo.Controls.Add(this.UAC_tbxUserId);
            this.UAC_gbxUserInfo.Font = new System.Drawing.Font("Cordia New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_gbxUserInfo.ForeColor = System.Drawing.Color.SlateGray;
            this.UAC_gbxUserInfo.Location = new System.Drawing.Point(15, 268);
            this.UAC_gbxUserInfo.Name = "UAC_gbxUserInfo";
            this.UAC_gbxUserInfo.Size = new System.Drawing.Size(516, 292);
            this.UAC_gbxUserInfo.TabIndex = 2;
            this.UAC_gbxUserInfo.TabStop = false;
            this.UAC_gbxUserInfo.Text = "ข้อมูลผู้ใช้";
            // 
            // UAC_lbTipPassword
            // 
            this.UAC_lbTipPassword.AutoSize = true;
            this.UAC_lbTipPassword.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_lbTipPassword.Location = new System.Drawing.Point(22, 81);
            this.UAC_lbTipPassword.Name = "UAC_lbTipPassword";
            this.UAC_lbTipPassword.Size = new System.Drawing.Size(305, 14);
            this.UAC_lbTipPassword.TabIndex = 4;
            this.UAC_lbTipPassword.Text = "(a-z, A-Z, 0-9 อย่างน้อย 4 ตัวอักษรและไม่เกิน 16 ตัวอักษร)";
            this.UAC_lbTipPassword.Visible = false;
            // 
            // UAC_lbTipUser
            // 
            this.UAC_lbTipUser.AutoSize = true;
            this.UAC_lbTipUser.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.UAC_lbTipUser.Location = new System.Drawing.Point(20, 30);
            this.UAC_lbTipUser.Name = "UAC_lbTipUser";
            this.UAC_lbTipUser.Size = new System.Drawing.Size(305, 14);
            this.UAC_lbTipUser.TabIndex = 0;
            this.UAC_lbTipUser.Text = "(a-z, A-Z, 0-9 อย่างน้อย 4 ตัวอักษรและไม่เกิน 16 ตัวอักษร)";
            this.UAC_lbTipUser.Visible = false;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.Transparent;
            this.panel8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel8.BackgroundImage")));
            this.panel8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel8.Controls.Add(this.UAC_pbxUser);
            this.panel8.Controls.Add(this.UAC_btRemovePic);
            this.panel8.Controls.Add(this.UAC_btLoadPic);
            this.panel8.Location = new System.Drawing.Point(347, 34);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(161, 184);
            this.panel8.TabIndex = 15;
            // 
            // UAC_pbxUser
            // 
            this.UAC_pbxUser.BackColor = System.Drawing.Color.DimGray;
            this.UAC_pbxUser.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.UAC_pbxUser.InitialImage = null;
            this.UAC_pbxUser.Location = new System.Drawing.Point(22, 18);
            this.UAC_pbxUser.Name = "UAC_pbxUser";
            this.UAC_pbxUser.Size = new System.Drawing.Size(118, 115);
            this.UAC_pbxUser.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.UAC_pbxUser.TabIndex = 91;
            this.UAC_pbxUser.TabStop = false;
        }
    }
}
