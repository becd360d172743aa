/*
 * Base guide window that other guide forms inherit. It is borderless, slightly transparent,
 * centered and kept out of the taskbar, and it clips itself to a rounded rectangle. A close button
 * swaps between normal, hover and pressed images. Closing through that button raises GuideClosed
 * after the form has closed, while Escape also closes it but raises no event. Subclasses add their
 * controls in their own InitializeComponent, which runs after this constructor has finished.
 */
namespace BradeLix
{
    using Npgsql;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public class GuideInitBASE : UI_FORM_BASE_DB
    {
        private PictureBox pbcClose;
        private IContainer components = null;
        private GuideClosedHandler guideClosed;
        private ToolTip toolTip1;
        private Point pbcCloseLocation;

        public GuideInitBASE()
        {
            this.InitializeComponent();
            // Each guide's InitializeComponent sets AutoScaleDimensions again; .NET then scales only
            // what that guide laid out, but Mono scales the whole form again and puts the close
            // button outside the window, so OnLoad puts it back where this scaling placed it.
            this.pbcCloseLocation = this.pbcClose.Location;
            // The region is built from the form's size at this moment, one pixel wider and taller
            // than the form, with 30-pixel rounded corners. Nothing in this class rebuilds it when
            // the size changes later.
            base.Region = Region.FromHrgn(UI_FORM_BASE.CreateRoundRectRgn(0, 0, base.Width + 1, base.Height + 1, 30, 30));
        }

        /// <summary>
        /// The components container owns toolTip1, so disposing it here also releases the tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A left press on the form's own surface releases mouse capture and sends a message to the
        /// form's handle. Presses on child controls do not reach this handler, which is why
        /// GuideInitSale repeats it for its label.
        /// </summary>
        private void GuideInitShop_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UI_FORM_BASE.ReleaseCapture();
                UI_FORM_BASE.SendMessage(base.Handle, 0xa1, 2, 0);
            }
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GuideInitBASE));
            this.pbcClose = new PictureBox();
            this.toolTip1 = new ToolTip(this.components);
            ((ISupportInitialize) this.pbcClose).BeginInit();
            base.SuspendLayout();
            this.pbcClose.BackColor = Color.Transparent;
            this.pbcClose.Cursor = Cursors.Hand;
            this.pbcClose.Image = Properties.Resources.bt_circle_x_01;
            this.pbcClose.Location = new Point(0x185, 4);
            this.pbcClose.Name = "pbcClose";
            this.pbcClose.Size = new Size(0x1b, 0x1b);
            this.pbcClose.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbcClose.TabIndex = 0;
            this.pbcClose.TabStop = false;
            this.toolTip1.SetToolTip(this.pbcClose, "ปิดหน้าต่าง");
            this.pbcClose.MouseLeave += new EventHandler(this.pbcClose_MouseLeave);
            this.pbcClose.Click += new EventHandler(this.pbcClose_Click);
            this.pbcClose.MouseDown += new MouseEventHandler(this.pbcClose_MouseDown);
            this.pbcClose.MouseHover += new EventHandler(this.pbcClose_MouseHover);
            this.pbcClose.MouseUp += new MouseEventHandler(this.pbcClose_MouseUp);
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Info;
            this.BackgroundImage = Properties.Resources.BG_GuideInit;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            base.ClientSize = new Size(0x1aa, 0x120);
            base.Controls.Add(this.pbcClose);
            base.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.None;
            this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.ForeColor = Color.Maroon;
            base.Icon = (Icon) resources.GetObject("$this.Icon");
            base.Name = "GuideInitBASE";
            base.Opacity = 0.9;
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "แนะนำ : ";
            base.MouseDown += new MouseEventHandler(this.GuideInitShop_MouseDown);
            ((ISupportInitialize) this.pbcClose).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Close runs before the handlers are invoked, so subscribers are called after the guide is
        /// already closed.
        /// </summary>
        private void pbcClose_Click(object sender, EventArgs e)
        {
            base.Close();
            if (this.guideClosed != null)
            {
                this.guideClosed();
            }
        }

        /// <summary>
        /// Shows the pressed image. MouseUp and MouseLeave both restore the normal image, and
        /// MouseHover shows the raised image.
        /// </summary>
        private void pbcClose_MouseDown(object sender, MouseEventArgs e)
        {
            this.pbcClose.Image = Properties.Resources.bt_circle_x_01_dn;
        }

        private void pbcClose_MouseHover(object sender, EventArgs e)
        {
            this.pbcClose.Image = Properties.Resources.bt_circle_x_01_up;
        }

        private void pbcClose_MouseLeave(object sender, EventArgs e)
        {
            this.pbcClose.Image = Properties.Resources.bt_circle_x_01;
        }

        private void pbcClose_MouseUp(object sender, MouseEventArgs e)
        {
            this.pbcClose.Image = Properties.Resources.bt_circle_x_01;
        }

        protected override void OnLoad(EventArgs e)
        {
            this.pbcClose.Location = this.pbcCloseLocation;
            base.OnLoad(e);
        }

        /// <summary>
        /// Escape closes the form, but the key is still passed on to the base handling, whose
        /// result is returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            if (keys == Keys.Escape)
            {
                base.Close();
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        /// <summary>
        /// Both accessors are synchronized on this instance, so two threads subscribing at once
        /// cannot lose a handler while the delegate is recombined.
        /// </summary>
        public event GuideClosedHandler GuideClosed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.guideClosed = (GuideClosedHandler) Delegate.Combine(this.guideClosed, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.guideClosed = (GuideClosedHandler) Delegate.Remove(this.guideClosed, value);
            }
        }
    }
}
