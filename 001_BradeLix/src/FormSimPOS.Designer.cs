namespace BradeLix
{
    partial class FormSimPOS
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bt_toggleWindow = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cacItem = new System.Windows.Forms.TextBox();
            this.lbItem = new System.Windows.Forms.Label();
            this.lbInvoiceNo = new System.Windows.Forms.Label();
            this.pbxInvoiceList = new System.Windows.Forms.PictureBox();
            this.gpxReceiptTerm = new System.Windows.Forms.GroupBox();
            this.radCreditCard = new System.Windows.Forms.RadioButton();
            this.radCredit = new System.Windows.Forms.RadioButton();
            this.radCash = new System.Windows.Forms.RadioButton();
            this.cacCustomer = new System.Windows.Forms.TextBox();
            this.lbSaleDateTime = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.dgvSaleList = new System.Windows.Forms.DataGridView();
            this.label27 = new System.Windows.Forms.Label();
            this.tbxDiscountAmount = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.lbDiscount = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.tbxTotalAmount = new System.Windows.Forms.TextBox();
            this.tbxDiscountRate = new System.Windows.Forms.TextBox();
            this.lbTotalAmount = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pbxProduct = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timerSaleDateTime = new System.Windows.Forms.Timer(this.components);
            this.lbCustomerId = new System.Windows.Forms.Label();
            this.lbItemCode = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxInvoiceList)).BeginInit();
            this.gpxReceiptTerm.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaleList)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxProduct)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bt_toggleWindow
            // 
            this.bt_toggleWindow.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.bt_toggleWindow.Location = new System.Drawing.Point(749, 20);
            this.bt_toggleWindow.Name = "bt_toggleWindow";
            this.bt_toggleWindow.Size = new System.Drawing.Size(134, 33);
            this.bt_toggleWindow.TabIndex = 3;
            this.bt_toggleWindow.Text = "Toggle Window";
            this.bt_toggleWindow.UseVisualStyleBackColor = true;
            this.bt_toggleWindow.Click += new System.EventHandler(this.btToggleWindow_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.lbItemCode);
            this.splitContainer1.Panel1.Controls.Add(this.lbCustomerId);
            this.splitContainer1.Panel1.Controls.Add(this.cacItem);
            this.splitContainer1.Panel1.Controls.Add(this.lbItem);
            this.splitContainer1.Panel1.Controls.Add(this.lbInvoiceNo);
            this.splitContainer1.Panel1.Controls.Add(this.pbxInvoiceList);
            this.splitContainer1.Panel1.Controls.Add(this.gpxReceiptTerm);
            this.splitContainer1.Panel1.Controls.Add(this.cacCustomer);
            this.splitContainer1.Panel1.Controls.Add(this.lbSaleDateTime);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Size = new System.Drawing.Size(1008, 152);
            this.splitContainer1.SplitterDistance = 557;
            this.splitContainer1.TabIndex = 15;
            // 
            // cacItem
            // 
            this.cacItem.Location = new System.Drawing.Point(15, 114);
            this.cacItem.Name = "cacItem";
            this.cacItem.Size = new System.Drawing.Size(394, 26);
            this.cacItem.TabIndex = 9;
            this.toolTip1.SetToolTip(this.cacItem, "ป้อนบาร์โค้ด/รหัสสินค้า/ชื่อการค้า/ชื่อสามัญทางยา");
            // 
            // lbItem
            // 
            this.lbItem.AutoSize = true;
            this.lbItem.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItem.ForeColor = System.Drawing.Color.SlateGray;
            this.lbItem.Location = new System.Drawing.Point(12, 95);
            this.lbItem.Name = "lbItem";
            this.lbItem.Size = new System.Drawing.Size(223, 16);
            this.lbItem.TabIndex = 8;
            this.lbItem.Text = "บาร์โค้ด/รหัสสินค้า/ชื่อการค้า/ชื่อสามัญฯ";
            this.toolTip1.SetToolTip(this.lbItem, "ป้อนรหัส/ชื่อ/หมายเลขโทรศัพท์สมาชิก");
            // 
            // lbInvoiceNo
            // 
            this.lbInvoiceNo.AutoSize = true;
            this.lbInvoiceNo.ForeColor = System.Drawing.Color.Red;
            this.lbInvoiceNo.Location = new System.Drawing.Point(212, 13);
            this.lbInvoiceNo.Name = "lbInvoiceNo";
            this.lbInvoiceNo.Size = new System.Drawing.Size(83, 18);
            this.lbInvoiceNo.TabIndex = 7;
            this.lbInvoiceNo.Text = "lbInvoiceNo";
            // 
            // pbxInvoiceList
            // 
            this.pbxInvoiceList.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxInvoiceList.Image = global::BradeLix.Properties.Resources.ico_find01;
            this.pbxInvoiceList.Location = new System.Drawing.Point(180, 12);
            this.pbxInvoiceList.Name = "pbxInvoiceList";
            this.pbxInvoiceList.Size = new System.Drawing.Size(26, 19);
            this.pbxInvoiceList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxInvoiceList.TabIndex = 6;
            this.pbxInvoiceList.TabStop = false;
            this.pbxInvoiceList.Click += new System.EventHandler(this.pbxInvoiceList_Click);
            // 
            // gpxReceiptTerm
            // 
            this.gpxReceiptTerm.BackColor = System.Drawing.Color.Transparent;
            this.gpxReceiptTerm.Controls.Add(this.radCreditCard);
            this.gpxReceiptTerm.Controls.Add(this.radCredit);
            this.gpxReceiptTerm.Controls.Add(this.radCash);
            this.gpxReceiptTerm.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gpxReceiptTerm.ForeColor = System.Drawing.Color.SlateGray;
            this.gpxReceiptTerm.Location = new System.Drawing.Point(417, 44);
            this.gpxReceiptTerm.Name = "gpxReceiptTerm";
            this.gpxReceiptTerm.Size = new System.Drawing.Size(130, 96);
            this.gpxReceiptTerm.TabIndex = 5;
            this.gpxReceiptTerm.TabStop = false;
            this.gpxReceiptTerm.Text = "เงื่อนไขการชำระเงิน";
            // 
            // radCreditCard
            // 
            this.radCreditCard.AutoSize = true;
            this.radCreditCard.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radCreditCard.ForeColor = System.Drawing.Color.Navy;
            this.radCreditCard.Location = new System.Drawing.Point(26, 46);
            this.radCreditCard.Name = "radCreditCard";
            this.radCreditCard.Size = new System.Drawing.Size(82, 20);
            this.radCreditCard.TabIndex = 1;
            this.radCreditCard.TabStop = true;
            this.radCreditCard.Text = "บัตรเครดิต";
            this.radCreditCard.UseVisualStyleBackColor = true;
            // 
            // radCredit
            // 
            this.radCredit.AutoSize = true;
            this.radCredit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radCredit.ForeColor = System.Drawing.Color.Navy;
            this.radCredit.Location = new System.Drawing.Point(26, 69);
            this.radCredit.Name = "radCredit";
            this.radCredit.Size = new System.Drawing.Size(68, 20);
            this.radCredit.TabIndex = 2;
            this.radCredit.Text = "ขายเชื่อ";
            this.radCredit.UseVisualStyleBackColor = true;
            // 
            // radCash
            // 
            this.radCash.AutoSize = true;
            this.radCash.Checked = true;
            this.radCash.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radCash.ForeColor = System.Drawing.Color.Navy;
            this.radCash.Location = new System.Drawing.Point(26, 23);
            this.radCash.Name = "radCash";
            this.radCash.Size = new System.Drawing.Size(60, 20);
            this.radCash.TabIndex = 0;
            this.radCash.TabStop = true;
            this.radCash.Text = "เงินสด";
            this.radCash.UseVisualStyleBackColor = true;
            // 
            // cacCustomer
            // 
            this.cacCustomer.Location = new System.Drawing.Point(15, 61);
            this.cacCustomer.Name = "cacCustomer";
            this.cacCustomer.Size = new System.Drawing.Size(394, 26);
            this.cacCustomer.TabIndex = 3;
            this.toolTip1.SetToolTip(this.cacCustomer, "ป้อนบาร์โค้ด/รหัส/ชื่อ/หมายเลขโทรศัพท์ของสมาชิก");
            // 
            // lbSaleDateTime
            // 
            this.lbSaleDateTime.ForeColor = System.Drawing.Color.Blue;
            this.lbSaleDateTime.Location = new System.Drawing.Point(365, 12);
            this.lbSaleDateTime.Name = "lbSaleDateTime";
            this.lbSaleDateTime.Size = new System.Drawing.Size(182, 23);
            this.lbSaleDateTime.TabIndex = 2;
            this.lbSaleDateTime.Text = "dd/mm/yyyy hh:mm:ss";
            this.lbSaleDateTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.Color.SlateGray;
            this.label4.Location = new System.Drawing.Point(12, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(184, 16);
            this.label4.TabIndex = 1;
            this.label4.Text = "บาร์โค้ด/รหัส/ชื่อ/เบอร์โทร ลูกค้า";
            this.toolTip1.SetToolTip(this.label4, "ป้อนบาร์โค้ด หรือ รหัสลูค้า หรือ ชื่อ หรือ หมายเลขโทรศัพท์ของลูกค้า(สมาชิก)");
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.SlateGray;
            this.label3.Location = new System.Drawing.Point(12, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(171, 18);
            this.label3.TabIndex = 0;
            this.label3.Text = "ใบเสร็จรับเงิน/ใบกำกับภาษี";
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Black;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("Arial", 72F, System.Drawing.FontStyle.Bold);
            this.label2.ForeColor = System.Drawing.Color.Lime;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(447, 152);
            this.label2.TabIndex = 16;
            this.label2.Text = "99999.99";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer2.Location = new System.Drawing.Point(0, 152);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.dgvSaleList);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.label27);
            this.splitContainer2.Panel2.Controls.Add(this.tbxDiscountAmount);
            this.splitContainer2.Panel2.Controls.Add(this.label24);
            this.splitContainer2.Panel2.Controls.Add(this.lbDiscount);
            this.splitContainer2.Panel2.Controls.Add(this.label23);
            this.splitContainer2.Panel2.Controls.Add(this.tbxTotalAmount);
            this.splitContainer2.Panel2.Controls.Add(this.tbxDiscountRate);
            this.splitContainer2.Panel2.Controls.Add(this.lbTotalAmount);
            this.splitContainer2.Panel2.Controls.Add(this.panel2);
            this.splitContainer2.Size = new System.Drawing.Size(1008, 519);
            this.splitContainer2.SplitterDistance = 317;
            this.splitContainer2.TabIndex = 16;
            // 
            // dgvSaleList
            // 
            this.dgvSaleList.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvSaleList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSaleList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSaleList.Location = new System.Drawing.Point(0, 0);
            this.dgvSaleList.Name = "dgvSaleList";
            this.dgvSaleList.RowTemplate.Height = 23;
            this.dgvSaleList.Size = new System.Drawing.Size(1008, 317);
            this.dgvSaleList.TabIndex = 0;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(246, 68);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(35, 18);
            this.label27.TabIndex = 17;
            this.label27.Text = "บาท";
            // 
            // tbxDiscountAmount
            // 
            this.tbxDiscountAmount.BackColor = System.Drawing.Color.White;
            this.tbxDiscountAmount.ForeColor = System.Drawing.Color.Black;
            this.tbxDiscountAmount.Location = new System.Drawing.Point(140, 66);
            this.tbxDiscountAmount.MaxLength = 10;
            this.tbxDiscountAmount.Name = "tbxDiscountAmount";
            this.tbxDiscountAmount.Size = new System.Drawing.Size(99, 26);
            this.tbxDiscountAmount.TabIndex = 16;
            this.tbxDiscountAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Location = new System.Drawing.Point(26, 101);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(82, 18);
            this.label24.TabIndex = 18;
            this.label24.Text = "อัตราส่วนลด";
            // 
            // lbDiscount
            // 
            this.lbDiscount.AutoSize = true;
            this.lbDiscount.BackColor = System.Drawing.Color.Transparent;
            this.lbDiscount.Location = new System.Drawing.Point(26, 68);
            this.lbDiscount.Name = "lbDiscount";
            this.lbDiscount.Size = new System.Drawing.Size(87, 18);
            this.lbDiscount.TabIndex = 15;
            this.lbDiscount.Text = "ส่วนลดพิเศษ";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(252, 101);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(23, 18);
            this.label23.TabIndex = 20;
            this.label23.Text = "%";
            // 
            // tbxTotalAmount
            // 
            this.tbxTotalAmount.BackColor = System.Drawing.Color.AliceBlue;
            this.tbxTotalAmount.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tbxTotalAmount.Location = new System.Drawing.Point(140, 33);
            this.tbxTotalAmount.Name = "tbxTotalAmount";
            this.tbxTotalAmount.ReadOnly = true;
            this.tbxTotalAmount.Size = new System.Drawing.Size(141, 27);
            this.tbxTotalAmount.TabIndex = 14;
            this.tbxTotalAmount.TabStop = false;
            this.tbxTotalAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbxDiscountRate
            // 
            this.tbxDiscountRate.Location = new System.Drawing.Point(140, 98);
            this.tbxDiscountRate.MaxLength = 5;
            this.tbxDiscountRate.Name = "tbxDiscountRate";
            this.tbxDiscountRate.Size = new System.Drawing.Size(99, 26);
            this.tbxDiscountRate.TabIndex = 19;
            this.tbxDiscountRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lbTotalAmount
            // 
            this.lbTotalAmount.AutoSize = true;
            this.lbTotalAmount.BackColor = System.Drawing.Color.Transparent;
            this.lbTotalAmount.Location = new System.Drawing.Point(26, 35);
            this.lbTotalAmount.Name = "lbTotalAmount";
            this.lbTotalAmount.Size = new System.Drawing.Size(93, 18);
            this.lbTotalAmount.TabIndex = 13;
            this.lbTotalAmount.Text = "ราคาสินค้ารวม";
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = global::BradeLix.Properties.Resources.frame_pos_product_image;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Controls.Add(this.pbxProduct);
            this.panel2.Location = new System.Drawing.Point(810, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(195, 188);
            this.panel2.TabIndex = 2;
            // 
            // pbxProduct
            // 
            this.pbxProduct.BackColor = System.Drawing.Color.DimGray;
            this.pbxProduct.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pbxProduct.Location = new System.Drawing.Point(17, 18);
            this.pbxProduct.Name = "pbxProduct";
            this.pbxProduct.Size = new System.Drawing.Size(158, 152);
            this.pbxProduct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbxProduct.TabIndex = 88;
            this.pbxProduct.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bt_toggleWindow);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 665);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1008, 65);
            this.panel1.TabIndex = 17;
            // 
            // timerSaleDateTime
            // 
            this.timerSaleDateTime.Interval = 1000;
            this.timerSaleDateTime.Tick += new System.EventHandler(this.timerSaleDateTime_Tick);
            // 
            // lbCustomerId
            // 
            this.lbCustomerId.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerId.ForeColor = System.Drawing.Color.DarkOrange;
            this.lbCustomerId.Location = new System.Drawing.Point(196, 38);
            this.lbCustomerId.Name = "lbCustomerId";
            this.lbCustomerId.Size = new System.Drawing.Size(213, 21);
            this.lbCustomerId.TabIndex = 10;
            this.lbCustomerId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbItemCode
            // 
            this.lbItemCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItemCode.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lbItemCode.Location = new System.Drawing.Point(232, 91);
            this.lbItemCode.Name = "lbItemCode";
            this.lbItemCode.Size = new System.Drawing.Size(177, 21);
            this.lbItemCode.TabIndex = 11;
            this.lbItemCode.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FormSimPOS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormSimPOS";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormSimPOS";
            this.Load += new System.EventHandler(this.FormSimPOS_Load);
            this.Shown += new System.EventHandler(this.FormSimPOS_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxInvoiceList)).EndInit();
            this.gpxReceiptTerm.ResumeLayout(false);
            this.gpxReceiptTerm.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSaleList)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxProduct)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pbxProduct;
        private System.Windows.Forms.Button bt_toggleWindow;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox cacCustomer;
        private System.Windows.Forms.Label lbSaleDateTime;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox gpxReceiptTerm;
        private System.Windows.Forms.RadioButton radCreditCard;
        private System.Windows.Forms.RadioButton radCredit;
        private System.Windows.Forms.RadioButton radCash;
        private System.Windows.Forms.DataGridView dgvSaleList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tbxDiscountAmount;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lbDiscount;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox tbxTotalAmount;
        private System.Windows.Forms.TextBox tbxDiscountRate;
        private System.Windows.Forms.Label lbTotalAmount;
        private System.Windows.Forms.PictureBox pbxInvoiceList;
        private System.Windows.Forms.Label lbInvoiceNo;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox cacItem;
        private System.Windows.Forms.Label lbItem;
        private System.Windows.Forms.Timer timerSaleDateTime;
        private System.Windows.Forms.Label lbCustomerId;
        private System.Windows.Forms.Label lbItemCode;
    }
}
