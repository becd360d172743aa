/*
 * Exports every generic_name in inv_gen_name to a new .xls workbook built with the NPOI HSSF
 * classes. The file box starts with the sheet name plus .xls in My Documents, and the browse
 * button only changes that path. Export first checks that the name is not empty and that its
 * folder exists. It then checks that UTIL_ExcelFile does not report the file as open, and only
 * then calls export. A message box reports the row count or the exception message.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace BradeLix
{
    /// <summary>
    /// Writes the generic names of the database to a new .xls file, in the worksheet and column
    /// that form_ExcelImportGenericNames reads: sheet "ชื่อสามัญทางยา", one name a row in column 2
    /// from row 6.
    /// </summary>
    public class form_ExcelExportGenericNames : UI_FORM_BASE_DB
    {
        /// <summary>
        /// Used as the sheet name, as the default file name and as the header and title text.
        /// </summary>
        private const string worksheetName = "ชื่อสามัญทางยา";

        public form_ExcelExportGenericNames()
        {
            InitializeComponent();
            Text = "ส่งออกชื่อสามัญทางยา";
            // The default path is the user's Documents folder joined with the sheet name and
            // ".xls".
            tbxFileName.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), worksheetName + ".xls");
        }

        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape:
                    this.Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        private void btFileBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // The dialog opens on the folder and file name currently in the box.
            saveFileDialog.InitialDirectory = Path.GetDirectoryName(tbxFileName.Text);
            saveFileDialog.FileName = Path.GetFileName(tbxFileName.Text);
            saveFileDialog.Filter = "Microsoft Office Excel Files (*.xls)|*.xls";
            saveFileDialog.DefaultExt = "xls";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                tbxFileName.Text = saveFileDialog.FileName;
            }
            // Disposed whether or not the user picked a file.
            saveFileDialog.Dispose();
        }

        private void btExport_Click(object sender, EventArgs e)
        {
            string fileName = tbxFileName.Text.Trim();
            // GetFullPath resolves a relative name against the current directory before the folder
            // check.
            if (fileName == string.Empty || !Directory.Exists(Path.GetDirectoryName(Path.GetFullPath(fileName))))
            {
                MessageBox.Show("กรุณาระบุชื่อไฟล์และโฟลเดอร์ที่มีอยู่จริง !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (UTIL_ExcelFile.IsExcelFileOpen(fileName))
            {
                MessageBox.Show("ไฟล์ " + fileName + " ยังคงถูกเปิดใช้งานอยู่ กรุณาปิดไฟล์นี้เสียก่อน", "ส่งออกชื่อสามัญทางยา", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                // Any exception from reading the database or writing the file is caught below and
                // shown with its message; nothing is rethrown.
                int count = export(fileName);
                MessageBox.Show("การส่งออกชื่อสามัญทางยาจำนวน " + count.ToString() + " รายการ ไปยังไฟล์" + Environment.NewLine + "(" + fileName + ")" + Environment.NewLine + "เสร็จสมบูรณ์", "ส่งออกชื่อสามัญทางยา", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("การส่งออกชื่อสามัญทางยาไปยังไฟล์" + Environment.NewLine + "(" + fileName + ")" + Environment.NewLine + "ล้มเหลว !!" + Environment.NewLine + "[" + ex.Message + "]", "ส่งออกชื่อสามัญทางยา", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Writes one sheet row a generic name and returns the number written.
        /// </summary>
        private int export(string fileName)
        {
            DTO_GenName DTO_GenName = new DTO_GenName();
            DTO_GenName.Connection = NewDbConnection();
            DTO_GenName.dbOpen();
            // UPPER in the ORDER BY sorts the names regardless of letter case.
            DataTable genNames = DTO_GenName.GetDataTable("SELECT generic_name FROM inv_gen_name ORDER BY UPPER(generic_name)");
            DTO_GenName.dbClose();

            HSSFWorkbook workbook = new HSSFWorkbook();
            ISheet sheet = workbook.CreateSheet(worksheetName);
            // Row 1 holds the title, so the used range starts at A1 as the import expects.
            sheet.CreateRow(0).CreateCell(0).SetCellValue(worksheetName + " : " + APP_Config.GetShortTitleBarText());
            // Row index 4 is Excel row 5, with the header in column B.
            sheet.CreateRow(4).CreateCell(1).SetCellValue(worksheetName);
            for (int rowId = 0; rowId < genNames.Rows.Count; rowId++)
            {
                // Names start at index 5, which is Excel row 6, in column B; three names fill B6,
                // B7 and B8.
                sheet.CreateRow(5 + rowId).CreateCell(1).SetCellValue(genNames.Rows[rowId]["generic_name"].ToString());
            }
            // FileMode.Create replaces any existing file of the same name.
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
            }
            // The count is the number of rows read, each of which got one sheet row.
            return genNames.Rows.Count;
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbxFileName;
        private System.Windows.Forms.Button btFileBrowse;
        private System.Windows.Forms.Button btExport;
        private System.Windows.Forms.Button btClose;

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.tbxFileName = new System.Windows.Forms.TextBox();
            this.btFileBrowse = new System.Windows.Forms.Button();
            this.btExport = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 25);
            this.label1.Name = "label1";
            this.label1.Text = "ส่งออกไปยังไฟล์";
            // 
            // tbxFileName
            // 
            this.tbxFileName.Location = new System.Drawing.Point(130, 22);
            this.tbxFileName.Name = "tbxFileName";
            this.tbxFileName.Size = new System.Drawing.Size(401, 23);
            this.tbxFileName.TabIndex = 0;
            // 
            // btFileBrowse
            // 
            this.btFileBrowse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btFileBrowse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btFileBrowse.Image = global::BradeLix.Properties.Resources.ico_folder_find;
            this.btFileBrowse.Location = new System.Drawing.Point(537, 20);
            this.btFileBrowse.Name = "btFileBrowse";
            this.btFileBrowse.Size = new System.Drawing.Size(32, 26);
            this.btFileBrowse.TabIndex = 1;
            this.btFileBrowse.Click += new System.EventHandler(this.btFileBrowse_Click);
            // 
            // btClose
            // 
            this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete_small;
            this.btClose.Location = new System.Drawing.Point(349, 64);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(79, 31);
            this.btClose.TabIndex = 3;
            this.btClose.Text = "ปิด";
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // btExport
            // 
            this.btExport.Image = global::BradeLix.Properties.Resources.ico_play;
            this.btExport.Location = new System.Drawing.Point(437, 64);
            this.btExport.Name = "btExport";
            this.btExport.Size = new System.Drawing.Size(132, 31);
            this.btExport.TabIndex = 2;
            this.btExport.Text = "ส่งออกข้อมูล";
            this.btExport.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btExport.UseVisualStyleBackColor = true;
            this.btExport.Click += new System.EventHandler(this.btExport_Click);
            // 
            // form_ExcelExportGenericNames
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 110);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxFileName);
            this.Controls.Add(this.btFileBrowse);
            this.Controls.Add(this.btExport);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_ExcelExportGenericNames";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
