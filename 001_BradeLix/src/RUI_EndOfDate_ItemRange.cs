/*
 * A Windows Forms dialog that collects an item range, a report date and a sort order, then opens a
 * ReportView for the current ProgramItemId with those choices. When the form is shown it reads two
 * stored settings: the lookup mode (item code or trade name) and first-character search. It then
 * builds two CTL_AutoComplete lists over inv_item, one for each range text box, and reads the date
 * range type. Changing the mode radio buttons or the search checkbox reconfigures both lists in
 * place and writes the new choice back to the stored settings. Three Switch flags keep those
 * handlers idle while Shown sets the controls from storage, and the Enter key walks focus from the
 * first box to the second box and then to the report button.
 */
using System;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// Builds on RUI_BASE, which supplies NewDbConnection and ProgramItemId, both used below for
    /// settings access and for the report.
    /// </summary>
    public class RUI_EndOfDate_ItemRange : RUI_BASE
    {
        
        /// <summary>
        /// Only the designer controls exist after construction; the two autocomplete lists stay
        /// null until the Shown handler builds them.
        /// </summary>
        public RUI_EndOfDate_ItemRange()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Releases the designer container's components before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
                
        #region " INITIALIZE CONTROL "
        /// <summary>
        /// Designer layout and event wiring. radSort1 starts checked, so item code order is the
        /// default, and cbxAtToday starts unchecked until Shown checks it. Both range text boxes
        /// start Firebrick, which matches trade name mode.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RUI_EndOfDate_ItemRange));
            this.btShowReport = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxAtToday = new System.Windows.Forms.CheckBox();
            this.dtpAtEndOfDate = new System.Windows.Forms.DateTimePicker();
            this.gbxSort = new System.Windows.Forms.GroupBox();
            this.radSort2 = new System.Windows.Forms.RadioButton();
            this.radSort1 = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cbxSearchFromFirstChar = new System.Windows.Forms.CheckBox();
            this.radDefinedByTradeName = new System.Windows.Forms.RadioButton();
            this.radDefinedByItemCode = new System.Windows.Forms.RadioButton();
            this.atcToItem = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.atcFromItem = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.gbxSort.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btShowReport
            // 
            this.btShowReport.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btShowReport.ForeColor = System.Drawing.Color.DarkRed;
            this.btShowReport.Image = global::BradeLix.Properties.Resources.ico_report;
            this.btShowReport.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btShowReport.Location = new System.Drawing.Point(365, 283);
            this.btShowReport.Name = "btShowReport";
            this.btShowReport.Size = new System.Drawing.Size(131, 38);
            this.btShowReport.TabIndex = 3;
            this.btShowReport.Text = "แสดงรายงาน";
            this.btShowReport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btShowReport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btShowReport.UseVisualStyleBackColor = true;
            this.btShowReport.Click += new System.EventHandler(this.btShowReport_Click);
            // 
            // btClose
            // 
            this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete;
            this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClose.Location = new System.Drawing.Point(365, 331);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(131, 38);
            this.btClose.TabIndex = 4;
            this.btClose.Text = "ปิดหน้าต่าง";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = true;
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.LightSteelBlue;
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.cbxAtToday);
            this.groupBox1.Controls.Add(this.dtpAtEndOfDate);
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox1.ForeColor = System.Drawing.Color.DarkGreen;
            this.groupBox1.Location = new System.Drawing.Point(27, 177);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(264, 192);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "วันที่รายงาน";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(28, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(193, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "หรือ.. ย้อนหลังไป ณ สิ้นสุดวันที่ ...";
            // 
            // cbxAtToday
            // 
            this.cbxAtToday.AutoSize = true;
            this.cbxAtToday.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbxAtToday.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbxAtToday.Location = new System.Drawing.Point(31, 42);
            this.cbxAtToday.Name = "cbxAtToday";
            this.cbxAtToday.Size = new System.Drawing.Size(104, 20);
            this.cbxAtToday.TabIndex = 0;
            this.cbxAtToday.Text = "ณ เวลาปัจจุบัน";
            this.cbxAtToday.UseVisualStyleBackColor = true;
            this.cbxAtToday.CheckedChanged += new System.EventHandler(this.cbxAtToday_CheckedChanged);
            // 
            // dtpAtEndOfDate
            // 
            this.dtpAtEndOfDate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.dtpAtEndOfDate.Location = new System.Drawing.Point(31, 103);
            this.dtpAtEndOfDate.Name = "dtpAtEndOfDate";
            this.dtpAtEndOfDate.Size = new System.Drawing.Size(190, 23);
            this.dtpAtEndOfDate.TabIndex = 2;
            // 
            // gbxSort
            // 
            this.gbxSort.BackColor = System.Drawing.Color.Transparent;
            this.gbxSort.Controls.Add(this.radSort2);
            this.gbxSort.Controls.Add(this.radSort1);
            this.gbxSort.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbxSort.ForeColor = System.Drawing.Color.DarkGreen;
            this.gbxSort.Location = new System.Drawing.Point(327, 177);
            this.gbxSort.Name = "gbxSort";
            this.gbxSort.Size = new System.Drawing.Size(169, 88);
            this.gbxSort.TabIndex = 2;
            this.gbxSort.TabStop = false;
            this.gbxSort.Text = "จัดเรียงตาม..";
            // 
            // radSort2
            // 
            this.radSort2.AutoSize = true;
            this.radSort2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radSort2.ForeColor = System.Drawing.Color.DarkBlue;
            this.radSort2.Location = new System.Drawing.Point(30, 55);
            this.radSort2.Name = "radSort2";
            this.radSort2.Size = new System.Drawing.Size(76, 20);
            this.radSort2.TabIndex = 1;
            this.radSort2.Text = "ชื่อการค้า";
            this.radSort2.UseVisualStyleBackColor = true;
            // 
            // radSort1
            // 
            this.radSort1.AutoSize = true;
            this.radSort1.Checked = true;
            this.radSort1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radSort1.ForeColor = System.Drawing.Color.DarkBlue;
            this.radSort1.Location = new System.Drawing.Point(30, 27);
            this.radSort1.Name = "radSort1";
            this.radSort1.Size = new System.Drawing.Size(78, 20);
            this.radSort1.TabIndex = 0;
            this.radSort1.TabStop = true;
            this.radSort1.Text = "รหัสสินค้า";
            this.radSort1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.cbxSearchFromFirstChar);
            this.groupBox2.Controls.Add(this.radDefinedByTradeName);
            this.groupBox2.Controls.Add(this.radDefinedByItemCode);
            this.groupBox2.Controls.Add(this.atcToItem);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.atcFromItem);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.groupBox2.ForeColor = System.Drawing.Color.DarkGreen;
            this.groupBox2.Location = new System.Drawing.Point(27, 13);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(469, 147);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ระบุสินค้า";
            // 
            // cbxSearchFromFirstChar
            // 
            this.cbxSearchFromFirstChar.AutoSize = true;
            this.cbxSearchFromFirstChar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbxSearchFromFirstChar.ForeColor = System.Drawing.Color.Black;
            this.cbxSearchFromFirstChar.Location = new System.Drawing.Point(73, 48);
            this.cbxSearchFromFirstChar.Name = "cbxSearchFromFirstChar";
            this.cbxSearchFromFirstChar.Size = new System.Drawing.Size(147, 20);
            this.cbxSearchFromFirstChar.TabIndex = 2;
            this.cbxSearchFromFirstChar.Text = "ไล่ค้นจากอักษรตัวแรก";
            this.cbxSearchFromFirstChar.UseVisualStyleBackColor = true;
            this.cbxSearchFromFirstChar.CheckedChanged += new System.EventHandler(this.cbxSearchFromFirstChar_CheckedChanged);
            // 
            // radDefinedByTradeName
            // 
            this.radDefinedByTradeName.AutoSize = true;
            this.radDefinedByTradeName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radDefinedByTradeName.ForeColor = System.Drawing.Color.Firebrick;
            this.radDefinedByTradeName.Location = new System.Drawing.Point(204, 21);
            this.radDefinedByTradeName.Name = "radDefinedByTradeName";
            this.radDefinedByTradeName.Size = new System.Drawing.Size(98, 20);
            this.radDefinedByTradeName.TabIndex = 1;
            this.radDefinedByTradeName.TabStop = true;
            this.radDefinedByTradeName.Text = "ด้วยชื่อการค้า";
            this.radDefinedByTradeName.UseVisualStyleBackColor = true;
            this.radDefinedByTradeName.CheckedChanged += new System.EventHandler(this.radDefinedByTradeName_CheckedChanged);
            // 
            // radDefinedByItemCode
            // 
            this.radDefinedByItemCode.AutoSize = true;
            this.radDefinedByItemCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radDefinedByItemCode.ForeColor = System.Drawing.Color.MediumBlue;
            this.radDefinedByItemCode.Location = new System.Drawing.Point(73, 21);
            this.radDefinedByItemCode.Name = "radDefinedByItemCode";
            this.radDefinedByItemCode.Size = new System.Drawing.Size(100, 20);
            this.radDefinedByItemCode.TabIndex = 0;
            this.radDefinedByItemCode.TabStop = true;
            this.radDefinedByItemCode.Text = "ด้วยรหัสสินค้า";
            this.radDefinedByItemCode.UseVisualStyleBackColor = true;
            this.radDefinedByItemCode.CheckedChanged += new System.EventHandler(this.radDefinedByItemCode_CheckedChanged);
            // 
            // atcToItem
            // 
            this.atcToItem.BackColor = System.Drawing.Color.Firebrick;
            this.atcToItem.ForeColor = System.Drawing.Color.White;
            this.atcToItem.Location = new System.Drawing.Point(73, 110);
            this.atcToItem.Name = "atcToItem";
            this.atcToItem.Size = new System.Drawing.Size(366, 23);
            this.atcToItem.TabIndex = 6;
            this.atcToItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.atcToItem_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label4.ForeColor = System.Drawing.Color.Gray;
            this.label4.Location = new System.Drawing.Point(19, 112);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(22, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "ถึง";
            // 
            // atcFromItem
            // 
            this.atcFromItem.BackColor = System.Drawing.Color.Firebrick;
            this.atcFromItem.ForeColor = System.Drawing.Color.White;
            this.atcFromItem.Location = new System.Drawing.Point(73, 79);
            this.atcFromItem.Name = "atcFromItem";
            this.atcFromItem.Size = new System.Drawing.Size(366, 23);
            this.atcFromItem.TabIndex = 4;
            this.atcFromItem.KeyDown += new System.Windows.Forms.KeyEventHandler(this.atcFromItem_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label3.ForeColor = System.Drawing.Color.Gray;
            this.label3.Location = new System.Drawing.Point(19, 81);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(38, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "ตั้งแต่";
            // 
            // RUI_EndOfDate_ItemRange
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::BradeLix.Properties.Resources.bg_slips;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(521, 387);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.gbxSort);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btClose);
            this.Controls.Add(this.btShowReport);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RUI_EndOfDate_ItemRange";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.RUI_EndOfDate_ItemRange_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbxSort.ResumeLayout(false);
            this.gbxSort.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Designer container; it is null unless components are added, which is why Dispose checks
        /// it first.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btShowReport;
        private System.Windows.Forms.Button btClose;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker dtpAtEndOfDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cbxAtToday;
        private System.Windows.Forms.GroupBox gbxSort;
        private System.Windows.Forms.RadioButton radSort2;
        private System.Windows.Forms.RadioButton radSort1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox cbxSearchFromFirstChar;
        private System.Windows.Forms.RadioButton radDefinedByTradeName;
        private System.Windows.Forms.RadioButton radDefinedByItemCode;
        private System.Windows.Forms.TextBox atcToItem;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox atcFromItem;
        private System.Windows.Forms.Label label3;

        /// <summary>
        /// Starts as Daily and is replaced in Shown by the value stored for ProgramItemId.
        /// </summary>
        private DateRangeType dateRangeType = DateRangeType.Daily;

        /// <summary>
        /// These three flags stay false until Shown has set the radios and the checkbox from
        /// storage. While false, the CheckedChanged handlers return early, so they neither touch
        /// the still-null lists nor write the loaded values straight back.
        /// </summary>
        private bool SwitchOn_radDefinedByItemCode_CheckedChanged = false;
        private bool SwitchOn_radDefinedByTradeName_CheckedChanged = false;
        private bool SwitchOn_cbxSearchFromFirstChar_CheckedChanged = false;
        /// <summary>
        /// Created by build_atcFromItem and build_atcToItem during Shown, and rebuilt only if those
        /// methods run again.
        /// </summary>
        private CTL_AutoComplete atc_listFromItem;
        private CTL_AutoComplete atc_listToItem;
        /// <summary>
        /// When false, Shown disables the sort group and btShowReport_Click always orders by item
        /// code.
        /// </summary>
        private bool isShowSortSelector = true;

        #region " PROPERTY "
        /// <summary>
        /// Must be set before the form is shown, because Shown reads it once to enable or disable
        /// the sort group.
        /// </summary>
        public bool IsShowSortSelector 
        {
            get { return isShowSortSelector; }
            set { isShowSortSelector = value; }
        }
        #endregion
        
        #region " EVENT PROCEDURE "

        /// <summary>
        /// The order of steps matters. The mode radio and the search checkbox are set before the
        /// lists are built, because both build methods read radDefinedByItemCode.Checked and
        /// cbxSearchFromFirstChar.Checked to pick columns and search behaviour.
        /// </summary>
        private void RUI_EndOfDate_ItemRange_Shown(object sender, EventArgs e)
        {
            DTO_Sys_ComSetting DTO = new DTO_Sys_ComSetting();
            DTO.Connection = NewDbConnection();
            DTO.dbOpen();

            SwitchOn_radDefinedByItemCode_CheckedChanged = false;
            SwitchOn_radDefinedByTradeName_CheckedChanged = false;

            // The stored value is compared after ToUpper, so "ItemCode" as written by the radio
            // handler matches. Any other value, including an empty one, selects trade name mode.
            if (DTO.GetComSettingString(APP_Config.ClientId, ComSetting.RUI_DefinedBy).ToUpper() == "ITEMCODE")
            {
                // Setting Checked raises CheckedChanged, but the flag cleared just above makes the
                // handler return without acting.
                radDefinedByItemCode.Checked = true;
                this.atcFromItem.BackColor = System.Drawing.Color.MediumBlue;
                this.atcToItem.BackColor = System.Drawing.Color.MediumBlue;
            }
            else
            {
                radDefinedByTradeName.Checked = true;
                this.atcFromItem.BackColor = System.Drawing.Color.Firebrick;
                this.atcToItem.BackColor = System.Drawing.Color.Firebrick;
            }

            SwitchOn_radDefinedByItemCode_CheckedChanged = true;
            SwitchOn_radDefinedByTradeName_CheckedChanged = true;

            SwitchOn_cbxSearchFromFirstChar_CheckedChanged = false;
            // Loaded while its flag is off, so the stored value is not written back.
            cbxSearchFromFirstChar.Checked =  DTO.GetComSettingBoolean(APP_Config.ClientId, ComSetting.RUI_SearchFromFirstChar);
            SwitchOn_cbxSearchFromFirstChar_CheckedChanged = true;
            DTO.dbClose();


            build_atcFromItem();
            build_atcToItem();
            // The from list goes to its first row and the to list to its last, in the current
            // mode's order.
            atc_listFromItem.GotoFirstRow();
            atc_listToItem.GotoLastRow();
            if (!isShowSortSelector) gbxSort.Enabled = false;
            
            DTO_Sys_ReportItem DTO2 = new DTO_Sys_ReportItem();
            DTO2.Connection = NewDbConnection();
            DTO2.dbOpen();
            // Uses a second connection for the report item settings, opened and closed around this
            // single read.
            dateRangeType = DTO2.GetDateRangeType(ProgramItemId);
            DTO2.dbClose();
            // Checking this raises cbxAtToday_CheckedChanged, which disables the date picker until
            // the user unchecks it.
            cbxAtToday.Checked = true;
            // Caps the picker at today, so a past end-of-day date can be chosen but a future one
            // cannot.
            dtpAtEndOfDate.MaxDate = DateTime.Today;
            this.atcFromItem.Focus();
        }

        /// <summary>
        /// Every array follows the mode. Item code mode puts item_code first, orders and matches on
        /// it, and weights the columns 35/65. Trade name mode swaps the columns and weights them
        /// 65/35. In both cases column 0 is the field that matches the mode.
        /// </summary>
        private void build_atcFromItem()
        {
            float[] weight;
            if (radDefinedByItemCode.Checked == false)
            {
                weight = new float[] { 65f, 35f };
            }
            else
            {
                weight = new float[] { 35f, 65f };
            }

            string[] PrimeTable = { "inv_item" };
            string[] SecondCol;
            if (radDefinedByItemCode.Checked == false)
            {
                SecondCol = new string[] { "trade_name", "item_code" };
            }
            else
            {
                SecondCol = new string[] { "item_code", "trade_name" }; 
            }
            

            string OptinalWhere = "";
            string[] OrderFields;
            if (radDefinedByItemCode.Checked == false)
            {
                OrderFields = new string[] { "trade_name" };
            }
            else
            {
                OrderFields = new string[] { "item_code" };
            }

            string[] ConditionFields;
            if (radDefinedByItemCode.Checked == false)
            {
                ConditionFields = new string[] { "trade_name" };
            }
            else
            {
                ConditionFields = new string[] { "item_code" };
            }



            // The text box is passed by ref; the list itself is added to the form's Controls a few
            // lines below.
            atc_listFromItem = new CTL_AutoComplete(ref this.atcFromItem, PrimeTable, SecondCol, OptinalWhere, OrderFields, ConditionFields);
            this.atc_listFromItem.ColumnsFillWeight = weight; 
            this.atc_listFromItem.AutoCompleteSelected += new AutoCompleteSelectedHandler(this.atc_listFromItemCode_AutoCompleteSelected);
            this.atc_listFromItem.DisplayedColumnIndex =0;
            this.atc_listFromItem.ManageDelay = true; 
            this.atc_listFromItem.Size = new System.Drawing.Size(416, 156);
            this.atc_listFromItem.ColumnHeaders = radDefinedByItemCode.Checked ? new string[] { "รหัสสินค้า", "ชื่อทางการค้า" } : new string[] { "ชื่อทางการค้า", "รหัสสินค้า" };
            this.atc_listFromItem.SearchFromFirstChar = this.cbxSearchFromFirstChar.Checked;
            this.atc_listFromItem.FocusTextBoxAfterSelection = false; 

            this.Controls.Add(atc_listFromItem);
            // Item codes are typed in upper case, while trade names keep their casing.
            this.atcFromItem.CharacterCasing = radDefinedByItemCode.Checked == true ? CharacterCasing.Upper : CharacterCasing.Normal;
        }

        /// <summary>
        /// After a pick in the from list, the same text is copied into the to box, giving a
        /// single-item range by default. Focus then moves to the to box with its text selected, so
        /// typing replaces the copied value.
        /// </summary>
        private void atc_listFromItemCode_AutoCompleteSelected()
        {

            this.atcToItem.Text = this.atcFromItem.Text;
            // Calls Off on the to list so its own state does not react to the copied text.
            atc_listToItem.Off(); 
            this.atcToItem.Focus();
            atcToItem.SelectAll();

        }

        /// <summary>
        /// Mirror of build_atcFromItem for the to box; the only difference is that a selection here
        /// moves focus to the report button.
        /// </summary>
        private void build_atcToItem()
        {

            float[] weight;
            if (radDefinedByItemCode.Checked == false)
            {
                weight = new float[] { 65f, 35f };
            }
            else
            {
                weight = new float[] { 35f, 65f };
            }

            string[] PrimeTable = { "inv_item" };
            string[] SecondCol;
            if (radDefinedByItemCode.Checked == false)
            {
                SecondCol = new string[] { "trade_name", "item_code" };
            }
            else
            {
                SecondCol = new string[] { "item_code", "trade_name" };    
            }


            string OptinalWhere = "";
            string[] OrderFields;
            if (radDefinedByItemCode.Checked == false)
            {
                OrderFields = new string[] { "trade_name" };
            }
            else
            {
                OrderFields = new string[] { "item_code" };
            }

            string[] ConditionFields;
            if (radDefinedByItemCode.Checked == false)
            {
                ConditionFields = new string[] { "trade_name" };
            }
            else
            {
                ConditionFields = new string[] { "item_code" };
            }



            atc_listToItem = new CTL_AutoComplete(ref this.atcToItem, PrimeTable, SecondCol, OptinalWhere, OrderFields, ConditionFields);
            this.atc_listToItem.ColumnsFillWeight = weight; 
            this.atc_listToItem.AutoCompleteSelected += new AutoCompleteSelectedHandler(this.atc_listToItemCode_AutoCompleteSelected);
            this.atc_listToItem.DisplayedColumnIndex =0;
            this.atc_listToItem.ManageDelay = true;
            this.atc_listToItem.Size = new System.Drawing.Size(416, 156);
            this.atc_listToItem.ColumnHeaders = radDefinedByItemCode.Checked ? new string[] { "รหัสสินค้า", "ชื่อทางการค้า" } : new string[] { "ชื่อทางการค้า", "รหัสสินค้า" };
            this.atc_listToItem.SearchFromFirstChar = this.cbxSearchFromFirstChar.Checked;
            this.atc_listToItem.FocusTextBoxAfterSelection = false; 

            this.Controls.Add(atc_listToItem);
            this.atcToItem.CharacterCasing = radDefinedByItemCode.Checked == true ? CharacterCasing.Upper : CharacterCasing.Normal;
        }

        private void atc_listToItemCode_AutoCompleteSelected()
        {
            this.btShowReport.Focus();
        }

        /// <summary>
        /// Both radios fire CheckedChanged when either changes, so only the one becoming checked
        /// acts. The lists are reconfigured in place rather than rebuilt, and text already typed in
        /// the boxes is kept.
        /// </summary>
        private void radDefinedByItemCode_CheckedChanged(object sender, EventArgs e)
        {
            if (SwitchOn_radDefinedByItemCode_CheckedChanged == true)
            {
                if (radDefinedByItemCode.Checked == true)
                {
                    // Field order must stay aligned with ColumnHeaders and ColumnsFillWeight,
                    // which are set alongside it with item code first.
                    atc_listFromItem.SelectFields = new string[] { "item_code", "trade_name" }; 
                    atc_listFromItem.OrderFields = new string[] { "item_code" };
                    atc_listFromItem.ConditionFields = new string[] { "item_code" };
                    atc_listFromItem.ColumnHeaders = new string[] { "รหัสสินค้า", "ชื่อทางการค้า" };
                    atc_listFromItem.ColumnsFillWeight = new float[] { 35f, 65f };
                    atc_listFromItem.TextBoxBackColor = System.Drawing.Color.MediumBlue;
                    atcFromItem.BackColor = atc_listFromItem.TextBoxBackColor;
                    atcFromItem.CharacterCasing = CharacterCasing.Upper;

                    atc_listToItem.SelectFields = new string[] { "item_code", "trade_name" }; 
                    atc_listToItem.OrderFields = new string[] { "item_code" };
                    atc_listToItem.ConditionFields = new string[] { "item_code" };
                    atc_listToItem.ColumnHeaders = new string[] { "รหัสสินค้า", "ชื่อทางการค้า" };
                    atc_listToItem.ColumnsFillWeight = new float[] { 35f, 65f };
                    atc_listToItem.TextBoxBackColor = System.Drawing.Color.MediumBlue;
                    atcToItem.BackColor = atc_listToItem.TextBoxBackColor;
                    atcToItem.CharacterCasing = CharacterCasing.Upper;

                    // Resets both lists to the full-range start and end in the new order.
                    atc_listFromItem.GotoFirstRow();
                    atc_listToItem.GotoLastRow();
                    this.atcFromItem.Focus();
                    this.atcFromItem.SelectAll();

                    DTO_Sys_ComSetting DTO = new DTO_Sys_ComSetting();
                    DTO.Connection = NewDbConnection();
                    DTO.dbOpen();
                    // Persists the mode as "ItemCode", the value Shown compares against on the
                    // next open.
                    DTO.SetComSetting(APP_Config.ClientId, ComSetting.RUI_DefinedBy, "ItemCode");
                    DTO.dbClose();
                }
            }
        }

        /// <summary>
        /// Mirror of the item code handler. Trade name becomes the first, ordered and matched
        /// field, weighted 65/35, with normal casing and the stored mode "TradeName".
        /// </summary>
        private void radDefinedByTradeName_CheckedChanged(object sender, EventArgs e)
        {
            if (SwitchOn_radDefinedByTradeName_CheckedChanged == true)
            {
                if (radDefinedByTradeName.Checked == true)
                {
                    atc_listFromItem.SelectFields = new string[] { "trade_name", "item_code" }; 
                    atc_listFromItem.OrderFields = new string[] { "trade_name" };
                    atc_listFromItem.ConditionFields = new string[] { "trade_name" };
                    atc_listFromItem.ColumnHeaders = new string[] { "ชื่อทางการค้า", "รหัสสินค้า" };
                    atc_listFromItem.ColumnsFillWeight = new float[] { 65f, 35f };
                    atc_listFromItem.TextBoxBackColor = System.Drawing.Color.Firebrick;
                    atcFromItem.BackColor = atc_listFromItem.TextBoxBackColor;
                    atcFromItem.CharacterCasing = CharacterCasing.Normal;

                    atc_listToItem.SelectFields = new string[] { "trade_name", "item_code" };
                    atc_listToItem.OrderFields = new string[] { "trade_name" };
                    atc_listToItem.ConditionFields = new string[] { "trade_name" };
                    atc_listToItem.ColumnHeaders = new string[] { "ชื่อทางการค้า", "รหัสสินค้า" };
                    atc_listToItem.ColumnsFillWeight = new float[] { 65f, 35f };
                    atc_listToItem.TextBoxBackColor = System.Drawing.Color.Firebrick;
                    atcToItem.BackColor = atc_listToItem.TextBoxBackColor;
                    atcToItem.CharacterCasing = CharacterCasing.Normal;

                    atc_listFromItem.GotoFirstRow();
                    atc_listToItem.GotoLastRow();
                    this.atcFromItem.Focus();
                    this.atcFromItem.SelectAll();

                    DTO_Sys_ComSetting DTO = new DTO_Sys_ComSetting();
                    DTO.Connection = NewDbConnection();
                    DTO.dbOpen();
                    DTO.SetComSetting(APP_Config.ClientId, ComSetting.RUI_DefinedBy, "TradeName");
                    DTO.dbClose();
                }
            }
        }

        /// <summary>
        /// Applies the new search setting to both lists, then stores it as a boolean for the next
        /// time the form is shown.
        /// </summary>
        private void cbxSearchFromFirstChar_CheckedChanged(object sender, EventArgs e)
        {
            if (SwitchOn_cbxSearchFromFirstChar_CheckedChanged == true)
            {
                atc_listFromItem.SearchFromFirstChar = cbxSearchFromFirstChar.Checked;
                atc_listToItem.SearchFromFirstChar = cbxSearchFromFirstChar.Checked;

                DTO_Sys_ComSetting DTO = new DTO_Sys_ComSetting();
                DTO.Connection = NewDbConnection();
                DTO.dbOpen();
                DTO.SetComSetting(APP_Config.ClientId, ComSetting.RUI_SearchFromFirstChar, cbxSearchFromFirstChar.Checked);
                DTO.dbClose();
            }
        }

        /// <summary>
        /// Enter in the from box moves focus to the to box, the same step an autocomplete pick
        /// takes.
        /// </summary>
        private void atcFromItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.atcToItem.Focus();
            }
        }

        /// <summary>
        /// Enter in the to box moves focus to the report button.
        /// </summary>
        private void atcToItem_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                this.btShowReport.Focus();
            }
        }

        /// <summary>
        /// The picker is editable only while "at today" is unchecked.
        /// </summary>
        private void cbxAtToday_CheckedChanged(object sender, EventArgs e)
        {
            if (cbxAtToday.Checked == true)
            {
                dtpAtEndOfDate.Enabled = false;
            }
            else
            {
                dtpAtEndOfDate.Enabled = true;
            }
        }

        /// <summary>
        /// The report date is today when "at today" is checked, otherwise the picker's date with
        /// its time part dropped. Only the range pair that matches the mode is filled, and the box
        /// texts are passed as typed, empty text included.
        /// </summary>
        private void btShowReport_Click(object sender, EventArgs e)
        {
            ReportView report = new ReportView(ProgramItemId);
            report.AtEndOfDate = cbxAtToday.Checked == true ? DateTime.Today.Date : dtpAtEndOfDate.Value.Date;
            if (radDefinedByItemCode.Checked == true)
            {
                report.FromItemCode = atcFromItem.Text;
                report.ToItemCode = atcToItem.Text;
            }
            else
            {
                report.FromTradeName = atcFromItem.Text;
                report.ToTradeName = atcToItem.Text;
            }
            // With the sort selector shown, radSort2 selects trade name order and radSort1 selects
            // item code. With it hidden, the order is item code regardless of the radios. For
            // example, isShowSortSelector false and radSort2 checked gives OrderBy.ItemCode.
            report.ReportOrderBy = isShowSortSelector == true ? radSort2.Checked == true ? OrderBy.TradeName : OrderBy.ItemCode : OrderBy.ItemCode;
            report.Show();
        }

        /// <summary>
        /// Closes only this dialog; ReportView instances opened from it are separate objects.
        /// </summary>
        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion


    }
       
}
