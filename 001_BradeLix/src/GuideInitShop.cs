/*
 * Shop-information guide form. On Shown it enables the button or, without the right, shows the red
 * notice instead. A click closes the form before raising Config_OpenPageShopInfo, which does
 * nothing without a subscriber. The large message label also acts as a drag handle for the window.
 */
namespace BradeLix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Guide shown while the shop has no name; its button leads to the shop information page,
    /// enabled by the page right "CONFIG-SIF".
    /// </summary>
    public class GuideInitShop : GuideInitBASE
    {
        private Button btGoShopInfo;
        private IContainer components = null;
        public event Config_OpenPageShopInfoHandler Config_OpenPageShopInfo;
        private Label lbInfo;
        private Label lbLimitInfo1;

        public GuideInitShop()
        {
            this.InitializeComponent();
        }

        private void btGoShopInfo_Click(object sender, EventArgs e)
        {
            // Closes first so the page opened by the handler is not covered by this guide.
            base.Close();
            if (this.Config_OpenPageShopInfo != null)
            {
                this.Config_OpenPageShopInfo();
            }
        }

        private void GuideInitShop_Shown(object sender, EventArgs e)
        {
            // The rights check goes through the base class, so no connection is opened or closed
            // here.
            bool isAuthorized = base.IsPageAuthorized("CONFIG-SIF");
            this.btGoShopInfo.Enabled = isAuthorized;
            this.lbLimitInfo1.Visible = !isAuthorized;
        }

        private void InitializeComponent()
        {
            this.btGoShopInfo = new Button();
            this.lbInfo = new Label();
            this.lbLimitInfo1 = new Label();
            base.SuspendLayout();
            this.btGoShopInfo.Location = new Point(0x119, 0xf7);
            this.btGoShopInfo.Name = "btGoShopInfo";
            this.btGoShopInfo.Size = new Size(0x7d, 0x1a);
            this.btGoShopInfo.TabIndex = 2;
            this.btGoShopInfo.Text = "กำหนดข้อมูลร้านค้า";
            this.btGoShopInfo.UseVisualStyleBackColor = true;
            this.btGoShopInfo.Click += new EventHandler(this.btGoShopInfo_Click);
            this.lbInfo.BackColor = Color.Transparent;
            this.lbInfo.Location = new Point(0x18, 50);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new Size(0x17d, 0x9d);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.Text = "ยังไม่ได้กำหนดข้อมูลร้านค้า" + Environment.NewLine + Environment.NewLine +
                "ชื่อ ที่อยู่ และเลขประจำตัวผู้เสียภาษีของร้านค้า จะแสดงบนใบเสร็จรับเงิน ใบกำกับภาษี และรายงานต่าง ๆ" + Environment.NewLine + Environment.NewLine +
                "กรุณากำหนดข้อมูลร้านค้าก่อนเริ่มต้นการใช้งาน";
            this.lbInfo.MouseDown += new MouseEventHandler(this.lbInfo_MouseDown);
            this.lbLimitInfo1.AutoSize = true;
            this.lbLimitInfo1.ForeColor = Color.Red;
            this.lbLimitInfo1.Location = new Point(0x18, 0xdb);
            this.lbLimitInfo1.Name = "lbLimitInfo1";
            this.lbLimitInfo1.Size = new Size(0x11d, 0x10);
            this.lbLimitInfo1.TabIndex = 1;
            this.lbLimitInfo1.Text = "(คุณไม่ได้รับสิทธิ์ให้สามารถกำหนดข้อมูลร้านค้าได้ !)";
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1aa, 0x120);
            base.Controls.Add(this.lbLimitInfo1);
            base.Controls.Add(this.btGoShopInfo);
            base.Controls.Add(this.lbInfo);
            base.Name = "GuideInitShop";
            this.Text = "แนะนำ : กำหนดข้อมูลร้านค้า";
            base.Shown += new EventHandler(this.GuideInitShop_Shown);
            base.Controls.SetChildIndex(this.lbInfo, 0);
            base.Controls.SetChildIndex(this.btGoShopInfo, 0);
            base.Controls.SetChildIndex(this.lbLimitInfo1, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void lbInfo_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Capture is released first so Windows can take over the mouse; WM_NCLBUTTONDOWN
                // with HTCAPTION then makes the drag move the form as if its title bar were held.
                UI_FORM_BASE.ReleaseCapture();
                UI_FORM_BASE.SendMessage(base.Handle, 0xa1, 2, 0);
            }
        }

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
