using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;

namespace BradeLix
{
    public partial class FormPOS : UI_Screen
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPOS));
            this.SAL_pbxVatPriceMode.Name = "SAL_pbxVatPriceMode";
            this.SAL_pbxVatPriceMode.Size = new System.Drawing.Size(133, 25);
            this.SAL_pbxVatPriceMode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SAL_pbxVatPriceMode.TabIndex = 98;
            this.SAL_pbxVatPriceMode.TabStop = false;
            // 
            // SAL_pbxPriceSource
            // 
            this.SAL_pbxPriceSource.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SAL_pbxPriceSource.Image = global::BradeLix.Properties.Resources.ico_pricesource_customer;
            this.SAL_pbxPriceSource.Location = new System.Drawing.Point(256, 25);
            this.SAL_pbxPriceSource.Name = "SAL_pbxPriceSource";
            this.SAL_pbxPriceSource.Size = new System.Drawing.Size(26, 26);
            this.SAL_pbxPriceSource.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SAL_pbxPriceSource.TabIndex = 97;
            this.SAL_pbxPriceSource.TabStop = false;
            this.SAL_pbxPriceSource.MouseLeave += new System.EventHandler(this.SAL_pbxPriceSource_MouseLeave);
            this.SAL_pbxPriceSource.Click += new System.EventHandler(this.SAL_pbxPriceSource_Click);
            this.SAL_pbxPriceSource.MouseHover += new System.EventHandler(this.SAL_pbxPriceSource_MouseHover);
            this.SAL_pbxPriceSource.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SAL_pbxPriceSource_MouseUp);
            // 
            // SAL_atcCustomerName
            // 
            this.SAL_atcCustomerName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SAL_atcCustomerName.Location = new System.Drawing.Point(106, 58);
            this.SAL_atcCustomerName.MaxLength = 255;
            this.SAL_atcCustomerName.Name = "SAL_atcCustomerName";
            this.SAL_atcCustomerName.Size = new System.Drawing.Size(313, 23);
            this.SAL_atcCustomerName.TabIndex = 5;
            this.SAL_atcCustomerName.TextChanged += new System.EventHandler(this.SAL_atcCustomerName_TextChanged);
            this.SAL_atcCustomerName.Click += new System.EventHandler(this.SAL_atcCustomerName_Click);
            this.SAL_atcCustomerName.Leave += new System.EventHandler(this.SAL_atcCustomerName_Leave);
            this.SAL_atcCustomerName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SAL_atcCustomerName_KeyPress);
            this.SAL_atcCustomerName.Enter += new System.EventHandler(this.SAL_atcCustomerName_Enter);
            this.SAL_pbxCustomerAppoint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SAL_pbxCustomerAppoint.Image = ((System.Drawing.Image)(resources.GetObject("SAL_pbxCustomerAppoint.Image")));
            this.SAL_pbxCustomerAppoint.Location = new System.Drawing.Point(287, 26);
            this.SAL_pbxCustomerAppoint.Name = "SAL_pbxCustomerAppoint";
            this.SAL_pbxCustomerAppoint.Size = new System.Drawing.Size(28, 27);
            this.SAL_pbxCustomerAppoint.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SAL_pbxCustomerAppoint.TabIndex = 96;
            this.SAL_pbxCustomerAppoint.TabStop = false;
            this.toolTipNormal.SetToolTip(this.SAL_pbxCustomerAppoint, "บันทึก/นัด ลูกค้า");
            this.SAL_pbxCustomerAppoint.MouseLeave += new System.EventHandler(this.SAL_pbxCustomerAppoint_MouseLeave);
            this.SAL_pbxCustomerAppoint.Click += new System.EventHandler(this.SAL_pbxCustomerAppoint_Click);
            this.SAL_pbxCustomerAppoint.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SAL_pbxCustomerAppoint_MouseDown);
            this.SAL_pbxCustomerAppoint.MouseHover += new System.EventHandler(this.SAL_pbxCustomerAppoint_MouseHover);
            this.SAL_pbxCustomerAppoint.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SAL_pbxCustomerAppoint_MouseUp);
            // 
            // SAL_gbxSetDefaultCustomer
            // 
            this.SAL_gbxSetDefaultCustomer.ContextMenuStrip = SAL_cmsSetDefaultCustomer;
            this.SAL_gbxSetDefaultCustomer.Image = global::BradeLix.Properties.Resources.ico_call_menu;
            this.SAL_gbxSetDefaultCustomer.Location = new System.Drawing.Point(91, 28);
            this.SAL_gbxSetDefaultCustomer.Name = "SAL_gbxSetDefaultCustomer";
            this.SAL_gbxSetDefaultCustomer.Size = new System.Drawing.Size(13, 14);
            this.SAL_gbxSetDefaultCustomer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SAL_gbxSetDefaultCustomer.TabIndex = 95;
            this.SAL_gbxSetDefaultCustomer.TabStop = false;
            this.toolTipNormal.SetToolTip(this.SAL_gbxSetDefaultCustomer, "คลิ๊กขวาเพื่อแสดงเมนู");
            // 
            // SAL_cmsSetDefaultCustomer
            // 
            this.SAL_cmsSetDefaultCustomer.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SAL_cmsSetDefaultCustomer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SAL_tsmiShowDefaultCustomer,
            this.SAL_tsmiSetToDefaultCustomer,
            this.toolStripMenuItem2,
            this.SAL_tsmiAutoSetDefaultCustomer});
            this.SAL_cmsSetDefaultCustomer.Name = "SAL_cmsSetDefaultCustomer";
            this.SAL_cmsSetDefaultCustomer.ShowCheckMargin = true;
            this.SAL_cmsSetDefaultCustomer.ShowImageMargin = false;
            this.SAL_cmsSetDefaultCustomer.Size = new System.Drawing.Size(249, 76);
            // 
            // SAL_tsmiShowDefaultCustomer
            // 
            this.SAL_tsmiShowDefaultCustomer.Name = "SAL_tsmiShowDefaultCustomer";
            this.SAL_tsmiShowDefaultCustomer.Size = new System.Drawing.Size(248, 22);
            this.SAL_tsmiShowDefaultCustomer.Text = "แสดงรหัสลูกค้าเริ่มต้น";
            this.SAL_tsmiShowDefaultCustomer.Click += new System.EventHandler(this.SAL_tsmiShowDefaultCustomer_Click);
            // 
            // SAL_tsmiSetToDefaultCustomer
            // 
            this.SAL_tsmiSetToDefaultCustomer.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SAL_tsmiSetToDefaultCustomer.ForeColor = System.Drawing.Color.Blue;
            this.SAL_tsmiSetToDefaultCustomer.Name = "SAL_tsmiSetToDefaultCustomer";
            this.SAL_tsmiSetToDefaultCustomer.Size = new System.Drawing.Size(248, 22);
            this.SAL_tsmiSetToDefaultCustomer.Text = "ตั้งเป็นรหัสลูกค้าเริ่มต้น";
            this.SAL_tsmiSetToDefaultCustomer.Click += new System.EventHandler(this.SAL_tsmiSetToDefaultCustomer_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(245, 6);
            // 
            // SAL_tsmiAutoSetDefaultCustomer
            // 
            this.SAL_tsmiAutoSetDefaultCustomer.CheckOnClick = true;
            this.SAL_tsmiAutoSetDefaultCustomer.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SAL_tsmiAutoSetDefaultCustomer.Name = "SAL_tsmiAutoSetDefaultCustomer";
            this.SAL_tsmiAutoSetDefaultCustomer.Size = new System.Drawing.Size(248, 22);
            this.SAL_tsmiAutoSetDefaultCustomer.Text = "ใช้รหัสลูกค้าล่าสุดเป็นค่าเริ่มต้นเสมอ";
            this.SAL_tsmiAutoSetDefaultCustomer.Click += new System.EventHandler(this.SAL_tsmiAutoSetDefaultCustomer_Click);
            // 
            // SAL_tbxCustomerTypeName
            // 
            this.SAL_tbxCustomerTypeName.BackColor = System.Drawing.Color.AliceBlue;
            this.SAL_tbxCustomerTypeName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.SAL_tbxCustomerTypeName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SAL_tbxCustomerTypeName.ForeColor = System.Drawing.Color.Sienna;
            this.SAL_tbxCustomerTypeName.Location = new System.Drawing.Point(106, 91);
            this.SAL_tbxCustomerTypeName.MaxLength = 50;
            this.SAL_tbxCustomerTypeName.Name = "SAL_tbxCustomerTypeName";
            this.SAL_tbxCustomerTypeName.ReadOnly = true;
            this.SAL_tbxCustomerTypeName.Size = new System.Drawing.Size(313, 16);
            this.SAL_tbxCustomerTypeName.TabIndex = 7;
            this.SAL_tbxCustomerTypeName.TabStop = false;
            this.SAL_tbxCustomerTypeName.Text = "ลูกค้าทั่้วไป";
            this.SAL_tbxCustomerTypeName.TextChanged += new System.EventHandler(this.SAL_tbxCustomerTypeName_TextChanged);
            // 
            // SAL_lbCustomerType
            // 
            this.SAL_lbCustomerType.AutoSize = true;
            this.SAL_lbCustomerType.ForeColor = System.Drawing.Color.DarkGray;
            this.SAL_lbCustomerType.Location = new System.Drawing.Point(16, 92);
            this.SAL_lbCustomerType.Name = "SAL_lbCustomerType";
            this.SAL_lbCustomerType.Size = new System.Drawing.Size(79, 16);
            this.SAL_lbCustomerType.TabIndex = 6;
            this.SAL_lbCustomerType.Text = "ประเภทลูกค้า";
            // 
            // SAL_lbSaleRecord
            // 
            this.SAL_lbSaleRecord.AutoSize = true;
            this.SAL_lbSaleRecord.BackColor = System.Drawing.Color.AliceBlue;
            this.SAL_lbSaleRecord.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SAL_lbSaleRecord.ForeColor = System.Drawing.Color.Brown;
            this.SAL_lbSaleRecord.Location = new System.Drawing.Point(117, 0);
            this.SAL_lbSaleRecord.Name = "SAL_lbSaleRecord";
            this.SAL_lbSaleRecord.Size = new System.Drawing.Size(114, 14);
            this.SAL_lbSaleRecord.TabIndex = 0;
            this.SAL_lbSaleRecord.Text = "[บันทึกการขายแล้ว]";
            this.SAL_lbSaleRecord.Visible = false;
            // 
            // SAL_pbxMnu_SaleDateTime
            // 
            this.SAL_pbxMnu_SaleDateTime.ContextMenuStrip = SAL_cmnuSaleDateTime;
            this.SAL_pbxMnu_SaleDateTime.Image = global::BradeLix.Properties.Resources.ico_call_menu;
            this.SAL_pbxMnu_SaleDateTime.Location = new System.Drawing.Point(530, 31);
            this.SAL_pbxMnu_SaleDateTime.Name = "SAL_pbxMnu_SaleDateTime";
            this.SAL_pbxMnu_SaleDateTime.Size = new System.Drawing.Size(13, 14);
            this.SAL_pbxMnu_SaleDateTime.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SAL_pbxMnu_SaleDateTime.TabIndex = 94;
            this.SAL_pbxMnu_SaleDateTime.TabStop = false;
            this.toolTipNormal.SetToolTip(this.SAL_pbxMnu_SaleDateTime, "คลิ๊กขวาเพื่อแสดงเมนู");
            // 
            // SAL_cmnuSaleDateTime
            // 
            this.SAL_cmnuSaleDateTime.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SAL_mnuItem_SetCurrentDateAndTime,
            this.SAL_mnuItem_SetCurrentDate,
            this.SAL_mnuItem_SetCurrentTime,
            this.toolStripSeparator3,
            this.SAL_mnuItem_AutoTime,
            this.toolStripMenuItem3,
            this.SAL_mnuItem_SaveTimeWhenOpened,
            this.SAL_mnuItem_SaveTimeWhenPosted});
            this.SAL_cmnuSaleDateTime.Name = "cmnuReceiveDateTime";
            this.SAL_cmnuSaleDateTime.ShowCheckMargin = true;
            this.SAL_cmnuSaleDateTime.ShowImageMargin = false;
            this.SAL_cmnuSaleDateTime.Size = new System.Drawing.Size(225, 148);
            // 
            // SAL_mnuItem_SetCurrentDateAndTime
            // 
            this.SAL_mnuItem_SetCurrentDateAndTime.Name = "SAL_mnuItem_SetCurrentDateAndTime";
            this.SAL_mnuItem_SetCurrentDateAndTime.Size = new System.Drawing.Size(224, 22);
            this.SAL_mnuItem_SetCurrentDateAndTime.Text = "กำหนดเป็นวันที่และเวลาปัจจุบัน";
            this.SAL_mnuItem_SetCurrentDateAndTime.Click += new System.EventHandler(this.mnuItem_SetCurrentDateAndTime_Click);
            // 
            // SAL_mnuItem_SetCurrentDate
            // 
            this.SAL_mnuItem_SetCurrentDate.Name = "SAL_mnuItem_SetCurrentDate";
            this.SAL_mnuItem_SetCurrentDate.Size = new System.Drawing.Size(224, 22);
            this.SAL_mnuItem_SetCurrentDate.Text = "กำหนดเป็นวันที่ปัจจุบัน";
            this.SAL_mnuItem_SetCurrentDate.Click += new System.EventHandler(this.mnuItem_SetCurrentDate_Click);
            // 
            // SAL_mnuItem_SetCurrentTime
            // 
            this.SAL_mnuItem_SetCurrentTime.Name = "SAL_mnuItem_SetCurrentTime";
            this.SAL_mnuItem_SetCurrentTime.Size = new System.Drawing.Size(224, 22);
            this.SAL_mnuItem_SetCurrentTime.Text = "กำหนดเป็นเวลาปัจจุบัน";
            this.SAL_mnuItem_SetCurrentTime.Click += new System.EventHandler(this.mnuItem_SetCurrentTime_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(221, 6);
            // 
            // SAL_mnuItem_AutoTime
            // 
            this.SAL_mnuItem_AutoTime.Checked = true;
            this.SAL_mnuItem_AutoTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SAL_mnuItem_AutoTime.Name = "SAL_mnuItem_AutoTime";
            this.SAL_mnuItem_AutoTime.Size = new System.Drawing.Size(224, 22);
            this.SAL_mnuItem_AutoTime.Text = "เป็นเวลาปัจจุบันเสมอ";
            this.SAL_mnuItem_AutoTime.Click += new System.EventHandler(this.mnuItem_AutoTime_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(221, 6);
            // 
            // SAL_mnuItem_SaveTimeWhenOpened
            // 
            this.SAL_mnuItem_SaveTimeWhenOpened.Checked = true;
            this.SAL_mnuItem_SaveTimeWhenOpened.CheckState = System.Windows.Forms.CheckState.Checked;
            this.SAL_mnuItem_SaveTimeWhenOpened.ForeColor = System.Drawing.Color.MidnightBlue;
            this.SAL_mnuItem_SaveTimeWhenOpened.Name = "SAL_mnuItem_SaveTimeWhenOpened";
            this.SAL_mnuItem_SaveTimeWhenOpened.Size = new System.Drawing.Size(224, 22);
            this.SAL_mnuItem_SaveTimeWhenOpened.Text = "บันทึกเวลาเมื่อเปิดบิล";
            this.SAL_mnuItem_SaveTimeWhenOpened.Click += new System.EventHandler(this.mnuItem_SaveTimeWhenOpened_Click);
            // 
            // SAL_mnuItem_SaveTimeWhenPosted
            // 
            this.SAL_mnuItem_SaveTimeWhenPosted.ForeColor = System.Drawing.Color.MidnightBlue;
            this.SAL_mnuItem_SaveTimeWhenPosted.Name = "SAL_mnuItem_SaveTimeWhenPosted";
            this.SAL_mnuItem_SaveTimeWhenPosted.Size = new System.Drawing.Size(224, 22);
            this.SAL_mnuItem_SaveTimeWhenPosted.Text = "บันทึกเวลาเมื่อบันทึกการขาย";
            this.SAL_mnuItem_SaveTimeWhenPosted.Click += new System.EventHandler(this.mnuItem_SaveTimeWhenPosted_Click);
            // 
            // SAL_pbxMnu_Invoice
            // 
            this.SAL_pbxMnu_Invoice.ContextMenuStrip = SAL_cmsInvoiceNoFilter;
            this.SAL_pbxMnu_Invoice.Image = global::BradeLix.Properties.Resources.ico_call_menu;
            this.SAL_pbxMnu_Invoice.Location = new System.Drawing.Point(530, 70);
            this.SAL_pbxMnu_Invoice.Name = "SAL_pbxMnu_Invoice";
            this.SAL_pbxMnu_Invoice.Size = new System.Drawing.Size(13, 14);
            this.SAL_pbxMnu_Invoice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SAL_pbxMnu_Invoice.TabIndex = 93;
            this.SAL_pbxMnu_Invoice.TabStop = false;
            this.toolTipNormal.SetToolTip(this.SAL_pbxMnu_Invoice, "คลิ๊กขวาเพื่อแสดงเมนู");
            this.SAL_pbxMnu_Invoice.Click += new System.EventHandler(this.SAL_pbxMnu_Invoice_Click);
            // 
            // SAL_cmsInvoiceNoFilter
            // 
            this.SAL_cmsInvoiceNoFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SAL_tsmiSpecDate,
            this.SAL_tsmiOneWeek,
            this.SAL_tsmiCurrentMonth,
            this.SAL_tsmiMonthsOfThisYear,
            this.SAL_tsmiSelectYear,
            this.SAL_tsmiShowAllTime,
            this.toolStripSeparator2,
            this.SAL_tsmiByCustomer,
            this.SAL_tsmiAllCustomer,
            this.toolStripSeparator4,
            this.SAL_tsmiPostedOnly,
            this.SAL_tsmiNotPostedOnly,
            this.SAL_tsmiPostedAndNotPosted});
            this.SAL_cmsInvoiceNoFilter.Name = "cmsInvoiceNoFilter";
            this.SAL_cmsInvoiceNoFilter.ShowCheckMargin = true;
            this.SAL_cmsInvoiceNoFilter.ShowImageMargin = false;
            this.SAL_cmsInvoiceNoFilter.Size = new System.Drawing.Size(259, 258);
            this.SAL_cmsInvoiceNoFilter.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.SAL_cmsInvoiceNoFilter_ItemClicked);
            // 
            // SAL_tsmiSpecDate
            // 
            this.SAL_tsmiSpecDate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SAL_tsmiSpecDate.ForeColor = System.Drawing.Color.DarkBlue;
            this.SAL_tsmiSpecDate.Name = "SAL_tsmiSpecDate";
            this.SAL_tsmiSpecDate.Size = new System.Drawing.Size(258, 22);
            this.SAL_tsmiSpecDate.Text = "ระบุวันที่";
            this.SAL_tsmiSpecDate.Click += new System.EventHandler(this.SAL_tsmiSpecDate_Click);
            // 
            // SAL_tsmiOneWeek
            // 
            this.SAL_tsmiOneWeek.Name = "SAL_tsmiOneWeek";
            this.SAL_tsmiOneWeek.Size = new System.Drawing.Size(258, 22);
            this.SAL_tsmiOneWeek.Text = "ย้อนหลัง 1 สัปดาห์";
            this.SAL_tsmiOneWeek.Click += new System.EventHandler(this.SAL_tsmiOneWeek_Click);
            // 
            // SAL_tsmiCurrentMonth
            // 
            this.SAL_tsmiCurrentMonth.Name = "SAL_tsmiCurrentMonth";
            this.SAL_tsmiCurrentMonth.Size = new System.Drawing.Size(258, 22);
            this.SAL_tsmiCurrentMonth.Text = "เดือนปัจจุบัน";
            this.SAL_tsmiCurrentMonth.Click += new System.EventHandler(this.SAL_tsmiCurrentMonth_Click);
            // 
            // SAL_tsmiMonthsOfThisYear
            // 
            this.SAL_tsmiMonthsOfThisYear.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SAL_tsmiInvoiceJan,
            this.SAL_tsmiInvoiceFeb,
            this.SAL_tsmiInvoiceMar,
            this.SAL_tsmiInvoiceApr,
            this.SAL_tsmiInvoiceMay,
            this.SAL_tsmiInvoiceJun,
            this.SAL_tsmiInvoiceJul,
            this.SAL_tsmiInvoiceAug,
            this.SAL_tsmiInvoiceSep,
            this.SAL_tsmiInvoiceOct,
            this.SAL_tsmiInvoiceNov,
            this.SAL_tsmiInvoiceDec,
            this.SAL_tsmiInvoiceAllMonth});
            this.SAL_tsmiMonthsOfThisYear.Name = "SAL_tsmiMonthsOfThisYear";
            this.SAL_tsmiMonthsOfThisYear.Size = new System.Drawing.Size(258, 22);
            this.SAL_tsmiMonthsOfThisYear.Text = "เลือกเดือนในปีปัจจุบัน";
            // 
            // SAL_tsmiInvoiceJan
            // 
            this.SAL_tsmiInvoiceJan.Name = "SAL_tsmiInvoiceJan";
            this.SAL_tsmiInvoiceJan.Size = new System.Drawing.Size(136, 22);
            this.SAL_tsmiInvoiceJan.Text = "มกราคม";
            this.SAL_tsmiInvoiceJan.Click += new System.EventHandler(this.SAL_tsmiInvoiceJan_Click);
            // 
            // SAL_tsmiInvoiceFeb
            // 
            this.SAL_tsmiInvoiceFeb.Name = "SAL_tsmiInvoiceFeb";
            this.SAL_tsmiInvoiceFeb.Size = new System.Drawing.Size(136, 22);
            this.SAL_tsmiInvoiceFeb.Text = "กุมภาพันธ์";
            this.SAL_tsmiInvoiceFeb.Click += new System.EventHandler(this.SAL_tsmiInvoiceFeb_Click);
            // 
            // SAL_tsmiInvoiceMar
            // 
            this.SAL_tsmiInvoiceMar.Name = "SAL_tsmiInvoiceMar";
            this.SAL_tsmiInvoiceMar.Size = new System.Drawing.Size(136, 22);
            this.SAL_tsmiInvoiceMar.Text = "มีนาคม";
            this.SAL_tsmiInvoiceMar.Click += new System.EventHandler(this.SAL_tsmiInvoiceMar_Click);
            // 
            // SAL_tsmiInvoiceApr
            // 
            this.SAL_tsmiInvoiceApr.Name = "SAL_tsmiInvoiceApr";
            this.SAL_tsmiInvoiceApr.Size = new System.Drawing.Size(136, 22);
            this.SAL_tsmiInvoiceApr.Text = "เมษายน";
            this.SAL_tsmiInvoiceApr.Click += new System.EventHandler(this.SAL_tsmiInvoiceApr_Click);
            // 
            // SAL_tsmiInvoiceMay
            // 
            this.SAL_tsmiInvoiceMay.Name = "SAL_tsmiInvoiceMay";
            this.SAL_tsmiInvoiceMay.Size = new System.Drawing.Size(136, 22);
            this.SAL_tsmiInvoiceMay.Text = "พฤษภาคม";
            this.SAL_tsmiInvoiceMay.Click += new System.EventHandler(this.SAL_tsmiInvoiceMay_Click);
            // 
            // SAL_tsmiInvoiceJun
            // 
            this.SAL_tsmiInvoiceJun.Name = "SAL_tsmiInvoiceJun";
            this.SAL_tsmiInvoiceJun.Size = new System.Drawing.Size(136, 22);
            this.SAL_tsmiInvoiceJun.Text = "มิถุนายน";
            this.SAL_tsmiInvoiceJun.Click += new System.EventHandler(this.SAL_tsmiInvoiceJun_Click);
            // 
            // SAL_tsmiInvoiceJul
            // 
            this.SAL_tsmiInvoiceJul.Name = "SAL_tsmiInvoiceJul";
            this.SAL_tsmiInvoiceJul.Size = new System.Drawing.Size(136, 22);
            this.SAL_tsmiInvoiceJul.Text = "กรกฎาคม";
            this.SAL_tsmiInvoiceJul.Click += new System.EventHandler(this.SAL_tsmiInvoiceJul_Click);
            // 
            // SAL_tsmiInvoiceAug
            // 
            this.SAL_tsmiInvoiceAug.Name = "SAL_tsmiInvoiceAug";
            this.SAL_tsmiInvoiceAug.Size = new System.Drawing.Size(136, 22);
            this.SAL_tsmiInvoiceAug.Text = "สิงหาคม";
            this.SAL_tsmiInvoiceAug.Click += new System.EventHandler(this.SAL_tsmiInvoiceAug_Click);
            // 
            // SAL_tsmiInvoiceSep
            // 
            this.SAL_tsmiInvoiceSep.Name = "SAL_tsmiInvoiceSep";
            this.SAL_tsmiInvoiceSep.Size = new System.Drawing.Size(136, 22);
            this.SAL_tsmiInvoiceSep.Text = "กันยายน";
            this.SAL_tsmiInvoiceSep.Click += new System.EventHandler(this.SAL_tsmiInvoiceSep_Click);
            // 
            // SAL_tsmiInvoiceOct
            // 
            this.SAL_tsmiInvoiceOct.Name = "SAL_tsmiInvoiceOct";
            this.SAL_tsmiInvoiceOct.Size = new System.Drawing.Size(136, 22);
            this.SAL_tsmiInvoiceOct.Text = "ตุลาคม";
            this.SAL_tsmiInvoiceOct.Click += new System.EventHandler(this.SAL_tsmiInvoiceOct_Click);
            // 
            // SAL_tsmiInvoiceNov
            // 
            this.SAL_tsmiInvoiceNov.Name = "SAL_tsmiInvoiceNov";
            this.SAL_tsmiInvoiceNov.Size = new System.Drawing.Size(136, 22);
            this.SAL_tsmiInvoiceNov.Text = "พฤศจิกายน";
            this.SAL_tsmiInvoiceNov.Click += new System.EventHandler(this.SAL_tsmiInvoiceNov_Click);
            // 
            // SAL_tsmiInvoiceDec
            // 
            this.SAL_tsmiInvoiceDec.Name = "SAL_tsmiInvoiceDec";
            this.SAL_tsmiInvoiceDec.Size = new System.Drawing.Size(136, 22);
            this.SAL_tsmiInvoiceDec.Text = "ธันวาคม";
            this.SAL_tsmiInvoiceDec.Click += new System.EventHandler(this.SAL_tsmiInvoiceDec_Click);
            // 
            // SAL_tsmiInvoiceAllMonth
            // 
            this.SAL_tsmiInvoiceAllMonth.Name = "SAL_tsmiInvoiceAllMonth";
            this.SAL_tsmiInvoiceAllMonth.Size = new System.Drawing.Size(136, 22);
            this.SAL_tsmiInvoiceAllMonth.Text = "-- ทุกเดือน --";
            this.SAL_tsmiInvoiceAllMonth.Click += new System.EventHandler(this.SAL_tsmiInvoiceAllMonth_Click);
            // 
            // SAL_tsmiSelectYear
            // 
            this.SAL_tsmiSelectYear.Name = "SAL_tsmiSelectYear";
            this.SAL_tsmiSelectYear.Size = new System.Drawing.Size(258, 22);
            this.SAL_tsmiSelectYear.Text = "เลือกเฉพาะปี...";
            // 
            // SAL_tsmiShowAllTime
            // 
            this.SAL_tsmiShowAllTime.Name = "SAL_tsmiShowAllTime";
            this.SAL_tsmiShowAllTime.Size = new System.Drawing.Size(258, 22);
            this.SAL_tsmiShowAllTime.Text = "แสดงบิลของทุกช่วงเวลา";
            this.SAL_tsmiShowAllTime.Click += new System.EventHandler(this.SAL_tsmiShowAll_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(255, 6);
            // 
            // SAL_tsmiByCustomer
            // 
            this.SAL_tsmiByCustomer.Name = "SAL_tsmiByCustomer";
            this.SAL_tsmiByCustomer.Size = new System.Drawing.Size(258, 22);
            this.SAL_tsmiByCustomer.Text = "แสดงเฉพาะลูกค้าที่ระบุ";
            this.SAL_tsmiByCustomer.Click += new System.EventHandler(this.SAL_tsmiByCustomer_Click);
            // 
            // SAL_tsmiAllCustomer
            // 
            this.SAL_tsmiAllCustomer.Name = "SAL_tsmiAllCustomer";
            this.SAL_tsmiAllCustomer.Size = new System.Drawing.Size(258, 22);
            this.SAL_tsmiAllCustomer.Text = "แสดงบิลของลูกค้าทุกราย";
            this.SAL_tsmiAllCustomer.Click += new System.EventHandler(this.SAL_tsmiAllCustomer_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(255, 6);
            // 
            // SAL_tsmiPostedOnly
            // 
            this.SAL_tsmiPostedOnly.Name = "SAL_tsmiPostedOnly";
            this.SAL_tsmiPostedOnly.Size = new System.Drawing.Size(258, 22);
            this.SAL_tsmiPostedOnly.Text = "แสดงเฉพาะที่บันทึกการขายแล้ว";
            this.SAL_tsmiPostedOnly.Click += new System.EventHandler(this.SAL_tsmiPostedOnly_Click);
            // 
            // SAL_tsmiNotPostedOnly
            // 
            this.SAL_tsmiNotPostedOnly.Name = "SAL_tsmiNotPostedOnly";
            this.SAL_tsmiNotPostedOnly.Size = new System.Drawing.Size(258, 22);
            this.SAL_tsmiNotPostedOnly.Text = "แสดงเฉพาะที่ยังไม่บันทึกการขาย";
            this.SAL_tsmiNotPostedOnly.Click += new System.EventHandler(this.SAL_tsmiNotPostedOnly_Click);
            // 
            // SAL_tsmiPostedAndNotPosted
            // 
            this.SAL_tsmiPostedAndNotPosted.Name = "SAL_tsmiPostedAndNotPosted";
            this.SAL_tsmiPostedAndNotPosted.Size = new System.Drawing.Size(258, 22);
            this.SAL_tsmiPostedAndNotPosted.Text = "แสดงทั้งที่บันทึกและยังไม่บันทึกการขาย";
            this.SAL_tsmiPostedAndNotPosted.Click += new System.EventHandler(this.SAL_tsmiPostedAndNotPosted_Click);
            // 
            // SAL_mccInvoiceNo
            // 
            this.SAL_mccInvoiceNo.BackColor = System.Drawing.Color.PaleGreen;
            this.SAL_mccInvoiceNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.SAL_mccInvoiceNo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SAL_mccInvoiceNo.ForeColor = System.Drawing.Color.DarkBlue;
            this.SAL_mccInvoiceNo.Location = new System.Drawing.Point(546, 64);
            this.SAL_mccInvoiceNo.MaxLength = 30;
            this.SAL_mccInvoiceNo.Name = "SAL_mccInvoiceNo";
            this.SAL_mccInvoiceNo.Size = new System.Drawing.Size(228, 26);
            this.SAL_mccInvoiceNo.TabIndex = 12;
            this.SAL_mccInvoiceNo.TextChanged += new System.EventHandler(this.SAL_mccInvoiceNo_TextChanged);
            this.SAL_mccInvoiceNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SAL_mccInvoiceNo_KeyPress);
            this.SAL_mccInvoiceNo.Validating += new System.ComponentModel.CancelEventHandler(this.SAL_mccInvoiceNo_Validating);
            // 
            // SAL_mccCustomerId
            // 
            this.SAL_mccCustomerId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.SAL_mccCustomerId.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SAL_mccCustomerId.Location = new System.Drawing.Point(106, 27);
            this.SAL_mccCustomerId.MaxLength = 20;
            this.SAL_mccCustomerId.Name = "SAL_mccCustomerId";
            this.SAL_mccCustomerId.Size = new System.Drawing.Size(146, 23);
            this.SAL_mccCustomerId.TabIndex = 2;
            this.SAL_mccCustomerId.TextChanged += new System.EventHandler(this.SAL_mccCustomerId_TextChanged);
            this.SAL_mccCustomerId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SAL_mccCustomerId_KeyDown);
            this.SAL_mccCustomerId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SAL_mccCustomerId_KeyPress);
            // 
            // SAL_lbCustomerName
            // 
            this.SAL_lbCustomerName.AutoSize = true;
            this.SAL_lbCustomerName.Location = new System.Drawing.Point(16, 64);
            this.SAL_lbCustomerName.Name = "SAL_lbCustomerName";
            this.SAL_lbCustomerName.Size = new System.Drawing.Size(68, 16);
            this.SAL_lbCustomerName.TabIndex = 4;
            this.SAL_lbCustomerName.Text = "ค้นหาลูกค้า";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(16, 30);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(60, 16);
            this.label16.TabIndex = 1;
            this.label16.Text = "รหัสลูกค้า";
            // 
            // SAL_btNewInvoice
            // 
            this.SAL_btNewInvoice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SAL_btNewInvoice.FlatAppearance.BorderSize = 0;
            this.SAL_btNewInvoice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.SAL_btNewInvoice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.SAL_btNewInvoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SAL_btNewInvoice.ForeColor = System.Drawing.Color.Navy;
            this.SAL_btNewInvoice.Image = ((System.Drawing.Image)(resources.GetObject("SAL_btNewInvoice.Image")));
            this.SAL_btNewInvoice.Location = new System.Drawing.Point(778, 60);
            this.SAL_btNewInvoice.Name = "SAL_btNewInvoice";
            this.SAL_btNewInvoice.Size = new System.Drawing.Size(29, 29);
            this.SAL_btNewInvoice.TabIndex = 13;
            this.SAL_btNewInvoice.TabStop = false;
            this.toolTip1.SetToolTip(this.SAL_btNewInvoice, "[F3] - เปิดบิลขายใหม่");
            this.SAL_btNewInvoice.UseVisualStyleBackColor = true;
            this.SAL_btNewInvoice.MouseLeave += new System.EventHandler(this.SAL_btNewInvoice_MouseLeave);
            this.SAL_btNewInvoice.Click += new System.EventHandler(this.SAL_btNewInvoice_Click);
            this.SAL_btNewInvoice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SAL_btNewInvoice_MouseDown);
            this.SAL_btNewInvoice.MouseHover += new System.EventHandler(this.SAL_btNewInvoice_MouseHover);
            this.SAL_btNewInvoice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SAL_btNewInvoice_MouseUp);
            // 
            // SAL_dtpSaleTime
            // 
            this.SAL_dtpSaleTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.SAL_dtpSaleTime.Location = new System.Drawing.Point(724, 30);
            this.SAL_dtpSaleTime.Name = "SAL_dtpSaleTime";
            this.SAL_dtpSaleTime.ShowUpDown = true;
            this.SAL_dtpSaleTime.Size = new System.Drawing.Size(81, 23);
            this.SAL_dtpSaleTime.TabIndex = 10;
            this.SAL_dtpSaleTime.ValueChanged += new System.EventHandler(this.SAL_dtpSaleTime_ValueChanged);
            this.SAL_dtpSaleTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SAL_dtpSaleTime_KeyDown);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(436, 62);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(89, 32);
            this.label15.TabIndex = 11;
            this.label15.Text = "เลฃที่ใบเสร็จฯ/\r\nใบกำกับสินค้า";
            // 
            // SAL_dtpSaleDate
            // 
            this.SAL_dtpSaleDate.Location = new System.Drawing.Point(546, 30);
            this.SAL_dtpSaleDate.Name = "SAL_dtpSaleDate";
            this.SAL_dtpSaleDate.Size = new System.Drawing.Size(170, 23);
            this.SAL_dtpSaleDate.TabIndex = 9;
            this.SAL_dtpSaleDate.ValueChanged += new System.EventHandler(this.SAL_dtpSaleDate_ValueChanged);
            this.SAL_dtpSaleDate.DropDown += new System.EventHandler(this.SAL_dtpSaleDate_DropDown);
            this.SAL_dtpSaleDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SAL_dtpSaleDate_KeyDown);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(436, 35);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(53, 16);
            this.label17.TabIndex = 8;
            this.label17.Text = "วันที่ขาย";
            // 
            // SAL_pbxProduct
            // 
            this.SAL_pbxProduct.BackColor = System.Drawing.Color.DimGray;
            this.SAL_pbxProduct.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SAL_pbxProduct.Location = new System.Drawing.Point(15, 12);
            this.SAL_pbxProduct.Name = "SAL_pbxProduct";
            this.SAL_pbxProduct.Size = new System.Drawing.Size(116, 108);
            this.SAL_pbxProduct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.SAL_pbxProduct.TabIndex = 88;
            this.SAL_pbxProduct.TabStop = false;
            this.SAL_pbxProduct.Click += new System.EventHandler(this.SAL_pbxProduct_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            // 
            // lbPrintDefaultFull
            // 
            this.lbPrintDefaultFull.AutoSize = true;
            this.lbPrintDefaultFull.BackColor = System.Drawing.Color.Transparent;
            this.lbPrintDefaultFull.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPrintDefaultFull.ForeColor = System.Drawing.Color.MediumBlue;
            this.lbPrintDefaultFull.Location = new System.Drawing.Point(614, 741);
            this.lbPrintDefaultFull.Name = "lbPrintDefaultFull";
            this.lbPrintDefaultFull.Size = new System.Drawing.Size(86, 13);
            this.lbPrintDefaultFull.TabIndex = 8;
            this.lbPrintDefaultFull.Text = "lbPrintDefaultFull";
            this.lbPrintDefaultFull.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.lbPrintDefaultFull, "เต็มรูป");
            // 
            // lbPrintDefaultAbb
            // 
            this.lbPrintDefaultAbb.AutoSize = true;
            this.lbPrintDefaultAbb.BackColor = System.Drawing.Color.Transparent;
            this.lbPrintDefaultAbb.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPrintDefaultAbb.ForeColor = System.Drawing.Color.IndianRed;
            this.lbPrintDefaultAbb.Location = new System.Drawing.Point(706, 741);
            this.lbPrintDefaultAbb.Name = "lbPrintDefaultAbb";
            this.lbPrintDefaultAbb.Size = new System.Drawing.Size(89, 13);
            this.lbPrintDefaultAbb.TabIndex = 10;
            this.lbPrintDefaultAbb.Text = "lbPrintDefaultAbb";
            this.lbPrintDefaultAbb.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.toolTip1.SetToolTip(this.lbPrintDefaultAbb, "อย่างย่อ");
            // 
            // SAL_pbxPrescription
            // 
            this.SAL_pbxPrescription.BackColor = System.Drawing.Color.Transparent;
            this.SAL_pbxPrescription.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SAL_pbxPrescription.Image = ((System.Drawing.Image)(resources.GetObject("SAL_pbxPrescription.Image")));
            this.SAL_pbxPrescription.Location = new System.Drawing.Point(649, 3);
            this.SAL_pbxPrescription.Name = "SAL_pbxPrescription";
            this.SAL_pbxPrescription.Size = new System.Drawing.Size(29, 27);
            this.SAL_pbxPrescription.TabIndex = 96;
            this.SAL_pbxPrescription.TabStop = false;
            this.toolTip1.SetToolTip(this.SAL_pbxPrescription, "บันทึกข้อมูลใบสั่ง");
            this.SAL_pbxPrescription.MouseLeave += new System.EventHandler(this.SAL_pbxPrescription_MouseLeave);
            this.SAL_pbxPrescription.Click += new System.EventHandler(this.SAL_pbxPrescription_Click);
            this.SAL_pbxPrescription.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SAL_pbxPrescription_MouseDown);
            this.SAL_pbxPrescription.MouseHover += new System.EventHandler(this.SAL_pbxPrescription_MouseHover);
            this.SAL_pbxPrescription.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SAL_pbxPrescription_MouseUp);
            // 
            // SAL_pbxShowAppointment
            // 
            this.SAL_pbxShowAppointment.BackColor = System.Drawing.Color.Transparent;
            this.SAL_pbxShowAppointment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SAL_pbxShowAppointment.Image = ((System.Drawing.Image)(resources.GetObject("SAL_pbxShowAppointment.Image")));
            this.SAL_pbxShowAppointment.Location = new System.Drawing.Point(614, 3);
            this.SAL_pbxShowAppointment.Name = "SAL_pbxShowAppointment";
            this.SAL_pbxShowAppointment.Size = new System.Drawing.Size(29, 27);
            this.SAL_pbxShowAppointment.TabIndex = 99;
            this.SAL_pbxShowAppointment.TabStop = false;
            this.toolTip1.SetToolTip(this.SAL_pbxShowAppointment, "แสดงบันทึก/นัด ลูกค้า");
            this.SAL_pbxShowAppointment.MouseLeave += new System.EventHandler(this.SAL_pbxShowAppointment_MouseLeave);
            this.SAL_pbxShowAppointment.Click += new System.EventHandler(this.SAL_pbxShowAppointment_Click);
            this.SAL_pbxShowAppointment.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SAL_pbxShowAppointment_MouseDown);
            this.SAL_pbxShowAppointment.MouseHover += new System.EventHandler(this.SAL_pbxShowAppointment_MouseHover);
            this.SAL_pbxShowAppointment.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SAL_pbxShowAppointment_MouseUp);
            // 
            // SAL_tbxUnitPrice
            // 
            this.SAL_tbxUnitPrice.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SAL_tbxUnitPrice.ForeColor = System.Drawing.Color.Navy;
            this.SAL_tbxUnitPrice.Location = new System.Drawing.Point(117, 134);
            this.SAL_tbxUnitPrice.MaxLength = 8;
            this.SAL_tbxUnitPrice.Name = "SAL_tbxUnitPrice";
            this.SAL_tbxUnitPrice.Size = new System.Drawing.Size(100, 23);
            this.SAL_tbxUnitPrice.TabIndex = 10;
            this.SAL_tbxUnitPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.toolTip1.SetToolTip(this.SAL_tbxUnitPrice, "ดับเบิ้ลคลิ๊ก !\r\nแสดงราคาตามประเภทลูกค้า");
            this.SAL_tbxUnitPrice.DoubleClick += new System.EventHandler(this.SAL_tbxUnitPrice_DoubleClick);
            this.SAL_tbxUnitPrice.TextChanged += new System.EventHandler(this.SAL_tbxUnitPrice_TextChanged);
            this.SAL_tbxUnitPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SAL_tbxUnitPrice_KeyDown);
            this.SAL_tbxUnitPrice.Leave += new System.EventHandler(this.SAL_tbxUnitPrice_Leave);
            this.SAL_tbxUnitPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SAL_tbxUnitPrice_KeyPress);
            // 
            // SAL_pbxInfinity
            // 
            this.SAL_pbxInfinity.Image = ((System.Drawing.Image)(resources.GetObject("SAL_pbxInfinity.Image")));
            this.SAL_pbxInfinity.Location = new System.Drawing.Point(32, 97);
            this.SAL_pbxInfinity.Name = "SAL_pbxInfinity";
            this.SAL_pbxInfinity.Size = new System.Drawing.Size(26, 20);
            this.SAL_pbxInfinity.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SAL_pbxInfinity.TabIndex = 98;
            this.SAL_pbxInfinity.TabStop = false;
            this.toolTip1.SetToolTip(this.SAL_pbxInfinity, "การขายสินค้าก่อนที่จะมีการรับเข้าจะไม่ถูกจำกัดด้วยจำนวนคงเหลือ\r\nโดยสามารถระบุจำนวนที่จะขายได้สูงสุดถึง 99999 หน่วย");
            this.SAL_pbxInfinity.Visible = false;
            // 
            // SAL_btNewItem
            // 
            this.SAL_btNewItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SAL_btNewItem.FlatAppearance.BorderSize = 0;
            this.SAL_btNewItem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.SAL_btNewItem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.SAL_btNewItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SAL_btNewItem.ForeColor = System.Drawing.Color.Navy;
            this.SAL_btNewItem.Image = ((System.Drawing.Image)(resources.GetObject("SAL_btNewItem.Image")));
            this.SAL_btNewItem.Location = new System.Drawing.Point(452, 23);
            this.SAL_btNewItem.Name = "SAL_btNewItem";
            this.SAL_btNewItem.Size = new System.Drawing.Size(29, 29);
            this.SAL_btNewItem.TabIndex = 8;
            this.SAL_btNewItem.TabStop = false;
            this.toolTip1.SetToolTip(this.SAL_btNewItem, "[Ctrl + F3] - ป้อนรายการใหม่");
            this.SAL_btNewItem.UseVisualStyleBackColor = true;
            this.SAL_btNewItem.MouseLeave += new System.EventHandler(this.SAL_btNewItem_MouseLeave);
            this.SAL_btNewItem.Click += new System.EventHandler(this.SAL_btNewItem_Click);
            this.SAL_btNewItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SAL_btNewItem_MouseDown);
            this.SAL_btNewItem.MouseHover += new System.EventHandler(this.SAL_btNewItem_MouseHover);
            this.SAL_btNewItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SAL_btNewItem_MouseUp);
            // 
            // SAL_btRecordRow
            // 
            this.SAL_btRecordRow.BackColor = System.Drawing.Color.Transparent;
            this.SAL_btRecordRow.Enabled = false;
            this.SAL_btRecordRow.ForeColor = System.Drawing.Color.Blue;
            this.SAL_btRecordRow.Image = ((System.Drawing.Image)(resources.GetObject("SAL_btRecordRow.Image")));
            this.SAL_btRecordRow.Location = new System.Drawing.Point(10, 252);
            this.SAL_btRecordRow.Name = "SAL_btRecordRow";
            this.SAL_btRecordRow.Size = new System.Drawing.Size(206, 35);
            this.SAL_btRecordRow.TabIndex = 20;
            this.SAL_btRecordRow.Text = "...รายการ";
            this.SAL_btRecordRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SAL_btRecordRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.SAL_btRecordRow, "[F8]");
            this.SAL_btRecordRow.UseVisualStyleBackColor = false;
            this.SAL_btRecordRow.MouseLeave += new System.EventHandler(this.SAL_btRecordRow_MouseLeave);
            this.SAL_btRecordRow.Click += new System.EventHandler(this.SAL_btRecordRow_Click);
            this.SAL_btRecordRow.Leave += new System.EventHandler(this.SAL_btRecordRow_Leave);
            this.SAL_btRecordRow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SAL_btRecordRow_MouseDown);
            this.SAL_btRecordRow.Enter += new System.EventHandler(this.SAL_btRecordRow_Enter);
            this.SAL_btRecordRow.MouseHover += new System.EventHandler(this.SAL_btRecordRow_MouseHover);
            this.SAL_btRecordRow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SAL_btRecordRow_MouseUp);
            // 
            // SAL_pbxOpenCashDrawer
            // 
            this.SAL_pbxOpenCashDrawer.BackColor = System.Drawing.Color.Transparent;
            this.SAL_pbxOpenCashDrawer.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SAL_pbxOpenCashDrawer.Image = global::BradeLix.Properties.Resources.drawer_open01;
            this.SAL_pbxOpenCashDrawer.Location = new System.Drawing.Point(859, 737);
            this.SAL_pbxOpenCashDrawer.Name = "SAL_pbxOpenCashDrawer";
            this.SAL_pbxOpenCashDrawer.Size = new System.Drawing.Size(36, 22);
            this.SAL_pbxOpenCashDrawer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SAL_pbxOpenCashDrawer.TabIndex = 50;
            this.SAL_pbxOpenCashDrawer.TabStop = false;
            this.toolTip1.SetToolTip(this.SAL_pbxOpenCashDrawer, "เปิดลิ้นชักเก็บเงิน");
            this.SAL_pbxOpenCashDrawer.MouseLeave += new System.EventHandler(this.SAL_pbxOpenCashDrawer_MouseLeave);
            this.SAL_pbxOpenCashDrawer.Click += new System.EventHandler(this.SAL_pbxOpenCashDrawer_Click);
            this.SAL_pbxOpenCashDrawer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SAL_pbxOpenCashDrawer_MouseDown);
            this.SAL_pbxOpenCashDrawer.MouseHover += new System.EventHandler(this.SAL_pbxOpenCashDrawer_MouseHover);
            // 
            // SAL_pbxAutoPrintSetting
            // 
            this.SAL_pbxAutoPrintSetting.BackColor = System.Drawing.Color.Transparent;
            this.SAL_pbxAutoPrintSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SAL_pbxAutoPrintSetting.Image = ((System.Drawing.Image)(resources.GetObject("SAL_pbxAutoPrintSetting.Image")));
            this.SAL_pbxAutoPrintSetting.Location = new System.Drawing.Point(899, 734);
            this.SAL_pbxAutoPrintSetting.Name = "SAL_pbxAutoPrintSetting";
            this.SAL_pbxAutoPrintSetting.Size = new System.Drawing.Size(39, 27);
            this.SAL_pbxAutoPrintSetting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SAL_pbxAutoPrintSetting.TabIndex = 51;
            this.SAL_pbxAutoPrintSetting.TabStop = false;
            this.toolTip1.SetToolTip(this.SAL_pbxAutoPrintSetting, "ตั้งค่าการพิมพ์ใบเสร็จฯอัตโนมัติ");
            this.SAL_pbxAutoPrintSetting.MouseLeave += new System.EventHandler(this.SAL_pbxAutoPrintSetting_MouseLeave);
            this.SAL_pbxAutoPrintSetting.Click += new System.EventHandler(this.SAL_pbxAutoPrintSetting_Click);
            this.SAL_pbxAutoPrintSetting.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SAL_pbxAutoPrintSetting_MouseDown);
            this.SAL_pbxAutoPrintSetting.MouseHover += new System.EventHandler(this.SAL_pbxAutoPrintSetting_MouseHover);
            // 
            // GRT_mccInvoiceRef
            // 
            this.GRT_mccInvoiceRef.BackColor = System.Drawing.Color.LightSteelBlue;
            this.GRT_mccInvoiceRef.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.GRT_mccInvoiceRef.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.GRT_mccInvoiceRef.ForeColor = System.Drawing.Color.MediumBlue;
            this.GRT_mccInvoiceRef.Location = new System.Drawing.Point(13, 223);
            this.GRT_mccInvoiceRef.Name = "GRT_mccInvoiceRef";
            this.GRT_mccInvoiceRef.Size = new System.Drawing.Size(205, 26);
            this.GRT_mccInvoiceRef.TabIndex = 10;
            this.toolTip1.SetToolTip(this.GRT_mccInvoiceRef, "เลฃที่ใบส่งสินค้า/ใบกำกับภาษี");
            // 
            // GRT_pbxMnu_GrNo
            // 
            this.GRT_pbxMnu_GrNo.ContextMenuStrip = GRT_cmsGrFilter;
            this.GRT_pbxMnu_GrNo.Image = global::BradeLix.Properties.Resources.ico_call_menu;
            this.GRT_pbxMnu_GrNo.Location = new System.Drawing.Point(169, 41);
            this.GRT_pbxMnu_GrNo.Name = "GRT_pbxMnu_GrNo";
            this.GRT_pbxMnu_GrNo.Size = new System.Drawing.Size(13, 14);
            this.GRT_pbxMnu_GrNo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.GRT_pbxMnu_GrNo.TabIndex = 98;
            this.GRT_pbxMnu_GrNo.TabStop = false;
            this.toolTip1.SetToolTip(this.GRT_pbxMnu_GrNo, "คลิ๊กขวาเพื่อแสดงเมนู");
            // 
            // GRT_cmsGrFilter
            // 
            this.GRT_cmsGrFilter.AllowMerge = false;
            this.GRT_cmsGrFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GRT_tsmiGrCurrentMonth,
            this.GRT_tsmiGrCurrentYear,
            this.GRT_tsmiGrLast2Years,
            this.GRT_tsmiGrLast3Years,
            this.GRT_tsmiGrShowAllTime,
            this.toolStripSeparator1,
            this.GRT_tsmiGrHideInactive,
            this.toolStripMenuItem4,
            this.GRT_tsmiGrByCustomer,
            this.GRT_tsmiGrAllCustomer});
            this.GRT_cmsGrFilter.Name = "cmsInvoiceNoFilter";
            this.GRT_cmsGrFilter.ShowCheckMargin = true;
            this.GRT_cmsGrFilter.ShowImageMargin = false;
            this.GRT_cmsGrFilter.Size = new System.Drawing.Size(256, 192);
            // 
            // GRT_tsmiGrCurrentMonth
            // 
            this.GRT_tsmiGrCurrentMonth.Checked = true;
            this.GRT_tsmiGrCurrentMonth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GRT_tsmiGrCurrentMonth.Name = "GRT_tsmiGrCurrentMonth";
            this.GRT_tsmiGrCurrentMonth.Size = new System.Drawing.Size(255, 22);
            this.GRT_tsmiGrCurrentMonth.Text = "เฉพาะเดือนปัจจุบัน";
            this.GRT_tsmiGrCurrentMonth.Click += new System.EventHandler(this.GRT_tsmiGrCurrentMonth_Click);
            // 
            // GRT_tsmiGrCurrentYear
            // 
            this.GRT_tsmiGrCurrentYear.Name = "GRT_tsmiGrCurrentYear";
            this.GRT_tsmiGrCurrentYear.Size = new System.Drawing.Size(255, 22);
            this.GRT_tsmiGrCurrentYear.Text = "เฉพาะปีปัจจุบัน";
            this.GRT_tsmiGrCurrentYear.Click += new System.EventHandler(this.GRT_tsmiGrCurrentYear_Click);
            // 
            // GRT_tsmiGrLast2Years
            // 
            this.GRT_tsmiGrLast2Years.Name = "GRT_tsmiGrLast2Years";
            this.GRT_tsmiGrLast2Years.Size = new System.Drawing.Size(255, 22);
            this.GRT_tsmiGrLast2Years.Text = "ตั้งแต่ปี ";
            this.GRT_tsmiGrLast2Years.Click += new System.EventHandler(this.GRT_tsmiGrLast2Years_Click);
            // 
            // GRT_tsmiGrLast3Years
            // 
            this.GRT_tsmiGrLast3Years.Name = "GRT_tsmiGrLast3Years";
            this.GRT_tsmiGrLast3Years.Size = new System.Drawing.Size(255, 22);
            this.GRT_tsmiGrLast3Years.Text = "ตั้งแต่ปี ";
            this.GRT_tsmiGrLast3Years.Click += new System.EventHandler(this.GRT_tsmiGrLast3Years_Click);
            // 
            // GRT_tsmiGrShowAllTime
            // 
            this.GRT_tsmiGrShowAllTime.Name = "GRT_tsmiGrShowAllTime";
            this.GRT_tsmiGrShowAllTime.Size = new System.Drawing.Size(255, 22);
            this.GRT_tsmiGrShowAllTime.Text = "แสดงใบรับคืนของทุกช่วงเวลา";
            this.GRT_tsmiGrShowAllTime.Click += new System.EventHandler(this.GRT_tsmiGrShowAllTime_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(252, 6);
            // 
            // GRT_tsmiGrHideInactive
            // 
            this.GRT_tsmiGrHideInactive.CheckOnClick = true;
            this.GRT_tsmiGrHideInactive.Name = "GRT_tsmiGrHideInactive";
            this.GRT_tsmiGrHideInactive.Size = new System.Drawing.Size(255, 22);
            this.GRT_tsmiGrHideInactive.Text = "ซ่อนใบรับคืนที่ถูกปิดหรือยกเลิก";
            this.GRT_tsmiGrHideInactive.Click += new System.EventHandler(this.GRT_tsmiGrHideInactive_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(252, 6);
            // 
            // GRT_tsmiGrByCustomer
            // 
            this.GRT_tsmiGrByCustomer.Name = "GRT_tsmiGrByCustomer";
            this.GRT_tsmiGrByCustomer.Size = new System.Drawing.Size(255, 22);
            this.GRT_tsmiGrByCustomer.Text = "แสดงเฉพาะลูกค้าที่เลือกในหน้าจอ ขาย";
            this.GRT_tsmiGrByCustomer.Click += new System.EventHandler(this.GRT_tsmiGrByCustomer_Click);
            // 
            // GRT_tsmiGrAllCustomer
            // 
            this.GRT_tsmiGrAllCustomer.Checked = true;
            this.GRT_tsmiGrAllCustomer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GRT_tsmiGrAllCustomer.Name = "GRT_tsmiGrAllCustomer";
            this.GRT_tsmiGrAllCustomer.Size = new System.Drawing.Size(255, 22);
            this.GRT_tsmiGrAllCustomer.Text = "แสดงใบรับคืนฯ ของลูกค้าทุกราย";
            this.GRT_tsmiGrAllCustomer.Click += new System.EventHandler(this.GRT_tsmiGrAllCustomer_Click);
            // 
            // GRT_btNewGr
            // 
            this.GRT_btNewGr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GRT_btNewGr.FlatAppearance.BorderSize = 0;
            this.GRT_btNewGr.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.GRT_btNewGr.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.GRT_btNewGr.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GRT_btNewGr.ForeColor = System.Drawing.Color.Navy;
            this.GRT_btNewGr.Image = ((System.Drawing.Image)(resources.GetObject("GRT_btNewGr.Image")));
            this.GRT_btNewGr.Location = new System.Drawing.Point(187, 59);
            this.GRT_btNewGr.Name = "GRT_btNewGr";
            this.GRT_btNewGr.Size = new System.Drawing.Size(29, 29);
            this.GRT_btNewGr.TabIndex = 3;
            this.GRT_btNewGr.TabStop = false;
            this.toolTip1.SetToolTip(this.GRT_btNewGr, "[F3] - เปิดใบรับสินค้าใหม่");
            this.GRT_btNewGr.UseVisualStyleBackColor = true;
            this.GRT_btNewGr.Click += new System.EventHandler(this.GRT_btNewGr_Click);
            // 
            // GRT_btRecordRow
            // 
            this.GRT_btRecordRow.AutoSize = true;
            this.GRT_btRecordRow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GRT_btRecordRow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GRT_btRecordRow.FlatAppearance.BorderSize = 0;
            this.GRT_btRecordRow.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.GRT_btRecordRow.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.GRT_btRecordRow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GRT_btRecordRow.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.GRT_btRecordRow.Image = ((System.Drawing.Image)(resources.GetObject("GRT_btRecordRow.Image")));
            this.GRT_btRecordRow.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.GRT_btRecordRow.Location = new System.Drawing.Point(696, 320);
            this.GRT_btRecordRow.Name = "GRT_btRecordRow";
            this.GRT_btRecordRow.Size = new System.Drawing.Size(58, 58);
            this.GRT_btRecordRow.TabIndex = 14;
            this.GRT_btRecordRow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.GRT_btRecordRow, "เพิ่มรายการสินค้าส่งคืน");
            this.GRT_btRecordRow.UseVisualStyleBackColor = true;
            this.GRT_btRecordRow.MouseLeave += new System.EventHandler(this.GRT_btRecordRow_MouseLeave);
            this.GRT_btRecordRow.Click += new System.EventHandler(this.GRT_btRecordRow_Click);
            this.GRT_btRecordRow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GRT_btRecordRow_MouseDown);
            this.GRT_btRecordRow.MouseHover += new System.EventHandler(this.GRT_btRecordRow_MouseHover);
            this.GRT_btRecordRow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.GRT_btRecordRow_MouseUp);
            // 
            // GRT_btReturn
            // 
            this.GRT_btReturn.BackColor = System.Drawing.Color.Transparent;
            this.GRT_btReturn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("GRT_btReturn.BackgroundImage")));
            this.GRT_btReturn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.GRT_btReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.GRT_btReturn.FlatAppearance.BorderSize = 0;
            this.GRT_btReturn.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.GRT_btReturn.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.GRT_btReturn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.GRT_btReturn.ForeColor = System.Drawing.Color.SaddleBrown;
            this.GRT_btReturn.Image = ((System.Drawing.Image)(resources.GetObject("GRT_btReturn.Image")));
            this.GRT_btReturn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.GRT_btReturn.Location = new System.Drawing.Point(36, 535);
            this.GRT_btReturn.Name = "GRT_btReturn";
            this.GRT_btReturn.Size = new System.Drawing.Size(158, 41);
            this.GRT_btReturn.TabIndex = 114;
            this.GRT_btReturn.Text = "บันทึกการรับคืน";
            this.GRT_btReturn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.GRT_btReturn, "[F9]");
            this.GRT_btReturn.UseVisualStyleBackColor = false;
            this.GRT_btReturn.Click += new System.EventHandler(this.GRT_btReturn_Click);
            // 
            // GRT_pbxMnu_InvoiceRef
            // 
            this.GRT_pbxMnu_InvoiceRef.ContextMenuStrip = GRT_cmsInvoiceFilter;
            this.GRT_pbxMnu_InvoiceRef.Image = global::BradeLix.Properties.Resources.ico_call_menu;
            this.GRT_pbxMnu_InvoiceRef.Location = new System.Drawing.Point(204, 205);
            this.GRT_pbxMnu_InvoiceRef.Name = "GRT_pbxMnu_InvoiceRef";
            this.GRT_pbxMnu_InvoiceRef.Size = new System.Drawing.Size(13, 14);
            this.GRT_pbxMnu_InvoiceRef.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.GRT_pbxMnu_InvoiceRef.TabIndex = 117;
            this.GRT_pbxMnu_InvoiceRef.TabStop = false;
            this.toolTip1.SetToolTip(this.GRT_pbxMnu_InvoiceRef, "คลิ๊กขวาเพื่อแสดงเมนู");
            // 
            // GRT_cmsInvoiceFilter
            // 
            this.GRT_cmsInvoiceFilter.AllowMerge = false;
            this.GRT_cmsInvoiceFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GRT_tsmiInvCurrentMonth,
            this.GRT_tsmiInvCurrentYear,
            this.GRT_tsmiInvLast2Years,
            this.GRT_tsmiInvLast3Years,
            this.GRT_tsmiInvShowAllTime});
            this.GRT_cmsInvoiceFilter.Name = "cmsInvoiceNoFilter";
            this.GRT_cmsInvoiceFilter.ShowCheckMargin = true;
            this.GRT_cmsInvoiceFilter.ShowImageMargin = false;
            this.GRT_cmsInvoiceFilter.Size = new System.Drawing.Size(218, 114);
            // 
            // GRT_tsmiInvCurrentMonth
            // 
            this.GRT_tsmiInvCurrentMonth.Checked = true;
            this.GRT_tsmiInvCurrentMonth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.GRT_tsmiInvCurrentMonth.Name = "GRT_tsmiInvCurrentMonth";
            this.GRT_tsmiInvCurrentMonth.Size = new System.Drawing.Size(217, 22);
            this.GRT_tsmiInvCurrentMonth.Text = "เฉพาะเดือนปัจจุบัน";
            this.GRT_tsmiInvCurrentMonth.Click += new System.EventHandler(this.GRT_tsmiInvCurrentMonth_Click);
            // 
            // GRT_tsmiInvCurrentYear
            // 
            this.GRT_tsmiInvCurrentYear.Name = "GRT_tsmiInvCurrentYear";
            this.GRT_tsmiInvCurrentYear.Size = new System.Drawing.Size(217, 22);
            this.GRT_tsmiInvCurrentYear.Text = "เฉพาะปีปัจจุบัน";
            this.GRT_tsmiInvCurrentYear.Click += new System.EventHandler(this.GRT_tsmiInvCurrentYear_Click);
            // 
            // GRT_tsmiInvLast2Years
            // 
            this.GRT_tsmiInvLast2Years.Name = "GRT_tsmiInvLast2Years";
            this.GRT_tsmiInvLast2Years.Size = new System.Drawing.Size(217, 22);
            this.GRT_tsmiInvLast2Years.Text = "ตั้งแต่ปี ";
            this.GRT_tsmiInvLast2Years.Click += new System.EventHandler(this.GRT_tsmiInvLast2Years_Click);
            // 
            // GRT_tsmiInvLast3Years
            // 
            this.GRT_tsmiInvLast3Years.Name = "GRT_tsmiInvLast3Years";
            this.GRT_tsmiInvLast3Years.Size = new System.Drawing.Size(217, 22);
            this.GRT_tsmiInvLast3Years.Text = "ตั้งแต่ปี ";
            this.GRT_tsmiInvLast3Years.Click += new System.EventHandler(this.GRT_tsmiInvLast3Years_Click);
            // 
            // GRT_tsmiInvShowAllTime
            // 
            this.GRT_tsmiInvShowAllTime.Name = "GRT_tsmiInvShowAllTime";
            this.GRT_tsmiInvShowAllTime.Size = new System.Drawing.Size(217, 22);
            this.GRT_tsmiInvShowAllTime.Text = "แสดงใบเสร็จฯ ของทุกช่วงเวลา";
            this.GRT_tsmiInvShowAllTime.Click += new System.EventHandler(this.GRT_tsmiInvShowAllTime_Click);
            // 
            // SAL_pbxIsProductSet
            // 
            this.SAL_pbxIsProductSet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SAL_pbxIsProductSet.Image = ((System.Drawing.Image)(resources.GetObject("SAL_pbxIsProductSet.Image")));
            this.SAL_pbxIsProductSet.Location = new System.Drawing.Point(137, 32);
            this.SAL_pbxIsProductSet.Name = "SAL_pbxIsProductSet";
            this.SAL_pbxIsProductSet.Size = new System.Drawing.Size(18, 18);
            this.SAL_pbxIsProductSet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SAL_pbxIsProductSet.TabIndex = 95;
            this.SAL_pbxIsProductSet.TabStop = false;
            this.toolTip1.SetToolTip(this.SAL_pbxIsProductSet, "จัดชุดสินค้า");
            this.SAL_pbxIsProductSet.Visible = false;
            this.SAL_pbxIsProductSet.Click += new System.EventHandler(this.SAL_pbxIsProductSet_Click);
            // 
            // CRC_cbxSuppress
            // 
            this.CRC_cbxSuppress.AutoSize = true;
            this.CRC_cbxSuppress.BackColor = System.Drawing.Color.Tomato;
            this.CRC_cbxSuppress.FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
            this.CRC_cbxSuppress.Location = new System.Drawing.Point(194, 495);
            this.CRC_cbxSuppress.Name = "CRC_cbxSuppress";
            this.CRC_cbxSuppress.Size = new System.Drawing.Size(15, 14);
            this.CRC_cbxSuppress.TabIndex = 16;
            this.toolTip1.SetToolTip(this.CRC_cbxSuppress, "สามารถ \'ระงับ\' หรือ \'ยกเลิกการระงับ\' ได้\r\nอย่างง่ายดายและพร้อม ๆ กันหลาย ๆ รายการ\r\nด้" +
        "วยการเลือกรายการยาด้านซ้ายมือ\r\nแล้วกดปุ่ม Space Bar บนคีย์บอร์ด");
            this.CRC_cbxSuppress.UseVisualStyleBackColor = false;
            // 
            // CRC_btNewOwner
            // 
            this.CRC_btNewOwner.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CRC_btNewOwner.FlatAppearance.BorderSize = 0;
            this.CRC_btNewOwner.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.CRC_btNewOwner.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.CRC_btNewOwner.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CRC_btNewOwner.Image = ((System.Drawing.Image)(resources.GetObject("CRC_btNewOwner.Image")));
            this.CRC_btNewOwner.Location = new System.Drawing.Point(300, 311);
            this.CRC_btNewOwner.Name = "CRC_btNewOwner";
            this.CRC_btNewOwner.Size = new System.Drawing.Size(29, 29);
            this.CRC_btNewOwner.TabIndex = 4;
            this.CRC_btNewOwner.TabStop = false;
            this.toolTip1.SetToolTip(this.CRC_btNewOwner, "เพิ่มสถาบันการเงิน");
            this.CRC_btNewOwner.UseVisualStyleBackColor = true;
            this.CRC_btNewOwner.MouseLeave += new System.EventHandler(this.CRC_btNewOwner_MouseLeave);
            this.CRC_btNewOwner.Click += new System.EventHandler(this.CRC_btNewOwner_Click);
            this.CRC_btNewOwner.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CRC_btNewOwner_MouseDown);
            this.CRC_btNewOwner.MouseHover += new System.EventHandler(this.CRC_btNewOwner_MouseHover);
            this.CRC_btNewOwner.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CRC_btNewOwner_MouseUp);
            // 
            // CRC_btNewType
            // 
            this.CRC_btNewType.Cursor = System.Windows.Forms.Cursors.Hand;
        }
    }
}
