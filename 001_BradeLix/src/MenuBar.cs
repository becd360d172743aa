/*
 * A Windows Forms user control that draws a strip of picture-box buttons for the application's
 * modules, plus return, log-out and exit buttons. RenderMenuBar asks the page-authorization table
 * which modules the user may open and sets each button's image and Enabled state. The current menu
 * is drawn pressed and disabled, authorized modules are drawn normal and clickable, and the rest
 * get a greyed image and are disabled. Mouse handlers swap images through the render_button_*
 * helpers, and clicks hide the host form and raise SelectedMenu or ApplicationClose. MenuId must
 * be set before RenderMenuBar, because both rendering and the event arguments read it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
	/// <summary>
	/// The host listens to SelectedMenu to decide which screen comes next, because a click hides
	/// the host form and nothing in this control shows it again.
	/// </summary>
	public class MenuBar : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.PictureBox pbxExit;
		private System.Windows.Forms.PictureBox pbxHelp;
		private System.Windows.Forms.PictureBox pbxBackup;
		private System.Windows.Forms.PictureBox pbxConfig;
		private System.Windows.Forms.PictureBox pbxReport;
		private System.Windows.Forms.PictureBox pbxIM;
		private System.Windows.Forms.PictureBox pbxSPM;
		private System.Windows.Forms.PictureBox pbxItem;
		private System.Windows.Forms.PictureBox pbxPOS;
		private System.Windows.Forms.PictureBox picMenuReturn;

		/// <summary>
		/// Owns toolTip1, which InitializeComponent creates with this container, so disposing the
		/// container in Dispose also disposes the tooltip.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Raised by every module button, by the return button and by the log-out button, each time
		/// after the host form has been hidden; the arguments carry menuId as the source and the
		/// clicked menu as the target.
		/// </summary>
		public event SelectMenuBarItemHandler SelectedMenu;
		/// <summary>
		/// Raised only by the exit button. Unlike SelectedMenu, the host form is not hidden first.
		/// </summary>
		public event ApplicationCloseHandler ApplicationClose;

		/// <summary>
		/// The menu of the screen that hosts this bar. Rendering draws this button pressed and
		/// disabled, and every raised event reports it as the source.
		/// </summary>
		private MenuItems menuId;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.PictureBox pbxCRM;
		private System.Windows.Forms.PictureBox pbxLogOut;
        /// <summary>
        /// Shows an arrow image next to the log-out button; no event handlers are attached, so
        /// clicking it does nothing.
        /// </summary>
        private PictureBox pictureBox2;

		/// <summary>
		/// Setting this does not redraw anything; call RenderMenuBar afterwards so the pressed
		/// button and the Enabled states follow the new value.
		/// </summary>
		public MenuItems MenuId
		{
			set { menuId = value; }
			get { return menuId; }
		}

		/// <summary>
		/// Dock is set to None so that the fixed Location of (4, 0) takes effect inside the parent.
		/// </summary>
		public MenuBar()
		{
			InitializeComponent();
			this.Dock = System.Windows.Forms.DockStyle.None;
			this.Location = new Point(4, 0);
		}

        /// <summary>
        /// Same as the default constructor, but the caller chooses the position in the parent.
        /// </summary>
        public MenuBar(int left, int top)
        {
            InitializeComponent();
            this.Dock = System.Windows.Forms.DockStyle.None;
            this.Location = new Point(left, top);
        }

		/// <summary>
		/// Returns a new, unopened connection built from UTIL_Database's connection string; each
		/// DTO that uses it opens it with dbOpen and closes it with dbClose.
		/// </summary>
		NpgsqlConnection NewDbConnection()
		{
			NpgsqlConnection conn = new NpgsqlConnection(UTIL_Database.GetDataConnectionString());
			return conn;
		}

		/// <summary>
		/// Loads tooltip text from the menu table and assigns it to buttons by menu_sequence.
		/// Sequences 1 to 9 map to POS, CRM, Item, SPM, IM, Report, Config, Backup and Help in that
		/// order. A sequence outside 1 to 9 is ignored, a repeated sequence lets the later row
		/// overwrite the earlier one, and a non-numeric value makes int.Parse throw.
		/// </summary>
		private void set_tooltip_text()
		{
			DTO_Sys_Menu menus = new DTO_Sys_Menu();
			menus.Connection = NewDbConnection();
			menus.dbOpen();
			string[] option = {"menu_tool_tip_text","menu_sequence"};
			string[] sort = {"menu_sequence"};
			DataTable dt = menus.GetDataTable(option,"", sort);
			for (int i=0;i<dt.Rows.Count;i++)
			{
				// Example: a row with menu_sequence "3" parses to 3 and puts its
				// menu_tool_tip_text on pbxItem.
				switch(int.Parse(dt.Rows[i]["menu_sequence"].ToString()))
				{
					case 1:
						toolTip1.SetToolTip(this.pbxPOS, dt.Rows[i]["menu_tool_tip_text"].ToString());
						break;
					case 2:
						toolTip1.SetToolTip(this.pbxCRM, dt.Rows[i]["menu_tool_tip_text"].ToString());
						break;
					case 3:
						toolTip1.SetToolTip(this.pbxItem, dt.Rows[i]["menu_tool_tip_text"].ToString());
						break;
					case 4:
						toolTip1.SetToolTip(this.pbxSPM, dt.Rows[i]["menu_tool_tip_text"].ToString());
						break;
					case 5:
						toolTip1.SetToolTip(this.pbxIM, dt.Rows[i]["menu_tool_tip_text"].ToString());
						break;
					case 6:
						toolTip1.SetToolTip(this.pbxReport, dt.Rows[i]["menu_tool_tip_text"].ToString());
						break;
					case 7:
						toolTip1.SetToolTip(this.pbxConfig, dt.Rows[i]["menu_tool_tip_text"].ToString());
						break;
					case 8:
						toolTip1.SetToolTip(this.pbxBackup, dt.Rows[i]["menu_tool_tip_text"].ToString());
						break;
					case 9:
						toolTip1.SetToolTip(this.pbxHelp, dt.Rows[i]["menu_tool_tip_text"].ToString());
						break;
				}
			}
			menus.dbClose();

			// The exit tooltip is a fixed text set in code rather than read from the table, so it
			// is present even when the table returns no rows.
			toolTip1.SetToolTip(this.pbxExit, "ปิดโปรแกรม");
		}

		/// <summary>
		/// Returns the greyed "_x" image for a module that the user may not open. Menu values
		/// without a case here, such as LOGOUT or MAINFORM, return null.
		/// </summary>
		private Image render_button_disable(MenuItems menu)
		{
			Image ret = null;
			switch (menu)
			{
				case MenuItems.POS:
					ret = BradeLix.Properties.Resources.menubar_pos_x;
					break;
				case MenuItems.CRM:
					ret = BradeLix.Properties.Resources.menubar_crm_x;
					break;
				case MenuItems.ITEM:
					ret = BradeLix.Properties.Resources.menubar_item_x;
					break;
				case MenuItems.SPM:
					ret = BradeLix.Properties.Resources.menubar_spm_x;
					break;
				case MenuItems.IM:
					ret = BradeLix.Properties.Resources.menubar_im_x;
					break;
				case MenuItems.REPORT:
					ret = BradeLix.Properties.Resources.menubar_report_x;
					break;
				case MenuItems.CONFIG:
					ret = BradeLix.Properties.Resources.menubar_config_x;
					break;
				case MenuItems.DATA_MANAGER:
					ret = BradeLix.Properties.Resources.menubar_backup_x;
					break;
				case MenuItems.HELP:
					ret = BradeLix.Properties.Resources.menubar_help_x;
					break;
			}//switch (menu)

			return ret;
		}

		/// <summary>
		/// Returns the "_up" image shown while the pointer rests on a module button; unmatched menu
		/// values return null.
		/// </summary>
		private Image render_button_mouse_hover(MenuItems menu)
		{
			Image ret = null;
			switch (menu)
			{
				case MenuItems.POS:
					ret = BradeLix.Properties.Resources.menubar_pos_up;
					break;
				case MenuItems.CRM:
					ret = BradeLix.Properties.Resources.menubar_crm_up;
					break;
				case MenuItems.ITEM:
					ret = BradeLix.Properties.Resources.menubar_item_up;
					break;
				case MenuItems.SPM:
					ret = BradeLix.Properties.Resources.menubar_spm_up;
					break;
				case MenuItems.IM:
					ret = BradeLix.Properties.Resources.menubar_im_up;
					break;
				case MenuItems.REPORT:
					ret = BradeLix.Properties.Resources.menubar_report_up;
					break;
				case MenuItems.CONFIG:
					ret = BradeLix.Properties.Resources.menubar_config_up;
					break;
				case MenuItems.DATA_MANAGER:
					ret = BradeLix.Properties.Resources.menubar_backup_up;
					break;
				case MenuItems.HELP:
					ret = BradeLix.Properties.Resources.menubar_help_up;
					break;
			}//switch (menu)
			return ret;
		}

		/// <summary>
		/// Returns the "_dn" pressed image. It is used both while the mouse button is held down and
		/// for the current menu's button, which stays pressed.
		/// </summary>
		private Image render_button_mouse_down(MenuItems menu)
		{
			Image ret = null;
			switch (menu)
			{
				case MenuItems.POS:
					ret = BradeLix.Properties.Resources.menubar_pos_dn;
					break;
				case MenuItems.CRM:
					ret = BradeLix.Properties.Resources.menubar_crm_dn;
					break;
				case MenuItems.ITEM:
					ret = BradeLix.Properties.Resources.menubar_item_dn;
					break;
				case MenuItems.SPM:
					ret = BradeLix.Properties.Resources.menubar_spm_dn;
					break;
				case MenuItems.IM:
					ret = BradeLix.Properties.Resources.menubar_im_dn;
					break;
				case MenuItems.REPORT:
					ret = BradeLix.Properties.Resources.menubar_report_dn;
					break;
				case MenuItems.CONFIG:
					ret = BradeLix.Properties.Resources.menubar_config_dn;
					break;
				case MenuItems.DATA_MANAGER:
					ret = BradeLix.Properties.Resources.menubar_backup_dn;
					break;
				case MenuItems.HELP:
					ret = BradeLix.Properties.Resources.menubar_help_dn;
					break;
			}//switch (menu)
			return ret;
		}

		/// <summary>
		/// Returns the image a button falls back to once the pointer leaves. For a menu other than
		/// menuId that is the plain image; unmatched values give null.
		/// </summary>
		private Image render_button_mouse_leave(MenuItems menu)
		{
			Image ret = null;
			if( menu == menuId ) ret = render_button_mouse_down(menu);//the current menu always stays pushed
			else 
			{
				switch (menu)
				{
					case MenuItems.POS:
						ret = BradeLix.Properties.Resources.menubar_pos;
						break;
					case MenuItems.CRM:
						ret = BradeLix.Properties.Resources.menubar_crm;
						break;
					case MenuItems.ITEM:
						ret = BradeLix.Properties.Resources.menubar_item;
						break;
					case MenuItems.SPM:
						ret = BradeLix.Properties.Resources.menubar_spm;
						break;
					case MenuItems.IM:
						ret = BradeLix.Properties.Resources.menubar_im;
						break;
					case MenuItems.REPORT:
						ret = BradeLix.Properties.Resources.menubar_report;
						break;
					case MenuItems.CONFIG:
						ret = BradeLix.Properties.Resources.menubar_config;
						break;
					case MenuItems.DATA_MANAGER:
						ret = BradeLix.Properties.Resources.menubar_backup;
						break;
					case MenuItems.HELP:
						ret = BradeLix.Properties.Resources.menubar_help;
						break;
				}//switch (menu)
			}
			return ret;
		}

		/// <summary>
		/// mouse events
		/// </summary>
		private void pbxLogOut_MouseHover(object sender, System.EventArgs e)
		{
			// Log-out and return have only hover and leave images; they have no MouseDown handler
			// and no pressed image.
			this.pbxLogOut.Image = BradeLix.Properties.Resources.menubar_logout_up;
		}

		private void pbxLogOut_MouseLeave(object sender, System.EventArgs e)
		{
			this.pbxLogOut.Image = BradeLix.Properties.Resources.menubar_logout;
		}

		private void picMenuReturn_MouseHover(object sender, System.EventArgs e)
		{
			this.picMenuReturn.Image = BradeLix.Properties.Resources.menubar_return_up;
		}

        private void picMenuReturn_MouseLeave(object sender, System.EventArgs e)
		{
			this.picMenuReturn.Image = BradeLix.Properties.Resources.menubar_return;
		}
		
		/// <summary>
		/// Each module button has three handlers: hover, down and leave. WinForms raises MouseHover
		/// only after the pointer has rested on the control for a moment, so the hover image
		/// appears after a short delay rather than on entry.
		/// </summary>
		private void pbxPOS_MouseHover(object sender, System.EventArgs e)
		{
			this.pbxPOS.Image = render_button_mouse_hover(MenuItems.POS);
		}

		/// <summary>
		/// No MouseUp handler exists, so the pressed image stays until MouseLeave replaces it or
		/// the click hides the form.
		/// </summary>
		private void pbxPOS_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.pbxPOS.Image = render_button_mouse_down(MenuItems.POS);
		}

		/// <summary>
		/// Because render_button_mouse_leave checks menuId, leaving the current menu's button keeps
		/// it pressed rather than showing the plain image.
		/// </summary>
		private void pbxPOS_MouseLeave(object sender, System.EventArgs e)
		{
			this.pbxPOS.Image = render_button_mouse_leave(MenuItems.POS);
		}

		private void pbxCRM_MouseHover(object sender, System.EventArgs e)
		{
			this.pbxCRM.Image = render_button_mouse_hover(MenuItems.CRM);
		}

		private void pbxCRM_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.pbxCRM.Image = render_button_mouse_down(MenuItems.CRM);
		}

		private void pbxCRM_MouseLeave(object sender, System.EventArgs e)
		{
			this.pbxCRM.Image = render_button_mouse_leave(MenuItems.CRM);
		}

		private void pbxSPM_MouseHover(object sender, System.EventArgs e)
		{
			this.pbxSPM.Image = render_button_mouse_hover(MenuItems.SPM);
		}

		private void pbxSPM_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.pbxSPM.Image = render_button_mouse_down(MenuItems.SPM);
		}

		private void pbxSPM_MouseLeave(object sender, System.EventArgs e)
		{
			this.pbxSPM.Image = render_button_mouse_leave(MenuItems.SPM);
		}

		private void pbxIM_MouseHover(object sender, System.EventArgs e)
		{
			this.pbxIM.Image = render_button_mouse_hover(MenuItems.IM);
		}

		private void pbxIM_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.pbxIM.Image = render_button_mouse_down(MenuItems.IM);
		}

		private void pbxIM_MouseLeave(object sender, System.EventArgs e)
		{
			this.pbxIM.Image = render_button_mouse_leave(MenuItems.IM);
		}

		private void pbxItem_MouseHover(object sender, System.EventArgs e)
		{
			this.pbxItem.Image = render_button_mouse_hover(MenuItems.ITEM);
		}

		private void pbxItem_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.pbxItem.Image = render_button_mouse_down(MenuItems.ITEM);
		}

		private void pbxItem_MouseLeave(object sender, System.EventArgs e)
		{
			this.pbxItem.Image = render_button_mouse_leave(MenuItems.ITEM);
		}

		private void pbxReport_MouseHover(object sender, System.EventArgs e)
		{
			this.pbxReport.Image = render_button_mouse_hover(MenuItems.REPORT);
		}

		private void pbxReport_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.pbxReport.Image = render_button_mouse_down(MenuItems.REPORT);
		}

		private void pbxReport_MouseLeave(object sender, System.EventArgs e)
		{
			this.pbxReport.Image = render_button_mouse_leave(MenuItems.REPORT);
		}

		private void pbxConfig_MouseHover(object sender, System.EventArgs e)
		{
			this.pbxConfig.Image = render_button_mouse_hover(MenuItems.CONFIG);
		}

		private void pbxConfig_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.pbxConfig.Image = render_button_mouse_down(MenuItems.CONFIG);
		}

		private void pbxConfig_MouseLeave(object sender, System.EventArgs e)
		{
			this.pbxConfig.Image = render_button_mouse_leave(MenuItems.CONFIG);
		}

		private void pbxBackup_MouseHover(object sender, System.EventArgs e)
		{
			// The Backup button stands for MenuItems.DATA_MANAGER throughout: images,
			// authorization and click events.
			this.pbxBackup.Image = render_button_mouse_hover(MenuItems.DATA_MANAGER);
		}

		private void pbxBackup_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.pbxBackup.Image = render_button_mouse_down(MenuItems.DATA_MANAGER);
		}

		private void pbxBackup_MouseLeave(object sender, System.EventArgs e)
		{
			this.pbxBackup.Image = render_button_mouse_leave(MenuItems.DATA_MANAGER);
		}

		private void pbxHelp_MouseHover(object sender, System.EventArgs e)
		{
			this.pbxHelp.Image = render_button_mouse_hover(MenuItems.HELP);
		}

		private void pbxHelp_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.pbxHelp.Image = render_button_mouse_down(MenuItems.HELP);
		}

		private void pbxHelp_MouseLeave(object sender, System.EventArgs e)
		{
			this.pbxHelp.Image = render_button_mouse_leave(MenuItems.HELP);
		}

		/// <summary>
		/// Exit takes its images directly from resources, because the render helpers cover only the
		/// module menu values.
		/// </summary>
		private void pbxExit_MouseHover(object sender, System.EventArgs e)
		{
			this.pbxExit.Image = BradeLix.Properties.Resources.menubar_exit_up;
		}

		private void pbxExit_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.pbxExit.Image = BradeLix.Properties.Resources.menubar_exit_dn;
		}

		private void pbxExit_MouseLeave(object sender, System.EventArgs e)
		{
			this.pbxExit.Image = BradeLix.Properties.Resources.menubar_exit;
		}

		/// <summary>
		/// click mouse events
		/// </summary>
		private void pbxLogOut_Click(object sender, System.EventArgs e)
		{
			// Hides the host form first and then raises SelectedMenu with LOGOUT as the target, so
			// the handler runs while this form is already hidden.
			this.FindForm().Hide();
			SelectMenuBarItemArgs myEvent = new SelectMenuBarItemArgs(this.menuId, MenuItems.LOGOUT);
			if (this.SelectedMenu != null)
				this.SelectedMenu(myEvent);
		}
		
		private void picMenuReturn_Click(object sender, System.EventArgs e)
		{
			this.FindForm().Hide();
			// The return button targets MenuItems.MAINFORM, which has no button image of its own
			// in the render helpers.
			SelectMenuBarItemArgs myEvent = new SelectMenuBarItemArgs(this.menuId, MenuItems.MAINFORM);
			if (this.SelectedMenu != null)
				this.SelectedMenu(myEvent);
		}
		
		/// <summary>
		/// Every module click follows the same order: hide the host form, build the arguments from
		/// menuId and the clicked menu, and raise SelectedMenu if anyone has subscribed.
		/// </summary>
		private void pbxPOS_Click(object sender, System.EventArgs e)
		{
			this.FindForm().Hide();
			SelectMenuBarItemArgs myEvent = new SelectMenuBarItemArgs(this.menuId, MenuItems.POS);
			if (this.SelectedMenu != null)
				this.SelectedMenu(myEvent);
		}

		private void pbxCRM_Click(object sender, System.EventArgs e)
		{
			this.FindForm().Hide();
			SelectMenuBarItemArgs myEvent = new SelectMenuBarItemArgs(this.menuId, MenuItems.CRM);
			if (this.SelectedMenu != null)
				this.SelectedMenu(myEvent);
		}

		private void pbxItem_Click(object sender, System.EventArgs e)
		{
			this.FindForm().Hide();
			SelectMenuBarItemArgs myEvent = new SelectMenuBarItemArgs(this.menuId, MenuItems.ITEM);
			if (this.SelectedMenu != null)
				this.SelectedMenu(myEvent);
		}

		private void pbxSPM_Click(object sender, System.EventArgs e)
		{
			this.FindForm().Hide();
			SelectMenuBarItemArgs myEvent = new SelectMenuBarItemArgs(this.menuId, MenuItems.SPM);
			if (this.SelectedMenu != null)
				this.SelectedMenu(myEvent);
		}

		private void pbxIM_Click(object sender, System.EventArgs e)
		{
			this.FindForm().Hide();
			SelectMenuBarItemArgs myEvent = new SelectMenuBarItemArgs(this.menuId, MenuItems.IM);
			if (this.SelectedMenu != null)
				this.SelectedMenu(myEvent);
		}

		private void pbxReport_Click(object sender, System.EventArgs e)
		{
			this.FindForm().Hide();
			SelectMenuBarItemArgs myEvent = new SelectMenuBarItemArgs(this.menuId, MenuItems.REPORT);
			if (this.SelectedMenu != null)
				this.SelectedMenu(myEvent);
		}

		private void pbxConfig_Click(object sender, System.EventArgs e)
		{
			this.FindForm().Hide();
			SelectMenuBarItemArgs myEvent = new SelectMenuBarItemArgs(this.menuId, MenuItems.CONFIG);
			if (this.SelectedMenu != null)
				this.SelectedMenu(myEvent);
		}

		private void pbxBackup_Click(object sender, System.EventArgs e)
		{
			this.FindForm().Hide();
			SelectMenuBarItemArgs myEvent = new SelectMenuBarItemArgs(this.menuId, MenuItems.DATA_MANAGER);
			if (this.SelectedMenu != null)
				this.SelectedMenu(myEvent);
		}

		private void pbxHelp_Click(object sender, System.EventArgs e)
		{
			this.FindForm().Hide();
			SelectMenuBarItemArgs myEvent = new SelectMenuBarItemArgs(this.menuId, MenuItems.HELP);
			if (this.SelectedMenu != null)
				this.SelectedMenu(myEvent);
		}

		private void pbxExit_Click(object sender, System.EventArgs e)
		{
			// Exit does not hide the form; it only reports the current menu to ApplicationClose
			// subscribers.
			ApplicationCloseArgs myEvent = new ApplicationCloseArgs(this.menuId);
			if (this.ApplicationClose != null)
				this.ApplicationClose(myEvent);
		}

		/// <summary>
		/// Opens a page-authorization connection and gives each of the nine module buttons one of
		/// three states. Example with menuId = CRM: pbxCRM gets the "_dn" image and Enabled =
		/// false. If IsMenuAuthorized(POS) is false, pbxPOS gets "_x" and is disabled; if
		/// IsMenuAuthorized(ITEM) is true, pbxItem gets its plain image and is enabled. Tooltips
		/// are then loaded through a second connection.
		/// </summary>
		public void RenderMenuBar()
		{
			DTO_Sys_PageAuth pagauth = new DTO_Sys_PageAuth();
			pagauth.Connection = NewDbConnection();
			pagauth.dbOpen();
			//display exit 
			this.pbxExit.Image = BradeLix.Properties.Resources.menubar_exit;

			//display point of sale
			if( menuId == MenuItems.POS )
			{
				// The current menu is not checked for authorization. Disabling it stops its button
				// from raising click or mouse events, so it cannot reopen its own screen and its
				// pressed image is not replaced on leave.
				this.pbxPOS.Image = render_button_mouse_down(MenuItems.POS);
				this.pbxPOS.Enabled = false;
			}
			else
			{
				if( pagauth.IsMenuAuthorized(MenuItems.POS) == true )
				{
					// menu differs from menuId in this branch, so render_button_mouse_leave
					// returns the plain image here.
					this.pbxPOS.Image = render_button_mouse_leave(MenuItems.POS);
					this.pbxPOS.Enabled = true;
				}
				else 
				{
					// A disabled control stops receiving mouse events, so the greyed image stays
					// in place until the next render.
					this.pbxPOS.Image = render_button_disable(MenuItems.POS);
					this.pbxPOS.Enabled = false;
				}
			}

			//display customer relationship manage
			if( menuId == MenuItems.CRM )
			{
				this.pbxCRM.Image = render_button_mouse_down(MenuItems.CRM);
				this.pbxCRM.Enabled = false;
			}
			else
			{
				if( pagauth.IsMenuAuthorized(MenuItems.CRM) == true ) 
				{
					this.pbxCRM.Image = render_button_mouse_leave(MenuItems.CRM);
					this.pbxCRM.Enabled = true;
				}
				else 
				{
					this.pbxCRM.Image = render_button_disable(MenuItems.CRM);
					this.pbxCRM.Enabled = false;
				}
			}

			//display item
			if( menuId == MenuItems.ITEM )
			{
				this.pbxItem.Image = render_button_mouse_down(MenuItems.ITEM);
				this.pbxItem.Enabled = false;
			}
			else
			{
				if( pagauth.IsMenuAuthorized(MenuItems.ITEM) == true ) 
				{
					this.pbxItem.Image = render_button_mouse_leave(MenuItems.ITEM);
					this.pbxItem.Enabled = true;
				}
				else 
				{
					this.pbxItem.Image = render_button_disable(MenuItems.ITEM);
					this.pbxItem.Enabled = false;
				}
			}

			//display stock and purchase manage
			if( menuId == MenuItems.SPM )
			{
				this.pbxSPM.Image = render_button_mouse_down(MenuItems.SPM);
				this.pbxSPM.Enabled = false;
			}
			else
			{
				if( pagauth.IsMenuAuthorized(MenuItems.SPM) == true ) 
				{
					this.pbxSPM.Image = render_button_mouse_leave(MenuItems.SPM);
					this.pbxSPM.Enabled = true;
				}
				else 
				{
					this.pbxSPM.Image = render_button_disable(MenuItems.SPM);
					this.pbxSPM.Enabled = false;
				}
			}

			//display inventory manage
			if( menuId == MenuItems.IM )
			{
				this.pbxIM.Image = render_button_mouse_down(MenuItems.IM);
				this.pbxIM.Enabled = false;
			}
			else
			{
				if( pagauth.IsMenuAuthorized(MenuItems.IM) == true ) 
				{
					this.pbxIM.Image = render_button_mouse_leave(MenuItems.IM);
					this.pbxIM.Enabled = true;
				}
				else 
				{
					this.pbxIM.Image = render_button_disable(MenuItems.IM);
					this.pbxIM.Enabled = false;
				}
			}

			//display report
			if( menuId == MenuItems.REPORT )
			{
				this.pbxReport.Image = render_button_mouse_down(MenuItems.REPORT);
				this.pbxReport.Enabled = false;
			}
			else
			{
				if( pagauth.IsMenuAuthorized(MenuItems.REPORT) == true ) 
				{
					this.pbxReport.Image = render_button_mouse_leave(MenuItems.REPORT);
					this.pbxReport.Enabled = true;
				}
				else 
				{
					this.pbxReport.Image = render_button_disable(MenuItems.REPORT);
					this.pbxReport.Enabled = false;
				}
			}
			
			//display configuration
			if( menuId == MenuItems.CONFIG )
			{
				this.pbxConfig.Image = render_button_mouse_down(MenuItems.CONFIG);
				this.pbxConfig.Enabled = false;
			}
			else
			{
				if( pagauth.IsMenuAuthorized(MenuItems.CONFIG) == true ) 
				{
					this.pbxConfig.Image = render_button_mouse_leave(MenuItems.CONFIG);
					this.pbxConfig.Enabled = true;
				}
				else 
				{
					this.pbxConfig.Image = render_button_disable(MenuItems.CONFIG);
					this.pbxConfig.Enabled = false;
				}
			}

			//display backup
			if( menuId == MenuItems.DATA_MANAGER )
			{
				this.pbxBackup.Image = render_button_mouse_down(MenuItems.DATA_MANAGER);
				this.pbxBackup.Enabled = false;
			}
			else
			{
				if( pagauth.IsMenuAuthorized(MenuItems.DATA_MANAGER) == true ) 
				{
					this.pbxBackup.Image = render_button_mouse_leave(MenuItems.DATA_MANAGER);
					this.pbxBackup.Enabled = true;
				}
				else 
				{
					this.pbxBackup.Image = render_button_disable(MenuItems.DATA_MANAGER);
					this.pbxBackup.Enabled = false;
				}
			}

			//display help
			if( menuId == MenuItems.HELP )
			{
				this.pbxHelp.Image = render_button_mouse_down(MenuItems.HELP);
				this.pbxHelp.Enabled = false;
			}
			else
			{
				if( pagauth.IsMenuAuthorized(MenuItems.HELP) == true ) 
				{
					this.pbxHelp.Image = render_button_mouse_leave(MenuItems.HELP);
					this.pbxHelp.Enabled = true;
				}
				else 
				{
					this.pbxHelp.Image = render_button_disable(MenuItems.HELP);
					this.pbxHelp.Enabled = false;
				}
			}
			// The authorization connection is closed before set_tooltip_text opens its own
			// connection.
			pagauth.dbClose();

			// Tooltips are re-read from the database on every render, not cached.
			set_tooltip_text();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true; a finalizer call skips
			// them and goes straight to the base class.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Designer layout for the bar. The module buttons are 60 by 48 pixels, spaced 60 pixels
		/// apart from POS at x = 422 to Help at x = 902, and exit sits at x = 962. Module and exit
		/// buttons get no image here; their images come from RenderMenuBar. Return, log-out and the
		/// arrow images are set here directly.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MenuBar));
            this.pbxExit = new System.Windows.Forms.PictureBox();
            this.pbxHelp = new System.Windows.Forms.PictureBox();
            this.pbxBackup = new System.Windows.Forms.PictureBox();
            this.pbxConfig = new System.Windows.Forms.PictureBox();
            this.pbxReport = new System.Windows.Forms.PictureBox();
            this.pbxIM = new System.Windows.Forms.PictureBox();
            this.pbxSPM = new System.Windows.Forms.PictureBox();
            this.pbxItem = new System.Windows.Forms.PictureBox();
            this.pbxPOS = new System.Windows.Forms.PictureBox();
            this.picMenuReturn = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pbxCRM = new System.Windows.Forms.PictureBox();
            this.pbxLogOut = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbxExit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBackup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSPM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPOS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMenuReturn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCRM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // pbxExit
            // 
            this.pbxExit.BackColor = System.Drawing.Color.Transparent;
            this.pbxExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxExit.Location = new System.Drawing.Point(962, 3);
            this.pbxExit.Name = "pbxExit";
            this.pbxExit.Size = new System.Drawing.Size(46, 44);
            this.pbxExit.TabIndex = 0;
            this.pbxExit.TabStop = false;
            this.pbxExit.Click += new System.EventHandler(this.pbxExit_Click);
            this.pbxExit.MouseLeave += new System.EventHandler(this.pbxExit_MouseLeave);
            this.pbxExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxExit_MouseDown);
            this.pbxExit.MouseHover += new System.EventHandler(this.pbxExit_MouseHover);
            // 
            // pbxHelp
            // 
            this.pbxHelp.BackColor = System.Drawing.Color.Transparent;
            this.pbxHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxHelp.Location = new System.Drawing.Point(902, 0);
            this.pbxHelp.Name = "pbxHelp";
            this.pbxHelp.Size = new System.Drawing.Size(60, 48);
            this.pbxHelp.TabIndex = 1;
            this.pbxHelp.TabStop = false;
            this.pbxHelp.Click += new System.EventHandler(this.pbxHelp_Click);
            this.pbxHelp.MouseLeave += new System.EventHandler(this.pbxHelp_MouseLeave);
            this.pbxHelp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxHelp_MouseDown);
            this.pbxHelp.MouseHover += new System.EventHandler(this.pbxHelp_MouseHover);
            // 
            // pbxBackup
            // 
            this.pbxBackup.BackColor = System.Drawing.Color.Transparent;
            this.pbxBackup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxBackup.Location = new System.Drawing.Point(842, 0);
            this.pbxBackup.Name = "pbxBackup";
            this.pbxBackup.Size = new System.Drawing.Size(60, 48);
            this.pbxBackup.TabIndex = 2;
            this.pbxBackup.TabStop = false;
            this.pbxBackup.Click += new System.EventHandler(this.pbxBackup_Click);
            this.pbxBackup.MouseLeave += new System.EventHandler(this.pbxBackup_MouseLeave);
            this.pbxBackup.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxBackup_MouseDown);
            this.pbxBackup.MouseHover += new System.EventHandler(this.pbxBackup_MouseHover);
            // 
            // pbxConfig
            // 
            this.pbxConfig.BackColor = System.Drawing.Color.Transparent;
            this.pbxConfig.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxConfig.Location = new System.Drawing.Point(782, 0);
            this.pbxConfig.Name = "pbxConfig";
            this.pbxConfig.Size = new System.Drawing.Size(60, 48);
            this.pbxConfig.TabIndex = 3;
            this.pbxConfig.TabStop = false;
            this.pbxConfig.Click += new System.EventHandler(this.pbxConfig_Click);
            this.pbxConfig.MouseLeave += new System.EventHandler(this.pbxConfig_MouseLeave);
            this.pbxConfig.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxConfig_MouseDown);
            this.pbxConfig.MouseHover += new System.EventHandler(this.pbxConfig_MouseHover);
            // 
            // pbxReport
            // 
            this.pbxReport.BackColor = System.Drawing.Color.Transparent;
            this.pbxReport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxReport.Location = new System.Drawing.Point(722, 0);
            this.pbxReport.Name = "pbxReport";
            this.pbxReport.Size = new System.Drawing.Size(60, 48);
            this.pbxReport.TabIndex = 4;
            this.pbxReport.TabStop = false;
            this.pbxReport.Click += new System.EventHandler(this.pbxReport_Click);
            this.pbxReport.MouseLeave += new System.EventHandler(this.pbxReport_MouseLeave);
            this.pbxReport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxReport_MouseDown);
            this.pbxReport.MouseHover += new System.EventHandler(this.pbxReport_MouseHover);
            // 
            // pbxIM
            // 
            this.pbxIM.BackColor = System.Drawing.Color.Transparent;
            this.pbxIM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxIM.Location = new System.Drawing.Point(662, 0);
            this.pbxIM.Name = "pbxIM";
            this.pbxIM.Size = new System.Drawing.Size(60, 48);
            this.pbxIM.TabIndex = 5;
            this.pbxIM.TabStop = false;
            this.pbxIM.Click += new System.EventHandler(this.pbxIM_Click);
            this.pbxIM.MouseLeave += new System.EventHandler(this.pbxIM_MouseLeave);
            this.pbxIM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxIM_MouseDown);
            this.pbxIM.MouseHover += new System.EventHandler(this.pbxIM_MouseHover);
            // 
            // pbxSPM
            // 
            this.pbxSPM.BackColor = System.Drawing.Color.Transparent;
            this.pbxSPM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxSPM.Location = new System.Drawing.Point(602, 0);
            this.pbxSPM.Name = "pbxSPM";
            this.pbxSPM.Size = new System.Drawing.Size(60, 48);
            this.pbxSPM.TabIndex = 6;
            this.pbxSPM.TabStop = false;
            this.pbxSPM.Click += new System.EventHandler(this.pbxSPM_Click);
            this.pbxSPM.MouseLeave += new System.EventHandler(this.pbxSPM_MouseLeave);
            this.pbxSPM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxSPM_MouseDown);
            this.pbxSPM.MouseHover += new System.EventHandler(this.pbxSPM_MouseHover);
            // 
            // pbxItem
            // 
            this.pbxItem.BackColor = System.Drawing.Color.Transparent;
            this.pbxItem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxItem.Location = new System.Drawing.Point(542, 0);
            this.pbxItem.Name = "pbxItem";
            this.pbxItem.Size = new System.Drawing.Size(60, 48);
            this.pbxItem.TabIndex = 7;
            this.pbxItem.TabStop = false;
            this.pbxItem.Click += new System.EventHandler(this.pbxItem_Click);
            this.pbxItem.MouseLeave += new System.EventHandler(this.pbxItem_MouseLeave);
            this.pbxItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxItem_MouseDown);
            this.pbxItem.MouseHover += new System.EventHandler(this.pbxItem_MouseHover);
            // 
            // pbxPOS
            // 
            this.pbxPOS.BackColor = System.Drawing.Color.Transparent;
            this.pbxPOS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxPOS.Location = new System.Drawing.Point(422, 0);
            this.pbxPOS.Name = "pbxPOS";
            this.pbxPOS.Size = new System.Drawing.Size(60, 48);
            this.pbxPOS.TabIndex = 8;
            this.pbxPOS.TabStop = false;
            this.pbxPOS.Click += new System.EventHandler(this.pbxPOS_Click);
            this.pbxPOS.MouseLeave += new System.EventHandler(this.pbxPOS_MouseLeave);
            this.pbxPOS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxPOS_MouseDown);
            this.pbxPOS.MouseHover += new System.EventHandler(this.pbxPOS_MouseHover);
            // 
            // picMenuReturn
            // 
            this.picMenuReturn.BackColor = System.Drawing.Color.Transparent;
            this.picMenuReturn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picMenuReturn.Image = ((System.Drawing.Image)(resources.GetObject("picMenuReturn.Image")));
            this.picMenuReturn.Location = new System.Drawing.Point(136, 0);
            this.picMenuReturn.Name = "picMenuReturn";
            this.picMenuReturn.Size = new System.Drawing.Size(127, 48);
            this.picMenuReturn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picMenuReturn.TabIndex = 9;
            this.picMenuReturn.TabStop = false;
            this.picMenuReturn.Click += new System.EventHandler(this.picMenuReturn_Click);
            this.picMenuReturn.MouseLeave += new System.EventHandler(this.picMenuReturn_MouseLeave);
            this.picMenuReturn.MouseHover += new System.EventHandler(this.picMenuReturn_MouseHover);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            // 
            // pbxCRM
            // 
            this.pbxCRM.BackColor = System.Drawing.Color.Transparent;
            this.pbxCRM.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxCRM.Location = new System.Drawing.Point(482, 0);
            this.pbxCRM.Name = "pbxCRM";
            this.pbxCRM.Size = new System.Drawing.Size(60, 48);
            this.pbxCRM.TabIndex = 10;
            this.pbxCRM.TabStop = false;
            this.pbxCRM.Click += new System.EventHandler(this.pbxCRM_Click);
            this.pbxCRM.MouseLeave += new System.EventHandler(this.pbxCRM_MouseLeave);
            this.pbxCRM.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbxCRM_MouseDown);
            this.pbxCRM.MouseHover += new System.EventHandler(this.pbxCRM_MouseHover);
            // 
            // pbxLogOut
            // 
            this.pbxLogOut.BackColor = System.Drawing.Color.Transparent;
            this.pbxLogOut.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbxLogOut.Image = global::BradeLix.Properties.Resources.menubar_logout;
            this.pbxLogOut.Location = new System.Drawing.Point(5, 2);
            this.pbxLogOut.Name = "pbxLogOut";
            this.pbxLogOut.Size = new System.Drawing.Size(91, 45);
            this.pbxLogOut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxLogOut.TabIndex = 11;
            this.pbxLogOut.TabStop = false;
            this.pbxLogOut.Click += new System.EventHandler(this.pbxLogOut_Click);
            this.pbxLogOut.MouseLeave += new System.EventHandler(this.pbxLogOut_MouseLeave);
            this.pbxLogOut.MouseHover += new System.EventHandler(this.pbxLogOut_MouseHover);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox2.Image = global::BradeLix.Properties.Resources.arrow07_left;
            this.pictureBox2.Location = new System.Drawing.Point(100, 10);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(22, 29);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 12;
            this.pictureBox2.TabStop = false;
            // 
            // MenuBar
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pbxLogOut);
            this.Controls.Add(this.pbxCRM);
            this.Controls.Add(this.picMenuReturn);
            this.Controls.Add(this.pbxPOS);
            this.Controls.Add(this.pbxItem);
            this.Controls.Add(this.pbxSPM);
            this.Controls.Add(this.pbxIM);
            this.Controls.Add(this.pbxReport);
            this.Controls.Add(this.pbxConfig);
            this.Controls.Add(this.pbxBackup);
            this.Controls.Add(this.pbxHelp);
            this.Controls.Add(this.pbxExit);
            this.Name = "MenuBar";
            this.Size = new System.Drawing.Size(1012, 51);
            ((System.ComponentModel.ISupportInitialize)(this.pbxExit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxBackup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxSPM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxPOS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMenuReturn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxCRM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxLogOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
