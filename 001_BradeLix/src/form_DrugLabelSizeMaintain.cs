/*
 * Lists the rows of DTO_Sys_DrugLabelSize in a grid, one row per size, with hidden columns that
 * hold the size id and whether IsSystemSize reports it as a system size. Adding checks the name,
 * width and height, then inserts a user size with is_system_size false. Deleting refuses system
 * sizes, asks for confirmation and removes the size by id. Both actions reread the whole list
 * afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Lists the drug label sizes (millimetres) and lets the user add a size or delete one of
    /// their own; the sizes the system ships with cannot be deleted.
    /// </summary>
    public class form_DrugLabelSizeMaintain : UI_FORM_BASE_DB
    {
        private DataGridView dgvSizeList;
        private Label lbName;
        private Label lbWidth;
        private Label lbHeight;
        private TextBox tbxName;
        private NumericUpDown nudWidth;
        private NumericUpDown nudHeight;
        private Button btAdd;
        private Button btDelete;
        private Button btClose;

        public form_DrugLabelSizeMaintain()
        {
            InitializeComponent();
            // The list is filled in the constructor, so it is ready before the form is shown.
            reload_dgvSizeList();
        }

        private void reload_dgvSizeList()
        {
            dgvSizeList.Rows.Clear();
            DTO_Sys_DrugLabelSize dto = new DTO_Sys_DrugLabelSize();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            // Reads only size_id, ordered by size_id. The display name and the system flag come
            // from the dto for each id, and dbClose comes after the loop so those calls run while
            // the connection is open.
            DataTable dt = dto.GetDataTable(new string[] { "size_id" }, "", new string[] { "size_id" });
            foreach (DataRow row in dt.Rows)
            {
                int sizeId = UTIL_Data.ToInt32(row["size_id"]);
                int n = dgvSizeList.Rows.Add();
                dgvSizeList.Rows[n].Cells["sizeId"].Value = sizeId;
                dgvSizeList.Rows[n].Cells["sizeName"].Value = dto.GetFullSizeName(sizeId);
                dgvSizeList.Rows[n].Cells["isSystem"].Value = dto.IsSystemSize(sizeId);
            }
            dto.dbClose();
        }

        private void btAdd_Click(object sender, EventArgs e)
        {
            // Both up-down controls run from 0 to 2000, so this rejects the 0 they start at; a
            // name made only of spaces is rejected too.
            if (tbxName.Text.Trim() == string.Empty || nudWidth.Value <= 0 || nudHeight.Value <= 0)
            {
                MessageBox.Show("กรุณาระบุชื่อ ความกว้าง และความสูงของกระดาษ", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DTO_Sys_DrugLabelSize dto = new DTO_Sys_DrugLabelSize();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            dto.ClearValues();
            dto.SetValue("size_name", tbxName.Text.Trim());
            // The (int) cast drops any fraction of the decimal value.
            dto.SetValue("width", (int)nudWidth.Value);
            dto.SetValue("height", (int)nudHeight.Value);
            // Sizes added here are never system sizes, so they can be deleted later.
            dto.SetValue("is_system_size", false);
            dto.Insert();
            dto.dbClose();
            // Only the name is cleared; width and height keep their values for the next entry.
            tbxName.Text = string.Empty;
            reload_dgvSizeList();
        }

        private void btDelete_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so SelectedRows[0] is the one selected row.
            if (dgvSizeList.SelectedRows.Count == 0) return;
            int sizeId = UTIL_Data.ToInt32(dgvSizeList.SelectedRows[0].Cells["sizeId"].Value);
            // The hidden isSystem cell holds the bool stored from IsSystemSize during the reload.
            if ((bool)dgvSizeList.SelectedRows[0].Cells["isSystem"].Value)
            {
                MessageBox.Show("ขนาดฉลากยามาตรฐานของระบบ ไม่สามารถลบได้", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Any answer other than Yes leaves the size in place.
            if (MessageBox.Show("ต้องการลบขนาดฉลากยานี้ ?", APP_Config.CaptionPleaseConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            DTO_Sys_DrugLabelSize dto = new DTO_Sys_DrugLabelSize();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            dto.Delete(sizeId);
            dto.dbClose();
            reload_dgvSizeList();
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.dgvSizeList = new DataGridView();
            this.lbName = new Label();
            this.lbWidth = new Label();
            this.lbHeight = new Label();
            this.tbxName = new TextBox();
            this.nudWidth = new NumericUpDown();
            this.nudHeight = new NumericUpDown();
            this.btAdd = new Button();
            this.btDelete = new Button();
            this.btClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSizeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            this.SuspendLayout();
            this.dgvSizeList.AllowUserToAddRows = false;
            this.dgvSizeList.AllowUserToDeleteRows = false;
            this.dgvSizeList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSizeList.Columns.Add("sizeId", "");
            this.dgvSizeList.Columns.Add("sizeName", "ขนาดฉลากยา");
            this.dgvSizeList.Columns.Add("isSystem", "");
            this.dgvSizeList.Columns["sizeId"].Visible = false;
            this.dgvSizeList.Columns["isSystem"].Visible = false;
            this.dgvSizeList.Location = new Point(12, 12);
            this.dgvSizeList.MultiSelect = false;
            this.dgvSizeList.Name = "dgvSizeList";
            this.dgvSizeList.ReadOnly = true;
            this.dgvSizeList.RowHeadersVisible = false;
            this.dgvSizeList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSizeList.Size = new Size(416, 200);
            this.dgvSizeList.TabIndex = 0;
            this.lbName.AutoSize = true;
            this.lbName.Location = new Point(12, 227);
            this.lbName.Text = "ชื่อ";
            this.tbxName.Location = new Point(60, 224);
            this.tbxName.MaxLength = 80;
            this.tbxName.Size = new Size(140, 23);
            this.tbxName.TabIndex = 1;
            this.lbWidth.AutoSize = true;
            this.lbWidth.Location = new Point(12, 259);
            this.lbWidth.Text = "กว้าง";
                        this.nudWidth.Location = new Point(60, 256);
            this.nudWidth.Maximum = 2000;
            this.nudWidth.Size = new Size(80, 23);
            this.nudWidth.TabIndex = 2;
            this.lbHeight.AutoSize = true;
            this.lbHeight.Location = new Point(150, 259);
            this.lbHeight.Text = "สูง";
                        this.nudHeight.Location = new Point(190, 256);
            this.nudHeight.Maximum = 2000;
            this.nudHeight.Size = new Size(80, 23);
            this.nudHeight.TabIndex = 3;
            this.btAdd.Location = new Point(353, 254);
            this.btAdd.Size = new Size(75, 28);
            this.btAdd.TabIndex = 5;
            this.btAdd.Text = "เพิ่ม";
            this.btAdd.Click += new EventHandler(this.btAdd_Click);
            this.btDelete.Location = new Point(12, 296);
            this.btDelete.Size = new Size(75, 28);
            this.btDelete.TabIndex = 6;
            this.btDelete.Text = "ลบ";
            this.btDelete.Click += new EventHandler(this.btDelete_Click);
            this.btClose.Location = new Point(353, 296);
            this.btClose.Size = new Size(75, 28);
            this.btClose.TabIndex = 7;
            this.btClose.Text = "ปิด";
            this.btClose.Click += new EventHandler(this.btClose_Click);
            this.CancelButton = this.btClose;
            this.ClientSize = new Size(440, 336);
            this.Controls.AddRange(new Control[] { this.dgvSizeList, this.lbName, this.tbxName, this.lbWidth, this.nudWidth, this.lbHeight, this.nudHeight, this.btAdd, this.btDelete, this.btClose });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_DrugLabelSizeMaintain";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "ขนาดฉลากยา";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSizeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
