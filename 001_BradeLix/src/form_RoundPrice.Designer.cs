namespace BradeLix
{
    partial class form_RoundPrice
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
            this.radRoundSatang25 = new System.Windows.Forms.RadioButton();
            this.radRoundSatang50 = new System.Windows.Forms.RadioButton();
            this.radRoundBaht = new System.Windows.Forms.RadioButton();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(296, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "ปัดเศษราคาขายทุกรายการ (ราคาต่อหน่วย, ราคารายล็อต, ราคาตามจำนวน)";
            // 
            // radRoundSatang25
            // 
            this.radRoundSatang25.AutoSize = true;
            this.radRoundSatang25.Checked = true;
            this.radRoundSatang25.Location = new System.Drawing.Point(42, 56);
            this.radRoundSatang25.Name = "radRoundSatang25";
            this.radRoundSatang25.Size = new System.Drawing.Size(200, 20);
            this.radRoundSatang25.TabIndex = 1;
            this.radRoundSatang25.TabStop = true;
            this.radRoundSatang25.Text = "ปัดเศษทีละ 25 สตางค์ (.00, .25, .50, .75)";
            this.radRoundSatang25.UseVisualStyleBackColor = true;
            // 
            // radRoundSatang50
            // 
            this.radRoundSatang50.AutoSize = true;
            this.radRoundSatang50.Location = new System.Drawing.Point(42, 84);
            this.radRoundSatang50.Name = "radRoundSatang50";
            this.radRoundSatang50.Size = new System.Drawing.Size(200, 20);
            this.radRoundSatang50.TabIndex = 2;
            this.radRoundSatang50.Text = "ปัดเศษทีละ 50 สตางค์ (.00, .50)";
            this.radRoundSatang50.UseVisualStyleBackColor = true;
            // 
            // radRoundBaht
            // 
            this.radRoundBaht.AutoSize = true;
            this.radRoundBaht.Location = new System.Drawing.Point(42, 112);
            this.radRoundBaht.Name = "radRoundBaht";
            this.radRoundBaht.Size = new System.Drawing.Size(200, 20);
            this.radRoundBaht.TabIndex = 3;
            this.radRoundBaht.Text = "ปัดเศษเป็นบาท (.00)";
            this.radRoundBaht.UseVisualStyleBackColor = true;
            // 
            // btOk
            // 
            this.btOk.Image = global::BradeLix.Properties.Resources.ico_sign_right01;
            this.btOk.Location = new System.Drawing.Point(228, 156);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 26);
            this.btOk.TabIndex = 4;
            this.btOk.Text = "ตกลง";
            this.btOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Image = global::BradeLix.Properties.Resources.bt_cancel;
            this.btCancel.Location = new System.Drawing.Point(309, 156);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 26);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "ยกเลิก";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // form_RoundPrice
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(412, 200);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.radRoundBaht);
            this.Controls.Add(this.radRoundSatang50);
            this.Controls.Add(this.radRoundSatang25);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_RoundPrice";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ปัดเศษราคาขาย";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radRoundSatang25;
        private System.Windows.Forms.RadioButton radRoundSatang50;
        private System.Windows.Forms.RadioButton radRoundBaht;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;
    }
}
