/*
 * Purchase-order guide form with a single route. When shown, it checks the vendor page right on a
 * new database connection, then enables the vendor button or shows the red notice in its place.
 * Clicking closes the form and then raises SPM_OpenPageVendor without arguments; with no
 * subscriber the click only closes the guide.
 */
namespace BradeLix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Guide shown on the purchase-order page while no vendor exists: an order needs a vendor,
    /// so its button leads to the vendor page when the user has the right to it.
    /// </summary>
    public class GuideInitPurOrder : GuideInitBASE
    {
        private Button btGoVendor;
        private IContainer components = null;
        public event SPM_OpenPageVendorHandler SPM_OpenPageVendor;
        private Label lbInfo;
        private Label lbLimitInfo1;

        public GuideInitPurOrder()
        {
            this.InitializeComponent();
        }

        private void btGoVendor_Click(object sender, EventArgs e)
        {
            // Closes first so the page opened by the handler is not covered by this guide.
            base.Close();
            if (this.SPM_OpenPageVendor != null)
            {
                this.SPM_OpenPageVendor();
            }
        }

        /// <summary>
        /// Rights are read on Shown, so each showing uses the current permissions.
        /// </summary>
        private void GuideInitPurOrder_Shown(object sender, EventArgs e)
        {
            // The connection is opened for this one check and closed once the button and notice
            // are set.
            DTO_Sys_PageAuth auth = new DTO_Sys_PageAuth();
            auth.Connection = base.NewDbConnection();
            auth.dbOpen();
            bool vendorAllowed = auth.IsPageAuthorized("SPM-VND");
            this.btGoVendor.Enabled = vendorAllowed;
            this.lbLimitInfo1.Visible = !vendorAllowed;
            auth.dbClose();
        }

        private void InitializeComponent()
        {
            this.lbInfo = new Label();
            this.btGoVendor = new Button();
            this.lbLimitInfo1 = new Label();
            base.SuspendLayout();
            this.lbInfo.BackColor = Color.Transparent;
            this.lbInfo.Location = new Point(0x18, 50);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new Size(0x17d, 0x9d);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.Text = "ยังไม่มีข้อมูลผู้จำหน่ายสินค้า" + Environment.NewLine + Environment.NewLine
                + "ใบสั่งซื้อทุกใบจะต้องระบุผู้จำหน่าย กรุณาเพิ่มข้อมูลผู้จำหน่ายที่หน้า 'ผู้จำหน่าย' ก่อน แล้วจึงกลับมาเปิดใบสั่งซื้อที่หน้านี้";
            this.btGoVendor.Location = new Point(0x139, 0xf7);
            this.btGoVendor.Name = "btGoVendor";
            this.btGoVendor.Size = new Size(0x5d, 0x1a);
            this.btGoVendor.TabIndex = 2;
            this.btGoVendor.Text = "ผู้จำหน่าย";
            this.btGoVendor.UseVisualStyleBackColor = true;
            this.btGoVendor.Click += new EventHandler(this.btGoVendor_Click);
            this.lbLimitInfo1.AutoSize = true;
            this.lbLimitInfo1.ForeColor = Color.Red;
            this.lbLimitInfo1.Location = new Point(0x18, 0xfc);
            this.lbLimitInfo1.Name = "lbLimitInfo1";
            this.lbLimitInfo1.Size = new Size(0x11d, 0x10);
            this.lbLimitInfo1.TabIndex = 1;
            this.lbLimitInfo1.Text = "(คุณไม่ได้รับสิทธิ์ให้สามารถบันทึกข้อมูลผู้จำหน่ายได้ !)";
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1aa, 0x120);
            base.Controls.Add(this.lbLimitInfo1);
            base.Controls.Add(this.btGoVendor);
            base.Controls.Add(this.lbInfo);
            base.Name = "GuideInitPurOrder";
            this.Text = "แนะนำ : ก่อนเริ่มต้นสั่งซื้อสินค้า";
            base.Shown += new EventHandler(this.GuideInitPurOrder_Shown);
            base.Controls.SetChildIndex(this.lbInfo, 0);
            base.Controls.SetChildIndex(this.btGoVendor, 0);
            base.Controls.SetChildIndex(this.lbLimitInfo1, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Disposes the designer container, if any, before the base form releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
