namespace BradeLix
{
    partial class frmSale_ChangeCustomerId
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSale_ChangeCustomerId));
            this.btCancel = new System.Windows.Forms.Button();
            this.btOk = new System.Windows.Forms.Button();
            this.lbName1 = new System.Windows.Forms.Label();
            this.tbxToCustomerId = new System.Windows.Forms.TextBox();
            this.tbxFromCustomerId = new System.Windows.Forms.TextBox();
            this.lb_name1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbName2 = new System.Windows.Forms.Label();
            this.lb_name2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.Image = global::BradeLix.Properties.Resources.bt_cancel;
            this.btCancel.Location = new System.Drawing.Point(309, 210);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 26);
            this.btCancel.TabIndex = 27;
            this.btCancel.Text = "ยกเลิก";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // btOk
            // 
            this.btOk.Image = ((System.Drawing.Image)(resources.GetObject("btOk.Image")));
            this.btOk.Location = new System.Drawing.Point(228, 210);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 26);
            this.btOk.TabIndex = 26;
            this.btOk.Text = "ตกลง";
            this.btOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // lbName1
            // 
            this.lbName1.AutoSize = true;
            this.lbName1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbName1.ForeColor = System.Drawing.Color.Navy;
            this.lbName1.Location = new System.Drawing.Point(177, 119);
            this.lbName1.Name = "lbName1";
            this.lbName1.Size = new System.Drawing.Size(0, 18);
            this.lbName1.TabIndex = 25;
            // 
            // tbxToCustomerId
            // 
            this.tbxToCustomerId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxToCustomerId.Location = new System.Drawing.Point(180, 75);
            this.tbxToCustomerId.Name = "tbxToCustomerId";
            this.tbxToCustomerId.Size = new System.Drawing.Size(151, 23);
            this.tbxToCustomerId.TabIndex = 24;
            this.tbxToCustomerId.TextChanged += new System.EventHandler(this.tbxToCustomerId_TextChanged);
            this.tbxToCustomerId.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxToCustomerId_KeyDown);
            // 
            // tbxFromCustomerId
            // 
            this.tbxFromCustomerId.Location = new System.Drawing.Point(180, 38);
            this.tbxFromCustomerId.Name = "tbxFromCustomerId";
            this.tbxFromCustomerId.ReadOnly = true;
            this.tbxFromCustomerId.Size = new System.Drawing.Size(151, 23);
            this.tbxFromCustomerId.TabIndex = 23;
            // 
            // lb_name1
            // 
            this.lb_name1.AutoSize = true;
            this.lb_name1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_name1.Location = new System.Drawing.Point(39, 119);
            this.lb_name1.Name = "lb_name1";
            this.lb_name1.Size = new System.Drawing.Size(75, 16);
            this.lb_name1.TabIndex = 22;
            this.lb_name1.Text = "ชื่อ-นามสกุล";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(39, 79);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 16);
            this.label2.TabIndex = 21;
            this.label2.Text = "เปลี่ยนเป็น";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(117, 16);
            this.label1.TabIndex = 20;
            this.label1.Text = "เปลี่ยนรหัสลูกค้าจาก";
            // 
            // lbName2
            // 
            this.lbName2.AutoSize = true;
            this.lbName2.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbName2.ForeColor = System.Drawing.Color.Navy;
            this.lbName2.Location = new System.Drawing.Point(177, 157);
            this.lbName2.Name = "lbName2";
            this.lbName2.Size = new System.Drawing.Size(0, 18);
            this.lbName2.TabIndex = 29;
            // 
            // lb_name2
            // 
            this.lb_name2.AutoSize = true;
            this.lb_name2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lb_name2.Location = new System.Drawing.Point(39, 157);
            this.lb_name2.Name = "lb_name2";
            this.lb_name2.Size = new System.Drawing.Size(44, 16);
            this.lb_name2.TabIndex = 28;
            this.lb_name2.Text = "ชื่อเล่น";
            // 
            // frmSale_ChangeCustomerId
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(412, 251);
            this.Controls.Add(this.lbName2);
            this.Controls.Add(this.lb_name2);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.lbName1);
            this.Controls.Add(this.tbxToCustomerId);
            this.Controls.Add(this.tbxFromCustomerId);
            this.Controls.Add(this.lb_name1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSale_ChangeCustomerId";
            this.Text = "เปลี่ยนรหัสลูกค้า";
            this.Shown += new System.EventHandler(this.frmSale_ChangeCustomerId_Shown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmSale_ChangeCustomerId_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Label lbName1;
        private System.Windows.Forms.TextBox tbxToCustomerId;
        private System.Windows.Forms.TextBox tbxFromCustomerId;
        private System.Windows.Forms.Label lb_name1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbName2;
        private System.Windows.Forms.Label lb_name2;

    }
}
