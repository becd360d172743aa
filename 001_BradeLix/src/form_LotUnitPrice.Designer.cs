namespace BradeLix
{
    partial class form_LotUnitPrice
    {
        private System.ComponentModel.IContainer components = null;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(form_LotUnitPrice));
            this.lbUnitDesc = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.dgvLotUnitPrice = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLotUnitPrice)).BeginInit();
            this.SuspendLayout();
            // 
            // lbUnitDesc
            // 
            this.lbUnitDesc.AutoSize = true;
            this.lbUnitDesc.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbUnitDesc.ForeColor = System.Drawing.Color.Yellow;
            this.lbUnitDesc.Location = new System.Drawing.Point(73, 4);
            this.lbUnitDesc.Name = "lbUnitDesc";
            this.lbUnitDesc.Size = new System.Drawing.Size(65, 18);
            this.lbUnitDesc.TabIndex = 23;
            this.lbUnitDesc.Text = "label12";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(8, 5);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 16);
            this.label11.TabIndex = 22;
            this.label11.Text = "หน่วยนับ :";
            // 
            // dgvLotUnitPrice
            // 
            this.dgvLotUnitPrice.AllowUserToAddRows = false;
            this.dgvLotUnitPrice.AllowUserToDeleteRows = false;
            this.dgvLotUnitPrice.AllowUserToResizeColumns = false;
            this.dgvLotUnitPrice.AllowUserToResizeRows = false;
            this.dgvLotUnitPrice.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvLotUnitPrice.BackgroundColor = System.Drawing.Color.WhiteSmoke;
            this.dgvLotUnitPrice.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightSeaGreen;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvLotUnitPrice.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvLotUnitPrice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLotUnitPrice.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dgvLotUnitPrice.Location = new System.Drawing.Point(0, 26);
            this.dgvLotUnitPrice.MultiSelect = false;
            this.dgvLotUnitPrice.Name = "dgvLotUnitPrice";
            this.dgvLotUnitPrice.RowHeadersVisible = false;
            this.dgvLotUnitPrice.RowTemplate.Height = 24;
            this.dgvLotUnitPrice.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvLotUnitPrice.Size = new System.Drawing.Size(297, 168);
            this.dgvLotUnitPrice.TabIndex = 21;
            this.dgvLotUnitPrice.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvLotUnitPrice_CellValidating);
            this.dgvLotUnitPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvLotUnitPrice_KeyDown);
            this.dgvLotUnitPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvLotUnitPrice_KeyUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.LightGray;
            this.label1.Location = new System.Drawing.Point(248, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 14);
            this.label1.TabIndex = 24;
            this.label1.Text = "ปิด Esc";
            // 
            // form_LotUnitPrice
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Sienna;
            this.ClientSize = new System.Drawing.Size(297, 194);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbUnitDesc);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.dgvLotUnitPrice);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "form_LotUnitPrice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "กำหนดราคาขายรายล็อต";
            this.Load += new System.EventHandler(this.form_LotUnitPrice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLotUnitPrice)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbUnitDesc;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DataGridView dgvLotUnitPrice;
        private System.Windows.Forms.Label label1;
    }
}
