/*
 * All data loading happens in the constructor on one connection. It first reads the item's trade
 * name for the header, then lists the active units the item has no unit data row for, ordered by
 * unit_id. Each combo entry shows "id - local description", while cboNewUnitValues holds the bare
 * id at the same index. OK sends that id in UsedUnitChanged together with the item code and the
 * old unit. Cancel and Escape close without raising the event.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
    /// <summary>
    /// Asks for an active unit to take the place of a unit an item still uses although it is no
    /// longer active (FormItem, before the unit data dialog opens). Units the item already has are
    /// not offered. The choice is handed on by UsedUnitChanged; the caller moves the rows.
    /// </summary>
    public class form_ChangeUsedUnit : UI_FORM_BASE_DB
    {
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbItem;
        private System.Windows.Forms.TextBox tbxOldUnit;
        private System.Windows.Forms.ComboBox cboNewUnit;
        private System.Windows.Forms.Button btOk;
        private System.Windows.Forms.Button btCancel;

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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbItem = new System.Windows.Forms.Label();
            this.tbxOldUnit = new System.Windows.Forms.TextBox();
            this.cboNewUnit = new System.Windows.Forms.ComboBox();
            this.btOk = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "สินค้า";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "หน่วยนับที่ถูกระงับ/ลบแล้ว";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 101);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "เปลี่ยนเป็นหน่วยนับ";
            // 
            // lbItem
            // 
            this.lbItem.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lbItem.ForeColor = System.Drawing.Color.Navy;
            this.lbItem.Location = new System.Drawing.Point(177, 25);
            this.lbItem.Name = "lbItem";
            this.lbItem.Size = new System.Drawing.Size(270, 18);
            this.lbItem.TabIndex = 3;
            // 
            // tbxOldUnit
            // 
            this.tbxOldUnit.Location = new System.Drawing.Point(180, 60);
            this.tbxOldUnit.Name = "tbxOldUnit";
            this.tbxOldUnit.ReadOnly = true;
            this.tbxOldUnit.Size = new System.Drawing.Size(204, 23);
            this.tbxOldUnit.TabIndex = 4;
            this.tbxOldUnit.TabStop = false;
            // 
            // cboNewUnit
            // 
            this.cboNewUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNewUnit.Location = new System.Drawing.Point(180, 98);
            this.cboNewUnit.Name = "cboNewUnit";
            this.cboNewUnit.Size = new System.Drawing.Size(204, 24);
            this.cboNewUnit.TabIndex = 5;
            // 
            // btOk
            // 
            this.btOk.Image = global::BradeLix.Properties.Resources.bt_ok;
            this.btOk.Location = new System.Drawing.Point(290, 145);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 26);
            this.btOk.TabIndex = 6;
            this.btOk.Text = "ตกลง";
            this.btOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            this.btCancel.Image = global::BradeLix.Properties.Resources.bt_cancel;
            this.btCancel.Location = new System.Drawing.Point(372, 145);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 26);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "ยกเลิก";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // form_ChangeUsedUnit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(459, 183);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.cboNewUnit);
            this.Controls.Add(this.tbxOldUnit);
            this.Controls.Add(this.lbItem);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "form_ChangeUsedUnit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "เปลี่ยนหน่วยนับที่ใช้งาน";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Raised at most once, from OK, and only when a handler is attached; with no subscriber OK
        /// just closes the dialog.
        /// </summary>
        public event UsedUnitChangedHandler UsedUnitChanged;

        string itemCode = "";
        string oldUnitId = "";
        /// <summary>
        /// Parallel to cboNewUnit.Items; it starts empty, so an item with no candidate units leaves
        /// both lists empty.
        /// </summary>
        string[] cboNewUnitValues = new string[0];

        public form_ChangeUsedUnit(string itemCode, string oldUnitId)
        {
            InitializeComponent();
            this.itemCode = itemCode;
            this.oldUnitId = oldUnitId;
            // The old unit id is shown exactly as passed in; it is not looked up.
            tbxOldUnit.Text = oldUnitId;

            NpgsqlConnection conn = NewDbConnection();
            conn.Open();
            object tradeName = UTIL_DbCommand.GetScalar(conn, null, "SELECT trade_name FROM inv_item WHERE item_code=@item",
                UTIL_DbCommand.Param("item", itemCode));
            // When GetScalar returns null, the label shows only the item code.
            lbItem.Text = itemCode + "  " + (tradeName == null ? string.Empty : tradeName.ToString());
            // Drops units with is_suppress set and units already in inv_item_unit_data for this
            // item, so the choice cannot duplicate an existing unit row.
            DataTable dt = UTIL_DbCommand.GetDataTable(conn, null,
                "SELECT unit_id, unit_desc_local FROM inv_unit WHERE NOT is_suppress" +
                " AND unit_id NOT IN (SELECT unit_id FROM inv_item_unit_data WHERE item_code=@item) ORDER BY unit_id",
                UTIL_DbCommand.Param("item", itemCode));
            conn.Close();

            cboNewUnitValues = new string[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                cboNewUnitValues[i] = dt.Rows[i]["unit_id"].ToString();
                cboNewUnit.Items.Add(dt.Rows[i]["unit_id"].ToString() + " - " + dt.Rows[i]["unit_desc_local"].ToString());
            }
            // When no rows come back, SelectedIndex stays at -1, and OK catches that case.
            if (cboNewUnit.Items.Count > 0) cboNewUnit.SelectedIndex = 0;
        }

        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape: this.Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // A DropDownList cannot be cleared by the user, so -1 here means the list is empty.
            if (cboNewUnit.SelectedIndex < 0)
            {
                MessageBox.Show("กรุณาเลือกหน่วยนับที่ต้องการเปลี่ยน", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (UsedUnitChanged != null)
                UsedUnitChanged(new UsedUnitChangedArgs(itemCode, oldUnitId, cboNewUnitValues[cboNewUnit.SelectedIndex]));
            // The dialog closes only after the handler returns, so the caller's row update runs
            // while the dialog is still open.
            this.Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
