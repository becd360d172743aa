namespace BradeLix
{
    partial class RUI_DateRange_ItemRange
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btShowReport;
        private System.Windows.Forms.Button btClose;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RUI_DateRange_ItemRange));
            this.btShowReport = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rad5 = new System.Windows.Forms.RadioButton();
            this.rad4 = new System.Windows.Forms.RadioButton();
            this.rad3 = new System.Windows.Forms.RadioButton();
            this.rad2 = new System.Windows.Forms.RadioButton();
            this.rad1 = new System.Windows.Forms.RadioButton();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.cbxShowProfit = new System.Windows.Forms.CheckBox();
            this.gbxSort = new System.Windows.Forms.GroupBox();
            this.radSort2 = new System.Windows.Forms.RadioButton();
            this.radSort1 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbxSearchFromFirstChar = new System.Windows.Forms.CheckBox();
            this.radDefinedByTradeName = new System.Windows.Forms.RadioButton();
            this.radDefinedByItemCode = new System.Windows.Forms.RadioButton();
            this.atcToItem = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.atcFromItem = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.gbxSort.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btShowReport
            // 
            this.btShowReport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btShowReport.ForeColor = System.Drawing.Color.DarkRed;
            this.btShowReport.Image = global::BradeLix.Properties.Resources.ico_report;
            this.btShowReport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btShowReport.Location = new System.Drawing.Point(365, 345);
            this.btShowReport.Name = "btShowReport";
            this.btShowReport.Size = new System.Drawing.Size(131, 38);
            this.btShowReport.TabIndex = 4;
            this.btShowReport.Text = "แสดงรายงาน";
            this.btShowReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btShowReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btShowReport.UseVisualStyleBackColor = true;
            this.btShowReport.Click += new System.EventHandler(this.btShowReport_Click);
            // 
            // btClose
            // 
            this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete;
            this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClose.Location = new System.Drawing.Point(365, 393);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(131, 38);
            this.btClose.TabIndex = 5;
            this.btClose.Text = "ปิดหน้าต่าง";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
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
            this.groupBox1.Location = new System.Drawing.Point(27, 176);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(264, 255);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ช่วงเวลาแสดงรายงาน";
            // 
            // rad5
            // 
            this.rad5.AutoSize = true;
            this.rad5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.rad5.ForeColor = System.Drawing.Color.DarkBlue;
            this.rad5.Location = new System.Drawing.Point(30, 219);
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
            this.rad4.Location = new System.Drawing.Point(30, 192);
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
            this.rad3.Location = new System.Drawing.Point(30, 163);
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
            this.rad2.Location = new System.Drawing.Point(30, 135);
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
            this.rad1.Location = new System.Drawing.Point(30, 107);
            this.rad1.Name = "rad1";
            this.rad1.Size = new System.Drawing.Size(14, 13);
            this.rad1.TabIndex = 4;
            this.rad1.UseVisualStyleBackColor = true;
            this.rad1.CheckedChanged += new System.EventHandler(this.rad1_CheckedChanged);
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtpFromDate.Location = new System.Drawing.Point(81, 31);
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
            this.label1.Location = new System.Drawing.Point(19, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(31, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "วันที่";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.Gray;
            this.label2.Location = new System.Drawing.Point(19, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "ถึงวันที่";
            // 
            // dtpToDate
            // 
            this.dtpToDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtpToDate.Location = new System.Drawing.Point(81, 66);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(163, 23);
            this.dtpToDate.TabIndex = 3;
            // 
            // cbxShowProfit
            // 
            this.cbxShowProfit.AutoSize = true;
            this.cbxShowProfit.BackColor = System.Drawing.Color.Transparent;
            this.cbxShowProfit.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbxShowProfit.ForeColor = System.Drawing.Color.DarkRed;
            this.cbxShowProfit.Location = new System.Drawing.Point(331, 311);
            this.cbxShowProfit.Name = "cbxShowProfit";
            this.cbxShowProfit.Size = new System.Drawing.Size(165, 20);
            this.cbxShowProfit.TabIndex = 3;
            this.cbxShowProfit.Text = "ให้แสดงกำไรในรายงาน";
            this.cbxShowProfit.UseVisualStyleBackColor = false;
            // 
            // gbxSort
            // 
            this.gbxSort.BackColor = System.Drawing.Color.Transparent;
            this.gbxSort.Controls.Add(this.radSort2);
            this.gbxSort.Controls.Add(this.radSort1);
            this.gbxSort.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbxSort.ForeColor = System.Drawing.Color.DarkGreen;
            this.gbxSort.Location = new System.Drawing.Point(327, 177);
            this.gbxSort.Name = "gbxSort";
            this.gbxSort.Size = new System.Drawing.Size(169, 88);
            this.gbxSort.TabIndex = 2;
            this.gbxSort.TabStop = false;
            this.gbxSort.Text = "จัดเรียงตาม..";
            // 
            // radSort2
            // 
            this.radSort2.AutoSize = true;
            this.radSort2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radSort2.ForeColor = System.Drawing.Color.DarkBlue;
            this.radSort2.Location = new System.Drawing.Point(30, 55);
            this.radSort2.Name = "radSort2";
            this.radSort2.Size = new System.Drawing.Size(76, 20);
            this.radSort2.TabIndex = 1;
            this.radSort2.Text = "ชื่อการค้า";
            this.radSort2.UseVisualStyleBackColor = true;
            // 
            // radSort1
            // 
            this.radSort1.AutoSize = true;
            this.radSort1.Checked = true;
            this.radSort1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radSort1.ForeColor = System.Drawing.Color.DarkBlue;
            this.radSort1.Location = new System.Drawing.Point(30, 27);
            this.radSort1.Name = "radSort1";
            this.radSort1.Size = new System.Drawing.Size(78, 20);
            this.radSort1.TabIndex = 0;
            this.radSort1.TabStop = true;
            this.radSort1.Text = "รหัสสินค้า";
            this.radSort1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.cbxSearchFromFirstChar);
            this.groupBox2.Controls.Add(this.radDefinedByTradeName);
            this.groupBox2.Controls.Add(this.radDefinedByItemCode);
            this.groupBox2.Controls.Add(this.atcToItem);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.atcFromItem);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox2.ForeColor = System.Drawing.Color.DarkGreen;
            this.groupBox2.Location = new System.Drawing.Point(27, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(469, 147);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ระบุสินค้า";
            // 
            // cbxSearchFromFirstChar
            // 
            this.cbxSearchFromFirstChar.AutoSize = true;
            this.cbxSearchFromFirstChar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbxSearchFromFirstChar.ForeColor = System.Drawing.Color.Black;
            this.cbxSearchFromFirstChar.Location = new System.Drawing.Point(73, 48);
            this.cbxSearchFromFirstChar.Name = "cbxSearchFromFirstChar";
            this.cbxSearchFromFirstChar.Size = new System.Drawing.Size(147, 20);
            this.cbxSearchFromFirstChar.TabIndex = 2;
            this.cbxSearchFromFirstChar.Text = "ไล่ค้นจากอักษรตัวแรก";
            this.cbxSearchFromFirstChar.UseVisualStyleBackColor = true;
            this.cbxSearchFromFirstChar.CheckedChanged += new System.EventHandler(this.cbxSearchFromFirstChar_CheckedChanged);
            // 
            // radDefinedByTradeName
            // 
            this.radDefinedByTradeName.AutoSize = true;
            this.radDefinedByTradeName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radDefinedByTradeName.ForeColor = System.Drawing.Color.Firebrick;
            this.radDefinedByTradeName.Location = new System.Drawing.Point(204, 21);
            this.radDefinedByTradeName.Name = "radDefinedByTradeName";
            this.radDefinedByTradeName.Size = new System.Drawing.Size(98, 20);
            this.radDefinedByTradeName.TabIndex = 1;
            this.radDefinedByTradeName.TabStop = true;
            this.radDefinedByTradeName.Text = "ด้วยชื่อการค้า";
            this.radDefinedByTradeName.UseVisualStyleBackColor = true;
            this.radDefinedByTradeName.CheckedChanged += new System.EventHandler(this.radDefinedByTradeName_CheckedChanged);
            // 
            // radDefinedByItemCode
            // 
            this.radDefinedByItemCode.AutoSize = true;
            this.radDefinedByItemCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radDefinedByItemCode.ForeColor = System.Drawing.Color.MediumBlue;
            this.radDefinedByItemCode.Location = new System.Drawing.Point(73, 21);
            this.radDefinedByItemCode.Name = "radDefinedByItemCode";
            this.radDefinedByItemCode.Size = new System.Drawing.Size(100, 20);
            this.radDefinedByItemCode.TabIndex = 0;
            this.radDefinedByItemCode.TabStop = true;
            this.radDefinedByItemCode.Text = "ด้วยรหัสสินค้า";
            this.radDefinedByItemCode.UseVisualStyleBackColor = true;
            this.radDefinedByItemCode.CheckedChanged += new System.EventHandler(this.radDefinedByItemCode_CheckedChanged);
            // 
            // atcToItem
            // 
            this.atcToItem.BackColor = System.Drawing.Color.Firebrick;
            this.atcToItem.ForeColor = System.Drawing.Color.White;
            this.atcToItem.Location = new System.Drawing.Point(73, 110);
            this.atcToItem.Name = "atcToItem";
            this.atcToItem.Size = new System.Drawing.Size(366, 23);
            this.atcToItem.TabIndex = 6;
            this.atcToItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.atcToItem_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.Color.Gray;
            this.label4.Location = new System.Drawing.Point(19, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "ถึง";
            // 
            // atcFromItem
            // 
            this.atcFromItem.BackColor = System.Drawing.Color.Firebrick;
            this.atcFromItem.ForeColor = System.Drawing.Color.White;
            this.atcFromItem.Location = new System.Drawing.Point(73, 79);
            this.atcFromItem.Name = "atcFromItem";
            this.atcFromItem.Size = new System.Drawing.Size(366, 23);
            this.atcFromItem.TabIndex = 4;
            this.atcFromItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.atcFromItem_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(19, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "ตั้งแต่";
            // 
            // RUI_DateRange_ItemRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BradeLix.Properties.Resources.bg_slips;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(521, 449);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gbxSort);
            this.Controls.Add(this.cbxShowProfit);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btShowReport);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RUI_DateRange_ItemRange";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.RUI_DateRange_ItemRange_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbxSort.ResumeLayout(false);
            this.gbxSort.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rad5;
        private System.Windows.Forms.RadioButton rad4;
        private System.Windows.Forms.RadioButton rad3;
        private System.Windows.Forms.RadioButton rad2;
        private System.Windows.Forms.RadioButton rad1;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.CheckBox cbxShowProfit;
        private System.Windows.Forms.GroupBox gbxSort;
        private System.Windows.Forms.RadioButton radSort2;
        private System.Windows.Forms.RadioButton radSort1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox cbxSearchFromFirstChar;
        private System.Windows.Forms.RadioButton radDefinedByTradeName;
        private System.Windows.Forms.RadioButton radDefinedByItemCode;
        private System.Windows.Forms.TextBox atcToItem;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox atcFromItem;
        private System.Windows.Forms.Label label3;



    }
}
