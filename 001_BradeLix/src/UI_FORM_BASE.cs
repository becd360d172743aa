using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Base of the program's forms: the window helpers its borderless forms call to be dragged by
    /// their body (ReleaseCapture, then WM_NCLBUTTONDOWN with HTCAPTION) and to get rounded
    /// corners (CreateRoundRectRgn). On Windows the drag goes to user32; under Mono, which has no
    /// user32, the form follows the mouse while the left button stays down.
    /// </summary>
    public class UI_FORM_BASE : Form
    {
        public const int WM_NCLBUTTONDOWN = 0xA1;
        public const int HTCAPTION = 0x2;
        public const int HT_CAPTION = HTCAPTION;

        private static readonly bool isMono = Type.GetType("Mono.Runtime") != null;

        [DllImport("user32.dll", EntryPoint = "ReleaseCapture")]
        private static extern bool NativeReleaseCapture();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern int NativeSendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// Under Mono the capture stays with the pressed control, so its button-up still arrives
        /// and ends the drag SendMessage runs.
        /// </summary>
        public static bool ReleaseCapture()
        {
            if (!isMono) return NativeReleaseCapture();
            return true;
        }

        /// <summary>
        /// Under Mono only WM_NCLBUTTONDOWN with HTCAPTION does something: it moves the window
        /// with the mouse until the left button is released. Other messages return 0.
        /// </summary>
        public static int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam)
        {
            if (!isMono) return NativeSendMessage(hWnd, Msg, wParam, lParam);

            Control control = Control.FromHandle(hWnd);
            if (control != null && Msg == WM_NCLBUTTONDOWN && wParam == HTCAPTION)
            {
                Control window = control.FindForm() ?? control;
                Point start = Control.MousePosition;
                Point origin = window.Location;
                while ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left && !window.IsDisposed && window.Visible)
                {
                    Point now = Control.MousePosition;
                    window.Location = new Point(origin.X + now.X - start.X, origin.Y + now.Y - start.Y);
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }
            return 0;
        }

        /// <summary>
        /// A region handle for the rectangle (left, top)-(right, bottom) with corners rounded by
        /// ellipses of widthEllipse x heightEllipse, for Region.FromHrgn. It is made from a
        /// GraphicsPath region, so it needs no gdi32: GetHrgn gives a real HRGN on Windows and a
        /// region copy under Mono (libgdiplus), which is what FromHrgn takes there.
        /// </summary>
        public static IntPtr CreateRoundRectRgn(int left, int top, int right, int bottom, int widthEllipse, int heightEllipse)
        {
            int w = Math.Max(1, Math.Min(widthEllipse, right - left));
            int h = Math.Max(1, Math.Min(heightEllipse, bottom - top));
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddArc(left, top, w, h, 180, 90);
                path.AddArc(right - w, top, w, h, 270, 90);
                path.AddArc(right - w, bottom - h, w, h, 0, 90);
                path.AddArc(left, bottom - h, w, h, 90, 90);
                path.CloseFigure();
                using (Region region = new Region(path))
                using (Bitmap bitmap = new Bitmap(1, 1))
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    return region.GetHrgn(graphics);
                }
            }
        }
    }
}
