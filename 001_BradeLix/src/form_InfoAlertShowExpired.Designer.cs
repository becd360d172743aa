namespace BradeLix {
    partial class form_InfoAlertShowExpired {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(form_InfoAlertShowExpired));
            this.dgvProductsExpired = new System.Windows.Forms.DataGridView();
            this.itemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tradeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lotNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mfgLotNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lotOnhand = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lotExpireDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.daysRemain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btReCalc = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.btReportPreview = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductsExpired)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvProductsExpired
            // 
            this.dgvProductsExpired.AllowUserToAddRows = false;
            this.dgvProductsExpired.AllowUserToDeleteRows = false;
            this.dgvProductsExpired.AllowUserToResizeColumns = false;
            this.dgvProductsExpired.AllowUserToResizeRows = false;
            this.dgvProductsExpired.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProductsExpired.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.TopCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Bisque;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.MidnightBlue;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvProductsExpired.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvProductsExpired.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvProductsExpired.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.itemCode,
            this.tradeName,
            this.lotNo,
            this.mfgLotNo,
            this.lotOnhand,
            this.lotExpireDate,
            this.daysRemain});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvProductsExpired.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProductsExpired.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvProductsExpired.EnableHeadersVisualStyles = false;
            this.dgvProductsExpired.Location = new System.Drawing.Point(0, 0);
            this.dgvProductsExpired.Name = "dgvProductsExpired";
            this.dgvProductsExpired.RowHeadersVisible = false;
            this.dgvProductsExpired.RowTemplate.Height = 24;
            this.dgvProductsExpired.Size = new System.Drawing.Size(884, 429);
            this.dgvProductsExpired.TabIndex = 0;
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
            this.tradeName.FillWeight = 145F;
            this.tradeName.HeaderText = "ชื่อการค้า";
            this.tradeName.Name = "tradeName";
            this.tradeName.ReadOnly = true;
            // 
            // lotNo
            // 
            this.lotNo.DataPropertyName = "lot_no";
            this.lotNo.FillWeight = 95F;
            this.lotNo.HeaderText = "หมายเลขล็อต";
            this.lotNo.Name = "lotNo";
            this.lotNo.ReadOnly = true;
            // 
            // mfgLotNo
            // 
            this.mfgLotNo.FillWeight = 110F;
            this.mfgLotNo.HeaderText = "ล็อตการผลิต";
            this.mfgLotNo.Name = "mfgLotNo";
            this.mfgLotNo.ReadOnly = true;
            // 
            // lotOnhand
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.lotOnhand.DefaultCellStyle = dataGridViewCellStyle3;
            this.lotOnhand.FillWeight = 110F;
            this.lotOnhand.HeaderText = "คงเหลือ";
            this.lotOnhand.Name = "lotOnhand";
            this.lotOnhand.ReadOnly = true;
            // 
            // lotExpireDate
            // 
            this.lotExpireDate.DataPropertyName = "lot_expire_date";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.lotExpireDate.DefaultCellStyle = dataGridViewCellStyle4;
            this.lotExpireDate.FillWeight = 80F;
            this.lotExpireDate.HeaderText = "วันหมดอายุ";
            this.lotExpireDate.Name = "lotExpireDate";
            this.lotExpireDate.ReadOnly = true;
            // 
            // daysRemain
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.daysRemain.DefaultCellStyle = dataGridViewCellStyle5;
            this.daysRemain.FillWeight = 75F;
            this.daysRemain.HeaderText = "วันที่เหลือ";
            this.daysRemain.Name = "daysRemain";
            this.daysRemain.ReadOnly = true;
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
            this.btReCalc.Location = new System.Drawing.Point(614, 438);
            this.btReCalc.Name = "btReCalc";
            this.btReCalc.Size = new System.Drawing.Size(126, 34);
            this.btReCalc.TabIndex = 10;
            this.btReCalc.Text = "ReCalc";
            this.btReCalc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btReCalc.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.btReCalc, "คำนวณซ้ำสินค้าที่ใกล้หมดอายุ");
            this.btReCalc.UseVisualStyleBackColor = true;
            this.btReCalc.MouseLeave += new System.EventHandler(this.btReload_MouseLeave);
            this.btReCalc.Click += new System.EventHandler(this.btReCalc_Click);
            this.btReCalc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btReload_MouseDown);
            this.btReCalc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btReload_MouseUp);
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
            this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClose.Location = new System.Drawing.Point(12, 438);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(126, 34);
            this.btClose.TabIndex = 9;
            this.btClose.Text = "ปิดหน้าต่าง";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.btReportPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btReportPreview.Location = new System.Drawing.Point(746, 438);
            this.btReportPreview.Name = "btReportPreview";
            this.btReportPreview.Size = new System.Drawing.Size(126, 34);
            this.btReportPreview.TabIndex = 7;
            this.btReportPreview.Text = "ดูรายงาน";
            this.btReportPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btReportPreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btReportPreview.UseVisualStyleBackColor = true;
            this.btReportPreview.MouseLeave += new System.EventHandler(this.btReportPreview_MouseLeave);
            this.btReportPreview.Click += new System.EventHandler(this.btReportPreview_Click);
            this.btReportPreview.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btReportPreview_MouseDown);
            this.btReportPreview.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btReportPreview_MouseUp);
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
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn5.FillWeight = 85F;
            this.dataGridViewTextBoxColumn5.HeaderText = "วันหมดอายุ";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Width = 104;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.DataPropertyName = "lot_expire_date";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn6.FillWeight = 70F;
            this.dataGridViewTextBoxColumn6.HeaderText = "วันที่เหลือ";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Width = 85;
            // 
            // dataGridViewTextBoxColumn7
            // 
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn7.FillWeight = 80F;
            this.dataGridViewTextBoxColumn7.HeaderText = "วันที่เหลือ";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Width = 101;
            // 
            // form_InfoAlertShowExpired
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Bisque;
            this.ClientSize = new System.Drawing.Size(884, 482);
            this.Controls.Add(this.btReCalc);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btReportPreview);
            this.Controls.Add(this.dgvProductsExpired);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_InfoAlertShowExpired";
            this.Text = "รายการสินค้าที่ใกล้หมดอายุ";
            this.Load += new System.EventHandler(this.form_InfoAlertShowExpired_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.form_InfoAlertShowExpired_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductsExpired)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView dgvProductsExpired;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.Button btReportPreview;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btReCalc;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn tradeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn lotNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn mfgLotNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn lotOnhand;
        private System.Windows.Forms.DataGridViewTextBoxColumn lotExpireDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn daysRemain;
    }
}
