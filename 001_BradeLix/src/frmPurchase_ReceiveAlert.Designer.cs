namespace BradeLix
{
    partial class frmPurchase_ReceiveAlert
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
            this.label1 = new System.Windows.Forms.Label();
            this.lbItemCode = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbTradeName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbQty = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lbPremiumQty = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbAmount = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbMfgLotNo = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lbExpireDate = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbLocation = new System.Windows.Forms.Label();
            this.lbLocationSource = new System.Windows.Forms.Label();
            this.lbQuestion = new System.Windows.Forms.Label();
            this.btAccept = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.DimGray;
            this.label1.Location = new System.Drawing.Point(24, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "รหัสสินค้า";
            // 
            // lbItemCode
            // 
            this.lbItemCode.AutoSize = true;
            this.lbItemCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItemCode.ForeColor = System.Drawing.Color.Navy;
            this.lbItemCode.Location = new System.Drawing.Point(140, 20);
            this.lbItemCode.Name = "lbItemCode";
            this.lbItemCode.Size = new System.Drawing.Size(12, 16);
            this.lbItemCode.TabIndex = 1;
            this.lbItemCode.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.DimGray;
            this.label2.Location = new System.Drawing.Point(24, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "ชื่อการค้า";
            // 
            // lbTradeName
            // 
            this.lbTradeName.AutoSize = true;
            this.lbTradeName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTradeName.ForeColor = System.Drawing.Color.Navy;
            this.lbTradeName.Location = new System.Drawing.Point(140, 48);
            this.lbTradeName.Name = "lbTradeName";
            this.lbTradeName.Size = new System.Drawing.Size(12, 16);
            this.lbTradeName.TabIndex = 3;
            this.lbTradeName.Text = "-";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.DimGray;
            this.label3.Location = new System.Drawing.Point(24, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "จำนวนที่รับ";
            // 
            // lbQty
            // 
            this.lbQty.AutoSize = true;
            this.lbQty.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbQty.ForeColor = System.Drawing.Color.Navy;
            this.lbQty.Location = new System.Drawing.Point(140, 76);
            this.lbQty.Name = "lbQty";
            this.lbQty.Size = new System.Drawing.Size(12, 16);
            this.lbQty.TabIndex = 5;
            this.lbQty.Text = "-";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.DimGray;
            this.label4.Location = new System.Drawing.Point(24, 104);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 16);
            this.label4.TabIndex = 6;
            this.label4.Text = "ของแถม";
            // 
            // lbPremiumQty
            // 
            this.lbPremiumQty.AutoSize = true;
            this.lbPremiumQty.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbPremiumQty.ForeColor = System.Drawing.Color.Navy;
            this.lbPremiumQty.Location = new System.Drawing.Point(140, 104);
            this.lbPremiumQty.Name = "lbPremiumQty";
            this.lbPremiumQty.Size = new System.Drawing.Size(12, 16);
            this.lbPremiumQty.TabIndex = 7;
            this.lbPremiumQty.Text = "-";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.DimGray;
            this.label5.Location = new System.Drawing.Point(24, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 16);
            this.label5.TabIndex = 8;
            this.label5.Text = "มูลค่ารวม";
            // 
            // lbAmount
            // 
            this.lbAmount.AutoSize = true;
            this.lbAmount.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbAmount.ForeColor = System.Drawing.Color.Navy;
            this.lbAmount.Location = new System.Drawing.Point(140, 132);
            this.lbAmount.Name = "lbAmount";
            this.lbAmount.Size = new System.Drawing.Size(12, 16);
            this.lbAmount.TabIndex = 9;
            this.lbAmount.Text = "-";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.DimGray;
            this.label6.Location = new System.Drawing.Point(24, 160);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 16);
            this.label6.TabIndex = 10;
            this.label6.Text = "ล็อตผู้ผลิต";
            // 
            // lbMfgLotNo
            // 
            this.lbMfgLotNo.AutoSize = true;
            this.lbMfgLotNo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbMfgLotNo.ForeColor = System.Drawing.Color.Navy;
            this.lbMfgLotNo.Location = new System.Drawing.Point(140, 160);
            this.lbMfgLotNo.Name = "lbMfgLotNo";
            this.lbMfgLotNo.Size = new System.Drawing.Size(12, 16);
            this.lbMfgLotNo.TabIndex = 11;
            this.lbMfgLotNo.Text = "-";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.DimGray;
            this.label7.Location = new System.Drawing.Point(24, 188);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 16);
            this.label7.TabIndex = 12;
            this.label7.Text = "วันหมดอายุ";
            // 
            // lbExpireDate
            // 
            this.lbExpireDate.AutoSize = true;
            this.lbExpireDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbExpireDate.ForeColor = System.Drawing.Color.Navy;
            this.lbExpireDate.Location = new System.Drawing.Point(140, 188);
            this.lbExpireDate.Name = "lbExpireDate";
            this.lbExpireDate.Size = new System.Drawing.Size(12, 16);
            this.lbExpireDate.TabIndex = 13;
            this.lbExpireDate.Text = "-";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.DimGray;
            this.label8.Location = new System.Drawing.Point(24, 216);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 16);
            this.label8.TabIndex = 14;
            this.label8.Text = "รับเข้าที่เก็บ";
            // 
            // lbLocation
            // 
            this.lbLocation.AutoSize = true;
            this.lbLocation.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbLocation.ForeColor = System.Drawing.Color.Navy;
            this.lbLocation.Location = new System.Drawing.Point(140, 216);
            this.lbLocation.Name = "lbLocation";
            this.lbLocation.Size = new System.Drawing.Size(12, 16);
            this.lbLocation.TabIndex = 15;
            this.lbLocation.Text = "-";
            // 
            // lbLocationSource
            // 
            this.lbLocationSource.AutoSize = true;
            this.lbLocationSource.ForeColor = System.Drawing.Color.DimGray;
            this.lbLocationSource.Location = new System.Drawing.Point(140, 244);
            this.lbLocationSource.Name = "lbLocationSource";
            this.lbLocationSource.Size = new System.Drawing.Size(12, 16);
            this.lbLocationSource.TabIndex = 16;
            this.lbLocationSource.Text = "";
            // 
            // lbQuestion
            // 
            this.lbQuestion.AutoSize = true;
            this.lbQuestion.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbQuestion.ForeColor = System.Drawing.Color.DarkRed;
            this.lbQuestion.Location = new System.Drawing.Point(24, 280);
            this.lbQuestion.Name = "lbQuestion";
            this.lbQuestion.Size = new System.Drawing.Size(250, 16);
            this.lbQuestion.TabIndex = 17;
            this.lbQuestion.Text = "ต้องการรับสินค้ารายการนี้เข้าคลังหรือไม่ ?";
            // 
            // btAccept
            // 
            this.btAccept.Image = global::BradeLix.Properties.Resources.ico_sign_right01;
            this.btAccept.Location = new System.Drawing.Point(200, 314);
            this.btAccept.Name = "btAccept";
            this.btAccept.Size = new System.Drawing.Size(120, 30);
            this.btAccept.TabIndex = 18;
            this.btAccept.Text = "รับเข้าคลัง";
            this.btAccept.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAccept.UseVisualStyleBackColor = true;
            this.btAccept.Click += new System.EventHandler(this.btAccept_Click);
            // 
            // btCancel
            // 
            this.btCancel.Image = global::BradeLix.Properties.Resources.bt_cancel;
            this.btCancel.Location = new System.Drawing.Point(326, 314);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(90, 30);
            this.btCancel.TabIndex = 19;
            this.btCancel.Text = "ยกเลิก";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // frmPurchase_ReceiveAlert
            // 
            this.AcceptButton = this.btAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(440, 362);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btAccept);
            this.Controls.Add(this.lbQuestion);
            this.Controls.Add(this.lbLocationSource);
            this.Controls.Add(this.lbLocation);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lbExpireDate);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lbMfgLotNo);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbAmount);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbPremiumQty);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbQty);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbTradeName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbItemCode);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPurchase_ReceiveAlert";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "รับสินค้าเข้าคลัง";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmPurchase_ReceiveAlert_FormClosed);
            this.Shown += new System.EventHandler(this.frmPurchase_ReceiveAlert_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbItemCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbTradeName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbQty;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbPremiumQty;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbAmount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbMfgLotNo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbExpireDate;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbLocation;
        private System.Windows.Forms.Label lbLocationSource;
        private System.Windows.Forms.Label lbQuestion;
        private System.Windows.Forms.Button btAccept;
        private System.Windows.Forms.Button btCancel;
    }
}
