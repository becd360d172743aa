/*
 * Takes a new format name and inserts one row that holds it. The generated key then goes to
 * listeners through ProductLabelFormatCreated, and the dialog closes. The constructor only builds
 * the controls; validation and the whole database round trip happen in btOk_Click.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Asks for a name and adds a product label format with the table's default layout; the new
    /// format id goes out with ProductLabelFormatCreated.
    /// </summary>
    public class form_ProductLabel_createNewFormat : UI_FORM_BASE_DB
    {
        private Label label1;
        private TextBox tbxFormatName;
        private Button btOk;
        private Button btCancel;

        public event ProductLabelFormatCreatedHandler ProductLabelFormatCreated;

        public form_ProductLabel_createNewFormat()
        {
            InitializeComponent();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            string formatName = tbxFormatName.Text.Trim();
            // Because the text is trimmed before this check, a name of only spaces is rejected
            // like an empty one.
            if (formatName == string.Empty)
            {
                MessageBox.Show("กรุณาระบุชื่อรูปแบบฉลาก", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbxFormatName.Focus();
                return;
            }
            DTO_Sys_ProductLabelFormat dto = new DTO_Sys_ProductLabelFormat();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            // ClearValues runs before SetValue, so format_name is the only value the insert sends.
            dto.ClearValues();
            dto.SetValue("format_name", formatName);
            bool inserted = dto.Insert() > 0;
            // InsertId is read before dbClose while the connection is still open, and it is used
            // only when Insert returned more than zero.
            int formatId = dto.InsertId;
            dto.dbClose();
            // If the insert fails, the dialog stays open with no message.
            if (!inserted) return;

            if (ProductLabelFormatCreated != null) ProductLabelFormatCreated(new ProductLabelFormatCreatedArg(formatId));
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.tbxFormatName = new TextBox();
            this.btOk = new Button();
            this.btCancel = new Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(16, 20);
            this.label1.Name = "label1";
            this.label1.Text = "ชื่อรูปแบบฉลาก";
            this.tbxFormatName.Location = new Point(120, 17);
            this.tbxFormatName.MaxLength = 80;
            this.tbxFormatName.Name = "tbxFormatName";
            this.tbxFormatName.Size = new Size(250, 23);
            this.tbxFormatName.TabIndex = 0;
            this.btOk.Location = new Point(214, 56);
            this.btOk.Name = "btOk";
            this.btOk.Size = new Size(75, 28);
            this.btOk.TabIndex = 1;
            this.btOk.Text = "ตกลง";
            this.btOk.Click += new EventHandler(this.btOk_Click);
            this.btCancel.Location = new Point(295, 56);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 28);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "ยกเลิก";
            this.btCancel.Click += new EventHandler(this.btCancel_Click);
            this.AcceptButton = this.btOk;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(390, 100);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxFormatName);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.btCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_ProductLabel_createNewFormat";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "สร้างรูปแบบฉลากใหม่";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
