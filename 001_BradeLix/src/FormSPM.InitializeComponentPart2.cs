/*
 * Sets layout, fonts, Thai captions and event handlers on the form's vendor and purchase-order
 * controls, which must already be instantiated.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;

using NpgsqlTypes;

using CrystalDecisions.Shared;

namespace BradeLix
{
    #region Class - UI_Screen (Without VS Designer)
    public partial class FormSPM : UI_Screen
    {
        /// <summary>
        /// Button and picture-box images are looked up by resource keys such as "VND_btNew.Image".
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSPM));
            label35.Size = new System.Drawing.Size(64, 16);
            label35.TabIndex = 2;
            label35.Text = "ชื่อผู้ติดต่อ";
            label36.AutoSize = true;
            label36.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label36.ForeColor = System.Drawing.Color.SlateGray;
            label36.Location = new System.Drawing.Point(287, 71);
            label36.Name = "label36";
            label36.Size = new System.Drawing.Size(54, 16);
            label36.TabIndex = 4;
            label36.Text = "นามสกุล";
            label37.AutoSize = true;
            label37.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label37.ForeColor = System.Drawing.Color.SlateGray;
            label37.Location = new System.Drawing.Point(17, 104);
            label37.Name = "label37";
            label37.Size = new System.Drawing.Size(44, 16);
            label37.TabIndex = 6;
            label37.Text = "ชื่อเล่น";
            label38.AutoSize = true;
            label38.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label38.ForeColor = System.Drawing.Color.SlateGray;
            label38.Location = new System.Drawing.Point(287, 104);
            label38.Name = "label38";
            label38.Size = new System.Drawing.Size(52, 16);
            label38.TabIndex = 8;
            label38.Text = "ตำแหน่ง";
            // 
            // VND_tbxCompanyName
            // 
            VND_tbxCompanyName.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            VND_tbxCompanyName.ForeColor = System.Drawing.Color.DarkBlue;
            VND_tbxCompanyName.Location = new System.Drawing.Point(146, 30);
            VND_tbxCompanyName.MaxLength = 50;
            VND_tbxCompanyName.Name = "VND_tbxCompanyName";
            VND_tbxCompanyName.Size = new System.Drawing.Size(422, 25);
            VND_tbxCompanyName.TabIndex = 1;
            VND_tbxCompanyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VND_tbxCompanyName_KeyDown);
            // 
            // VND_tbxFirstName
            // 
            VND_tbxFirstName.ForeColor = System.Drawing.Color.Blue;
            VND_tbxFirstName.Location = new System.Drawing.Point(96, 68);
            VND_tbxFirstName.MaxLength = 50;
            VND_tbxFirstName.Name = "VND_tbxFirstName";
            VND_tbxFirstName.Size = new System.Drawing.Size(172, 23);
            VND_tbxFirstName.TabIndex = 3;
            VND_tbxFirstName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VND_tbxFirstName_KeyDown);
            // 
            // VND_tbxLastName
            // 
            VND_tbxLastName.ForeColor = System.Drawing.Color.Blue;
            VND_tbxLastName.Location = new System.Drawing.Point(345, 68);
            VND_tbxLastName.MaxLength = 50;
            VND_tbxLastName.Name = "VND_tbxLastName";
            VND_tbxLastName.Size = new System.Drawing.Size(223, 23);
            VND_tbxLastName.TabIndex = 5;
            VND_tbxLastName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VND_tbxLastName_KeyDown);
            // 
            // VND_tbxMobileNumber
            // 
            VND_tbxMobileNumber.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            VND_tbxMobileNumber.ForeColor = System.Drawing.Color.Blue;
            VND_tbxMobileNumber.Location = new System.Drawing.Point(146, 133);
            VND_tbxMobileNumber.MaxLength = 50;
            VND_tbxMobileNumber.Name = "VND_tbxMobileNumber";
            VND_tbxMobileNumber.Size = new System.Drawing.Size(168, 23);
            VND_tbxMobileNumber.TabIndex = 11;
            VND_tbxMobileNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VND_tbxMobileNumber_KeyDown);
            // 
            // VND_tbxNickName
            // 
            VND_tbxNickName.ForeColor = System.Drawing.Color.Blue;
            VND_tbxNickName.Location = new System.Drawing.Point(96, 101);
            VND_tbxNickName.MaxLength = 30;
            VND_tbxNickName.Name = "VND_tbxNickName";
            VND_tbxNickName.Size = new System.Drawing.Size(172, 23);
            VND_tbxNickName.TabIndex = 7;
            VND_tbxNickName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VND_tbxNickName_KeyDown);
            // 
            // VND_tbxContactTitle
            // 
            VND_tbxContactTitle.ForeColor = System.Drawing.Color.Blue;
            VND_tbxContactTitle.Location = new System.Drawing.Point(345, 101);
            VND_tbxContactTitle.MaxLength = 50;
            VND_tbxContactTitle.Name = "VND_tbxContactTitle";
            VND_tbxContactTitle.Size = new System.Drawing.Size(223, 23);
            VND_tbxContactTitle.TabIndex = 9;
            VND_tbxContactTitle.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VND_tbxContactTitle_KeyDown);
            // 
            // label39
            // 
            label39.AutoSize = true;
            label39.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label39.ForeColor = System.Drawing.Color.SlateGray;
            label39.Location = new System.Drawing.Point(17, 136);
            label39.Name = "label39";
            label39.Size = new System.Drawing.Size(100, 16);
            label39.TabIndex = 10;
            label39.Text = "โทรศัพท์เคลื่อนที่";
            // 
            // VND_cbxSuppress
            // 
            VND_cbxSuppress.AutoSize = true;
            VND_cbxSuppress.BackColor = System.Drawing.Color.Tomato;
            VND_cbxSuppress.FlatAppearance.CheckedBackColor = System.Drawing.Color.Red;
            VND_cbxSuppress.Location = new System.Drawing.Point(799, 498);
            VND_cbxSuppress.Name = "VND_cbxSuppress";
            VND_cbxSuppress.Size = new System.Drawing.Size(15, 14);
            VND_cbxSuppress.TabIndex = 14;
            VND_cbxSuppress.UseVisualStyleBackColor = false;
            VND_cbxSuppress.CheckedChanged += new System.EventHandler(this.VND_cbxSuppress_CheckedChanged);
            // 
            // VND_lbIsSuppress
            // 
            VND_lbIsSuppress.AutoSize = true;
            VND_lbIsSuppress.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            VND_lbIsSuppress.ForeColor = System.Drawing.Color.Brown;
            VND_lbIsSuppress.Location = new System.Drawing.Point(712, 496);
            VND_lbIsSuppress.Name = "VND_lbIsSuppress";
            VND_lbIsSuppress.Size = new System.Drawing.Size(76, 16);
            VND_lbIsSuppress.TabIndex = 13;
            VND_lbIsSuppress.Text = "ระงับการใช้";
            // 
            // VND_btNew
            // 
            VND_btNew.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            VND_btNew.Cursor = System.Windows.Forms.Cursors.Hand;
            VND_btNew.FlatAppearance.BorderSize = 0;
            VND_btNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            VND_btNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            VND_btNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            VND_btNew.Image = ((System.Drawing.Image)(resources.GetObject("VND_btNew.Image")));
            VND_btNew.Location = new System.Drawing.Point(713, 60);
            VND_btNew.Name = "VND_btNew";
            VND_btNew.Size = new System.Drawing.Size(32, 32);
            VND_btNew.TabIndex = 7;
            VND_btNew.TabStop = false;
            toolTip1.SetToolTip(this.VND_btNew, "[F3] - สร้างผู้ขายใหม่");
            VND_btNew.UseVisualStyleBackColor = true;
            VND_btNew.MouseLeave += new System.EventHandler(this.VND_btNew_MouseLeave);
            VND_btNew.Click += new System.EventHandler(this.VND_btNew_Click);
            VND_btNew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VND_btNew_MouseDown);
            VND_btNew.MouseHover += new System.EventHandler(this.VND_btNew_MouseHover);
            VND_btNew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VND_btNew_MouseUp);
            // 
            // VND_tbxPaymantTermsDays
            // 
            VND_tbxPaymantTermsDays.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            VND_tbxPaymantTermsDays.ForeColor = System.Drawing.Color.Blue;
            VND_tbxPaymantTermsDays.Location = new System.Drawing.Point(545, 494);
            VND_tbxPaymantTermsDays.MaxLength = 3;
            VND_tbxPaymantTermsDays.Name = "VND_tbxPaymantTermsDays";
            VND_tbxPaymantTermsDays.Size = new System.Drawing.Size(84, 22);
            VND_tbxPaymantTermsDays.TabIndex = 11;
            VND_tbxPaymantTermsDays.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VND_tbxPaymantTermsDays_KeyDown);
            // 
            // VND_tbxVendorId
            // 
            VND_tbxVendorId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            VND_tbxVendorId.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            VND_tbxVendorId.ForeColor = System.Drawing.Color.Blue;
            VND_tbxVendorId.Location = new System.Drawing.Point(545, 65);
            VND_tbxVendorId.MaxLength = 20;
            VND_tbxVendorId.Name = "VND_tbxVendorId";
            VND_tbxVendorId.Size = new System.Drawing.Size(165, 26);
            VND_tbxVendorId.TabIndex = 6;
            VND_tbxVendorId.TextChanged += new System.EventHandler(this.VND_tbxVendorId_TextChanged);
            VND_tbxVendorId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VND_tbxVendorId_KeyDown);
            // 
            // label40
            // 
            label40.AutoSize = true;
            label40.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label40.ForeColor = System.Drawing.Color.SlateGray;
            label40.Location = new System.Drawing.Point(656, 496);
            label40.Name = "label40";
            label40.Size = new System.Drawing.Size(22, 16);
            label40.TabIndex = 12;
            label40.Text = "วัน";
            // 
            // label33
            // 
            label33.AutoSize = true;
            label33.Font = new System.Drawing.Font("Cordia New", 14.25F, System.Drawing.FontStyle.Bold);
            label33.ForeColor = System.Drawing.Color.SaddleBrown;
            label33.Location = new System.Drawing.Point(413, 65);
            label33.Name = "label33";
            label33.Size = new System.Drawing.Size(65, 24);
            label33.TabIndex = 4;
            label33.Text = "รหัสผู้ขาย";
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label21.ForeColor = System.Drawing.Color.SlateGray;
            label21.Location = new System.Drawing.Point(416, 496);
            label21.Name = "label21";
            label21.Size = new System.Drawing.Size(102, 16);
            label21.TabIndex = 10;
            label21.Text = "ระยะเวลาชำระเงิน";
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(this.tabPageVND);
            tabControl1.Controls.Add(this.tabPageIRC);
            tabControl1.Controls.Add(this.tabPageORD);
            tabControl1.Controls.Add(this.tabPageRCP);
            tabControl1.Controls.Add(this.tabPagePAY);
            tabControl1.Controls.Add(this.tabPageRJC);
            tabControl1.Location = new System.Drawing.Point(2, 84);
            tabControl1.Margin = new System.Windows.Forms.Padding(0);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(1013, 647);
            tabControl1.TabIndex = 5;
            tabControl1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tabControl1_KeyUp);
            tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageIRC
            // 
            tabPageIRC.BackColor = System.Drawing.Color.AliceBlue;
            tabPageIRC.Location = new System.Drawing.Point(4, 25);
            tabPageIRC.Name = "tabPageIRC";
            tabPageIRC.Size = new System.Drawing.Size(1005, 618);
            tabPageIRC.TabIndex = 5;
            tabPageIRC.Text = "รับเข้า/ส่งคืน รายตัว";
            // 
            // tabPageORD
            // 
            tabPageORD.BackColor = System.Drawing.Color.AliceBlue;
            tabPageORD.Controls.Add(this.ORD_splc1);
            tabPageORD.Controls.Add(this.ORD_dgvOrderItems);
            tabPageORD.Location = new System.Drawing.Point(4, 25);
            tabPageORD.Margin = new System.Windows.Forms.Padding(0);
            tabPageORD.Name = "tabPageORD";
            tabPageORD.Size = new System.Drawing.Size(1005, 618);
            tabPageORD.TabIndex = 1;
            tabPageORD.Text = "ระบบจัดซื้อ : เปิดใบสั่งซื้อ";
            tabPageORD.Enter += new System.EventHandler(this.tabPageORD_Enter);
            // 
            // ORD_splc1
            // 
            ORD_splc1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            ORD_splc1.Dock = System.Windows.Forms.DockStyle.Top;
            ORD_splc1.IsSplitterFixed = true;
            ORD_splc1.Location = new System.Drawing.Point(0, 0);
            ORD_splc1.Name = "ORD_splc1";
            // 
            // ORD_splc1.Panel1
            // 
            ORD_splc1.Panel1.Controls.Add(this.label71);
            ORD_splc1.Panel1.Controls.Add(this.ORD_lbShortcutF9);
            ORD_splc1.Panel1.Controls.Add(this.groupBox2);
            ORD_splc1.Panel1.Controls.Add(this.ORD_gbxOrderType);
            ORD_splc1.Panel1.Controls.Add(this.ORD_lbTipVendorName);
            ORD_splc1.Panel1.Controls.Add(this.label79);
            ORD_splc1.Panel1.Controls.Add(this.ORD_lbOrderTitle);
            ORD_splc1.Panel1.Controls.Add(this.ORD_lbDocNo);
            ORD_splc1.Panel1.Controls.Add(this.ORD_dtpOrderDate);
            ORD_splc1.Panel1.Controls.Add(this.label1);
            ORD_splc1.Panel1.Controls.Add(this.ORD_pbxMnu_PO);
            ORD_splc1.Panel1.Controls.Add(this.ORD_lbOrderDate);
            ORD_splc1.Panel1.Controls.Add(this.ORD_atcVendorName);
            ORD_splc1.Panel1.Controls.Add(this.ORD_dtpDueDate);
            ORD_splc1.Panel1.Controls.Add(this.label9);
            ORD_splc1.Panel1.Controls.Add(this.ORD_btSaveNewOrder);
            ORD_splc1.Panel1.Controls.Add(this.ORD_mccVendorId);
            ORD_splc1.Panel1.Controls.Add(this.ORD_btNewPO);
            ORD_splc1.Panel1.Controls.Add(this.ORD_btPoDelete);
            ORD_splc1.Panel1.Controls.Add(this.ORD_btPrint);
            ORD_splc1.Panel1.Controls.Add(this.ORD_dtpPayDueDate);
            ORD_splc1.Panel1.Controls.Add(this.ORD_mccPONo);
            ORD_splc1.Panel1.Controls.Add(this.label45);
            ORD_splc1.Panel1.ForeColor = System.Drawing.Color.DimGray;
            // 
            // ORD_splc1.Panel2
            // 
            ORD_splc1.Panel2.Controls.Add(this.label64);
            ORD_splc1.Panel2.Controls.Add(this.label63);
            ORD_splc1.Panel2.Controls.Add(this.ORD_cboRowUnit);
            ORD_splc1.Panel2.Controls.Add(this.ORD_pbxShowUnitConversion);
            ORD_splc1.Panel2.Controls.Add(this.label10);
            ORD_splc1.Panel2.Controls.Add(this.pictureBox6);
            ORD_splc1.Panel2.Controls.Add(this.pictureBox5);
            ORD_splc1.Panel2.Controls.Add(this.pictureBox4);
            ORD_splc1.Panel2.Controls.Add(this.ORD_tbxLastUnitPriceCurrentVendor);
            ORD_splc1.Panel2.Controls.Add(this.ORD_pbxRowDiscountIcon);
            ORD_splc1.Panel2.Controls.Add(this.ORD_cboRowPremiumUnit);
            ORD_splc1.Panel2.Controls.Add(this.ORD_tbxRowPremiumQty);
            ORD_splc1.Panel2.Controls.Add(this.ORD_lbPremiumQty);
            ORD_splc1.Panel2.Controls.Add(this.label44);
            ORD_splc1.Panel2.Controls.Add(this.label43);
            ORD_splc1.Panel2.Controls.Add(this.label41);
            ORD_splc1.Panel2.Controls.Add(this.ORD_lbLastVendor);
            ORD_splc1.Panel2.Controls.Add(this.label20);
            ORD_splc1.Panel2.Controls.Add(this.ORD_tbxRowNetAmountExcVat);
            ORD_splc1.Panel2.Controls.Add(this.ORD_lbCurrentVendor);
            ORD_splc1.Panel2.Controls.Add(this.ORD_tbxLastUnitPriceLastVendor);
            ORD_splc1.Panel2.Controls.Add(this.label13);
            ORD_splc1.Panel2.Controls.Add(this.label18);
            ORD_splc1.Panel2.Controls.Add(this.ORD_tbxRowDiscountAmount);
            ORD_splc1.Panel2.Controls.Add(this.label19);
            ORD_splc1.Panel2.Controls.Add(this.ORD_tbxRowDiscountRate);
            ORD_splc1.Panel2.Controls.Add(this.panel2);
            ORD_splc1.Panel2.Controls.Add(this.ORD_cacUniversalSearch);
            ORD_splc1.Panel2.Controls.Add(this.ORD_lbUniversalSearch);
            ORD_splc1.Panel2.Controls.Add(this.ORD_panelItemInfo);
            ORD_splc1.Panel2.Controls.Add(this.label7);
            ORD_splc1.Panel2.Controls.Add(this.ORD_lb04);
            ORD_splc1.Panel2.Controls.Add(this.ORD_lb03);
            ORD_splc1.Panel2.Controls.Add(this.ORD_tbxRowVatAmount);
            ORD_splc1.Panel2.Controls.Add(this.ORD_lbNetAmountIncVat);
            ORD_splc1.Panel2.Controls.Add(this.ORD_tbxRowNetAmountIncVat);
            ORD_splc1.Panel2.Controls.Add(this.ORD_lbVat);
            ORD_splc1.Panel2.Controls.Add(this.ORD_lb02);
            ORD_splc1.Panel2.Controls.Add(this.label3);
            ORD_splc1.Panel2.Controls.Add(this.label2);
            ORD_splc1.Panel2.Controls.Add(this.label80);
            ORD_splc1.Panel2.Controls.Add(this.ORD_tbxOnhand);
            ORD_splc1.Panel2.Controls.Add(this.ORD_lbLastUnitPrice);
            ORD_splc1.Panel2.Controls.Add(this.ORD_btPurchasingHistory);
            ORD_splc1.Panel2.Controls.Add(this.ORD_tbxRowVatRate);
            ORD_splc1.Panel2.Controls.Add(this.ORD_lbDetailTitle);
            ORD_splc1.Panel2.Controls.Add(this.ORD_btSaveDetail);
            ORD_splc1.Panel2.Controls.Add(this.panel4);
            ORD_splc1.Panel2.Controls.Add(this.ORD_lb01);
            ORD_splc1.Panel2.Controls.Add(this.label42);
            ORD_splc1.Panel2.Controls.Add(this.ORD_lbAmount);
            ORD_splc1.Panel2.Controls.Add(this.label5);
            ORD_splc1.Panel2.Controls.Add(this.label6);
            ORD_splc1.Panel2.Controls.Add(this.ORD_btDetailChangeMode);
            ORD_splc1.Panel2.Controls.Add(this.ORD_tbxRowAmount);
            ORD_splc1.Panel2.Controls.Add(this.ORD_tbxRowUnitPrice);
            ORD_splc1.Panel2.Controls.Add(this.ORD_tbxRowQty);
            ORD_splc1.Panel2.Controls.Add(this.panel8);
            ORD_splc1.Panel2.ForeColor = System.Drawing.Color.SlateGray;
            ORD_splc1.Size = new System.Drawing.Size(1005, 410);
            ORD_splc1.SplitterDistance = 358;
            ORD_splc1.TabIndex = 0;
            ORD_splc1.Click += new System.EventHandler(this.ORD_splc1_Click);
            // 
            // label71
            // 
            label71.AutoSize = true;
            label71.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label71.ForeColor = System.Drawing.Color.DarkGray;
            label71.Location = new System.Drawing.Point(313, 340);
            label71.Name = "label71";
            label71.Size = new System.Drawing.Size(29, 15);
            label71.TabIndex = 133;
            label71.Text = "[F10]";
            // 
            // ORD_lbShortcutF9
            // 
            ORD_lbShortcutF9.AutoSize = true;
            ORD_lbShortcutF9.BackColor = System.Drawing.Color.Transparent;
            ORD_lbShortcutF9.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ORD_lbShortcutF9.ForeColor = System.Drawing.Color.DarkGray;
            ORD_lbShortcutF9.Location = new System.Drawing.Point(138, 340);
            ORD_lbShortcutF9.Name = "ORD_lbShortcutF9";
            ORD_lbShortcutF9.Size = new System.Drawing.Size(24, 15);
            ORD_lbShortcutF9.TabIndex = 132;
            ORD_lbShortcutF9.Text = "[F9]";
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(this.ORD_radOrderStatus3);
            groupBox2.Controls.Add(this.ORD_radOrderStatus1);
            groupBox2.Controls.Add(this.ORD_radOrderStatus2);
            groupBox2.ForeColor = System.Drawing.Color.DimGray;
            groupBox2.Location = new System.Drawing.Point(198, 246);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(144, 86);
            groupBox2.TabIndex = 16;
            groupBox2.TabStop = false;
            groupBox2.Text = "เปลี่ยนสถานะใบสั่งซื้อ";
            // 
            // ORD_radOrderStatus3
            // 
            ORD_radOrderStatus3.AutoSize = true;
            ORD_radOrderStatus3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            ORD_radOrderStatus3.ForeColor = System.Drawing.Color.Red;
            ORD_radOrderStatus3.Location = new System.Drawing.Point(18, 61);
            ORD_radOrderStatus3.Name = "ORD_radOrderStatus3";
            ORD_radOrderStatus3.Size = new System.Drawing.Size(107, 20);
            ORD_radOrderStatus3.TabIndex = 2;
            ORD_radOrderStatus3.Text = "ยกเลิกใบสั่งซื้อ";
            ORD_radOrderStatus3.UseVisualStyleBackColor = true;
            ORD_radOrderStatus3.CheckedChanged += new System.EventHandler(this.ORD_radOrderStatus3_CheckedChanged);
            // 
            // ORD_radOrderStatus1
            // 
            ORD_radOrderStatus1.AutoSize = true;
            ORD_radOrderStatus1.Checked = true;
            ORD_radOrderStatus1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            ORD_radOrderStatus1.ForeColor = System.Drawing.Color.Green;
            ORD_radOrderStatus1.Location = new System.Drawing.Point(18, 21);
            ORD_radOrderStatus1.Name = "ORD_radOrderStatus1";
            ORD_radOrderStatus1.Size = new System.Drawing.Size(98, 20);
            ORD_radOrderStatus1.TabIndex = 0;
            ORD_radOrderStatus1.TabStop = true;
            ORD_radOrderStatus1.Text = "คงใบสั่งซื้อไว้";
            ORD_radOrderStatus1.UseVisualStyleBackColor = true;
            ORD_radOrderStatus1.CheckedChanged += new System.EventHandler(this.ORD_radOrderStatus1_CheckedChanged);
            // 
            // ORD_radOrderStatus2
            // 
            ORD_radOrderStatus2.AutoSize = true;
            ORD_radOrderStatus2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            ORD_radOrderStatus2.ForeColor = System.Drawing.Color.Red;
            ORD_radOrderStatus2.Location = new System.Drawing.Point(18, 41);
            ORD_radOrderStatus2.Name = "ORD_radOrderStatus2";
            ORD_radOrderStatus2.Size = new System.Drawing.Size(87, 20);
            ORD_radOrderStatus2.TabIndex = 1;
            ORD_radOrderStatus2.Text = "ปิดใบสั่งซื้อ";
            ORD_radOrderStatus2.UseVisualStyleBackColor = true;
            ORD_radOrderStatus2.CheckedChanged += new System.EventHandler(this.ORD_radOrderStatus2_CheckedChanged);
            // 
            // ORD_gbxOrderType
            // 
            ORD_gbxOrderType.Controls.Add(this.ORD_radConsignOrder);
            ORD_gbxOrderType.Controls.Add(this.ORD_radPurchaseOrder);
            ORD_gbxOrderType.Controls.Add(this.ORD_pbxOrderTypeInfo);
            ORD_gbxOrderType.ForeColor = System.Drawing.Color.DimGray;
            ORD_gbxOrderType.Location = new System.Drawing.Point(198, 163);
            ORD_gbxOrderType.Name = "ORD_gbxOrderType";
            ORD_gbxOrderType.Size = new System.Drawing.Size(144, 70);
            ORD_gbxOrderType.TabIndex = 15;
            ORD_gbxOrderType.TabStop = false;
            ORD_gbxOrderType.Text = "ประเภทคำสั่ง";
            // 
            // ORD_radConsignOrder
            // 
            ORD_radConsignOrder.AutoSize = true;
            ORD_radConsignOrder.BackColor = System.Drawing.Color.Transparent;
            ORD_radConsignOrder.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            ORD_radConsignOrder.ForeColor = System.Drawing.Color.MediumBlue;
            ORD_radConsignOrder.Location = new System.Drawing.Point(18, 44);
            ORD_radConsignOrder.Name = "ORD_radConsignOrder";
            ORD_radConsignOrder.Size = new System.Drawing.Size(114, 20);
            ORD_radConsignOrder.TabIndex = 1;
            ORD_radConsignOrder.Text = "สั่งสินค้าฝากขาย";
            ORD_radConsignOrder.UseVisualStyleBackColor = false;
            ORD_radConsignOrder.CheckedChanged += new System.EventHandler(this.ORD_radConsignOrder_CheckedChanged);
            // 
            // ORD_radPurchaseOrder
            // 
            ORD_radPurchaseOrder.AutoSize = true;
            ORD_radPurchaseOrder.BackColor = System.Drawing.Color.Transparent;
            ORD_radPurchaseOrder.Checked = true;
            ORD_radPurchaseOrder.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            ORD_radPurchaseOrder.ForeColor = System.Drawing.Color.MediumBlue;
            ORD_radPurchaseOrder.Location = new System.Drawing.Point(18, 24);
            ORD_radPurchaseOrder.Name = "ORD_radPurchaseOrder";
            ORD_radPurchaseOrder.Size = new System.Drawing.Size(59, 20);
            ORD_radPurchaseOrder.TabIndex = 0;
            ORD_radPurchaseOrder.TabStop = true;
            ORD_radPurchaseOrder.Text = "สั่งซื้อ";
            ORD_radPurchaseOrder.UseVisualStyleBackColor = false;
            ORD_radPurchaseOrder.CheckedChanged += new System.EventHandler(this.ORD_radPurchaseOrder_CheckedChanged);
            // 
            // ORD_pbxOrderTypeInfo
            // 
            ORD_pbxOrderTypeInfo.Image = ((System.Drawing.Image)(resources.GetObject("ORD_pbxOrderTypeInfo.Image")));
            ORD_pbxOrderTypeInfo.Location = new System.Drawing.Point(109, 11);
            ORD_pbxOrderTypeInfo.Name = "ORD_pbxOrderTypeInfo";
            ORD_pbxOrderTypeInfo.Size = new System.Drawing.Size(31, 18);
            ORD_pbxOrderTypeInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            ORD_pbxOrderTypeInfo.TabIndex = 65;
            ORD_pbxOrderTypeInfo.TabStop = false;
            toolTip1.SetToolTip(this.ORD_pbxOrderTypeInfo, "ใบสั่งซื้อนี้มีการรับสินค้าเข้าหรือถูกปิดหรือยกเลิกไปแล้ว\r\nจึงไม่สามารถเปลี่ยนแปลงประเภทของใบสั่งได้\r\n(หากต้องการเปลี่ยน จะต้องทำรายการคืนสินค้าทุกรายการ\r\nในใบสั่งซื้อนี้ก่อน)");
            ORD_pbxOrderTypeInfo.Visible = false;
            // 
            // ORD_lbTipVendorName
            // 
            ORD_lbTipVendorName.AutoSize = true;
            ORD_lbTipVendorName.BackColor = System.Drawing.Color.Gold;
            ORD_lbTipVendorName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ORD_lbTipVendorName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            ORD_lbTipVendorName.ForeColor = System.Drawing.Color.DimGray;
            ORD_lbTipVendorName.Location = new System.Drawing.Point(30, 136);
            ORD_lbTipVendorName.Name = "ORD_lbTipVendorName";
            ORD_lbTipVendorName.Size = new System.Drawing.Size(314, 16);
            ORD_lbTipVendorName.TabIndex = 8;
            ORD_lbTipVendorName.Text = "(ป้อนบางส่วนของ ชื่อบริษัท/ชื่อ/นามสกุล/ชื่อเล่น ของผู้ติดต่อ)";
            ORD_lbTipVendorName.Visible = false;
            // 
            // label79
            // 
            label79.AutoSize = true;
            label79.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label79.ForeColor = System.Drawing.Color.Green;
            label79.Location = new System.Drawing.Point(13, 116);
            label79.Name = "label79";
            label79.Size = new System.Drawing.Size(24, 16);
            label79.TabIndex = 6;
            label79.Text = "ชื่อ";
            // 
            // ORD_lbOrderTitle
            // 
            ORD_lbOrderTitle.BackColor = System.Drawing.Color.Transparent;
            ORD_lbOrderTitle.Dock = System.Windows.Forms.DockStyle.Top;
            ORD_lbOrderTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            ORD_lbOrderTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            ORD_lbOrderTitle.ForeColor = System.Drawing.Color.White;
            ORD_lbOrderTitle.Image = ((System.Drawing.Image)(resources.GetObject("ORD_lbOrderTitle.Image")));
            ORD_lbOrderTitle.Location = new System.Drawing.Point(0, 0);
            ORD_lbOrderTitle.Name = "ORD_lbOrderTitle";
            ORD_lbOrderTitle.Size = new System.Drawing.Size(354, 17);
            ORD_lbOrderTitle.TabIndex = 0;
            ORD_lbOrderTitle.Text = "ใบสั่งซื้อ";
            ORD_lbOrderTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ORD_lbDocNo
            // 
            ORD_lbDocNo.AutoSize = true;
            ORD_lbDocNo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            ORD_lbDocNo.ForeColor = System.Drawing.Color.SlateGray;
            ORD_lbDocNo.Location = new System.Drawing.Point(12, 44);
            ORD_lbDocNo.Name = "ORD_lbDocNo";
            ORD_lbDocNo.Size = new System.Drawing.Size(92, 16);
            ORD_lbDocNo.TabIndex = 1;
            ORD_lbDocNo.Text = "เลฃที่ใบสั่งซื้อ :";
            // 
            // ORD_dtpOrderDate
            // 
            ORD_dtpOrderDate.Location = new System.Drawing.Point(15, 182);
            ORD_dtpOrderDate.Name = "ORD_dtpOrderDate";
            ORD_dtpOrderDate.Size = new System.Drawing.Size(165, 23);
            ORD_dtpOrderDate.TabIndex = 10;
            ORD_dtpOrderDate.ValueChanged += new System.EventHandler(this.ORD_dtpOrderDate_ValueChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.ForeColor = System.Drawing.Color.SlateGray;
            label1.Location = new System.Drawing.Point(11, 226);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(90, 16);
            label1.TabIndex = 11;
            label1.Text = "กำหนดรับสินค้า";
            // 
            // ORD_pbxMnu_PO
            // 
            ORD_pbxMnu_PO.ContextMenuStrip = ORD_cmsPOFilter;
            ORD_pbxMnu_PO.Image = ((System.Drawing.Image)(resources.GetObject("ORD_pbxMnu_PO.Image")));
            ORD_pbxMnu_PO.Location = new System.Drawing.Point(122, 47);
            ORD_pbxMnu_PO.Name = "ORD_pbxMnu_PO";
            ORD_pbxMnu_PO.Size = new System.Drawing.Size(13, 14);
            ORD_pbxMnu_PO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            ORD_pbxMnu_PO.TabIndex = 94;
            ORD_pbxMnu_PO.TabStop = false;
            toolTip1.SetToolTip(this.ORD_pbxMnu_PO, "คลิ๊กขวาเพื่อแสดงเมนู");
            // 
            // ORD_cmsPOFilter
            // 
            ORD_cmsPOFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                                                                                         ORD_tsmiCurrentMonth,
                                                                                         ORD_tsmiCurrentYear,
                                                                                         ORD_tsmiLast2Years,
                                                                                         ORD_tsmiLast3Years,
                                                                                         ORD_tsmiShowAllTime,
                                                                                         toolStripSeparator2,
                                                                                         ORD_tsmiHideInactive});
            ORD_cmsPOFilter.Name = "cmsInvoiceNoFilter";
            ORD_cmsPOFilter.ShowCheckMargin = true;
            ORD_cmsPOFilter.ShowImageMargin = false;
            ORD_cmsPOFilter.Size = new System.Drawing.Size(219, 142);
            // 
            // ORD_tsmiCurrentMonth
            // 
            ORD_tsmiCurrentMonth.Name = "ORD_tsmiCurrentMonth";
            ORD_tsmiCurrentMonth.Size = new System.Drawing.Size(218, 22);
            ORD_tsmiCurrentMonth.Text = "เฉพาะเดือนปัจจุบัน";
            ORD_tsmiCurrentMonth.Click += new System.EventHandler(this.ORD_tsmiCurrentMonth_Click);
            // 
            // ORD_tsmiCurrentYear
            // 
            ORD_tsmiCurrentYear.Name = "ORD_tsmiCurrentYear";
            ORD_tsmiCurrentYear.Size = new System.Drawing.Size(218, 22);
            ORD_tsmiCurrentYear.Text = "เฉพาะปีปัจจุบัน";
            ORD_tsmiCurrentYear.Click += new System.EventHandler(this.ORD_tsmiCurrentYear_Click);
            // 
            // ORD_tsmiLast2Years
            // 
            ORD_tsmiLast2Years.Name = "ORD_tsmiLast2Years";
            ORD_tsmiLast2Years.Size = new System.Drawing.Size(218, 22);
            ORD_tsmiLast2Years.Text = "ตั้งแต่ปี ";
            ORD_tsmiLast2Years.Click += new System.EventHandler(this.ORD_tsmiLast2Years_Click);
            // 
            // ORD_tsmiLast3Years
            // 
            ORD_tsmiLast3Years.Name = "ORD_tsmiLast3Years";
            ORD_tsmiLast3Years.Size = new System.Drawing.Size(218, 22);
            ORD_tsmiLast3Years.Text = "ตั้งแต่ปี ";
            ORD_tsmiLast3Years.Click += new System.EventHandler(this.ORD_tsmiLast3Years_Click);
            // 
            // ORD_tsmiShowAllTime
            // 
            ORD_tsmiShowAllTime.Name = "ORD_tsmiShowAllTime";
            ORD_tsmiShowAllTime.Size = new System.Drawing.Size(218, 22);
            ORD_tsmiShowAllTime.Text = "แสดงใบสั่งซื้อของทุกช่วงเวลา";
            ORD_tsmiShowAllTime.Click += new System.EventHandler(this.ORD_tsmiShowAllTime_Click);
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(215, 6);
            // 
            // ORD_tsmiHideInactive
            // 
            ORD_tsmiHideInactive.Checked = true;
            ORD_tsmiHideInactive.CheckOnClick = true;
            ORD_tsmiHideInactive.CheckState = System.Windows.Forms.CheckState.Checked;
            ORD_tsmiHideInactive.Name = "ORD_tsmiHideInactive";
            ORD_tsmiHideInactive.Size = new System.Drawing.Size(218, 22);
            ORD_tsmiHideInactive.Text = "ซ่อนใบสั่งซื้อที่ถูกปิดหรือยกเลิก";
            ORD_tsmiHideInactive.Click += new System.EventHandler(this.ORD_tsmiHideInactive_Click);
            // 
            // ORD_lbOrderDate
            // 
            ORD_lbOrderDate.AutoSize = true;
            ORD_lbOrderDate.ForeColor = System.Drawing.Color.SlateGray;
            ORD_lbOrderDate.Location = new System.Drawing.Point(11, 164);
            ORD_lbOrderDate.Name = "ORD_lbOrderDate";
            ORD_lbOrderDate.Size = new System.Drawing.Size(62, 16);
            ORD_lbOrderDate.TabIndex = 9;
            ORD_lbOrderDate.Text = "วันที่สั่งซื้อ";
            // 
            // ORD_atcVendorName
            // 
            ORD_atcVendorName.BackColor = System.Drawing.Color.White;
            ORD_atcVendorName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            ORD_atcVendorName.ForeColor = System.Drawing.SystemColors.WindowText;
            ORD_atcVendorName.Location = new System.Drawing.Point(57, 113);
            ORD_atcVendorName.Name = "ORD_atcVendorName";
            ORD_atcVendorName.Size = new System.Drawing.Size(285, 23);
            ORD_atcVendorName.TabIndex = 7;
            ORD_atcVendorName.Leave += new System.EventHandler(this.ORD_atcVendorName_Leave);
            ORD_atcVendorName.Enter += new System.EventHandler(this.ORD_atcVendorName_Enter);
            // 
            // ORD_dtpDueDate
            // 
            ORD_dtpDueDate.Location = new System.Drawing.Point(14, 244);
            ORD_dtpDueDate.Name = "ORD_dtpDueDate";
            ORD_dtpDueDate.Size = new System.Drawing.Size(165, 23);
            ORD_dtpDueDate.TabIndex = 12;
            ORD_dtpDueDate.ValueChanged += new System.EventHandler(this.ORD_dtpDueDate_ValueChanged);
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label9.ForeColor = System.Drawing.Color.Green;
            label9.Location = new System.Drawing.Point(13, 84);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(147, 16);
            label9.TabIndex = 4;
            label9.Text = "รหัสผู้ขาย/ตัวแทนจำหน่าย";
            // 
            // ORD_btSaveNewOrder
            // 
            ORD_btSaveNewOrder.BackColor = System.Drawing.Color.Transparent;
            ORD_btSaveNewOrder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            ORD_btSaveNewOrder.FlatAppearance.BorderSize = 0;
            ORD_btSaveNewOrder.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            ORD_btSaveNewOrder.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            ORD_btSaveNewOrder.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            ORD_btSaveNewOrder.ForeColor = System.Drawing.Color.SaddleBrown;
            ORD_btSaveNewOrder.Image = global::BradeLix.Properties.Resources.bt_icon_save3;
            ORD_btSaveNewOrder.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            ORD_btSaveNewOrder.Location = new System.Drawing.Point(14, 355);
            ORD_btSaveNewOrder.Name = "ORD_btSaveNewOrder";
            ORD_btSaveNewOrder.Size = new System.Drawing.Size(148, 37);
            ORD_btSaveNewOrder.TabIndex = 17;
            ORD_btSaveNewOrder.Text = "สร้างใบสั่งซื้อสินค้า";
            ORD_btSaveNewOrder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ORD_btSaveNewOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            toolTip1.SetToolTip(this.ORD_btSaveNewOrder, "[F9] - บันทึกการสร้างใบสั่งซื้อ");
            ORD_btSaveNewOrder.UseVisualStyleBackColor = true;
            ORD_btSaveNewOrder.Click += new System.EventHandler(this.ORD_btSaveNewOrder_Click);
            // 
            // ORD_mccVendorId
            // 
            ORD_mccVendorId.BackColor = System.Drawing.Color.LightYellow;
            ORD_mccVendorId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ORD_mccVendorId.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            ORD_mccVendorId.Location = new System.Drawing.Point(190, 81);
            ORD_mccVendorId.Name = "ORD_mccVendorId";
            ORD_mccVendorId.Size = new System.Drawing.Size(152, 23);
            ORD_mccVendorId.TabIndex = 5;
            ORD_mccVendorId.TextChanged += new System.EventHandler(this.ORD_mccVendorId_TextChanged);
            // 
            // ORD_btNewPO
            // 
            ORD_btNewPO.Cursor = System.Windows.Forms.Cursors.Hand;
            ORD_btNewPO.FlatAppearance.BorderSize = 0;
            ORD_btNewPO.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            ORD_btNewPO.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            ORD_btNewPO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            ORD_btNewPO.ForeColor = System.Drawing.Color.Navy;
            ORD_btNewPO.Image = ((System.Drawing.Image)(resources.GetObject("ORD_btNewPO.Image")));
            ORD_btNewPO.Location = new System.Drawing.Point(313, 36);
            ORD_btNewPO.Name = "ORD_btNewPO";
            ORD_btNewPO.Size = new System.Drawing.Size(29, 29);
            ORD_btNewPO.TabIndex = 3;
            ORD_btNewPO.TabStop = false;
            toolTip1.SetToolTip(this.ORD_btNewPO, "[F3] - เปิดใบสั่งซื้อใหม่");
            ORD_btNewPO.UseVisualStyleBackColor = true;
            ORD_btNewPO.MouseLeave += new System.EventHandler(this.ORD_btNewPO_MouseLeave);
            ORD_btNewPO.Click += new System.EventHandler(this.ORD_btNewPO_Click);
            ORD_btNewPO.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ORD_btNewPO_MouseDown);
            ORD_btNewPO.MouseHover += new System.EventHandler(this.ORD_btNewPO_MouseHover);
            ORD_btNewPO.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ORD_btNewPO_MouseUp);
            // 
            // ORD_btPoDelete
            // 
            ORD_btPoDelete.BackColor = System.Drawing.Color.Transparent;
            ORD_btPoDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            ORD_btPoDelete.FlatAppearance.BorderSize = 0;
            ORD_btPoDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            ORD_btPoDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            ORD_btPoDelete.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            ORD_btPoDelete.ForeColor = System.Drawing.Color.SaddleBrown;
            ORD_btPoDelete.Image = ((System.Drawing.Image)(resources.GetObject("ORD_btPoDelete.Image")));
            ORD_btPoDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            ORD_btPoDelete.Location = new System.Drawing.Point(14, 355);
            ORD_btPoDelete.Name = "ORD_btPoDelete";
            ORD_btPoDelete.Size = new System.Drawing.Size(148, 37);
            ORD_btPoDelete.TabIndex = 18;
            ORD_btPoDelete.Text = "ลบใบสั่งซื้อ";
            ORD_btPoDelete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ORD_btPoDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            ORD_btPoDelete.UseVisualStyleBackColor = true;
            ORD_btPoDelete.Click += new System.EventHandler(this.ORD_btPoDelete_Click);
            // 
            // ORD_btPrint
            // 
            ORD_btPrint.BackColor = System.Drawing.Color.Transparent;
            ORD_btPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            ORD_btPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            ORD_btPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            ORD_btPrint.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            ORD_btPrint.ForeColor = System.Drawing.Color.SaddleBrown;
            ORD_btPrint.Image = ((System.Drawing.Image)(resources.GetObject("ORD_btPrint.Image")));
            ORD_btPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            ORD_btPrint.Location = new System.Drawing.Point(194, 355);
            ORD_btPrint.Name = "ORD_btPrint";
            ORD_btPrint.Size = new System.Drawing.Size(148, 37);
            ORD_btPrint.TabIndex = 18;
            ORD_btPrint.Text = "พิมพ์ใบสั่งซื้อ";
            ORD_btPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            ORD_btPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            toolTip1.SetToolTip(this.ORD_btPrint, "[F10] - พิมพ์ใบสั่งซื้อ");
            ORD_btPrint.UseVisualStyleBackColor = false;
            ORD_btPrint.Click += new System.EventHandler(this.ORD_btPrint_Click);
            // 
            // ORD_dtpPayDueDate
            // 
            ORD_dtpPayDueDate.Location = new System.Drawing.Point(14, 306);
            ORD_dtpPayDueDate.Name = "ORD_dtpPayDueDate";
            ORD_dtpPayDueDate.Size = new System.Drawing.Size(165, 23);
            ORD_dtpPayDueDate.TabIndex = 14;
            ORD_dtpPayDueDate.ValueChanged += new System.EventHandler(this.ORD_dtpPayDueDate_ValueChanged);
            // 
            // ORD_mccPONo
            // 
            ORD_mccPONo.BackColor = System.Drawing.Color.Lavender;
            ORD_mccPONo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            ORD_mccPONo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ORD_mccPONo.ForeColor = System.Drawing.Color.DarkBlue;
            ORD_mccPONo.Location = new System.Drawing.Point(138, 39);
            ORD_mccPONo.Name = "ORD_mccPONo";
            ORD_mccPONo.Size = new System.Drawing.Size(170, 26);
            ORD_mccPONo.TabIndex = 2;
            ORD_mccPONo.TextChanged += new System.EventHandler(this.ORD_mccPONo_TextChanged);
            ORD_mccPONo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ORD_mccPONo_KeyDown);
            // 
            // label45
            // 
            label45.AutoSize = true;
            label45.ForeColor = System.Drawing.Color.SlateGray;
            label45.Location = new System.Drawing.Point(11, 288);
            label45.Name = "label45";
            label45.Size = new System.Drawing.Size(90, 16);
            label45.TabIndex = 13;
            label45.Text = "กำหนดชำระเงิน";
            // 
            // label64
            // 
            label64.AutoSize = true;
            label64.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label64.ForeColor = System.Drawing.Color.DarkGray;
            label64.Location = new System.Drawing.Point(110, 43);
            label64.Name = "label64";
            label64.Size = new System.Drawing.Size(24, 15);
            label64.TabIndex = 131;
            label64.Text = "[F5]";
            // 
            // label63
            // 
            label63.AutoSize = true;
            label63.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label63.ForeColor = System.Drawing.Color.DarkGray;
            label63.Location = new System.Drawing.Point(573, 317);
            label63.Name = "label63";
            label63.Size = new System.Drawing.Size(24, 15);
            label63.TabIndex = 130;
            label63.Text = "[F8]";
            // 
            // ORD_cboRowUnit
            // 
            ORD_cboRowUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ORD_cboRowUnit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            ORD_cboRowUnit.FormattingEnabled = true;
            ORD_cboRowUnit.Location = new System.Drawing.Point(105, 184);
            ORD_cboRowUnit.Name = "ORD_cboRowUnit";
            ORD_cboRowUnit.Size = new System.Drawing.Size(94, 22);
            ORD_cboRowUnit.TabIndex = 19;
            ORD_cboRowUnit.SelectedIndexChanged += new System.EventHandler(this.ORD_cboRowUnit_SelectedIndexChanged);
            ORD_cboRowUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ORD_cboRowUnit_KeyPress);
            ORD_cboRowUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ORD_cboRowUnit_KeyDown);
            // 
            // ORD_pbxShowUnitConversion
            // 
            ORD_pbxShowUnitConversion.Image = global::BradeLix.Properties.Resources.ico_info_blue_small_up;
            ORD_pbxShowUnitConversion.Location = new System.Drawing.Point(174, 159);
            ORD_pbxShowUnitConversion.Name = "ORD_pbxShowUnitConversion";
            ORD_pbxShowUnitConversion.Size = new System.Drawing.Size(18, 19);
            ORD_pbxShowUnitConversion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            ORD_pbxShowUnitConversion.TabIndex = 129;
            ORD_pbxShowUnitConversion.TabStop = false;
            ORD_pbxShowUnitConversion.Visible = false;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.BackColor = System.Drawing.Color.Transparent;
            label10.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label10.ForeColor = System.Drawing.Color.Green;
            label10.Location = new System.Drawing.Point(460, 88);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(81, 16);
            label10.TabIndex = 128;
            label10.Text = "ราคาซื้อล่าสุด";
            // 
            // pictureBox6
            // 
            pictureBox6.Image = global::BradeLix.Properties.Resources.ico_question01;
            pictureBox6.Location = new System.Drawing.Point(542, 88);
            pictureBox6.Name = "pictureBox6";
            pictureBox6.Size = new System.Drawing.Size(12, 17);
            pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox6.TabIndex = 127;
            pictureBox6.TabStop = false;
            toolTip1.SetToolTip(this.pictureBox6, "ราคาซื้อล่าสุดจะเปลี่ยนตาม \"หน่วยนับ\" ที่ผู้ใช้เลือก\r\nและเปลี่ยนตามตำแหน่งของเคอร์เซอร์ ว่าอยู่ในช่องราคาใด");
            // 
            // pictureBox5
            // 
            pictureBox5.Image = global::BradeLix.Properties.Resources.outline01;
            pictureBox5.Location = new System.Drawing.Point(468, 133);
            pictureBox5.Name = "pictureBox5";
            pictureBox5.Size = new System.Drawing.Size(6, 15);
            pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox5.TabIndex = 126;
            pictureBox5.TabStop = false;
            // 
            // pictureBox4
            // 
            pictureBox4.Image = global::BradeLix.Properties.Resources.outline01;
            pictureBox4.Location = new System.Drawing.Point(468, 114);
            pictureBox4.Name = "pictureBox4";
            pictureBox4.Size = new System.Drawing.Size(6, 15);
            pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            pictureBox4.TabIndex = 125;
            pictureBox4.TabStop = false;
            // 
            // ORD_tbxLastUnitPriceCurrentVendor
            // 
            ORD_tbxLastUnitPriceCurrentVendor.BackColor = System.Drawing.Color.AliceBlue;
            ORD_tbxLastUnitPriceCurrentVendor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ORD_tbxLastUnitPriceCurrentVendor.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            ORD_tbxLastUnitPriceCurrentVendor.ForeColor = System.Drawing.Color.Green;
            ORD_tbxLastUnitPriceCurrentVendor.Location = new System.Drawing.Point(532, 117);
            ORD_tbxLastUnitPriceCurrentVendor.Name = "ORD_tbxLastUnitPriceCurrentVendor";
            ORD_tbxLastUnitPriceCurrentVendor.ReadOnly = true;
            ORD_tbxLastUnitPriceCurrentVendor.Size = new System.Drawing.Size(94, 16);
            ORD_tbxLastUnitPriceCurrentVendor.TabIndex = 11;
            ORD_tbxLastUnitPriceCurrentVendor.TabStop = false;
            ORD_tbxLastUnitPriceCurrentVendor.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ORD_pbxRowDiscountIcon
            // 
            ORD_pbxRowDiscountIcon.BackColor = System.Drawing.Color.Transparent;
            ORD_pbxRowDiscountIcon.Image = global::BradeLix.Properties.Resources.ico_sign_right01;
            ORD_pbxRowDiscountIcon.Location = new System.Drawing.Point(468, 166);
            ORD_pbxRowDiscountIcon.Name = "ORD_pbxRowDiscountIcon";
            ORD_pbxRowDiscountIcon.Size = new System.Drawing.Size(21, 16);
            ORD_pbxRowDiscountIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            ORD_pbxRowDiscountIcon.TabIndex = 124;
            ORD_pbxRowDiscountIcon.TabStop = false;
            ORD_pbxRowDiscountIcon.Visible = false;
            // 
            // ORD_cboRowPremiumUnit
            // 
            ORD_cboRowPremiumUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            ORD_cboRowPremiumUnit.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            ORD_cboRowPremiumUnit.ForeColor = System.Drawing.Color.DarkCyan;
            ORD_cboRowPremiumUnit.FormattingEnabled = true;
            ORD_cboRowPremiumUnit.Location = new System.Drawing.Point(528, 234);
            ORD_cboRowPremiumUnit.Name = "ORD_cboRowPremiumUnit";
            ORD_cboRowPremiumUnit.Size = new System.Drawing.Size(99, 22);
            ORD_cboRowPremiumUnit.TabIndex = 46;
            ORD_cboRowPremiumUnit.SelectedIndexChanged += new System.EventHandler(this.ORD_cboRowPremiumUnit_SelectedIndexChanged);
            ORD_cboRowPremiumUnit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ORD_cboRowPremiumUnit_KeyPress);
            ORD_cboRowPremiumUnit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ORD_cboRowPremiumUnit_KeyDown);
            // 
            // ORD_tbxRowPremiumQty
            // 
            ORD_tbxRowPremiumQty.BackColor = System.Drawing.Color.White;
            ORD_tbxRowPremiumQty.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            ORD_tbxRowPremiumQty.ForeColor = System.Drawing.Color.DarkCyan;
            ORD_tbxRowPremiumQty.Location = new System.Drawing.Point(457, 233);
            ORD_tbxRowPremiumQty.Name = "ORD_tbxRowPremiumQty";
            ORD_tbxRowPremiumQty.Size = new System.Drawing.Size(64, 23);
            ORD_tbxRowPremiumQty.TabIndex = 45;
            ORD_tbxRowPremiumQty.Text = " ";
            ORD_tbxRowPremiumQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            ORD_tbxRowPremiumQty.TextChanged += new System.EventHandler(this.ORD_tbxRowPremiumQty_TextChanged);
            ORD_tbxRowPremiumQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ORD_tbxRowPremiumQty_KeyDown);
            ORD_tbxRowPremiumQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ORD_tbxRowPremiumQty_KeyPress);
            ORD_tbxRowPremiumQty.Enter += new System.EventHandler(this.ORD_tbxRowPremiumQty_Enter);
            // 
            // ORD_lbPremiumQty
            // 
            ORD_lbPremiumQty.AutoSize = true;
            ORD_lbPremiumQty.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            ORD_lbPremiumQty.ForeColor = System.Drawing.Color.DarkCyan;
            ORD_lbPremiumQty.Location = new System.Drawing.Point(457, 216);
            ORD_lbPremiumQty.Name = "ORD_lbPremiumQty";
            ORD_lbPremiumQty.Size = new System.Drawing.Size(175, 16);
            ORD_lbPremiumQty.TabIndex = 44;
            ORD_lbPremiumQty.Text = "------------- แถม --------------";
            // 
            // label44
            // 
            label44.AutoSize = true;
            label44.Font = new System.Drawing.Font("Arial", 8.25F);
            label44.ForeColor = System.Drawing.Color.Black;
            label44.Location = new System.Drawing.Point(294, 189);
            label44.Name = "label44";
            label44.Size = new System.Drawing.Size(26, 14);
            label44.TabIndex = 25;
            label44.Text = ")   =";
            // 
            // label43
            // 
            label43.AutoSize = true;
            label43.Font = new System.Drawing.Font("Arial", 8.25F);
            label43.ForeColor = System.Drawing.Color.Black;
            label43.Location = new System.Drawing.Point(14, 189);
            label43.Name = "label43";
            label43.Size = new System.Drawing.Size(11, 14);
            label43.TabIndex = 16;
            label43.Text = "(";
            // 
            // label41
            // 
            label41.AutoSize = true;
            label41.Font = new System.Drawing.Font("Arial", 8.25F);
            label41.ForeColor = System.Drawing.Color.Black;
            label41.Location = new System.Drawing.Point(12, 236);
            label41.Name = "label41";
            label41.Size = new System.Drawing.Size(13, 14);
            label41.TabIndex = 34;
            label41.Text = "=";
            // 
            // ORD_lbLastVendor
            // 
            ORD_lbLastVendor.AutoSize = true;
            ORD_lbLastVendor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            ORD_lbLastVendor.ForeColor = System.Drawing.Color.Green;
            ORD_lbLastVendor.Location = new System.Drawing.Point(473, 138);
            ORD_lbLastVendor.Name = "ORD_lbLastVendor";
            ORD_lbLastVendor.Size = new System.Drawing.Size(32, 13);
            ORD_lbLastVendor.TabIndex = 12;
            ORD_lbLastVendor.Text = "Cyyy";
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            label20.ForeColor = System.Drawing.Color.SlateGray;
            label20.Location = new System.Drawing.Point(19, 216);
            label20.Name = "label20";
            label20.Size = new System.Drawing.Size(110, 16);
            label20.TabIndex = 33;
            label20.Text = "รวมเงิน(หักส่วนลด)";
            // 
            // ORD_tbxRowNetAmountExcVat
            // 
            ORD_tbxRowNetAmountExcVat.BackColor = System.Drawing.SystemColors.Window;
            ORD_tbxRowNetAmountExcVat.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            ORD_tbxRowNetAmountExcVat.Location = new System.Drawing.Point(25, 233);
            ORD_tbxRowNetAmountExcVat.Name = "ORD_tbxRowNetAmountExcVat";
            ORD_tbxRowNetAmountExcVat.Size = new System.Drawing.Size(96, 23);
            ORD_tbxRowNetAmountExcVat.TabIndex = 35;
            ORD_tbxRowNetAmountExcVat.Text = " ";
            ORD_tbxRowNetAmountExcVat.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            ORD_tbxRowNetAmountExcVat.TextChanged += new System.EventHandler(this.ORD_tbxRowNetAmountExcVat_TextChanged);
            ORD_tbxRowNetAmountExcVat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ORD_tbxRowNetAmountExcVat_KeyDown);
            ORD_tbxRowNetAmountExcVat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ORD_tbxRowNetAmountExcVat_KeyPress);
            ORD_tbxRowNetAmountExcVat.Enter += new System.EventHandler(this.ORD_tbxRowNetAmountExcVat_Enter);
            // 
            // ORD_lbCurrentVendor
            // 
            ORD_lbCurrentVendor.AutoSize = true;
            ORD_lbCurrentVendor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            ORD_lbCurrentVendor.ForeColor = System.Drawing.Color.Green;
            ORD_lbCurrentVendor.Location = new System.Drawing.Point(473, 119);
            ORD_lbCurrentVendor.Name = "ORD_lbCurrentVendor";
            ORD_lbCurrentVendor.Size = new System.Drawing.Size(32, 13);
            ORD_lbCurrentVendor.TabIndex = 10;
            ORD_lbCurrentVendor.Text = "Cxxx";
            // 
            // ORD_tbxLastUnitPriceLastVendor
            // 
            ORD_tbxLastUnitPriceLastVendor.BackColor = System.Drawing.Color.AliceBlue;
            ORD_tbxLastUnitPriceLastVendor.BorderStyle = System.Windows.Forms.BorderStyle.None;
            ORD_tbxLastUnitPriceLastVendor.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        }
    }
    #endregion
}
