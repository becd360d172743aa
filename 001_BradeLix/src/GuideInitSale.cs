/*
 * Guide shown before selling starts. When the window appears it checks two page rights and offers
 * two shortcuts: one raises IM_OpenPageAdjust and the other raises SPM_OpenPurchaseOrder. A
 * shortcut whose page is not authorized is disabled, and its red notice label is shown instead.
 * Both buttons close the guide before raising their event, so the handler runs after the guide has
 * closed.
 */
namespace BradeLix
{
    using Npgsql;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class GuideInitSale : GuideInitBASE
    {
        private Button btGoAdjust;
        private Button btGoOrder;
        private IContainer components = null;
        public event IM_OpenPageAdjustHandler IM_OpenPageAdjust;
        public event SPM_OpenPagePurchaseOrderHandler SPM_OpenPurchaseOrder;
        private Label lbInfo;
        private Label lbLimitInfo1;
        private Label lbLimitInfo2;

        public GuideInitSale()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The guide closes first. The event is raised only if someone has subscribed.
        /// </summary>
        private void btGoAdjust_Click(object sender, EventArgs e)
        {
            base.Close();
            if (this.IM_OpenPageAdjust != null)
            {
                this.IM_OpenPageAdjust();
            }
        }

        private void btGoOrder_Click(object sender, EventArgs e)
        {
            base.Close();
            // The argument carries an empty string, so the receiver gets no preset value from this
            // guide.
            SPM_OpenPurchaseOrderArgs args = new SPM_OpenPurchaseOrderArgs(string.Empty);
            if (this.SPM_OpenPurchaseOrder != null)
            {
                this.SPM_OpenPurchaseOrder(args);
            }
        }

        private void GuideInitSale_Shown(object sender, EventArgs e)
        {
            // Opens its own connection for the two checks and closes it at the end. Each page code
            // drives one button and one notice. For example, a user without IM-ADJ rights sees
            // btGoAdjust disabled and lbLimitInfo1 shown, while SPM-ORD controls btGoOrder and
            // lbLimitInfo2 the same way.
            DTO_Sys_PageAuth auth = new DTO_Sys_PageAuth();
            auth.Connection = base.NewDbConnection();
            auth.dbOpen();
            if (auth.IsPageAuthorized("IM-ADJ"))
            {
                this.btGoAdjust.Enabled = true;
                this.lbLimitInfo1.Visible = false;
            }
            else
            {
                this.btGoAdjust.Enabled = false;
                this.lbLimitInfo1.Visible = true;
            }
            if (auth.IsPageAuthorized("SPM-ORD"))
            {
                this.btGoOrder.Enabled = true;
                this.lbLimitInfo2.Visible = false;
            }
            else
            {
                this.btGoOrder.Enabled = false;
                this.lbLimitInfo2.Visible = true;
            }
            auth.dbClose();
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuideInitSale));
            this.btGoAdjust = new Button();
            this.lbInfo = new Label();
            this.btGoOrder = new Button();
            this.lbLimitInfo1 = new Label();
            this.lbLimitInfo2 = new Label();
            base.SuspendLayout();
            this.btGoAdjust.Location = new Point(0x139, 0xd6);
            this.btGoAdjust.Name = "btGoAdjust";
            this.btGoAdjust.Size = new Size(0x5d, 0x1a);
            this.btGoAdjust.TabIndex = 2;
            this.btGoAdjust.Text = "ปรับยอด !";
            this.btGoAdjust.UseVisualStyleBackColor = true;
            this.btGoAdjust.Click += new EventHandler(this.btGoAdjust_Click);
            this.lbInfo.BackColor = Color.Transparent;
            this.lbInfo.Location = new Point(0x18, 50);
            this.lbInfo.Name = "lbInfo";
            this.lbInfo.Size = new Size(0x17d, 0x9d);
            this.lbInfo.TabIndex = 0;
            this.lbInfo.Text = resources.GetString("lbInfo.Text");
            this.lbInfo.MouseDown += new MouseEventHandler(this.lbInfo_MouseDown);
            this.btGoOrder.Location = new Point(0x139, 0xf7);
            this.btGoOrder.Name = "btGoOrder";
            this.btGoOrder.Size = new Size(0x5d, 0x1a);
            this.btGoOrder.TabIndex = 4;
            this.btGoOrder.Text = "เปิดใบสั่งซื้อ";
            this.btGoOrder.UseVisualStyleBackColor = true;
            this.btGoOrder.Click += new EventHandler(this.btGoOrder_Click);
            this.lbLimitInfo1.AutoSize = true;
            this.lbLimitInfo1.ForeColor = Color.Red;
            this.lbLimitInfo1.Location = new Point(0x18, 0xdb);
            this.lbLimitInfo1.Name = "lbLimitInfo1";
            this.lbLimitInfo1.Size = new Size(0x11d, 0x10);
            this.lbLimitInfo1.TabIndex = 1;
            this.lbLimitInfo1.Text = "(คุณไม่ได้รับสิทธิ์ให้สามารถทำรายการปรับยอดได้ !)";
            this.lbLimitInfo2.AutoSize = true;
            this.lbLimitInfo2.ForeColor = Color.Red;
            this.lbLimitInfo2.Location = new Point(0x18, 0xfc);
            this.lbLimitInfo2.Name = "lbLimitInfo2";
            this.lbLimitInfo2.Size = new Size(0x117, 0x10);
            this.lbLimitInfo2.TabIndex = 3;
            this.lbLimitInfo2.Text = "(คุณไม่ได้รับสิทธิ์ให้สามารถเปิดใบสั่งซื้อสินค้าได้ !)";
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x1aa, 0x120);
            base.Controls.Add(this.lbLimitInfo2);
            base.Controls.Add(this.lbLimitInfo1);
            base.Controls.Add(this.btGoOrder);
            base.Controls.Add(this.btGoAdjust);
            base.Controls.Add(this.lbInfo);
            base.Name = "GuideInitSale";
            this.Text = "แนะนำ : ก่อนเริ่มต้นการขาย";
            base.Shown += new EventHandler(this.GuideInitSale_Shown);
            base.Controls.SetChildIndex(this.lbInfo, 0);
            base.Controls.SetChildIndex(this.btGoAdjust, 0);
            base.Controls.SetChildIndex(this.btGoOrder, 0);
            base.Controls.SetChildIndex(this.lbLimitInfo1, 0);
            base.Controls.SetChildIndex(this.lbLimitInfo2, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// The info label covers much of the window, so it repeats the base form's MouseDown
        /// handling and a left press on the label acts like a press on the form.
        /// </summary>
        private void lbInfo_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UI_FORM_BASE.ReleaseCapture();
                UI_FORM_BASE.SendMessage(base.Handle, 0xa1, 2, 0);
            }
        }

        /// <summary>
        /// The components field declared in this class is separate from the base class's own
        /// container, and the base Dispose still runs afterwards.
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
