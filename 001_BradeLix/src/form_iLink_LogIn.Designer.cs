namespace BradeLix
{
    partial class form_iLink_LogIn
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
            this.lbCompanyId = new System.Windows.Forms.Label();
            this.tbxCompanyId = new System.Windows.Forms.TextBox();
            this.lbUserId = new System.Windows.Forms.Label();
            this.tbxUserId = new System.Windows.Forms.TextBox();
            this.lbPassword = new System.Windows.Forms.Label();
            this.tbxPassword = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbCompanyId
            // 
            this.lbCompanyId.AutoSize = true;
            this.lbCompanyId.Location = new System.Drawing.Point(14, 20);
            this.lbCompanyId.Name = "lbCompanyId";
            this.lbCompanyId.Size = new System.Drawing.Size(80, 16);
            this.lbCompanyId.TabIndex = 0;
            this.lbCompanyId.Text = "Company ID.";
            // 
            // tbxCompanyId
            // 
            this.tbxCompanyId.Location = new System.Drawing.Point(120, 17);
            this.tbxCompanyId.Name = "tbxCompanyId";
            this.tbxCompanyId.Size = new System.Drawing.Size(200, 23);
            this.tbxCompanyId.TabIndex = 1;
            // 
            // lbUserId
            // 
            this.lbUserId.AutoSize = true;
            this.lbUserId.Location = new System.Drawing.Point(14, 56);
            this.lbUserId.Name = "lbUserId";
            this.lbUserId.Size = new System.Drawing.Size(60, 16);
            this.lbUserId.TabIndex = 2;
            this.lbUserId.Text = "User ID.";
            // 
            // tbxUserId
            // 
            this.tbxUserId.Location = new System.Drawing.Point(120, 53);
            this.tbxUserId.Name = "tbxUserId";
            this.tbxUserId.Size = new System.Drawing.Size(200, 23);
            this.tbxUserId.TabIndex = 3;
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.Location = new System.Drawing.Point(14, 92);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Size = new System.Drawing.Size(70, 16);
            this.lbPassword.TabIndex = 4;
            this.lbPassword.Text = "Password";
            // 
            // tbxPassword
            // 
            this.tbxPassword.Location = new System.Drawing.Point(120, 89);
            this.tbxPassword.Name = "tbxPassword";
            this.tbxPassword.PasswordChar = '*';
            this.tbxPassword.Size = new System.Drawing.Size(200, 23);
            this.tbxPassword.TabIndex = 5;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(114, 130);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(100, 30);
            this.btOK.TabIndex = 6;
            this.btOK.Text = "เข้าสู่ระบบ";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(220, 130);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 30);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "ยกเลิก";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // form_iLink_LogIn
            // 
            this.AcceptButton = this.btOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(338, 176);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tbxPassword);
            this.Controls.Add(this.lbPassword);
            this.Controls.Add(this.tbxUserId);
            this.Controls.Add(this.lbUserId);
            this.Controls.Add(this.tbxCompanyId);
            this.Controls.Add(this.lbCompanyId);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_iLink_LogIn";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "iLink";
            this.Load += new System.EventHandler(this.form_iLink_LogIn_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbCompanyId;
        private System.Windows.Forms.TextBox tbxCompanyId;
        private System.Windows.Forms.Label lbUserId;
        private System.Windows.Forms.TextBox tbxUserId;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.TextBox tbxPassword;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
    }
}
