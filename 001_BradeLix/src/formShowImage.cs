/*
 * Shows one image zoomed inside a black-backed window. The constructor loads the image through
 * UTIL_Image.ImageRender, passing the given source, file name and fallback picture. Pressing
 * Escape closes the form.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    public partial class formShowImage : Form
    {
        private string imageFileName = string.Empty;

        /// <summary>
        /// Reads and writes the form's caption.
        /// </summary>
        public string TitleText { get { return this.Text; } set { this.Text = value; } }

        public formShowImage(string imageSource, string imageFileName, Image emptyPicture)
        {
            InitializeComponent();
            UTIL_Image.ImageRender(ref pbxImage, imageSource, imageFileName, emptyPicture);
        }

        //กำหนดให้กดคีย์บอร์ด ESC ปิดหน้าจอได้
        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            // Escape closes the form, but the key is still passed on to the base handler, whose
            // result is returned.
            switch (keys)
            {
                case Keys.Escape:
                    this.Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }
    }
}
