namespace BradeLix
{
    partial class RUI_DateRange_CheckList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RUI_DateRange_CheckList));
            this.cbxShowProfit = new System.Windows.Forms.CheckBox();
            this.btClose = new System.Windows.Forms.Button();
            this.btShowReport = new System.Windows.Forms.Button();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvCheckList = new System.Windows.Forms.DataGridView();
            this.lbListTitle = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rad5 = new System.Windows.Forms.RadioButton();
            this.rad4 = new System.Windows.Forms.RadioButton();
            this.rad3 = new System.Windows.Forms.RadioButton();
            this.rad2 = new System.Windows.Forms.RadioButton();
            this.rad1 = new System.Windows.Forms.RadioButton();
            this.btSelectAll = new System.Windows.Forms.Button();
            this.btSelectNone = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckList)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxShowProfit
            // 
            this.cbxShowProfit.AutoSize = true;
            this.cbxShowProfit.BackColor = System.Drawing.Color.Transparent;
            this.cbxShowProfit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbxShowProfit.ForeColor = System.Drawing.Color.DarkRed;
            this.cbxShowProfit.Location = new System.Drawing.Point(369, 319);
            this.cbxShowProfit.Name = "cbxShowProfit";
            this.cbxShowProfit.Size = new System.Drawing.Size(165, 20);
            this.cbxShowProfit.TabIndex = 5;
            this.cbxShowProfit.Text = "ให้แสดงกำไรในรายงาน";
            this.cbxShowProfit.UseVisualStyleBackColor = false;
            // 
            // btClose
            // 
            this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete;
            this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClose.Location = new System.Drawing.Point(488, 433);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(131, 38);
            this.btClose.TabIndex = 7;
            this.btClose.Text = "ปิดหน้าต่าง";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btShowReport
            // 
            this.btShowReport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btShowReport.ForeColor = System.Drawing.Color.DarkRed;
            this.btShowReport.Image = global::BradeLix.Properties.Resources.ico_report;
            this.btShowReport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btShowReport.Location = new System.Drawing.Point(488, 382);
            this.btShowReport.Name = "btShowReport";
            this.btShowReport.Size = new System.Drawing.Size(131, 38);
            this.btShowReport.TabIndex = 6;
            this.btShowReport.Text = "แสดงรายงาน";
            this.btShowReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btShowReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btShowReport.UseVisualStyleBackColor = true;
            this.btShowReport.Click += new System.EventHandler(this.btShowReport_Click);
            // 
            // dtpToDate
            // 
            this.dtpToDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtpToDate.Location = new System.Drawing.Point(76, 66);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(163, 23);
            this.dtpToDate.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(21, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "ถึงวันที่";
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtpFromDate.Location = new System.Drawing.Point(76, 31);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(163, 23);
            this.dtpFromDate.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(21, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "วันที่";
            // 
            // dgvCheckList
            // 
            this.dgvCheckList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCheckList.Location = new System.Drawing.Point(18, 38);
            this.dgvCheckList.Name = "dgvCheckList";
            this.dgvCheckList.RowTemplate.Height = 24;
            this.dgvCheckList.Size = new System.Drawing.Size(321, 397);
            this.dgvCheckList.TabIndex = 1;
            this.dgvCheckList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCheckList_CellValueChanged);
            this.dgvCheckList.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCheckList_CellContentClick);
            // 
            // lbListTitle
            // 
            this.lbListTitle.AutoSize = true;
            this.lbListTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbListTitle.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbListTitle.ForeColor = System.Drawing.Color.Peru;
            this.lbListTitle.Location = new System.Drawing.Point(15, 18);
            this.lbListTitle.Name = "lbListTitle";
            this.lbListTitle.Size = new System.Drawing.Size(29, 16);
            this.lbListTitle.TabIndex = 0;
            this.lbListTitle.Text = "xxx";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.groupBox1.Controls.Add(this.rad5);
            this.groupBox1.Controls.Add(this.rad4);
            this.groupBox1.Controls.Add(this.rad3);
            this.groupBox1.Controls.Add(this.rad2);
            this.groupBox1.Controls.Add(this.rad1);
            this.groupBox1.Controls.Add(this.dtpFromDate);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.dtpToDate);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox1.ForeColor = System.Drawing.Color.DarkGreen;
            this.groupBox1.Location = new System.Drawing.Point(355, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(264, 255);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ช่วงเวลาแสดงรายงาน";
            // 
            // rad5
            // 
            this.rad5.AutoSize = true;
            this.rad5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad5.ForeColor = System.Drawing.Color.DarkBlue;
            this.rad5.Location = new System.Drawing.Point(38, 219);
            this.rad5.Name = "rad5";
            this.rad5.Size = new System.Drawing.Size(14, 13);
            this.rad5.TabIndex = 8;
            this.rad5.UseVisualStyleBackColor = true;
            this.rad5.CheckedChanged += new System.EventHandler(this.rad5_CheckedChanged);
            // 
            // rad4
            // 
            this.rad4.AutoSize = true;
            this.rad4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad4.ForeColor = System.Drawing.Color.DarkBlue;
            this.rad4.Location = new System.Drawing.Point(38, 192);
            this.rad4.Name = "rad4";
            this.rad4.Size = new System.Drawing.Size(14, 13);
            this.rad4.TabIndex = 7;
            this.rad4.UseVisualStyleBackColor = true;
            this.rad4.CheckedChanged += new System.EventHandler(this.rad4_CheckedChanged);
            // 
            // rad3
            // 
            this.rad3.AutoSize = true;
            this.rad3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad3.ForeColor = System.Drawing.Color.DarkBlue;
            this.rad3.Location = new System.Drawing.Point(38, 163);
            this.rad3.Name = "rad3";
            this.rad3.Size = new System.Drawing.Size(14, 13);
            this.rad3.TabIndex = 6;
            this.rad3.UseVisualStyleBackColor = true;
            this.rad3.CheckedChanged += new System.EventHandler(this.rad3_CheckedChanged);
            // 
            // rad2
            // 
            this.rad2.AutoSize = true;
            this.rad2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad2.ForeColor = System.Drawing.Color.DarkBlue;
            this.rad2.Location = new System.Drawing.Point(38, 135);
            this.rad2.Name = "rad2";
            this.rad2.Size = new System.Drawing.Size(14, 13);
            this.rad2.TabIndex = 5;
            this.rad2.UseVisualStyleBackColor = true;
            this.rad2.CheckedChanged += new System.EventHandler(this.rad2_CheckedChanged);
            // 
            // rad1
            // 
            this.rad1.AutoSize = true;
            this.rad1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad1.ForeColor = System.Drawing.Color.DarkBlue;
            this.rad1.Location = new System.Drawing.Point(38, 107);
            this.rad1.Name = "rad1";
            this.rad1.Size = new System.Drawing.Size(14, 13);
            this.rad1.TabIndex = 4;
            this.rad1.UseVisualStyleBackColor = true;
            this.rad1.CheckedChanged += new System.EventHandler(this.rad1_CheckedChanged);
            // 
            // btSelectAll
            // 
            this.btSelectAll.BackColor = System.Drawing.Color.Orchid;
            this.btSelectAll.FlatAppearance.BorderColor = System.Drawing.Color.RosyBrown;
            this.btSelectAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelectAll.ForeColor = System.Drawing.Color.FloralWhite;
            this.btSelectAll.Location = new System.Drawing.Point(18, 446);
            this.btSelectAll.Name = "btSelectAll";
            this.btSelectAll.Size = new System.Drawing.Size(110, 26);
            this.btSelectAll.TabIndex = 2;
            this.btSelectAll.Text = "เลือกทั้งหมด";
            this.btSelectAll.UseVisualStyleBackColor = false;
            this.btSelectAll.Click += new System.EventHandler(this.btSelectAll_Click);
            // 
            // btSelectNone
            // 
            this.btSelectNone.BackColor = System.Drawing.Color.Orchid;
            this.btSelectNone.FlatAppearance.BorderColor = System.Drawing.Color.RosyBrown;
            this.btSelectNone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btSelectNone.ForeColor = System.Drawing.Color.FloralWhite;
            this.btSelectNone.Location = new System.Drawing.Point(134, 446);
            this.btSelectNone.Name = "btSelectNone";
            this.btSelectNone.Size = new System.Drawing.Size(110, 26);
            this.btSelectNone.TabIndex = 3;
            this.btSelectNone.Text = "ไม่เลือกทั้งหมด";
            this.btSelectNone.UseVisualStyleBackColor = false;
            this.btSelectNone.Click += new System.EventHandler(this.btSelectNone_Click);
            // 
            // RUI_DateRange_CheckList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BradeLix.Properties.Resources.bg_slips;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(636, 483);
            this.Controls.Add(this.btSelectNone);
            this.Controls.Add(this.btSelectAll);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbListTitle);
            this.Controls.Add(this.dgvCheckList);
            this.Controls.Add(this.cbxShowProfit);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btShowReport);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RUI_DateRange_CheckList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.RUI_DateRange_CheckList_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCheckList)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox cbxShowProfit;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btShowReport;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dgvCheckList;
        private System.Windows.Forms.Label lbListTitle;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rad1;
        private System.Windows.Forms.RadioButton rad3;
        private System.Windows.Forms.RadioButton rad2;
        private System.Windows.Forms.RadioButton rad5;
        private System.Windows.Forms.RadioButton rad4;
        private System.Windows.Forms.Button btSelectAll;
        private System.Windows.Forms.Button btSelectNone;
    }
}
