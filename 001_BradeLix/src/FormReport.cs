/*
 * Builds a report menu of five tab pages, each holding a tree of report items read for its page id
 * and filtered item by item against the signed-in user's report rights. ResetPagesAuthority first
 * takes each selected page off the tab control, puts it back only when the page right allows it,
 * and then calls RebuildTreeview so the lists follow the same selection. A double-click or Enter
 * on an item node goes to open_report_item. That method either opens a ReportView at once, or maps
 * the node's Tag to a parameter screen through create_inquiry_ui and passes it the node's Name.
 * The tree nodes carry all the state between building and opening: Name holds the item id, Tag the
 * screen id, and Parent tells items from groups.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// <b>FormReport : </b> the report screen. Five pages (sales, purchasing, inventory, products,
    /// finance), each listing its report items of sys_report_item by group and sequence, only those
    /// the signed-in user holds a right to (sys_report_auth). Opening an item shows its parameter
    /// screen (inquiry_ui_id), which in turn opens the report.
    /// </summary>
    public class FormReport : UI_Screen
    {
        private System.ComponentModel.IContainer components = null;

        private TabControl tabControl1;
        private TabPage tabPageSAL;
        private TabPage tabPagePUR;
        private TabPage tabPageINV;
        private TabPage tabPagePRD;
        private TabPage tabPageFIN;
        private TreeView SAL_trvReportList;
        private TreeView PUR_trvReportList;
        private TreeView INV_trvReportList;
        private TreeView PRD_trvReportList;
        private TreeView FIN_trvReportList;

        /// <summary>
        /// Both fonts are created once per form and shared by every node of all five trees, across
        /// all rebuilds.
        /// </summary>
        private readonly Font groupFont = new Font("Tahoma", 11F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
        private readonly Font itemFont = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));

        public FormReport()
        {
            InitializeComponent();
            _MENU_ID = MenuItems.REPORT;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region reset the page based on the permission ------------------------

        /// <summary>
        /// Shows the page of each report group the user may open and hides the others; a shown
        /// page's list is rebuilt, since the report rights may have changed with it.
        /// </summary>
        public void ResetPagesAuthority(PageItems pageItem)
        {
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Report_Sales)
            {
                // The hide runs on every call, so a page whose right was withdrawn leaves the tab
                // control; the add below runs only while the right is held.
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageSAL);
                if (IsPageAuthorized("REPORT-SAL")) UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPageSAL);
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Report_Purchasing)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPagePUR);
                if (IsPageAuthorized("REPORT-PUR")) UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPagePUR);
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Report_Inventory)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageINV);
                if (IsPageAuthorized("REPORT-INV")) UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPageINV);
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Report_Product)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPagePRD);
                if (IsPageAuthorized("REPORT-PRD")) UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPagePRD);
            }
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Report_Financial)
            {
                UTIL_ControlHelper.TabControl_HideTabPage(ref tabControl1, ref tabPageFIN);
                if (IsPageAuthorized("REPORT-FIN")) UTIL_ControlHelper.TabControl_AddTabPage(ref tabControl1, ref tabPageFIN);
            }
            // Called with the same selector, so only the lists of the pages just reset are
            // reloaded, whether or not they ended up shown.
            RebuildTreeview(pageItem);
        }

        /// <summary>
        /// Resets and reloads all five pages.
        /// </summary>
        public void ResetPagesAuthority()
        {
            ResetPagesAuthority(PageItems.All_Pages);
        }
        #endregion

        #region public processes to control user interfaces ------------------

        /// <summary>
        /// Start-up runs the full reset, so pages and lists are first filled here, not in the
        /// constructor.
        /// </summary>
        public void UserInterfaceStarter()
        {
            ResetPagesAuthority();
        }

        /// <summary>
        /// Reloads the report list of one page, or of all five with PageItems.All_Pages.
        /// </summary>
        public void RebuildTreeview(PageItems pageItem)
        {
            // Each tree is paired with the same page id string that ResetPagesAuthority checks for
            // its page; the two must stay matched.
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Report_Sales) build_treeview(SAL_trvReportList, "REPORT-SAL");
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Report_Purchasing) build_treeview(PUR_trvReportList, "REPORT-PUR");
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Report_Inventory) build_treeview(INV_trvReportList, "REPORT-INV");
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Report_Product) build_treeview(PRD_trvReportList, "REPORT-PRD");
            if (pageItem == PageItems.All_Pages || pageItem == PageItems.Report_Financial) build_treeview(FIN_trvReportList, "REPORT-FIN");
        }

        /// <summary>
        /// Selecting a page the user may not open does nothing, because of the check in select_tab.
        /// </summary>
        public void SelectTabSale() { select_tab(tabPageSAL); }
        public void SelectTabPurchasing() { select_tab(tabPagePUR); }
        public void SelectTabInventory() { select_tab(tabPageINV); }
        public void SelectTabProduct() { select_tab(tabPagePRD); }
        public void SelectTabFinancial() { select_tab(tabPageFIN); }

        #endregion

        private void select_tab(TabPage tabPage)
        {
            // A page hidden by ResetPagesAuthority is not among TabPages, so the request is
            // ignored rather than selecting a detached page.
            if (this.tabControl1.TabPages.Contains(tabPage))
            {
                this.tabControl1.SelectedTab = tabPage;
            }
        }

        /// <summary>
        /// One node per report group (item_group_id), holding the group's report items in
        /// item_sequence order; a group left without any item the user may open is not shown.
        /// Each item node carries the report item id as its Name and the parameter screen id as its
        /// Tag.
        /// </summary>
        private void build_treeview(TreeView treeView, string pageId)
        {
            // Each DTO gets its own connection, opened here and closed at the end of the method.
            DTO_Sys_ReportItem dtoReportItem = new DTO_Sys_ReportItem();
            dtoReportItem.Connection = NewDbConnection();
            dtoReportItem.dbOpen();

            DTO_Sys_ReportAuth dtoReportAuth = new DTO_Sys_ReportAuth();
            dtoReportAuth.Connection = NewDbConnection();
            dtoReportAuth.dbOpen();

            string[] fields = new string[] { "report_item_id", "item_group_id", "inquiry_ui_id", "item_desc" };
            string[] orderBy = new string[] { "item_group_id", "item_sequence" };
            // The ordering by group then sequence is what lets the loop below start a new group
            // node just when the group id changes.
            DataTable dt = dtoReportItem.GetDataTable(fields, "page_id='" + pageId + "'", orderBy);

            // BeginUpdate holds off redrawing while the list is cleared and refilled; EndUpdate
            // below redraws once.
            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            TreeNode groupNode = null;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                string reportItemId = dt.Rows[i]["report_item_id"].ToString();
                // The right is checked with one call per row. A skipped row never reaches the
                // group step, so it cannot create an empty group node.
                if (!dtoReportAuth.IsReportAuthorized(APP_Config.UserId, reportItemId)) continue;

                string groupId = dt.Rows[i]["item_group_id"].ToString();
                // Only the last group node is compared. With rows in groups DET, DET, SUM, the
                // first row makes DET, the second reuses it, and the third makes SUM. Rows not
                // grouped together would give the same group twice.
                if (groupNode == null || groupNode.Name != groupId)
                {
                    groupNode = treeView.Nodes.Add(groupId, get_group_desc(groupId));
                    groupNode.NodeFont = groupFont;
                    groupNode.ForeColor = Color.Maroon;
                }
                // Add(key, text) sets the node's Name to the report item id, which
                // open_report_item later passes on.
                TreeNode itemNode = groupNode.Nodes.Add(reportItemId, dt.Rows[i]["item_desc"].ToString());
                // A database null in inquiry_ui_id becomes an empty string through ToString, which
                // open_report_item treats as a report with no parameter screen.
                itemNode.Tag = dt.Rows[i]["inquiry_ui_id"].ToString();
                itemNode.NodeFont = itemFont;
                itemNode.ForeColor = Color.MediumBlue;
            }
            // Every group starts expanded, so all permitted items are visible without a click.
            treeView.ExpandAll();
            treeView.EndUpdate();

            dtoReportAuth.dbClose();
            dtoReportItem.dbClose();
        }

        private string get_group_desc(string groupId)
        {
            // Group codes match in any letter case; an unknown code is shown as the raw group id.
            switch (groupId.ToUpper())
            {
                case "DET": return "รายงานแบบละเอียด";
                case "SUM": return "รายงานแบบสรุป";
                case "FRM": return "แบบฟอร์มเอกสาร";
                default: return groupId;
            }
        }

        /// <summary>
        /// The parameter screen of each inquiry_ui_id. A "_NoSort" id is its screen with the sort
        /// choice turned off. An unknown id gives null.
        /// </summary>
        private RUI_BASE create_inquiry_ui(string inquiryUiId)
        {
            // Unlike the group codes, screen ids must match exactly, including case.
            switch (inquiryUiId)
            {
                case "RUI_CheckList": return new RUI_CheckList();
                case "RUI_DateRange": return new RUI_DateRange();
                case "RUI_DateRange_2556KY9": return new RUI_DateRange_2556KY9();
                case "RUI_DateRange_KY10": return new RUI_DateRange_KY10();
                case "RUI_DateRange_CheckList": return new RUI_DateRange_CheckList();
                case "RUI_DateRange_CheckList_ItemRange": return new RUI_DateRange_CheckList_ItemRange();
                case "RUI_DateRange_CheckList_ItemRange_NoSort":
                    RUI_DateRange_CheckList_ItemRange uiDCI = new RUI_DateRange_CheckList_ItemRange();
                    // The screen is built the same way as its plain id, but with the sort choice
                    // turned off before it is returned.
                    uiDCI.IsShowSortSelector = false;
                    return uiDCI;
                case "RUI_DateRange_ItemRange": return new RUI_DateRange_ItemRange();
                case "RUI_DateRange_ItemRange_NoSort":
                    RUI_DateRange_ItemRange uiDI = new RUI_DateRange_ItemRange();
                    uiDI.IsShowSortSelector = false;
                    return uiDI;
                case "RUI_DateTimeRange": return new RUI_DateTimeRange();
                case "RUI_DateTimeRange_CheckList": return new RUI_DateTimeRange_CheckList();
                case "RUI_DateTimeRange_ItemRange": return new RUI_DateTimeRange_ItemRange();
                case "RUI_Date_PrintType": return new RUI_Date_PrintType();
                case "RUI_DocNo": return new RUI_DocNo();
                case "RUI_EndOfDate_ItemRange": return new RUI_EndOfDate_ItemRange();
                case "RUI_EndOfDate_ItemTypeList": return new RUI_EndOfDate_ItemTypeList();
                case "RUI_EndOfDate_LocationList": return new RUI_EndOfDate_LocationList();
                case "RUI_EndOfDate_OwnerList": return new RUI_EndOfDate_OwnerList();
                case "RUI_FuturePeriod": return new RUI_FuturePeriod();
                case "RUI_ItemRange": return new RUI_ItemRange();
                case "RUI_Monthly": return new RUI_Monthly();
                case "RUI_PastPeriod_CheckList": return new RUI_PastPeriod_CheckList();
                case "RUI_PastPeriod_NumOfItems": return new RUI_PastPeriod_NumOfItems();
            }
            // The caller handles null by warning the user instead of opening anything.
            return null;
        }

        private void open_report_item(TreeNode node)
        {
            // Group nodes have no parameter screen.
            if (node == null || node.Parent == null) return;

            // A report without a parameter screen opens at once.
            if (string.IsNullOrEmpty(node.Tag as string))
            {
                // The report is identified by the node's Name, the report item id.
                ReportView reportView = new ReportView(node.Name);
                reportView.Show();
                return;
            }

            // The Tag is non-empty here, so it is either a known screen id or gives null.
            RUI_BASE ui = create_inquiry_ui(node.Tag as string);
            if (ui == null)
            {
                // The warning names the report by its node text, so the user can tell which item
                // has no screen.
                MessageBox.Show("ไม่พบหน้าต่างกำหนดเงื่อนไขของรายงาน \"" + node.Text + "\"", APP_Config.CaptionWarning,
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The screen learns which report to open from this id.
            ui.ProgramItemId = node.Name;
            // Show is modeless, so several parameter screens or reports can be open at once.
            ui.Show();
        }

        /// <summary>
        /// One handler serves all five trees; only item nodes open anything.
        /// </summary>
        private void trvReportList_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            open_report_item(e.Node);
        }

        private void trvReportList_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter acts on the selected node of whichever tree raised the event. The cast holds
            // because new_report_list wires this handler only to trees.
            if (e.KeyCode == Keys.Return) open_report_item(((TreeView)sender).SelectedNode);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Every report tree is built here, so all five share one look and both open handlers. Each
        /// has tab index 0, which is enough since each sits alone on its own page.
        /// </summary>
        private TreeView new_report_list(string name, int tabIndex)
        {
            TreeView treeView = new TreeView();
            treeView.BackColor = Color.AliceBlue;
            treeView.BorderStyle = BorderStyle.None;
            treeView.Font = new Font("Tahoma", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            treeView.FullRowSelect = true;
            // With HideSelection off, the chosen item stays highlighted when focus moves away,
            // such as to an opened parameter screen.
            treeView.HideSelection = false;
            treeView.ItemHeight = 26;
            treeView.Location = new Point(24, 20);
            treeView.Name = name;
            treeView.ShowLines = false;
            treeView.Size = new Size(957, 568);
            treeView.TabIndex = tabIndex;
            treeView.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.trvReportList_NodeMouseDoubleClick);
            treeView.KeyDown += new KeyEventHandler(this.trvReportList_KeyDown);
            return treeView;
        }

        /// <summary>
        /// Each page holds just its one tree.
        /// </summary>
        private TabPage new_report_page(string name, string text, TreeView treeView)
        {
            TabPage tabPage = new TabPage();
            tabPage.BackColor = Color.AliceBlue;
            tabPage.Controls.Add(treeView);
            tabPage.Location = new Point(4, 35);
            tabPage.Name = name;
            tabPage.Padding = new Padding(3);
            tabPage.Size = new Size(1005, 608);
            tabPage.Text = text;
            return tabPage;
        }

        /// <summary>
        /// All five pages are added here, so until ResetPagesAuthority runs, every page is present
        /// regardless of the user's rights.
        /// </summary>
        private void InitializeComponent()
        {
            this.SAL_trvReportList = new_report_list("SAL_trvReportList", 0);
            this.PUR_trvReportList = new_report_list("PUR_trvReportList", 0);
            this.INV_trvReportList = new_report_list("INV_trvReportList", 0);
            this.PRD_trvReportList = new_report_list("PRD_trvReportList", 0);
            this.FIN_trvReportList = new_report_list("FIN_trvReportList", 0);
            this.tabPageSAL = new_report_page("tabPageSAL", "รายงานการขาย", this.SAL_trvReportList);
            this.tabPagePUR = new_report_page("tabPagePUR", "รายงานการซื้อ", this.PUR_trvReportList);
            this.tabPageINV = new_report_page("tabPageINV", "รายงานสินค้าคงคลัง", this.INV_trvReportList);
            this.tabPagePRD = new_report_page("tabPagePRD", "รายงานสินค้า", this.PRD_trvReportList);
            this.tabPageFIN = new_report_page("tabPageFIN", "รายงานการเงิน", this.FIN_trvReportList);
            this.tabControl1 = new TabControl();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageSAL);
            this.tabControl1.Controls.Add(this.tabPagePUR);
            this.tabControl1.Controls.Add(this.tabPageINV);
            this.tabControl1.Controls.Add(this.tabPagePRD);
            this.tabControl1.Controls.Add(this.tabPageFIN);
            this.tabControl1.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.Location = new Point(4, 84);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(1013, 647);
            this.tabControl1.TabIndex = 5;
            // 
            // FormReport
            // 
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.tabControl1);
            this.Name = "FormReport";
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
