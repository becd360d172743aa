using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Shows the branch (iService licence) image stored at a path. A missing or unreadable file
    /// throws from the constructor, so the caller can tell the user.
    /// </summary>
    public class form_iServiceShowImage : Form
    {
        private PictureBox pbxImage;

        public string TitleText { get { return this.Text; } set { this.Text = value; } }

        public form_iServiceShowImage(string imagePath)
        {
            InitializeComponent();
            // A copy is shown so the file is not kept locked while the window is open.
            using (Image img = Image.FromFile(imagePath))
            {
                pbxImage.Image = new Bitmap(img);
            }
        }

        private void InitializeComponent()
        {
            this.pbxImage = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxImage)).BeginInit();
            this.SuspendLayout();
            this.pbxImage.BackColor = Color.DimGray;
            this.pbxImage.Dock = DockStyle.Fill;
            this.pbxImage.Name = "pbxImage";
            this.pbxImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbxImage.TabStop = false;
            this.ClientSize = new Size(640, 480);
            this.Controls.Add(this.pbxImage);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "form_iServiceShowImage";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.pbxImage)).EndInit();
            this.ResumeLayout(false);
        }

        //กำหนดให้กดคีย์บอร์ด ESC ปิดหน้าจอได้
        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            if (keys == Keys.Escape) this.Close();
            return base.ProcessCmdKey(ref message, keys);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && pbxImage != null && pbxImage.Image != null) pbxImage.Image.Dispose();
            base.Dispose(disposing);
        }
    }
}
