/*
 * Shows the price choices for one item, lot, unit and customer in a borderless popup, and reports
 * the picked unit price back to its owner through the PriceSelected event. The constructor only
 * stores the context values. Load builds the columns of the three grids, and Shown fills the
 * header labels, reloads the grids from the database and then highlights the row that matches the
 * current priceMode. A click or Enter on a customer-type row or a history row packs that row into
 * PriceSelectedArgs, raises PriceSelected and closes the form. Each database read opens its own
 * connection through NewDbConnection and closes it before the method returns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;

namespace BradeLix
{
    public class form_ItemPrice : UI_FORM_BASE_DB
    {

        /// <summary>
        /// Read-only history of this customer's earlier purchases of the same item and unit. Its
        /// row limit comes from nudShowHistRowsNumber.
        /// </summary>
        private DataGridView dgvSalePriceHistory;
        /// <summary>
        /// Holds lot-level rows followed by item-level rows. Two hidden columns, customerType and
        /// priceMode, let the selection code tell them apart without parsing the visible text.
        /// </summary>
        private DataGridView dgvStandardPriceByCustomerType;
        private Label label22;
        private Label label21;
        private PictureBox pbxClose;
        private PictureBox pbxDefinePrice;
        private ToolTip toolTip1;
        private Label label1;
        private Label lbItemCode;
        private Label lbCustomerType;
        private Label lbTradeName;
        private Label lbCustomerId;
        private Label lbCustomerName;
        private Label lbLotNo;
        private Label label4;
        private Label lbUnit;
        private Label label3;
        private Label label2;
        private TabControl tc_standardPrice;
        private TabPage tp_PriceByCustomerType;
        private TabPage tp_PriceByQty;
        private Label label5;
        private Label label6;
        private Label label7;
        private DataGridView dgvStandardPriceByQty;
        private Panel panel1;
        /// <summary>
        /// Caps the history query through SetLimit. The designer limits it to 1..5000 with a
        /// starting value of 20, and every change reloads the history grid.
        /// </summary>
        private NumericUpDown nudShowHistRowsNumber;
        private Label label8;
        private IContainer components = null;
        private string itemCode = string.Empty;
        private string lotNo = string.Empty;
        private string unitId = string.Empty;
        private string customerId = string.Empty;
        /// <summary>
        /// Minimum quantity of the currently used price level. It is only compared against the
        /// quantity grid when priceMode is 2.
        /// </summary>
        private decimal minQty = 1;
        /// <summary>
        /// Invoice being edited. The history query leaves this invoice out so its own lines do not
        /// appear as past prices.
        /// </summary>
        private string invoiceNo = string.Empty;
        private string customerType = string.Empty;
        /// <summary>
        /// Which standard price is in use: 0 means a lot price row, 1 means an item price row and 2
        /// means a quantity level. Any other value, such as -1 for a price taken from history,
        /// selects nothing on Shown.
        /// </summary>
        private int priceMode = 0;
        private PriceSource priceSource = PriceSource.ByCustomerType;
        public delegate void PriceSelectedHandler(PriceSelectedArgs e);
        /// <summary>
        /// Backing event behind the public PriceSelected accessor. It is raised only by the two
        /// select methods, each time just before the form closes.
        /// </summary>
        private event PriceSelectedHandler PriceSelectedEvent;
        public event PriceSelectedHandler PriceSelected
        {
            add { PriceSelectedEvent += value; }
            remove { PriceSelectedEvent -= value; }
        }
        public delegate void IM_OpenPageLotInfoHandler(IM_OpenLotInfoArgs e);
        /// <summary>
        /// Backing event behind IM_OpenLotInfo. It is raised only from the define-price button,
        /// with the stored item code and lot number.
        /// </summary>
        private event IM_OpenPageLotInfoHandler IM_OpenLotInfoEvent;
        public event IM_OpenPageLotInfoHandler IM_OpenLotInfo
        {
            add { IM_OpenLotInfoEvent += value; }
            remove { IM_OpenLotInfoEvent -= value; }
        }

        /// <summary>
        /// Disposes the designer container, which owns toolTip1, before the base form releases its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires every mouse, key and cell handler used below. The ValueChanged
        /// handler of nudShowHistRowsNumber is attached after its Value is set to 20, so setting
        /// that value does not trigger a history reload before the grids have columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(form_ItemPrice));
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.dgvSalePriceHistory = new DataGridView();
            this.dgvStandardPriceByCustomerType = new DataGridView();
            this.label22 = new Label();
            this.label21 = new Label();
            this.pbxClose = new PictureBox();
            this.pbxDefinePrice = new PictureBox();
            this.toolTip1 = new ToolTip(this.components);
            this.label1 = new Label();
            this.lbItemCode = new Label();
            this.lbCustomerType = new Label();
            this.lbTradeName = new Label();
            this.lbCustomerId = new Label();
            this.lbCustomerName = new Label();
            this.lbLotNo = new Label();
            this.label4 = new Label();
            this.lbUnit = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.tc_standardPrice = new TabControl();
            this.tp_PriceByCustomerType = new TabPage();
            this.tp_PriceByQty = new TabPage();
            this.dgvStandardPriceByQty = new DataGridView();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.panel1 = new Panel();
            this.nudShowHistRowsNumber = new NumericUpDown();
            this.label8 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSalePriceHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStandardPriceByCustomerType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDefinePrice)).BeginInit();
            this.tc_standardPrice.SuspendLayout();
            this.tp_PriceByCustomerType.SuspendLayout();
            this.tp_PriceByQty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStandardPriceByQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudShowHistRowsNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvSalePriceHistory
            // 
            this.dgvSalePriceHistory.AllowUserToAddRows = false;
            this.dgvSalePriceHistory.AllowUserToDeleteRows = false;
            this.dgvSalePriceHistory.AllowUserToResizeColumns = false;
            this.dgvSalePriceHistory.AllowUserToResizeRows = false;
            this.dgvSalePriceHistory.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSalePriceHistory.BackgroundColor = Color.White;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = Color.Sienna;
            dataGridViewCellStyle1.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle1.ForeColor = Color.Gainsboro;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dgvSalePriceHistory.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSalePriceHistory.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvSalePriceHistory.EnableHeadersVisualStyles = false;
            this.dgvSalePriceHistory.Location = new Point(13, 370);
            this.dgvSalePriceHistory.Margin = new Padding(3, 4, 3, 4);
            this.dgvSalePriceHistory.MultiSelect = false;
            this.dgvSalePriceHistory.Name = "dgvSalePriceHistory";
            this.dgvSalePriceHistory.ReadOnly = true;
            this.dgvSalePriceHistory.RowHeadersVisible = false;
            this.dgvSalePriceHistory.RowTemplate.Height = 24;
            this.dgvSalePriceHistory.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvSalePriceHistory.Size = new Size(397, 124);
            this.dgvSalePriceHistory.TabIndex = 10;
            this.dgvSalePriceHistory.CellClick += new DataGridViewCellEventHandler(this.dgvSalePriceHistory_CellClick);
            this.dgvSalePriceHistory.KeyDown += new KeyEventHandler(this.dgvSalePriceHistory_KeyDown);
            this.dgvSalePriceHistory.KeyUp += new KeyEventHandler(this.dgvSalePriceHistory_KeyUp);
            // 
            // dgvStandardPriceByCustomerType
            // 
            this.dgvStandardPriceByCustomerType.AllowUserToAddRows = false;
            this.dgvStandardPriceByCustomerType.AllowUserToDeleteRows = false;
            this.dgvStandardPriceByCustomerType.AllowUserToResizeColumns = false;
            this.dgvStandardPriceByCustomerType.AllowUserToResizeRows = false;
            this.dgvStandardPriceByCustomerType.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvStandardPriceByCustomerType.BackgroundColor = Color.White;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = Color.Sienna;
            dataGridViewCellStyle2.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle2.ForeColor = Color.Gainsboro;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dgvStandardPriceByCustomerType.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvStandardPriceByCustomerType.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvStandardPriceByCustomerType.Dock = DockStyle.Fill;
            this.dgvStandardPriceByCustomerType.EnableHeadersVisualStyles = false;
            this.dgvStandardPriceByCustomerType.Location = new Point(0, 0);
            this.dgvStandardPriceByCustomerType.Margin = new Padding(3, 4, 3, 4);
            this.dgvStandardPriceByCustomerType.MultiSelect = false;
            this.dgvStandardPriceByCustomerType.Name = "dgvStandardPriceByCustomerType";
            this.dgvStandardPriceByCustomerType.ReadOnly = true;
            this.dgvStandardPriceByCustomerType.RowHeadersVisible = false;
            this.dgvStandardPriceByCustomerType.RowTemplate.Height = 24;
            this.dgvStandardPriceByCustomerType.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvStandardPriceByCustomerType.Size = new Size(392, 141);
            this.dgvStandardPriceByCustomerType.TabIndex = 7;
            this.dgvStandardPriceByCustomerType.CellClick += new DataGridViewCellEventHandler(this.dgvStandardPriceByCustomerType_CellClick);
            this.dgvStandardPriceByCustomerType.KeyDown += new KeyEventHandler(this.dgvStandardPriceByCustomerType_KeyDown);
            this.dgvStandardPriceByCustomerType.KeyUp += new KeyEventHandler(this.dgvStandardPriceByCustomerType_KeyUp);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = Color.Transparent;
            this.label22.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.label22.ForeColor = Color.Black;
            this.label22.Location = new Point(14, 352);
            this.label22.Name = "label22";
            this.label22.Size = new Size(218, 14);
            this.label22.TabIndex = 9;
            this.label22.Text = "เลือก : ราคาจากประวัติการซื้อของลูกค้า";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = Color.Transparent;
            this.label21.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.label21.ForeColor = Color.Black;
            this.label21.Location = new Point(14, 151);
            this.label21.Name = "label21";
            this.label21.Size = new Size(133, 14);
            this.label21.TabIndex = 8;
            this.label21.Text = "เลือก : ราคาที่กำหนดไว้";
            // 
            // pbxClose
            // 
            this.pbxClose.BackColor = Color.Transparent;
            this.pbxClose.Cursor = Cursors.Hand;
            this.pbxClose.Image = ((Image)(resources.GetObject("pbxClose.Image")));
            this.pbxClose.Location = new Point(380, 8);
            this.pbxClose.Margin = new Padding(3, 4, 3, 4);
            this.pbxClose.Name = "pbxClose";
            this.pbxClose.Size = new Size(33, 20);
            this.pbxClose.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbxClose.TabIndex = 11;
            this.pbxClose.TabStop = false;
            this.toolTip1.SetToolTip(this.pbxClose, "ปิด");
            this.pbxClose.MouseLeave += new EventHandler(this.pbxClose_MouseLeave);
            this.pbxClose.Click += new EventHandler(this.pbxClose_Click);
            this.pbxClose.MouseDown += new MouseEventHandler(this.pbxClose_MouseDown);
            this.pbxClose.MouseHover += new EventHandler(this.pbxClose_MouseHover);
            this.pbxClose.MouseUp += new MouseEventHandler(this.pbxClose_MouseUp);
            // 
            // pbxDefinePrice
            // 
            this.pbxDefinePrice.BackColor = Color.Transparent;
            this.pbxDefinePrice.Cursor = Cursors.Hand;
            this.pbxDefinePrice.Image = BradeLix.Properties.Resources.bt_define_price01;
            this.pbxDefinePrice.Location = new Point(255, 4);
            this.pbxDefinePrice.Margin = new Padding(3, 4, 3, 4);
            this.pbxDefinePrice.Name = "pbxDefinePrice";
            this.pbxDefinePrice.Size = new Size(120, 28);
            this.pbxDefinePrice.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pbxDefinePrice.TabIndex = 12;
            this.pbxDefinePrice.TabStop = false;
            this.pbxDefinePrice.MouseLeave += new EventHandler(this.pbxDefinePrice_MouseLeave);
            this.pbxDefinePrice.Click += new EventHandler(this.pbxDefinePrice_Click);
            this.pbxDefinePrice.MouseDown += new MouseEventHandler(this.pbxDefinePrice_MouseDown);
            this.pbxDefinePrice.MouseHover += new EventHandler(this.pbxDefinePrice_MouseHover);
            this.pbxDefinePrice.MouseUp += new MouseEventHandler(this.pbxDefinePrice_MouseUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.ForeColor = Color.DarkSalmon;
            this.label1.Location = new Point(14, 102);
            this.label1.Name = "label1";
            this.label1.Size = new Size(54, 14);
            this.label1.TabIndex = 13;
            this.label1.Text = "รหัสสินค้า";
            // 
            // lbItemCode
            // 
            this.lbItemCode.AutoSize = true;
            this.lbItemCode.BackColor = Color.Transparent;
            this.lbItemCode.Font = new Font("Tahoma", 9F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(222)));
            this.lbItemCode.ForeColor = Color.DarkOrange;
            this.lbItemCode.Location = new Point(76, 102);
            this.lbItemCode.Name = "lbItemCode";
            this.lbItemCode.Size = new Size(25, 14);
            this.lbItemCode.TabIndex = 14;
            this.lbItemCode.Text = "xxx";
            // 
            // lbCustomerType
            // 
            this.lbCustomerType.BackColor = Color.Transparent;
            this.lbCustomerType.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerType.ForeColor = Color.MediumBlue;
            this.lbCustomerType.Location = new Point(292, 50);
            this.lbCustomerType.Name = "lbCustomerType";
            this.lbCustomerType.Size = new Size(114, 14);
            this.lbCustomerType.TabIndex = 16;
            this.lbCustomerType.Text = "xxx";
            this.lbCustomerType.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbTradeName
            // 
            this.lbTradeName.BackColor = Color.Transparent;
            this.lbTradeName.Font = new Font("Tahoma", 9F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(222)));
            this.lbTradeName.ForeColor = Color.DarkOrange;
            this.lbTradeName.Location = new Point(16, 122);
            this.lbTradeName.Name = "lbTradeName";
            this.lbTradeName.Size = new Size(291, 14);
            this.lbTradeName.TabIndex = 17;
            this.lbTradeName.Text = "xxx";
            // 
            // lbCustomerId
            // 
            this.lbCustomerId.BackColor = Color.Transparent;
            this.lbCustomerId.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerId.ForeColor = Color.MediumBlue;
            this.lbCustomerId.Location = new Point(76, 50);
            this.lbCustomerId.Name = "lbCustomerId";
            this.lbCustomerId.Size = new Size(108, 14);
            this.lbCustomerId.TabIndex = 18;
            this.lbCustomerId.Text = "xxx";
            // 
            // lbCustomerName
            // 
            this.lbCustomerName.BackColor = Color.Transparent;
            this.lbCustomerName.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
            this.lbCustomerName.ForeColor = Color.MediumBlue;
            this.lbCustomerName.Location = new Point(76, 75);
            this.lbCustomerName.Name = "lbCustomerName";
            this.lbCustomerName.Size = new Size(297, 14);
            this.lbCustomerName.TabIndex = 19;
            this.lbCustomerName.Text = "xxx";
            // 
            // lbLotNo
            // 
            this.lbLotNo.AutoSize = true;
            this.lbLotNo.BackColor = Color.Transparent;
            this.lbLotNo.Font = new Font("Tahoma", 9F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(222)));
            this.lbLotNo.ForeColor = Color.DarkOrange;
            this.lbLotNo.Location = new Point(251, 102);
            this.lbLotNo.Name = "lbLotNo";
            this.lbLotNo.Size = new Size(25, 14);
            this.lbLotNo.TabIndex = 21;
            this.lbLotNo.Text = "xxx";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.ForeColor = Color.DarkSalmon;
            this.label4.Location = new Point(217, 102);
            this.label4.Name = "label4";
            this.label4.Size = new Size(28, 14);
            this.label4.TabIndex = 20;
            this.label4.Text = "ล็อต";
            // 
            // lbUnit
            // 
            this.lbUnit.BackColor = Color.Transparent;
            this.lbUnit.Font = new Font("Tahoma", 9F, FontStyle.Underline, GraphicsUnit.Point, ((byte)(222)));
            this.lbUnit.ForeColor = Color.DarkOrange;
            this.lbUnit.Location = new Point(350, 122);
            this.lbUnit.Name = "lbUnit";
            this.lbUnit.Size = new Size(56, 14);
            this.lbUnit.TabIndex = 23;
            this.lbUnit.Text = "xxx";
            this.lbUnit.TextAlign = ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.ForeColor = Color.DarkSalmon;
            this.label3.Location = new Point(313, 122);
            this.label3.Name = "label3";
            this.label3.Size = new Size(35, 14);
            this.label3.TabIndex = 22;
            this.label3.Text = "หน่วย";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("Tahoma", 9F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = Color.Red;
            this.label2.Location = new Point(343, 33);
            this.label2.Name = "label2";
            this.label2.Size = new Size(67, 14);
            this.label2.TabIndex = 26;
            this.label2.Text = "ปิด Ctrl + X";
            // 
            // tc_standardPrice
            // 
            this.tc_standardPrice.Controls.Add(this.tp_PriceByCustomerType);
            this.tc_standardPrice.Controls.Add(this.tp_PriceByQty);
            this.tc_standardPrice.Location = new Point(12, 168);
            this.tc_standardPrice.Name = "tc_standardPrice";
            this.tc_standardPrice.SelectedIndex = 0;
            this.tc_standardPrice.Size = new Size(400, 168);
            this.tc_standardPrice.TabIndex = 27;
            // 
            // tp_PriceByCustomerType
            // 
            this.tp_PriceByCustomerType.Controls.Add(this.dgvStandardPriceByCustomerType);
            this.tp_PriceByCustomerType.Location = new Point(4, 23);
            this.tp_PriceByCustomerType.Margin = new Padding(0);
            this.tp_PriceByCustomerType.Name = "tp_PriceByCustomerType";
            this.tp_PriceByCustomerType.Size = new Size(392, 141);
            this.tp_PriceByCustomerType.TabIndex = 0;
            this.tp_PriceByCustomerType.Text = "ตามประเภทลูกค้า";
            this.tp_PriceByCustomerType.UseVisualStyleBackColor = true;
            // 
            // tp_PriceByQty
            // 
            this.tp_PriceByQty.Controls.Add(this.dgvStandardPriceByQty);
            this.tp_PriceByQty.Location = new Point(4, 25);
            this.tp_PriceByQty.Margin = new Padding(0);
            this.tp_PriceByQty.Name = "tp_PriceByQty";
            this.tp_PriceByQty.Size = new Size(392, 139);
            this.tp_PriceByQty.TabIndex = 1;
            this.tp_PriceByQty.Text = "ตามจำนวนซื้อ";
            this.tp_PriceByQty.UseVisualStyleBackColor = true;
            // 
            // dgvStandardPriceByQty
            // 
            this.dgvStandardPriceByQty.AllowUserToAddRows = false;
            this.dgvStandardPriceByQty.AllowUserToDeleteRows = false;
            this.dgvStandardPriceByQty.AllowUserToResizeColumns = false;
            this.dgvStandardPriceByQty.AllowUserToResizeRows = false;
            this.dgvStandardPriceByQty.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvStandardPriceByQty.BackgroundColor = Color.White;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = Color.Sienna;
            dataGridViewCellStyle3.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            dataGridViewCellStyle3.ForeColor = Color.Gainsboro;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            this.dgvStandardPriceByQty.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvStandardPriceByQty.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvStandardPriceByQty.Dock = DockStyle.Fill;
            this.dgvStandardPriceByQty.Enabled = false;
            this.dgvStandardPriceByQty.EnableHeadersVisualStyles = false;
            this.dgvStandardPriceByQty.Location = new Point(0, 0);
            this.dgvStandardPriceByQty.Margin = new Padding(3, 4, 3, 4);
            this.dgvStandardPriceByQty.MultiSelect = false;
            this.dgvStandardPriceByQty.Name = "dgvStandardPriceByQty";
            this.dgvStandardPriceByQty.ReadOnly = true;
            this.dgvStandardPriceByQty.RowHeadersVisible = false;
            this.dgvStandardPriceByQty.RowTemplate.Height = 24;
            this.dgvStandardPriceByQty.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvStandardPriceByQty.Size = new Size(392, 139);
            this.dgvStandardPriceByQty.TabIndex = 8;
            this.dgvStandardPriceByQty.CellClick += new DataGridViewCellEventHandler(this.dgvStandardPriceByQty_CellClick);
            this.dgvStandardPriceByQty.KeyDown += new KeyEventHandler(this.dgvStandardPriceByQty_KeyDown);
            this.dgvStandardPriceByQty.KeyUp += new KeyEventHandler(this.dgvStandardPriceByQty_KeyUp);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.ForeColor = Color.SteelBlue;
            this.label5.Location = new Point(14, 50);
            this.label5.Name = "label5";
            this.label5.Size = new Size(54, 14);
            this.label5.TabIndex = 28;
            this.label5.Text = "รหัสลูกค้า";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = Color.Transparent;
            this.label6.ForeColor = Color.SteelBlue;
            this.label6.Location = new Point(14, 75);
            this.label6.Name = "label6";
            this.label6.Size = new Size(49, 14);
            this.label6.TabIndex = 29;
            this.label6.Text = "ชื่อลูกค้า";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = Color.Transparent;
            this.label7.ForeColor = Color.SteelBlue;
            this.label7.Location = new Point(216, 50);
            this.label7.Name = "label7";
            this.label7.Size = new Size(72, 14);
            this.label7.TabIndex = 30;
            this.label7.Text = "ประเภทลูกค้า";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Location = new Point(11, 143);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(399, 4);
            this.panel1.TabIndex = 31;
            // 
            // nudShowHistRowsNumber
            // 
            this.nudShowHistRowsNumber.Location = new Point(348, 346);
            this.nudShowHistRowsNumber.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.nudShowHistRowsNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudShowHistRowsNumber.Name = "nudShowHistRowsNumber";
            this.nudShowHistRowsNumber.Size = new Size(62, 22);
            this.nudShowHistRowsNumber.TabIndex = 32;
            this.nudShowHistRowsNumber.TextAlign = HorizontalAlignment.Center;
            this.nudShowHistRowsNumber.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudShowHistRowsNumber.ValueChanged += new EventHandler(this.nudShowHistRowsNumber_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.Transparent;
            this.label8.ForeColor = Color.DarkGreen;
            this.label8.Location = new Point(255, 352);
            this.label8.Name = "label8";
            this.label8.Size = new Size(91, 14);
            this.label8.TabIndex = 33;
            this.label8.Text = "แสดงสูงสุด(แถว)";
            // 
            // form_ItemPrice
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = BradeLix.Properties.Resources.BG_Panel_PosUnitPrice;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(423, 509);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.nudShowHistRowsNumber);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lbUnit);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tc_standardPrice);
            this.Controls.Add(this.lbLotNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lbCustomerName);
            this.Controls.Add(this.lbTradeName);
            this.Controls.Add(this.lbItemCode);
            this.Controls.Add(this.lbCustomerId);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbCustomerType);
            this.Controls.Add(this.pbxDefinePrice);
            this.Controls.Add(this.pbxClose);
            this.Controls.Add(this.dgvSalePriceHistory);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label21);
            this.DoubleBuffered = true;
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
            this.ForeColor = Color.Black;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "form_ItemPrice";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "form_ItemPrice";
            this.Load += new EventHandler(this.form_ItemPrice_Load);
            this.Shown += new EventHandler(this.form_ItemPrice_Shown);
            this.MouseDown += new MouseEventHandler(this.form_ItemPrice_MouseDown);
            this.KeyUp += new KeyEventHandler(this.form_ItemPrice_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSalePriceHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStandardPriceByCustomerType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbxDefinePrice)).EndInit();
            this.tc_standardPrice.ResumeLayout(false);
            this.tp_PriceByCustomerType.ResumeLayout(false);
            this.tp_PriceByQty.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvStandardPriceByQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudShowHistRowsNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Only stores the context here. No database work runs until Load and Shown, so the caller
        /// can subscribe to PriceSelected and IM_OpenLotInfo between construction and showing the
        /// form.
        /// </summary>
        public form_ItemPrice(string itemCode, string lotNo, string unitId,
            string customerId, string invoiceNo, string customerType,
            decimal minQty, int priceMode, PriceSource priceSource)
        {
            InitializeComponent();
            this.itemCode = itemCode;
            this.lotNo = lotNo;
            this.unitId = unitId;
            this.customerId = customerId;
            this.invoiceNo = invoiceNo;
            this.customerType = customerType;
            this.minQty = minQty;
            this.priceMode = priceMode;
            this.priceSource = priceSource;
            
            // Clips the borderless window to a rectangle with corners rounded by 25 pixels. The
            // region uses the size the form has at this point, so a later resize is not reflected
            // in the clipping.
            this.Region = Region.FromHrgn(UI_FORM_BASE.CreateRoundRectRgn(0, 0, this.Width, this.Height, 25, 25));
        }

        /// <summary>
        /// Makes a value usable inside the single-quoted SQL literals built below by doubling each
        /// apostrophe, so ab'c becomes ab''c. A null input becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Columns are created here, before Shown, because every reload method writes cells by
        /// column name and would fail on a grid without those columns.
        /// </summary>
        private void form_ItemPrice_Load(object sender, EventArgs e)
        {
            set_dgvStandardPriceByCustomerType();
            set_dgvStandardPriceByQty();
            set_dgvSalePriceHistory();
        }

        /// <summary>
        /// Order matters: the reloads must finish before activate_selected_unitprice_row, which
        /// scans the rows they add.
        /// </summary>
        private void form_ItemPrice_Shown(object sender, EventArgs e)
        {
            set_form_values();
            reload_dgvStandardPriceByCustomerType();
            reload_dgvStandardPriceByQty();
            reload_dgvSalePriceHistory();

            activate_selected_unitprice_row();
        }
        /// <summary>
        /// Escape closes the form, and the key is still passed on to the base processing
        /// afterwards.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape:
                    this.Close();
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }
        /// <summary>
        /// Ctrl+X closes the form. This handler fires only while the form itself has focus, because
        /// KeyPreview is not set here, which is why each grid repeats the same check in its own
        /// KeyUp.
        /// </summary>
        private void form_ItemPrice_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.X :
                    if (e.Control == true)
                    {
                        this.Close();
                    }
                    break;
            }
        }

        /// <summary>
        /// Lets the user drag the captionless form. Releasing the mouse capture and sending
        /// WM_NCLBUTTONDOWN with HTCAPTION makes Windows treat a left press anywhere on the form as
        /// a press on the title bar.
        /// </summary>
        private void form_ItemPrice_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                UI_FORM_BASE.ReleaseCapture();
                UI_FORM_BASE.SendMessage(this.Handle, UI_FORM_BASE.WM_NCLBUTTONDOWN, UI_FORM_BASE.HTCAPTION, 0);
            }
        }
        /// <summary>
        /// Fills the header labels. Codes are copied straight from the fields, while names are
        /// looked up through four separate DTOs, each with its own open connection. The DTOs are
        /// closed in reverse order of opening once all labels are set.
        /// </summary>
        private void set_form_values()
        {
            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = NewDbConnection();
            dtoItem.dbOpen();

            DTO_Unit dtoUnit = new DTO_Unit();
            dtoUnit.Connection = NewDbConnection();
            dtoUnit.dbOpen();

            DTO_Customer dtoCust = new DTO_Customer();
            dtoCust.Connection = NewDbConnection();
            dtoCust.dbOpen();

            DTO_CustomerType dtoCt = new DTO_CustomerType();
            dtoCt.Connection = NewDbConnection();
            dtoCt.dbOpen();

            lbItemCode.Text = this.itemCode;
            lbLotNo.Text = this.lotNo;
            lbTradeName.Text = dtoItem.GetTradeName(this.itemCode);
            lbUnit.Text = dtoUnit.GetUnitDescriptionLocal(this.unitId);
            lbCustomerType.Text = dtoCt.GetCustomerTypeName(this.customerType);
            lbCustomerId.Text = this.customerId;
            lbCustomerName.Text = dtoCust.GetProperName(this.customerId);

            dtoCt.dbClose();
            dtoCust.dbClose();
            dtoUnit.dbClose();
            dtoItem.dbClose();
        }
        /// <summary>
        /// Builds the columns by hand because AutoGenerateColumns is off. The hidden customerType
        /// and priceMode columns must keep these names, since reload, selection and highlight code
        /// all index cells by them.
        /// </summary>
        private void set_dgvStandardPriceByCustomerType()
        {
            UTIL_DataGridViewHelper ut = new UTIL_DataGridViewHelper();
            // --- 1. Set Header Text 
            dgvStandardPriceByCustomerType.AutoGenerateColumns = false;

            DataGridViewTextBoxColumn dc02 = ut.CreateDgvTextBoxColumn("customerType", "customer_type", "");
            dc02.Visible = false;
            DataGridViewTextBoxColumn dc06 = ut.CreateDgvTextBoxColumn("priceMode", "", "");
            dc06.Visible = false;
           
            // The visible code column shows the customer type with a suffix added in reload: "/L"
            // for a lot price and "/I" for an item price.
            DataGridViewTextBoxColumn dc03 = ut.CreateDgvTextBoxColumn("customerTypeCode", "", "รหัส/ระดับ");
            dc03.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dc03.DefaultCellStyle.Font = new Font(dgvStandardPriceByCustomerType.DefaultCellStyle.Font, FontStyle.Bold);
            dc03.FillWeight = 70;
            DataGridViewTextBoxColumn dc04 = ut.CreateDgvTextBoxColumn("customerTypeName", "", "ประเภทลูกค้า");
            dc04.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dc04.FillWeight = 160;

            DataGridViewTextBoxColumn dc05 = ut.CreateDgvTextBoxColumn("unitPrice", "", "ราคา");
            dc05.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dc05.DefaultCellStyle.Font = new Font(dgvStandardPriceByCustomerType.DefaultCellStyle.Font, FontStyle.Bold);
            dc05.FillWeight = 70;

            // --- 2. Add Column to Header
            dgvStandardPriceByCustomerType.Columns.Add(dc02);
            dgvStandardPriceByCustomerType.Columns.Add(dc06);
            dgvStandardPriceByCustomerType.Columns.Add(dc03);
            dgvStandardPriceByCustomerType.Columns.Add(dc04);
            dgvStandardPriceByCustomerType.Columns.Add(dc05);
        }

        /// <summary>
        /// Rebuilds the grid in two passes: prices set for the lot come first, then prices set for
        /// the item code, both limited to the form's unit. Each query joins its price table (alias
        /// a) to sal_customer_type (alias b) with an inner join, so a price whose customer type has
        /// no matching row is not shown. Rows are ordered by customer type within each pass.
        /// </summary>
        private void reload_dgvStandardPriceByCustomerType()
        {
            this.dgvStandardPriceByCustomerType.Rows.Clear();


            //----- load price by lot
            DTO_LotUnitPrice dtoLotUnitPrice = new DTO_LotUnitPrice();
            dtoLotUnitPrice.Connection = NewDbConnection();
            dtoLotUnitPrice.dbOpen();

            string[] t1 = { "sal_customer_type" };
            // Join keys are given in pairs, one pair per joined table, and j must hold one join
            // type for each table in t1.
            string[] t2 = { "a.customer_type", "b.customer_type" };  //pk on a,b only

            JoinType[] j = 
                 { JoinType.Inner 
                 }; // <--- join type num must = tables will be join eg. (3 tables above = 3 jointype)

            // A fixed text suffix is concatenated onto the customer type name in SQL, so lot rows
            // and item rows read differently in the name column.
            string[] f = { "a.customer_type", "b.customer_type_name || '(ตามล็อต)' AS customer_type_text", "a.lot_unit_price" }; //first 0 first table. 
            string w = "a.lot_no='" + SqlText(this.lotNo) + "' AND a.unit_id='" + SqlText(this.unitId) + "'";
            string[] ob = { "a.customer_type" };
            System.Data.DataTable lotPriceTable = dtoLotUnitPrice.GetJoinDataTable(t1, t2, j, f, w, ob);
            if (lotPriceTable.Rows.Count > 0)
            {
                int Rowindex = -1;
                for (int n = 0; n < lotPriceTable.Rows.Count; n++)
                {
                    Rowindex = this.dgvStandardPriceByCustomerType.Rows.Add();
                    this.dgvStandardPriceByCustomerType["customerType", Rowindex].Value = lotPriceTable.Rows[n]["customer_type"].ToString();
                    // Lot rows are tagged with priceMode "0". activate_selected_unitprice_row
                    // matches this tag together with the customer type.
                    this.dgvStandardPriceByCustomerType["priceMode", Rowindex].Value = "0";
                    this.dgvStandardPriceByCustomerType["customerTypeCode", Rowindex].Value = lotPriceTable.Rows[n]["customer_type"].ToString() + "/L";
                    this.dgvStandardPriceByCustomerType["customerTypeName", Rowindex].Value = lotPriceTable.Rows[n]["customer_type_text"].ToString();
                    // The price is stored as formatted text with CurrencyDecimalShow decimals.
                    // selectStandardPriceByCustomerType later converts it back with
                    // UTIL_Data.ToDecimal.
                    this.dgvStandardPriceByCustomerType["unitPrice", Rowindex].Value = UTIL_Data.ToProperText(lotPriceTable.Rows[n]["lot_unit_price"], APP_Config.CurrencyDecimalShow, true);

                    // Lot rows get a LightGoldenrodYellow and Navy cell style, set per cell on the
                    // three visible columns, to set them apart from the Ivory and SlateBlue item
                    // rows added below.
                    this.dgvStandardPriceByCustomerType["customerTypeCode", Rowindex].Style.BackColor = Color.LightGoldenrodYellow;
                    this.dgvStandardPriceByCustomerType["customerTypeName", Rowindex].Style.BackColor = Color.LightGoldenrodYellow;
                    this.dgvStandardPriceByCustomerType["unitPrice", Rowindex].Style.BackColor = Color.LightGoldenrodYellow;

                    this.dgvStandardPriceByCustomerType["customerTypeCode", Rowindex].Style.ForeColor = Color.Navy;
                    this.dgvStandardPriceByCustomerType["customerTypeName", Rowindex].Style.ForeColor = Color.Navy;
                    this.dgvStandardPriceByCustomerType["unitPrice", Rowindex].Style.ForeColor = Color.Navy;

                    this.dgvStandardPriceByCustomerType["customerTypeCode", Rowindex].Style.SelectionBackColor = Color.Goldenrod;
                    this.dgvStandardPriceByCustomerType["customerTypeName", Rowindex].Style.SelectionBackColor = Color.Goldenrod;
                    this.dgvStandardPriceByCustomerType["unitPrice", Rowindex].Style.SelectionBackColor = Color.Goldenrod;

                    this.dgvStandardPriceByCustomerType["customerTypeCode", Rowindex].Style.SelectionForeColor = Color.White;
                    this.dgvStandardPriceByCustomerType["customerTypeName", Rowindex].Style.SelectionForeColor = Color.White;
                    this.dgvStandardPriceByCustomerType["unitPrice", Rowindex].Style.SelectionForeColor = Color.White;

                }
            }
            dtoLotUnitPrice.dbClose();
            //-----------

            //----- load price by item
            DTO_ItemUnitPrice dtoItemUnitPrice = new DTO_ItemUnitPrice();
            dtoItemUnitPrice.Connection = NewDbConnection();
            dtoItemUnitPrice.dbOpen();

            string[] t3 = { "sal_customer_type" };
            string[] t4 = { "a.customer_type", "b.customer_type" };  //pk on a,b only

            JoinType[] j2 = 
                 { JoinType.Inner 
                 }; // <--- join type num must = tables will be join eg. (3 tables above = 3 jointype)

            string[] f2 = { "a.customer_type", "b.customer_type_name || '(ตามรหัสสินค้า)' AS customer_type_text", "a.item_unit_price" }; //first 0 first table. 
            string w2 = "a.item_code='" + SqlText(this.itemCode) + "' AND a.unit_id='" + SqlText(this.unitId) + "'";
            string[] ob2 = { "a.customer_type" };
            System.Data.DataTable itemPriceTable = dtoItemUnitPrice.GetJoinDataTable(t3, t4, j2, f2, w2, ob2);
            if (itemPriceTable.Rows.Count > 0)
            {
                int Rowindex = -1;
                for (int n = 0; n < itemPriceTable.Rows.Count; n++)
                {
                    Rowindex = this.dgvStandardPriceByCustomerType.Rows.Add();
                    this.dgvStandardPriceByCustomerType["customerType", Rowindex].Value = itemPriceTable.Rows[n]["customer_type"].ToString();
                    // Item rows are tagged with priceMode "1", so a customer type that has both a
                    // lot and an item price gives two rows that can still be told apart.
                    this.dgvStandardPriceByCustomerType["priceMode", Rowindex].Value = "1";
                    this.dgvStandardPriceByCustomerType["customerTypeCode", Rowindex].Value = itemPriceTable.Rows[n]["customer_type"].ToString() + "/I";
                    this.dgvStandardPriceByCustomerType["customerTypeName", Rowindex].Value = itemPriceTable.Rows[n]["customer_type_text"].ToString();
                    this.dgvStandardPriceByCustomerType["unitPrice", Rowindex].Value = UTIL_Data.ToProperText(itemPriceTable.Rows[n]["item_unit_price"], APP_Config.CurrencyDecimalShow, true);

                    this.dgvStandardPriceByCustomerType["customerTypeCode", Rowindex].Style.BackColor = Color.Ivory;
                    this.dgvStandardPriceByCustomerType["customerTypeName", Rowindex].Style.BackColor =Color.Ivory;
                    this.dgvStandardPriceByCustomerType["unitPrice", Rowindex].Style.BackColor = Color.Ivory;

                    this.dgvStandardPriceByCustomerType["customerTypeCode", Rowindex].Style.ForeColor = Color.SlateBlue;
                    this.dgvStandardPriceByCustomerType["customerTypeName", Rowindex].Style.ForeColor = Color.SlateBlue;
                    this.dgvStandardPriceByCustomerType["unitPrice", Rowindex].Style.ForeColor = Color.SlateBlue;

                    this.dgvStandardPriceByCustomerType["customerTypeCode", Rowindex].Style.SelectionBackColor = Color.Goldenrod;
                    this.dgvStandardPriceByCustomerType["customerTypeName", Rowindex].Style.SelectionBackColor = Color.Goldenrod;
                    this.dgvStandardPriceByCustomerType["unitPrice", Rowindex].Style.SelectionBackColor = Color.Goldenrod;

                    this.dgvStandardPriceByCustomerType["customerTypeCode", Rowindex].Style.SelectionForeColor = Color.White;
                    this.dgvStandardPriceByCustomerType["customerTypeName", Rowindex].Style.SelectionForeColor = Color.White;
                    this.dgvStandardPriceByCustomerType["unitPrice", Rowindex].Style.SelectionForeColor = Color.White;
                }
            }
            dtoItemUnitPrice.dbClose();
            //----------------------------------------
        }
        /// <summary>
        /// Clears any default selection in all three grids first, so only the row matching the
        /// price currently in use stays highlighted. For example, with priceMode 1 and customerType
        /// A, the row with code A/I is selected and the row A/L is not.
        /// </summary>
        private void activate_selected_unitprice_row()
        {
            this.dgvStandardPriceByCustomerType.ClearSelection();
            this.dgvStandardPriceByQty.ClearSelection();
            this.dgvSalePriceHistory.ClearSelection();

            switch (this.priceMode)
            {
                case 0:
                case 1:
                    tc_standardPrice.SelectedTab = tp_PriceByCustomerType;
                    for (int n = 0; n < this.dgvStandardPriceByCustomerType.Rows.Count; n++)
                    {
                        // A null check covers rows without a customerType value. Every row added
                        // by reload sets it.
                        if (this.dgvStandardPriceByCustomerType["customerType", n].Value != null)
                        {
                            if (this.dgvStandardPriceByCustomerType["customerType", n].Value.ToString() == this.customerType 
                                && UTIL_Data.ToInt32(this.dgvStandardPriceByCustomerType["priceMode", n].Value) == this.priceMode)
                            {
                                this.dgvStandardPriceByCustomerType.Rows[n].Selected = true;
                            }
                        }
                    }
                    break;
                case 2:
                    // Switches to the quantity tab and matches on minimum quantity. The cell holds
                    // formatted text, so it is converted back with UTIL_Data.ToDecimal before
                    // comparing with minQty.
                    tc_standardPrice.SelectedTab = tp_PriceByQty;
                    for (int n = 0; n < this.dgvStandardPriceByQty.Rows.Count; n++)
                    {
                        if (this.dgvStandardPriceByQty["minQty", n].Value != null)
                        {
                            if (UTIL_Data.ToDecimal(this.dgvStandardPriceByQty["minQty", n].Value) == this.minQty )
                            {
                                this.dgvStandardPriceByQty.Rows[n].Selected = true;
                            }
                        }
                    }
                    break;
                // A price taken from history (-1), or any unknown mode, leaves every grid without
                // a selection.
                case -1:
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the cell colours at grid level, unlike the per-cell styling of the customer-type
        /// grid, because every row of this grid looks the same.
        /// </summary>
        private void set_dgvStandardPriceByQty()
        {
            UTIL_DataGridViewHelper ut = new UTIL_DataGridViewHelper();
            // --- 1. Set Header Text 
            dgvStandardPriceByQty.AutoGenerateColumns = false;
            dgvStandardPriceByQty.DefaultCellStyle.BackColor = Color.Ivory;
            dgvStandardPriceByQty.DefaultCellStyle.ForeColor = Color.SlateBlue;
            dgvStandardPriceByQty.DefaultCellStyle.SelectionBackColor = Color.Goldenrod;
            dgvStandardPriceByQty.DefaultCellStyle.SelectionForeColor = Color.White;

            // Hidden key column. It is filled on reload but not read by the selection code shown
            // here.
            DataGridViewTextBoxColumn dc02 = ut.CreateDgvTextBoxColumn("lpId", "lp_id", "");
            dc02.Visible = false;

            DataGridViewTextBoxColumn dc03 = ut.CreateDgvTextBoxColumn("minQty", "min_qty", "จำนวนตั้งแต่");
            dc03.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dc03.DefaultCellStyle.Font = new Font(dgvStandardPriceByQty.DefaultCellStyle.Font, FontStyle.Bold);
            dc03.FillWeight = 70;
            DataGridViewTextBoxColumn dc04 = ut.CreateDgvTextBoxColumn("amount", "", "ราคารวม");
            dc04.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dc04.DefaultCellStyle.Font = new Font(dgvStandardPriceByQty.DefaultCellStyle.Font, FontStyle.Bold);
            dc04.FillWeight = 130;

            // --- 2. Add Column to Header
            dgvStandardPriceByQty.Columns.Add(dc02);
            dgvStandardPriceByQty.Columns.Add(dc03);
            dgvStandardPriceByQty.Columns.Add(dc04);
        }
        /// <summary>
        /// Loads the quantity price levels for this item and unit from a single table, ordered by
        /// min_qty so the smallest level is on top. Quantities use QtyDecimal and amounts use
        /// CurrencyDecimalShow when formatted.
        /// </summary>
        private void reload_dgvStandardPriceByQty()
        {
            this.dgvStandardPriceByQty.Rows.Clear();

            //----- load price by item
            DTO_ItemLevelPrice dtolevelPrice = new DTO_ItemLevelPrice();
            dtolevelPrice.Connection = NewDbConnection();
            dtolevelPrice.dbOpen();

            string[] t3 = { "lp_id", "min_qty", "item_level_amount" };
            string w3 = "item_code='" + SqlText(this.itemCode) + "' AND unit_id='" + SqlText(this.unitId) + "'";
            string[] orb3 = { "min_qty" };
            System.Data.DataTable levelPriceTable = dtolevelPrice.GetDataTable(t3, w3, orb3);
            if (levelPriceTable.Rows.Count > 0)
            {
                int Rowindex = -1;
                for (int n = 0; n < levelPriceTable.Rows.Count; n++)
                {
                    Rowindex = this.dgvStandardPriceByQty.Rows.Add();
                    this.dgvStandardPriceByQty["lpId", Rowindex].Value = levelPriceTable.Rows[n]["lp_id"].ToString();
                    this.dgvStandardPriceByQty["minQty", Rowindex].Value = UTIL_Data.ToProperText(levelPriceTable.Rows[n]["min_qty"], APP_Config.QtyDecimal, true);
                    this.dgvStandardPriceByQty["amount", Rowindex].Value = UTIL_Data.ToProperText(levelPriceTable.Rows[n]["item_level_amount"], APP_Config.CurrencyDecimalShow, true);
                }
            }

            dtolevelPrice.dbClose();
            //----------------------------------------
        }


        private void set_dgvSalePriceHistory()
        {
            UTIL_DataGridViewHelper ut = new UTIL_DataGridViewHelper();
            // --- 1. Set Header Text 
            dgvSalePriceHistory.AutoGenerateColumns = false;

            DataGridViewTextBoxColumn dc02 = ut.CreateDgvTextBoxColumn("sellingDate", "selling_date", "วันที่ซื้อ");
            dc02.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dc02.FillWeight = 100;
            DataGridViewTextBoxColumn dc03 = ut.CreateDgvTextBoxColumn("invoiceNo", "invoice_no", "เลขที่บิล");
            dc03.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dc03.FillWeight = 110;
            DataGridViewTextBoxColumn dc04 = ut.CreateDgvTextBoxColumn("qtyText", "", "จำนวน");
            dc04.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dc04.FillWeight = 97;

            DataGridViewTextBoxColumn dc05 = ut.CreateDgvTextBoxColumn("unitPrice", "", "ราคา/หน่วย");
            dc05.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dc05.DefaultCellStyle.Font = new Font(dgvSalePriceHistory.DefaultCellStyle.Font, FontStyle.Bold);
            dc05.FillWeight = 93;

            // --- 2. Add Column to Header
            dgvSalePriceHistory.Columns.Add(dc02);
            dgvSalePriceHistory.Columns.Add(dc03);
            dgvSalePriceHistory.Columns.Add(dc04);
            dgvSalePriceHistory.Columns.Add(dc05);
        }

        /// <summary>
        /// Reloads the customer's past prices for this item and unit. The query is capped at the
        /// number chosen in nudShowHistRowsNumber through SetLimit, which is called before
        /// GetJoinDataTable so the cap applies to this query.
        /// </summary>
        private void reload_dgvSalePriceHistory()
        {
            this.dgvSalePriceHistory.Rows.Clear();

            // The control's range keeps this between 1 and 5000.
            int nudv = UTIL_Data.ToInt32(nudShowHistRowsNumber.Value);


            DTO_Sal_InvoiceDetail dtoInvoiceDetail = new DTO_Sal_InvoiceDetail();
            dtoInvoiceDetail.Connection = NewDbConnection();
            dtoInvoiceDetail.dbOpen();

            string[] t1 = { "sal_invoice", "inv_unit" };
            // Invoice detail (alias a) joins sal_invoice (alias b) with an inner join on
            // invoice_no, for the customer and date. It joins inv_unit (alias c) with a left join
            // on unit_id, so a line whose unit is missing is still listed.
            string[] t2 = { "a.invoice_no", "b.invoice_no", "a.unit_id", "c.unit_id" };

            JoinType[] j = 
                 { JoinType.Inner 
                  ,JoinType.Left
                 }; // <--- join type num must = tables will be join eg. (3 tables above = 3 jointype)

            
            string[] f = { "b.selling_date", "a.invoice_no", "a.qty", "c.unit_desc_local AS unit_desc", "a.net_unit_price_inc_vat" }; //first 0 first table. 
            // The invoice currently being edited is excluded, so its own lines never show as
            // history. Only this customer's rows for this item and this unit are kept.
            string w = "a.item_code='" + SqlText(this.itemCode) + "' AND a.unit_id='" + SqlText(this.unitId) + "' AND b.customer_id='" + SqlText(this.customerId) + "' AND b.invoice_no<>'" + SqlText(this.invoiceNo) + "'";
            string[] ob = { "b.selling_date" };

            dtoInvoiceDetail.SetLimit(nudv); 
            
            System.Data.DataTable dataTable = dtoInvoiceDetail.GetJoinDataTable(t1, t2, j, f, w, ob, true);
            if (dataTable.Rows.Count > 0)
            {
                int Rowindex = -1;
                for (int n = 0; n < dataTable.Rows.Count; n++)
                {
                    Rowindex = this.dgvSalePriceHistory.Rows.Add();
                    this.dgvSalePriceHistory["invoiceNo", Rowindex].Value = dataTable.Rows[n]["invoice_no"].ToString();
                    // Dates are shown as day/month/year using the current culture's calendar.
                    this.dgvSalePriceHistory["sellingDate", Rowindex].Value = UTIL_Data.ToDateTime(dataTable.Rows[n]["selling_date"]).ToString("dd/MM/yyyy", System.Globalization.DateTimeFormatInfo.CurrentInfo);
                    // Quantity and unit name are shown in one cell. When the left join finds no
                    // unit, the DBNull value turns into an empty string, leaving the quantity with
                    // a trailing space.
                    this.dgvSalePriceHistory["qtyText", Rowindex].Value = UTIL_Data.ToProperText(dataTable.Rows[n]["qty"], APP_Config.QtyDecimal, true) + " " +
                                                                          dataTable.Rows[n]["unit_desc"].ToString();
                    this.dgvSalePriceHistory["unitPrice", Rowindex].Value = UTIL_Data.ToProperText(dataTable.Rows[n]["net_unit_price_inc_vat"], APP_Config.CurrencyDecimalShow, true);
                }
            }
            dtoInvoiceDetail.dbClose();
        }
        /// <summary>
        /// Builds the result from the clicked row. The mode and customer type come from the hidden
        /// columns, and the price is parsed back from the displayed text, so it carries only
        /// CurrencyDecimalShow decimals. The minimum quantity is always 0 for these rows. The event
        /// is raised before Close, so subscribers run while the form is still open.
        /// </summary>
        private void selectStandardPriceByCustomerType(int rowIndex)
        {

            int ipriceMode = UTIL_Data.ToInt32(this.dgvStandardPriceByCustomerType["priceMode", rowIndex].Value);
            string icustomerType = this.dgvStandardPriceByCustomerType["customerType", rowIndex].Value.ToString();
            decimal iminQty = 0;
            decimal iPrice = UTIL_Data.ToDecimal(this.dgvStandardPriceByCustomerType["unitPrice", rowIndex].Value);

            PriceSelectedArgs e = new PriceSelectedArgs(ipriceMode, icustomerType, iminQty, iPrice);

            if (PriceSelectedEvent != null) PriceSelectedEvent(e);
            this.Close();
        }

        /// <summary>
        /// A history price is reported with priceMode -1 and an empty customer type, which marks it
        /// as coming from no standard price row. Only the unit price from the row is passed on.
        /// </summary>
        private void selectSalePriceHistory(int rowIndex)
        {
            int ipriceMode = -1;
            string icustomerType = "";
            decimal iminQty = 0;
            decimal iPrice = UTIL_Data.ToDecimal(this.dgvSalePriceHistory["unitPrice", rowIndex].Value);

            PriceSelectedArgs e = new PriceSelectedArgs(ipriceMode, icustomerType, iminQty, iPrice);

            if (PriceSelectedEvent != null) PriceSelectedEvent(e);
            this.Close();
        }

        /// <summary>
        /// The define-price image shows an up state on hover and a down state on press, and returns
        /// to normal on release or leave. The close button below follows the same pattern.
        /// </summary>
        private void pbxDefinePrice_MouseHover(object sender, EventArgs e)
        {
            this.pbxDefinePrice.Image = BradeLix.Properties.Resources.bt_define_price01_up;
        }

        private void pbxDefinePrice_MouseDown(object sender, MouseEventArgs e)
        {
            this.pbxDefinePrice.Image = BradeLix.Properties.Resources.bt_define_price01_dn;
        }

        private void pbxDefinePrice_MouseUp(object sender, MouseEventArgs e)
        {
            this.pbxDefinePrice.Image = BradeLix.Properties.Resources.bt_define_price01;
        }

        private void pbxDefinePrice_MouseLeave(object sender, EventArgs e)
        {
            this.pbxDefinePrice.Image = BradeLix.Properties.Resources.bt_define_price01;
        }

        /// <summary>
        /// Close runs before IM_OpenLotInfo is raised, so the lot page opened by the subscriber
        /// starts after this popup has begun closing. Only the item code and lot number are passed.
        /// </summary>
        private void pbxDefinePrice_Click(object sender, EventArgs e)
        {
            this.Close();
            IM_OpenLotInfoArgs im = new IM_OpenLotInfoArgs(this.itemCode, this.lotNo);
            if (IM_OpenLotInfoEvent != null) IM_OpenLotInfoEvent(im);
        }

        private void pbxClose_MouseHover(object sender, EventArgs e)
        {
            pbxClose.Image = BradeLix.Properties.Resources.bt_close01_up;
        }

        private void pbxClose_MouseDown(object sender, MouseEventArgs e)
        {
            pbxClose.Image = BradeLix.Properties.Resources.bt_close01_dn;
        }

        private void pbxClose_MouseUp(object sender, MouseEventArgs e)
        {
            pbxClose.Image = BradeLix.Properties.Resources.bt_close01;
        }

        private void pbxClose_MouseLeave(object sender, EventArgs e)
        {
            pbxClose.Image = BradeLix.Properties.Resources.bt_close01;
        }

        private void pbxClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        /// <summary>
        /// Negative row indexes come from clicks on the column header and are ignored.
        /// </summary>
        private void dgvStandardPriceByCustomerType_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            if (rowIndex < 0) return;
            this.selectStandardPriceByCustomerType(rowIndex);
        }

        /// <summary>
        /// Enter picks the selected row. The guard returns when nothing is selected, which is the
        /// state activate_selected_unitprice_row leaves when no row matched.
        /// </summary>
        private void dgvStandardPriceByCustomerType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.dgvStandardPriceByCustomerType.SelectedRows.Count == 0) return;
                int rowIndex = this.dgvStandardPriceByCustomerType.SelectedRows[0].Index;
                this.selectStandardPriceByCustomerType(rowIndex);
            }
        }

        private void dgvStandardPriceByQty_CellClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dgvStandardPriceByQty_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
            }
        }
        /// <summary>
        /// Same header-click guard as the customer-type grid, but the click picks a history price
        /// instead.
        /// </summary>
        private void dgvSalePriceHistory_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            int rowIndex = e.RowIndex;
            if (rowIndex < 0) return;
            this.selectSalePriceHistory(rowIndex);
        }

        private void dgvSalePriceHistory_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (this.dgvSalePriceHistory.SelectedRows.Count == 0) return;
                int rowIndex = this.dgvSalePriceHistory.SelectedRows[0].Index;
                this.selectSalePriceHistory(rowIndex);
            }
        }

        /// <summary>
        /// Each grid repeats the Ctrl+X close because, while a grid has focus, its KeyUp fires
        /// instead of the form's handler.
        /// </summary>
        private void dgvStandardPriceByCustomerType_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.X:
                    if (e.Control == true)
                    {
                        this.Close();
                    }
                    break;
            }
        }

        private void dgvStandardPriceByQty_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.X:
                    if (e.Control == true)
                    {
                        this.Close();
                    }
                    break;
            }
        }

        private void dgvSalePriceHistory_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.X:
                    if (e.Control == true)
                    {
                        this.Close();
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs a fresh query each time the limit changes, with no debounce, so holding the arrow
        /// key triggers one reload per step.
        /// </summary>
        private void nudShowHistRowsNumber_ValueChanged(object sender, EventArgs e)
        {
            this.reload_dgvSalePriceHistory();
        }


    }
}
