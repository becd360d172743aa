using System;
using System.Windows.Forms;

namespace BradeLix
{
	partial class FormSPM : UI_Screen
	{
      private void InitializeComponentPart4()
      {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSPM));
      // RCP_cbxReceiveAlert
      this.RCP_cbxReceiveAlert.Location = new System.Drawing.Point(681, 3);
      this.RCP_cbxReceiveAlert.Name = "RCP_cbxReceiveAlert";
      this.RCP_cbxReceiveAlert.Size = new System.Drawing.Size(164, 20);
      this.RCP_cbxReceiveAlert.TabIndex = 5;
      this.RCP_cbxReceiveAlert.Text = "ยืนยันก่อนการบันทึก \"รับ\"";
      this.RCP_cbxReceiveAlert.UseVisualStyleBackColor = true;
      // RCP_lbSelectedPoNo
      this.RCP_lbSelectedPoNo.AutoSize = true;
      this.RCP_lbSelectedPoNo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.RCP_lbSelectedPoNo.ForeColor = System.Drawing.Color.Yellow;
      this.RCP_lbSelectedPoNo.Location = new System.Drawing.Point(192, 5);
      this.RCP_lbSelectedPoNo.Name = "RCP_lbSelectedPoNo";
      this.RCP_lbSelectedPoNo.Size = new System.Drawing.Size(20, 16);
      this.RCP_lbSelectedPoNo.TabIndex = 1;
      this.RCP_lbSelectedPoNo.Text = "...";
      // RCP_dgvPODetail
      this.RCP_dgvPODetail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.RCP_dgvPODetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.RCP_dgvPODetail.Dock = System.Windows.Forms.DockStyle.Fill;
      this.RCP_dgvPODetail.Location = new System.Drawing.Point(0, 0);
      this.RCP_dgvPODetail.Name = "RCP_dgvPODetail";
      this.RCP_dgvPODetail.RowTemplate.Height = 24;
      this.RCP_dgvPODetail.Size = new System.Drawing.Size(1001, 133);
      this.RCP_dgvPODetail.TabIndex = 0;
      this.RCP_dgvPODetail.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.RCP_dgvPODetail_CellDoubleClick);
      this.RCP_dgvPODetail.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.RCP_dgvPODetail_CellValidated);
      this.RCP_dgvPODetail.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.RCP_dgvPODetail_CellValidating);
      this.RCP_dgvPODetail.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.RCP_dgvPODetail_CellEnter);
      this.RCP_dgvPODetail.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.RCP_dgvPODetail_CellContentClick);
      // splitContainer2
      this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
      this.splitContainer2.IsSplitterFixed = true;
      this.splitContainer2.Location = new System.Drawing.Point(0, 0);
      this.splitContainer2.Name = "splitContainer2";
      this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
      // splitContainer2.Panel1
      this.splitContainer2.Panel1.BackColor = System.Drawing.Color.SteelBlue;
      this.splitContainer2.Panel1.Controls.Add(this.RCP_pbxReturnAll);
      this.splitContainer2.Panel1.Controls.Add(this.RCP_cbxShowPurReceiveLotNo);
      this.splitContainer2.Panel1.Controls.Add(this.RCP_cbxShowPurReceiveTradeName);
      this.splitContainer2.Panel1.Controls.Add(this.RCP_cbxShowPurReceiveItemCode);
      this.splitContainer2.Panel1.Controls.Add(this.RCP_cbxShowPurReceiveVAT);
      this.splitContainer2.Panel1.Controls.Add(this.label51);
      this.splitContainer2.Panel1.Controls.Add(this.RCP_cbxShowPurReceiveDiscount);
      this.splitContainer2.Panel1.Controls.Add(this.RCP_cbxShowPurReceivePremium);
      this.splitContainer2.Panel1.Click += new System.EventHandler(this.splitContainer2_Panel1_Click);
      this.splitContainer2.Panel1MinSize = 16;
      // splitContainer2.Panel2
      this.splitContainer2.Panel2.Controls.Add(this.RCP_dgvPurReceive);
      this.splitContainer2.Size = new System.Drawing.Size(1001, 156);
      this.splitContainer2.SplitterDistance = 26;
      this.splitContainer2.SplitterWidth = 1;
      this.splitContainer2.TabIndex = 0;
      // RCP_pbxReturnAll
      this.RCP_pbxReturnAll.BackColor = System.Drawing.Color.Transparent;
      this.RCP_pbxReturnAll.Cursor = System.Windows.Forms.Cursors.Hand;
      this.RCP_pbxReturnAll.Image = global::BradeLix.Properties.Resources.bt_return_whole_receive;
      this.RCP_pbxReturnAll.Location = new System.Drawing.Point(849, 5);
      this.RCP_pbxReturnAll.Name = "RCP_pbxReturnAll";
      this.RCP_pbxReturnAll.Size = new System.Drawing.Size(152, 25);
      this.RCP_pbxReturnAll.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.RCP_pbxReturnAll.TabIndex = 7;
      this.RCP_pbxReturnAll.TabStop = false;
      this.RCP_pbxReturnAll.MouseLeave += new System.EventHandler(this.RCP_pbxReturnAll_MouseLeave);
      this.RCP_pbxReturnAll.Click += new System.EventHandler(this.RCP_pbxReturnAll_Click);
      this.RCP_pbxReturnAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RCP_pbxReturnAll_MouseDown);
      this.RCP_pbxReturnAll.MouseHover += new System.EventHandler(this.RCP_pbxReturnAll_MouseHover);
      this.RCP_pbxReturnAll.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RCP_pbxReturnAll_MouseUp);
      // RCP_cbxShowPurReceiveLotNo
      this.RCP_cbxShowPurReceiveLotNo.AutoSize = true;
      this.RCP_cbxShowPurReceiveLotNo.ForeColor = System.Drawing.Color.White;
      this.RCP_cbxShowPurReceiveLotNo.Location = new System.Drawing.Point(400, 1);
      this.RCP_cbxShowPurReceiveLotNo.Name = "RCP_cbxShowPurReceiveLotNo";
      this.RCP_cbxShowPurReceiveLotNo.Size = new System.Drawing.Size(131, 20);
      this.RCP_cbxShowPurReceiveLotNo.TabIndex = 3;
      this.RCP_cbxShowPurReceiveLotNo.Text = "แสดงหมายเลขล็อต";
      this.toolTip1.SetToolTip(this.RCP_cbxShowPurReceiveLotNo, "หากในใบสั่งซื้อนี้มีรายการที่มี VAT\r\nจะแสดงด้วยสีแดง");
      this.RCP_cbxShowPurReceiveLotNo.UseVisualStyleBackColor = true;
      this.RCP_cbxShowPurReceiveLotNo.CheckedChanged += new System.EventHandler(this.RCP_cbxShowPurReceiveLotNo_CheckedChanged);
      // RCP_cbxShowPurReceiveTradeName
      this.RCP_cbxShowPurReceiveTradeName.AutoSize = true;
      this.RCP_cbxShowPurReceiveTradeName.Checked = true;
      this.RCP_cbxShowPurReceiveTradeName.CheckState = System.Windows.Forms.CheckState.Checked;
      this.RCP_cbxShowPurReceiveTradeName.ForeColor = System.Drawing.Color.White;
      this.RCP_cbxShowPurReceiveTradeName.Location = new System.Drawing.Point(290, 1);
      this.RCP_cbxShowPurReceiveTradeName.Name = "RCP_cbxShowPurReceiveTradeName";
      this.RCP_cbxShowPurReceiveTradeName.Size = new System.Drawing.Size(107, 20);
      this.RCP_cbxShowPurReceiveTradeName.TabIndex = 2;
      this.RCP_cbxShowPurReceiveTradeName.Text = "แสดงชื่อการค้า";
      this.toolTip1.SetToolTip(this.RCP_cbxShowPurReceiveTradeName, "หากในใบสั่งซื้อนี้มีรายการที่มีส่วนลด\r\nจะแสดงด้วยสีเขียว");
      this.RCP_cbxShowPurReceiveTradeName.UseVisualStyleBackColor = true;
      this.RCP_cbxShowPurReceiveTradeName.CheckedChanged += new System.EventHandler(this.RCP_cbxShowPurReceiveTradeName_CheckedChanged);
      // RCP_cbxShowPurReceiveItemCode
      this.RCP_cbxShowPurReceiveItemCode.AutoSize = true;
      this.RCP_cbxShowPurReceiveItemCode.Checked = true;
      this.RCP_cbxShowPurReceiveItemCode.CheckState = System.Windows.Forms.CheckState.Checked;
      this.RCP_cbxShowPurReceiveItemCode.ForeColor = System.Drawing.Color.White;
      this.RCP_cbxShowPurReceiveItemCode.Location = new System.Drawing.Point(177, 1);
      this.RCP_cbxShowPurReceiveItemCode.Name = "RCP_cbxShowPurReceiveItemCode";
      this.RCP_cbxShowPurReceiveItemCode.Size = new System.Drawing.Size(109, 20);
      this.RCP_cbxShowPurReceiveItemCode.TabIndex = 1;
      this.RCP_cbxShowPurReceiveItemCode.Text = "แสดงรหัสสินค้า";
      this.toolTip1.SetToolTip(this.RCP_cbxShowPurReceiveItemCode, "หากในใบสั่งซื้อนี้มีรายการที่มีจำนวนแถม\r\nจะแสดงด้วยสีเขียว");
      this.RCP_cbxShowPurReceiveItemCode.UseVisualStyleBackColor = true;
      this.RCP_cbxShowPurReceiveItemCode.CheckedChanged += new System.EventHandler(this.RCP_cbxShowPurReceiveItemCode_CheckedChanged);
      // RCP_cbxShowPurReceiveVAT
      this.RCP_cbxShowPurReceiveVAT.AutoSize = true;
      this.RCP_cbxShowPurReceiveVAT.ForeColor = System.Drawing.Color.White;
      this.RCP_cbxShowPurReceiveVAT.Location = new System.Drawing.Point(753, 1);
      this.RCP_cbxShowPurReceiveVAT.Name = "RCP_cbxShowPurReceiveVAT";
      this.RCP_cbxShowPurReceiveVAT.Size = new System.Drawing.Size(85, 20);
      this.RCP_cbxShowPurReceiveVAT.TabIndex = 6;
      this.RCP_cbxShowPurReceiveVAT.Text = "แสดง VAT";
      this.toolTip1.SetToolTip(this.RCP_cbxShowPurReceiveVAT, "หากในใบสั่งซื้อนี้มีรายการที่มี VAT\r\nจะแสดงด้วยสีแดง");
      this.RCP_cbxShowPurReceiveVAT.UseVisualStyleBackColor = true;
      this.RCP_cbxShowPurReceiveVAT.CheckedChanged += new System.EventHandler(this.RCP_cbxShowPurReceiveVAT_CheckedChanged);
      // label51
      this.label51.AutoSize = true;
      this.label51.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label51.ForeColor = System.Drawing.Color.WhiteSmoke;
      this.label51.Location = new System.Drawing.Point(4, 5);
      this.label51.Name = "label51";
      this.label51.Size = new System.Drawing.Size(156, 16);
      this.label51.TabIndex = 0;
      this.label51.Text = "รายการสินค้าที่รับเข้าคลัง";
      // RCP_cbxShowPurReceiveDiscount
      this.RCP_cbxShowPurReceiveDiscount.AutoSize = true;
      this.RCP_cbxShowPurReceiveDiscount.ForeColor = System.Drawing.Color.White;
      this.RCP_cbxShowPurReceiveDiscount.Location = new System.Drawing.Point(654, 1);
      this.RCP_cbxShowPurReceiveDiscount.Name = "RCP_cbxShowPurReceiveDiscount";
      this.RCP_cbxShowPurReceiveDiscount.Size = new System.Drawing.Size(95, 20);
      this.RCP_cbxShowPurReceiveDiscount.TabIndex = 5;
      this.RCP_cbxShowPurReceiveDiscount.Text = "แสดงส่วนลด";
      this.toolTip1.SetToolTip(this.RCP_cbxShowPurReceiveDiscount, "หากในใบสั่งซื้อนี้มีรายการที่มีส่วนลด\r\nจะแสดงด้วยสีเขียว");
      this.RCP_cbxShowPurReceiveDiscount.UseVisualStyleBackColor = true;
      this.RCP_cbxShowPurReceiveDiscount.CheckedChanged += new System.EventHandler(this.RCP_cbxShowPurReceiveDiscount_CheckedChanged);
      // RCP_cbxShowPurReceivePremium
      this.RCP_cbxShowPurReceivePremium.AutoSize = true;
      this.RCP_cbxShowPurReceivePremium.ForeColor = System.Drawing.Color.White;
      this.RCP_cbxShowPurReceivePremium.Location = new System.Drawing.Point(535, 1);
      this.RCP_cbxShowPurReceivePremium.Name = "RCP_cbxShowPurReceivePremium";
      this.RCP_cbxShowPurReceivePremium.Size = new System.Drawing.Size(116, 20);
      this.RCP_cbxShowPurReceivePremium.TabIndex = 4;
      this.RCP_cbxShowPurReceivePremium.Text = "แสดงจำนวนแถม";
      this.toolTip1.SetToolTip(this.RCP_cbxShowPurReceivePremium, "หากในใบสั่งซื้อนี้มีรายการที่มีจำนวนแถม\r\nจะแสดงด้วยสีเขียว");
      this.RCP_cbxShowPurReceivePremium.UseVisualStyleBackColor = true;
      this.RCP_cbxShowPurReceivePremium.CheckedChanged += new System.EventHandler(this.RCP_cbxShowPurReceivePremium_CheckedChanged);
      // RCP_dgvPurReceive
      this.RCP_dgvPurReceive.BackgroundColor = System.Drawing.Color.WhiteSmoke;
      this.RCP_dgvPurReceive.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.RCP_dgvPurReceive.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.RCP_dgvPurReceive.Dock = System.Windows.Forms.DockStyle.Fill;
      this.RCP_dgvPurReceive.Location = new System.Drawing.Point(0, 0);
      this.RCP_dgvPurReceive.Name = "RCP_dgvPurReceive";
      this.RCP_dgvPurReceive.RowTemplate.Height = 24;
      this.RCP_dgvPurReceive.Size = new System.Drawing.Size(1001, 129);
      this.RCP_dgvPurReceive.TabIndex = 0;
      this.RCP_dgvPurReceive.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.RCP_dgvPurReceive_CellValidated);
      this.RCP_dgvPurReceive.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.RCP_dgvPurReceive_CellValidating);
      this.RCP_dgvPurReceive.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.RCP_dgvPurReceive_CellEnter);
      this.RCP_dgvPurReceive.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.RCP_dgv_receiptList_CellContentClick);
      // panel6
      this.panel6.BackColor = System.Drawing.Color.Transparent;
      this.panel6.BackgroundImage = global::BradeLix.Properties.Resources.BG_Panel_PurReceiptSummary;
      this.panel6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.panel6.Controls.Add(this.RCP_pbxBillDiscountIcon);
      this.panel6.Controls.Add(this.label87);
      this.panel6.Controls.Add(this.label85);
      this.panel6.Controls.Add(this.RCP_tbxBillDiscountRate);
      this.panel6.Controls.Add(this.RCP_tbxBillDiscountAmount);
      this.panel6.Controls.Add(this.label70);
      this.panel6.Controls.Add(this.RCP_lbTotalDiscountAmount);
      this.panel6.Controls.Add(this.label84);
      this.panel6.Controls.Add(this.label76);
      this.panel6.Controls.Add(this.RCP_lbCount);
      this.panel6.Controls.Add(this.label69);
      this.panel6.Controls.Add(this.label11);
      this.panel6.Controls.Add(this.RCP_lbTotalNetAmountIncVat);
      this.panel6.Controls.Add(this.label78);
      this.panel6.Controls.Add(this.RCP_lbTotalVatAmount);
      this.panel6.Controls.Add(this.RCP_lbTotalAmount);
      this.panel6.Controls.Add(this.label86);
      this.panel6.ForeColor = System.Drawing.Color.White;
      this.panel6.Location = new System.Drawing.Point(824, 3);
      this.panel6.Name = "panel6";
      this.panel6.Size = new System.Drawing.Size(177, 217);
      this.panel6.TabIndex = 7;
      // RCP_pbxBillDiscountIcon
      this.RCP_pbxBillDiscountIcon.BackColor = System.Drawing.Color.Transparent;
      this.RCP_pbxBillDiscountIcon.Image = global::BradeLix.Properties.Resources.ico_sign_right01;
      this.RCP_pbxBillDiscountIcon.Location = new System.Drawing.Point(60, 92);
      this.RCP_pbxBillDiscountIcon.Name = "RCP_pbxBillDiscountIcon";
      this.RCP_pbxBillDiscountIcon.Size = new System.Drawing.Size(21, 16);
      this.RCP_pbxBillDiscountIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.RCP_pbxBillDiscountIcon.TabIndex = 125;
      this.RCP_pbxBillDiscountIcon.TabStop = false;
      this.RCP_pbxBillDiscountIcon.Visible = false;
      // label87
      this.label87.AutoSize = true;
      this.label87.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label87.ForeColor = System.Drawing.Color.Silver;
      this.label87.Location = new System.Drawing.Point(102, 92);
      this.label87.Name = "label87";
      this.label87.Size = new System.Drawing.Size(41, 16);
      this.label87.TabIndex = 9;
      this.label87.Text = "(บาท)";
      // label85
      this.label85.AutoSize = true;
      this.label85.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label85.ForeColor = System.Drawing.Color.Silver;
      this.label85.Location = new System.Drawing.Point(33, 92);
      this.label85.Name = "label85";
      this.label85.Size = new System.Drawing.Size(30, 16);
      this.label85.TabIndex = 8;
      this.label85.Text = "(%)";
      // RCP_tbxBillDiscountRate
      this.RCP_tbxBillDiscountRate.ForeColor = System.Drawing.Color.Brown;
      this.RCP_tbxBillDiscountRate.Location = new System.Drawing.Point(13, 108);
      this.RCP_tbxBillDiscountRate.Name = "RCP_tbxBillDiscountRate";
      this.RCP_tbxBillDiscountRate.Size = new System.Drawing.Size(67, 23);
      this.RCP_tbxBillDiscountRate.TabIndex = 10;
      this.RCP_tbxBillDiscountRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.RCP_tbxBillDiscountRate.DoubleClick += new System.EventHandler(this.RCP_tbxBillDiscountRate_DoubleClick);
      this.RCP_tbxBillDiscountRate.TextChanged += new System.EventHandler(this.RCP_tbxBillDiscountRate_TextChanged);
      this.RCP_tbxBillDiscountRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RCP_tbxBillDiscountRate_KeyDown);
      this.RCP_tbxBillDiscountRate.Leave += new System.EventHandler(this.RCP_tbxBillDiscountRate_Leave);
      this.RCP_tbxBillDiscountRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RCP_tbxBillDiscountRate_KeyPress);
      this.RCP_tbxBillDiscountRate.Enter += new System.EventHandler(this.RCP_tbxBillDiscountRate_Enter);
      // RCP_tbxBillDiscountAmount
      this.RCP_tbxBillDiscountAmount.ForeColor = System.Drawing.Color.Brown;
      this.RCP_tbxBillDiscountAmount.Location = new System.Drawing.Point(86, 108);
      this.RCP_tbxBillDiscountAmount.Name = "RCP_tbxBillDiscountAmount";
      this.RCP_tbxBillDiscountAmount.Size = new System.Drawing.Size(77, 23);
      this.RCP_tbxBillDiscountAmount.TabIndex = 11;
      this.RCP_tbxBillDiscountAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.RCP_tbxBillDiscountAmount.DoubleClick += new System.EventHandler(this.RCP_tbxBillDiscountAmount_DoubleClick);
      this.RCP_tbxBillDiscountAmount.TextChanged += new System.EventHandler(this.RCP_tbxBillDiscountAmount_TextChanged);
      this.RCP_tbxBillDiscountAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RCP_tbxBillDiscountAmount_KeyDown);
      this.RCP_tbxBillDiscountAmount.Leave += new System.EventHandler(this.RCP_tbxBillDiscountAmount_Leave);
      this.RCP_tbxBillDiscountAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RCP_tbxBillDiscountAmount_KeyPress);
      this.RCP_tbxBillDiscountAmount.Enter += new System.EventHandler(this.RCP_tbxBillDiscountAmount_Enter);
      // label70
      this.label70.AutoSize = true;
      this.label70.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label70.ForeColor = System.Drawing.Color.DarkOrange;
      this.label70.Location = new System.Drawing.Point(45, 77);
      this.label70.Name = "label70";
      this.label70.Size = new System.Drawing.Size(85, 16);
      this.label70.TabIndex = 7;
      this.label70.Text = "ส่วนลดท้ายบิล";
      // RCP_lbTotalDiscountAmount
      this.RCP_lbTotalDiscountAmount.BackColor = System.Drawing.Color.Transparent;
      this.RCP_lbTotalDiscountAmount.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.RCP_lbTotalDiscountAmount.ForeColor = System.Drawing.Color.NavajoWhite;
      this.RCP_lbTotalDiscountAmount.Location = new System.Drawing.Point(62, 53);
      this.RCP_lbTotalDiscountAmount.Name = "RCP_lbTotalDiscountAmount";
      this.RCP_lbTotalDiscountAmount.Size = new System.Drawing.Size(101, 23);
      this.RCP_lbTotalDiscountAmount.TabIndex = 6;
      this.RCP_lbTotalDiscountAmount.Text = "55555";
      this.RCP_lbTotalDiscountAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // label84
      this.label84.AutoSize = true;
      this.label84.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label84.ForeColor = System.Drawing.Color.NavajoWhite;
      this.label84.Location = new System.Drawing.Point(10, 56);
      this.label84.Name = "label84";
      this.label84.Size = new System.Drawing.Size(46, 16);
      this.label84.TabIndex = 5;
      this.label84.Text = "ส่วนลด";
      // label76
      this.label76.AutoSize = true;
      this.label76.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label76.ForeColor = System.Drawing.Color.Gainsboro;
      this.label76.Location = new System.Drawing.Point(115, 10);
      this.label76.Name = "label76";
      this.label76.Size = new System.Drawing.Size(48, 16);
      this.label76.TabIndex = 2;
      this.label76.Text = "รายการ";
      // RCP_lbCount
      this.RCP_lbCount.BackColor = System.Drawing.Color.Transparent;
      this.RCP_lbCount.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.RCP_lbCount.ForeColor = System.Drawing.Color.Lime;
      this.RCP_lbCount.Location = new System.Drawing.Point(59, 8);
      this.RCP_lbCount.Name = "RCP_lbCount";
      this.RCP_lbCount.Size = new System.Drawing.Size(50, 23);
      this.RCP_lbCount.TabIndex = 1;
      this.RCP_lbCount.Text = "555";
      this.RCP_lbCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // label69
      this.label69.AutoSize = true;
      this.label69.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label69.ForeColor = System.Drawing.Color.Gainsboro;
      this.label69.Location = new System.Drawing.Point(10, 10);
      this.label69.Name = "label69";
      this.label69.Size = new System.Drawing.Size(43, 16);
      this.label69.TabIndex = 0;
      this.label69.Text = "จำนวน";
      // label11
      this.label11.AutoSize = true;
      this.label11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label11.ForeColor = System.Drawing.Color.Gainsboro;
      this.label11.Location = new System.Drawing.Point(10, 138);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(32, 16);
      this.label11.TabIndex = 12;
      this.label11.Text = "VAT";
      // RCP_lbTotalNetAmountIncVat
      this.RCP_lbTotalNetAmountIncVat.BackColor = System.Drawing.Color.Transparent;
      this.RCP_lbTotalNetAmountIncVat.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.RCP_lbTotalNetAmountIncVat.ForeColor = System.Drawing.Color.Yellow;
      this.RCP_lbTotalNetAmountIncVat.Location = new System.Drawing.Point(9, 191);
      this.RCP_lbTotalNetAmountIncVat.Name = "RCP_lbTotalNetAmountIncVat";
      this.RCP_lbTotalNetAmountIncVat.Size = new System.Drawing.Size(160, 19);
      this.RCP_lbTotalNetAmountIncVat.TabIndex = 15;
      this.RCP_lbTotalNetAmountIncVat.Text = "77777";
      this.RCP_lbTotalNetAmountIncVat.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // label78
      this.label78.AutoSize = true;
      this.label78.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label78.ForeColor = System.Drawing.Color.Gainsboro;
      this.label78.Location = new System.Drawing.Point(22, 173);
      this.label78.Name = "label78";
      this.label78.Size = new System.Drawing.Size(132, 16);
      this.label78.TabIndex = 14;
      this.label78.Text = "ราคาสุทธิ (รวม VAT)";
      // RCP_lbTotalVatAmount
      this.RCP_lbTotalVatAmount.BackColor = System.Drawing.Color.Transparent;
      this.RCP_lbTotalVatAmount.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.RCP_lbTotalVatAmount.ForeColor = System.Drawing.Color.Lime;
      this.RCP_lbTotalVatAmount.Location = new System.Drawing.Point(62, 136);
      this.RCP_lbTotalVatAmount.Name = "RCP_lbTotalVatAmount";
      this.RCP_lbTotalVatAmount.Size = new System.Drawing.Size(101, 20);
      this.RCP_lbTotalVatAmount.TabIndex = 13;
      this.RCP_lbTotalVatAmount.Text = "66666";
      this.RCP_lbTotalVatAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // RCP_lbTotalAmount
      this.RCP_lbTotalAmount.BackColor = System.Drawing.Color.Transparent;
      this.RCP_lbTotalAmount.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.RCP_lbTotalAmount.ForeColor = System.Drawing.Color.Lime;
      this.RCP_lbTotalAmount.Location = new System.Drawing.Point(62, 29);
      this.RCP_lbTotalAmount.Name = "RCP_lbTotalAmount";
      this.RCP_lbTotalAmount.Size = new System.Drawing.Size(101, 23);
      this.RCP_lbTotalAmount.TabIndex = 4;
      this.RCP_lbTotalAmount.Text = "55555";
      this.RCP_lbTotalAmount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // label86
      this.label86.AutoSize = true;
      this.label86.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label86.ForeColor = System.Drawing.Color.Gainsboro;
      this.label86.Location = new System.Drawing.Point(10, 32);
      this.label86.Name = "label86";
      this.label86.Size = new System.Drawing.Size(46, 16);
      this.label86.TabIndex = 3;
      this.label86.Text = "รวมเงิน";
      // RCP_pbxMnu_ReceiptTime
      this.RCP_pbxMnu_ReceiptTime.ContextMenuStrip = this.cmnuReceiveTime;
      this.RCP_pbxMnu_ReceiptTime.Image = global::BradeLix.Properties.Resources.ico_call_menu;
      this.RCP_pbxMnu_ReceiptTime.Location = new System.Drawing.Point(704, 260);
      this.RCP_pbxMnu_ReceiptTime.Name = "RCP_pbxMnu_ReceiptTime";
      this.RCP_pbxMnu_ReceiptTime.Size = new System.Drawing.Size(13, 14);
      this.RCP_pbxMnu_ReceiptTime.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.RCP_pbxMnu_ReceiptTime.TabIndex = 107;
      this.RCP_pbxMnu_ReceiptTime.TabStop = false;
      this.toolTip1.SetToolTip(this.RCP_pbxMnu_ReceiptTime, "คลิ๊กขวาเพื่อแสดงเมนู");
      // cmnuReceiveTime
      this.cmnuReceiveTime.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuItem_AutoTime});
      this.cmnuReceiveTime.Name = "cmnuReceiveDateTime";
      this.cmnuReceiveTime.Size = new System.Drawing.Size(175, 26);
      // mnuItem_AutoTime
      this.mnuItem_AutoTime.Checked = true;
      this.mnuItem_AutoTime.CheckState = System.Windows.Forms.CheckState.Checked;
      this.mnuItem_AutoTime.Name = "mnuItem_AutoTime";
      this.mnuItem_AutoTime.Size = new System.Drawing.Size(174, 22);
      this.mnuItem_AutoTime.Text = "เป็นเวลาปัจจุบันเสมอ";
      this.mnuItem_AutoTime.Click += new System.EventHandler(this.mnuItem_AutoTime_Click);
      // label49
      this.label49.AutoSize = true;
      this.label49.ForeColor = System.Drawing.Color.Blue;
      this.label49.Location = new System.Drawing.Point(723, 233);
      this.label49.Name = "label49";
      this.label49.Size = new System.Drawing.Size(76, 16);
      this.label49.TabIndex = 3;
      this.label49.Text = "เวลารับสินค้า";
      // RCP_panel_po
      this.RCP_panel_po.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.RCP_panel_po.Controls.Add(this.label46);
      this.RCP_panel_po.Controls.Add(this.RCP_gbxShowStatus);
      this.RCP_panel_po.Controls.Add(this.RCP_dgvPO);
      this.RCP_panel_po.Location = new System.Drawing.Point(362, 3);
      this.RCP_panel_po.Name = "RCP_panel_po";
      this.RCP_panel_po.Size = new System.Drawing.Size(457, 217);
      this.RCP_panel_po.TabIndex = 1;
      // label46
      this.label46.BackColor = System.Drawing.Color.Transparent;
      this.label46.Dock = System.Windows.Forms.DockStyle.Top;
      this.label46.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.label46.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label46.ForeColor = System.Drawing.Color.White;
      this.label46.Image = ((System.Drawing.Image)(resources.GetObject("label46.Image")));
      this.label46.Location = new System.Drawing.Point(0, 0);
      this.label46.Name = "label46";
      this.label46.Size = new System.Drawing.Size(453, 17);
      this.label46.TabIndex = 0;
      this.label46.Text = "เลือกใบสั่งซื้อ";
      this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // RCP_gbxShowStatus
      this.RCP_gbxShowStatus.Controls.Add(this.RCP_imbReloadPO);
      this.RCP_gbxShowStatus.Controls.Add(this.RCP_cbxShow2);
      this.RCP_gbxShowStatus.Controls.Add(this.RCP_cbxShow1);
      this.RCP_gbxShowStatus.Controls.Add(this.RCP_cbxShow3);
      this.RCP_gbxShowStatus.Controls.Add(this.RCP_cbxShow4);
      this.RCP_gbxShowStatus.ForeColor = System.Drawing.Color.Gray;
      this.RCP_gbxShowStatus.Location = new System.Drawing.Point(10, 28);
      this.RCP_gbxShowStatus.Name = "RCP_gbxShowStatus";
      this.RCP_gbxShowStatus.Size = new System.Drawing.Size(434, 51);
      this.RCP_gbxShowStatus.TabIndex = 1;
      this.RCP_gbxShowStatus.TabStop = false;
      this.RCP_gbxShowStatus.Text = "เลือกแสดงใบสั่งซื้อตามสถานะ";
      // RCP_imbReloadPO
      this.RCP_imbReloadPO.AutoSize = true;
      this.RCP_imbReloadPO.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.RCP_imbReloadPO.BackColor = System.Drawing.Color.Transparent;
      this.RCP_imbReloadPO.Cursor = System.Windows.Forms.Cursors.Hand;
      this.RCP_imbReloadPO.ImageButtonNormal = global::BradeLix.Properties.Resources.icon_reload01;
      this.RCP_imbReloadPO.ImageButtonPressed = global::BradeLix.Properties.Resources.icon_reload01_dn;
      this.RCP_imbReloadPO.ImageButtonSelected = global::BradeLix.Properties.Resources.icon_reload01_up;
      this.RCP_imbReloadPO.Location = new System.Drawing.Point(400, 19);
      this.RCP_imbReloadPO.Margin = new System.Windows.Forms.Padding(0);
      this.RCP_imbReloadPO.Name = "RCP_imbReloadPO";
      this.RCP_imbReloadPO.Size = new System.Drawing.Size(25, 25);
      this.RCP_imbReloadPO.TabIndex = 4;
      this.toolTip1.SetToolTip(this.RCP_imbReloadPO, "Reload");
      this.RCP_imbReloadPO.ImageButtonMouseClick += new ImageButtonMouseClickHandler(this.RCP_imbReloadPO_ImageButtonMouseClick);
      // RCP_cbxShow2
      this.RCP_cbxShow2.AutoSize = true;
      this.RCP_cbxShow2.ForeColor = System.Drawing.Color.Green;
      this.RCP_cbxShow2.Location = new System.Drawing.Point(176, 24);
      this.RCP_cbxShow2.Name = "RCP_cbxShow2";
      this.RCP_cbxShow2.Size = new System.Drawing.Size(47, 20);
      this.RCP_cbxShow2.TabIndex = 1;
      this.RCP_cbxShow2.Text = "เปิด";
      this.RCP_cbxShow2.UseVisualStyleBackColor = true;
      this.RCP_cbxShow2.CheckedChanged += new System.EventHandler(this.RCP_cbxShow2_CheckedChanged);
      // RCP_cbxShow1
      this.RCP_cbxShow1.AutoSize = true;
      this.RCP_cbxShow1.ForeColor = System.Drawing.Color.Black;
      this.RCP_cbxShow1.Location = new System.Drawing.Point(28, 24);
      this.RCP_cbxShow1.Name = "RCP_cbxShow1";
      this.RCP_cbxShow1.Size = new System.Drawing.Size(134, 20);
      this.RCP_cbxShow1.TabIndex = 0;
      this.RCP_cbxShow1.Text = "ยังไม่มีรายการสินค้า";
      this.RCP_cbxShow1.UseVisualStyleBackColor = true;
      this.RCP_cbxShow1.CheckedChanged += new System.EventHandler(this.RCP_cbxShow1_CheckedChanged);
      // RCP_cbxShow3
      this.RCP_cbxShow3.AutoSize = true;
      this.RCP_cbxShow3.ForeColor = System.Drawing.Color.DarkOrange;
      this.RCP_cbxShow3.Location = new System.Drawing.Point(236, 24);
      this.RCP_cbxShow3.Name = "RCP_cbxShow3";
      this.RCP_cbxShow3.Size = new System.Drawing.Size(43, 20);
      this.RCP_cbxShow3.TabIndex = 2;
      this.RCP_cbxShow3.Text = "ปิด";
      this.RCP_cbxShow3.UseVisualStyleBackColor = true;
      this.RCP_cbxShow3.CheckedChanged += new System.EventHandler(this.RCP_cbxShow3_CheckedChanged);
      // RCP_cbxShow4
      this.RCP_cbxShow4.AutoSize = true;
      this.RCP_cbxShow4.ForeColor = System.Drawing.Color.Red;
      this.RCP_cbxShow4.Location = new System.Drawing.Point(290, 24);
      this.RCP_cbxShow4.Name = "RCP_cbxShow4";
      this.RCP_cbxShow4.Size = new System.Drawing.Size(63, 20);
      this.RCP_cbxShow4.TabIndex = 3;
      this.RCP_cbxShow4.Text = "ยกเลิก";
      this.RCP_cbxShow4.UseVisualStyleBackColor = true;
      this.RCP_cbxShow4.CheckedChanged += new System.EventHandler(this.RCP_cbxShow4_CheckedChanged);
      // RCP_dgvPO
      this.RCP_dgvPO.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.RCP_dgvPO.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.RCP_dgvPO.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.RCP_dgvPO.Location = new System.Drawing.Point(0, 86);
      this.RCP_dgvPO.Name = "RCP_dgvPO";
      this.RCP_dgvPO.RowTemplate.Height = 24;
      this.RCP_dgvPO.Size = new System.Drawing.Size(453, 127);
      this.RCP_dgvPO.TabIndex = 2;
      this.RCP_dgvPO.SelectionChanged += new System.EventHandler(this.RCP_dgvPO_SelectionChanged);
      // RCP_panel_receipt
      this.RCP_panel_receipt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.RCP_panel_receipt.Controls.Add(this.RCP_lbIsVATregisteredBill);
      this.RCP_panel_receipt.Controls.Add(this.RCP_radConsignOrder);
      this.RCP_panel_receipt.Controls.Add(this.RCP_radPurchaseOrder);
      this.RCP_panel_receipt.Controls.Add(this.RCP_btSaveNew);
      this.RCP_panel_receipt.Controls.Add(this.label75);
      this.RCP_panel_receipt.Controls.Add(this.RCP_lbTipVendorName);
      this.RCP_panel_receipt.Controls.Add(this.label52);
      this.RCP_panel_receipt.Controls.Add(this.RCP_atcVendorName);
      this.RCP_panel_receipt.Controls.Add(this.RCP_btRcDelete);
      this.RCP_panel_receipt.Controls.Add(this.RCP_mccVendorId);
      this.RCP_panel_receipt.Controls.Add(this.RCP_tbxRefNo);
      this.RCP_panel_receipt.Controls.Add(this.label73);
      this.RCP_panel_receipt.Controls.Add(this.RCP_btPrint);
      this.RCP_panel_receipt.Controls.Add(this.RCP_pbxMnu_RcNo);
      this.RCP_panel_receipt.Controls.Add(this.RCP_mccRcNo);
      this.RCP_panel_receipt.Controls.Add(this.label72);
      this.RCP_panel_receipt.Controls.Add(this.RCP_btNewRc);
      this.RCP_panel_receipt.Controls.Add(this.label65);
      this.RCP_panel_receipt.Controls.Add(this.label47);
      this.RCP_panel_receipt.Controls.Add(this.RCP_dtpReceiptDate);
      this.RCP_panel_receipt.Controls.Add(this.label14);
      this.RCP_panel_receipt.Controls.Add(this.RCP_dtpPayDueDate);
      this.RCP_panel_receipt.Location = new System.Drawing.Point(0, 3);
      this.RCP_panel_receipt.Name = "RCP_panel_receipt";
      this.RCP_panel_receipt.Size = new System.Drawing.Size(358, 282);
      this.RCP_panel_receipt.TabIndex = 0;
      // RCP_lbIsVATregisteredBill
      this.RCP_lbIsVATregisteredBill.AutoSize = true;
      this.RCP_lbIsVATregisteredBill.ForeColor = System.Drawing.Color.Silver;
      this.RCP_lbIsVATregisteredBill.Location = new System.Drawing.Point(1, 18);
      this.RCP_lbIsVATregisteredBill.Name = "RCP_lbIsVATregisteredBill";
      this.RCP_lbIsVATregisteredBill.Size = new System.Drawing.Size(94, 16);
      this.RCP_lbIsVATregisteredBill.TabIndex = 99;
      this.RCP_lbIsVATregisteredBill.Text = "VAT registered";
      this.toolTip1.SetToolTip(this.RCP_lbIsVATregisteredBill, "ใบรับสินค้าใบนี้ ถูกเปิดขึ้นในขณะที่มีการตั้งค่าให้เป็น\r\nผู้ประกอบการจดทะเบียนภาษีมูลค่าเพิ่ม");
      this.RCP_lbIsVATregisteredBill.Visible = false;
      // RCP_radConsignOrder
      this.RCP_radConsignOrder.AutoSize = true;
      this.RCP_radConsignOrder.ForeColor = System.Drawing.Color.Blue;
      this.RCP_radConsignOrder.Location = new System.Drawing.Point(16, 65);
      this.RCP_radConsignOrder.Name = "RCP_radConsignOrder";
      this.RCP_radConsignOrder.Size = new System.Drawing.Size(114, 20);
      this.RCP_radConsignOrder.TabIndex = 2;
      this.RCP_radConsignOrder.Text = "สินค้ารับฝากขาย";
      this.RCP_radConsignOrder.UseVisualStyleBackColor = true;
      this.RCP_radConsignOrder.CheckedChanged += new System.EventHandler(this.RCP_radConsignOrder_CheckedChanged);
      // RCP_radPurchaseOrder
      this.RCP_radPurchaseOrder.AutoSize = true;
      this.RCP_radPurchaseOrder.Checked = true;
      this.RCP_radPurchaseOrder.ForeColor = System.Drawing.Color.Blue;
      this.RCP_radPurchaseOrder.Location = new System.Drawing.Point(16, 43);
      this.RCP_radPurchaseOrder.Name = "RCP_radPurchaseOrder";
      this.RCP_radPurchaseOrder.Size = new System.Drawing.Size(96, 20);
      this.RCP_radPurchaseOrder.TabIndex = 1;
      this.RCP_radPurchaseOrder.TabStop = true;
      this.RCP_radPurchaseOrder.Text = "สินค้าที่สั่งซื้อ";
      this.RCP_radPurchaseOrder.UseVisualStyleBackColor = true;
      this.RCP_radPurchaseOrder.CheckedChanged += new System.EventHandler(this.RCP_radPurchaseOrder_CheckedChanged);
      // RCP_btSaveNew
      this.RCP_btSaveNew.BackColor = System.Drawing.Color.Transparent;
      this.RCP_btSaveNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.RCP_btSaveNew.FlatAppearance.BorderSize = 0;
      this.RCP_btSaveNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      this.RCP_btSaveNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
      this.RCP_btSaveNew.ForeColor = System.Drawing.Color.Blue;
      this.RCP_btSaveNew.Image = ((System.Drawing.Image)(resources.GetObject("RCP_btSaveNew.Image")));
      this.RCP_btSaveNew.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.RCP_btSaveNew.Location = new System.Drawing.Point(9, 243);
      this.RCP_btSaveNew.Name = "RCP_btSaveNew";
      this.RCP_btSaveNew.Size = new System.Drawing.Size(146, 30);
      this.RCP_btSaveNew.TabIndex = 18;
      this.RCP_btSaveNew.Text = "สร้างใบรับสินค้า";
      this.RCP_btSaveNew.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.toolTip1.SetToolTip(this.RCP_btSaveNew, "[F9] - บันทึกการสร้างใบรับสินค้า");
      this.RCP_btSaveNew.UseVisualStyleBackColor = false;
      this.RCP_btSaveNew.Click += new System.EventHandler(this.RCP_btSaveNew_Click);
      // label75
      this.label75.AutoSize = true;
      this.label75.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label75.ForeColor = System.Drawing.Color.Green;
      this.label75.Location = new System.Drawing.Point(13, 93);
      this.label75.Name = "label75";
      this.label75.Size = new System.Drawing.Size(147, 16);
      this.label75.TabIndex = 6;
      this.label75.Text = "รหัสผู้ขาย/ตัวแทนจำหน่าย";
      // RCP_lbTipVendorName
      this.RCP_lbTipVendorName.AutoSize = true;
      this.RCP_lbTipVendorName.BackColor = System.Drawing.Color.Gold;
      this.RCP_lbTipVendorName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.RCP_lbTipVendorName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.RCP_lbTipVendorName.Location = new System.Drawing.Point(30, 144);
      this.RCP_lbTipVendorName.Name = "RCP_lbTipVendorName";
      this.RCP_lbTipVendorName.Size = new System.Drawing.Size(314, 16);
      this.RCP_lbTipVendorName.TabIndex = 10;
      this.RCP_lbTipVendorName.Text = "(ป้อนบางส่วนของ ชื่อบริษัท/ชื่อ/นามสกุล/ชื่อเล่น ของผู้ติดต่อ)";
      this.RCP_lbTipVendorName.Visible = false;
      // label52
      this.label52.AutoSize = true;
      this.label52.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label52.ForeColor = System.Drawing.Color.Green;
      this.label52.Location = new System.Drawing.Point(13, 124);
      this.label52.Name = "label52";
      this.label52.Size = new System.Drawing.Size(24, 16);
      this.label52.TabIndex = 8;
      this.label52.Text = "ชื่อ";
      // RCP_atcVendorName
      this.RCP_atcVendorName.BackColor = System.Drawing.Color.White;
      this.RCP_atcVendorName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.RCP_atcVendorName.ForeColor = System.Drawing.SystemColors.WindowText;
      this.RCP_atcVendorName.Location = new System.Drawing.Point(57, 121);
      this.RCP_atcVendorName.Name = "RCP_atcVendorName";
      this.RCP_atcVendorName.Size = new System.Drawing.Size(285, 23);
      this.RCP_atcVendorName.TabIndex = 9;
      this.RCP_atcVendorName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RCP_atcVendorName_KeyDown);
      this.RCP_atcVendorName.Leave += new System.EventHandler(this.RCP_atcVendorName_Leave);
      this.RCP_atcVendorName.Enter += new System.EventHandler(this.RCP_atcVendorName_Enter);
      // RCP_btRcDelete
      this.RCP_btRcDelete.BackColor = System.Drawing.Color.Transparent;
      this.RCP_btRcDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.RCP_btRcDelete.FlatAppearance.BorderSize = 0;
      this.RCP_btRcDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      this.RCP_btRcDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
      this.RCP_btRcDelete.ForeColor = System.Drawing.Color.DarkRed;
      this.RCP_btRcDelete.Image = ((System.Drawing.Image)(resources.GetObject("RCP_btRcDelete.Image")));
      this.RCP_btRcDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.RCP_btRcDelete.Location = new System.Drawing.Point(9, 244);
      this.RCP_btRcDelete.Name = "RCP_btRcDelete";
      this.RCP_btRcDelete.Size = new System.Drawing.Size(146, 30);
      this.RCP_btRcDelete.TabIndex = 17;
      this.RCP_btRcDelete.Text = "ลบใบรับสินค้า";
      this.RCP_btRcDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.RCP_btRcDelete.UseVisualStyleBackColor = false;
      this.RCP_btRcDelete.Click += new System.EventHandler(this.RCP_btRcDelete_Click);
      // RCP_mccVendorId
      this.RCP_mccVendorId.BackColor = System.Drawing.Color.LightYellow;
      this.RCP_mccVendorId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.RCP_mccVendorId.Font = new System.Drawing.Font("Tahoma", 9.75F);
      this.RCP_mccVendorId.ForeColor = System.Drawing.SystemColors.WindowText;
      this.RCP_mccVendorId.Location = new System.Drawing.Point(190, 90);
      this.RCP_mccVendorId.Name = "RCP_mccVendorId";
      this.RCP_mccVendorId.Size = new System.Drawing.Size(152, 23);
      this.RCP_mccVendorId.TabIndex = 7;
      this.RCP_mccVendorId.TextChanged += new System.EventHandler(this.RCP_mccVendorId_TextChanged);
      this.RCP_mccVendorId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RCP_mccVendorId_KeyDown);
      // RCP_tbxRefNo
      this.RCP_tbxRefNo.Location = new System.Drawing.Point(180, 152);
      this.RCP_tbxRefNo.Name = "RCP_tbxRefNo";
      this.RCP_tbxRefNo.Size = new System.Drawing.Size(162, 23);
      this.RCP_tbxRefNo.TabIndex = 12;
      this.toolTip1.SetToolTip(this.RCP_tbxRefNo, "เลฃที่ใบส่งสินค้า/ใบกำกับภาษี");
      this.RCP_tbxRefNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RCP_tbxRefNo_KeyDown);
      this.RCP_tbxRefNo.Leave += new System.EventHandler(this.RCP_tbxRefNo_Leave);
      // label73
      this.label73.AutoSize = true;
      this.label73.Location = new System.Drawing.Point(13, 156);
      this.label73.Name = "label73";
      this.label73.Size = new System.Drawing.Size(112, 16);
      this.label73.TabIndex = 11;
      this.label73.Text = "เลฃที่เอกสารอ้างอิง";
      // RCP_btPrint
      this.RCP_btPrint.BackColor = System.Drawing.Color.Transparent;
      this.RCP_btPrint.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.RCP_btPrint.FlatAppearance.BorderSize = 0;
      this.RCP_btPrint.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      this.RCP_btPrint.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
      this.RCP_btPrint.ForeColor = System.Drawing.Color.SaddleBrown;
      this.RCP_btPrint.Image = ((System.Drawing.Image)(resources.GetObject("RCP_btPrint.Image")));
      this.RCP_btPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.RCP_btPrint.Location = new System.Drawing.Point(196, 242);
      this.RCP_btPrint.Name = "RCP_btPrint";
      this.RCP_btPrint.Size = new System.Drawing.Size(146, 31);
      this.RCP_btPrint.TabIndex = 19;
      this.RCP_btPrint.Text = "พิมพ์ใบรับสินค้า";
      this.RCP_btPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.RCP_btPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.toolTip1.SetToolTip(this.RCP_btPrint, "[F10] - พิมพ์ใบรับสินค้า");
      this.RCP_btPrint.UseVisualStyleBackColor = false;
      this.RCP_btPrint.Click += new System.EventHandler(this.RCP_btPrint_Click);
      // RCP_pbxMnu_RcNo
      this.RCP_pbxMnu_RcNo.ContextMenuStrip = this.RCP_cmsRcFilter;
      this.RCP_pbxMnu_RcNo.Image = global::BradeLix.Properties.Resources.ico_call_menu;
      this.RCP_pbxMnu_RcNo.Location = new System.Drawing.Point(156, 39);
      this.RCP_pbxMnu_RcNo.Name = "RCP_pbxMnu_RcNo";
      this.RCP_pbxMnu_RcNo.Size = new System.Drawing.Size(13, 14);
      this.RCP_pbxMnu_RcNo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.RCP_pbxMnu_RcNo.TabIndex = 98;
      this.RCP_pbxMnu_RcNo.TabStop = false;
      this.toolTip1.SetToolTip(this.RCP_pbxMnu_RcNo, "คลิ๊กขวาเพื่อแสดงเมนู");
      // RCP_cmsRcFilter
      this.RCP_cmsRcFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RCP_tsmiCurrentMonth,
            this.RCP_tsmiCurrentYear,
            this.RCP_tsmiLast2Years,
            this.RCP_tsmiLast3Years,
            this.RCP_tsmiShowAllTime});
      this.RCP_cmsRcFilter.Name = "cmsInvoiceNoFilter";
      this.RCP_cmsRcFilter.ShowCheckMargin = true;
      this.RCP_cmsRcFilter.ShowImageMargin = false;
      this.RCP_cmsRcFilter.Size = new System.Drawing.Size(225, 114);
      // RCP_tsmiCurrentMonth
      this.RCP_tsmiCurrentMonth.Name = "RCP_tsmiCurrentMonth";
      this.RCP_tsmiCurrentMonth.Size = new System.Drawing.Size(224, 22);
      this.RCP_tsmiCurrentMonth.Text = "เฉพาะเดือนปัจจุบัน";
      this.RCP_tsmiCurrentMonth.Click += new System.EventHandler(this.RCP_tsmiCurrentMonth_Click);
      // RCP_tsmiCurrentYear
      this.RCP_tsmiCurrentYear.Name = "RCP_tsmiCurrentYear";
      this.RCP_tsmiCurrentYear.Size = new System.Drawing.Size(224, 22);
      this.RCP_tsmiCurrentYear.Text = "เฉพาะปีปัจจุบัน";
      this.RCP_tsmiCurrentYear.Click += new System.EventHandler(this.RCP_tsmiCurrentYear_Click);
      // RCP_tsmiLast2Years
      this.RCP_tsmiLast2Years.Name = "RCP_tsmiLast2Years";
      this.RCP_tsmiLast2Years.Size = new System.Drawing.Size(224, 22);
      this.RCP_tsmiLast2Years.Text = "ตั้งแต่ปี ";
      this.RCP_tsmiLast2Years.Click += new System.EventHandler(this.RCP_tsmiLast2Years_Click);
      // RCP_tsmiLast3Years
      this.RCP_tsmiLast3Years.Name = "RCP_tsmiLast3Years";
      this.RCP_tsmiLast3Years.Size = new System.Drawing.Size(224, 22);
      this.RCP_tsmiLast3Years.Text = "ตั้งแต่ปี ";
      this.RCP_tsmiLast3Years.Click += new System.EventHandler(this.RCP_tsmiLast3Years_Click);
      // RCP_tsmiShowAllTime
      this.RCP_tsmiShowAllTime.CheckOnClick = true;
      this.RCP_tsmiShowAllTime.Name = "RCP_tsmiShowAllTime";
      this.RCP_tsmiShowAllTime.Size = new System.Drawing.Size(224, 22);
      this.RCP_tsmiShowAllTime.Text = "แสดงใบรับสินค้าของทุกช่วงเวลา";
      this.RCP_tsmiShowAllTime.Click += new System.EventHandler(this.RCP_tsmiShowAllTime_Click);
      // RCP_mccRcNo
      this.RCP_mccRcNo.BackColor = System.Drawing.Color.Lavender;
      this.RCP_mccRcNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
      this.RCP_mccRcNo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
      this.RCP_mccRcNo.ForeColor = System.Drawing.Color.DarkRed;
      this.RCP_mccRcNo.Location = new System.Drawing.Point(156, 56);
      this.RCP_mccRcNo.Name = "RCP_mccRcNo";
      this.RCP_mccRcNo.Size = new System.Drawing.Size(154, 26);
      this.RCP_mccRcNo.TabIndex = 4;
      this.RCP_mccRcNo.TextChanged += new System.EventHandler(this.RCP_mccRcNo_TextChanged);
      this.RCP_mccRcNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RCP_mccRcNo_KeyDown);
      // label72
      this.label72.AutoSize = true;
      this.label72.Location = new System.Drawing.Point(175, 37);
      this.label72.Name = "label72";
      this.label72.Size = new System.Drawing.Size(105, 16);
      this.label72.TabIndex = 3;
      this.label72.Text = "เลฃที่ใบรับสินค้า :";
      // RCP_btNewRc
      this.RCP_btNewRc.Cursor = System.Windows.Forms.Cursors.Hand;
      this.RCP_btNewRc.FlatAppearance.BorderSize = 0;
      this.RCP_btNewRc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
      this.RCP_btNewRc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
      this.RCP_btNewRc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.RCP_btNewRc.ForeColor = System.Drawing.Color.Navy;
      this.RCP_btNewRc.Image = ((System.Drawing.Image)(resources.GetObject("RCP_btNewRc.Image")));
      this.RCP_btNewRc.Location = new System.Drawing.Point(313, 52);
      this.RCP_btNewRc.Name = "RCP_btNewRc";
      this.RCP_btNewRc.Size = new System.Drawing.Size(29, 29);
      this.RCP_btNewRc.TabIndex = 5;
      this.RCP_btNewRc.TabStop = false;
      this.toolTip1.SetToolTip(this.RCP_btNewRc, "[F3] - เปิดใบรับสินค้าใหม่");
      this.RCP_btNewRc.UseVisualStyleBackColor = true;
      this.RCP_btNewRc.MouseLeave += new System.EventHandler(this.RCP_btNewRc_MouseLeave);
      this.RCP_btNewRc.Click += new System.EventHandler(this.RCP_btNewRc_Click);
      this.RCP_btNewRc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RCP_btNewRc_MouseDown);
      this.RCP_btNewRc.MouseHover += new System.EventHandler(this.RCP_btNewRc_MouseHover);
      this.RCP_btNewRc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RCP_btNewRc_MouseUp);
      // label65
      this.label65.BackColor = System.Drawing.Color.Transparent;
      this.label65.Dock = System.Windows.Forms.DockStyle.Top;
      this.label65.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.label65.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label65.ForeColor = System.Drawing.Color.White;
      this.label65.Image = ((System.Drawing.Image)(resources.GetObject("label65.Image")));
      this.label65.Location = new System.Drawing.Point(0, 0);
      this.label65.Name = "label65";
      this.label65.Size = new System.Drawing.Size(354, 17);
      this.label65.TabIndex = 0;
      this.label65.Text = "ข้อมูลใบรับสินค้า";
      this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // label47
      this.label47.AutoSize = true;
      this.label47.Location = new System.Drawing.Point(13, 187);
      this.label47.Name = "label47";
      this.label47.Size = new System.Drawing.Size(75, 16);
      this.label47.TabIndex = 13;
      this.label47.Text = "วันที่รับสินค้า";
      // RCP_dtpReceiptDate
      this.RCP_dtpReceiptDate.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.RCP_dtpReceiptDate.ContextMenuStrip = this.cmnuReceiveTime;
      this.RCP_dtpReceiptDate.Location = new System.Drawing.Point(180, 182);
      this.RCP_dtpReceiptDate.Name = "RCP_dtpReceiptDate";
      this.RCP_dtpReceiptDate.Size = new System.Drawing.Size(162, 23);
      this.RCP_dtpReceiptDate.TabIndex = 14;
      this.RCP_dtpReceiptDate.ValueChanged += new System.EventHandler(this.RCP_dtpReceiptDate_ValueChanged);
      this.RCP_dtpReceiptDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RCP_dtpReceiptDate_KeyDown);
      // label14
      this.label14.AutoSize = true;
      this.label14.ForeColor = System.Drawing.Color.Brown;
      this.label14.Location = new System.Drawing.Point(13, 215);
      this.label14.Name = "label14";
      this.label14.Size = new System.Drawing.Size(90, 16);
      this.label14.TabIndex = 15;
      this.label14.Text = "กำหนดชำระเงิน";
      // RCP_dtpPayDueDate
      this.RCP_dtpPayDueDate.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.RCP_dtpPayDueDate.CalendarForeColor = System.Drawing.Color.MediumBlue;
      this.RCP_dtpPayDueDate.CalendarMonthBackground = System.Drawing.Color.MistyRose;
      this.RCP_dtpPayDueDate.Location = new System.Drawing.Point(180, 212);
      this.RCP_dtpPayDueDate.Name = "RCP_dtpPayDueDate";
      this.RCP_dtpPayDueDate.Size = new System.Drawing.Size(162, 23);
      this.RCP_dtpPayDueDate.TabIndex = 16;
      this.RCP_dtpPayDueDate.ValueChanged += new System.EventHandler(this.RCP_dtpPayDate_ValueChanged);
      this.RCP_dtpPayDueDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RCP_dtpPayDueDate_KeyDown);
      // RCP_dtpReceiptTime
      this.RCP_dtpReceiptTime.ContextMenuStrip = this.cmnuReceiveTime;
      this.RCP_dtpReceiptTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
      this.RCP_dtpReceiptTime.Location = new System.Drawing.Point(724, 256);
      this.RCP_dtpReceiptTime.Name = "RCP_dtpReceiptTime";
      this.RCP_dtpReceiptTime.ShowUpDown = true;
      this.RCP_dtpReceiptTime.Size = new System.Drawing.Size(84, 23);
      this.RCP_dtpReceiptTime.TabIndex = 4;
      // tabPagePAY
      this.tabPagePAY.BackColor = System.Drawing.Color.AliceBlue;
      this.tabPagePAY.Controls.Add(this.panel7);
      this.tabPagePAY.Controls.Add(this.PAY_btReportCreditor);
      this.tabPagePAY.Controls.Add(this.PAY_dgvPaymentList);
      this.tabPagePAY.Controls.Add(this.PAY_dgvReceiptList);
      this.tabPagePAY.Controls.Add(this.PAY_btReportPayment);
      this.tabPagePAY.Controls.Add(this.pictureBox3);
      this.tabPagePAY.Controls.Add(this.pictureBox2);
      this.tabPagePAY.Controls.Add(this.pictureBox1);
      this.tabPagePAY.Controls.Add(this.PAY_cbxHidePay);
      this.tabPagePAY.ForeColor = System.Drawing.Color.SlateGray;
      this.tabPagePAY.Location = new System.Drawing.Point(4, 25);
      this.tabPagePAY.Name = "tabPagePAY";
      this.tabPagePAY.Size = new System.Drawing.Size(1005, 618);
      this.tabPagePAY.TabIndex = 3;
      this.tabPagePAY.Text = "ระบบจัดซื้อ : ชำระเงิน";
      this.tabPagePAY.Enter += new System.EventHandler(this.tabPagePAY_Enter);
      // panel7
      this.panel7.BackColor = System.Drawing.Color.LightSteelBlue;
      this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel7.Controls.Add(this.panel9);
      this.panel7.Location = new System.Drawing.Point(20, 59);
      this.panel7.Name = "panel7";
      this.panel7.Size = new System.Drawing.Size(468, 116);
      this.panel7.TabIndex = 0;
      // panel9
      this.panel9.BackColor = System.Drawing.Color.AliceBlue;
      this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.panel9.Controls.Add(this.label88);
      this.panel9.Controls.Add(this.PAY_lbTipVendorName);
      this.panel9.Controls.Add(this.label90);
      this.panel9.Controls.Add(this.PAY_atcVendorName);
      this.panel9.Controls.Add(this.PAY_mccVendorId);
      this.panel9.Location = new System.Drawing.Point(6, 6);
      this.panel9.Name = "panel9";
      this.panel9.Size = new System.Drawing.Size(452, 101);
      this.panel9.TabIndex = 0;
      // label88
      this.label88.AutoSize = true;
      this.label88.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label88.ForeColor = System.Drawing.Color.Green;
      this.label88.Location = new System.Drawing.Point(28, 22);
      this.label88.Name = "label88";
      this.label88.Size = new System.Drawing.Size(147, 16);
      this.label88.TabIndex = 0;
      this.label88.Text = "รหัสผู้ขาย/ตัวแทนจำหน่าย";
      // PAY_lbTipVendorName
      this.PAY_lbTipVendorName.AutoSize = true;
      this.PAY_lbTipVendorName.BackColor = System.Drawing.Color.Gold;
      this.PAY_lbTipVendorName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.PAY_lbTipVendorName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.PAY_lbTipVendorName.Location = new System.Drawing.Point(103, 74);
      this.PAY_lbTipVendorName.Name = "PAY_lbTipVendorName";
      this.PAY_lbTipVendorName.Size = new System.Drawing.Size(314, 16);
      this.PAY_lbTipVendorName.TabIndex = 4;
      this.PAY_lbTipVendorName.Text = "(ป้อนบางส่วนของ ชื่อบริษัท/ชื่อ/นามสกุล/ชื่อเล่น ของผู้ติดต่อ)";
      this.PAY_lbTipVendorName.Visible = false;
      // label90
      this.label90.AutoSize = true;
      this.label90.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.label90.ForeColor = System.Drawing.Color.Green;
      this.label90.Location = new System.Drawing.Point(28, 54);
      this.label90.Name = "label90";
      this.label90.Size = new System.Drawing.Size(24, 16);
      this.label90.TabIndex = 2;
      this.label90.Text = "ชื่อ";
      // PAY_atcVendorName
      this.PAY_atcVendorName.BackColor = System.Drawing.Color.White;
      this.PAY_atcVendorName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
      this.PAY_atcVendorName.ForeColor = System.Drawing.SystemColors.WindowText;
      this.PAY_atcVendorName.Location = new System.Drawing.Point(72, 51);
      }
	}
}
