/*
 * Displays a long message in a read-only, multiline text box with both scroll bars and no word
 * wrap. The form closes on the OK button, Enter or Escape.
 */
using System;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Shows a message too long for MessageBox (such as the list of items that cannot be deleted)
    /// in a read-only scrolling text box.
    /// </summary>
    public class form_MessageBox : UI_FORM_BASE
    {
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tbxMessage;
        private System.Windows.Forms.Button btOk;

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
            this.tbxMessage = new System.Windows.Forms.TextBox();
            this.btOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbxMessage
            // 
            this.tbxMessage.BackColor = System.Drawing.Color.White;
            this.tbxMessage.Location = new System.Drawing.Point(12, 12);
            this.tbxMessage.Multiline = true;
            this.tbxMessage.Name = "tbxMessage";
            this.tbxMessage.ReadOnly = true;
            this.tbxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbxMessage.Size = new System.Drawing.Size(560, 300);
            this.tbxMessage.TabIndex = 0;
            this.tbxMessage.TabStop = false;
            this.tbxMessage.WordWrap = false;
            // 
            // btOk
            // 
            this.btOk.Image = global::BradeLix.Properties.Resources.bt_ok;
            this.btOk.Location = new System.Drawing.Point(497, 322);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 26);
            this.btOk.TabIndex = 1;
            this.btOk.Text = "ตกลง";
            this.btOk.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // form_MessageBox
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(584, 360);
            this.Controls.Add(this.btOk);
            this.Controls.Add(this.tbxMessage);
            this.Name = "form_MessageBox";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ข้อความ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public form_MessageBox(string message)
        {
            InitializeComponent();
            tbxMessage.Text = message;
            // Puts the caret at the start with nothing selected, so the view opens at the top of
            // the message.
            tbxMessage.Select(0, 0);
        }

        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            // Escape closes the form here because no CancelButton is set; the key still goes on to
            // the base handler afterwards.
            switch (keys)
            {
                case Keys.Escape: this.Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
