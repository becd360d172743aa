/*
 * Goods-receipt guide form. When shown, it checks two page rights over one new database
 * connection. For each right, it enables the matching button or, if the right is missing, shows
 * the red notice beside it instead. A click closes the form and then raises the matching event, so
 * whichever page the subscriber opens takes over; the purchase-order event carries an empty order
 * number. With no subscriber, a click only closes the guide.
 */
namespace BradeLix
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Guide shown on the goods-receipt page when no purchase-order line is open: goods are
    /// received against an order, so its buttons lead to a new purchase order or, for stock
    /// already on the shelf, to stock adjustment; each is enabled by page rights.
    /// </summary>
    public class GuideInitOrderReceipt : GuideInitBASE
    {
        private Button btGoOrder;
        private Button btGoAdjust;
        private IContainer components = null;
        /// <summary>
        /// Raised only after the guide has closed; the subscribers do the actual page opening.
        /// </summary>
        public event SPM_OpenPagePurchaseOrderHandler SPM_OpenPagePurchaseOrder;
        public event IM_OpenPageAdjustHandler IM_OpenPageAdjust;
        private Label lbInfo;
        private Label lbLimitInfo1;
        private Label lbLimitInfo2;

        public GuideInitOrderReceipt()
        {
            this.InitializeComponent();
        }

        private void btGoOrder_Click(object sender, EventArgs e)
        {
            // Closes first so the page opened by the handler is not covered by this guide.
            base.Close();
            // An empty number opens a new order rather than an existing one.
            SPM_OpenPurchaseOrderArgs args = new SPM_OpenPurchaseOrderArgs(string.Empty);
            if (this.SPM_OpenPagePurchaseOrder != null)
            {
                this.SPM_OpenPagePurchaseOrder(args);
            }
        }

        private void btGoAdjust_Click(object sender, EventArgs e)
        {
            base.Close();
            if (this.IM_OpenPageAdjust != null)
            {
                this.IM_OpenPageAdjust();
            }
        }

        /// <summary>
        /// Rights are read on Shown, so each showing uses the current permissions.
        /// </summary>
        private void GuideInitOrderReceipt_Shown(object sender, EventArgs e)
        {
            // One connection serves both rights checks and is closed only after the second, so
            // both rights are read in a single open session.
            DTO_Sys_PageAuth auth = new DTO_Sys_PageAuth();
            auth.Connection = base.NewDbConnection();
            auth.dbOpen();
            bool orderAllowed = auth.IsPageAuthorized("SPM-ORD");
            this.btGoOrder.Enabled = orderAllowed;
            // Visible exactly when the button is disabled, so a user without the right sees why
            // the button is greyed out.
            this.lbLimitInfo1.Visible = !orderAllowed;
            bool adjustAllowed = auth.IsPageAuthorized("IM-ADJ");
            this.btGoAdjust.Enabled = adjustAllowed;
            this.lbLimitInfo2.Visible = !adjustAllowed;
            auth.dbClose();
        }

        private void InitializeComponent()
        {
            this.lbInfo = new Label();
            this.btGoOrder = new Button();
            this.btGoAdjust = new Button();
            this.lbLimitInfo1 = new Label();
            this.lbLimitInfo2 = new Label();
            base.SuspendLayout();
            this.lbInfo.BackColor = Color.Transparent;
            this.lbInfo.Location = new Point(0x18, 50);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new Size(0x17d, 0x9d);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.Text = "ยังไม่มีรายการสั่งซื้อที่รอรับสินค้า" + Environment.NewLine + Environment.NewLine
                + "การรับสินค้าเข้าคลังจะทำตามใบสั่งซื้อ กรุณาเปิดใบสั่งซื้อสินค้าก่อน แล้วจึงกลับมารับสินค้าตามใบสั่งซื้อนั้นที่หน้านี้" + Environment.NewLine + Environment.NewLine
                + "หากเป็นสินค้าที่มีอยู่ในร้านแล้ว ให้ใช้การปรับยอดสินค้าคงคลังแทน";
            this.btGoOrder.Location = new Point(0x139, 0xd6);
            this.btGoOrder.Name = "btGoOrder";
            this.btGoOrder.Size = new Size(0x5d, 0x1a);
            this.btGoOrder.TabIndex = 2;
            this.btGoOrder.Text = "เปิดใบสั่งซื้อ";
            this.btGoOrder.UseVisualStyleBackColor = true;
            this.btGoOrder.Click += new EventHandler(this.btGoOrder_Click);
            this.btGoAdjust.Location = new Point(0x139, 0xf7);
            this.btGoAdjust.Name = "btGoAdjust";
            this.btGoAdjust.Size = new Size(0x5d, 0x1a);
            this.btGoAdjust.TabIndex = 4;
            this.btGoAdjust.Text = "ปรับยอด !";
            this.btGoAdjust.UseVisualStyleBackColor = true;
            this.btGoAdjust.Click += new EventHandler(this.btGoAdjust_Click);
            this.lbLimitInfo1.AutoSize = true;
            this.lbLimitInfo1.ForeColor = Color.Red;
            this.lbLimitInfo1.Location = new Point(0x18, 0xdb);
            this.lbLimitInfo1.Name = "lbLimitInfo1";
            this.lbLimitInfo1.Size = new Size(0x117, 0x10);
            this.lbLimitInfo1.TabIndex = 1;
            this.lbLimitInfo1.Text = "(คุณไม่ได้รับสิทธิ์ให้สามารถเปิดใบสั่งซื้อสินค้าได้ !)";
            this.lbLimitInfo2.AutoSize = true;
            this.lbLimitInfo2.ForeColor = Color.Red;
            this.lbLimitInfo2.Location = new Point(0x18, 0xfc);
            this.lbLimitInfo2.Name = "lbLimitInfo2";
            this.lbLimitInfo2.Size = new Size(0x11d, 0x10);
            this.lbLimitInfo2.TabIndex = 3;
            this.lbLimitInfo2.Text = "(คุณไม่ได้รับสิทธิ์ให้สามารถทำรายการปรับยอดได้ !)";
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1aa, 0x120);
            base.Controls.Add(this.lbLimitInfo2);
            base.Controls.Add(this.lbLimitInfo1);
            base.Controls.Add(this.btGoAdjust);
            base.Controls.Add(this.btGoOrder);
            base.Controls.Add(this.lbInfo);
            base.Name = "GuideInitOrderReceipt";
            this.Text = "แนะนำ : ก่อนเริ่มต้นรับสินค้า";
            base.Shown += new EventHandler(this.GuideInitOrderReceipt_Shown);
            base.Controls.SetChildIndex(this.lbInfo, 0);
            base.Controls.SetChildIndex(this.btGoOrder, 0);
            base.Controls.SetChildIndex(this.btGoAdjust, 0);
            base.Controls.SetChildIndex(this.lbLimitInfo1, 0);
            base.Controls.SetChildIndex(this.lbLimitInfo2, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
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
