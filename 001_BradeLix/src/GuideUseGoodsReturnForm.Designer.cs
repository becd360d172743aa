namespace BradeLix
{
    partial class GuideUseGoodsReturnForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuideUseGoodsReturnForm));
            this.lbInfo = new System.Windows.Forms.Label();
            this.lbLimitInfo1 = new System.Windows.Forms.Label();
            this.btGoGoodsReturn = new System.Windows.Forms.Button();
            this.btGoEditBill = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lbInfo
            // 
            this.lbInfo.BackColor = System.Drawing.Color.Transparent;
            this.lbInfo.Location = new System.Drawing.Point(24, 87);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(380, 140);
            this.lbInfo.TabIndex = 1;
            this.lbInfo.Text = resources.GetString("lbInfo.Text");
            // 
            // lbLimitInfo1
            // 
            this.lbLimitInfo1.AutoSize = true;
            this.lbLimitInfo1.ForeColor = System.Drawing.Color.Red;
            this.lbLimitInfo1.Location = new System.Drawing.Point(126, 227);
            this.lbLimitInfo1.Name = "lbLimitInfo1";
            this.lbLimitInfo1.Size = new System.Drawing.Size(278, 16);
            this.lbLimitInfo1.TabIndex = 3;
            this.lbLimitInfo1.Text = "(คุณไม่ได้รับสิทธิ์ให้สามารถเปิดใบรับคืนสินค้าได้ !)";
            // 
            // btGoGoodsReturn
            // 
            this.btGoGoodsReturn.Location = new System.Drawing.Point(234, 246);
            this.btGoGoodsReturn.Name = "btGoGoodsReturn";
            this.btGoGoodsReturn.Size = new System.Drawing.Size(170, 26);
            this.btGoGoodsReturn.TabIndex = 4;
            this.btGoGoodsReturn.Text = "เปิดใบรับคืนสินค้า";
            this.btGoGoodsReturn.UseVisualStyleBackColor = true;
            this.btGoGoodsReturn.Click += new System.EventHandler(this.btGoGoodsReturn_Click);
            // 
            // btGoEditBill
            // 
            this.btGoEditBill.Location = new System.Drawing.Point(23, 246);
            this.btGoEditBill.Name = "btGoEditBill";
            this.btGoEditBill.Size = new System.Drawing.Size(170, 26);
            this.btGoEditBill.TabIndex = 2;
            this.btGoEditBill.Text = "แก้ไขบิลโดยตรง";
            this.btGoEditBill.UseVisualStyleBackColor = true;
            this.btGoEditBill.Click += new System.EventHandler(this.btGoEditBill_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Angsana New", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(48, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 33);
            this.label1.TabIndex = 0;
            this.label1.Text = "มีวิธีอื่นอีกในการรับคืนสินค้า";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::BradeLix.Properties.Resources.suggestion_info01;
            this.pictureBox1.Location = new System.Drawing.Point(19, 44);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(29, 35);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // GuideUseGoodsReturnForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 288);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbLimitInfo1);
            this.Controls.Add(this.btGoGoodsReturn);
            this.Controls.Add(this.btGoEditBill);
            this.Controls.Add(this.lbInfo);
            this.Name = "GuideUseGoodsReturnForm";
            this.Text = "GuideUseGoodsReturnForm";
            this.Shown += new System.EventHandler(this.GuideUseGoodsReturnForm_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GuideUseGoodsReturnForm_MouseDown);
            this.Controls.SetChildIndex(this.lbInfo, 0);
            this.Controls.SetChildIndex(this.btGoEditBill, 0);
            this.Controls.SetChildIndex(this.btGoGoodsReturn, 0);
            this.Controls.SetChildIndex(this.lbLimitInfo1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.Label lbLimitInfo1;
        private System.Windows.Forms.Button btGoGoodsReturn;
        private System.Windows.Forms.Button btGoEditBill;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
