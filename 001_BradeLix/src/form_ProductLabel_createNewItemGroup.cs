/*
 * Asks for an item group name and rejects it if it is empty or if ItemGroupNameExists reports it
 * as already present. Otherwise it inserts the name and raises ProductLabelItemGroupCreated with
 * the key from InsertId. One DTO connection covers both the existence check and the insert. That
 * connection is closed on each exit path before a message box appears or the form closes. Escape
 * closes the form from any control through ProcessCmdKey. Enter in the name box moves focus onward
 * instead of saving.
 */
using System;
using System.Windows.Forms;

namespace BradeLix
{
  // UI
  /// <summary>
  /// Creates a named item group for product label printing (FormItem, PBL tab) and raises
  /// ProductLabelItemGroupCreated with the new group's id.
  /// </summary>
  public class form_ProductLabel_createNewItemGroup : UI_FORM_BASE_DB
  {
    #region Windows Form Designer generated code
    private System.Windows.Forms.Label lbItemGroupName;
    private System.Windows.Forms.TextBox tbxItemGroupName;
    private System.Windows.Forms.Button btSave;
    private System.Windows.Forms.Button btCancel;
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Nothing in this class assigns components, so only base.Dispose does real work here.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
      this.lbItemGroupName = new System.Windows.Forms.Label();
      this.tbxItemGroupName = new System.Windows.Forms.TextBox();
      this.btSave = new System.Windows.Forms.Button();
      this.btCancel = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // lbItemGroupName
      // 
      this.lbItemGroupName.AutoSize = true;
      this.lbItemGroupName.Location = new System.Drawing.Point(26, 19);
      this.lbItemGroupName.Name = "lbItemGroupName";
      this.lbItemGroupName.Size = new System.Drawing.Size(120, 16);
      this.lbItemGroupName.TabIndex = 0;
      this.lbItemGroupName.Text = "ชื่อกลุ่มสินค้าใหม่...";
      // 
      // tbxItemGroupName
      // 
      this.tbxItemGroupName.Location = new System.Drawing.Point(29, 44);
      this.tbxItemGroupName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.tbxItemGroupName.MaxLength = 80;
      this.tbxItemGroupName.Name = "tbxItemGroupName";
      this.tbxItemGroupName.Size = new System.Drawing.Size(385, 23);
      this.tbxItemGroupName.TabIndex = 1;
      this.tbxItemGroupName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbxItemGroupName_KeyDown);
      // 
      // btSave
      // 
      this.btSave.Location = new System.Drawing.Point(258, 85);
      this.btSave.Name = "btSave";
      this.btSave.Size = new System.Drawing.Size(75, 23);
      this.btSave.TabIndex = 2;
      this.btSave.Text = "บันทึก";
      this.btSave.UseVisualStyleBackColor = true;
      this.btSave.Click += new System.EventHandler(this.btSave_Click);
      // 
      // btCancel
      // 
      this.btCancel.Location = new System.Drawing.Point(339, 85);
      this.btCancel.Name = "btCancel";
      this.btCancel.Size = new System.Drawing.Size(75, 23);
      this.btCancel.TabIndex = 3;
      this.btCancel.Text = "ยกเลิก";
      this.btCancel.UseVisualStyleBackColor = true;
      this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
      // 
      // form_ProductLabel_createNewItemGroup
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(443, 123);
      this.Controls.Add(this.btCancel);
      this.Controls.Add(this.btSave);
      this.Controls.Add(this.tbxItemGroupName);
      this.Controls.Add(this.lbItemGroupName);
      this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.Name = "form_ProductLabel_createNewItemGroup";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "สร้างกลุ่มสินค้าใหม่";
      this.ResumeLayout(false);
      this.PerformLayout();

    }//InitializeComponent ()
    #endregion

    public event ProductLabelItemGroupCreatedHandler ProductLabelItemGroupCreated;
    private System.ComponentModel.IContainer components = null;

    public form_ProductLabel_createNewItemGroup()
    {
      InitializeComponent();
    }

    // process key interruption
    protected override bool ProcessCmdKey(ref Message message, Keys keys)
    {
      // ProcessCmdKey sees keys before the focused control does, so Escape closes the form even
      // while the text box has focus. The key is still passed to the base method afterwards.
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
      // A name made only of spaces counts as empty.
      if (tbxItemGroupName.Text.Trim() == string.Empty)
      {
        if (MessageBox.Show("กรุณาป้อนชื่อกลุ่มสินค้าสำหรับพิมพ์ฉลากสินค้าและบาร์โค้ด", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
          tbxItemGroupName.Focus();
        return;
      }

      DTO_Sys_ProductLabelItemGroup pli = new DTO_Sys_ProductLabelItemGroup();
      pli.Connection = NewDbConnection();
      pli.dbOpen();
      // The connection is closed before the warning, so it is not held open while the message box
      // waits.
      if (pli.ItemGroupNameExists(tbxItemGroupName.Text) > 0)
      {
        pli.dbClose();
        if (MessageBox.Show("ชื่อกลุ่มสินค้านี้ถูกสร้างไว้แล้ว กรุณาใช้ชื่ออื่น", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK)
        {
          tbxItemGroupName.Focus();
          // Selecting the whole duplicate name lets the user type over it at once.
          tbxItemGroupName.SelectAll();
        }
        return;
      }

      pli.SetValue("itemgroup_name", tbxItemGroupName.Text);
      int inserted = pli.Insert();
      // InsertId is read before dbClose, and it is only used when Insert reports more than zero
      // rows.
      int newId = pli.InsertId;
      pli.dbClose();

      // A failed insert leaves the form open with no message.
      if (inserted > 0)
      {
        //แจ้ง Main Form ว่าสร้างกลุ่มใหม่เรียบร้อยแล้ว
        if (ProductLabelItemGroupCreated != null)
          ProductLabelItemGroupCreated(new ProductLabelItemGroupCreatedArg(newId));
        this.Close();
      }
    }//btSave

    // btCancel
    private void btCancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }//btCancel

    private void tbxItemGroupName_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
      {
        // The arguments mean forward, tab-stop controls only, nested controls included, and wrap
        // at the end. From the text box (TabIndex 1), focus moves to btSave (TabIndex 2), so Enter
        // alone does not save.
        this.SelectNextControl((System.Windows.Forms.Control)sender, true, true, true, true);
      }
    }
  }// form_ProductLabel_createNewItemGroup
} // Namespace
