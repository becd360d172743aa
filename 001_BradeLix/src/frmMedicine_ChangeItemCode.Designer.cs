namespace BradeLix
{
    partial class frmMedicine_ChangeItemCode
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMedicine_ChangeItemCode));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxFromItem = new System.Windows.Forms.TextBox();
            this.tbxToItem = new System.Windows.Forms.TextBox();
            this.lbTradeName = new System.Windows.Forms.Label();
            this.lbGenericName = new System.Windows.Forms.Label();
            this.btCancel = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "เปลี่ยนรหัสสินค้าจาก";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "เปลี่ยนเป็น";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(23, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "ชื่อการค้า";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(23, 154);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "ชื่อสามัญทางยา";
            // 
            // tbxFromItem
            // 
            this.tbxFromItem.Location = new System.Drawing.Point(180, 38);
            this.tbxFromItem.MaxLength = 20;
            this.tbxFromItem.Name = "tbxFromItem";
            this.tbxFromItem.ReadOnly = true;
            this.tbxFromItem.Size = new System.Drawing.Size(204, 23);
            this.tbxFromItem.TabIndex = 4;
            // 
            // tbxToItem
            // 
            this.tbxToItem.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxToItem.Location = new System.Drawing.Point(180, 75);
            this.tbxToItem.MaxLength = 20;
            this.tbxToItem.Name = "tbxToItem";
            this.tbxToItem.Size = new System.Drawing.Size(204, 23);
            this.tbxToItem.TabIndex = 5;
            this.tbxToItem.TextChanged += new System.EventHandler(this.tbxToItem_TextChanged);
            this.tbxToItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxToItem_KeyDown);
            this.tbxToItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxToItem_KeyPress);
            // 
            // lbTradeName
            // 
            this.lbTradeName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbTradeName.ForeColor = System.Drawing.Color.Navy;
            this.lbTradeName.Location = new System.Drawing.Point(177, 119);
            this.lbTradeName.Name = "lbTradeName";
            this.lbTradeName.Size = new System.Drawing.Size(270, 18);
            this.lbTradeName.TabIndex = 6;
            // 
            // lbGenericName
            // 
            this.lbGenericName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbGenericName.ForeColor = System.Drawing.Color.Navy;
            this.lbGenericName.Location = new System.Drawing.Point(177, 154);
            this.lbGenericName.Name = "lbGenericName";
            this.lbGenericName.Size = new System.Drawing.Size(270, 53);
            this.lbGenericName.TabIndex = 7;
            // 
            // btCancel
            // 
            this.btCancel.Image = global::BradeLix.Properties.Resources.bt_cancel;
            this.btCancel.Location = new System.Drawing.Point(372, 213);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 26);
            this.btCancel.TabIndex = 9;
            this.btCancel.Text = "ยกเลิก";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOk
            // 
            this.btOk.Image = ((System.Drawing.Image)(resources.GetObject("btOk.Image")));
            this.btOk.Location = new System.Drawing.Point(290, 213);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 26);
            this.btOk.TabIndex = 8;
            this.btOk.Text = "ตกลง";
            this.btOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // frmMedicine_ChangeItemCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(459, 251);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.lbGenericName);
            this.Controls.Add(this.lbTradeName);
            this.Controls.Add(this.tbxToItem);
            this.Controls.Add(this.tbxFromItem);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMedicine_ChangeItemCode";
            this.Text = "เปลี่ยนรหัสสินค้า";
            this.Shown += new System.EventHandler(this.frmMedicine_ChangeItemCode_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmMedicine_ChangeItemCode_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbxFromItem;
        private System.Windows.Forms.TextBox tbxToItem;
        private System.Windows.Forms.Label lbTradeName;
        private System.Windows.Forms.Label lbGenericName;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}
