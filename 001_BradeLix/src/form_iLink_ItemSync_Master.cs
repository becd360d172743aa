/*
 * Opening runs the licence check for IService.iLink once, with a wait cursor, and turns the answer
 * into the status text through LicenseStatusText. The form itself sends and receives nothing.
 * LicenseStatusText is internal static and needs no instance, so it can be called without opening
 * this form. The only way out is the close button or Escape.
 */
using System;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Item synchronisation through the maker's iLink service, as the master branch that hands its
    /// item list on (FormItem, MED tab). The service is reached only with a valid iLink licence;
    /// the dialog checks it on opening and shows the answer. There is no sync without it.
    /// </summary>
    public class form_iLink_ItemSync_Master : UI_FORM_BASE_DB
    {
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Label lbTitle;
        protected System.Windows.Forms.Label lbStatus;
        private System.Windows.Forms.Button btClose;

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
            this.lbTitle = new System.Windows.Forms.Label();
            this.lbStatus = new System.Windows.Forms.Label();
            this.btClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbTitle
            // 
            this.lbTitle.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.lbTitle.ForeColor = System.Drawing.Color.Navy;
            this.lbTitle.Location = new System.Drawing.Point(20, 15);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(420, 22);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "ส่งข้อมูลรายการสินค้าไปยังสาขา (iLink)";
            // 
            // lbStatus
            // 
            this.lbStatus.Location = new System.Drawing.Point(20, 50);
            this.lbStatus.Name = "lbStatus";
            this.lbStatus.Size = new System.Drawing.Size(420, 70);
            this.lbStatus.TabIndex = 1;
            // 
            // btClose
            // 
            this.btClose.Location = new System.Drawing.Point(365, 130);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(75, 26);
            this.btClose.TabIndex = 2;
            this.btClose.Text = "ปิด";
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // form_iLink_ItemSync_Master
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightSteelBlue;
            this.ClientSize = new System.Drawing.Size(460, 170);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.lbStatus);
            this.Controls.Add(this.lbTitle);
            this.Name = "form_iLink_ItemSync_Master";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "iLink";
            this.Load += new System.EventHandler(this.form_iLink_ItemSync_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public form_iLink_ItemSync_Master()
        {
            InitializeComponent();
        }

        private void form_iLink_ItemSync_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            // The check is a synchronous call inside Load, so the UI waits for it. This is why the
            // cursor is switched to a wait cursor only around this call.
            IServiceCheckLicense verify = UTIL_iService.iServiceCheckLicense(IService.iLink, false);
            this.Cursor = Cursors.Default;
            lbStatus.Text = LicenseStatusText(verify);
        }

        /// <summary>
        /// The text shown for each answer of the iLink licence check.
        /// </summary>
        internal static string LicenseStatusText(IServiceCheckLicense verify)
        {
            string service = APP_Config.iLinkServiceName;
            // Active, Expired, NoRegistered and NoLicense each get their own wording. Any other
            // result falls to default and is shown as the service not being reachable.
            switch (verify.iServiceCheckLicenseResult)
            {
                case IServiceCheckLicenseResult.Active:
                    return "บริการ " + service + " เปิดใช้งานอยู่";
                case IServiceCheckLicenseResult.Expired:
                    return "ขณะนี้บริการ " + service + " ของท่านหมดอายุแล้ว" + Environment.NewLine + "หากต้องการใช้บริการต่อ กรุณาติดต่อ...";
                case IServiceCheckLicenseResult.NoRegistered:
                    return "ขณะนี้ท่านยังไม่ได้เปิดใช้บริการ " + service + Environment.NewLine + "หากต้องการเปิดใช้บริการ กรุณาติดต่อ...";
                case IServiceCheckLicenseResult.NoLicense:
                    return "โปรแกรมยังไม่ได้รับการลงทะเบียนอย่างถูกต้อง  ไม่สามารถเปิดใช้บริการ " + service + " ได้";
                default:
                    return "ไม่สามารถติดต่อบริการ " + service + " ได้ ไม่สามารถส่งหรือรับข้อมูลรายการสินค้าได้";
            }
        }

        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                // Escape closes the form because no CancelButton is set; the key still goes on to
                // the base class.
                case Keys.Escape: this.Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
