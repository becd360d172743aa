/*
 * Reads four per-client settings into the controls on Load and writes all four back on OK, opening
 * a separate DTO_Sys_ComSetting connection for each step. The two combos are matched to stored
 * values by position in parallel arrays. The combo items, saleBillTypeValues, saleBillTypes and
 * paperSizeValues must therefore keep the same order and length. Only OK sets DialogResult.OK;
 * Cancel and Escape close without saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Chooses what this client prints by itself after each sale: the full bill (its type and
    /// paper size) and the short receipt. Saved to the client's settings on OK; the sale screen
    /// redraws its bottom bar when the dialog closes.
    /// </summary>
    public class form_ChangePrintDefault : UI_FORM_BASE_DB
    {
        private CheckBox cbxAutoPrintFull;
        private Label label1;
        private ComboBox cboSaleBillType;
        private Label label2;
        private ComboBox cboPaperSize;
        private CheckBox cbxAutoPrintAbb;
        private Button btOK;
        private Button btCancel;

        private IContainer components = null;

        // Stored values of the bill types, in the order of the combo items.
        private string[] saleBillTypeValues = new string[] { "RECEIPTANDINVOICE", "RECEIPT", "INVOICE", "INVOICEDETAIL", "DELIVERYORDER", "TAXINVOICE", "RECEIPTANDTAXINVOICE" };
        /// <summary>
        /// Mirrors saleBillTypeValues index for index: Load finds the index from the enum, and OK
        /// writes the string at that same index. For example, Receipt is read as index 1 and
        /// "RECEIPT" is written back.
        /// </summary>
        private SaleBillType[] saleBillTypes = new SaleBillType[] { SaleBillType.ReceiptAndInvoice, SaleBillType.Receipt, SaleBillType.Invoice, SaleBillType.InvoiceDetail, SaleBillType.DeliveryOrder, SaleBillType.TaxInvoice, SaleBillType.ReceiptAndTaxInvoice };
        private string[] paperSizeValues = new string[] { "A4", "A5", "LETTER" };

        public form_ChangePrintDefault()
        {
            InitializeComponent();
        }

        private void form_ChangePrintDefault_Load(object sender, EventArgs e)
        {
            DTO_Sys_ComSetting comSetting = new DTO_Sys_ComSetting();
            comSetting.Connection = NewDbConnection();
            comSetting.dbOpen();

            cbxAutoPrintFull.Checked = comSetting.GetPosAutoPrintFullReceipt();
            // IndexOf returns -1 when the stored type is not in the array, and Math.Max turns that
            // into 0. An unknown or missing setting therefore shows the first item.
            cboSaleBillType.SelectedIndex = Math.Max(0, Array.IndexOf(saleBillTypes, comSetting.GetPosAutoPrintFullReceiptSaleBillType()));
            // The paper size is read as a raw string and matched exactly and case-sensitively, so
            // a stored "a4" falls back to index 0 rather than matching "A4".
            cboPaperSize.SelectedIndex = Math.Max(0, Array.IndexOf(paperSizeValues, comSetting.GetComSettingString(APP_Config.ClientId, ComSetting.PosAutoPrintFullReceiptPaperSize)));
            cbxAutoPrintAbb.Checked = comSetting.GetPosAutoPrintAbbReceipt();

            comSetting.dbClose();
            // Setting Checked to false on a box that is already unchecked raises no
            // CheckedChanged, so the handler is called directly to make sure the combos start
            // disabled.
            cbxAutoPrintFull_CheckedChanged(cbxAutoPrintFull, EventArgs.Empty);
        }

        private void cbxAutoPrintFull_CheckedChanged(object sender, EventArgs e)
        {
            // The combos are disabled, not cleared, so their choices are kept and still saved by
            // OK.
            cboSaleBillType.Enabled = cbxAutoPrintFull.Checked;
            cboPaperSize.Enabled = cbxAutoPrintFull.Checked;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            DTO_Sys_ComSetting comSetting = new DTO_Sys_ComSetting();
            comSetting.Connection = NewDbConnection();
            comSetting.dbOpen();

            comSetting.SetComSetting(APP_Config.ClientId, ComSetting.PosAutoPrintFullReceipt, cbxAutoPrintFull.Checked);
            // Both combo values are saved even when full printing is off; Load always leaves
            // SelectedIndex at 0 or above, so the array lookups are in range.
            comSetting.SetComSetting(APP_Config.ClientId, ComSetting.PosAutoPrintFullReceiptSaleBillType, saleBillTypeValues[cboSaleBillType.SelectedIndex]);
            comSetting.SetComSetting(APP_Config.ClientId, ComSetting.PosAutoPrintFullReceiptPaperSize, paperSizeValues[cboPaperSize.SelectedIndex]);
            comSetting.SetComSetting(APP_Config.ClientId, ComSetting.PosAutoPrintAbbReceipt, cbxAutoPrintAbb.Checked);

            comSetting.dbClose();
            // Closing a modal dialog without this leaves its result as Cancel, so the caller can
            // tell a save from a dismissal.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                // Escape closes the dialog from any control without saving; the key is still
                // passed on to the base.
                case Keys.Escape:
                    this.Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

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
            this.cbxAutoPrintFull = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboSaleBillType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cboPaperSize = new System.Windows.Forms.ComboBox();
            this.cbxAutoPrintAbb = new System.Windows.Forms.CheckBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cbxAutoPrintFull
            // 
            this.cbxAutoPrintFull.AutoSize = true;
            this.cbxAutoPrintFull.Location = new System.Drawing.Point(20, 18);
            this.cbxAutoPrintFull.Name = "cbxAutoPrintFull";
            this.cbxAutoPrintFull.Size = new System.Drawing.Size(220, 20);
            this.cbxAutoPrintFull.TabIndex = 0;
            this.cbxAutoPrintFull.Text = "พิมพ์ใบเสร็จฯ เต็มรูปอัตโนมัติ";
            this.cbxAutoPrintFull.UseVisualStyleBackColor = true;
            this.cbxAutoPrintFull.CheckedChanged += new System.EventHandler(this.cbxAutoPrintFull_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 50);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "ชนิดเอกสาร";
            // 
            // cboSaleBillType
            // 
            this.cboSaleBillType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSaleBillType.Items.AddRange(new object[] {
            "ใบเสร็จรับเงิน/ใบส่งสินค้า",
            "ใบเสร็จรับเงิน",
            "ใบส่งสินค้า",
            "ใบส่งสินค้า (รายละเอียด)",
            "ใบส่งสินค้าชั่วคราว",
            "ใบกำกับภาษี",
            "ใบเสร็จรับเงิน/ใบกำกับภาษี"});
            this.cboSaleBillType.Location = new System.Drawing.Point(130, 47);
            this.cboSaleBillType.Name = "cboSaleBillType";
            this.cboSaleBillType.Size = new System.Drawing.Size(240, 24);
            this.cboSaleBillType.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "ขนาดกระดาษ";
            // 
            // cboPaperSize
            // 
            this.cboPaperSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPaperSize.Items.AddRange(new object[] {
            "A4",
            "A5",
            "LETTER"});
            this.cboPaperSize.Location = new System.Drawing.Point(130, 79);
            this.cboPaperSize.Name = "cboPaperSize";
            this.cboPaperSize.Size = new System.Drawing.Size(120, 24);
            this.cboPaperSize.TabIndex = 4;
            // 
            // cbxAutoPrintAbb
            // 
            this.cbxAutoPrintAbb.AutoSize = true;
            this.cbxAutoPrintAbb.Location = new System.Drawing.Point(20, 118);
            this.cbxAutoPrintAbb.Name = "cbxAutoPrintAbb";
            this.cbxAutoPrintAbb.Size = new System.Drawing.Size(220, 20);
            this.cbxAutoPrintAbb.TabIndex = 5;
            this.cbxAutoPrintAbb.Text = "พิมพ์ใบเสร็จฯ อย่างย่ออัตโนมัติ";
            this.cbxAutoPrintAbb.UseVisualStyleBackColor = true;
            // 
            // btOK
            // 
            this.btOK.Location = new System.Drawing.Point(184, 155);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(90, 31);
            this.btOK.TabIndex = 6;
            this.btOK.Text = "ตกลง";
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(280, 155);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(90, 31);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "ยกเลิก";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // form_ChangePrintDefault
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(390, 200);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.cbxAutoPrintAbb);
            this.Controls.Add(this.cboPaperSize);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cboSaleBillType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbxAutoPrintFull);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_ChangePrintDefault";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ตั้งค่าการพิมพ์ใบเสร็จฯ อัตโนมัติ";
            this.Load += new System.EventHandler(this.form_ChangePrintDefault_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
