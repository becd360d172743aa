/*
 * Sets sizes, positions, images, event handlers and control nesting for the form's PAY and RJC
 * controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BradeLix.Properties;

namespace BradeLix
{
    public partial class FormSPM : UI_Screen
    {
        private void InitializeComponentPart5()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSPM));
            this.PAY_atcVendorName.Name = "PAY_atcVendorName";
            this.PAY_atcVendorName.Size = new System.Drawing.Size(345, 23);
            this.PAY_atcVendorName.TabIndex = 3;
            this.PAY_atcVendorName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PAY_atcVendorName_KeyDown);
            this.PAY_atcVendorName.Leave += new System.EventHandler(this.PAY_atcVendorName_Leave);
            this.PAY_atcVendorName.Enter += new System.EventHandler(this.PAY_atcVendorName_Enter);
            this.PAY_mccVendorId.BackColor = System.Drawing.Color.LightYellow;
            this.PAY_mccVendorId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.PAY_mccVendorId.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.PAY_mccVendorId.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PAY_mccVendorId.Location = new System.Drawing.Point(205, 19);
            this.PAY_mccVendorId.Name = "PAY_mccVendorId";
            this.PAY_mccVendorId.Size = new System.Drawing.Size(212, 23);
            this.PAY_mccVendorId.TabIndex = 1;
            this.PAY_mccVendorId.TextChanged += new System.EventHandler(this.PAY_mccVendorId_TextChanged);
            this.PAY_mccVendorId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PAY_mccVendorId_KeyDown);
            this.PAY_btReportCreditor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PAY_btReportCreditor.BackgroundImage")));
            this.PAY_btReportCreditor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PAY_btReportCreditor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PAY_btReportCreditor.FlatAppearance.BorderSize = 0;
            this.PAY_btReportCreditor.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.PAY_btReportCreditor.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.PAY_btReportCreditor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PAY_btReportCreditor.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.PAY_btReportCreditor.ForeColor = System.Drawing.Color.Red;
            this.PAY_btReportCreditor.Image = ((System.Drawing.Image)(resources.GetObject("PAY_btReportCreditor.Image")));
            this.PAY_btReportCreditor.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PAY_btReportCreditor.Location = new System.Drawing.Point(823, 106);
            this.PAY_btReportCreditor.Name = "PAY_btReportCreditor";
            this.PAY_btReportCreditor.Size = new System.Drawing.Size(157, 40);
            this.PAY_btReportCreditor.TabIndex = 5;
            this.PAY_btReportCreditor.Text = "รายงานค้างชำระ";
            this.PAY_btReportCreditor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PAY_btReportCreditor.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PAY_btReportCreditor.UseVisualStyleBackColor = true;
            this.PAY_btReportCreditor.MouseLeave += new System.EventHandler(this.PAY_btReportCreditor_MouseLeave);
            this.PAY_btReportCreditor.Click += new System.EventHandler(this.PAY_btReportCreditor_Click);
            this.PAY_btReportCreditor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PAY_btReportCreditor_MouseDown);
            this.PAY_btReportCreditor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PAY_btReportCreditor_MouseUp);
            this.PAY_dgvPaymentList.BackgroundColor = System.Drawing.Color.Silver;
            this.PAY_dgvPaymentList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PAY_dgvPaymentList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PAY_dgvPaymentList.Location = new System.Drawing.Point(20, 467);
            this.PAY_dgvPaymentList.Name = "PAY_dgvPaymentList";
            this.PAY_dgvPaymentList.RowTemplate.Height = 24;
            this.PAY_dgvPaymentList.Size = new System.Drawing.Size(960, 130);
            this.PAY_dgvPaymentList.TabIndex = 3;
            this.PAY_dgvPaymentList.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.PAY_dgvPaymentList_RowEnter);
            this.PAY_dgvPaymentList.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.PAY_dgvPaymentList_CellValidating);
            this.PAY_dgvPaymentList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.PAY_dgvPaymentList_CellClick);
            this.PAY_dgvPaymentList.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.PAY_dgvPaymentList_CellEnter);
            this.PAY_dgvReceiptList.BackgroundColor = System.Drawing.Color.Silver;
            this.PAY_dgvReceiptList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PAY_dgvReceiptList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PAY_dgvReceiptList.Location = new System.Drawing.Point(20, 221);
            this.PAY_dgvReceiptList.Name = "PAY_dgvReceiptList";
            this.PAY_dgvReceiptList.RowTemplate.Height = 24;
            this.PAY_dgvReceiptList.Size = new System.Drawing.Size(960, 190);
            this.PAY_dgvReceiptList.TabIndex = 2;
            this.PAY_dgvReceiptList.SelectionChanged += new System.EventHandler(this.PAY_dgvReceiptList_SelectionChanged);
            this.PAY_btReportPayment.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("PAY_btReportPayment.BackgroundImage")));
            this.PAY_btReportPayment.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.PAY_btReportPayment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PAY_btReportPayment.FlatAppearance.BorderSize = 0;
            this.PAY_btReportPayment.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.PAY_btReportPayment.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.PAY_btReportPayment.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.PAY_btReportPayment.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.PAY_btReportPayment.ForeColor = System.Drawing.Color.Green;
            this.PAY_btReportPayment.Image = ((System.Drawing.Image)(resources.GetObject("PAY_btReportPayment.Image")));
            this.PAY_btReportPayment.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.PAY_btReportPayment.Location = new System.Drawing.Point(823, 59);
            this.PAY_btReportPayment.Name = "PAY_btReportPayment";
            this.PAY_btReportPayment.Size = new System.Drawing.Size(157, 40);
            this.PAY_btReportPayment.TabIndex = 4;
            this.PAY_btReportPayment.Text = "รายงานการชำระเงิน";
            this.PAY_btReportPayment.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PAY_btReportPayment.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.PAY_btReportPayment.UseVisualStyleBackColor = true;
            this.PAY_btReportPayment.MouseLeave += new System.EventHandler(this.PAY_btReport_MouseLeave);
            this.PAY_btReportPayment.Click += new System.EventHandler(this.PAY_btReportPayment_Click);
            this.PAY_btReportPayment.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PAY_btReport_MouseDown);
            this.PAY_btReportPayment.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PAY_btReport_MouseUp);
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(16, 434);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(165, 38);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 9;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(15, 192);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(165, 34);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 8;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(15, 29);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(165, 35);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            // PAY_cbxHidePay
            // 
            this.PAY_cbxHidePay.AutoSize = true;
            this.PAY_cbxHidePay.Checked = true;
            this.PAY_cbxHidePay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.PAY_cbxHidePay.Location = new System.Drawing.Point(809, 198);
            this.PAY_cbxHidePay.Name = "PAY_cbxHidePay";
            this.PAY_cbxHidePay.Size = new System.Drawing.Size(171, 20);
            this.PAY_cbxHidePay.TabIndex = 1;
            this.PAY_cbxHidePay.Text = "ซ่อนรายการที่ชำระครบแล้ว";
            this.PAY_cbxHidePay.UseVisualStyleBackColor = true;
            this.PAY_cbxHidePay.CheckedChanged += new System.EventHandler(this.PAY_cbxHidePay_CheckedChanged);

            this.tabPageRJC.BackColor = System.Drawing.Color.AliceBlue;
            this.tabPageRJC.Controls.Add(this.groupBox4);
            this.tabPageRJC.Controls.Add(this.RJC_panel_detail);
            this.tabPageRJC.Controls.Add(this.RJC_panel_reject);
            this.tabPageRJC.ForeColor = System.Drawing.Color.SlateGray;
            this.tabPageRJC.Location = new System.Drawing.Point(4, 25);
            this.tabPageRJC.Name = "tabPageRJC";
            this.tabPageRJC.Size = new System.Drawing.Size(1005, 618);
            this.tabPageRJC.TabIndex = 4;
            this.tabPageRJC.Text = "ระบบจัดซื้อ : ส่งคืนสินค้า";
            this.tabPageRJC.Click += new System.EventHandler(this.tabPageRJC_Click);
            this.tabPageRJC.Enter += new System.EventHandler(this.tabPageRJC_Enter);

            this.groupBox4.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox4.Controls.Add(this.RJC_dgvRejectList);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox4.ForeColor = System.Drawing.Color.MediumBlue;
            this.groupBox4.Location = new System.Drawing.Point(233, 413);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(8);
            this.groupBox4.Size = new System.Drawing.Size(772, 205);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "รายละเอียดใบส่งคืนสินค้า";
            // 
            // RJC_dgvRejectList
            //
            this.RJC_dgvRejectList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.RJC_dgvRejectList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RJC_dgvRejectList.Location = new System.Drawing.Point(8, 24);
            this.RJC_dgvRejectList.Name = "RJC_dgvRejectList";
            this.RJC_dgvRejectList.RowTemplate.Height = 24;
            this.RJC_dgvRejectList.Size = new System.Drawing.Size(756, 173);
            this.RJC_dgvRejectList.TabIndex = 0;
            this.RJC_dgvRejectList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.RJC_dgvRejectList_CellContentClick);

            // 
            // RJC_panel_detail
            // 
            this.RJC_panel_detail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.RJC_panel_detail.Controls.Add(this.label91);
            this.RJC_panel_detail.Controls.Add(this.RJC_tbxCreditNoteAmount);
            this.RJC_panel_detail.Controls.Add(this.RJC_tbxNetAmountExcVat);
            this.RJC_panel_detail.Controls.Add(this.label89);
            this.RJC_panel_detail.Controls.Add(this.label16);
            this.RJC_panel_detail.Controls.Add(this.RJC_dgvStockList);
            this.RJC_panel_detail.Controls.Add(this.LIF_pbxMnu_ItemList);
            this.RJC_panel_detail.Controls.Add(this.label56);
            this.RJC_panel_detail.Controls.Add(this.RJC_panel1);
            this.RJC_panel_detail.Controls.Add(this.label61);
            this.RJC_panel_detail.Controls.Add(this.RJC_tbxVatAmount);
            this.RJC_panel_detail.Controls.Add(this.label62);
            this.RJC_panel_detail.Controls.Add(this.RJC_tbxVatRate);
            this.RJC_panel_detail.Controls.Add(this.RJC_tbxNetAmountIncVat);
            this.RJC_panel_detail.Controls.Add(this.label59);
            this.RJC_panel_detail.Controls.Add(this.RJC_tbxUnitPriceExcVat);
            this.RJC_panel_detail.Controls.Add(this.label58);
            this.RJC_panel_detail.Controls.Add(this.RJC_btAddRow);
            this.RJC_panel_detail.Controls.Add(this.RJC_lbUnit);
            this.RJC_panel_detail.Controls.Add(this.RJC_tbxQty);
            this.RJC_panel_detail.Controls.Add(this.label57);
            this.RJC_panel_detail.Dock = System.Windows.Forms.DockStyle.Top;
            this.RJC_panel_detail.Location = new System.Drawing.Point(233, 0);
            this.RJC_panel_detail.Name = "RJC_panel_detail";
            this.RJC_panel_detail.Size = new System.Drawing.Size(772, 406);
            this.RJC_panel_detail.TabIndex = 1;
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.BackColor = System.Drawing.Color.Transparent;
            this.label91.Location = new System.Drawing.Point(427, 371);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(40, 16);
            this.label91.TabIndex = 119;
            this.label91.Text = "ลดหนี้";
            this.label91.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RJC_tbxCreditNoteAmount
            // 
            this.RJC_tbxCreditNoteAmount.AcceptsTab = true;
            this.RJC_tbxCreditNoteAmount.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RJC_tbxCreditNoteAmount.ForeColor = System.Drawing.Color.Blue;
            this.RJC_tbxCreditNoteAmount.Location = new System.Drawing.Point(539, 368);
            this.RJC_tbxCreditNoteAmount.Name = "RJC_tbxCreditNoteAmount";
            this.RJC_tbxCreditNoteAmount.Size = new System.Drawing.Size(115, 23);
            this.RJC_tbxCreditNoteAmount.TabIndex = 118;
            this.RJC_tbxCreditNoteAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.RJC_tbxCreditNoteAmount.TextChanged += new System.EventHandler(this.RJC_tbxCreditNoteAmount_TextChanged);
            // 
            // RJC_tbxNetAmountExcVat
            // 
            this.RJC_tbxNetAmountExcVat.AcceptsTab = true;
            this.RJC_tbxNetAmountExcVat.BackColor = System.Drawing.SystemColors.Control;
            this.RJC_tbxNetAmountExcVat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RJC_tbxNetAmountExcVat.ForeColor = System.Drawing.Color.DarkBlue;
            this.RJC_tbxNetAmountExcVat.Location = new System.Drawing.Point(539, 272);
            this.RJC_tbxNetAmountExcVat.Name = "RJC_tbxNetAmountExcVat";
            this.RJC_tbxNetAmountExcVat.ReadOnly = true;
            this.RJC_tbxNetAmountExcVat.Size = new System.Drawing.Size(78, 23);
            this.RJC_tbxNetAmountExcVat.TabIndex = 117;
            this.RJC_tbxNetAmountExcVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.BackColor = System.Drawing.Color.Transparent;
            this.label89.Location = new System.Drawing.Point(427, 275);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(106, 16);
            this.label89.TabIndex = 116;
            this.label89.Text = "ราคาก่อนรวม VAT";
            this.label89.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label16.ForeColor = System.Drawing.Color.DimGray;
            this.label16.Location = new System.Drawing.Point(503, 244);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(34, 16);
            this.label16.TabIndex = 115;
            this.label16.Text = "[F5]";
            // 
            // RJC_dgvStockList
            // 
            this.RJC_dgvStockList.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.RJC_dgvStockList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.RJC_dgvStockList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.RJC_dgvStockList.Dock = System.Windows.Forms.DockStyle.Top;
            this.RJC_dgvStockList.Location = new System.Drawing.Point(0, 19);
            this.RJC_dgvStockList.Name = "RJC_dgvStockList";
            this.RJC_dgvStockList.RowTemplate.Height = 24;
            this.RJC_dgvStockList.Size = new System.Drawing.Size(768, 206);
            this.RJC_dgvStockList.TabIndex = 1;
            this.RJC_dgvStockList.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.RJC_dgvStockList_RowEnter);
            // 
            // LIF_pbxMnu_ItemList
            //
            this.LIF_pbxMnu_ItemList.ContextMenuStrip = this.RJC_cmsItemList;
            this.LIF_pbxMnu_ItemList.Image = ((System.Drawing.Image)(resources.GetObject("LIF_pbxMnu_ItemList.Image")));
            this.LIF_pbxMnu_ItemList.Location = new System.Drawing.Point(4, 2);
            this.LIF_pbxMnu_ItemList.Name = "LIF_pbxMnu_ItemList";
            this.LIF_pbxMnu_ItemList.Size = new System.Drawing.Size(13, 14);
            this.LIF_pbxMnu_ItemList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.LIF_pbxMnu_ItemList.TabIndex = 114;
            this.LIF_pbxMnu_ItemList.TabStop = false;
            // 
            // RJC_cmsItemList
            // 
            this.RJC_cmsItemList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RJC_tsmiSortItemAsc,
            this.RJC_tsmiSortItemDesc,
            this.toolStripMenuItem1,
            this.RJC_tsmiSortNameAsc,
            this.RJC_tsmiSortNameDesc});
            this.RJC_cmsItemList.Name = "MED_cmsItemList";
            this.RJC_cmsItemList.Size = new System.Drawing.Size(257, 98);
            // 
            // RJC_tsmiSortItemAsc
            // 
            this.RJC_tsmiSortItemAsc.Name = "RJC_tsmiSortItemAsc";
            this.RJC_tsmiSortItemAsc.ShortcutKeyDisplayString = "Ctrl+H";
            this.RJC_tsmiSortItemAsc.Size = new System.Drawing.Size(256, 22);
            this.RJC_tsmiSortItemAsc.Text = "เรียง รหัสสินค้า จาก A-Z, ก-ฮ";
            this.RJC_tsmiSortItemAsc.Click += new System.EventHandler(this.RJC_tsmiSortItemAsc_Click);
            // 
            // RJC_tsmiSortItemDesc
            // 
            this.RJC_tsmiSortItemDesc.Name = "RJC_tsmiSortItemDesc";
            this.RJC_tsmiSortItemDesc.ShortcutKeyDisplayString = "Ctrl+J";
            this.RJC_tsmiSortItemDesc.Size = new System.Drawing.Size(256, 22);
            this.RJC_tsmiSortItemDesc.Text = "เรียง รหัสสินค้า จาก Z-A, ฮ-ก";
            this.RJC_tsmiSortItemDesc.Click += new System.EventHandler(this.RJC_tsmiSortItemDesc_Click);
            // 
            // toolStripMenuItem1
            //
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(253, 6);
            // 
            // RJC_tsmiSortNameAsc
            // 
            this.RJC_tsmiSortNameAsc.Name = "RJC_tsmiSortNameAsc";
            this.RJC_tsmiSortNameAsc.ShortcutKeyDisplayString = "Ctrl+N";
            this.RJC_tsmiSortNameAsc.Size = new System.Drawing.Size(256, 22);
            this.RJC_tsmiSortNameAsc.Text = "เรียง ชื่อการค้า จาก A-Z, ก-ฮ";
            this.RJC_tsmiSortNameAsc.Click += new System.EventHandler(this.RJC_tsmiSortNameAsc_Click);
            // 
            // RJC_tsmiSortNameDesc
            // 
            this.RJC_tsmiSortNameDesc.Name = "RJC_tsmiSortNameDesc";
            this.RJC_tsmiSortNameDesc.ShortcutKeyDisplayString = "Ctrl+M";
            this.RJC_tsmiSortNameDesc.Size = new System.Drawing.Size(256, 22);
            this.RJC_tsmiSortNameDesc.Text = "เรียง ชื่อการค้า จาก Z-A, ฮ-ก";
            this.RJC_tsmiSortNameDesc.Click += new System.EventHandler(this.RJC_tsmiSortNameDesc_Click);
            // 
            // label56
            // 
            this.label56.BackColor = System.Drawing.Color.Transparent;
            this.label56.Dock = System.Windows.Forms.DockStyle.Top;
            this.label56.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label56.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label56.ForeColor = System.Drawing.Color.White;
            this.label56.Image = ((System.Drawing.Image)(resources.GetObject("label56.Image")));
            this.label56.Location = new System.Drawing.Point(0, 0);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(768, 19);
            this.label56.TabIndex = 0;
            this.label56.Text = "[F4] - รายการสินค้า";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // RJC_panel1
            //
            this.RJC_panel1.BackColor = System.Drawing.Color.Transparent;
            this.RJC_panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RJC_panel1.BackgroundImage")));
            this.RJC_panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RJC_panel1.Controls.Add(this.RJC_cbxHideSuppressItem);
            this.RJC_panel1.Controls.Add(this.RJC_cboFilterMedType);
            this.RJC_panel1.Controls.Add(this.RJC_lbFilterMedType);
            this.RJC_panel1.Controls.Add(this.panel5);
            this.RJC_panel1.Controls.Add(this.RJC_cboFilterItemType);
            this.RJC_panel1.Controls.Add(this.label68);
            this.RJC_panel1.Location = new System.Drawing.Point(1, 219);
            this.RJC_panel1.Name = "RJC_panel1";
            this.RJC_panel1.Size = new System.Drawing.Size(414, 195);
            this.RJC_panel1.TabIndex = 2;
            // 
            // RJC_cbxHideSuppressItem
            // 
            this.RJC_cbxHideSuppressItem.AutoSize = true;
            this.RJC_cbxHideSuppressItem.Checked = true;
            this.RJC_cbxHideSuppressItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RJC_cbxHideSuppressItem.ForeColor = System.Drawing.Color.White;
            this.RJC_cbxHideSuppressItem.Location = new System.Drawing.Point(23, 154);
            this.RJC_cbxHideSuppressItem.Name = "RJC_cbxHideSuppressItem";
            this.RJC_cbxHideSuppressItem.Size = new System.Drawing.Size(143, 20);
            this.RJC_cbxHideSuppressItem.TabIndex = 124;
            this.RJC_cbxHideSuppressItem.Text = "ซ่อนรายการที่ถูกระงับ";
            this.RJC_cbxHideSuppressItem.UseVisualStyleBackColor = true;
            this.RJC_cbxHideSuppressItem.CheckedChanged += new System.EventHandler(this.RJC_cbxHideSuppressItem_CheckedChanged);
            // 
            // RJC_cboFilterMedType
            // 
            this.RJC_cboFilterMedType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RJC_cboFilterMedType.FormattingEnabled = true;
            this.RJC_cboFilterMedType.Location = new System.Drawing.Point(155, 123);
            this.RJC_cboFilterMedType.Name = "RJC_cboFilterMedType";
            this.RJC_cboFilterMedType.Size = new System.Drawing.Size(234, 24);
            this.RJC_cboFilterMedType.TabIndex = 4;
            this.RJC_cboFilterMedType.SelectedIndexChanged += new System.EventHandler(this.RJC_cboFilterMedType_SelectedIndexChanged);
            // 
            // RJC_lbFilterMedType
            // 
            this.RJC_lbFilterMedType.AutoSize = true;
            this.RJC_lbFilterMedType.Font = new System.Drawing.Font("Cordia New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.RJC_lbFilterMedType.ForeColor = System.Drawing.Color.MistyRose;
            this.RJC_lbFilterMedType.Location = new System.Drawing.Point(20, 123);
            this.RJC_lbFilterMedType.Name = "RJC_lbFilterMedType";
            this.RJC_lbFilterMedType.Size = new System.Drawing.Size(126, 24);
            this.RJC_lbFilterMedType.TabIndex = 3;
            this.RJC_lbFilterMedType.Text = "กรองตามประเภทยา";
            // 
            // panel5
            //
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel5.Controls.Add(this.RJC_imbClearTextSearch);
            this.panel5.Controls.Add(this.RJC_radSearchItemCode);
            this.panel5.Controls.Add(this.RJC_radSearchBarcode);
            this.panel5.Controls.Add(this.RJC_radSearchTradeName);
            this.panel5.Controls.Add(this.RJC_cbxSearchCond);
            this.panel5.Controls.Add(this.RJC_tbxTextSearch);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Location = new System.Drawing.Point(11, 16);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(390, 68);
            this.panel5.TabIndex = 0;
            // 
            // RJC_imbClearTextSearch
            // 
            this.RJC_imbClearTextSearch.AutoSize = true;
            this.RJC_imbClearTextSearch.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RJC_imbClearTextSearch.BackColor = System.Drawing.Color.Transparent;
            this.RJC_imbClearTextSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RJC_imbClearTextSearch.ImageButtonNormal = global::BradeLix.Properties.Resources.bt_eraser02;
            this.RJC_imbClearTextSearch.ImageButtonPressed = global::BradeLix.Properties.Resources.bt_eraser02_;
            this.RJC_imbClearTextSearch.ImageButtonSelected = global::BradeLix.Properties.Resources.bt_eraser02;
            this.RJC_imbClearTextSearch.Location = new System.Drawing.Point(201, 34);
            this.RJC_imbClearTextSearch.Margin = new System.Windows.Forms.Padding(0);
            this.RJC_imbClearTextSearch.Name = "RJC_imbClearTextSearch";
            this.RJC_imbClearTextSearch.Size = new System.Drawing.Size(26, 26);
            this.RJC_imbClearTextSearch.TabIndex = 6;
            this.RJC_imbClearTextSearch.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.RJC_imbClearTextSearch_ImageButtonMouseClick);
            // 
            // RJC_radSearchItemCode
            // 
            this.RJC_radSearchItemCode.Appearance = System.Windows.Forms.Appearance.Button;
            this.RJC_radSearchItemCode.Checked = true;
            this.RJC_radSearchItemCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.RJC_radSearchItemCode.ForeColor = System.Drawing.Color.Navy;
            this.RJC_radSearchItemCode.Location = new System.Drawing.Point(104, 6);
            this.RJC_radSearchItemCode.Name = "RJC_radSearchItemCode";
            this.RJC_radSearchItemCode.Size = new System.Drawing.Size(92, 24);
            this.RJC_radSearchItemCode.TabIndex = 1;
            this.RJC_radSearchItemCode.TabStop = true;
            this.RJC_radSearchItemCode.Text = "F6 - รหัสสินค้า";
            this.RJC_radSearchItemCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RJC_radSearchItemCode.UseVisualStyleBackColor = true;
            this.RJC_radSearchItemCode.Click += new System.EventHandler(this.RJC_radSearchItemCode_Click);
            this.RJC_radSearchItemCode.CheckedChanged += new System.EventHandler(this.RJC_radSearchItemCode_CheckedChanged);
            // 
            // RJC_radSearchBarcode
            // 
            this.RJC_radSearchBarcode.Appearance = System.Windows.Forms.Appearance.Button;
            this.RJC_radSearchBarcode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.RJC_radSearchBarcode.ForeColor = System.Drawing.Color.Navy;
            this.RJC_radSearchBarcode.Location = new System.Drawing.Point(286, 6);
            this.RJC_radSearchBarcode.Name = "RJC_radSearchBarcode";
            this.RJC_radSearchBarcode.Size = new System.Drawing.Size(92, 24);
            this.RJC_radSearchBarcode.TabIndex = 3;
            this.RJC_radSearchBarcode.Text = "F8 - บาร์โค้ด";
            this.RJC_radSearchBarcode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RJC_radSearchBarcode.UseVisualStyleBackColor = true;
            this.RJC_radSearchBarcode.Click += new System.EventHandler(this.RJC_radSearchBarcode_Click);
            this.RJC_radSearchBarcode.CheckedChanged += new System.EventHandler(this.RJC_radSearchBarcode_CheckedChanged);
            // 
            // RJC_radSearchTradeName
            // 
            this.RJC_radSearchTradeName.Appearance = System.Windows.Forms.Appearance.Button;
            this.RJC_radSearchTradeName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.RJC_radSearchTradeName.ForeColor = System.Drawing.Color.Navy;
            this.RJC_radSearchTradeName.Location = new System.Drawing.Point(195, 6);
            this.RJC_radSearchTradeName.Name = "RJC_radSearchTradeName";
            this.RJC_radSearchTradeName.Size = new System.Drawing.Size(92, 24);
            this.RJC_radSearchTradeName.TabIndex = 2;
            this.RJC_radSearchTradeName.Text = "F7 - ชื่อการค้า";
            this.RJC_radSearchTradeName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.RJC_radSearchTradeName.UseVisualStyleBackColor = true;
            this.RJC_radSearchTradeName.Click += new System.EventHandler(this.RJC_radSearchTradeName_Click);
            this.RJC_radSearchTradeName.CheckedChanged += new System.EventHandler(this.RJC_radSearchTradeName_CheckedChanged);
            // 
            // RJC_cbxSearchCond
            // 
            this.RJC_cbxSearchCond.AutoSize = true;
            this.RJC_cbxSearchCond.Checked = true;
            this.RJC_cbxSearchCond.CheckState = System.Windows.Forms.CheckState.Checked;
            this.RJC_cbxSearchCond.ForeColor = System.Drawing.Color.White;
            this.RJC_cbxSearchCond.Location = new System.Drawing.Point(238, 37);
            this.RJC_cbxSearchCond.Name = "RJC_cbxSearchCond";
            this.RJC_cbxSearchCond.Size = new System.Drawing.Size(140, 20);
            this.RJC_cbxSearchCond.TabIndex = 5;
            this.RJC_cbxSearchCond.Text = "ค้นหา ณ ตำแหน่งใดๆ";
            this.RJC_cbxSearchCond.UseVisualStyleBackColor = true;
            this.RJC_cbxSearchCond.CheckedChanged += new System.EventHandler(this.RJC_cbxSearchCond_CheckedChanged);
            // 
            // RJC_tbxTextSearch
            // 
            this.RJC_tbxTextSearch.BackColor = System.Drawing.Color.Gold;
            this.RJC_tbxTextSearch.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.RJC_tbxTextSearch.ForeColor = System.Drawing.Color.DarkRed;
            this.RJC_tbxTextSearch.Location = new System.Drawing.Point(10, 34);
            this.RJC_tbxTextSearch.Name = "RJC_tbxTextSearch";
            this.RJC_tbxTextSearch.Size = new System.Drawing.Size(186, 23);
            this.RJC_tbxTextSearch.TabIndex = 4;
            this.toolTip1.SetToolTip(this.RJC_tbxTextSearch, "กด Enter เพื่อไปเลือกรายการสินค้า");
            this.RJC_tbxTextSearch.TextChanged += new System.EventHandler(this.RJC_tbxTextSearch_TextChanged);
            this.RJC_tbxTextSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RJC_tbxTextSearch_KeyDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Cordia New", 14.25F, System.Drawing.FontStyle.Bold);
            this.label8.ForeColor = System.Drawing.Color.Sienna;
            this.label8.Location = new System.Drawing.Point(6, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 24);
            this.label8.TabIndex = 0;
            this.label8.Text = "ค้นหาจาก";
            // 
            // RJC_cboFilterItemType
            // 
            this.RJC_cboFilterItemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RJC_cboFilterItemType.FormattingEnabled = true;
            this.RJC_cboFilterItemType.Location = new System.Drawing.Point(155, 93);
            this.RJC_cboFilterItemType.Name = "RJC_cboFilterItemType";
            this.RJC_cboFilterItemType.Size = new System.Drawing.Size(234, 24);
            this.RJC_cboFilterItemType.TabIndex = 2;
            this.RJC_cboFilterItemType.SelectedIndexChanged += new System.EventHandler(this.RJC_cboFilterItemType_SelectedIndexChanged);
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Font = new System.Drawing.Font("Cordia New", 14.25F, System.Drawing.FontStyle.Bold);
            this.label68.ForeColor = System.Drawing.Color.MistyRose;
            this.label68.Location = new System.Drawing.Point(19, 93);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(132, 24);
            this.label68.TabIndex = 1;
            this.label68.Text = "กรองตามหมวดสินค้า";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(623, 307);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(33, 16);
            this.label61.TabIndex = 10;
            this.label61.Text = "% =";
            // 
            // RJC_tbxVatAmount
            // 
            this.RJC_tbxVatAmount.AcceptsTab = true;
            this.RJC_tbxVatAmount.BackColor = System.Drawing.SystemColors.Control;
            this.RJC_tbxVatAmount.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RJC_tbxVatAmount.ForeColor = System.Drawing.Color.DarkBlue;
            this.RJC_tbxVatAmount.Location = new System.Drawing.Point(692, 304);
            this.RJC_tbxVatAmount.Name = "RJC_tbxVatAmount";
            this.RJC_tbxVatAmount.ReadOnly = true;
            this.RJC_tbxVatAmount.Size = new System.Drawing.Size(70, 23);
            this.RJC_tbxVatAmount.TabIndex = 11;
            this.RJC_tbxVatAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.BackColor = System.Drawing.Color.Transparent;
            this.label62.Location = new System.Drawing.Point(427, 308);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(83, 16);
            this.label62.TabIndex = 8;
            this.label62.Text = "ภาษีมูลค่าเพิ่ม";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RJC_tbxVatRate
            // 
            this.RJC_tbxVatRate.BackColor = System.Drawing.SystemColors.Control;
            this.RJC_tbxVatRate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RJC_tbxVatRate.ForeColor = System.Drawing.Color.Purple;
            this.RJC_tbxVatRate.Location = new System.Drawing.Point(539, 305);
            this.RJC_tbxVatRate.Name = "RJC_tbxVatRate";
            this.RJC_tbxVatRate.ReadOnly = true;
            this.RJC_tbxVatRate.Size = new System.Drawing.Size(78, 23);
            this.RJC_tbxVatRate.TabIndex = 9;
            this.RJC_tbxVatRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // RJC_tbxNetAmountIncVat
            // 
            this.RJC_tbxNetAmountIncVat.AcceptsTab = true;
            this.RJC_tbxNetAmountIncVat.BackColor = System.Drawing.SystemColors.Control;
            this.RJC_tbxNetAmountIncVat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RJC_tbxNetAmountIncVat.ForeColor = System.Drawing.Color.Blue;
            this.RJC_tbxNetAmountIncVat.Location = new System.Drawing.Point(539, 338);
            this.RJC_tbxNetAmountIncVat.Name = "RJC_tbxNetAmountIncVat";
            this.RJC_tbxNetAmountIncVat.ReadOnly = true;
            this.RJC_tbxNetAmountIncVat.Size = new System.Drawing.Size(115, 23);
            this.RJC_tbxNetAmountIncVat.TabIndex = 13;
            this.RJC_tbxNetAmountIncVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.BackColor = System.Drawing.Color.Transparent;
            this.label59.Location = new System.Drawing.Point(427, 341);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(46, 16);
            this.label59.TabIndex = 12;
            this.label59.Text = "รวมเงิน";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RJC_tbxUnitPriceExcVat
            // 
            this.RJC_tbxUnitPriceExcVat.AcceptsTab = true;
            this.RJC_tbxUnitPriceExcVat.BackColor = System.Drawing.SystemColors.Control;
            this.RJC_tbxUnitPriceExcVat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RJC_tbxUnitPriceExcVat.ForeColor = System.Drawing.Color.DarkBlue;
            this.RJC_tbxUnitPriceExcVat.Location = new System.Drawing.Point(692, 272);
            this.RJC_tbxUnitPriceExcVat.Name = "RJC_tbxUnitPriceExcVat";
            this.RJC_tbxUnitPriceExcVat.ReadOnly = true;
            this.RJC_tbxUnitPriceExcVat.Size = new System.Drawing.Size(70, 23);
            this.RJC_tbxUnitPriceExcVat.TabIndex = 7;
            this.RJC_tbxUnitPriceExcVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.BackColor = System.Drawing.Color.Transparent;
            this.label58.Location = new System.Drawing.Point(623, 275);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(69, 16);
            this.label58.TabIndex = 6;
            this.label58.Text = "ราคา/หน่วย";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RJC_btAddRow
            // 
            this.RJC_btAddRow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RJC_btAddRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RJC_btAddRow.FlatAppearance.BorderSize = 0;
            this.RJC_btAddRow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.RJC_btAddRow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.RJC_btAddRow.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.RJC_btAddRow.ForeColor = System.Drawing.Color.DarkBlue;
            this.RJC_btAddRow.Image = global::BradeLix.Properties.Resources.bt_icon_save3;
            this.RJC_btAddRow.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.RJC_btAddRow.Location = new System.Drawing.Point(692, 338);
            this.RJC_btAddRow.Name = "RJC_btAddRow";
            this.RJC_btAddRow.Size = new System.Drawing.Size(70, 53);
            this.RJC_btAddRow.TabIndex = 14;
            this.RJC_btAddRow.Text = "บันทึก";
            this.RJC_btAddRow.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.RJC_btAddRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.RJC_btAddRow, "เพิ่มรายการสินค้าส่งคืน");
            this.RJC_btAddRow.UseVisualStyleBackColor = true;
            this.RJC_btAddRow.Click += new System.EventHandler(this.RJC_btAddRow_Click);
            // 
            // RJC_lbUnit
            // 
            this.RJC_lbUnit.AutoSize = true;
            this.RJC_lbUnit.Location = new System.Drawing.Point(637, 246);
            this.RJC_lbUnit.Name = "RJC_lbUnit";
            this.RJC_lbUnit.Size = new System.Drawing.Size(20, 16);
            this.RJC_lbUnit.TabIndex = 5;
            this.RJC_lbUnit.Text = "...";
            // 
            // RJC_tbxQty
            // 
            this.RJC_tbxQty.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RJC_tbxQty.Location = new System.Drawing.Point(539, 242);
            this.RJC_tbxQty.Name = "RJC_tbxQty";
            this.RJC_tbxQty.Size = new System.Drawing.Size(89, 23);
            this.RJC_tbxQty.TabIndex = 4;
            this.RJC_tbxQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.RJC_tbxQty.TextChanged += new System.EventHandler(this.RJC_tbxQty_TextChanged);
            this.RJC_tbxQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RJC_tbxQty_KeyDown);
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.BackColor = System.Drawing.Color.Transparent;
            this.label57.Location = new System.Drawing.Point(427, 245);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(73, 16);
            this.label57.TabIndex = 3;
            this.label57.Text = "จำนวนส่งคืน";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // RJC_panel_reject
            // 
            this.RJC_panel_reject.BackColor = System.Drawing.Color.AliceBlue;
            this.RJC_panel_reject.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.RJC_panel_reject.Controls.Add(this.panel3);
            this.RJC_panel_reject.Controls.Add(this.RJC_lbTipVendorName);
            this.RJC_panel_reject.Controls.Add(this.RJC_btDelete);
            this.RJC_panel_reject.Controls.Add(this.RJC_btSaveNewReject);
            this.RJC_panel_reject.Controls.Add(this.label60);
            this.RJC_panel_reject.Controls.Add(this.RJC_dtpRejectDate);
            this.RJC_panel_reject.Controls.Add(this.label34);
            this.RJC_panel_reject.Controls.Add(this.label15);
            this.RJC_panel_reject.Controls.Add(this.RJC_btNewRJ);
            this.RJC_panel_reject.Controls.Add(this.RJC_mccRJNo);
            this.RJC_panel_reject.Controls.Add(this.RJC_mccVendorId);
            this.RJC_panel_reject.Controls.Add(this.label12);
            this.RJC_panel_reject.Controls.Add(this.RJC_atcVendorName);
            this.RJC_panel_reject.Controls.Add(this.RJC_pbxMnu_GrNo);
            this.RJC_panel_reject.Dock = System.Windows.Forms.DockStyle.Left;
            this.RJC_panel_reject.Location = new System.Drawing.Point(0, 0);
            this.RJC_panel_reject.Name = "RJC_panel_reject";
            this.RJC_panel_reject.Size = new System.Drawing.Size(233, 618);
            this.RJC_panel_reject.TabIndex = 0;
            // 
            // panel3 
            // 
            this.panel3.BackColor = System.Drawing.Color.AliceBlue;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.RJC_pbxRejectAlready);
            this.panel3.Controls.Add(this.RJC_btReject);
            this.panel3.Controls.Add(this.RJC_btPrint);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 368);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(229, 246);
            this.panel3.TabIndex = 12;
            // 
            // RJC_pbxRejectAlready
            //
            this.RJC_pbxRejectAlready.BackColor = System.Drawing.Color.Transparent;
            this.RJC_pbxRejectAlready.Image = global::BradeLix.Properties.Resources.info_RjcRejected;
            this.RJC_pbxRejectAlready.Location = new System.Drawing.Point(25, 123);
            this.RJC_pbxRejectAlready.Name = "RJC_pbxRejectAlready";
            this.RJC_pbxRejectAlready.Size = new System.Drawing.Size(179, 60);
            this.RJC_pbxRejectAlready.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.RJC_pbxRejectAlready.TabIndex = 112;
            this.RJC_pbxRejectAlready.TabStop = false;
            // 
            // RJC_btReject 
            // 
            this.RJC_btReject.BackColor = System.Drawing.Color.Transparent;
            this.RJC_btReject.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RJC_btReject.BackgroundImage")));
            this.RJC_btReject.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.RJC_btReject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RJC_btReject.FlatAppearance.BorderSize = 0;
            this.RJC_btReject.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.RJC_btReject.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.RJC_btReject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RJC_btReject.ForeColor = System.Drawing.Color.SaddleBrown;
            this.RJC_btReject.Image = ((System.Drawing.Image)(resources.GetObject("RJC_btReject.Image")));
            this.RJC_btReject.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.RJC_btReject.Location = new System.Drawing.Point(33, 139);
            this.RJC_btReject.Name = "RJC_btReject";
            this.RJC_btReject.Size = new System.Drawing.Size(158, 41);
            this.RJC_btReject.TabIndex = 2;
            this.RJC_btReject.Text = "บันทึกการส่งคืน";
            this.RJC_btReject.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.RJC_btReject, "[F9]");
            this.RJC_btReject.UseVisualStyleBackColor = false;
            this.RJC_btReject.MouseLeave += new System.EventHandler(this.RJC_btReject_MouseLeave);
            this.RJC_btReject.Click += new System.EventHandler(this.RJC_btReject_Click);
            this.RJC_btReject.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RJC_btReject_MouseDown);
            this.RJC_btReject.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RJC_btReject_MouseUp);
            // 
            // RJC_btPrint 
            // 
            this.RJC_btPrint.BackColor = System.Drawing.Color.Transparent;
            this.RJC_btPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RJC_btPrint.BackgroundImage")));
            this.RJC_btPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.RJC_btPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RJC_btPrint.FlatAppearance.BorderSize = 0;
            this.RJC_btPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.RJC_btPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.RJC_btPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RJC_btPrint.ForeColor = System.Drawing.Color.SaddleBrown;
            this.RJC_btPrint.Image = ((System.Drawing.Image)(resources.GetObject("RJC_btPrint.Image")));
            this.RJC_btPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.RJC_btPrint.Location = new System.Drawing.Point(33, 186);
            this.RJC_btPrint.Name = "RJC_btPrint";
            this.RJC_btPrint.Size = new System.Drawing.Size(158, 41);
            this.RJC_btPrint.TabIndex = 0;
            this.RJC_btPrint.Text = "พิมพ์ใบส่งคืนสินค้า";
            this.RJC_btPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.RJC_btPrint, "[F10]");
            this.RJC_btPrint.UseVisualStyleBackColor = false;
            this.RJC_btPrint.MouseLeave += new System.EventHandler(this.RJC_btPrint_MouseLeave);
            this.RJC_btPrint.Click += new System.EventHandler(this.RJC_btPrint_Click);
            this.RJC_btPrint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RJC_btPrint_MouseDown);
            this.RJC_btPrint.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RJC_btPrint_MouseUp);
            // 
            // panel1
            //
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = global::BradeLix.Properties.Resources.BG_Panel_RejectSummary;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel1.Controls.Add(this.RJC_tbxTotalCreditNoteAmount);
            this.panel1.Controls.Add(this.label66);
            this.panel1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.panel1.ForeColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(11, 14);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(206, 85);
            this.panel1.TabIndex = 0;
            // RJC_tbxTotalCreditNoteAmount 
            // 
            this.RJC_tbxTotalCreditNoteAmount.BackColor = System.Drawing.Color.Black;
            this.RJC_tbxTotalCreditNoteAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RJC_tbxTotalCreditNoteAmount.Cursor = System.Windows.Forms.Cursors.No;
            this.RJC_tbxTotalCreditNoteAmount.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RJC_tbxTotalCreditNoteAmount.ForeColor = System.Drawing.Color.Lime;
            this.RJC_tbxTotalCreditNoteAmount.Location = new System.Drawing.Point(18, 35);
            this.RJC_tbxTotalCreditNoteAmount.Name = "RJC_tbxTotalCreditNoteAmount";
            this.RJC_tbxTotalCreditNoteAmount.ReadOnly = true;
            this.RJC_tbxTotalCreditNoteAmount.Size = new System.Drawing.Size(170, 30);
            this.RJC_tbxTotalCreditNoteAmount.TabIndex = 1;
            this.RJC_tbxTotalCreditNoteAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label66
            // 
            this.label66.AutoSize = true;
            this.label66.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label66.ForeColor = System.Drawing.Color.White;
            this.label66.Location = new System.Drawing.Point(51, 10);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(102, 18);
            this.label66.TabIndex = 0;
            this.label66.Text = "จำนวนเงินรวม";
            // 
            // RJC_lbTipVendorName
            //
            this.RJC_lbTipVendorName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.RJC_lbTipVendorName.Location = new System.Drawing.Point(7, 178);
            this.RJC_lbTipVendorName.Name = "RJC_lbTipVendorName";
            this.RJC_lbTipVendorName.Size = new System.Drawing.Size(184, 31);
            this.RJC_lbTipVendorName.TabIndex = 7;
            this.RJC_lbTipVendorName.Text = "(ป้อนบางส่วนของ ชื่อบริษัท/ชื่อ/ นามสกุล/ชื่อเล่น ของผู้ติดต่อ)";
            this.RJC_lbTipVendorName.Visible = false;
            // 
            // RJC_btDelete
            // 
            this.RJC_btDelete.BackColor = System.Drawing.Color.Transparent;
            this.RJC_btDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RJC_btDelete.BackgroundImage")));
            this.RJC_btDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.RJC_btDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RJC_btDelete.FlatAppearance.BorderSize = 0;
            this.RJC_btDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.RJC_btDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.RJC_btDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RJC_btDelete.ForeColor = System.Drawing.Color.SaddleBrown;
            this.RJC_btDelete.Image = ((System.Drawing.Image)(resources.GetObject("RJC_btDelete.Image")));
            this.RJC_btDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.RJC_btDelete.Location = new System.Drawing.Point(43, 305);
            this.RJC_btDelete.Name = "RJC_btDelete";
            this.RJC_btDelete.Size = new System.Drawing.Size(148, 37);
            this.RJC_btDelete.TabIndex = 11;
            this.RJC_btDelete.Text = "ลบใบส่งคืน";
            this.RJC_btDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RJC_btDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RJC_btDelete.UseVisualStyleBackColor = false;
            this.RJC_btDelete.MouseLeave += new System.EventHandler(this.RJC_btDelete_MouseLeave);
            this.RJC_btDelete.Click += new System.EventHandler(this.RJC_btDelete_Click);
            this.RJC_btDelete.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RJC_btDelete_MouseDown);
            this.RJC_btDelete.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RJC_btDelete_MouseUp);
            // 
            // RJC_btSaveNewReject 
            // 
            this.RJC_btSaveNewReject.BackColor = System.Drawing.Color.Transparent;
            this.RJC_btSaveNewReject.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("RJC_btSaveNewReject.BackgroundImage")));
            this.RJC_btSaveNewReject.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.RJC_btSaveNewReject.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RJC_btSaveNewReject.FlatAppearance.BorderSize = 0;
            this.RJC_btSaveNewReject.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.RJC_btSaveNewReject.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.RJC_btSaveNewReject.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RJC_btSaveNewReject.ForeColor = System.Drawing.Color.SaddleBrown;
            this.RJC_btSaveNewReject.Image = ((System.Drawing.Image)(resources.GetObject("RJC_btSaveNewReject.Image")));
            this.RJC_btSaveNewReject.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.RJC_btSaveNewReject.Location = new System.Drawing.Point(43, 305);
            this.RJC_btSaveNewReject.Name = "RJC_btSaveNewReject";
            this.RJC_btSaveNewReject.Size = new System.Drawing.Size(148, 37);
            this.RJC_btSaveNewReject.TabIndex = 10;
            this.RJC_btSaveNewReject.Text = "สร้างใบส่งคืน";
            this.RJC_btSaveNewReject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.RJC_btSaveNewReject.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.RJC_btSaveNewReject, "[Ctrl + F9]");
            this.RJC_btSaveNewReject.UseVisualStyleBackColor = false;
            this.RJC_btSaveNewReject.MouseLeave += new System.EventHandler(this.RJC_btSaveNewReject_MouseLeave);
            this.RJC_btSaveNewReject.Click += new System.EventHandler(this.RJC_btSaveNewReject_Click);
            this.RJC_btSaveNewReject.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RJC_btSaveNewReject_MouseDown);
            this.RJC_btSaveNewReject.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RJC_btSaveNewReject_MouseUp);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.ForeColor = System.Drawing.Color.DimGray;
            this.label60.Location = new System.Drawing.Point(7, 229);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(61, 16);
            this.label60.TabIndex = 8;
            this.label60.Text = "วันที่ส่งคืน";
            // 
            // RJC_dtpRejectDate
            // 
            this.RJC_dtpRejectDate.Location = new System.Drawing.Point(10, 248);
            this.RJC_dtpRejectDate.Name = "RJC_dtpRejectDate";
            this.RJC_dtpRejectDate.Size = new System.Drawing.Size(207, 23);
            this.RJC_dtpRejectDate.TabIndex = 9;
            this.RJC_dtpRejectDate.ValueChanged +=new System.EventHandler(this.RJC_dtpRejectDate_ValueChanged);
            // 
            // label34
            // 
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.Dock = System.Windows.Forms.DockStyle.Top;
            this.label34.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.label34.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label34.ForeColor = System.Drawing.Color.White;
            this.label34.Image = ((System.Drawing.Image)(resources.GetObject("label34.Image")));
            this.label34.Location = new System.Drawing.Point(0, 0);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(229, 19);
            this.label34.TabIndex = 0;
            this.label34.Text = "ข้อมูลใบส่งคืนสินค้า";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label15.ForeColor = System.Drawing.Color.DimGray;
            this.label15.Location = new System.Drawing.Point(7, 38);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(121, 16);
            this.label15.TabIndex = 1;
            this.label15.Text = "เลฃที่ใบส่งคืนสินค้า :";
            // 
            // RJC_btNewRJ
            // 
            this.RJC_btNewRJ.Cursor = System.Windows.Forms.Cursors.Hand;
            this.RJC_btNewRJ.FlatAppearance.BorderSize = 0;
            this.RJC_btNewRJ.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.RJC_btNewRJ.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.RJC_btNewRJ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RJC_btNewRJ.ForeColor = System.Drawing.Color.Navy;
            this.RJC_btNewRJ.Image = ((System.Drawing.Image)(resources.GetObject("RJC_btNewRJ.Image")));
            this.RJC_btNewRJ.Location = new System.Drawing.Point(189, 54);
            this.RJC_btNewRJ.Name = "RJC_btNewRJ";
            this.RJC_btNewRJ.Size = new System.Drawing.Size(29, 29);
            this.RJC_btNewRJ.TabIndex = 3;
            this.RJC_btNewRJ.TabStop = false;
            this.toolTip1.SetToolTip(this.RJC_btNewRJ, "[F3] - เปิดใบสั่งซื้อใหม่");
            this.RJC_btNewRJ.UseVisualStyleBackColor = true;
            this.RJC_btNewRJ.MouseLeave += new System.EventHandler(this.RJC_btNewRJ_MouseLeave);
            this.RJC_btNewRJ.Click += new System.EventHandler(this.RJC_btNewRJ_Click);
            this.RJC_btNewRJ.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RJC_btNewRJ_MouseDown);
            this.RJC_btNewRJ.MouseHover += new System.EventHandler(this.RJC_btNewRJ_MouseHover);
            this.RJC_btNewRJ.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RJC_btNewRJ_MouseUp);
            // 
            // RJC_mccRJNo
            // 
            this.RJC_mccRJNo.BackColor = System.Drawing.Color.Lavender;
            this.RJC_mccRJNo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.RJC_mccRJNo.ForeColor = System.Drawing.Color.DarkBlue;
            this.RJC_mccRJNo.Location = new System.Drawing.Point(10, 57);
            this.RJC_mccRJNo.Name = "RJC_mccRJNo";
            this.RJC_mccRJNo.Size = new System.Drawing.Size(173, 26);
            this.RJC_mccRJNo.TabIndex = 2;
            this.RJC_mccRJNo.TextChanged += new System.EventHandler(this.RJC_mccRJNo_TextChanged);
            // 
            // RJC_mccVendorId
            // 
            this.RJC_mccVendorId.BackColor = System.Drawing.Color.LightYellow;
            this.RJC_mccVendorId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        }
    }
}
