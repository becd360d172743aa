namespace BradeLix
{
    partial class form_Register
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
            this.lbProductName = new System.Windows.Forms.Label();
            this.lbLicenseId = new System.Windows.Forms.Label();
            this.tbxLicenseId = new System.Windows.Forms.TextBox();
            this.lbKeyCode = new System.Windows.Forms.Label();
            this.tbxKeyCode = new System.Windows.Forms.TextBox();
            this.lbInfo = new System.Windows.Forms.Label();
            this.lbContact = new System.Windows.Forms.Label();
            this.btRegister = new System.Windows.Forms.Button();
            this.btTry = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbProductName
            // 
            this.lbProductName.AutoSize = true;
            this.lbProductName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbProductName.ForeColor = System.Drawing.Color.Navy;
            this.lbProductName.Location = new System.Drawing.Point(16, 14);
            this.lbProductName.Name = "lbProductName";
            this.lbProductName.Size = new System.Drawing.Size(120, 19);
            this.lbProductName.TabIndex = 0;
            this.lbProductName.Text = "PharmaSys";
            // 
            // lbLicenseId
            // 
            this.lbLicenseId.AutoSize = true;
            this.lbLicenseId.Location = new System.Drawing.Point(16, 50);
            this.lbLicenseId.Name = "lbLicenseId";
            this.lbLicenseId.Size = new System.Drawing.Size(200, 16);
            this.lbLicenseId.TabIndex = 1;
            this.lbLicenseId.Text = "License id. (แจ้งเพื่อขอรับ Key code)";
            // 
            // tbxLicenseId
            // 
            this.tbxLicenseId.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxLicenseId.Location = new System.Drawing.Point(19, 70);
            this.tbxLicenseId.Name = "tbxLicenseId";
            this.tbxLicenseId.ReadOnly = true;
            this.tbxLicenseId.Size = new System.Drawing.Size(430, 24);
            this.tbxLicenseId.TabIndex = 2;
            this.tbxLicenseId.TabStop = false;
            // 
            // lbKeyCode
            // 
            this.lbKeyCode.AutoSize = true;
            this.lbKeyCode.Location = new System.Drawing.Point(16, 106);
            this.lbKeyCode.Name = "lbKeyCode";
            this.lbKeyCode.Size = new System.Drawing.Size(60, 16);
            this.lbKeyCode.TabIndex = 3;
            this.lbKeyCode.Text = "Key code";
            // 
            // tbxKeyCode
            // 
            this.tbxKeyCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxKeyCode.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxKeyCode.Location = new System.Drawing.Point(19, 126);
            this.tbxKeyCode.Name = "tbxKeyCode";
            this.tbxKeyCode.Size = new System.Drawing.Size(430, 24);
            this.tbxKeyCode.TabIndex = 4;
            // 
            // lbInfo
            // 
            this.lbInfo.Location = new System.Drawing.Point(16, 162);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new System.Drawing.Size(433, 36);
            this.lbInfo.TabIndex = 5;
            this.lbInfo.Text = "กรุณาแจ้ง License id. ข้างต้นเพื่อสั่งซื้อและขอรับ Key code สำหรับเครื่องนี้ ได้ที่";
            // 
            // lbContact
            // 
            this.lbContact.ForeColor = System.Drawing.Color.Maroon;
            this.lbContact.Location = new System.Drawing.Point(16, 198);
            this.lbContact.Name = "lbContact";
            this.lbContact.Size = new System.Drawing.Size(433, 54);
            this.lbContact.TabIndex = 6;
            // 
            // btRegister
            // 
            this.btRegister.Location = new System.Drawing.Point(19, 264);
            this.btRegister.Name = "btRegister";
            this.btRegister.Size = new System.Drawing.Size(120, 30);
            this.btRegister.TabIndex = 7;
            this.btRegister.Text = "ลงทะเบียน";
            this.btRegister.UseVisualStyleBackColor = true;
            this.btRegister.Click += new System.EventHandler(this.btRegister_Click);
            // 
            // btTry
            // 
            this.btTry.Location = new System.Drawing.Point(165, 264);
            this.btTry.Name = "btTry";
            this.btTry.Size = new System.Drawing.Size(140, 30);
            this.btTry.TabIndex = 8;
            this.btTry.Text = "ทดลองใช้งาน";
            this.btTry.UseVisualStyleBackColor = true;
            this.btTry.Click += new System.EventHandler(this.btTry_Click);
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(329, 264);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(120, 30);
            this.btClose.TabIndex = 9;
            this.btClose.Text = "ปิดโปรแกรม";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // form_Register
            // 
            this.AcceptButton = this.btRegister;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btClose;
            this.ClientSize = new System.Drawing.Size(468, 310);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btTry);
            this.Controls.Add(this.btRegister);
            this.Controls.Add(this.lbContact);
            this.Controls.Add(this.lbInfo);
            this.Controls.Add(this.tbxKeyCode);
            this.Controls.Add(this.lbKeyCode);
            this.Controls.Add(this.tbxLicenseId);
            this.Controls.Add(this.lbLicenseId);
            this.Controls.Add(this.lbProductName);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_Register";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "การลงทะเบียนโปรแกรม";
            this.Load += new System.EventHandler(this.form_Register_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.form_Register_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbProductName;
        private System.Windows.Forms.Label lbLicenseId;
        private System.Windows.Forms.TextBox tbxLicenseId;
        private System.Windows.Forms.Label lbKeyCode;
        private System.Windows.Forms.TextBox tbxKeyCode;
        private System.Windows.Forms.Label lbInfo;
        private System.Windows.Forms.Label lbContact;
        private System.Windows.Forms.Button btRegister;
        private System.Windows.Forms.Button btTry;
        private System.Windows.Forms.Button btClose;
    }
}
