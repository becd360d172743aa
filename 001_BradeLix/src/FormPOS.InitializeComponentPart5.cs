/*
 * Sets the layout, fonts, Thai captions, images and event handlers for the customer-info,
 * goods-return and tax-invoice controls of FormPOS.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;
using Microsoft.VisualBasic;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Microsoft.Win32;
using System.Diagnostics.Eventing.Reader;
using CrystalDecisions.Windows.Forms;
namespace BradeLix
{
    public partial class FormPOS
    {
        /// <summary>
        /// Background images are loaded from FormPOS's embedded resources by key name.
        /// </summary>
        void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPOS));
            this.panel6.Controls.Add(this.CIF_lbNickName);
            this.panel6.Controls.Add(this.label33);
            this.panel6.Controls.Add(this.CIF_lbName);
            this.panel6.Controls.Add(this.label36);
            this.panel6.Controls.Add(this.label30);
            this.panel6.ForeColor = System.Drawing.Color.SlateGray;
            this.panel6.Location = new System.Drawing.Point(23, 93);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(593, 138);
            this.panel6.TabIndex = 9;
            
            this.panel8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel8.BackgroundImage")));
            this.panel8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel8.Controls.Add(this.CIF_pbxCustomer);
            this.panel8.Location = new System.Drawing.Point(448, 8);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(137, 123);
            this.panel8.TabIndex = 11;
            
            this.CIF_pbxCustomer.BackColor = System.Drawing.Color.DimGray;
            this.CIF_pbxCustomer.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CIF_pbxCustomer.Location = new System.Drawing.Point(12, 11);
            this.CIF_pbxCustomer.Name = "CIF_pbxCustomer";
            this.CIF_pbxCustomer.Size = new System.Drawing.Size(112, 97);
            this.CIF_pbxCustomer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.CIF_pbxCustomer.TabIndex = 88;
            this.CIF_pbxCustomer.TabStop = false;
            this.CIF_pbxCustomer.Click += new System.EventHandler(this.CIF_pbxCustomer_Click);
            
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label49.Location = new System.Drawing.Point(357, 107);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(16, 16);
            this.label49.TabIndex = 10;
            this.label49.Text = "ปี";
            
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label32.Location = new System.Drawing.Point(17, 21);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(122, 16);
            this.label32.TabIndex = 0;
            this.label32.Text = "ชื่อบริษัท/ห้าง/ร้าน";
            
            this.CIF_lbAges.AutoSize = true;
            this.CIF_lbAges.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.CIF_lbAges.Location = new System.Drawing.Point(301, 107);
            this.CIF_lbAges.Name = "CIF_lbAges";
            this.CIF_lbAges.Size = new System.Drawing.Size(20, 18);
            this.CIF_lbAges.TabIndex = 9;
            this.CIF_lbAges.Text = "--";
            
            this.CIF_lbCompanyName.AutoSize = true;
            this.CIF_lbCompanyName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.CIF_lbCompanyName.ForeColor = System.Drawing.Color.Navy;
            this.CIF_lbCompanyName.Location = new System.Drawing.Point(173, 21);
            this.CIF_lbCompanyName.Name = "CIF_lbCompanyName";
            this.CIF_lbCompanyName.Size = new System.Drawing.Size(20, 16);
            this.CIF_lbCompanyName.TabIndex = 1;
            this.CIF_lbCompanyName.Text = "--";
            
            this.CIF_lbBirthDate.AutoSize = true;
            this.CIF_lbBirthDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.CIF_lbBirthDate.Location = new System.Drawing.Point(102, 107);
            this.CIF_lbBirthDate.Name = "CIF_lbBirthDate";
            this.CIF_lbBirthDate.Size = new System.Drawing.Size(20, 16);
            this.CIF_lbBirthDate.TabIndex = 7;
            this.CIF_lbBirthDate.Text = "--";
            
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label34.Location = new System.Drawing.Point(17, 53);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(75, 16);
            this.label34.TabIndex = 2;
            this.label34.Text = "ชื่อ-นามสกุล";
            
            this.CIF_lbNickName.AutoSize = true;
            this.CIF_lbNickName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.CIF_lbNickName.ForeColor = System.Drawing.Color.Navy;
            this.CIF_lbNickName.Location = new System.Drawing.Point(173, 78);
            this.CIF_lbNickName.Name = "CIF_lbNickName";
            this.CIF_lbNickName.Size = new System.Drawing.Size(23, 19);
            this.CIF_lbNickName.TabIndex = 5;
            this.CIF_lbNickName.Text = "--";
            
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label33.Location = new System.Drawing.Point(17, 81);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(44, 16);
            this.label33.TabIndex = 4;
            this.label33.Text = "ชื่อเล่น";
            
            this.CIF_lbName.AutoSize = true;
            this.CIF_lbName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.CIF_lbName.ForeColor = System.Drawing.Color.Navy;
            this.CIF_lbName.Location = new System.Drawing.Point(173, 51);
            this.CIF_lbName.Name = "CIF_lbName";
            this.CIF_lbName.Size = new System.Drawing.Size(20, 18);
            this.CIF_lbName.TabIndex = 3;
            this.CIF_lbName.Text = "--";
            
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label36.Location = new System.Drawing.Point(17, 107);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(42, 16);
            this.label36.TabIndex = 6;
            this.label36.Text = "วันเกิด";
            
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label30.Location = new System.Drawing.Point(245, 107);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(30, 16);
            this.label30.TabIndex = 8;
            this.label30.Text = "อายุ";
            
            this.CIF_btShowAllItems.Appearance = System.Windows.Forms.Appearance.Button;
            this.CIF_btShowAllItems.ForeColor = System.Drawing.Color.Black;
            this.CIF_btShowAllItems.Location = new System.Drawing.Point(648, 571);
            this.CIF_btShowAllItems.Name = "CIF_btShowAllItems";
            this.CIF_btShowAllItems.Size = new System.Drawing.Size(339, 32);
            this.CIF_btShowAllItems.TabIndex = 18;
            this.CIF_btShowAllItems.Text = "แสดงทั้งหมด";
            this.CIF_btShowAllItems.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CIF_btShowAllItems.UseVisualStyleBackColor = true;
            this.CIF_btShowAllItems.CheckedChanged += new System.EventHandler(this.CIF_btShowAllItems_CheckedChanged);
            
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(37, 50);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(81, 16);
            this.label47.TabIndex = 4;
            this.label47.Text = "วันซื้อครั้งแรก";
            
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(297, 50);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(69, 16);
            this.label13.TabIndex = 6;
            this.label13.Text = "วันซื้อล่าสุด";
            
            this.CIF_btShowAnItemOnly.Appearance = System.Windows.Forms.Appearance.Button;
            this.CIF_btShowAnItemOnly.Checked = true;
            this.CIF_btShowAnItemOnly.ForeColor = System.Drawing.Color.Black;
            this.CIF_btShowAnItemOnly.Location = new System.Drawing.Point(300, 571);
            this.CIF_btShowAnItemOnly.Name = "CIF_btShowAnItemOnly";
            this.CIF_btShowAnItemOnly.Size = new System.Drawing.Size(339, 32);
            this.CIF_btShowAnItemOnly.TabIndex = 17;
            this.CIF_btShowAnItemOnly.TabStop = true;
            this.CIF_btShowAnItemOnly.Text = "แสดงเฉพาะยา/สินค้าที่เลือกไว้ในหน้าจอ \"ขาย\"";
            this.CIF_btShowAnItemOnly.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.CIF_btShowAnItemOnly.UseVisualStyleBackColor = true;
            this.CIF_btShowAnItemOnly.CheckedChanged += new System.EventHandler(this.CIF_btShowAnItemOnly_CheckedChanged);
            
            this.CIF_tbxLastBuyingDate.BackColor = System.Drawing.Color.LightCyan;
            this.CIF_tbxLastBuyingDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CIF_tbxLastBuyingDate.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.CIF_tbxLastBuyingDate.ForeColor = System.Drawing.Color.SaddleBrown;
            this.CIF_tbxLastBuyingDate.Location = new System.Drawing.Point(396, 47);
            this.CIF_tbxLastBuyingDate.Name = "CIF_tbxLastBuyingDate";
            this.CIF_tbxLastBuyingDate.ReadOnly = true;
            this.CIF_tbxLastBuyingDate.Size = new System.Drawing.Size(129, 26);
            this.CIF_tbxLastBuyingDate.TabIndex = 7;
            this.CIF_tbxLastBuyingDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            
            this.CIF_tbxFirstBuyingDate.BackColor = System.Drawing.Color.LightCyan;
            this.CIF_tbxFirstBuyingDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.CIF_tbxFirstBuyingDate.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.CIF_tbxFirstBuyingDate.ForeColor = System.Drawing.Color.SaddleBrown;
            this.CIF_tbxFirstBuyingDate.Location = new System.Drawing.Point(131, 47);
            this.CIF_tbxFirstBuyingDate.Name = "CIF_tbxFirstBuyingDate";
            this.CIF_tbxFirstBuyingDate.ReadOnly = true;
            this.CIF_tbxFirstBuyingDate.Size = new System.Drawing.Size(129, 26);
            this.CIF_tbxFirstBuyingDate.TabIndex = 5;
            this.CIF_tbxFirstBuyingDate.Text = "12/5/2013";
            this.CIF_tbxFirstBuyingDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            
            this.label29.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label29.ForeColor = System.Drawing.Color.White;
            this.label29.Image = ((System.Drawing.Image)(resources.GetObject("label29.Image")));
            this.label29.Location = new System.Drawing.Point(300, 359);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(687, 20);
            this.label29.TabIndex = 15;
            this.label29.Text = "ประวัติการซื้อยา/สินค้า";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            
            this.CIF_dgvSaleHistory.BackgroundColor = System.Drawing.Color.SteelBlue;
            this.CIF_dgvSaleHistory.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.CIF_dgvSaleHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.CIF_dgvSaleHistory.Location = new System.Drawing.Point(300, 379);
            this.CIF_dgvSaleHistory.Name = "CIF_dgvSaleHistory";
            this.CIF_dgvSaleHistory.RowTemplate.Height = 23;
            this.CIF_dgvSaleHistory.Size = new System.Drawing.Size(687, 186);
            this.CIF_dgvSaleHistory.TabIndex = 16;
            
            this.CIF_lbCustomerType.AutoSize = true;
            this.CIF_lbCustomerType.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.CIF_lbCustomerType.ForeColor = System.Drawing.Color.Chocolate;
            this.CIF_lbCustomerType.Location = new System.Drawing.Point(392, 17);
            this.CIF_lbCustomerType.Name = "CIF_lbCustomerType";
            this.CIF_lbCustomerType.Size = new System.Drawing.Size(23, 19);
            this.CIF_lbCustomerType.TabIndex = 3;
            this.CIF_lbCustomerType.Text = "--";
            
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label35.ForeColor = System.Drawing.Color.Black;
            this.label35.Location = new System.Drawing.Point(297, 18);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(89, 18);
            this.label35.TabIndex = 2;
            this.label35.Text = "ประเภทลูกค้า";
            
            this.CIF_lbCustomerId.AutoSize = true;
            this.CIF_lbCustomerId.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.CIF_lbCustomerId.ForeColor = System.Drawing.Color.Chocolate;
            this.CIF_lbCustomerId.Location = new System.Drawing.Point(128, 14);
            this.CIF_lbCustomerId.Name = "CIF_lbCustomerId";
            this.CIF_lbCustomerId.Size = new System.Drawing.Size(26, 23);
            this.CIF_lbCustomerId.TabIndex = 1;
            this.CIF_lbCustomerId.Text = "--";
            
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Location = new System.Drawing.Point(37, 18);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(67, 18);
            this.label28.TabIndex = 0;
            this.label28.Text = "รหัสลูกค้า";
            
            this.tabPageGRT.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPageGRT.Controls.Add(this.GRT_panelInfoDisable);
            this.tabPageGRT.Controls.Add(this.groupBox4);
            this.tabPageGRT.Controls.Add(this.GRT_panel_detail);
            this.tabPageGRT.Controls.Add(this.GRT_panel1);
            this.tabPageGRT.Location = new System.Drawing.Point(4, 25);
            this.tabPageGRT.Name = "tabPageGRT";
            this.tabPageGRT.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageGRT.Size = new System.Drawing.Size(1005, 618);
            this.tabPageGRT.TabIndex = 2;
            this.tabPageGRT.Text = "รับคืนสินค้า";
            this.tabPageGRT.UseVisualStyleBackColor = true;
            
            this.GRT_panelInfoDisable.BackColor = System.Drawing.Color.LemonChiffon;
            this.GRT_panelInfoDisable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GRT_panelInfoDisable.Controls.Add(this.GRT_lbInfoDisable2);
            this.GRT_panelInfoDisable.Controls.Add(this.GRT_lbInfoDisable);
            this.GRT_panelInfoDisable.Location = new System.Drawing.Point(426, 83);
            this.GRT_panelInfoDisable.Name = "GRT_panelInfoDisable";
            this.GRT_panelInfoDisable.Size = new System.Drawing.Size(423, 133);
            this.GRT_panelInfoDisable.TabIndex = 124;
            this.GRT_panelInfoDisable.Visible = false;
            
            this.GRT_lbInfoDisable2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.GRT_lbInfoDisable2.ForeColor = System.Drawing.Color.Blue;
            this.GRT_lbInfoDisable2.Location = new System.Drawing.Point(0, 84);
            this.GRT_lbInfoDisable2.Margin = new System.Windows.Forms.Padding(3);
            this.GRT_lbInfoDisable2.Name = "GRT_lbInfoDisable2";
            this.GRT_lbInfoDisable2.Padding = new System.Windows.Forms.Padding(5);
            this.GRT_lbInfoDisable2.Size = new System.Drawing.Size(421, 47);
            this.GRT_lbInfoDisable2.TabIndex = 1;
            this.GRT_lbInfoDisable2.Text = "(หากต้องการแก้ไขจะต้องเปลี่ยนผู้ใช้เป็นผู้ใช้ที่ได้รับสิทธิ์)";
            this.GRT_lbInfoDisable2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            
            this.GRT_lbInfoDisable.Dock = System.Windows.Forms.DockStyle.Top;
            this.GRT_lbInfoDisable.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.GRT_lbInfoDisable.ForeColor = System.Drawing.Color.Sienna;
            this.GRT_lbInfoDisable.Location = new System.Drawing.Point(0, 0);
            this.GRT_lbInfoDisable.Margin = new System.Windows.Forms.Padding(3);
            this.GRT_lbInfoDisable.Name = "GRT_lbInfoDisable";
            this.GRT_lbInfoDisable.Padding = new System.Windows.Forms.Padding(5);
            this.GRT_lbInfoDisable.Size = new System.Drawing.Size(421, 81);
            this.GRT_lbInfoDisable.TabIndex = 0;
            this.GRT_lbInfoDisable.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            
            this.groupBox4.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox4.Controls.Add(this.GRT_dgvReturnList);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox4.ForeColor = System.Drawing.Color.MediumBlue;
            this.groupBox4.Location = new System.Drawing.Point(236, 384);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(8);
            this.groupBox4.Size = new System.Drawing.Size(766, 231);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "รายละเอียดใบรับคืนสินค้า";
            
            this.GRT_dgvReturnList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GRT_dgvReturnList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GRT_dgvReturnList.Location = new System.Drawing.Point(8, 24);
            this.GRT_dgvReturnList.Name = "GRT_dgvReturnList";
            this.GRT_dgvReturnList.RowTemplate.Height = 24;
            this.GRT_dgvReturnList.Size = new System.Drawing.Size(750, 199);
            this.GRT_dgvReturnList.TabIndex = 0;
            this.GRT_dgvReturnList.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GRT_dgvReturnList_RowEnter);
            this.GRT_dgvReturnList.SelectionChanged += new System.EventHandler(this.GRT_dgvReturnList_SelectionChanged);
            this.GRT_dgvReturnList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GRT_dgvReturnList_CellContentClick);
            
            this.GRT_panel_detail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.GRT_panel_detail.Controls.Add(this.GRT_lbRowMode);
            this.GRT_panel_detail.Controls.Add(this.label67);
            this.GRT_panel_detail.Controls.Add(this.label65);
            this.GRT_panel_detail.Controls.Add(this.label64);
            this.GRT_panel_detail.Controls.Add(this.GRT_tbx_row_grossAmountExcVat);
            this.GRT_panel_detail.Controls.Add(this.label58);
            this.GRT_panel_detail.Controls.Add(this.GRT_tbx_row_discount);
            this.GRT_panel_detail.Controls.Add(this.label56);
            this.GRT_panel_detail.Controls.Add(this.label52);
            this.GRT_panel_detail.Controls.Add(this.GRT_pbxMnu_ItemList);
            this.GRT_panel_detail.Controls.Add(this.label57);
            this.GRT_panel_detail.Controls.Add(this.label61);
            this.GRT_panel_detail.Controls.Add(this.GRT_tbx_row_vatAmount);
            this.GRT_panel_detail.Controls.Add(this.label62);
            this.GRT_panel_detail.Controls.Add(this.GRT_tbx_return_vatRate);
            this.GRT_panel_detail.Controls.Add(this.GRT_tbx_row_netAmountIncVat);
            this.GRT_panel_detail.Controls.Add(this.label59);
            this.GRT_panel_detail.Controls.Add(this.GRT_tbx_row_grossUnitPriceExcVat);
            this.GRT_panel_detail.Controls.Add(this.label60);
            this.GRT_panel_detail.Controls.Add(this.GRT_btRecordRow);
            this.GRT_panel_detail.Controls.Add(this.GRT_lbUnit);
            this.GRT_panel_detail.Controls.Add(this.GRT_tbx_row_returnQty);
            this.GRT_panel_detail.Controls.Add(this.label63);
            this.GRT_panel_detail.Controls.Add(this.GRT_dgvItemList);
            this.GRT_panel_detail.Dock = System.Windows.Forms.DockStyle.Top;
            this.GRT_panel_detail.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.GRT_panel_detail.Location = new System.Drawing.Point(236, 3);
            this.GRT_panel_detail.Name = "GRT_panel_detail";
            this.GRT_panel_detail.Size = new System.Drawing.Size(766, 379);
            this.GRT_panel_detail.TabIndex = 3;
            
            this.GRT_lbRowMode.AutoSize = true;
            this.GRT_lbRowMode.BackColor = System.Drawing.Color.DarkBlue;
            this.GRT_lbRowMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GRT_lbRowMode.ForeColor = System.Drawing.Color.Cyan;
            this.GRT_lbRowMode.Location = new System.Drawing.Point(645, 277);
            this.GRT_lbRowMode.Name = "GRT_lbRowMode";
            this.GRT_lbRowMode.Size = new System.Drawing.Size(114, 16);
            this.GRT_lbRowMode.TabIndex = 123;
            this.GRT_lbRowMode.Text = "โหมดเพิ่มรายการ...";
            
            this.label67.AutoSize = true;
            this.label67.BackColor = System.Drawing.Color.Transparent;
            this.label67.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.label67.ForeColor = System.Drawing.Color.Blue;
            this.label67.Location = new System.Drawing.Point(508, 346);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(19, 18);
            this.label67.TabIndex = 122;
            this.label67.Text = "=";
            this.label67.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            this.label65.AutoSize = true;
            this.label65.BackColor = System.Drawing.Color.Transparent;
            this.label65.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.label65.ForeColor = System.Drawing.Color.Blue;
            this.label65.Location = new System.Drawing.Point(508, 308);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(19, 18);
            this.label65.TabIndex = 121;
            this.label65.Text = "=";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            this.label64.AutoSize = true;
            this.label64.BackColor = System.Drawing.Color.Transparent;
            this.label64.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.label64.ForeColor = System.Drawing.Color.Blue;
            this.label64.Location = new System.Drawing.Point(311, 307);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(17, 18);
            this.label64.TabIndex = 120;
            this.label64.Text = "X";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            this.GRT_tbx_row_grossAmountExcVat.AcceptsTab = true;
            this.GRT_tbx_row_grossAmountExcVat.BackColor = System.Drawing.Color.WhiteSmoke;
            this.GRT_tbx_row_grossAmountExcVat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GRT_tbx_row_grossAmountExcVat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GRT_tbx_row_grossAmountExcVat.ForeColor = System.Drawing.Color.Coral;
            this.GRT_tbx_row_grossAmountExcVat.Location = new System.Drawing.Point(576, 302);
            this.GRT_tbx_row_grossAmountExcVat.Name = "GRT_tbx_row_grossAmountExcVat";
            this.GRT_tbx_row_grossAmountExcVat.ReadOnly = true;
            this.GRT_tbx_row_grossAmountExcVat.Size = new System.Drawing.Size(113, 23);
            this.GRT_tbx_row_grossAmountExcVat.TabIndex = 119;
            this.GRT_tbx_row_grossAmountExcVat.TabStop = false;
            this.GRT_tbx_row_grossAmountExcVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            
            this.label58.AutoSize = true;
            this.label58.BackColor = System.Drawing.Color.Transparent;
            this.label58.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label58.Location = new System.Drawing.Point(529, 306);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(46, 16);
            this.label58.TabIndex = 118;
            this.label58.Text = "รวมเงิน";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            this.GRT_tbx_row_discount.AcceptsTab = true;
            this.GRT_tbx_row_discount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.GRT_tbx_row_discount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GRT_tbx_row_discount.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GRT_tbx_row_discount.ForeColor = System.Drawing.Color.DarkBlue;
            this.GRT_tbx_row_discount.Location = new System.Drawing.Point(80, 344);
            this.GRT_tbx_row_discount.Name = "GRT_tbx_row_discount";
            this.GRT_tbx_row_discount.ReadOnly = true;
            this.GRT_tbx_row_discount.Size = new System.Drawing.Size(119, 23);
            this.GRT_tbx_row_discount.TabIndex = 117;
            this.GRT_tbx_row_discount.TabStop = false;
            this.GRT_tbx_row_discount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            
            this.label56.AutoSize = true;
            this.label56.BackColor = System.Drawing.Color.Transparent;
            this.label56.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label56.Location = new System.Drawing.Point(21, 347);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(55, 16);
            this.label56.TabIndex = 116;
            this.label56.Text = "- ส่วนลด";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label52.ForeColor = System.Drawing.Color.DimGray;
            this.label52.Location = new System.Drawing.Point(106, 308);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(34, 16);
            this.label52.TabIndex = 115;
            this.label52.Text = "[F5]";
            
            this.label57.BackColor = System.Drawing.Color.Transparent;
            this.label57.Dock = System.Windows.Forms.DockStyle.Top;
            this.label57.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label57.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label57.ForeColor = System.Drawing.Color.White;
            this.label57.Image = ((System.Drawing.Image)(resources.GetObject("label57.Image")));
            this.label57.Location = new System.Drawing.Point(0, 0);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(762, 19);
            this.label57.TabIndex = 0;
            this.label57.Text = "[F4] - รายการสินค้า";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            
            this.label61.AutoSize = true;
            this.label61.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label61.Location = new System.Drawing.Point(376, 346);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(33, 16);
            this.label61.TabIndex = 10;
            this.label61.Text = "% =";
            
            this.GRT_tbx_row_vatAmount.AcceptsTab = true;
            this.GRT_tbx_row_vatAmount.BackColor = System.Drawing.Color.WhiteSmoke;
            this.GRT_tbx_row_vatAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GRT_tbx_row_vatAmount.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GRT_tbx_row_vatAmount.ForeColor = System.Drawing.Color.Purple;
            this.GRT_tbx_row_vatAmount.Location = new System.Drawing.Point(418, 344);
            this.GRT_tbx_row_vatAmount.Name = "GRT_tbx_row_vatAmount";
            this.GRT_tbx_row_vatAmount.ReadOnly = true;
            this.GRT_tbx_row_vatAmount.Size = new System.Drawing.Size(82, 23);
            this.GRT_tbx_row_vatAmount.TabIndex = 11;
            this.GRT_tbx_row_vatAmount.TabStop = false;
            this.GRT_tbx_row_vatAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            
            this.label62.AutoSize = true;
            this.label62.BackColor = System.Drawing.Color.Transparent;
            this.label62.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label62.Location = new System.Drawing.Point(216, 347);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(95, 16);
            this.label62.TabIndex = 8;
            this.label62.Text = "+ ภาษีมูลค่าเพิ่ม";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            this.GRT_tbx_return_vatRate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.GRT_tbx_return_vatRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GRT_tbx_return_vatRate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GRT_tbx_return_vatRate.ForeColor = System.Drawing.Color.Purple;
            this.GRT_tbx_return_vatRate.Location = new System.Drawing.Point(316, 344);
            this.GRT_tbx_return_vatRate.Name = "GRT_tbx_return_vatRate";
            this.GRT_tbx_return_vatRate.ReadOnly = true;
            this.GRT_tbx_return_vatRate.Size = new System.Drawing.Size(54, 23);
            this.GRT_tbx_return_vatRate.TabIndex = 9;
            this.GRT_tbx_return_vatRate.TabStop = false;
            this.GRT_tbx_return_vatRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            
            this.GRT_tbx_row_netAmountIncVat.AcceptsTab = true;
            this.GRT_tbx_row_netAmountIncVat.BackColor = System.Drawing.Color.WhiteSmoke;
            this.GRT_tbx_row_netAmountIncVat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GRT_tbx_row_netAmountIncVat.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GRT_tbx_row_netAmountIncVat.ForeColor = System.Drawing.Color.Firebrick;
            this.GRT_tbx_row_netAmountIncVat.Location = new System.Drawing.Point(576, 341);
            this.GRT_tbx_row_netAmountIncVat.Name = "GRT_tbx_row_netAmountIncVat";
            this.GRT_tbx_row_netAmountIncVat.ReadOnly = true;
            this.GRT_tbx_row_netAmountIncVat.Size = new System.Drawing.Size(113, 26);
            this.GRT_tbx_row_netAmountIncVat.TabIndex = 13;
            this.GRT_tbx_row_netAmountIncVat.TabStop = false;
            this.GRT_tbx_row_netAmountIncVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            
            this.label59.AutoSize = true;
            this.label59.BackColor = System.Drawing.Color.Transparent;
            this.label59.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.label59.Location = new System.Drawing.Point(530, 345);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(36, 18);
            this.label59.TabIndex = 12;
            this.label59.Text = "สุทธิ";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            this.GRT_tbx_row_grossUnitPriceExcVat.AcceptsTab = true;
            this.GRT_tbx_row_grossUnitPriceExcVat.BackColor = System.Drawing.Color.WhiteSmoke;
            this.GRT_tbx_row_grossUnitPriceExcVat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.GRT_tbx_row_grossUnitPriceExcVat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GRT_tbx_row_grossUnitPriceExcVat.ForeColor = System.Drawing.Color.DarkBlue;
            this.GRT_tbx_row_grossUnitPriceExcVat.Location = new System.Drawing.Point(418, 303);
            this.GRT_tbx_row_grossUnitPriceExcVat.Name = "GRT_tbx_row_grossUnitPriceExcVat";
            this.GRT_tbx_row_grossUnitPriceExcVat.ReadOnly = true;
            this.GRT_tbx_row_grossUnitPriceExcVat.Size = new System.Drawing.Size(82, 23);
            this.GRT_tbx_row_grossUnitPriceExcVat.TabIndex = 7;
            this.GRT_tbx_row_grossUnitPriceExcVat.TabStop = false;
            this.GRT_tbx_row_grossUnitPriceExcVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            
            this.label60.AutoSize = true;
            this.label60.BackColor = System.Drawing.Color.Transparent;
            this.label60.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label60.Location = new System.Drawing.Point(336, 308);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(69, 16);
            this.label60.TabIndex = 6;
            this.label60.Text = "ราคา/หน่วย";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            this.GRT_lbUnit.AutoSize = true;
            this.GRT_lbUnit.Font = new System.Drawing.Font("Tahoma", 11.25F);
            this.GRT_lbUnit.ForeColor = System.Drawing.Color.Black;
            this.GRT_lbUnit.Location = new System.Drawing.Point(236, 306);
            this.GRT_lbUnit.Name = "GRT_lbUnit";
            this.GRT_lbUnit.Size = new System.Drawing.Size(23, 18);
            this.GRT_lbUnit.TabIndex = 5;
            this.GRT_lbUnit.Text = "...";
            
            this.GRT_tbx_row_returnQty.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GRT_tbx_row_returnQty.Location = new System.Drawing.Point(142, 304);
            this.GRT_tbx_row_returnQty.Name = "GRT_tbx_row_returnQty";
            this.GRT_tbx_row_returnQty.Size = new System.Drawing.Size(89, 26);
            this.GRT_tbx_row_returnQty.TabIndex = 4;
            this.GRT_tbx_row_returnQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.GRT_tbx_row_returnQty.TextChanged += new System.EventHandler(this.GRT_tbx_row_returnQty_TextChanged);
            this.GRT_tbx_row_returnQty.Validated += new System.EventHandler(this.GRT_tbx_row_returnQty_Validated);
            this.GRT_tbx_row_returnQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.GRT_tbx_row_returnQty_KeyDown);
            this.GRT_tbx_row_returnQty.Validating += new System.ComponentModel.CancelEventHandler(this.GRT_tbx_row_returnQty_Validating);
            
            this.label63.AutoSize = true;
            this.label63.BackColor = System.Drawing.Color.Transparent;
            this.label63.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label63.Location = new System.Drawing.Point(21, 307);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(81, 18);
            this.label63.TabIndex = 3;
            this.label63.Text = "จำนวนรับคืน";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            this.GRT_dgvItemList.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.GRT_dgvItemList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.GRT_dgvItemList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GRT_dgvItemList.Location = new System.Drawing.Point(-2, 19);
            this.GRT_dgvItemList.Name = "GRT_dgvItemList";
            this.GRT_dgvItemList.RowTemplate.Height = 24;
            this.GRT_dgvItemList.Size = new System.Drawing.Size(764, 254);
            this.GRT_dgvItemList.TabIndex = 1;
            this.GRT_dgvItemList.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GRT_dgvItemList_RowEnter);
            
            this.GRT_panel1.BackColor = System.Drawing.Color.AliceBlue;
            this.GRT_panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.GRT_panel1.Controls.Add(this.GRT_pbxMnu_InvoiceRef);
            this.GRT_panel1.Controls.Add(this.GRT_pbxReturnAlready);
            this.GRT_panel1.Controls.Add(this.GRT_btReturn);
            this.GRT_panel1.Controls.Add(this.panel4);
            this.GRT_panel1.Controls.Add(this.label53);
            this.GRT_panel1.Controls.Add(this.GRT_tbxSaleDate);
            this.GRT_panel1.Controls.Add(this.label75);
            this.GRT_panel1.Controls.Add(this.GRT_lbTipCustomerName);
            this.GRT_panel1.Controls.Add(this.GRT_atcCustomerName);
            this.GRT_panel1.Controls.Add(this.GRT_mccCustomerId);
            this.GRT_panel1.Controls.Add(this.GRT_mccInvoiceRef);
            this.GRT_panel1.Controls.Add(this.label73);
            this.GRT_panel1.Controls.Add(this.GRT_pbxMnu_GrNo);
            this.GRT_panel1.Controls.Add(this.GRT_mccGrNo);
            this.GRT_panel1.Controls.Add(this.label72);
            this.GRT_panel1.Controls.Add(this.GRT_btNewGr);
            this.GRT_panel1.Controls.Add(this.label54);
            this.GRT_panel1.Controls.Add(this.label55);
            this.GRT_panel1.Controls.Add(this.GRT_dtpReturnDate);
            this.GRT_panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.GRT_panel1.Location = new System.Drawing.Point(3, 3);
            this.GRT_panel1.Name = "GRT_panel1";
            this.GRT_panel1.Size = new System.Drawing.Size(233, 612);
            this.GRT_panel1.TabIndex = 2;
            
            this.GRT_pbxReturnAlready.BackColor = System.Drawing.Color.Transparent;
            this.GRT_pbxReturnAlready.Image = ((System.Drawing.Image)(resources.GetObject("GRT_pbxReturnAlready.Image")));
            this.GRT_pbxReturnAlready.Location = new System.Drawing.Point(21, 522);
            this.GRT_pbxReturnAlready.Name = "GRT_pbxReturnAlready";
            this.GRT_pbxReturnAlready.Size = new System.Drawing.Size(187, 61);
            this.GRT_pbxReturnAlready.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.GRT_pbxReturnAlready.TabIndex = 115;
            this.GRT_pbxReturnAlready.TabStop = false;
            this.GRT_pbxReturnAlready.Visible = false;
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            this.panel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel4.BackgroundImage")));
            this.panel4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel4.Controls.Add(this.GRT_tbx_return_netAmount);
            this.panel4.Controls.Add(this.label66);
            this.panel4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.panel4.ForeColor = System.Drawing.Color.White;
            this.panel4.Location = new System.Drawing.Point(12, 429);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(206, 64);
            this.panel4.TabIndex = 113;
            
            this.GRT_tbx_return_netAmount.BackColor = System.Drawing.Color.Black;
            this.GRT_tbx_return_netAmount.Cursor = System.Windows.Forms.Cursors.No;
            this.GRT_tbx_return_netAmount.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GRT_tbx_return_netAmount.ForeColor = System.Drawing.Color.Lime;
            this.GRT_tbx_return_netAmount.Location = new System.Drawing.Point(19, 24);
            this.GRT_tbx_return_netAmount.Name = "GRT_tbx_return_netAmount";
            this.GRT_tbx_return_netAmount.ReadOnly = true;
            this.GRT_tbx_return_netAmount.Size = new System.Drawing.Size(170, 27);
            this.GRT_tbx_return_netAmount.TabIndex = 1;
            this.GRT_tbx_return_netAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("Cordia New", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label66.ForeColor = System.Drawing.Color.White;
            this.label66.Location = new System.Drawing.Point(54, 2);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(104, 26);
            this.label66.TabIndex = 0;
            this.label66.Text = "จำนวนเงินรวม";
            
            this.label53.BackColor = System.Drawing.Color.Transparent;
            this.label53.Dock = System.Windows.Forms.DockStyle.Top;
            this.label53.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label53.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label53.ForeColor = System.Drawing.Color.White;
            this.label53.Image = ((System.Drawing.Image)(resources.GetObject("label53.Image")));
            this.label53.Location = new System.Drawing.Point(0, 0);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(229, 19);
            this.label53.TabIndex = 102;
            this.label53.Text = "ข้อมูลใบรับคืนสินค้า";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label75.ForeColor = System.Drawing.Color.Green;
            this.label75.Location = new System.Drawing.Point(10, 97);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(60, 16);
            this.label75.TabIndex = 4;
            this.label75.Text = "รหัสลูกค้า";
            
            this.GRT_lbTipCustomerName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.GRT_lbTipCustomerName.ForeColor = System.Drawing.Color.SlateGray;
            this.GRT_lbTipCustomerName.Location = new System.Drawing.Point(12, 170);
            this.GRT_lbTipCustomerName.Name = "GRT_lbTipCustomerName";
            this.GRT_lbTipCustomerName.Size = new System.Drawing.Size(189, 33);
            this.GRT_lbTipCustomerName.TabIndex = 8;
            this.GRT_lbTipCustomerName.Text = "(ป้อนบางส่วนของ ชื่อบริษัท/ชื่อ/ นามสกุล/ชื่อเล่น ของลูกค้า)";
            this.GRT_lbTipCustomerName.Visible = false;
            
            this.GRT_atcCustomerName.BackColor = System.Drawing.Color.White;
            this.GRT_atcCustomerName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.GRT_atcCustomerName.ForeColor = System.Drawing.Color.Black;
            this.GRT_atcCustomerName.Location = new System.Drawing.Point(13, 144);
            this.GRT_atcCustomerName.Name = "GRT_atcCustomerName";
            this.GRT_atcCustomerName.Size = new System.Drawing.Size(205, 23);
            this.GRT_atcCustomerName.TabIndex = 7;
            this.GRT_atcCustomerName.Leave += new System.EventHandler(this.GRT_atcCustomerName_Leave);
            this.GRT_atcCustomerName.Enter += new System.EventHandler(this.GRT_atcCustomerName_Enter);
            
            this.GRT_mccCustomerId.BackColor = System.Drawing.Color.LightYellow;
            this.GRT_mccCustomerId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.GRT_mccCustomerId.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.GRT_mccCustomerId.ForeColor = System.Drawing.Color.Black;
            this.GRT_mccCustomerId.Location = new System.Drawing.Point(13, 115);
            this.GRT_mccCustomerId.Name = "GRT_mccCustomerId";
            this.GRT_mccCustomerId.Size = new System.Drawing.Size(168, 23);
            this.GRT_mccCustomerId.TabIndex = 5;
            
            this.label73.AutoSize = true;
            this.label73.Location = new System.Drawing.Point(10, 205);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(190, 16);
            this.label73.TabIndex = 9;
            this.label73.Text = "ใบเสร็จรับเงิน/ใบกำกับภาษี อ้างอิง";
            
            this.GRT_mccGrNo.BackColor = System.Drawing.Color.LightSteelBlue;
            this.GRT_mccGrNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.GRT_mccGrNo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.GRT_mccGrNo.ForeColor = System.Drawing.Color.DarkRed;
            this.GRT_mccGrNo.Location = new System.Drawing.Point(13, 60);
            this.GRT_mccGrNo.Name = "GRT_mccGrNo";
            this.GRT_mccGrNo.Size = new System.Drawing.Size(168, 26);
            this.GRT_mccGrNo.TabIndex = 2;
            
            this.label72.AutoSize = true;
            this.label72.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label72.Location = new System.Drawing.Point(10, 40);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(136, 18);
            this.label72.TabIndex = 1;
            this.label72.Text = "เลฃที่ใบรับคืนสินค้า :";
            
            this.label54.AutoSize = true;
            this.label54.ForeColor = System.Drawing.Color.DimGray;
            this.label54.Location = new System.Drawing.Point(12, 253);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(83, 16);
            this.label54.TabIndex = 11;
            this.label54.Text = "วันที่ขายสินค้า";
            
            this.label55.AutoSize = true;
            this.label55.ForeColor = System.Drawing.Color.Brown;
            this.label55.Location = new System.Drawing.Point(12, 349);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(91, 16);
            this.label55.TabIndex = 13;
            this.label55.Text = "วันที่รับคืนสินค้า";
            
            this.GRT_dtpReturnDate.CalendarFont = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.GRT_dtpReturnDate.CalendarForeColor = System.Drawing.Color.MediumBlue;
            this.GRT_dtpReturnDate.CalendarMonthBackground = System.Drawing.Color.MistyRose;
            this.GRT_dtpReturnDate.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.GRT_dtpReturnDate.Location = new System.Drawing.Point(13, 368);
            this.GRT_dtpReturnDate.Name = "GRT_dtpReturnDate";
            this.GRT_dtpReturnDate.Size = new System.Drawing.Size(205, 26);
            this.GRT_dtpReturnDate.TabIndex = 14;
            this.GRT_dtpReturnDate.ValueChanged += new System.EventHandler(this.GRT_dtpReturnDate_ValueChanged);
            
            this.tabPageTIV.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPageTIV.Controls.Add(this.TIV_tbxTIN);
            this.tabPageTIV.Controls.Add(this.label88);
            this.tabPageTIV.Controls.Add(this.TIV_btEdit);
            this.tabPageTIV.Controls.Add(this.TIV_btDelete);
            this.tabPageTIV.Controls.Add(this.groupBox1);
            this.tabPageTIV.Controls.Add(this.TIV_tbxNetAmountExcVat);
            this.tabPageTIV.Controls.Add(this.label4);
            this.tabPageTIV.Controls.Add(this.TIV_btPrint);
            this.tabPageTIV.Controls.Add(this.TIV_btSave);
            this.tabPageTIV.Controls.Add(this.TIV_dgvInvoiceDetail);
            this.tabPageTIV.Controls.Add(this.TIV_tbxNetAmountIncVat);
            this.tabPageTIV.Controls.Add(this.TIV_tbxVatAmount);
            this.tabPageTIV.Controls.Add(this.TIV_tbxDiscount);
            this.tabPageTIV.Controls.Add(this.TIV_tbxTotalAmount);
            this.tabPageTIV.Controls.Add(this.TIV_tbxCustomerAddress);
            this.tabPageTIV.Controls.Add(this.TIV_tbxCustomerName);
            this.tabPageTIV.Controls.Add(this.TIV_tbxCustomerId);
            this.tabPageTIV.Controls.Add(this.label87);
            this.tabPageTIV.Controls.Add(this.label43);
            this.tabPageTIV.Controls.Add(this.label27);
            this.tabPageTIV.Controls.Add(this.label25);
            this.tabPageTIV.Controls.Add(this.label24);
            this.tabPageTIV.Controls.Add(this.label20);
            this.tabPageTIV.Controls.Add(this.label12);
            this.tabPageTIV.ForeColor = System.Drawing.Color.Black;
            this.tabPageTIV.Location = new System.Drawing.Point(4, 25);
            this.tabPageTIV.Name = "tabPageTIV";
            this.tabPageTIV.Size = new System.Drawing.Size(1005, 618);
            this.tabPageTIV.TabIndex = 5;
            this.tabPageTIV.Text = "ใบกำกับภาษี";
            
            this.TIV_tbxTIN.BackColor = System.Drawing.Color.GhostWhite;
            this.TIV_tbxTIN.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TIV_tbxTIN.Location = new System.Drawing.Point(183, 198);
            this.TIV_tbxTIN.Name = "TIV_tbxTIN";
            this.TIV_tbxTIN.ReadOnly = true;
            this.TIV_tbxTIN.Size = new System.Drawing.Size(179, 23);
            this.TIV_tbxTIN.TabIndex = 10;
            this.TIV_tbxTIN.TabStop = false;
            
            this.label88.AutoSize = true;
            this.label88.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label88.ForeColor = System.Drawing.Color.Navy;
            this.label88.Location = new System.Drawing.Point(22, 200);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(155, 16);
            this.label88.TabIndex = 9;
            this.label88.Text = "เลขประจำตัวผู้เสียภาษีอากร";
            
            this.TIV_btEdit.Enabled = false;
            this.TIV_btEdit.ForeColor = System.Drawing.Color.MediumBlue;
            this.TIV_btEdit.Image = global::BradeLix.Properties.Resources.ico_edit01;
            this.TIV_btEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TIV_btEdit.Location = new System.Drawing.Point(891, 53);
            this.TIV_btEdit.Name = "TIV_btEdit";
            this.TIV_btEdit.Size = new System.Drawing.Size(91, 31);
            this.TIV_btEdit.TabIndex = 2;
            this.TIV_btEdit.Text = "แก้ไข";
            this.TIV_btEdit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TIV_btEdit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.TIV_btEdit.UseVisualStyleBackColor = true;
            this.TIV_btEdit.Click += new System.EventHandler(this.TIV_btEdit_Click);

            this.TIV_btDelete.Enabled = false;
            this.TIV_btDelete.ForeColor = System.Drawing.Color.Red;
            this.TIV_btDelete.Image = global::BradeLix.Properties.Resources.bt_icon_trash;
            this.TIV_btDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.TIV_btDelete.Location = new System.Drawing.Point(891, 88);
            this.TIV_btDelete.Name = "TIV_btDelete";
            this.TIV_btDelete.Size = new System.Drawing.Size(91, 31);
            this.TIV_btDelete.TabIndex = 3;
            this.TIV_btDelete.Text = "ลบ";
            this.TIV_btDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.TIV_btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.TIV_btDelete.UseVisualStyleBackColor = true;
            this.TIV_btDelete.Click += new System.EventHandler(this.TIV_btDelete_Click);

            this.groupBox1.Controls.Add(this.TIV_tbxClient);
            this.groupBox1.Controls.Add(this.TIV_tbxUserId);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.TIV_pbxMnuInvoice);
            this.groupBox1.Controls.Add(this.TIV_pbxMnuTaxInvoice);
            this.groupBox1.Controls.Add(this.TIV_tbxInvoiceDateTime);
            this.groupBox1.Controls.Add(this.TIV_lbInvoiceDateTime);
            this.groupBox1.Controls.Add(this.TIV_dtpTaxInvoiceTime);
            this.groupBox1.Controls.Add(this.TIV_dtpTaxInvoiceDate);
            this.groupBox1.Controls.Add(this.TIV_lbTaxInvoiceDateTime);
            this.groupBox1.Controls.Add(this.TIV_btNewTaxInvoice);
            this.groupBox1.Controls.Add(this.TIV_lbInvoiceNo);
            this.groupBox1.Controls.Add(this.TIV_mccInvoiceNo);
            this.groupBox1.Controls.Add(this.TIV_lbTaxInvoiceNo);
            this.groupBox1.Controls.Add(this.TIV_mccTaxInvoiceNo);
            this.groupBox1.Location = new System.Drawing.Point(25, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(851, 141);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            
            this.TIV_tbxClient.BackColor = System.Drawing.Color.GhostWhite;
            this.TIV_tbxClient.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TIV_tbxClient.Location = new System.Drawing.Point(504, 103);
            this.TIV_tbxClient.Name = "TIV_tbxClient";
            this.TIV_tbxClient.ReadOnly = true;
            this.TIV_tbxClient.Size = new System.Drawing.Size(324, 23);
            this.TIV_tbxClient.TabIndex = 13;
            this.TIV_tbxClient.TabStop = false;
            
            this.TIV_tbxUserId.BackColor = System.Drawing.Color.GhostWhite;
            this.TIV_tbxUserId.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TIV_tbxUserId.Location = new System.Drawing.Point(198, 103);
            this.TIV_tbxUserId.Name = "TIV_tbxUserId";
            this.TIV_tbxUserId.ReadOnly = true;
            this.TIV_tbxUserId.Size = new System.Drawing.Size(208, 23);
            this.TIV_tbxUserId.TabIndex = 11;
            this.TIV_tbxUserId.TabStop = false;
            
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(416, 105);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(82, 16);
            this.label9.TabIndex = 12;
            this.label9.Text = "เครื่องที่บันทึก";
            
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 105);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 16);
            this.label7.TabIndex = 10;
            this.label7.Text = "ผู้บันทึก";
            
            this.TIV_tbxInvoiceDateTime.BackColor = System.Drawing.Color.GhostWhite;
            this.TIV_tbxInvoiceDateTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TIV_tbxInvoiceDateTime.Location = new System.Drawing.Point(649, 64);
            this.TIV_tbxInvoiceDateTime.Name = "TIV_tbxInvoiceDateTime";
            this.TIV_tbxInvoiceDateTime.ReadOnly = true;
            this.TIV_tbxInvoiceDateTime.Size = new System.Drawing.Size(179, 23);
            this.TIV_tbxInvoiceDateTime.TabIndex = 9;
            this.TIV_tbxInvoiceDateTime.TabStop = false;
            this.TIV_tbxInvoiceDateTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            
            this.TIV_lbInvoiceDateTime.AutoSize = true;
            this.TIV_lbInvoiceDateTime.Location = new System.Drawing.Point(459, 67);
            this.TIV_lbInvoiceDateTime.Name = "TIV_lbInvoiceDateTime";
            this.TIV_lbInvoiceDateTime.Size = new System.Drawing.Size(188, 16);
            this.TIV_lbInvoiceDateTime.TabIndex = 8;
            this.TIV_lbInvoiceDateTime.Text = "วันที่ออกใบกำกับสินค้า (วันที่ขาย)";
            
            this.TIV_dtpTaxInvoiceTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.TIV_dtpTaxInvoiceTime.Location = new System.Drawing.Point(747, 24);
            this.TIV_dtpTaxInvoiceTime.Name = "TIV_dtpTaxInvoiceTime";
            this.TIV_dtpTaxInvoiceTime.ShowUpDown = true;
            this.TIV_dtpTaxInvoiceTime.Size = new System.Drawing.Size(81, 23);
            this.TIV_dtpTaxInvoiceTime.TabIndex = 5;
            
            this.TIV_dtpTaxInvoiceDate.Location = new System.Drawing.Point(569, 24);
            this.TIV_dtpTaxInvoiceDate.Name = "TIV_dtpTaxInvoiceDate";
            this.TIV_dtpTaxInvoiceDate.Size = new System.Drawing.Size(170, 23);
            this.TIV_dtpTaxInvoiceDate.TabIndex = 4;
            
            this.TIV_lbTaxInvoiceDateTime.AutoSize = true;
        }
    }
}
