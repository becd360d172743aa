/*
 * A bordered, bold, auto-sized label that shows whether a record form is in new or edit mode.
 * Assigning RecordMode, directly or through SetModeNew/SetModeEdit, sets the colours and text: "N"
 * gets the new styling and any other value gets the edit styling. When DisplayText is false the
 * label is blanked instead. If IsLocationFromTopRight was set, each mode change moves the label so
 * its right edge stays at the X position recorded when that flag was set.
 */
using System.Windows.Forms;
using System.Drawing;

namespace BradeLix
{
	public class CTL_RecordMode : System.Windows.Forms.Label
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if ( components != null ) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		private System.Drawing.Color NEW_BACK_COLOR = Color.Yellow;
		private System.Drawing.Color NEW_FORE_COLOR = Color.Red;

		private System.Drawing.Color EDIT_BACK_COLOR = Color.Green;
		private System.Drawing.Color EDIT_FORE_COLOR = Color.Yellow;

		/// <summary>
		/// Recorded by the IsLocationFromTopRight setter and used as the right-hand anchor whenever
		/// the mode changes.
		/// </summary>
		private int originalLocationX = 0;

		public string TextEdit
		{
			get { return textEdit; }
			set { textEdit = value; }
		}

		public string TextNew
		{
			get { return textNew; }
			set { textNew = value; }
		}

		public string RecordMode
		{
			get { return recordMode; }
			// Styling is applied only when this property is assigned, so changes to TextNew,
			// TextEdit or DisplayText show up only on the next RecordMode assignment.
			set
			{
				recordMode = value;

				if (displayText)
				{
					// Only "N" gets the new styling, and "E", an empty string or any other value
					// takes the edit branch, whereas IsModeEdit is true only for "E".
					if (recordMode == "N")
					{
						this.BackColor = NEW_BACK_COLOR;
						this.ForeColor = NEW_FORE_COLOR;
						this.Text = textNew;
					}
					else
					{
						this.BackColor = EDIT_BACK_COLOR;
						this.ForeColor = EDIT_FORE_COLOR;
						this.Text = textEdit;
					}

					// Text is set before this line so the auto-sized width is current; for
					// example, an anchor at X=300 and a width of 90 place the label at X=210.
					if (isLocationFromTopRight) { this.Location = new Point(originalLocationX - this.Size.Width, this.Location.Y); }
				}
				else
				{
					this.Text = string.Empty;
				}
			}
		}

		public bool IsLocationFromTopRight
		{
			get { return isLocationFromTopRight; }
			// Set this flag after the label has been positioned, because the current X is recorded
			// here as the right anchor.
			set
			{
				isLocationFromTopRight = value;
				originalLocationX = this.Location.X;
			}
		}

		public bool DisplayText
		{
			get { return displayText; }
			set { displayText = value; }
		}

		public CTL_RecordMode()
		{
			InitializeComponent();
			this.Font = new Font("Tahoma", 9F, FontStyle.Bold);
			this.AutoSize = true;
			this.BorderStyle = BorderStyle.FixedSingle;
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}

		public bool IsModeNew() { return recordMode == "N"; }

		public bool IsModeEdit() { return recordMode == "E"; }

		public void SetModeNew() { RecordMode = "N"; }

		public void SetModeEdit() { RecordMode = "E"; }

		private string textEdit = "โหมดแก้ไข";
		private string textNew = "โหมดสร้างใหม่";
		/// <summary>
		/// Starts as "N", but the constructor never assigns RecordMode, so the label stays unstyled
		/// until the first assignment.
		/// </summary>
		private string recordMode = "N";
		private bool isLocationFromTopRight = false;
		private bool displayText = true;
	}
}
