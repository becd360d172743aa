using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// A button drawn from images: ImageButtonNormal at rest, ImageButtonSelected while the
    /// pointer is over it and ImageButtonPressed while the left button is held down. The picture
    /// box pbx1 shows the image and gives the control its size.
    /// </summary>
    public class CTL_ImageButton : UserControl
    {
        #region EVENT HANDLER
        public event ImageButtonMouseClickHandler ImageButtonMouseClick;
        public event ImageButtonMouseDownHandler ImageButtonMouseDown;
        public event ImageButtonMouseUpHandler ImageButtonMouseUp;
        public event ImageButtonMouseLeaveHandler ImageButtonMouseLeave;
        #endregion EVENT HANDLER

        #region COMPONENT
        public PictureBox pbx1;
        #endregion COMPONENT

        #region VARIABLES
        private bool isMouseOver = false;
        private bool isPressed = false;
        #endregion VARIABLES

        #region PROPERTIES
        private Image imageButtonNormal;
        public Image ImageButtonNormal
        {
            get { return imageButtonNormal; }
            set { imageButtonNormal = value; show_image(); }
        }

        private Image imageButtonPressed;
        public Image ImageButtonPressed
        {
            get { return imageButtonPressed; }
            set { imageButtonPressed = value; show_image(); }
        }

        private Image imageButtonSelected;
        public Image ImageButtonSelected
        {
            get { return imageButtonSelected; }
            set { imageButtonSelected = value; show_image(); }
        }
        #endregion PROPERTIES

        #region CONSTRUCTOR
        public CTL_ImageButton()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.pbx1 = new PictureBox();
            ((ISupportInitialize)(this.pbx1)).BeginInit();
            this.SuspendLayout();
            this.pbx1.Location = new Point(0, 0);
            this.pbx1.Margin = new Padding(0);
            this.pbx1.Name = "pbx1";
            this.pbx1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbx1.TabStop = false;
            this.pbx1.MouseEnter += new EventHandler(pbx1_MouseEnter);
            this.pbx1.MouseLeave += new EventHandler(pbx1_MouseLeave);
            this.pbx1.MouseDown += new MouseEventHandler(pbx1_MouseDown);
            this.pbx1.MouseUp += new MouseEventHandler(pbx1_MouseUp);
            this.pbx1.MouseClick += new MouseEventHandler(pbx1_MouseClick);
            this.Controls.Add(this.pbx1);
            this.Name = "CTL_ImageButton";
            ((ISupportInitialize)(this.pbx1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion CONSTRUCTOR

        #region PRIVATE MEMBERS
        private void show_image()
        {
            Image image = imageButtonNormal;
            if (isPressed && imageButtonPressed != null) image = imageButtonPressed;
            else if (isMouseOver && imageButtonSelected != null) image = imageButtonSelected;
            if (pbx1.Image != image) pbx1.Image = image;
        }
        #endregion PRIVATE MEMBERS

        #region CONTROL EVENT
        protected override void OnEnabledChanged(EventArgs e)
        {
            isMouseOver = false;
            isPressed = false;
            show_image();
            base.OnEnabledChanged(e);
        }

        private void pbx1_MouseEnter(object sender, EventArgs e)
        {
            isMouseOver = true;
            show_image();
        }

        private void pbx1_MouseLeave(object sender, EventArgs e)
        {
            isMouseOver = false;
            isPressed = false;
            show_image();
            if (ImageButtonMouseLeave != null) ImageButtonMouseLeave();
        }

        private void pbx1_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            isPressed = true;
            show_image();
            if (ImageButtonMouseDown != null) ImageButtonMouseDown();
        }

        private void pbx1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            isPressed = false;
            show_image();
            if (ImageButtonMouseUp != null) ImageButtonMouseUp();
        }

        private void pbx1_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            if (ImageButtonMouseClick != null) ImageButtonMouseClick();
        }
        #endregion CONTROL EVENT
    }
}
