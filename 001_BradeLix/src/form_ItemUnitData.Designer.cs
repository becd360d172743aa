namespace BradeLix
{
    partial class form_ItemUnitData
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(form_ItemUnitData));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvItemUnitData = new System.Windows.Forms.DataGridView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.lbItemCode = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbTradeName = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbGenericName = new System.Windows.Forms.Label();
            this.dgvItemUnitConv = new System.Windows.Forms.DataGridView();
            this.btClose = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.cboSalUnitId = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.cboPurUnitId = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemUnitData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemUnitConv)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvItemUnitData
            // 
            this.dgvItemUnitData.AllowUserToAddRows = false;
            this.dgvItemUnitData.AllowUserToDeleteRows = false;
            this.dgvItemUnitData.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvItemUnitData.BackgroundColor = System.Drawing.Color.White;
            this.dgvItemUnitData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItemUnitData.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvItemUnitData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvItemUnitData.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvItemUnitData.Location = new System.Drawing.Point(14, 111);
            this.dgvItemUnitData.MultiSelect = false;
            this.dgvItemUnitData.Name = "dgvItemUnitData";
            this.dgvItemUnitData.RowTemplate.Height = 24;
            this.dgvItemUnitData.Size = new System.Drawing.Size(936, 217);
            this.dgvItemUnitData.TabIndex = 7;
            this.dgvItemUnitData.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItemUnitData_CellValueChanged);
            this.dgvItemUnitData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dgvItemUnitData_MouseDown);
            this.dgvItemUnitData.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItemUnitData_RowEnter);
            this.dgvItemUnitData.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvItemUnitData_ColumnHeaderMouseClick);
            this.dgvItemUnitData.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItemUnitData_CellValidated);
            this.dgvItemUnitData.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvItemUnitData_CellValidating);
            this.dgvItemUnitData.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dgvItemUnitData_RowsRemoved);
            this.dgvItemUnitData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItemUnitData_CellContentClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "bt_del_record.bmp");
            this.imageList1.Images.SetKeyName(1, "bt_del_record_.bmp");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label1.Location = new System.Drawing.Point(23, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "รหัสยา";
            // 
            // lbItemCode
            // 
            this.lbItemCode.AutoSize = true;
            this.lbItemCode.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbItemCode.ForeColor = System.Drawing.Color.Yellow;
            this.lbItemCode.Location = new System.Drawing.Point(154, 16);
            this.lbItemCode.Name = "lbItemCode";
            this.lbItemCode.Size = new System.Drawing.Size(55, 19);
            this.lbItemCode.TabIndex = 1;
            this.lbItemCode.Text = "SDDA";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label2.Location = new System.Drawing.Point(316, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 18);
            this.label2.TabIndex = 2;
            this.label2.Text = "ชื่อการค้า";
            // 
            // lbTradeName
            // 
            this.lbTradeName.AutoSize = true;
            this.lbTradeName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbTradeName.ForeColor = System.Drawing.Color.Black;
            this.lbTradeName.Location = new System.Drawing.Point(395, 16);
            this.lbTradeName.Name = "lbTradeName";
            this.lbTradeName.Size = new System.Drawing.Size(87, 18);
            this.lbTradeName.TabIndex = 3;
            this.lbTradeName.Text = "aseffSSDS";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.label3.Location = new System.Drawing.Point(23, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 18);
            this.label3.TabIndex = 4;
            this.label3.Text = "ชื่อสามัญทางยา";
            // 
            // lbGenericName
            // 
            this.lbGenericName.AutoSize = true;
            this.lbGenericName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lbGenericName.ForeColor = System.Drawing.Color.Gray;
            this.lbGenericName.Location = new System.Drawing.Point(154, 49);
            this.lbGenericName.Name = "lbGenericName";
            this.lbGenericName.Size = new System.Drawing.Size(57, 18);
            this.lbGenericName.TabIndex = 5;
            this.lbGenericName.Text = "Scssdf";
            // 
            // dgvItemUnitConv
            // 
            this.dgvItemUnitConv.AllowUserToAddRows = false;
            this.dgvItemUnitConv.AllowUserToDeleteRows = false;
            this.dgvItemUnitConv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvItemUnitConv.BackgroundColor = System.Drawing.Color.White;
            this.dgvItemUnitConv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvItemUnitConv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvItemUnitConv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvItemUnitConv.Location = new System.Drawing.Point(15, 369);
            this.dgvItemUnitConv.MultiSelect = false;
            this.dgvItemUnitConv.Name = "dgvItemUnitConv";
            this.dgvItemUnitConv.RowTemplate.Height = 24;
            this.dgvItemUnitConv.Size = new System.Drawing.Size(502, 139);
            this.dgvItemUnitConv.TabIndex = 9;
            this.dgvItemUnitConv.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvItemUnitConv_CellValueChanged);
            this.dgvItemUnitConv.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvItemUnitConv_CellValidating);
            // 
            // btClose
            // 
            this.btClose.BackColor = System.Drawing.Color.Transparent;
            this.btClose.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_blue1;
            this.btClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btClose.FlatAppearance.BorderSize = 0;
            this.btClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClose.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btClose.ForeColor = System.Drawing.Color.White;
            this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete_small;
            this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClose.Location = new System.Drawing.Point(827, 431);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(123, 37);
            this.btClose.TabIndex = 15;
            this.btClose.Text = "ปิด";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = false;
            this.btClose.MouseLeave += new System.EventHandler(this.btClose_MouseLeave);
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            this.btClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btClose_MouseDown);
            this.btClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btClose_MouseUp);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label6.ForeColor = System.Drawing.Color.ForestGreen;
            this.label6.Location = new System.Drawing.Point(669, 392);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(102, 19);
            this.label6.TabIndex = 12;
            this.label6.Text = "หน่วยขายหลัก";
            // 
            // cboSalUnitId
            // 
            this.cboSalUnitId.BackColor = System.Drawing.Color.Gold;
            this.cboSalUnitId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSalUnitId.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cboSalUnitId.ForeColor = System.Drawing.Color.Crimson;
            this.cboSalUnitId.FormattingEnabled = true;
            this.cboSalUnitId.Location = new System.Drawing.Point(793, 386);
            this.cboSalUnitId.Name = "cboSalUnitId";
            this.cboSalUnitId.Size = new System.Drawing.Size(157, 27);
            this.cboSalUnitId.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label7.ForeColor = System.Drawing.Color.MistyRose;
            this.label7.Image = global::BradeLix.Properties.Resources.caption_bar_black_long1;
            this.label7.Location = new System.Drawing.Point(14, 88);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(936, 24);
            this.label7.TabIndex = 6;
            this.label7.Text = "เพิ่ม/ลบ/แก้ไข ข้อมูลหน่วยนับ";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label8.ForeColor = System.Drawing.Color.MistyRose;
            this.label8.Image = global::BradeLix.Properties.Resources.caption_bar_black_short;
            this.label8.Location = new System.Drawing.Point(15, 346);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(502, 24);
            this.label8.TabIndex = 8;
            this.label8.Text = "กำหนดค่าตัวคูณสำหรับการแปลงหน่วย";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cboPurUnitId
            // 
            this.cboPurUnitId.BackColor = System.Drawing.Color.LightBlue;
            this.cboPurUnitId.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPurUnitId.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cboPurUnitId.ForeColor = System.Drawing.Color.DarkBlue;
            this.cboPurUnitId.FormattingEnabled = true;
            this.cboPurUnitId.Location = new System.Drawing.Point(793, 351);
            this.cboPurUnitId.Name = "cboPurUnitId";
            this.cboPurUnitId.Size = new System.Drawing.Size(157, 27);
            this.cboPurUnitId.TabIndex = 11;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label9.ForeColor = System.Drawing.Color.DarkBlue;
            this.label9.Location = new System.Drawing.Point(669, 357);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 19);
            this.label9.TabIndex = 10;
            this.label9.Text = "หน่วยซื้อหลัก";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Peru;
            this.label4.Location = new System.Drawing.Point(706, 497);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(244, 16);
            this.label4.TabIndex = 16;
            this.label4.Text = "*** หน้าจอนี้จะได้รับการบันทึกโดยอัตโนมัติ";
            // 
            // form_ItemUnitData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(964, 522);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cboPurUnitId);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cboSalUnitId);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.dgvItemUnitConv);
            this.Controls.Add(this.lbGenericName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lbTradeName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbItemCode);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvItemUnitData);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_ItemUnitData";
            this.Load += new System.EventHandler(this.FormItemUnitData_Load);
            this.Shown += new System.EventHandler(this.FormItemUnitData_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.form_ItemUnitData_FormClosed);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FormItemUnitData_MouseDown);
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemUnitData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvItemUnitConv)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvItemUnitData;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbItemCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbTradeName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbGenericName;
        private System.Windows.Forms.DataGridView dgvItemUnitConv;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboSalUnitId;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox cboPurUnitId;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label4;
    }
}
