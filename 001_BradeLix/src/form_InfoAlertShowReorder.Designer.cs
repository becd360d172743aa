namespace BradeLix
{
    partial class form_InfoAlertShowReorder
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(form_InfoAlertShowReorder));
            this.dgvReorderPoint = new System.Windows.Forms.DataGridView();
            this.itemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tradeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reorderPoint = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemOnhand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastVendorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cbxOrder = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.lastVendorId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btSelectNone = new System.Windows.Forms.Button();
            this.btSelectAll = new System.Windows.Forms.Button();
            this.btSelectSpec = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btOpenPO = new System.Windows.Forms.Button();
            this.btReCalc = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.btReportPreview = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReorderPoint)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvReorderPoint
            // 
            this.dgvReorderPoint.AllowUserToAddRows = false;
            this.dgvReorderPoint.AllowUserToDeleteRows = false;
            this.dgvReorderPoint.AllowUserToResizeColumns = false;
            this.dgvReorderPoint.AllowUserToResizeRows = false;
            this.dgvReorderPoint.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvReorderPoint.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvReorderPoint.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvReorderPoint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvReorderPoint.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.itemCode,
            this.tradeName,
            this.reorderPoint,
            this.itemOnhand,
            this.lastVendorName,
            this.cbxOrder,
            this.lastVendorId});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvReorderPoint.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvReorderPoint.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvReorderPoint.EnableHeadersVisualStyles = false;
            this.dgvReorderPoint.Location = new System.Drawing.Point(0, 0);
            this.dgvReorderPoint.Name = "dgvReorderPoint";
            this.dgvReorderPoint.RowHeadersVisible = false;
            this.dgvReorderPoint.RowTemplate.Height = 24;
            this.dgvReorderPoint.Size = new System.Drawing.Size(884, 429);
            this.dgvReorderPoint.TabIndex = 0;
            // 
            // itemCode
            // 
            this.itemCode.DataPropertyName = "item_code";
            this.itemCode.FillWeight = 85F;
            this.itemCode.HeaderText = "รหัสสินค้า";
            this.itemCode.Name = "itemCode";
            this.itemCode.ReadOnly = true;
            // 
            // tradeName
            // 
            this.tradeName.DataPropertyName = "trade_name";
            this.tradeName.FillWeight = 150F;
            this.tradeName.HeaderText = "ชื่อการค้า";
            this.tradeName.Name = "tradeName";
            this.tradeName.ReadOnly = true;
            // 
            // reorderPoint
            // 
            this.reorderPoint.DataPropertyName = "lot_no";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.reorderPoint.DefaultCellStyle = dataGridViewCellStyle3;
            this.reorderPoint.FillWeight = 95F;
            this.reorderPoint.HeaderText = "จุดสั่งซื้อ";
            this.reorderPoint.Name = "reorderPoint";
            this.reorderPoint.ReadOnly = true;
            // 
            // itemOnhand
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.itemOnhand.DefaultCellStyle = dataGridViewCellStyle4;
            this.itemOnhand.FillWeight = 110F;
            this.itemOnhand.HeaderText = "คงเหลือ";
            this.itemOnhand.Name = "itemOnhand";
            this.itemOnhand.ReadOnly = true;
            // 
            // lastVendorName
            // 
            this.lastVendorName.FillWeight = 120F;
            this.lastVendorName.HeaderText = "แหล่งซื้อล่าสุด";
            this.lastVendorName.Name = "lastVendorName";
            this.lastVendorName.ReadOnly = true;
            // 
            // cbxOrder
            // 
            this.cbxOrder.FillWeight = 40F;
            this.cbxOrder.HeaderText = "สั่งซื้อ";
            this.cbxOrder.Name = "cbxOrder";
            this.cbxOrder.ToolTipText = "เลือกเพื่อทำการสั่งซื้อ";
            // 
            // lastVendorId
            // 
            this.lastVendorId.HeaderText = "รหัสผู้ขายล่าสุด";
            this.lastVendorId.Name = "lastVendorId";
            this.lastVendorId.ReadOnly = true;
            this.lastVendorId.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "item_code";
            this.dataGridViewTextBoxColumn1.FillWeight = 85F;
            this.dataGridViewTextBoxColumn1.HeaderText = "รหัสสินค้า";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Width = 104;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "trade_name";
            this.dataGridViewTextBoxColumn2.FillWeight = 150F;
            this.dataGridViewTextBoxColumn2.HeaderText = "ชื่อการค้า";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Width = 182;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "lot_no";
            this.dataGridViewTextBoxColumn3.FillWeight = 95F;
            this.dataGridViewTextBoxColumn3.HeaderText = "หมายเลขล็อต";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Width = 122;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.FillWeight = 110F;
            this.dataGridViewTextBoxColumn4.HeaderText = "คงเหลือ";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Width = 134;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.DataPropertyName = "lot_expire_date";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn5.FillWeight = 85F;
            this.dataGridViewTextBoxColumn5.HeaderText = "วันหมดอายุ";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 104;
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn6.FillWeight = 70F;
            this.dataGridViewTextBoxColumn6.HeaderText = "วันที่เหลือ";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 85;
            // 
            // btSelectNone
            // 
            this.btSelectNone.BackColor = System.Drawing.Color.Orchid;
            this.btSelectNone.FlatAppearance.BorderColor = System.Drawing.Color.RosyBrown;
            this.btSelectNone.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btSelectNone.ForeColor = System.Drawing.Color.FloralWhite;
            this.btSelectNone.Location = new System.Drawing.Point(245, 443);
            this.btSelectNone.Name = "btSelectNone";
            this.btSelectNone.Size = new System.Drawing.Size(98, 27);
            this.btSelectNone.TabIndex = 2;
            this.btSelectNone.Text = "ไม่เลือกทั้งหมด";
            this.btSelectNone.UseVisualStyleBackColor = false;
            this.btSelectNone.Click += new System.EventHandler(this.btSelectNone_Click);
            // 
            // btSelectAll
            // 
            this.btSelectAll.BackColor = System.Drawing.Color.Orchid;
            this.btSelectAll.FlatAppearance.BorderColor = System.Drawing.Color.RosyBrown;
            this.btSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btSelectAll.ForeColor = System.Drawing.Color.FloralWhite;
            this.btSelectAll.Location = new System.Drawing.Point(146, 443);
            this.btSelectAll.Name = "btSelectAll";
            this.btSelectAll.Size = new System.Drawing.Size(98, 27);
            this.btSelectAll.TabIndex = 1;
            this.btSelectAll.Text = "เลือกทั้งหมด";
            this.btSelectAll.UseVisualStyleBackColor = false;
            this.btSelectAll.Click += new System.EventHandler(this.btSelectAll_Click);
            // 
            // btSelectSpec
            // 
            this.btSelectSpec.BackColor = System.Drawing.Color.Orchid;
            this.btSelectSpec.FlatAppearance.BorderColor = System.Drawing.Color.RosyBrown;
            this.btSelectSpec.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btSelectSpec.ForeColor = System.Drawing.Color.FloralWhite;
            this.btSelectSpec.Location = new System.Drawing.Point(345, 443);
            this.btSelectSpec.Name = "btSelectSpec";
            this.btSelectSpec.Size = new System.Drawing.Size(143, 27);
            this.btSelectSpec.TabIndex = 3;
            this.btSelectSpec.Text = "เลือกเฉพาะที่กำหนดค่า";
            this.toolTip1.SetToolTip(this.btSelectSpec, "เลือกเฉพาะรายการที่มีการกำหนดค่าจุดสั่งซื้อเอาไว้");
            this.btSelectSpec.UseVisualStyleBackColor = false;
            this.btSelectSpec.Click += new System.EventHandler(this.btSelectSpec_Click);
            // 
            // btOpenPO
            // 
            this.btOpenPO.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue1;
            this.btOpenPO.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btOpenPO.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btOpenPO.FlatAppearance.BorderSize = 0;
            this.btOpenPO.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btOpenPO.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btOpenPO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btOpenPO.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btOpenPO.Image = global::BradeLix.Properties.Resources.ico_spm01;
            this.btOpenPO.Location = new System.Drawing.Point(622, 438);
            this.btOpenPO.Name = "btOpenPO";
            this.btOpenPO.Size = new System.Drawing.Size(126, 34);
            this.btOpenPO.TabIndex = 5;
            this.btOpenPO.Text = "สร้างใบสั่งซื้อ";
            this.btOpenPO.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btOpenPO.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btOpenPO, "สร้างใบสั่งซื้อโดยอัตโนมัติ !");
            this.btOpenPO.UseVisualStyleBackColor = true;
            this.btOpenPO.Click += new System.EventHandler(this.btOpenPO_Click);
            // 
            // btReCalc
            // 
            this.btReCalc.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue1;
            this.btReCalc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btReCalc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReCalc.FlatAppearance.BorderSize = 0;
            this.btReCalc.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btReCalc.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btReCalc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btReCalc.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btReCalc.ForeColor = System.Drawing.Color.Green;
            this.btReCalc.Image = global::BradeLix.Properties.Resources.ico_reload02small;
            this.btReCalc.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btReCalc.Location = new System.Drawing.Point(499, 438);
            this.btReCalc.Name = "btReCalc";
            this.btReCalc.Size = new System.Drawing.Size(126, 34);
            this.btReCalc.TabIndex = 11;
            this.btReCalc.Text = "ReCalc";
            this.btReCalc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btReCalc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btReCalc, "คำนวณซ้ำสินค้าที่ถึงจุดสั่งซื้อ");
            this.btReCalc.UseVisualStyleBackColor = true;
            this.btReCalc.Click += new System.EventHandler(this.btReCalc_Click);
            // 
            // btClose
            // 
            this.btClose.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue1;
            this.btClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btClose.FlatAppearance.BorderSize = 0;
            this.btClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete;
            this.btClose.Location = new System.Drawing.Point(12, 438);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(126, 34);
            this.btClose.TabIndex = 6;
            this.btClose.Text = "ปิดหน้าต่าง";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.MouseLeave += new System.EventHandler(this.btClose_MouseLeave);
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            this.btClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btClose_MouseDown);
            this.btClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btClose_MouseUp);
            // 
            // btReportPreview
            // 
            this.btReportPreview.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue1;
            this.btReportPreview.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btReportPreview.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btReportPreview.FlatAppearance.BorderSize = 0;
            this.btReportPreview.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btReportPreview.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btReportPreview.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btReportPreview.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btReportPreview.Image = global::BradeLix.Properties.Resources.ico_report01;
            this.btReportPreview.Location = new System.Drawing.Point(746, 438);
            this.btReportPreview.Name = "btReportPreview";
            this.btReportPreview.Size = new System.Drawing.Size(126, 34);
            this.btReportPreview.TabIndex = 4;
            this.btReportPreview.Text = "ดูรายงาน";
            this.btReportPreview.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btReportPreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btReportPreview.UseVisualStyleBackColor = true;
            this.btReportPreview.MouseLeave += new System.EventHandler(this.btReportPreview_MouseLeave);
            this.btReportPreview.Click += new System.EventHandler(this.btReportPreview_Click);
            this.btReportPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btReportPreview_MouseDown);
            this.btReportPreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btReportPreview_MouseUp);
            // 
            // form_InfoAlertShowReorder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Bisque;
            this.ClientSize = new System.Drawing.Size(884, 482);
            this.Controls.Add(this.btReCalc);
            this.Controls.Add(this.btOpenPO);
            this.Controls.Add(this.btSelectSpec);
            this.Controls.Add(this.btSelectNone);
            this.Controls.Add(this.btSelectAll);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btReportPreview);
            this.Controls.Add(this.dgvReorderPoint);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_InfoAlertShowReorder";
            this.Text = "รายการสินค้าที่จำนวนคงเหลือลดลงถึงจุดสั่งซื้อ";
            this.Load += new System.EventHandler(this.form_InfoAlertShowReorder_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.form_InfoAlertShowReorder_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReorderPoint)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvReorderPoint;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.Button btReportPreview;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btSelectNone;
        private System.Windows.Forms.Button btSelectAll;
        private System.Windows.Forms.Button btSelectSpec;
        private System.Windows.Forms.Button btOpenPO;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn tradeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn reorderPoint;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemOnhand;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastVendorName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn cbxOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn lastVendorId;
        private System.Windows.Forms.Button btReCalc;
    }
}
