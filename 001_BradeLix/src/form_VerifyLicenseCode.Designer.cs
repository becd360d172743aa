namespace BradeLix
{
    partial class form_VerifyLicenseCode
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
            this.lbLicenseId = new System.Windows.Forms.Label();
            this.tbxLicenseId = new System.Windows.Forms.TextBox();
            this.lbVerificationCode = new System.Windows.Forms.Label();
            this.tbxVerificationCode = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbLicenseId
            // 
            this.lbLicenseId.AutoSize = true;
            this.lbLicenseId.Location = new System.Drawing.Point(14, 14);
            this.lbLicenseId.Name = "lbLicenseId";
            this.lbLicenseId.Size = new System.Drawing.Size(75, 16);
            this.lbLicenseId.TabIndex = 0;
            this.lbLicenseId.Text = "License id.";
            // 
            // tbxLicenseId
            // 
            this.tbxLicenseId.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxLicenseId.Location = new System.Drawing.Point(17, 34);
            this.tbxLicenseId.Name = "tbxLicenseId";
            this.tbxLicenseId.ReadOnly = true;
            this.tbxLicenseId.Size = new System.Drawing.Size(440, 24);
            this.tbxLicenseId.TabIndex = 1;
            this.tbxLicenseId.TabStop = false;
            // 
            // lbVerificationCode
            // 
            this.lbVerificationCode.AutoSize = true;
            this.lbVerificationCode.Location = new System.Drawing.Point(14, 70);
            this.lbVerificationCode.Name = "lbVerificationCode";
            this.lbVerificationCode.Size = new System.Drawing.Size(115, 16);
            this.lbVerificationCode.TabIndex = 2;
            this.lbVerificationCode.Text = "Verification code";
            // 
            // tbxVerificationCode
            // 
            this.tbxVerificationCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxVerificationCode.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxVerificationCode.Location = new System.Drawing.Point(17, 90);
            this.tbxVerificationCode.Name = "tbxVerificationCode";
            this.tbxVerificationCode.Size = new System.Drawing.Size(440, 24);
            this.tbxVerificationCode.TabIndex = 3;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(251, 130);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(100, 30);
            this.btOK.TabIndex = 4;
            this.btOK.Text = "ตกลง";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(357, 130);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 30);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "ยกเลิก";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // form_VerifyLicenseCode
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(474, 176);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tbxVerificationCode);
            this.Controls.Add(this.lbVerificationCode);
            this.Controls.Add(this.tbxLicenseId);
            this.Controls.Add(this.lbLicenseId);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_VerifyLicenseCode";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Verification code";
            this.Load += new System.EventHandler(this.form_VerifyLicenseCode_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbLicenseId;
        private System.Windows.Forms.TextBox tbxLicenseId;
        private System.Windows.Forms.Label lbVerificationCode;
        private System.Windows.Forms.TextBox tbxVerificationCode;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
    }
}
