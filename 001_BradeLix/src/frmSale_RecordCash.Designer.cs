namespace BradeLix
{
    partial class frmSale_RecordCash
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSale_RecordCash));
            this.lbNetAmount = new System.Windows.Forms.Label();
            this.lbReceipt = new System.Windows.Forms.Label();
            this.lbChange = new System.Windows.Forms.Label();
            this.tbxNetAmount = new System.Windows.Forms.TextBox();
            this.tbxReceipt = new System.Windows.Forms.TextBox();
            this.tbxChange = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btCancel = new System.Windows.Forms.Button();
            this.btRecord = new System.Windows.Forms.Button();
            this.cbxCloseCashWindowAfterRecord = new System.Windows.Forms.CheckBox();
            this.btClose = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbNetAmount
            // 
            this.lbNetAmount.AutoSize = true;
            this.lbNetAmount.Font = new System.Drawing.Font("Angsana New", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbNetAmount.ForeColor = System.Drawing.Color.Lime;
            this.lbNetAmount.Location = new System.Drawing.Point(10, 2);
            this.lbNetAmount.Name = "lbNetAmount";
            this.lbNetAmount.Size = new System.Drawing.Size(203, 89);
            this.lbNetAmount.TabIndex = 0;
            this.lbNetAmount.Text = "ราคาสุทธิ";
            // 
            // lbReceipt
            // 
            this.lbReceipt.AutoSize = true;
            this.lbReceipt.Font = new System.Drawing.Font("Angsana New", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbReceipt.ForeColor = System.Drawing.Color.Gold;
            this.lbReceipt.Location = new System.Drawing.Point(10, 80);
            this.lbReceipt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbReceipt.Name = "lbReceipt";
            this.lbReceipt.Size = new System.Drawing.Size(149, 89);
            this.lbReceipt.TabIndex = 2;
            this.lbReceipt.Text = "รับเงิน";
            // 
            // lbChange
            // 
            this.lbChange.AutoSize = true;
            this.lbChange.Font = new System.Drawing.Font("Angsana New", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbChange.ForeColor = System.Drawing.Color.Cyan;
            this.lbChange.Location = new System.Drawing.Point(10, 159);
            this.lbChange.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.lbChange.Name = "lbChange";
            this.lbChange.Size = new System.Drawing.Size(182, 89);
            this.lbChange.TabIndex = 4;
            this.lbChange.Text = "เงินทอน";
            // 
            // tbxNetAmount
            // 
            this.tbxNetAmount.BackColor = System.Drawing.Color.Black;
            this.tbxNetAmount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxNetAmount.Font = new System.Drawing.Font("Times New Roman", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxNetAmount.ForeColor = System.Drawing.Color.Lime;
            this.tbxNetAmount.Location = new System.Drawing.Point(215, 20);
            this.tbxNetAmount.Margin = new System.Windows.Forms.Padding(1);
            this.tbxNetAmount.Name = "tbxNetAmount";
            this.tbxNetAmount.ReadOnly = true;
            this.tbxNetAmount.Size = new System.Drawing.Size(214, 56);
            this.tbxNetAmount.TabIndex = 1;
            this.tbxNetAmount.TabStop = false;
            this.tbxNetAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbxReceipt
            // 
            this.tbxReceipt.BackColor = System.Drawing.Color.DimGray;
            this.tbxReceipt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxReceipt.Font = new System.Drawing.Font("Times New Roman", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxReceipt.ForeColor = System.Drawing.Color.Gold;
            this.tbxReceipt.Location = new System.Drawing.Point(2, 2);
            this.tbxReceipt.Margin = new System.Windows.Forms.Padding(1);
            this.tbxReceipt.Name = "tbxReceipt";
            this.tbxReceipt.Size = new System.Drawing.Size(214, 56);
            this.tbxReceipt.TabIndex = 0;
            this.tbxReceipt.Text = "12533";
            this.tbxReceipt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxReceipt.TextChanged += new System.EventHandler(this.tbxReceipt_TextChanged);
            this.tbxReceipt.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxReceipt_KeyDown);
            this.tbxReceipt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbxReceipt_KeyPress);
            // 
            // tbxChange
            // 
            this.tbxChange.BackColor = System.Drawing.Color.Black;
            this.tbxChange.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxChange.Font = new System.Drawing.Font("Times New Roman", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tbxChange.ForeColor = System.Drawing.Color.Cyan;
            this.tbxChange.Location = new System.Drawing.Point(211, 177);
            this.tbxChange.Margin = new System.Windows.Forms.Padding(1);
            this.tbxChange.Name = "tbxChange";
            this.tbxChange.ReadOnly = true;
            this.tbxChange.Size = new System.Drawing.Size(214, 56);
            this.tbxChange.TabIndex = 5;
            this.tbxChange.TabStop = false;
            this.tbxChange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.lbNetAmount);
            this.panel1.Controls.Add(this.tbxChange);
            this.panel1.Controls.Add(this.lbReceipt);
            this.panel1.Controls.Add(this.lbChange);
            this.panel1.Controls.Add(this.tbxNetAmount);
            this.panel1.ForeColor = System.Drawing.Color.White;
            this.panel1.Location = new System.Drawing.Point(8, 8);
            this.panel1.Margin = new System.Windows.Forms.Padding(1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(463, 256);
            this.panel1.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.DarkGray;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.tbxReceipt);
            this.panel2.Location = new System.Drawing.Point(207, 94);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(222, 64);
            this.panel2.TabIndex = 3;
            // 
            // btCancel
            // 
            this.btCancel.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_red2;
            this.btCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btCancel.FlatAppearance.BorderSize = 0;
            this.btCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btCancel.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btCancel.ForeColor = System.Drawing.Color.Yellow;
            this.btCancel.Image = global::BradeLix.Properties.Resources.pic_bt_delete;
            this.btCancel.Location = new System.Drawing.Point(8, 291);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(126, 41);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "ยกเลิก";
            this.btCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.MouseLeave += new System.EventHandler(this.btCancel_MouseLeave);
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            this.btCancel.Leave += new System.EventHandler(this.btCancel_Leave);
            this.btCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btCancel_MouseDown);
            this.btCancel.Enter += new System.EventHandler(this.btCancel_Enter);
            this.btCancel.MouseHover += new System.EventHandler(this.btCancel_MouseHover);
            this.btCancel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btCancel_MouseUp);
            // 
            // btRecord
            // 
            this.btRecord.BackColor = System.Drawing.Color.Transparent;
            this.btRecord.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_green2;
            this.btRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btRecord.FlatAppearance.BorderSize = 0;
            this.btRecord.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btRecord.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btRecord.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btRecord.ForeColor = System.Drawing.Color.White;
            this.btRecord.Image = global::BradeLix.Properties.Resources.ico_credit_card1;
            this.btRecord.Location = new System.Drawing.Point(345, 291);
            this.btRecord.Name = "btRecord";
            this.btRecord.Size = new System.Drawing.Size(126, 41);
            this.btRecord.TabIndex = 1;
            this.btRecord.Text = "บันทึก";
            this.btRecord.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btRecord.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btRecord.UseVisualStyleBackColor = false;
            this.btRecord.MouseLeave += new System.EventHandler(this.btRecord_MouseLeave);
            this.btRecord.Click += new System.EventHandler(this.btRecord_Click);
            this.btRecord.Leave += new System.EventHandler(this.btRecord_Leave);
            this.btRecord.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btRecord_MouseDown);
            this.btRecord.Enter += new System.EventHandler(this.btRecord_Enter);
            this.btRecord.MouseHover += new System.EventHandler(this.btRecord_MouseHover);
            this.btRecord.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btRecord_MouseUp);
            // 
            // cbxCloseCashWindowAfterRecord
            // 
            this.cbxCloseCashWindowAfterRecord.AutoSize = true;
            this.cbxCloseCashWindowAfterRecord.Checked = true;
            this.cbxCloseCashWindowAfterRecord.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxCloseCashWindowAfterRecord.Location = new System.Drawing.Point(14, 267);
            this.cbxCloseCashWindowAfterRecord.Name = "cbxCloseCashWindowAfterRecord";
            this.cbxCloseCashWindowAfterRecord.Size = new System.Drawing.Size(195, 20);
            this.cbxCloseCashWindowAfterRecord.TabIndex = 3;
            this.cbxCloseCashWindowAfterRecord.Text = "ปิดหน้าต่างเมื่อบันทึกข้อมูลเสร็จ";
            this.cbxCloseCashWindowAfterRecord.UseVisualStyleBackColor = true;
            this.cbxCloseCashWindowAfterRecord.CheckedChanged += new System.EventHandler(this.cbxCloseCashWindowAfterRecord_CheckedChanged);
            // 
            // btClose
            // 
            this.btClose.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_red2;
            this.btClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btClose.FlatAppearance.BorderSize = 0;
            this.btClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClose.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btClose.ForeColor = System.Drawing.Color.Yellow;
            this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete;
            this.btClose.Location = new System.Drawing.Point(177, 291);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(126, 41);
            this.btClose.TabIndex = 4;
            this.btClose.Text = "ปิด";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Visible = false;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // frmSale_RecordCash
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(480, 340);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.cbxCloseCashWindowAfterRecord);
            this.Controls.Add(this.btRecord);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.panel1);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSale_RecordCash";
            this.Text = "รับชำระด้วยเงินสด";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmSale_RecordCash_MouseDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbNetAmount;
        private System.Windows.Forms.Label lbReceipt;
        private System.Windows.Forms.Label lbChange;
        private System.Windows.Forms.TextBox tbxNetAmount;
        private System.Windows.Forms.TextBox tbxReceipt;
        private System.Windows.Forms.TextBox tbxChange;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btRecord;
        private System.Windows.Forms.CheckBox cbxCloseCashWindowAfterRecord;
        private System.Windows.Forms.Button btClose;
    }
}
