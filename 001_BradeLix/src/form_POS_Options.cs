/*
 * Lets the user switch two per-client sale screen settings on or off. Each setting is written to
 * the database as soon as its checkbox changes, with no separate save step. Load reads the stored
 * values into the checkboxes while each switch flag is off, so filling the form does not write the
 * same values back. The price-level checkbox shows the opposite of the stored
 * PosAutoChangeLevelPrice flag: checked means the flag is false.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    public class form_POS_Options : UI_FORM_BASE_DB
    {
        private CheckBox cbxChangeLevelPriceShowDialog;
        private Label label1;
        private Button btClose;
        private CheckBox cbxAutoNewInvoice;
        private Label label4;

        private IContainer components = null;
        /// <summary>
        /// While this is false, the matching CheckedChanged handler skips its database write. Load
        /// sets it to false only around its own assignment.
        /// </summary>
        private bool SwitchOn_cbxChangeLevelPriceShowDialog_CheckedChanged = true;
        private bool SwitchOn_cbxAutoNewInvoice_CheckedChanged = true;
        
        //----------------------------------------------------------------------
        public form_POS_Options()
        {            
            InitializeComponent();
        }
        //----------------------------------------------------------------------
        private void form_POS_Options_Load(object sender, EventArgs e)
        {
            DTO_Sys_ComSetting _comset = new DTO_Sys_ComSetting();
            _comset.Connection = this.NewDbConnection();
            _comset.dbOpen();
            
            // Turned off before setting Checked, because changing Checked raises CheckedChanged,
            // which would otherwise write the loaded value straight back.
            SwitchOn_cbxAutoNewInvoice_CheckedChanged = false;
            cbxAutoNewInvoice.Checked = _comset.GetComSettingBoolean(APP_Config.ClientId, ComSetting.PosAutoNewInvoice);
            SwitchOn_cbxAutoNewInvoice_CheckedChanged = true;

            SwitchOn_cbxChangeLevelPriceShowDialog_CheckedChanged = false;
            // Negated, so a stored true for automatic price change shows as unchecked.
            cbxChangeLevelPriceShowDialog.Checked = !_comset.GetComSettingBoolean(APP_Config.ClientId, ComSetting.PosAutoChangeLevelPrice);
            SwitchOn_cbxChangeLevelPriceShowDialog_CheckedChanged = true;

            _comset.dbClose();
        }
        //----------------------------------------------------------------------
        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape:
                    this.Close();
                    break;
                default:
                    break;
            }

            return base.ProcessCmdKey(ref message, keys);
        }
        //----------------------------------------------------------------------
        private void cbxAutoNewInvoice_CheckedChanged(object sender, EventArgs e)
        {
            // Each change opens its own connection, writes one setting and closes the connection
            // again.
            if (SwitchOn_cbxAutoNewInvoice_CheckedChanged)
            {
                DTO_Sys_ComSetting _comset = new DTO_Sys_ComSetting();
                _comset.Connection = this.NewDbConnection();
                _comset.dbOpen();

                _comset.SetComSetting(APP_Config.ClientId, ComSetting.PosAutoNewInvoice, cbxAutoNewInvoice.Checked);

                _comset.dbClose();
            }
        }
        //----------------------------------------------------------------------
        private void cbxChangeLevelPriceShowDialog_CheckedChanged(object sender, EventArgs e)
        {
            if (SwitchOn_cbxChangeLevelPriceShowDialog_CheckedChanged)
            {
                DTO_Sys_ComSetting _comset = new DTO_Sys_ComSetting();
                _comset.Connection = this.NewDbConnection();
                _comset.dbOpen();

                // Negated back, so unchecking stores true, which keeps it the inverse of what Load
                // reads.
                _comset.SetComSetting(APP_Config.ClientId, ComSetting.PosAutoChangeLevelPrice, !cbxChangeLevelPriceShowDialog.Checked);

                _comset.dbClose();
            }
        }
        //----------------------------------------------------------------------
        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //----------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container, then lets the base form release its own
            // resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //----------------------------------------------------------------------
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BradeLix.form_POS_Options));
            this.cbxChangeLevelPriceShowDialog = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btClose = new System.Windows.Forms.Button();
            this.cbxAutoNewInvoice = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cbxChangeLevelPriceShowDialog
            // 
            this.cbxChangeLevelPriceShowDialog.AutoSize = true;
            this.cbxChangeLevelPriceShowDialog.Location = new System.Drawing.Point(46, 84);
            this.cbxChangeLevelPriceShowDialog.Name = "cbxChangeLevelPriceShowDialog";
            this.cbxChangeLevelPriceShowDialog.Size = new System.Drawing.Size(254, 20);
            this.cbxChangeLevelPriceShowDialog.TabIndex = 1;
            this.cbxChangeLevelPriceShowDialog.Text = "แจ้งเตือนการปรับเปลี่ยนราคาตามจำนวนซื้อ";
            this.cbxChangeLevelPriceShowDialog.UseVisualStyleBackColor = true;
            this.cbxChangeLevelPriceShowDialog.CheckedChanged += new System.EventHandler(this.cbxChangeLevelPriceShowDialog_CheckedChanged);
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Location = new System.Drawing.Point(61, 107);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(527, 76);
            this.label1.TabIndex = 2;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // btClose
            // 
            this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete_small;
            this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClose.Location = new System.Drawing.Point(534, 272);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(79, 31);
            this.btClose.TabIndex = 3;
            this.btClose.Text = "ปิด";
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // cbxAutoNewInvoice
            // 
            this.cbxAutoNewInvoice.AutoSize = true;
            this.cbxAutoNewInvoice.Location = new System.Drawing.Point(46, 40);
            this.cbxAutoNewInvoice.Name = "cbxAutoNewInvoice";
            this.cbxAutoNewInvoice.Size = new System.Drawing.Size(248, 20);
            this.cbxAutoNewInvoice.TabIndex = 0;
            this.cbxAutoNewInvoice.Text = "เปิดบิลใหม่โดยอัตโนมัติเมื่อบันทึกการขาย";
            this.cbxAutoNewInvoice.UseVisualStyleBackColor = true;
            this.cbxAutoNewInvoice.CheckedChanged += new System.EventHandler(this.cbxAutoNewInvoice_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Peru;
            this.label4.Location = new System.Drawing.Point(43, 279);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(244, 16);
            this.label4.TabIndex = 17;
            this.label4.Text = "*** หน้าจอนี้จะได้รับการบันทึกโดยอัตโนมัติ";
            // 
            // form_POS_Options
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(634, 325);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbxAutoNewInvoice);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbxChangeLevelPriceShowDialog);
            this.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "form_POS_Options";
            this.Text = "ตั้งค่าหน้าจอขาย";
            this.Load += new System.EventHandler(this.form_POS_Options_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
