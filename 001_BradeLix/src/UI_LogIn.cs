/*
 * Shows a login screen that lists local user accounts, each with a photo and a hidden password
 * box, and checks the typed password against the user table. When the iService registry flags
 * allow it and the license checks pass, it also lists iLink branches in a second panel. Choosing a
 * branch changes the shared APP_Config database target and rebuilds the user list. The Shown event
 * drives the data flow: the shop logo, then users, then branches. Row and branch indexes are
 * stored in control Tags and in control names so that handlers can find the matching controls and
 * array entries again. Results go out through the LoginValid, LoginInvalid and ApplicationClose
 * events.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using System.IO;

namespace BradeLix
{
  /// <summary>
  /// A fixed-size background form with no control box. Its user and branch rows are built at run
  /// time inside panelAccount and panelILink.
  /// </summary>
  public class UI_LogIn : UI_FORM_BASE_DB
  {
    private System.Windows.Forms.Button btExit;
    private System.Windows.Forms.Panel panelAccount;
    private System.Windows.Forms.LinkLabel linkWeb;
    private System.Windows.Forms.PictureBox pbxLogoPharmasys;
    private System.Windows.Forms.PictureBox pbxCompanyLogo;
    private System.Windows.Forms.ToolTip toolTip1;
    private System.Windows.Forms.Button btTestForm;
    private System.Windows.Forms.Button btSimPOS;
    private System.Windows.Forms.Panel panelILink;
    private System.Windows.Forms.LinkLabel linkILinkLogin;
    private System.Windows.Forms.PictureBox pbxLabelLogin;
    private System.Windows.Forms.PictureBox pbxLabelBranchList;
    private System.Windows.Forms.Label lbBranchName;
    private CTL_ImageButton imbILinkReload;
    private System.Windows.Forms.PictureBox pbxBranchSelected;
    private System.Windows.Forms.Label lbILinkUserId;
    private System.Windows.Forms.PictureBox pbxLogo84Project;
    private System.Windows.Forms.PictureBox pbxLogoSipa;
    private System.Windows.Forms.PictureBox pbxShopLogo;

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Window message and hit-test codes sent in UI_SignIn_MouseDown. They make a click on the form
    /// body act as a click on the caption, so the form can be dragged.
    /// </summary>
    private const int WM_NCLBUTTONDOWN = 0xA1;
    private const int HT_CAPTION = 0x2;

    /// <summary>
    /// Disposes the designer container, and with it toolTip1, before the base class releases its
    /// own resources.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if( components != null )
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    /// <summary>
    /// Designer layout. panelILink, the branch label, the reload button and the iLink links start
    /// hidden; ReBuildILinkLicenseList shows them only when branches load.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UI_LogIn));
        this.btExit = new System.Windows.Forms.Button();
        this.panelAccount = new System.Windows.Forms.Panel();
        this.linkWeb = new System.Windows.Forms.LinkLabel();
        this.pbxLogoPharmasys = new System.Windows.Forms.PictureBox();
        this.pbxCompanyLogo = new System.Windows.Forms.PictureBox();
        this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
        this.imbILinkReload = new BradeLix.CTL_ImageButton();
        this.btTestForm = new System.Windows.Forms.Button();
        this.btSimPOS = new System.Windows.Forms.Button();
        this.panelILink = new System.Windows.Forms.Panel();
        this.pbxBranchSelected = new System.Windows.Forms.PictureBox();
        this.linkILinkLogin = new System.Windows.Forms.LinkLabel();
        this.pbxLabelLogin = new System.Windows.Forms.PictureBox();
        this.pbxLabelBranchList = new System.Windows.Forms.PictureBox();
        this.lbBranchName = new System.Windows.Forms.Label();
        this.lbILinkUserId = new System.Windows.Forms.Label();
        this.pbxLogo84Project = new System.Windows.Forms.PictureBox();
        this.pbxLogoSipa = new System.Windows.Forms.PictureBox();
        this.pbxShopLogo = new System.Windows.Forms.PictureBox();
        ((System.ComponentModel.ISupportInitialize)(this.pbxLogoPharmasys)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbxCompanyLogo)).BeginInit();
        this.panelILink.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbxBranchSelected)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbxLabelLogin)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbxLabelBranchList)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbxLogo84Project)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbxLogoSipa)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbxShopLogo)).BeginInit();
        this.SuspendLayout();
        // 
        // btExit
        // 
        this.btExit.AutoSize = true;
        this.btExit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.btExit.Cursor = System.Windows.Forms.Cursors.Hand;
        this.btExit.Image = global::BradeLix.Properties.Resources.logon_bt_exit;
        this.btExit.Location = new System.Drawing.Point(917, 632);
        this.btExit.Name = "btExit";
        this.btExit.Size = new System.Drawing.Size(66, 51);
        this.btExit.TabIndex = 5;
        this.btExit.UseVisualStyleBackColor = true;
        this.btExit.Click += new System.EventHandler(this.btExit_Click);
        // 
        // panelAccount
        // 
        this.panelAccount.AutoScroll = true;
        this.panelAccount.BackColor = System.Drawing.Color.Transparent;
        this.panelAccount.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.panelAccount.Location = new System.Drawing.Point(44, 60);
        this.panelAccount.Name = "panelAccount";
        this.panelAccount.Size = new System.Drawing.Size(287, 601);
        this.panelAccount.TabIndex = 7;
        this.panelAccount.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panelAccount_Scroll);
        // 
        // linkWeb
        // 
        this.linkWeb.BackColor = System.Drawing.Color.Transparent;
        this.linkWeb.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.linkWeb.ForeColor = System.Drawing.Color.SandyBrown;
        this.linkWeb.LinkColor = System.Drawing.Color.SandyBrown;
        this.linkWeb.Location = new System.Drawing.Point(666, 691);
        this.linkWeb.Name = "linkWeb";
        this.linkWeb.Size = new System.Drawing.Size(317, 17);
        this.linkWeb.TabIndex = 9;
        this.linkWeb.TabStop = true;
        this.linkWeb.Text = "linkLabel1";
        this.linkWeb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.linkWeb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkWeb_LinkClicked);
        // 
        // pbxLogoPharmasys
        // 
        this.pbxLogoPharmasys.BackColor = System.Drawing.Color.Transparent;
        this.pbxLogoPharmasys.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbxLogoPharmasys.Location = new System.Drawing.Point(723, 542);
        this.pbxLogoPharmasys.Name = "pbxLogoPharmasys";
        this.pbxLogoPharmasys.Size = new System.Drawing.Size(260, 76);
        this.pbxLogoPharmasys.TabIndex = 10;
        this.pbxLogoPharmasys.TabStop = false;
        this.toolTip1.SetToolTip(this.pbxLogoPharmasys, "เกี่ยวกับโปรแกรม");
        this.pbxLogoPharmasys.Click += new System.EventHandler(this.pbxLogoPharmasys_Click);
        // 
        // pbxCompanyLogo
        // 
        this.pbxCompanyLogo.BackColor = System.Drawing.Color.Transparent;
        this.pbxCompanyLogo.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbxCompanyLogo.Image = global::BradeLix.Properties.Resources.logo___platonic_software;
        this.pbxCompanyLogo.Location = new System.Drawing.Point(782, 456);
        this.pbxCompanyLogo.Name = "pbxCompanyLogo";
        this.pbxCompanyLogo.Size = new System.Drawing.Size(201, 80);
        this.pbxCompanyLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.pbxCompanyLogo.TabIndex = 11;
        this.pbxCompanyLogo.TabStop = false;
        this.pbxCompanyLogo.Click += new System.EventHandler(this.pbxCompanyLogo_Click);
        // 
        // imbILinkReload
        // 
        this.imbILinkReload.AutoSize = true;
        this.imbILinkReload.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.imbILinkReload.BackColor = System.Drawing.Color.Transparent;
        this.imbILinkReload.Cursor = System.Windows.Forms.Cursors.Hand;
        this.imbILinkReload.ImageButtonNormal = global::BradeLix.Properties.Resources.icon_reload01;
        this.imbILinkReload.ImageButtonPressed = global::BradeLix.Properties.Resources.icon_reload01_dn;
        this.imbILinkReload.ImageButtonSelected = global::BradeLix.Properties.Resources.icon_reload01_up;
        this.imbILinkReload.Location = new System.Drawing.Point(642, 13);
        this.imbILinkReload.Margin = new System.Windows.Forms.Padding(0);
        this.imbILinkReload.Name = "imbILinkReload";
        this.imbILinkReload.Size = new System.Drawing.Size(25, 25);
        this.imbILinkReload.TabIndex = 120;
        this.imbILinkReload.Visible = false;
        this.imbILinkReload.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.imbILinkReload_ImageButtonMouseClick);
        // 
        // btTestForm
        // 
        this.btTestForm.Location = new System.Drawing.Point(836, 632);
        this.btTestForm.Name = "btTestForm";
        this.btTestForm.Size = new System.Drawing.Size(75, 23);
        this.btTestForm.TabIndex = 12;
        this.btTestForm.Text = "Test Form";
        this.btTestForm.UseVisualStyleBackColor = true;
        this.btTestForm.Visible = false;
        this.btTestForm.Click += new System.EventHandler(this.btTestForm_Click);
        // 
        // btSimPOS
        // 
        this.btSimPOS.Location = new System.Drawing.Point(836, 660);
        this.btSimPOS.Name = "btSimPOS";
        this.btSimPOS.Size = new System.Drawing.Size(75, 23);
        this.btSimPOS.TabIndex = 13;
        this.btSimPOS.Text = "Sim POS";
        this.btSimPOS.UseVisualStyleBackColor = true;
        this.btSimPOS.Visible = false;
        this.btSimPOS.Click += new System.EventHandler(this.btSimPOS_Click);
        // 
        // panelILink
        // 
        this.panelILink.AutoScroll = true;
        this.panelILink.BackColor = System.Drawing.Color.Transparent;
        this.panelILink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
        this.panelILink.Controls.Add(this.pbxBranchSelected);
        this.panelILink.Location = new System.Drawing.Point(376, 60);
        this.panelILink.Name = "panelILink";
        this.panelILink.Size = new System.Drawing.Size(347, 601);
        this.panelILink.TabIndex = 8;
        this.panelILink.Visible = false;
        // 
        // pbxBranchSelected
        // 
        this.pbxBranchSelected.Image = global::BradeLix.Properties.Resources.sign_right01;
        this.pbxBranchSelected.Location = new System.Drawing.Point(0, 0);
        this.pbxBranchSelected.Name = "pbxBranchSelected";
        this.pbxBranchSelected.Size = new System.Drawing.Size(32, 24);
        this.pbxBranchSelected.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pbxBranchSelected.TabIndex = 0;
        this.pbxBranchSelected.TabStop = false;
        // 
        // linkILinkLogin
        // 
        this.linkILinkLogin.AutoSize = true;
        this.linkILinkLogin.BackColor = System.Drawing.Color.Transparent;
        this.linkILinkLogin.Cursor = System.Windows.Forms.Cursors.Hand;
        this.linkILinkLogin.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.linkILinkLogin.ForeColor = System.Drawing.Color.Yellow;
        this.linkILinkLogin.LinkColor = System.Drawing.Color.Yellow;
        this.linkILinkLogin.Location = new System.Drawing.Point(373, 690);
        this.linkILinkLogin.Name = "linkILinkLogin";
        this.linkILinkLogin.Size = new System.Drawing.Size(285, 18);
        this.linkILinkLogin.TabIndex = 0;
        this.linkILinkLogin.TabStop = true;
        this.linkILinkLogin.Text = "เปลี่ยนชื่อผู้เข้าใช้บริการ Northwind iLink Service";
        this.linkILinkLogin.Visible = false;
        this.linkILinkLogin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkILinkLogin_LinkClicked);
        // 
        // pbxLabelLogin
        // 
        this.pbxLabelLogin.BackColor = System.Drawing.Color.Transparent;
        this.pbxLabelLogin.Image = global::BradeLix.Properties.Resources.graphic_lb_login;
        this.pbxLabelLogin.Location = new System.Drawing.Point(40, 18);
        this.pbxLabelLogin.Name = "pbxLabelLogin";
        this.pbxLabelLogin.Size = new System.Drawing.Size(292, 24);
        this.pbxLabelLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pbxLabelLogin.TabIndex = 16;
        this.pbxLabelLogin.TabStop = false;
        // 
        // pbxLabelBranchList
        // 
        this.pbxLabelBranchList.BackColor = System.Drawing.Color.Transparent;
        this.pbxLabelBranchList.Image = global::BradeLix.Properties.Resources.graphic_lb_show_branchs;
        this.pbxLabelBranchList.Location = new System.Drawing.Point(376, 12);
        this.pbxLabelBranchList.Name = "pbxLabelBranchList";
        this.pbxLabelBranchList.Size = new System.Drawing.Size(291, 29);
        this.pbxLabelBranchList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
        this.pbxLabelBranchList.TabIndex = 17;
        this.pbxLabelBranchList.TabStop = false;
        this.pbxLabelBranchList.Visible = false;
        // 
        // lbBranchName
        // 
        this.lbBranchName.AutoSize = true;
        this.lbBranchName.BackColor = System.Drawing.Color.Transparent;
        this.lbBranchName.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
        this.lbBranchName.ForeColor = System.Drawing.Color.Cyan;
        this.lbBranchName.Location = new System.Drawing.Point(127, 18);
        this.lbBranchName.Name = "lbBranchName";
        this.lbBranchName.Size = new System.Drawing.Size(0, 18);
        this.lbBranchName.TabIndex = 18;
        // 
        // lbILinkUserId
        // 
        this.lbILinkUserId.AutoSize = true;
        this.lbILinkUserId.BackColor = System.Drawing.Color.Transparent;
        this.lbILinkUserId.ForeColor = System.Drawing.Color.Cyan;
        this.lbILinkUserId.Location = new System.Drawing.Point(373, 671);
        this.lbILinkUserId.Name = "lbILinkUserId";
        this.lbILinkUserId.Size = new System.Drawing.Size(81, 16);
        this.lbILinkUserId.TabIndex = 121;
        this.lbILinkUserId.Text = "lbILinkUserId";
        this.lbILinkUserId.Visible = false;
        // 
        // pbxLogo84Project
        // 
        this.pbxLogo84Project.BackColor = System.Drawing.Color.Transparent;
        this.pbxLogo84Project.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbxLogo84Project.Image = global::BradeLix.Properties.Resources.logo84_new_small;
        this.pbxLogo84Project.Location = new System.Drawing.Point(795, 18);
        this.pbxLogo84Project.Name = "pbxLogo84Project";
        this.pbxLogo84Project.Size = new System.Drawing.Size(188, 92);
        this.pbxLogo84Project.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.pbxLogo84Project.TabIndex = 122;
        this.pbxLogo84Project.TabStop = false;
        this.pbxLogo84Project.Click += new System.EventHandler(this.pbxLogo84Project_Click);
        // 
        // pbxLogoSipa
        // 
        this.pbxLogoSipa.BackColor = System.Drawing.Color.Transparent;
        this.pbxLogoSipa.Cursor = System.Windows.Forms.Cursors.Hand;
        this.pbxLogoSipa.Image = global::BradeLix.Properties.Resources.logosipa_logo_only_small;
        this.pbxLogoSipa.Location = new System.Drawing.Point(836, 116);
        this.pbxLogoSipa.Name = "pbxLogoSipa";
        this.pbxLogoSipa.Size = new System.Drawing.Size(147, 49);
        this.pbxLogoSipa.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.pbxLogoSipa.TabIndex = 123;
        this.pbxLogoSipa.TabStop = false;
        this.pbxLogoSipa.Click += new System.EventHandler(this.pbxLogoSipa_Click);
        // 
        // pbxShopLogo
        // 
        this.pbxShopLogo.BackColor = System.Drawing.Color.Transparent;
        this.pbxShopLogo.Cursor = System.Windows.Forms.Cursors.Default;
        this.pbxShopLogo.Location = new System.Drawing.Point(782, 317);
        this.pbxShopLogo.Name = "pbxShopLogo";
        this.pbxShopLogo.Size = new System.Drawing.Size(201, 132);
        this.pbxShopLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
        this.pbxShopLogo.TabIndex = 124;
        this.pbxShopLogo.TabStop = false;
        // 
        // UI_LogIn
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.BackgroundImage = global::BradeLix.Properties.Resources.BG_LogIn_PharmaSys_4;
        this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
        this.ClientSize = new System.Drawing.Size(1008, 730);
        this.ControlBox = false;
        this.Controls.Add(this.pbxShopLogo);
        this.Controls.Add(this.pbxLogoSipa);
        this.Controls.Add(this.pbxLogo84Project);
        this.Controls.Add(this.lbILinkUserId);
        this.Controls.Add(this.imbILinkReload);
        this.Controls.Add(this.pbxLogoPharmasys);
        this.Controls.Add(this.lbBranchName);
        this.Controls.Add(this.pbxLabelBranchList);
        this.Controls.Add(this.pbxLabelLogin);
        this.Controls.Add(this.linkILinkLogin);
        this.Controls.Add(this.panelILink);
        this.Controls.Add(this.btSimPOS);
        this.Controls.Add(this.btTestForm);
        this.Controls.Add(this.pbxCompanyLogo);
        this.Controls.Add(this.linkWeb);
        this.Controls.Add(this.panelAccount);
        this.Controls.Add(this.btExit);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "UI_LogIn";
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.Text = "PharmaSys";
        this.Load += new System.EventHandler(this.UI_SignIn_Load);
        this.Shown += new System.EventHandler(this.logon_Shown);
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UI_SignIn_MouseDown);
        ((System.ComponentModel.ISupportInitialize)(this.pbxLogoPharmasys)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbxCompanyLogo)).EndInit();
        this.panelILink.ResumeLayout(false);
        this.panelILink.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.pbxBranchSelected)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbxLabelLogin)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbxLabelBranchList)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbxLogo84Project)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbxLogoSipa)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pbxShopLogo)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    /// <summary>
    /// Reads and writes the window caption directly through Text.
    /// </summary>
    public string TitleBarText
    {
      get
      {
        return this.Text;
      }
      set
      {
        this.Text = value;
      }
    }

    /// <summary>
    /// Number of user rows rendered since the last ReBuildUserAccountList. It bounds the loops in
    /// select_user and the arrow-key moves.
    /// </summary>
    private int userRowsCount = 0;
    /// <summary>
    /// user_id values in row order. Entry i matches the controls whose names end in i and whose Tag
    /// is i; Verify reads it to build its query.
    /// </summary>
    private string[] userIds = new string[0];
    /// <summary>
    /// Next layout position for each part of a user row. ReBuildUserAccountList resets these and
    /// RenderUserAccount moves them down one row after each user.
    /// </summary>
    private int locPhotoX = 0;
    private int locPhotoY = 0;
    private int locUserIdX = 0;
    private int locUserIdY = 0;
    private int locUserNameX = 0;
    private int locUserNameY = 0;
    private int locUserTitleX = 0;
    private int locUserTitleY = 0;
    private int locPasswordX = 0;
    private int locPasswordY = 0;
    /// <summary>
    /// Top offset of the branch marker for branch 0. Each branch row adds 110, matching the spacing
    /// used when branch rows are laid out.
    /// </summary>
    private int startBranchSelectedIconTop = 26;

  // EVENTS

  public event LoginValidHandler LoginValid;
  /// <summary>
  /// Raised from Verify with no arguments: LoginValid after a matching row is found, LoginInvalid
  /// after the error message.
  /// </summary>
  public event LoginInvalidHandler LoginInvalid;
  public event ApplicationCloseHandler ApplicationClose;
    
  // METHODS
  
  public UI_LogIn()
  {
    InitializeComponent();
  }

  /// <summary>
  /// Fills text and images from APP_Config. The data lists are built later, in logon_Shown.
  /// </summary>
  private void UI_SignIn_Load( object sender, EventArgs e )
  {
    this.Text = APP_Config.GetFullTitleBarText();
    linkWeb.Text = APP_Config.WebSite;
    // Picks the client or standard product logo according to the edition in APP_Config.
    pbxLogoPharmasys.Image = APP_Config.Edition == ApplicationEdition.Client ? BradeLix.Properties.Resources.logo_pharmasys_client : BradeLix.Properties.Resources.logo_pharmasys_standard;
    toolTip1.SetToolTip( pbxCompanyLogo, APP_Config.WebSite );
    // The tooltip is attached to the image button's inner pbx1, because that control is the one
    // under the mouse.
    toolTip1.SetToolTip( imbILinkReload.pbx1, "Reload" );
  }

  /// <summary>
  /// Opens its own connection, asks the shop record for its logo file name, and closes the
  /// connection again.
  /// </summary>
  public void RederShopLogo()
  {
    DTO_Shop dtoShop = new DTO_Shop();
    dtoShop.Connection = NewDbConnection();
    dtoShop.dbOpen();
    String logoFileName = dtoShop.GetLogo0FileName();
    // An empty file name hides the logo box entirely rather than showing a placeholder.
    if( logoFileName != String.Empty )
    {
      UTIL_Image.ImageRender( ref pbxShopLogo, "logo", logoFileName, BradeLix.Properties.Resources.pic_no_image );
      pbxShopLogo.Size = UTIL_Image.FinalImageSize;
      // Keeps the bottom-right corner fixed at (983, 449) whatever size the image turns out to be.
      // For example, a 150×100 result is placed at (833, 349).
      pbxShopLogo.Location = new Point( 983 - pbxShopLogo.Width, 449 - pbxShopLogo.Height );
      pbxShopLogo.Visible = true;
    }
    else
    {
      pbxShopLogo.Visible = false;
    }
    dtoShop.dbClose();
  }

  /// <summary>
  /// The lists are built after the form is first shown, not in Load. Any dialog that
  /// ReBuildILinkLicenseList opens therefore appears over a visible form.
  /// </summary>
  private void logon_Shown( Object sender, EventArgs e )
  {
    RederShopLogo();
    ReBuildUserAccountList();
    ReBuildILinkLicenseList();
  }

  /// <summary>
  /// Appends one row of controls per DataTable row. Because userIds and the location fields are not
  /// reset here, a second call continues numbering and stacking after the first. The table must
  /// contain the five columns read below.
  /// </summary>
  public void RenderUserAccount( DataTable dt )
  {
    Boolean isAdmin;

    for( int i = 0; i < dt.Rows.Count; i++ )
    {
      // Grows userIds by one per row. newSize is the global row index, so with an admin row
      // rendered first, the next table's first row gets index 1.
      int newSize = userIds.Length;
      Array.Resize<String>( ref userIds, newSize + 1 );
      userIds[newSize] = dt.Rows[i]["user_id"].ToString();
      // Only the literal id "admin" gets the larger yellow label and the initially visible,
      // focused password box.
      isAdmin = userIds[newSize] == "admin";
      userRowsCount++;

      PictureBox pbxPhotoFrame = new PictureBox();
      PictureBox pbx = new PictureBox();
      Label lbUserId = new Label();
      Label lbUserName = new Label();
      Label lbUserTitle = new Label();
      TextBox tbxPassword = new TextBox();
      Point pbxSize = new Point( 80, 94 );

      pbxPhotoFrame.Name = "pictureFrame" + newSize.ToString();
      pbx.Name = "pbxUser" + newSize.ToString();
      lbUserId.Name = "lbUserId" + newSize.ToString();
      lbUserName.Name = "lbUserName" + newSize.ToString();
      lbUserTitle.Name = "lbUserTitle" + newSize.ToString();
      tbxPassword.Name = "tbxPassword" + newSize.ToString();

      pbxPhotoFrame.SizeMode = PictureBoxSizeMode.AutoSize;
      pbxPhotoFrame.Image = BradeLix.Properties.Resources.frame_login_user;

      // Tag holds the row index, and pbxUser_Click and tbxPassword_KeyDown read it back through
      // UTIL_Data.ToInt32.
      pbx.Tag = newSize;
      pbx.Size = new Size( pbxSize );
      pbx.SizeMode = PictureBoxSizeMode.Zoom;
      pbx.BackColor = Color.DarkSeaGreen;
      pbx.Cursor = Cursors.Hand;

      lbUserId.ForeColor = isAdmin ? Color.Yellow : Color.White;
      lbUserId.Font = new Font( "Arial", isAdmin ? 14 : 12, FontStyle.Bold );
      lbUserId.AutoSize = true;

      lbUserName.ForeColor = Color.White;
      lbUserName.Font = new Font( "Arial", 12.0F, FontStyle.Regular );
      lbUserName.AutoSize = true;

      lbUserTitle.ForeColor = Color.White;
      lbUserTitle.Font = new Font( "Arial", 12.0F, FontStyle.Regular );
      lbUserTitle.AutoSize = true;

      tbxPassword.Tag = newSize;
      tbxPassword.PasswordChar = '*';
      if( !isAdmin && dt.Rows.Count <= 4 )
        tbxPassword.Visible = false;

      pbxPhotoFrame.Left = locPhotoX;
      pbxPhotoFrame.Top = locPhotoY;
      // The photo sits 6 px right and 4 px down inside its frame image.
      pbx.Left = locPhotoX + 6;
      pbx.Top = locPhotoY + 4;
      lbUserId.Left = locUserIdX;
      lbUserId.Top = locUserIdY;
      lbUserName.Left = locUserNameX;
      lbUserName.Top = locUserNameY;
      lbUserTitle.Left = locUserTitleX;
      lbUserTitle.Top = locUserTitleY;
      tbxPassword.Left = locPasswordX;
      tbxPassword.Top = locPasswordY;

      // Every row shares the same two handlers; they tell rows apart by Tag.
      pbx.Click += new EventHandler( pbxUser_Click );
      tbxPassword.KeyDown += new KeyEventHandler( tbxPassword_KeyDown );

      // Render
      UTIL_Image.ImageUserRender( isAdmin, ref pbx, dt.Rows[i]["photo_filename"].ToString() );
      lbUserId.Text = dt.Rows[i]["user_id"].ToString();
      lbUserName.Text = dt.Rows[i]["first_name"].ToString() + " " + dt.Rows[i]["last_name"].ToString();
      String title = dt.Rows[i]["title"].ToString();
      // An empty title leaves the title label with no text rather than showing empty parentheses.
      if( title != String.Empty ) lbUserTitle.Text = "(" + dt.Rows[i]["title"].ToString() + ")";

      panelAccount.Controls.Add( pbxPhotoFrame );
      panelAccount.Controls.Add( pbx );
      panelAccount.Controls.Add( lbUserId );
      panelAccount.Controls.Add( lbUserName );
      panelAccount.Controls.Add( lbUserTitle );
      panelAccount.Controls.Add( tbxPassword );
      // Frame then photo are raised, so the photo ends up drawn above the frame.
      pbxPhotoFrame.BringToFront();
      pbx.BringToFront();

      if( isAdmin )
      {
        if( tbxPassword.Visible==false ) tbxPassword.Visible = true;
        tbxPassword.Focus();
      }
      else
      {
        if( tbxPassword.Visible == true ) tbxPassword.Visible = false;
      }

      // Each row takes 120 px. The first photo is at top 10, the second at 130, the third at 250.
      locPhotoY += 120;
      locUserIdY += 120;
      locUserNameY += 120;
      locUserTitleY += 120;
      locPasswordY += 120;
    }
  }
  
  /// <summary>
  /// Rebuilds the user panel from the database. The admin account is queried and rendered first,
  /// but only when the current APP_Config.UserId is not the admin. All other users follow, sorted
  /// by upper-cased user_id.
  /// </summary>
  public void ReBuildUserAccountList()
  {
    // Clears the index mapping and counters before rendering, so row numbers restart at 0.
    Array.Resize<String>( ref userIds, 0 );
    userRowsCount = 0;

    // Starting layout for row 0. The labels sit at x 105, to the right of the 80 px photo and its
    // frame.
    locPhotoX = 10;
    locPhotoY = 10;
    locUserIdX = 105;
    locUserIdY = 15;
    locUserNameX = 105;
    locUserNameY = 35;
    locUserTitleX = 105;
    locUserTitleY = 55;
    locPasswordX = 105;
    locPasswordY = 75;

    // A non-empty iService database address means a remote branch is selected, so that branch's
    // name is shown next to the login label.
    if( APP_Config.iService_DatabaseServerIP != string.Empty )
    {
      lbBranchName.Text = "(" + APP_Config.SelectedLicenseInfo.BranchName + ")";
    }
    else
    {
      lbBranchName.Text = string.Empty;
    }

    // Disposing a child removes it from the panel's Controls collection, so index 0 is always the
    // next remaining control until the panel is empty.
    while( panelAccount.Controls.Count > 0 )
    {
      panelAccount.Controls[0].Dispose();
    }

    DTO_User dtoUser = new DTO_User();
    dtoUser.Connection = NewDbConnection();
    dtoUser.dbOpen();

    String[] fields = { "user_id", "first_name", "last_name", "title", "photo_filename" };
    string sqlWhere = string.Empty;
    // The admin row is queried separately so it always renders at index 0, at the top of the list.
    if( APP_Config.UserId != APP_Config.AdminUserId )
    {
      sqlWhere = "user_id='" + SqlQuote( APP_Config.AdminUserId ) + "'";
      DataTable dtAdmin = dtoUser.GetDataTable( fields, sqlWhere );
      RenderUserAccount( dtAdmin );      
    }
    // SqlQuote doubles single quotes so the id cannot end the SQL string literal early.
    sqlWhere = "user_id<>'" + SqlQuote( APP_Config.AdminUserId ) + "'";
    string[] orderByFields = { "UPPER(user_id)" };
    DataTable dt = dtoUser.GetDataTable( fields, sqlWhere, orderByFields );
    RenderUserAccount( dt );
    dtoUser.dbClose();
  }

  /// <summary>
  /// กำหนดค่าใน List ของ iLink License ที่ดึงมา หลังจากตรวจสอบในระบบแล้วว่าปกติ ให้เก็บข้อมูลไว้ใน APP_Config.LicensesInfo
  /// </summary>
  public void ReBuildILinkLicenseList()
  {
    // okShow decides whether the branch panel is shown; canConnect decides whether the iLink user
    // id and login link are shown. If the program is not registered, no visibility or dialog
    // update happens in this call.
    Boolean okShow = false;
    bool canConnect = false;
    if( APP_Config.ProgramRegistryVersion == RegistryVersion.Registered )
    {
      string messageInfo = string.Empty;
      try
      {
        // ToUpper makes the comparison case-insensitive. Either the iLink or the iView flag being
        // ON is enough to contact the license test.
        string ilinkRegistryStatus = UTIL_Registry.GetIServiceStringValue( "iLink Status" ).ToUpper();
        string iviewRegistryStatus = UTIL_Registry.GetIServiceStringValue( "iView Status" ).ToUpper();
        if( ilinkRegistryStatus == "ON" || iviewRegistryStatus == "ON" )
        {
            // Only an Active result rebuilds the branch list. The other results only set a
            // message, which is shown in a dialog after the visibility update.
            switch( UTIL_iService.iServiceTestLicense() )
            {
              case IServiceTestLicenseResult.Active:

                // Clears the shared license array and removes the old branch controls. The loop
                // runs backwards because each Dispose shrinks the collection. pbxBranchSelected is
                // kept because the designer owns it and it is reused.
                Array.Resize<IServiceLicenseInfo>( ref APP_Config.LicensesInfo, 0 );
                for( int i = panelILink.Controls.Count - 1; i >= 0; i-- )
                {
                  if( panelILink.Controls[i].Name != "pbxBranchSelected" ) 
                  panelILink.Controls[i].Dispose();
                }

                // บางรายมีไอคอน iLink ใน Registry แต่ไอเซอร์วิสบอกว่าไม่เปิดใช้บริการ iLink

                Boolean useILink = false;
                // The standard edition trusts the registry iLink flag. Other editions ask the
                // internal sys-client table whether this ClientId may use iLink.
                if( APP_Config.Edition == ApplicationEdition.Standard )
                {
                  if( ilinkRegistryStatus == "ON" ) useILink = true;
                }
                else
                {
                  DTO_Sys_Client dtoSysClient = new DTO_Sys_Client();
                  dtoSysClient.Connection = NewInternalDbConnection();
                  dtoSysClient.dbOpen();
                  useILink = dtoSysClient.GetAllowILink( APP_Config.ClientId );
                  dtoSysClient.dbClose();
                }

                if( useILink )
                {
                  // A separate iLink license check can still veto use even when the flag or table
                  // allows it.
                  IServiceCheckLicense iServiceCheckLicense = UTIL_iService.iServiceCheckLicense( IService.iLink, true );
                  if( iServiceCheckLicense.iServiceCheckLicenseResult != IServiceCheckLicenseResult.Active ) useILink = false;
                }

                if( useILink )
                {
                  string licensesXmlText = UTIL_iService.XmlGetILinkLicenses();
                  if( licensesXmlText != string.Empty )
                  {
                    // Reads the XML stream in order. Each license element starts a new entry, and
                    // the child elements after it fill in the latest entry, so the child elements
                    // must follow their license element.
                    XmlReader reader = XmlReader.Create( new StringReader( licensesXmlText ) );
                    while( reader.Read() )
                    {
                      switch( reader.NodeType )
                      {
                        case XmlNodeType.Element:
                          switch( reader.Name )
                          {
                            case "license":
                              int last = APP_Config.LicensesInfo.Length;
                              Array.Resize<IServiceLicenseInfo>( ref APP_Config.LicensesInfo, last + 1 );
                              APP_Config.LicensesInfo[last] = new IServiceLicenseInfo();
                              APP_Config.LicensesInfo[last].LicenseId = reader.GetAttribute( "license_id" );
                              break;
                            case "branch_name":
                              // Read moves to the node after the start tag. A text node there
                              // supplies the value; any node without a value leaves the field
                              // empty.
                              reader.Read();
                              if( reader.HasValue )
                                APP_Config.LicensesInfo[APP_Config.LicensesInfo.Length - 1].BranchName = reader.Value.Trim();
                              else
                                APP_Config.LicensesInfo[APP_Config.LicensesInfo.Length - 1].BranchName = string.Empty;
                              break;
                            case "current_ip":
                              reader.Read();
                              if( reader.HasValue )
                                APP_Config.LicensesInfo[APP_Config.LicensesInfo.Length - 1].CurrentIp = reader.Value.Trim();
                              else
                                APP_Config.LicensesInfo[APP_Config.LicensesInfo.Length - 1].CurrentIp = string.Empty;
                              break;
                            case "online_datetime":
                              reader.Read();
                              if( reader.HasValue )
                              {
                                // Text is converted by UTIL_Data.DBDateTimeTextToDateTime; a
                                // missing value becomes a fixed default date.
                                DateTime onlineDateTime = UTIL_Data.DBDateTimeTextToDateTime( reader.Value );
                                APP_Config.LicensesInfo[APP_Config.LicensesInfo.Length - 1].OnlineDateTime = onlineDateTime;
                              }
                              else
                                APP_Config.LicensesInfo[APP_Config.LicensesInfo.Length - 1].OnlineDateTime = new DateTime( 1900, 1, 1 );
                              break;
                            case "online_status":
                              reader.Read();
                              int onlineStatus = 0;
                              // Any positive number counts as online. For example, "1" gives true,
                              // while "0" or a missing value gives false.
                              if( reader.HasValue ) onlineStatus = Convert.ToInt16( reader.Value );
                              APP_Config.LicensesInfo[APP_Config.LicensesInfo.Length - 1].Online = onlineStatus > 0 ? true : false;
                              break;
                          }
                          break;
                        case XmlNodeType.EndElement:
                          break;
                      }
                    }
                    if( APP_Config.SelectedLicenseInfo.LicenseId == null && APP_Config.SelectedLicenseInfo.LicenseId != string.Empty ) APP_Config.SelectedLicenseInfo = APP_Config.LicensesInfo[0];

                    // Entry 0 is laid out as this branch itself, with a return-to-this-branch
                    // caption and no status icon. Entries 1 and up get an online/offline icon and
                    // their name lower in the row.
                    if( APP_Config.LicensesInfo.Length > 0 )
                    {
                      // Rows start at (32, 10) and are 110 px apart, the same step used to place
                      // pbxBranchSelected.
                      int locx = 32, locy = 10;
                      for( int i = 0; i < APP_Config.LicensesInfo.Length; i++ )
                      {
                        PictureBox frame = new PictureBox();
                        PictureBox pbxBranch = new PictureBox();
                        PictureBox pbxStatus = new PictureBox();
                        Label lbBranch = new Label();
                        Label lbExt = new Label();
                        Point branchSize = new Point( 108, 81 );

                        frame.Name = "iLink_pictureFrame" + i.ToString();
                        frame.SizeMode = PictureBoxSizeMode.AutoSize;
                        frame.Left = locx; frame.Top = locy;

                        pbxBranch.Name = "iLink_pbxBranch" + i.ToString();
                        pbxBranch.Tag = i;
                        pbxBranch.Left = locx + 6; pbxBranch.Top = locy + 6;
                        pbxBranch.SizeMode = PictureBoxSizeMode.Zoom;
                        pbxBranch.Size = new Size( branchSize );
                        pbxBranch.BackColor = Color.PaleTurquoise;
                        pbxBranch.Cursor = Cursors.Hand;
                        // Offline branches stay listed but their picture cannot be clicked.
                        pbxBranch.Enabled = APP_Config.LicensesInfo[i].Online;

                        if( i > 0 )
                        {
                          pbxStatus.Name = "iLink_status" + i.ToString();
                          pbxStatus.SizeMode = PictureBoxSizeMode.AutoSize;
                          pbxStatus.Left = locx + 135; pbxStatus.Top = locy + 6;
                          pbxStatus.Image = APP_Config.LicensesInfo[i].Online ? BradeLix.Properties.Resources.ico_ilink_status_online : BradeLix.Properties.Resources.ico_ilink_status_offline;
                          toolTip1.SetToolTip( pbxStatus, APP_Config.LicensesInfo[i].Online ? "Online" : "Offline" );
                        }
                        else
                        {
                          lbExt.Name = "iLink_lbBranchExt" + i.ToString();
                          lbExt.AutoSize = true;
                          lbExt.Left = locx + 135; lbExt.Top = locy + 42;
                          lbExt.ForeColor = Color.LightGray;
                          lbExt.Font = new Font( "Tahoma", 11.0F, FontStyle.Regular );
                          lbExt.Text = "(กลับคืนสู่สาขานี้)";
                        }

                        lbBranch.Name = "iLink_lbBranchName" + i.ToString();
                        lbBranch.Left = locx + 135; 
                        lbBranch.Top = locy + (i > 0 ? 38 : 15);
                        lbBranch.AutoSize = true;
                        lbBranch.ForeColor = i > 0 ? Color.White : Color.Lime;
                        lbBranch.Font = new Font( "Tahoma", 11.0F, FontStyle.Bold );

                        frame.Image = BradeLix.Properties.Resources.ilink_frame_branch;
                        // Loads the branch picture for this license id into pbxBranch; the
                        // returned flag does not change what follows.
                        if( !UTIL_iService.LicenseImageRender( ref pbxBranch, APP_Config.LicensesInfo[i].LicenseId ) )
                        {
                        }

                        // Moves the marker beside the row whose license id matches the current
                        // selection. For example, row 2 puts it at 26 + 220 = 246.
                        if( APP_Config.SelectedLicenseInfo.LicenseId == APP_Config.LicensesInfo[i].LicenseId )
                        {
                          pbxBranchSelected.Top = startBranchSelectedIconTop + i * 110;
                        }

                        pbxBranch.Click += new EventHandler( iLink_pbxBranch_Click );

                        lbBranch.Text = APP_Config.LicensesInfo[i].BranchName;

                        panelILink.Controls.Add( frame );
                        panelILink.Controls.Add( pbxBranch );
                        panelILink.Controls.Add( lbBranch );
                        // Only one of pbxStatus and lbExt is configured per row, so only that one
                        // is added to the panel.
                        if( i > 0 ) panelILink.Controls.Add( pbxStatus );
                        if( i == 0 ) panelILink.Controls.Add( lbExt );
                        frame.BringToFront();
                        pbxBranch.BringToFront();

                        locy += 110;
                      }
                      okShow = true;
                    }
                  }
                  // Reaching this point means iLink is usable even if no branches came back, so
                  // the user id and login link are still shown.
                  canConnect = true;
                }
                break;
              // Builds the text for the please-contact dialog; the dialog itself is shown after
              // the visibility updates below.
              case IServiceTestLicenseResult.Cancel:
                messageInfo = "เครื่องนี้ถูกยกเลิกการใช้งาน" + APP_Config.ProductName + " แล้ว" + System.Environment.NewLine +
                "หากต้องการสั่งซื้อโปรแกรมและเปิดใช้บริการ กรุณาติดต่อ...";
                break;

              case IServiceTestLicenseResult.NoRegistered:
                messageInfo = "โปรแกรมยังไม่ได้รับการลงทะเบียนอย่างถูกต้อง  ไม่สามารถเปิดใช้บริการ " + APP_Config.iLinkServiceName +
                  " และ " + APP_Config.iViewServiceName + " ได้" + System.Environment.NewLine +
                  "หากต้องการสั่งซื้อโปรแกรมและเปิดใช้บริการ กรุณาติดต่อ...";
                break;

              default:
                messageInfo = "ไม่สามารถติดต่อเซิร์ฟเวอร์ได้" + System.Environment.NewLine +
                  "กรุณาตรวจสอบว่ามีการเชื่อมต่ออินเทอร์เนตหรือไม่";
                break;

            }
        }
      }
      catch
      {
      }

      // Any exception inside the try skips the rest of the license work but still reaches this
      // point. okShow and canConnect then keep the values set before the failure.
      if( okShow )
      {
        pbxLabelBranchList.Visible = true;
        imbILinkReload.Visible = true;
        panelILink.Visible = true;
        pbxBranchSelected.Visible = true;
      }
      else
      {
        pbxLabelBranchList.Visible = false;
        imbILinkReload.Visible = false;
        panelILink.Visible = false;
        pbxBranchSelected.Visible = false;
      }

      if( canConnect )
      {
        lbILinkUserId.Visible = true;
        // Shows the iService UserId from the registry.
        lbILinkUserId.Text = "User ID. : " + UTIL_Registry.GetIServiceStringValue( "UserId" );
        linkILinkLogin.Visible = true;
      }
      else
      {
        lbILinkUserId.Visible = false;
        linkILinkLogin.Visible = false;
      }

      // The dialog is modal and is disposed as soon as it closes.
      if( messageInfo != string.Empty )
      {
        form_PleaseContact dlg = new form_PleaseContact();
        dlg.Info = messageInfo;
        dlg.ShowDialog();
        dlg.Dispose();
      }

    }
  }

  /// <summary>
  /// Resets the selected license fields in place.
  /// </summary>
  private void ClearSelectedLicenseInfo()
  {
    APP_Config.SelectedLicenseInfo.LicenseId = string.Empty;
    APP_Config.SelectedLicenseInfo.BranchName = string.Empty;
    APP_Config.SelectedLicenseInfo.CurrentIp = string.Empty;
    APP_Config.SelectedLicenseInfo.Online = false;
  }

  /// <summary>
  /// The branch index comes from the picture's Tag. Index 0 means return to the local branch: the
  /// selection is cleared and the iService database address is emptied. Any other index copies that
  /// license and points the database address at its CurrentIp.
  /// </summary>
  private void iLink_pbxBranch_Click( object sender, EventArgs e )
  {
    PictureBox pbx = (PictureBox) sender;
    int index = Convert.ToInt32( pbx.Tag );
    if( index > 0 )
    {
      APP_Config.SelectedLicenseInfo = APP_Config.LicensesInfo[index];
      APP_Config.iService_DatabaseServerIP = APP_Config.SelectedLicenseInfo.CurrentIp;
    }
    else
    {
      ClearSelectedLicenseInfo();
      APP_Config.iService_DatabaseServerIP = string.Empty;
    }
    // The marker moves before the rebuild, and ReBuildUserAccountList then reloads users from the
    // newly chosen database.
    pbxBranchSelected.Top = startBranchSelectedIconTop + index * 110;
    ReBuildUserAccountList();
  }

  /// <summary>
  /// Shows the password box of the chosen row only and hides all the others, then focuses the shown
  /// box. Controls are found by name, which relies on the index suffixes set in RenderUserAccount.
  /// </summary>
  private void select_user( int userRowIndex )
  {
    for( int i = 0; i < userRowsCount; i++ )
    {
      if( i == userRowIndex )
      {
        Label lbUserId = (Label)panelAccount.Controls["lbUserId"+i.ToString()];
        TextBox tbxPassword = (TextBox)panelAccount.Controls["tbxPassword"+i.ToString()];
        tbxPassword.Visible = true;
        tbxPassword.Focus();
      }
      else
      {
        ((TextBox) panelAccount.Controls["tbxPassword" + i.ToString()]).Visible = false;
      }
    }
    panelAccount.Refresh();
  }

  /// <summary>
  /// Escapes for SQL string literals by doubling single quotes; a null value stays null.
  /// </summary>
  private static string SqlQuote( string value )
  {
    return value == null ? null : value.Replace( "'", "''" );
  }

  /// <summary>
  /// A login succeeds when at least one row matches both the user id and the typed password. The
  /// password box is found by its index-suffixed name, and userIds supplies the id for the same
  /// index.
  /// </summary>
  private void Verify( int userRowIndex )
  {
    TextBox t = (TextBox) panelAccount.Controls["tbxPassword" + userRowIndex.ToString()];
    
    DTO_User dtoUser = new DTO_User();
    dtoUser.Connection = NewDbConnection();
    dtoUser.dbOpen();
    String[] fields = { "user_id" };
    string sqlWhere = "user_id='" + SqlQuote( userIds[userRowIndex] ) + "' AND password='" + SqlQuote( t.Text ) + "'";
    DataTable dt = dtoUser.GetDataTable( fields, sqlWhere );
    if( dt.Rows.Count > 0 )
    {
      // APP_Config.UserId is set before LoginValid fires, so subscribers see the new user.
      APP_Config.UserId = userIds[userRowIndex];
      if( LoginValid != null ) LoginValid();
    }
    else
    {
      // After a failed attempt the text is selected so the next typing replaces it.
      MessageBox.Show( "รหัสผ่านไม่ถูกต้อง กรุณาลองใหม่อีกครั้ง" );
      if( LoginInvalid != null ) LoginInvalid();
      t.Focus();
      t.SelectAll();
    }    
    dtoUser.dbClose();
  }

  private void pbxUser_Click( Object sender, EventArgs e )
  {
    PictureBox pbx = (PictureBox)sender;
    select_user( UTIL_Data.ToInt32( pbx.Tag ) );
  }

  /// <summary>
  /// Enter verifies the row named in the Tag. Up and Down move the single visible password box to
  /// the neighbouring row, within 0 to userRowsCount - 1.
  /// </summary>
  private void tbxPassword_KeyDown( object sender, KeyEventArgs e )
  {
    TextBox tb = (TextBox) sender;
    int index = UTIL_Data.ToInt32(tb.Tag);

    switch( e.KeyCode )
    {
      case Keys.Enter:
        Verify( UTIL_Data.ToInt32( tb.Tag ) );
        break;
      // For example, from row 2 of 3 rows, Down does nothing, because 3 < 3 is false.
      case Keys.Down:
        if( index + 1 < userRowsCount )
        {
          int nextIndex = index + 1;
          TextBox tbOld = (TextBox)panelAccount.Controls["tbxPassword" + index.ToString()];
          TextBox tbNew = (TextBox)panelAccount.Controls["tbxPassword" + nextIndex.ToString()];
          tbOld.Visible = false;
          tbNew.Visible = true;
          tbNew.Focus();
          panelAccount.Refresh();
        }
        break;
      case Keys.Up:
        if( index > 0 )
        {
          int nextIndex = index - 1;
          TextBox tbOld = (TextBox)panelAccount.Controls["tbxPassword" + index.ToString()];
          TextBox tbNew = (TextBox)panelAccount.Controls["tbxPassword" + nextIndex.ToString()];
          tbOld.Visible = false;
          tbNew.Visible = true;
          tbNew.Focus();
          panelAccount.Refresh();
        }
        break;
      case Keys.Right:
        break;
      default:
        break;
    }
  }

  /// <summary>
  /// Asks for confirmation, then raises ApplicationClose with MenuItems.NONE; a No answer does
  /// nothing.
  /// </summary>
  private void btExit_Click( object sender, EventArgs e )
  {
    if( MessageBox.Show( "คุณแน่ใจว่าต้องการปิดโปรแกรม PharmaSys หรือไม่ ?", "ปิดโปรแกรม",
        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1 ) == DialogResult.Yes )
    {
      ApplicationCloseArgs ev = new ApplicationCloseArgs(MenuItems.NONE);
      if( ApplicationClose != null ) ApplicationClose( ev );
    }
  }

  /// <summary>
  /// Opens the configured web address through the shell.
  /// </summary>
  private void linkWeb_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
  {
    System.Diagnostics.Process.Start( APP_Config.WebSite );
  }

  private void pbxLogoPharmasys_Click( object sender, EventArgs e )
  {
    AboutBox1 aboutBox = new AboutBox1();
    aboutBox.ShowDialog();
    aboutBox.Dispose();
  }

  /// <summary>
  /// Releasing mouse capture and then posting a caption click hands the drag to Windows, so the
  /// borderless-looking form moves with the mouse.
  /// </summary>
  private void UI_SignIn_MouseDown( object sender, MouseEventArgs e )
  {
    if( e.Button == MouseButtons.Left )
    {
      UI_FORM_BASE.ReleaseCapture();
      UI_FORM_BASE.SendMessage( Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0 );
    }
  }

  private void pbxCompanyLogo_Click( object sender, EventArgs e )
  {
    System.Diagnostics.Process.Start( APP_Config.WebSite );
  }

  /// <summary>
  /// Repaints during scrolling so the transparent-background children are redrawn at their new
  /// positions.
  /// </summary>
  private void panelAccount_Scroll( object sender, ScrollEventArgs e )
  {
    panelAccount.Refresh();
  }

  private void btTestForm_Click( object sender, EventArgs e )
  {
    TestForm dlgTest = new TestForm();
    dlgTest.ShowDialog();
    dlgTest.Dispose();
  }

  /// <summary>
  /// Not modal, and not disposed here; the form stays open independently of the login screen.
  /// </summary>
  private void btSimPOS_Click( object sender, EventArgs e )
  {
    FormSimPOS dlgSim = new FormSimPOS();
    dlgSim.Show();
  }

  /// <summary>
  /// The dialog's iServiceLogin event rebuilds the branch list after a successful iLink login,
  /// while the dialog is still open.
  /// </summary>
  private void linkILinkLogin_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
  {
    form_iLink_LogIn dlg = new form_iLink_LogIn();
    dlg.iServiceLogin += new iServiceLoginHandler( formLogin_iServiceLogin );
    dlg.ShowDialog();
    dlg.Dispose();
  }

  private void formLogin_iServiceLogin( iServiceLoginArgs e )
  {
    ReBuildILinkLicenseList();
  }

  /// <summary>
  /// The reload button reruns the full license test and rebuild.
  /// </summary>
  private void imbILinkReload_ImageButtonMouseClick()
  {
    ReBuildILinkLicenseList();
  }

  /// <summary>
  /// Both logos pass the same fixed address to Process.Start.
  /// </summary>
  private void pbxLogoSipa_Click( object sender, EventArgs e )
  {
    System.Diagnostics.Process.Start( "www.sipa.or.th" );
  }

  private void pbxLogo84Project_Click( object sender, EventArgs e )
  {
    System.Diagnostics.Process.Start( "www.sipa.or.th" );
  }

  }
}
