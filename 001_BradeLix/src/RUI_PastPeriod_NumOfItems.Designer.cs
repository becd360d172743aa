namespace BradeLix
{
    partial class RUI_PastPeriod_NumOfItems
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Button btShowReport;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rad1;
        private System.Windows.Forms.RadioButton rad3;
        private System.Windows.Forms.RadioButton rad2;
        private System.Windows.Forms.RadioButton rad5;
        private System.Windows.Forms.RadioButton rad4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown nudNumberOfItems;
        private System.Windows.Forms.RadioButton radNumOfItems4;
        private System.Windows.Forms.RadioButton radNumOfItems3;
        private System.Windows.Forms.RadioButton radNumOfItems2;
        private System.Windows.Forms.RadioButton radNumOfItems1;
        private System.Windows.Forms.Label label2;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RUI_PastPeriod_NumOfItems));
            this.btClose = new System.Windows.Forms.Button();
            this.btShowReport = new System.Windows.Forms.Button();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rad5 = new System.Windows.Forms.RadioButton();
            this.rad4 = new System.Windows.Forms.RadioButton();
            this.rad3 = new System.Windows.Forms.RadioButton();
            this.rad2 = new System.Windows.Forms.RadioButton();
            this.rad1 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radNumOfItems4 = new System.Windows.Forms.RadioButton();
            this.radNumOfItems3 = new System.Windows.Forms.RadioButton();
            this.radNumOfItems2 = new System.Windows.Forms.RadioButton();
            this.radNumOfItems1 = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.nudNumberOfItems = new System.Windows.Forms.NumericUpDown();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberOfItems)).BeginInit();
            this.SuspendLayout();
            // 
            // btClose
            // 
            this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete;
            this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClose.Location = new System.Drawing.Point(26, 279);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(131, 38);
            this.btClose.TabIndex = 2;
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
            this.btShowReport.Location = new System.Drawing.Point(384, 279);
            this.btShowReport.Name = "btShowReport";
            this.btShowReport.Size = new System.Drawing.Size(131, 38);
            this.btShowReport.TabIndex = 3;
            this.btShowReport.Text = "แสดงรายงาน";
            this.btShowReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btShowReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btShowReport.UseVisualStyleBackColor = true;
            this.btShowReport.Click += new System.EventHandler(this.btShowReport_Click);
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtpFromDate.Location = new System.Drawing.Point(33, 50);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(177, 23);
            this.dtpFromDate.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.DarkGray;
            this.label1.Location = new System.Drawing.Point(79, 31);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "ตั้งแต่วันที่";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.PapayaWhip;
            this.groupBox1.Controls.Add(this.rad5);
            this.groupBox1.Controls.Add(this.rad4);
            this.groupBox1.Controls.Add(this.rad3);
            this.groupBox1.Controls.Add(this.rad2);
            this.groupBox1.Controls.Add(this.rad1);
            this.groupBox1.Controls.Add(this.dtpFromDate);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox1.ForeColor = System.Drawing.Color.DarkGreen;
            this.groupBox1.Location = new System.Drawing.Point(26, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(233, 240);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ช่วงเวลาแสดงรายงาน";
            // 
            // rad5
            // 
            this.rad5.AutoSize = true;
            this.rad5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad5.ForeColor = System.Drawing.Color.DarkBlue;
            this.rad5.Location = new System.Drawing.Point(44, 199);
            this.rad5.Name = "rad5";
            this.rad5.Size = new System.Drawing.Size(135, 20);
            this.rad5.TabIndex = 6;
            this.rad5.Text = "ภายใน 2 ปี ย้อนหลัง";
            this.rad5.UseVisualStyleBackColor = true;
            this.rad5.CheckedChanged += new System.EventHandler(this.rad5_CheckedChanged);
            // 
            // rad4
            // 
            this.rad4.AutoSize = true;
            this.rad4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad4.ForeColor = System.Drawing.Color.DarkBlue;
            this.rad4.Location = new System.Drawing.Point(44, 172);
            this.rad4.Name = "rad4";
            this.rad4.Size = new System.Drawing.Size(135, 20);
            this.rad4.TabIndex = 5;
            this.rad4.Text = "ภายใน 1 ปี ย้อนหลัง";
            this.rad4.UseVisualStyleBackColor = true;
            this.rad4.CheckedChanged += new System.EventHandler(this.rad4_CheckedChanged);
            // 
            // rad3
            // 
            this.rad3.AutoSize = true;
            this.rad3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad3.ForeColor = System.Drawing.Color.DarkBlue;
            this.rad3.Location = new System.Drawing.Point(44, 143);
            this.rad3.Name = "rad3";
            this.rad3.Size = new System.Drawing.Size(155, 20);
            this.rad3.TabIndex = 4;
            this.rad3.Text = "ภายใน 6 เดือน ย้อนหลัง";
            this.rad3.UseVisualStyleBackColor = true;
            this.rad3.CheckedChanged += new System.EventHandler(this.rad3_CheckedChanged);
            // 
            // rad2
            // 
            this.rad2.AutoSize = true;
            this.rad2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad2.ForeColor = System.Drawing.Color.DarkBlue;
            this.rad2.Location = new System.Drawing.Point(44, 115);
            this.rad2.Name = "rad2";
            this.rad2.Size = new System.Drawing.Size(155, 20);
            this.rad2.TabIndex = 3;
            this.rad2.Text = "ภายใน 3 เดือน ย้อนหลัง";
            this.rad2.UseVisualStyleBackColor = true;
            this.rad2.CheckedChanged += new System.EventHandler(this.rad2_CheckedChanged);
            // 
            // rad1
            // 
            this.rad1.AutoSize = true;
            this.rad1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad1.ForeColor = System.Drawing.Color.DarkBlue;
            this.rad1.Location = new System.Drawing.Point(44, 87);
            this.rad1.Name = "rad1";
            this.rad1.Size = new System.Drawing.Size(155, 20);
            this.rad1.TabIndex = 2;
            this.rad1.Text = "ภายใน 1 เดือน ย้อนหลัง";
            this.rad1.UseVisualStyleBackColor = true;
            this.rad1.CheckedChanged += new System.EventHandler(this.rad1_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.PowderBlue;
            this.groupBox2.Controls.Add(this.radNumOfItems4);
            this.groupBox2.Controls.Add(this.radNumOfItems3);
            this.groupBox2.Controls.Add(this.radNumOfItems2);
            this.groupBox2.Controls.Add(this.radNumOfItems1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.nudNumberOfItems);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox2.ForeColor = System.Drawing.Color.DarkGreen;
            this.groupBox2.Location = new System.Drawing.Point(282, 24);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(233, 240);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "จำนวนรายการที่แสดง";
            // 
            // radNumOfItems4
            // 
            this.radNumOfItems4.AutoSize = true;
            this.radNumOfItems4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radNumOfItems4.ForeColor = System.Drawing.Color.DarkBlue;
            this.radNumOfItems4.Location = new System.Drawing.Point(44, 176);
            this.radNumOfItems4.Name = "radNumOfItems4";
            this.radNumOfItems4.Size = new System.Drawing.Size(84, 20);
            this.radNumOfItems4.TabIndex = 5;
            this.radNumOfItems4.Text = "50 รายการ";
            this.radNumOfItems4.UseVisualStyleBackColor = true;
            this.radNumOfItems4.CheckedChanged += new System.EventHandler(this.radNumOfItems4_CheckedChanged);
            // 
            // radNumOfItems3
            // 
            this.radNumOfItems3.AutoSize = true;
            this.radNumOfItems3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radNumOfItems3.ForeColor = System.Drawing.Color.DarkBlue;
            this.radNumOfItems3.Location = new System.Drawing.Point(44, 147);
            this.radNumOfItems3.Name = "radNumOfItems3";
            this.radNumOfItems3.Size = new System.Drawing.Size(84, 20);
            this.radNumOfItems3.TabIndex = 4;
            this.radNumOfItems3.Text = "20 รายการ";
            this.radNumOfItems3.UseVisualStyleBackColor = true;
            this.radNumOfItems3.CheckedChanged += new System.EventHandler(this.radNumOfItems3_CheckedChanged);
            // 
            // radNumOfItems2
            // 
            this.radNumOfItems2.AutoSize = true;
            this.radNumOfItems2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radNumOfItems2.ForeColor = System.Drawing.Color.DarkBlue;
            this.radNumOfItems2.Location = new System.Drawing.Point(44, 119);
            this.radNumOfItems2.Name = "radNumOfItems2";
            this.radNumOfItems2.Size = new System.Drawing.Size(84, 20);
            this.radNumOfItems2.TabIndex = 3;
            this.radNumOfItems2.Text = "10 รายการ";
            this.radNumOfItems2.UseVisualStyleBackColor = true;
            this.radNumOfItems2.CheckedChanged += new System.EventHandler(this.radNumOfItems2_CheckedChanged);
            // 
            // radNumOfItems1
            // 
            this.radNumOfItems1.AutoSize = true;
            this.radNumOfItems1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radNumOfItems1.ForeColor = System.Drawing.Color.DarkBlue;
            this.radNumOfItems1.Location = new System.Drawing.Point(44, 91);
            this.radNumOfItems1.Name = "radNumOfItems1";
            this.radNumOfItems1.Size = new System.Drawing.Size(77, 20);
            this.radNumOfItems1.TabIndex = 2;
            this.radNumOfItems1.Text = "5 รายการ";
            this.radNumOfItems1.UseVisualStyleBackColor = true;
            this.radNumOfItems1.CheckedChanged += new System.EventHandler(this.radNumOfItems1_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(26, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 16);
            this.label2.TabIndex = 0;
            this.label2.Text = "จำนวนรายการ";
            // 
            // nudNumberOfItems
            // 
            this.nudNumberOfItems.BackColor = System.Drawing.Color.LemonChiffon;
            this.nudNumberOfItems.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nudNumberOfItems.ForeColor = System.Drawing.Color.MediumBlue;
            this.nudNumberOfItems.Location = new System.Drawing.Point(121, 53);
            this.nudNumberOfItems.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudNumberOfItems.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNumberOfItems.Name = "nudNumberOfItems";
            this.nudNumberOfItems.Size = new System.Drawing.Size(86, 23);
            this.nudNumberOfItems.TabIndex = 1;
            this.nudNumberOfItems.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nudNumberOfItems.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // RUI_PastPeriod_NumOfItems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BradeLix.Properties.Resources.bg_slips;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(538, 337);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btShowReport);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RUI_PastPeriod_NumOfItems";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.RUI_PastPeriod_NumOfItems_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumberOfItems)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
