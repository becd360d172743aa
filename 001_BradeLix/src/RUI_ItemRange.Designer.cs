namespace BradeLix
{
    partial class RUI_ItemRange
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RUI_ItemRange));
            this.btShowReport = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.atcFromItem = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.atcToItem = new System.Windows.Forms.TextBox();
            this.gbxSort = new System.Windows.Forms.GroupBox();
            this.radSort2 = new System.Windows.Forms.RadioButton();
            this.radSort1 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbxSearchFromFirstChar = new System.Windows.Forms.CheckBox();
            this.radDefinedByTradeName = new System.Windows.Forms.RadioButton();
            this.radDefinedByItemCode = new System.Windows.Forms.RadioButton();
            this.cbxShowSuppress = new System.Windows.Forms.CheckBox();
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
            this.btShowReport.Location = new System.Drawing.Point(365, 194);
            this.btShowReport.Name = "btShowReport";
            this.btShowReport.Size = new System.Drawing.Size(131, 38);
            this.btShowReport.TabIndex = 3;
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
            this.btClose.Location = new System.Drawing.Point(365, 242);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(131, 38);
            this.btClose.TabIndex = 4;
            this.btClose.Text = "ปิดหน้าต่าง";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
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
            // gbxSort
            // 
            this.gbxSort.BackColor = System.Drawing.Color.Transparent;
            this.gbxSort.Controls.Add(this.radSort2);
            this.gbxSort.Controls.Add(this.radSort1);
            this.gbxSort.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbxSort.ForeColor = System.Drawing.Color.DarkGreen;
            this.gbxSort.Location = new System.Drawing.Point(27, 180);
            this.gbxSort.Name = "gbxSort";
            this.gbxSort.Size = new System.Drawing.Size(298, 59);
            this.gbxSort.TabIndex = 1;
            this.gbxSort.TabStop = false;
            this.gbxSort.Text = "แสดงรายงานจัดเรียงตาม..";
            // 
            // radSort2
            // 
            this.radSort2.AutoSize = true;
            this.radSort2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radSort2.ForeColor = System.Drawing.Color.DarkBlue;
            this.radSort2.Location = new System.Drawing.Point(167, 25);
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
            this.radSort1.Location = new System.Drawing.Point(48, 25);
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
            this.cbxSearchFromFirstChar.CheckedChanged += new System.EventHandler(this.cbxSearchFromAllText_CheckedChanged);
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
            // cbxShowSuppress
            // 
            this.cbxShowSuppress.AutoSize = true;
            this.cbxShowSuppress.BackColor = System.Drawing.Color.Transparent;
            this.cbxShowSuppress.ForeColor = System.Drawing.Color.Black;
            this.cbxShowSuppress.Location = new System.Drawing.Point(49, 255);
            this.cbxShowSuppress.Name = "cbxShowSuppress";
            this.cbxShowSuppress.Size = new System.Drawing.Size(183, 20);
            this.cbxShowSuppress.TabIndex = 2;
            this.cbxShowSuppress.Text = "แสดงรายการที่ถูกระงับไว้ด้วย";
            this.cbxShowSuppress.UseVisualStyleBackColor = false;
            this.cbxShowSuppress.CheckedChanged += new System.EventHandler(this.cbxShowSuppress_CheckedChanged);
            // 
            // RUI_ItemRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BradeLix.Properties.Resources.bg_slips;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(521, 301);
            this.Controls.Add(this.cbxShowSuppress);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gbxSort);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btShowReport);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RUI_ItemRange";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.RUI_ItemRange_Shown);
            this.gbxSort.ResumeLayout(false);
            this.gbxSort.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btShowReport;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox atcFromItem;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox atcToItem;
        private System.Windows.Forms.GroupBox gbxSort;
        private System.Windows.Forms.RadioButton radSort2;
        private System.Windows.Forms.RadioButton radSort1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radDefinedByTradeName;
        private System.Windows.Forms.RadioButton radDefinedByItemCode;
        private System.Windows.Forms.CheckBox cbxShowSuppress;
        private System.Windows.Forms.CheckBox cbxSearchFromFirstChar;
    }
}
