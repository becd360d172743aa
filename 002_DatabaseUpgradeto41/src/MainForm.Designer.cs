namespace Database_Upgrade_to_4_1
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbDBAddress;
        private System.Windows.Forms.Label lbDBName;
        private System.Windows.Forms.Label lbUser;
        private System.Windows.Forms.Label lbPassword;
        private System.Windows.Forms.TextBox tbDBAddress;
        private System.Windows.Forms.TextBox tbDBName;
        private System.Windows.Forms.TextBox tbUser;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Button btnProcess;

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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbDBAddress = new System.Windows.Forms.Label();
            this.lbDBName = new System.Windows.Forms.Label();
            this.lbUser = new System.Windows.Forms.Label();
            this.lbPassword = new System.Windows.Forms.Label();
            this.tbDBAddress = new System.Windows.Forms.TextBox();
            this.tbDBName = new System.Windows.Forms.TextBox();
            this.tbUser = new System.Windows.Forms.TextBox();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.btnProcess = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Database_Upgrade_to_4_1.Properties.Resources.graphic_lb_upgrade_4_0_7_to_4_1;
            this.pictureBox1.Location = new System.Drawing.Point(12, 12);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(376, 46);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // lbDBAddress
            // 
            this.lbDBAddress.AutoSize = true;
            this.lbDBAddress.Location = new System.Drawing.Point(12, 73);
            this.lbDBAddress.Name = "lbDBAddress";
            this.lbDBAddress.Text = "Database address";
            // 
            // tbDBAddress
            // 
            this.tbDBAddress.Location = new System.Drawing.Point(150, 70);
            this.tbDBAddress.Name = "tbDBAddress";
            this.tbDBAddress.Size = new System.Drawing.Size(238, 20);
            this.tbDBAddress.TabIndex = 1;
            // 
            // lbDBName
            // 
            this.lbDBName.AutoSize = true;
            this.lbDBName.Location = new System.Drawing.Point(12, 101);
            this.lbDBName.Name = "lbDBName";
            this.lbDBName.Text = "Database name";
            // 
            // tbDBName
            // 
            this.tbDBName.Location = new System.Drawing.Point(150, 98);
            this.tbDBName.Name = "tbDBName";
            this.tbDBName.Size = new System.Drawing.Size(238, 20);
            this.tbDBName.TabIndex = 2;
            // 
            // lbUser
            // 
            this.lbUser.AutoSize = true;
            this.lbUser.Location = new System.Drawing.Point(12, 129);
            this.lbUser.Name = "lbUser";
            this.lbUser.Text = "User";
            // 
            // tbUser
            // 
            this.tbUser.Location = new System.Drawing.Point(150, 126);
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new System.Drawing.Size(238, 20);
            this.tbUser.TabIndex = 3;
            // 
            // lbPassword
            // 
            this.lbPassword.AutoSize = true;
            this.lbPassword.Location = new System.Drawing.Point(12, 157);
            this.lbPassword.Name = "lbPassword";
            this.lbPassword.Text = "Password";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(150, 154);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.Size = new System.Drawing.Size(238, 20);
            this.tbPassword.TabIndex = 4;
            this.tbPassword.UseSystemPasswordChar = true;
            // 
            // btnProcess
            // 
            this.btnProcess.Location = new System.Drawing.Point(288, 188);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(100, 29);
            this.btnProcess.TabIndex = 5;
            this.btnProcess.Text = "&Upgrade";
            this.btnProcess.UseVisualStyleBackColor = true;
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // MainForm
            // 
            this.AcceptButton = this.btnProcess;
            this.ClientSize = new System.Drawing.Size(400, 229);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lbDBAddress);
            this.Controls.Add(this.tbDBAddress);
            this.Controls.Add(this.lbDBName);
            this.Controls.Add(this.tbDBName);
            this.Controls.Add(this.lbUser);
            this.Controls.Add(this.tbUser);
            this.Controls.Add(this.lbPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.btnProcess);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PharmaSys Database Upgrade 4.0.7 to 4.1";
            this.Load += new System.EventHandler(this.form_New_Load);
            this.Shown += new System.EventHandler(this.form_New_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
