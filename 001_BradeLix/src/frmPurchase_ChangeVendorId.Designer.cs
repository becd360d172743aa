namespace BradeLix
{
    partial class frmPurchase_ChangeVendorId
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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxFromVendorId = new System.Windows.Forms.TextBox();
            this.tbxToVendorId = new System.Windows.Forms.TextBox();
            this.lbVendorName = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(131, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "เปลี่ยนรหัสผู้จำหน่ายจาก";
            // 
            // tbxFromVendorId
            // 
            this.tbxFromVendorId.Location = new System.Drawing.Point(180, 38);
            this.tbxFromVendorId.Name = "tbxFromVendorId";
            this.tbxFromVendorId.ReadOnly = true;
            this.tbxFromVendorId.Size = new System.Drawing.Size(151, 23);
            this.tbxFromVendorId.TabIndex = 1;
            this.tbxFromVendorId.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "เปลี่ยนเป็น";
            // 
            // tbxToVendorId
            // 
            this.tbxToVendorId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxToVendorId.Location = new System.Drawing.Point(180, 75);
            this.tbxToVendorId.Name = "tbxToVendorId";
            this.tbxToVendorId.Size = new System.Drawing.Size(151, 23);
            this.tbxToVendorId.TabIndex = 3;
            this.tbxToVendorId.TextChanged += new System.EventHandler(this.tbxToVendorId_TextChanged);
            this.tbxToVendorId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxToVendorId_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(39, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 16);
            this.label3.TabIndex = 4;
            this.label3.Text = "ชื่อผู้จำหน่าย";
            // 
            // lbVendorName
            // 
            this.lbVendorName.AutoSize = true;
            this.lbVendorName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbVendorName.ForeColor = System.Drawing.Color.Navy;
            this.lbVendorName.Location = new System.Drawing.Point(177, 119);
            this.lbVendorName.Name = "lbVendorName";
            this.lbVendorName.Size = new System.Drawing.Size(0, 18);
            this.lbVendorName.TabIndex = 5;
            // 
            // btOk
            // 
            this.btOk.Image = global::BradeLix.Properties.Resources.ico_sign_right01;
            this.btOk.Location = new System.Drawing.Point(228, 170);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 26);
            this.btOk.TabIndex = 6;
            this.btOk.Text = "ตกลง";
            this.btOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Image = global::BradeLix.Properties.Resources.bt_cancel;
            this.btCancel.Location = new System.Drawing.Point(309, 170);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 26);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "ยกเลิก";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // frmPurchase_ChangeVendorId
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(412, 214);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.lbVendorName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxToVendorId);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxFromVendorId);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPurchase_ChangeVendorId";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "เปลี่ยนรหัสผู้จำหน่าย";
            this.Shown += new System.EventHandler(this.frmPurchase_ChangeVendorId_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tbxFromVendorId;
        private System.Windows.Forms.TextBox tbxToVendorId;
        private System.Windows.Forms.Label lbVendorName;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}
