namespace BradeLix
{
    partial class form_PresalePendingAlert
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
            this.lbInfo = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbItemCode = new System.Windows.Forms.Label();
            this.lbTradeName = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbReceiveQty = new System.Windows.Forms.Label();
            this.dgvPresalePending = new System.Windows.Forms.DataGridView();
            this.btReplace = new System.Windows.Forms.Button();
            this.btNotReplace = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPresalePending)).BeginInit();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbInfo.ForeColor = System.Drawing.Color.DarkRed;
            this.lbInfo.Location = new System.Drawing.Point(16, 12);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(640, 40);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.Text = "สินค้านี้ถูกขายไปก่อนที่จะรับเข้า ต้องการนำสินค้าที่รับเข้าครั้งนี้ไปตัดยอดที่ค้างรับของบิลขายต่อไปนี้หรือไม่ ?";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(16, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "สินค้า";
            // 
            // lbItemCode
            // 
            this.lbItemCode.AutoSize = true;
            this.lbItemCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItemCode.ForeColor = System.Drawing.Color.Navy;
            this.lbItemCode.Location = new System.Drawing.Point(120, 58);
            this.lbItemCode.Name = "lbItemCode";
            this.lbItemCode.Size = new System.Drawing.Size(12, 16);
            this.lbItemCode.TabIndex = 2;
            this.lbItemCode.Text = "-";
            // 
            // lbTradeName
            // 
            this.lbTradeName.AutoSize = true;
            this.lbTradeName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTradeName.ForeColor = System.Drawing.Color.Navy;
            this.lbTradeName.Location = new System.Drawing.Point(260, 58);
            this.lbTradeName.Name = "lbTradeName";
            this.lbTradeName.Size = new System.Drawing.Size(12, 16);
            this.lbTradeName.TabIndex = 3;
            this.lbTradeName.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(16, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "จำนวนที่รับเข้า";
            // 
            // lbReceiveQty
            // 
            this.lbReceiveQty.AutoSize = true;
            this.lbReceiveQty.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbReceiveQty.ForeColor = System.Drawing.Color.Navy;
            this.lbReceiveQty.Location = new System.Drawing.Point(120, 84);
            this.lbReceiveQty.Name = "lbReceiveQty";
            this.lbReceiveQty.Size = new System.Drawing.Size(12, 16);
            this.lbReceiveQty.TabIndex = 5;
            this.lbReceiveQty.Text = "-";
            // 
            // dgvPresalePending
            // 
            this.dgvPresalePending.AllowUserToAddRows = false;
            this.dgvPresalePending.AllowUserToDeleteRows = false;
            this.dgvPresalePending.BackgroundColor = System.Drawing.Color.LightSteelBlue;
            this.dgvPresalePending.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPresalePending.Location = new System.Drawing.Point(16, 110);
            this.dgvPresalePending.Name = "dgvPresalePending";
            this.dgvPresalePending.Size = new System.Drawing.Size(640, 220);
            this.dgvPresalePending.TabIndex = 6;
            this.dgvPresalePending.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvPresalePending_CurrentCellDirtyStateChanged);
            this.dgvPresalePending.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvPresalePending_CellValueChanged);
            // 
            // btReplace
            // 
            this.btReplace.Image = global::BradeLix.Properties.Resources.ico_sign_right01;
            this.btReplace.Location = new System.Drawing.Point(196, 344);
            this.btReplace.Name = "btReplace";
            this.btReplace.Size = new System.Drawing.Size(190, 30);
            this.btReplace.TabIndex = 7;
            this.btReplace.Text = "รับเข้าและตัดยอดค้างรับ";
            this.btReplace.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btReplace.UseVisualStyleBackColor = true;
            this.btReplace.Click += new System.EventHandler(this.btReplace_Click);
            // 
            // btNotReplace
            // 
            this.btNotReplace.Location = new System.Drawing.Point(392, 344);
            this.btNotReplace.Name = "btNotReplace";
            this.btNotReplace.Size = new System.Drawing.Size(160, 30);
            this.btNotReplace.TabIndex = 8;
            this.btNotReplace.Text = "รับเข้าโดยไม่ตัดยอด";
            this.btNotReplace.UseVisualStyleBackColor = true;
            this.btNotReplace.Click += new System.EventHandler(this.btNotReplace_Click);
            // 
            // btCancel
            // 
            this.btCancel.Image = global::BradeLix.Properties.Resources.bt_cancel;
            this.btCancel.Location = new System.Drawing.Point(558, 344);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(98, 30);
            this.btCancel.TabIndex = 9;
            this.btCancel.Text = "ยกเลิก";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // form_PresalePendingAlert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(672, 390);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btNotReplace);
            this.Controls.Add(this.btReplace);
            this.Controls.Add(this.dgvPresalePending);
            this.Controls.Add(this.lbReceiveQty);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbTradeName);
            this.Controls.Add(this.lbItemCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbInfo);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_PresalePendingAlert";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "สินค้าที่ขายไปก่อนรับเข้า";
            ((System.ComponentModel.ISupportInitialize)(this.dgvPresalePending)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbItemCode;
        private System.Windows.Forms.Label lbTradeName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbReceiveQty;
        private System.Windows.Forms.DataGridView dgvPresalePending;
        private System.Windows.Forms.Button btReplace;
        private System.Windows.Forms.Button btNotReplace;
        private System.Windows.Forms.Button btCancel;
    }
}
