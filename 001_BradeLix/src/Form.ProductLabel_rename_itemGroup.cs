/*
 * Renames one product label item group. The form is built with the group's id, loads the current
 * name on Load, and lets the user edit a copy of it. Saving checks that the new name is neither
 * empty nor already taken, writes it to the row that matches the id, raises
 * ProductLabelItemGroupRenamed and closes. Each handler that touches the database opens its own
 * connection through NewDbConnection and closes it on its normal path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Drawing.Printing;
using Npgsql;

namespace BradeLix
{
  // UI
  public class form_ProductLabel_rename_itemGroup : UI_FORM_BASE_DB
  {
    #region Windows Form Designer generated code
    private System.Windows.Forms.Label lbNewItemGroupName;
    private System.Windows.Forms.TextBox tbxNewItemGroupName;
    private System.Windows.Forms.Button btSave;
    private System.Windows.Forms.Button btCancel;
    /// <summary>
    /// Shows the current name only: it is read-only and has TabStop off, so Tab and Enter
    /// navigation pass over it.
    /// </summary>
    private System.Windows.Forms.TextBox tbxOldItemGroupName;
    private System.Windows.Forms.Label lbOldItemGroupName;
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(form_ProductLabel_rename_itemGroup));
      this.lbNewItemGroupName = new System.Windows.Forms.Label();
      this.tbxNewItemGroupName = new System.Windows.Forms.TextBox();
      this.btSave = new System.Windows.Forms.Button();
      this.btCancel = new System.Windows.Forms.Button();
      this.tbxOldItemGroupName = new System.Windows.Forms.TextBox();
      this.lbOldItemGroupName = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // lbNewItemGroupName
      // 
      this.lbNewItemGroupName.AutoSize = true;
      this.lbNewItemGroupName.Location = new System.Drawing.Point(26, 81);
      this.lbNewItemGroupName.Name = "lbNewItemGroupName";
      this.lbNewItemGroupName.Size = new System.Drawing.Size(92, 16);
      this.lbNewItemGroupName.TabIndex = 2;
      this.lbNewItemGroupName.Text = "เปลี่ยนชื่อเป็น...";
      // 
      // tbxNewItemGroupName
      // 
      this.tbxNewItemGroupName.Location = new System.Drawing.Point(29, 106);
      this.tbxNewItemGroupName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.tbxNewItemGroupName.Name = "tbxNewItemGroupName";
      this.tbxNewItemGroupName.Size = new System.Drawing.Size(385, 23);
      this.tbxNewItemGroupName.TabIndex = 3;
      this.tbxNewItemGroupName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxNewItemGroupName_KeyDown);
      // 
      // btSave
      // 
      this.btSave.Location = new System.Drawing.Point(258, 147);
      this.btSave.Name = "btSave";
      this.btSave.Size = new System.Drawing.Size(75, 23);
      this.btSave.TabIndex = 4;
      this.btSave.Text = "บันทึก";
      this.btSave.UseVisualStyleBackColor = true;
      this.btSave.Click += new System.EventHandler(this.btSave_Click);
      // 
      // btCancel
      // 
      this.btCancel.Location = new System.Drawing.Point(339, 147);
      this.btCancel.Name = "btCancel";
      this.btCancel.Size = new System.Drawing.Size(75, 23);
      this.btCancel.TabIndex = 5;
      this.btCancel.Text = "ยกเลิก";
      this.btCancel.UseVisualStyleBackColor = true;
      this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
      // 
      // tbxOldItemGroupName
      // 
      this.tbxOldItemGroupName.BackColor = System.Drawing.Color.WhiteSmoke;
      this.tbxOldItemGroupName.ForeColor = System.Drawing.Color.SteelBlue;
      this.tbxOldItemGroupName.Location = new System.Drawing.Point(29, 44);
      this.tbxOldItemGroupName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.tbxOldItemGroupName.Name = "tbxOldItemGroupName";
      this.tbxOldItemGroupName.ReadOnly = true;
      this.tbxOldItemGroupName.Size = new System.Drawing.Size(385, 23);
      this.tbxOldItemGroupName.TabIndex = 1;
      this.tbxOldItemGroupName.TabStop = false;
      // 
      // lbOldItemGroupName
      // 
      this.lbOldItemGroupName.AutoSize = true;
      this.lbOldItemGroupName.Location = new System.Drawing.Point(26, 19);
      this.lbOldItemGroupName.Name = "lbOldItemGroupName";
      this.lbOldItemGroupName.Size = new System.Drawing.Size(147, 16);
      this.lbOldItemGroupName.TabIndex = 0;
      this.lbOldItemGroupName.Text = "เปลี่ยนชื่อกลุ่มสินค้าจาก...";
      // 
      // form_ProductLabel_rename_itemGroup
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(443, 183);
      this.Controls.Add(this.tbxOldItemGroupName);
      this.Controls.Add(this.lbOldItemGroupName);
      this.Controls.Add(this.btCancel);
      this.Controls.Add(this.btSave);
      this.Controls.Add(this.tbxNewItemGroupName);
      this.Controls.Add(this.lbNewItemGroupName);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = "form_ProductLabel_rename_itemGroup";
      this.Text = "เปลี่ยนชื่อกลุ่มสินค้า";
      this.Load += new System.EventHandler(this.form_ProductLabel_rename_itemGroup_Load);
      this.ResumeLayout(false);
      this.PerformLayout();

    }//InitializeComponent ()
    #endregion

    /// <summary>
    /// Raised with no arguments, and only after the new name has been written, so subscribers can
    /// reload their group lists.
    /// </summary>
    public event ProductLabelItemGroupRenamedHandler ProductLabelItemGroupRenamed;
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Key of the group being renamed. It is read on Load and used as the Update filter, so it must
    /// be set before the form is shown.
    /// </summary>
    private int itemGroupId = 0;

    public form_ProductLabel_rename_itemGroup(int itemGroupId)
    {
      InitializeComponent();
      this.itemGroupId = itemGroupId;
    }

    // Form_Load
    private void form_ProductLabel_rename_itemGroup_Load(object sender, EventArgs e)
    {
      DTO_Sys_ProductLabelItemGroup dto = new DTO_Sys_ProductLabelItemGroup();

      dto.Connection = NewDbConnection();
      dto.dbOpen();
      // Loads the stored name into both boxes. Selecting all of the editable copy lets typing
      // replace the old name at once.
      tbxOldItemGroupName.Text = dto.GetItemGroupName(itemGroupId); 
      tbxNewItemGroupName.Text = tbxOldItemGroupName.Text;
      tbxNewItemGroupName.Focus();
      tbxNewItemGroupName.SelectAll();
      dto.dbClose();
    }//Form_Load

    // process key interruption
    protected override bool ProcessCmdKey(ref Message message, Keys keys)
    {
      // Escape closes the form, and the key still goes on to the base handler.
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

    // btSave
    private void btSave_Click(object sender, EventArgs e)
    {
      // ตรวจสอบความพร้อม
      if (tbxNewItemGroupName.Text != string.Empty)
      {
        try
        {
          DTO_Sys_ProductLabelItemGroup pli = new DTO_Sys_ProductLabelItemGroup();

          pli.Connection = NewDbConnection();
          pli.dbOpen();
          // Any count above zero means the name is taken. The user is warned, focus goes back to
          // the box, and the form stays open for another try.
          int ItemGroupExists = pli.ItemGroupNameExists(tbxNewItemGroupName.Text);
          if (ItemGroupExists > 0)
          {
            // A box with only an OK button returns OK, so refocusing always follows the warning.
            if (MessageBox.Show("ชื่อกลุ่มสินค้านี้ถูกสร้างไว้แล้ว กรุณาใช้ชื่ออื่น", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
            {
              tbxNewItemGroupName.Focus();
              tbxNewItemGroupName.SelectAll();
            }
            pli.dbClose();
          }
          else
          {
            pli.SetValue("itemgroup_name", tbxNewItemGroupName.Text);
            // Sets the new name only on the row whose itemgroup_id equals the id passed to the
            // constructor.
            pli.Update("itemgroup_id=" + itemGroupId.ToString());
            // The connection is closed before the event fires and the form closes.
            pli.dbClose();

            //แจ้ง Main Form ว่าเปลี่ยนชื่อเรียบร้อยแล้ว
            if (ProductLabelItemGroupRenamed != null)
            {
              ProductLabelItemGroupRenamed();
            }

            this.Close();
          }
        }
        catch (Exception ex)
        {
          // Any failure while checking or saving is shown as its message, and the form stays open
          // with the typed name.
          MessageBox.Show(ex.Message, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
      else if (MessageBox.Show("กรุณาป้อนชื่อกลุ่มสินค้าสำหรับพิมพ์ฉลากสินค้าและบาร์โค้ด", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
      {
        tbxNewItemGroupName.Focus();
      }

    }//btSave

    // btCancel
    private void btCancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }//btCancel

    // tbxNewItemGroupName
    private void tbxNewItemGroupName_KeyDown(object sender, KeyEventArgs e)
    {
      // Enter moves focus forward in tab order, which from this box reaches btSave. It does not
      // save by itself.
      if (e.KeyCode == Keys.Enter)
      {
        this.SelectNextControl((System.Windows.Forms.Control)sender, true, true, true, true);
      }
    }//tbxNewItemGroupName
  }// form_ProductLabel_rename_itemGroup
} // Namespace
