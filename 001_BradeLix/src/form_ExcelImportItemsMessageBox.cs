/*
 * Shows a long, read-only report with either a single OK button or continue and cancel buttons,
 * and records which button was pressed in Result.
 */
using System;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Message box of the item import: a long scrolling report (MessageText) with either an OK
    /// button or "continue" and "cancel" (DefinedMessageBoxButtons). Result is OK when the user
    /// pressed OK or continue.
    /// </summary>
    public class form_ExcelImportItemsMessageBox : UI_FORM_BASE
    {
        /// <summary>
        /// Starts as Cancel, so closing the window without pressing a button leaves Result at
        /// Cancel.
        /// </summary>
        private DialogResult result = DialogResult.Cancel;

        public MyMessageBoxButtons DefinedMessageBoxButtons
        {
            // No separate field is kept: the mode is read back from whether the cancel button is
            // visible.
            get { return btCancel.Visible ? MyMessageBoxButtons.ExecuteCancel : MyMessageBoxButtons.OK; }
            set
            {
                btCancel.Visible = (value == MyMessageBoxButtons.ExecuteCancel);
                btOK.Text = btCancel.Visible ? "ดำเนินการต่อ" : "ตกลง";
            }
        }

        public string MessageText
        {
            get { return tbxMessage.Text; }
            set { tbxMessage.Text = value; }
        }

        public DialogResult Result
        {
            get { return result; }
        }

        public form_ExcelImportItemsMessageBox()
        {
            InitializeComponent();
            // The dialog starts in the single-button OK mode until a caller sets
            // DefinedMessageBoxButtons.
            DefinedMessageBoxButtons = MyMessageBoxButtons.OK;
        }

        private void btOK_Click(object sender, EventArgs e)
        {
            result = DialogResult.OK;
            Close();
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            result = DialogResult.Cancel;
            Close();
        }

        private System.Windows.Forms.TextBox tbxMessage;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;

        private void InitializeComponent()
        {
            this.tbxMessage = new System.Windows.Forms.TextBox();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbxMessage
            // 
            this.tbxMessage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tbxMessage.ForeColor = System.Drawing.Color.Navy;
            this.tbxMessage.Location = new System.Drawing.Point(12, 12);
            this.tbxMessage.Multiline = true;
            this.tbxMessage.Name = "tbxMessage";
            this.tbxMessage.ReadOnly = true;
            this.tbxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbxMessage.Size = new System.Drawing.Size(596, 300);
            this.tbxMessage.TabIndex = 0;
            this.tbxMessage.WordWrap = false;
            // 
            // btOK
            // 
            this.btOK.Image = global::BradeLix.Properties.Resources.ico_play;
            this.btOK.Location = new System.Drawing.Point(378, 324);
            this.btOK.Name = "btOK";
            this.btOK.Size = new System.Drawing.Size(130, 31);
            this.btOK.TabIndex = 1;
            this.btOK.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btOK.UseVisualStyleBackColor = true;
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.Image = global::BradeLix.Properties.Resources.pic_bt_delete_small;
            this.btCancel.Location = new System.Drawing.Point(518, 324);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(90, 31);
            this.btCancel.TabIndex = 2;
            this.btCancel.Text = "ยกเลิก";
            this.btCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // form_ExcelImportItemsMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 367);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.tbxMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_ExcelImportItemsMessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
