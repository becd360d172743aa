/*
 * Lets the user print or preview one sale document, picked by the number passed to the
 * constructor, either as a full-page form or as an abbreviated slip. When the form loads,
 * load_config reads the stored print settings and the document's VAT rate, receipt term and
 * receipt status, and sets the radio buttons and check boxes from them. While it does this it
 * lowers each control's SwitchOn flag, so the settings it just read are not written back. After
 * loading, every CheckedChanged handler saves the user's new choice at once through a
 * setComSetting helper, so the choice carries over to later uses of the form. The Preview and
 * Print buttons read the current control states, turn them into report options, and then either
 * open a report viewer window or send a Crystal Reports document to the printer named in the
 * settings.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Diagnostics;
using CrystalDecisions.Shared;

using Npgsql;
using NpgsqlTypes;

namespace BradeLix
{
    /// <summary>
    /// Derives from UI_FORM_BASE_DB, which supplies NewDbConnection. Every database read and write
    /// in this form calls it to get its own connection, and closes that connection when the step is
    /// done.
    /// </summary>
    public class printPanel_SaleBills : UI_FORM_BASE_DB
    {
        #region Declaration...

        /// <summary>
        /// Designer component container. It can stay null, and Dispose checks for that before
        /// disposing it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Paper-size radios sit inside this group, which sits inside gbxFullReceipt, so the choice
        /// applies only to the full-page form. Sharing one parent makes the three sizes mutually
        /// exclusive.
        /// </summary>
        private GroupBox gbxPaperSize;
        private RadioButton radPaperSize_A5;
        private RadioButton radPaperSize_A4;
        private Button btAbbReceiptPreview;
        private Button btClose;
        private GroupBox gbxHeader;
        private RadioButton radHeader3;
        private RadioButton radHeader2;
        private RadioButton radHeader1;
        /// <summary>
        /// Holds the full-page bill-type radios, their Preview and Print buttons, and the
        /// paper-size group. None of the bill-type radios starts checked, so load_config decides
        /// which one is selected.
        /// </summary>
        private GroupBox gbxFullReceipt;
        /// <summary>
        /// load_config rewrites this group's caption from the invoice's VAT rate and receipt term
        /// before the form is shown.
        /// </summary>
        private GroupBox gbxAbbReceipt;
        private CheckBox cbxUpperCase;
        private GroupBox gbxLang;
        private RadioButton radLang2;
        private RadioButton radLang1;
        private GroupBox gbxLinesPerRow;
        private RadioButton radLinesPerRow1;
        private RadioButton radLinesPerRow2; 
        private CheckBox cbxShowLogo;
        /// <summary>
        /// Info icon that load_config makes visible only when the shop has no valid logo for the
        /// slip. Hovering over it shows lbTipShowLogo.
        /// </summary>
        private PictureBox pbxShowLogoInfo;
        private Label lbTipShowLogo;
        private GroupBox gbxSort;
        private RadioButton radSort2;
        private RadioButton radSort3;
        private RadioButton radPaperSize_Letter;
        private RadioButton radSort1;
        private RadioButton radReceiptInvoice;
        private RadioButton radReceipt;
        private RadioButton radInvoice;
        private RadioButton radDeliveryOrder;
        private RadioButton radInvoiceDetail;
        private Button btFullReceiptPreview;
        /// <summary>
        /// Notice label that test_billType_selection shows only while the detailed delivery form
        /// (radInvoiceDetail) is selected.
        /// </summary>
        private Label lbMsg;
        private GroupBox gbxGroupRow;
        private RadioButton radGroupRow;
        private RadioButton radUngroupRow;
        private Button btFullReceiptPrint;
        private Button btAbbReceiptPrint;
        /// <summary>
        /// Show-date choice. Both the full-page and the abbreviated print paths read it, and so do
        /// both previews.
        /// </summary>
        private CheckBox cbxShowDate;

        #endregion
        #region Dispose...

        /// <summary>
        /// Disposes the designer container, if one was created, before passing the call to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region InitializeComponent...

        /// <summary>
        /// Builds every control, sets its layout and default state, and wires the event handlers.
        /// Each default Checked value here is assigned before its CheckedChanged handler is
        /// attached, so these defaults are never saved as settings. They stay in force whenever
        /// load_config finds a stored value that matches none of its cases.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(printPanel_SaleBills));
            this.gbxPaperSize = new System.Windows.Forms.GroupBox();
            this.radPaperSize_Letter = new System.Windows.Forms.RadioButton();
            this.radPaperSize_A5 = new System.Windows.Forms.RadioButton();
            this.radPaperSize_A4 = new System.Windows.Forms.RadioButton();
            this.btAbbReceiptPreview = new System.Windows.Forms.Button();
            this.btClose = new System.Windows.Forms.Button();
            this.gbxHeader = new System.Windows.Forms.GroupBox();
            this.cbxShowDate = new System.Windows.Forms.CheckBox();
            this.radHeader3 = new System.Windows.Forms.RadioButton();
            this.radHeader2 = new System.Windows.Forms.RadioButton();
            this.radHeader1 = new System.Windows.Forms.RadioButton();
            this.gbxFullReceipt = new System.Windows.Forms.GroupBox();
            this.btFullReceiptPrint = new System.Windows.Forms.Button();
            this.btFullReceiptPreview = new System.Windows.Forms.Button();
            this.radDeliveryOrder = new System.Windows.Forms.RadioButton();
            this.radInvoiceDetail = new System.Windows.Forms.RadioButton();
            this.radInvoice = new System.Windows.Forms.RadioButton();
            this.radReceipt = new System.Windows.Forms.RadioButton();
            this.radReceiptInvoice = new System.Windows.Forms.RadioButton();
            this.gbxAbbReceipt = new System.Windows.Forms.GroupBox();
            this.btAbbReceiptPrint = new System.Windows.Forms.Button();
            this.lbTipShowLogo = new System.Windows.Forms.Label();
            this.pbxShowLogoInfo = new System.Windows.Forms.PictureBox();
            this.cbxShowLogo = new System.Windows.Forms.CheckBox();
            this.gbxLinesPerRow = new System.Windows.Forms.GroupBox();
            this.radLinesPerRow2 = new System.Windows.Forms.RadioButton();
            this.radLinesPerRow1 = new System.Windows.Forms.RadioButton();
            this.cbxUpperCase = new System.Windows.Forms.CheckBox();
            this.gbxLang = new System.Windows.Forms.GroupBox();
            this.radLang2 = new System.Windows.Forms.RadioButton();
            this.radLang1 = new System.Windows.Forms.RadioButton();
            this.gbxSort = new System.Windows.Forms.GroupBox();
            this.radSort1 = new System.Windows.Forms.RadioButton();
            this.radSort3 = new System.Windows.Forms.RadioButton();
            this.radSort2 = new System.Windows.Forms.RadioButton();
            this.lbMsg = new System.Windows.Forms.Label();
            this.gbxGroupRow = new System.Windows.Forms.GroupBox();
            this.radGroupRow = new System.Windows.Forms.RadioButton();
            this.radUngroupRow = new System.Windows.Forms.RadioButton();
            this.gbxPaperSize.SuspendLayout();
            this.gbxHeader.SuspendLayout();
            this.gbxFullReceipt.SuspendLayout();
            this.gbxAbbReceipt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxShowLogoInfo)).BeginInit();
            this.gbxLinesPerRow.SuspendLayout();
            this.gbxLang.SuspendLayout();
            this.gbxSort.SuspendLayout();
            this.gbxGroupRow.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxPaperSize
            // 
            this.gbxPaperSize.BackColor = System.Drawing.Color.Transparent;
            this.gbxPaperSize.Controls.Add(this.radPaperSize_Letter);
            this.gbxPaperSize.Controls.Add(this.radPaperSize_A5);
            this.gbxPaperSize.Controls.Add(this.radPaperSize_A4);
            this.gbxPaperSize.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbxPaperSize.ForeColor = System.Drawing.Color.SaddleBrown;
            this.gbxPaperSize.Location = new System.Drawing.Point(17, 242);
            this.gbxPaperSize.Name = "gbxPaperSize";
            this.gbxPaperSize.Size = new System.Drawing.Size(220, 118);
            this.gbxPaperSize.TabIndex = 6;
            this.gbxPaperSize.TabStop = false;
            this.gbxPaperSize.Text = "ขนาดกระดาษ";
            // 
            // radPaperSize_Letter
            // 
            this.radPaperSize_Letter.AutoSize = true;
            this.radPaperSize_Letter.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radPaperSize_Letter.ForeColor = System.Drawing.Color.DimGray;
            this.radPaperSize_Letter.Location = new System.Drawing.Point(23, 73);
            this.radPaperSize_Letter.Name = "radPaperSize_Letter";
            this.radPaperSize_Letter.Size = new System.Drawing.Size(146, 36);
            this.radPaperSize_Letter.TabIndex = 2;
            this.radPaperSize_Letter.Text = "Letter (8.5 x 11 inch)\r\n(กระดาษต่อเนื่อง)";
            this.radPaperSize_Letter.UseVisualStyleBackColor = true;
            this.radPaperSize_Letter.CheckedChanged += new System.EventHandler(this.radPaperSize_Letter_CheckedChanged);
            // 
            // radPaperSize_A5
            // 
            this.radPaperSize_A5.AutoSize = true;
            this.radPaperSize_A5.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radPaperSize_A5.ForeColor = System.Drawing.Color.DimGray;
            this.radPaperSize_A5.Location = new System.Drawing.Point(23, 53);
            this.radPaperSize_A5.Name = "radPaperSize_A5";
            this.radPaperSize_A5.Size = new System.Drawing.Size(141, 20);
            this.radPaperSize_A5.TabIndex = 1;
            this.radPaperSize_A5.Text = "A5 (210 x 148 mm.)";
            this.radPaperSize_A5.UseVisualStyleBackColor = true;
            this.radPaperSize_A5.CheckedChanged += new System.EventHandler(this.radPaperSize_A5_CheckedChanged);
            // 
            // radPaperSize_A4
            // 
            this.radPaperSize_A4.AutoSize = true;
            this.radPaperSize_A4.Checked = true;
            this.radPaperSize_A4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radPaperSize_A4.ForeColor = System.Drawing.Color.DimGray;
            this.radPaperSize_A4.Location = new System.Drawing.Point(23, 28);
            this.radPaperSize_A4.Name = "radPaperSize_A4";
            this.radPaperSize_A4.Size = new System.Drawing.Size(141, 20);
            this.radPaperSize_A4.TabIndex = 0;
            this.radPaperSize_A4.TabStop = true;
            this.radPaperSize_A4.Text = "A4 (210 x 297 mm.)";
            this.radPaperSize_A4.UseVisualStyleBackColor = true;
            this.radPaperSize_A4.CheckedChanged += new System.EventHandler(this.radPaperSize_A4_CheckedChanged);
            // 
            // btAbbReceiptPreview
            // 
            this.btAbbReceiptPreview.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAbbReceiptPreview.ForeColor = System.Drawing.Color.DarkBlue;
            this.btAbbReceiptPreview.Image = global::BradeLix.Properties.Resources.ico_preview01;
            this.btAbbReceiptPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btAbbReceiptPreview.Location = new System.Drawing.Point(17, 32);
            this.btAbbReceiptPreview.Name = "btAbbReceiptPreview";
            this.btAbbReceiptPreview.Size = new System.Drawing.Size(220, 33);
            this.btAbbReceiptPreview.TabIndex = 0;
            this.btAbbReceiptPreview.Text = "Preview";
            this.btAbbReceiptPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAbbReceiptPreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAbbReceiptPreview.UseVisualStyleBackColor = true;
            this.btAbbReceiptPreview.Click += new System.EventHandler(this.btAbbReceiptPreview_Click);
            // 
            // btClose
            // 
            this.btClose.BackColor = System.Drawing.Color.Transparent;
            this.btClose.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_red1;
            this.btClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btClose.FlatAppearance.BorderSize = 0;
            this.btClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btClose.ForeColor = System.Drawing.Color.Yellow;
            this.btClose.Image = global::BradeLix.Properties.Resources.pic_bt_delete_small;
            this.btClose.Location = new System.Drawing.Point(744, 364);
            this.btClose.Name = "btClose";
            this.btClose.Size = new System.Drawing.Size(87, 39);
            this.btClose.TabIndex = 7;
            this.btClose.Text = "ปิด";
            this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btClose.UseVisualStyleBackColor = false;
            this.btClose.MouseLeave += new System.EventHandler(this.btClose_MouseLeave);
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            this.btClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btClose_MouseDown);
            this.btClose.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btClose_MouseUp);
            // 
            // gbxHeader
            // 
            this.gbxHeader.BackColor = System.Drawing.Color.Transparent;
            this.gbxHeader.Controls.Add(this.cbxShowDate);
            this.gbxHeader.Controls.Add(this.radHeader3);
            this.gbxHeader.Controls.Add(this.radHeader2);
            this.gbxHeader.Controls.Add(this.radHeader1);
            this.gbxHeader.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbxHeader.ForeColor = System.Drawing.Color.DodgerBlue;
            this.gbxHeader.Location = new System.Drawing.Point(570, 18);
            this.gbxHeader.Name = "gbxHeader";
            this.gbxHeader.Size = new System.Drawing.Size(254, 145);
            this.gbxHeader.TabIndex = 2;
            this.gbxHeader.TabStop = false;
            this.gbxHeader.Text = "รูปแบบส่วนหัวใบเสร็จฯ";
            // 
            // cbxShowDate
            // 
            this.cbxShowDate.AutoSize = true;
            this.cbxShowDate.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.cbxShowDate.ForeColor = System.Drawing.Color.DarkBlue;
            this.cbxShowDate.Location = new System.Drawing.Point(14, 115);
            this.cbxShowDate.Name = "cbxShowDate";
            this.cbxShowDate.Size = new System.Drawing.Size(80, 20);
            this.cbxShowDate.TabIndex = 3;
            this.cbxShowDate.Text = "แสดงวันที่";
            this.cbxShowDate.UseVisualStyleBackColor = true;
            this.cbxShowDate.CheckedChanged += new System.EventHandler(this.cbxShowDate_CheckedChanged);
            // 
            // radHeader3
            // 
            this.radHeader3.AutoSize = true;
            this.radHeader3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radHeader3.ForeColor = System.Drawing.Color.DimGray;
            this.radHeader3.Location = new System.Drawing.Point(14, 85);
            this.radHeader3.Name = "radHeader3";
            this.radHeader3.Size = new System.Drawing.Size(153, 20);
            this.radHeader3.TabIndex = 2;
            this.radHeader3.Text = "ไม่แสดงส่วนหัวใบเสร็จฯ";
            this.radHeader3.UseVisualStyleBackColor = true;
            this.radHeader3.CheckedChanged += new System.EventHandler(this.radHeader3_CheckedChanged);
            // 
            // radHeader2
            // 
            this.radHeader2.AutoSize = true;
            this.radHeader2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radHeader2.ForeColor = System.Drawing.Color.DimGray;
            this.radHeader2.Location = new System.Drawing.Point(14, 56);
            this.radHeader2.Name = "radHeader2";
            this.radHeader2.Size = new System.Drawing.Size(235, 20);
            this.radHeader2.TabIndex = 1;
            this.radHeader2.Text = "แสดงเฉพาะเลขที่ใบเสร็จฯ และวันที่ขาย";
            this.radHeader2.UseVisualStyleBackColor = true;
            this.radHeader2.CheckedChanged += new System.EventHandler(this.radHeader2_CheckedChanged);
            // 
            // radHeader1
            // 
            this.radHeader1.AutoSize = true;
            this.radHeader1.Checked = true;
            this.radHeader1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radHeader1.ForeColor = System.Drawing.Color.DimGray;
            this.radHeader1.Location = new System.Drawing.Point(14, 27);
            this.radHeader1.Name = "radHeader1";
            this.radHeader1.Size = new System.Drawing.Size(146, 20);
            this.radHeader1.TabIndex = 0;
            this.radHeader1.TabStop = true;
            this.radHeader1.Text = "พิมพ์ส่วนหัวเต็มรูปแบบ";
            this.radHeader1.UseVisualStyleBackColor = true;
            this.radHeader1.CheckedChanged += new System.EventHandler(this.radHeader1_CheckedChanged);
            // 
            // gbxFullReceipt
            // 
            this.gbxFullReceipt.BackColor = System.Drawing.Color.Transparent;
            this.gbxFullReceipt.Controls.Add(this.btFullReceiptPrint);
            this.gbxFullReceipt.Controls.Add(this.btFullReceiptPreview);
            this.gbxFullReceipt.Controls.Add(this.radDeliveryOrder);
            this.gbxFullReceipt.Controls.Add(this.radInvoiceDetail);
            this.gbxFullReceipt.Controls.Add(this.radInvoice);
            this.gbxFullReceipt.Controls.Add(this.radReceipt);
            this.gbxFullReceipt.Controls.Add(this.radReceiptInvoice);
            this.gbxFullReceipt.Controls.Add(this.gbxPaperSize);
            this.gbxFullReceipt.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbxFullReceipt.ForeColor = System.Drawing.Color.SaddleBrown;
            this.gbxFullReceipt.Location = new System.Drawing.Point(22, 18);
            this.gbxFullReceipt.Name = "gbxFullReceipt";
            this.gbxFullReceipt.Size = new System.Drawing.Size(254, 376);
            this.gbxFullReceipt.TabIndex = 0;
            this.gbxFullReceipt.TabStop = false;
            this.gbxFullReceipt.Text = "ใบเสร็จฯ/ใบส่งสินค้า เต็มรูป";
            // 
            // btFullReceiptPrint
            // 
            this.btFullReceiptPrint.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btFullReceiptPrint.ForeColor = System.Drawing.Color.DarkBlue;
            this.btFullReceiptPrint.Image = global::BradeLix.Properties.Resources.ico_printer01;
            this.btFullReceiptPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btFullReceiptPrint.Location = new System.Drawing.Point(17, 64);
            this.btFullReceiptPrint.Name = "btFullReceiptPrint";
            this.btFullReceiptPrint.Size = new System.Drawing.Size(220, 33);
            this.btFullReceiptPrint.TabIndex = 7;
            this.btFullReceiptPrint.Text = "Print";
            this.btFullReceiptPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btFullReceiptPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btFullReceiptPrint.UseVisualStyleBackColor = true;
            this.btFullReceiptPrint.Click += new System.EventHandler(this.btFullReceiptPrint_Click);
            // 
            // btFullReceiptPreview
            // 
            this.btFullReceiptPreview.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btFullReceiptPreview.ForeColor = System.Drawing.Color.DarkBlue;
            this.btFullReceiptPreview.Image = global::BradeLix.Properties.Resources.ico_preview01;
            this.btFullReceiptPreview.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btFullReceiptPreview.Location = new System.Drawing.Point(17, 32);
            this.btFullReceiptPreview.Name = "btFullReceiptPreview";
            this.btFullReceiptPreview.Size = new System.Drawing.Size(220, 33);
            this.btFullReceiptPreview.TabIndex = 0;
            this.btFullReceiptPreview.Text = "Preview";
            this.btFullReceiptPreview.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btFullReceiptPreview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btFullReceiptPreview.UseVisualStyleBackColor = true;
            this.btFullReceiptPreview.Click += new System.EventHandler(this.btFullReceiptPreview_Click);
            // 
            // radDeliveryOrder
            // 
            this.radDeliveryOrder.AutoSize = true;
            this.radDeliveryOrder.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radDeliveryOrder.ForeColor = System.Drawing.Color.DarkBlue;
            this.radDeliveryOrder.Location = new System.Drawing.Point(40, 182);
            this.radDeliveryOrder.Name = "radDeliveryOrder";
            this.radDeliveryOrder.Size = new System.Drawing.Size(124, 20);
            this.radDeliveryOrder.TabIndex = 4;
            this.radDeliveryOrder.TabStop = true;
            this.radDeliveryOrder.Text = "ใบส่งสินค้าชั่วคราว";
            this.radDeliveryOrder.UseVisualStyleBackColor = true;
            this.radDeliveryOrder.CheckedChanged += new System.EventHandler(this.radDeliveryOrder_CheckedChanged);
            // 
            // radInvoiceDetail
            // 
            this.radInvoiceDetail.AutoSize = true;
            this.radInvoiceDetail.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radInvoiceDetail.ForeColor = System.Drawing.Color.DarkOrange;
            this.radInvoiceDetail.Location = new System.Drawing.Point(40, 208);
            this.radInvoiceDetail.Name = "radInvoiceDetail";
            this.radInvoiceDetail.Size = new System.Drawing.Size(160, 20);
            this.radInvoiceDetail.TabIndex = 5;
            this.radInvoiceDetail.TabStop = true;
            this.radInvoiceDetail.Text = "ใบส่งสินค้า (รายละเอียด)";
            this.radInvoiceDetail.UseVisualStyleBackColor = true;
            this.radInvoiceDetail.CheckedChanged += new System.EventHandler(this.radInvoiceDetail_CheckedChanged);
            // 
            // radInvoice
            // 
            this.radInvoice.AutoSize = true;
            this.radInvoice.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radInvoice.ForeColor = System.Drawing.Color.DarkBlue;
            this.radInvoice.Location = new System.Drawing.Point(40, 158);
            this.radInvoice.Name = "radInvoice";
            this.radInvoice.Size = new System.Drawing.Size(84, 20);
            this.radInvoice.TabIndex = 3;
            this.radInvoice.TabStop = true;
            this.radInvoice.Text = "ใบส่งสินค้า";
            this.radInvoice.UseVisualStyleBackColor = true;
            this.radInvoice.CheckedChanged += new System.EventHandler(this.radInvoice_CheckedChanged);
            // 
            // radReceipt
            // 
            this.radReceipt.AutoSize = true;
            this.radReceipt.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radReceipt.ForeColor = System.Drawing.Color.DarkBlue;
            this.radReceipt.Location = new System.Drawing.Point(40, 132);
            this.radReceipt.Name = "radReceipt";
            this.radReceipt.Size = new System.Drawing.Size(97, 20);
            this.radReceipt.TabIndex = 2;
            this.radReceipt.TabStop = true;
            this.radReceipt.Text = "ใบเสร็จรับเงิน";
            this.radReceipt.UseVisualStyleBackColor = true;
            this.radReceipt.CheckedChanged += new System.EventHandler(this.radReceipt_CheckedChanged);
            // 
            // radReceiptInvoice
            // 
            this.radReceiptInvoice.AutoSize = true;
            this.radReceiptInvoice.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radReceiptInvoice.ForeColor = System.Drawing.Color.DarkBlue;
            this.radReceiptInvoice.Location = new System.Drawing.Point(40, 106);
            this.radReceiptInvoice.Name = "radReceiptInvoice";
            this.radReceiptInvoice.Size = new System.Drawing.Size(160, 20);
            this.radReceiptInvoice.TabIndex = 1;
            this.radReceiptInvoice.TabStop = true;
            this.radReceiptInvoice.Text = "ใบเสร็จรับเงิน/ใบส่งสินค้า";
            this.radReceiptInvoice.UseVisualStyleBackColor = true;
            this.radReceiptInvoice.CheckedChanged += new System.EventHandler(this.radReceiptInvoice_CheckedChanged);
            // 
            // gbxAbbReceipt
            // 
            this.gbxAbbReceipt.BackColor = System.Drawing.Color.Transparent;
            this.gbxAbbReceipt.Controls.Add(this.btAbbReceiptPrint);
            this.gbxAbbReceipt.Controls.Add(this.lbTipShowLogo);
            this.gbxAbbReceipt.Controls.Add(this.pbxShowLogoInfo);
            this.gbxAbbReceipt.Controls.Add(this.cbxShowLogo);
            this.gbxAbbReceipt.Controls.Add(this.gbxLinesPerRow);
            this.gbxAbbReceipt.Controls.Add(this.cbxUpperCase);
            this.gbxAbbReceipt.Controls.Add(this.btAbbReceiptPreview);
            this.gbxAbbReceipt.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.gbxAbbReceipt.ForeColor = System.Drawing.Color.SaddleBrown;
            this.gbxAbbReceipt.Location = new System.Drawing.Point(295, 18);
            this.gbxAbbReceipt.Name = "gbxAbbReceipt";
            this.gbxAbbReceipt.Size = new System.Drawing.Size(254, 376);
            this.gbxAbbReceipt.TabIndex = 1;
            this.gbxAbbReceipt.TabStop = false;
            this.gbxAbbReceipt.Text = "ใบเสร็จฯ/ใบกำกับภาษี อย่างย่อ";
            // 
            // btAbbReceiptPrint
            // 
            this.btAbbReceiptPrint.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btAbbReceiptPrint.ForeColor = System.Drawing.Color.DarkBlue;
            this.btAbbReceiptPrint.Image = global::BradeLix.Properties.Resources.ico_printer01;
            this.btAbbReceiptPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btAbbReceiptPrint.Location = new System.Drawing.Point(17, 64);
            this.btAbbReceiptPrint.Name = "btAbbReceiptPrint";
            this.btAbbReceiptPrint.Size = new System.Drawing.Size(220, 33);
            this.btAbbReceiptPrint.TabIndex = 8;
            this.btAbbReceiptPrint.Text = "Print";
            this.btAbbReceiptPrint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btAbbReceiptPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btAbbReceiptPrint.UseVisualStyleBackColor = true;
            this.btAbbReceiptPrint.Click += new System.EventHandler(this.btAbbReceiptPrint_Click);
            // 
            // lbTipShowLogo
            // 
            this.lbTipShowLogo.BackColor = System.Drawing.Color.LightYellow;
            this.lbTipShowLogo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbTipShowLogo.Enabled = false;
            this.lbTipShowLogo.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lbTipShowLogo.ForeColor = System.Drawing.Color.Gray;
            this.lbTipShowLogo.Location = new System.Drawing.Point(17, 133);
            this.lbTipShowLogo.Name = "lbTipShowLogo";
            this.lbTipShowLogo.Size = new System.Drawing.Size(220, 82);
            this.lbTipShowLogo.TabIndex = 1;
            this.lbTipShowLogo.Text = "ยังไม่มีการกำหนดโลโก้ร้านสำหรับพิมพ์บนใบเสร็จฯอย่างย่อ\r\n(กำหนดด้วยหน้าจอ\r\n\"ตั" +
                "้งค่า->ข้อมูลร้าน\")";
            this.lbTipShowLogo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbTipShowLogo.Visible = false;
            // 
            // pbxShowLogoInfo
            // 
            this.pbxShowLogoInfo.Image = global::BradeLix.Properties.Resources.ico_info_blue_small;
            this.pbxShowLogoInfo.Location = new System.Drawing.Point(123, 216);
            this.pbxShowLogoInfo.Name = "pbxShowLogoInfo";
            this.pbxShowLogoInfo.Size = new System.Drawing.Size(18, 19);
            this.pbxShowLogoInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pbxShowLogoInfo.TabIndex = 4;
            this.pbxShowLogoInfo.TabStop = false;
            this.pbxShowLogoInfo.MouseLeave += new System.EventHandler(this.pbxShowLogoInfo_MouseLeave);
            this.pbxShowLogoInfo.MouseHover += new System.EventHandler(this.pbxShowLogoInfo_MouseHover);
            // 
            // cbxShowLogo
            // 
            this.cbxShowLogo.AutoSize = true;
            this.cbxShowLogo.Checked = true;
            this.cbxShowLogo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxShowLogo.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbxShowLogo.ForeColor = System.Drawing.Color.DimGray;
            this.cbxShowLogo.Location = new System.Drawing.Point(23, 220);
            this.cbxShowLogo.Name = "cbxShowLogo";
            this.cbxShowLogo.Size = new System.Drawing.Size(105, 20);
            this.cbxShowLogo.TabIndex = 2;
            this.cbxShowLogo.Text = "แสดงโลโก้ร้าน";
            this.cbxShowLogo.UseVisualStyleBackColor = true;
            this.cbxShowLogo.CheckedChanged += new System.EventHandler(this.cbxShowLogo_CheckedChanged);
            // 
            // gbxLinesPerRow
            // 
            this.gbxLinesPerRow.Controls.Add(this.radLinesPerRow2);
            this.gbxLinesPerRow.Controls.Add(this.radLinesPerRow1);
            this.gbxLinesPerRow.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbxLinesPerRow.ForeColor = System.Drawing.Color.SaddleBrown;
            this.gbxLinesPerRow.Location = new System.Drawing.Point(17, 280);
            this.gbxLinesPerRow.Name = "gbxLinesPerRow";
            this.gbxLinesPerRow.Size = new System.Drawing.Size(220, 80);
            this.gbxLinesPerRow.TabIndex = 4;
            this.gbxLinesPerRow.TabStop = false;
            this.gbxLinesPerRow.Text = "รูปแบบแสดงรายการ";
            // 
            // radLinesPerRow2
            // 
            this.radLinesPerRow2.AutoSize = true;
            this.radLinesPerRow2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radLinesPerRow2.ForeColor = System.Drawing.Color.DimGray;
            this.radLinesPerRow2.Location = new System.Drawing.Point(26, 50);
            this.radLinesPerRow2.Name = "radLinesPerRow2";
            this.radLinesPerRow2.Size = new System.Drawing.Size(59, 20);
            this.radLinesPerRow2.TabIndex = 1;
            this.radLinesPerRow2.Text = "2 แถว";
            this.radLinesPerRow2.UseVisualStyleBackColor = true;
            this.radLinesPerRow2.CheckedChanged += new System.EventHandler(this.radLinesPerRow2_CheckedChanged);
            // 
            // radLinesPerRow1
            // 
            this.radLinesPerRow1.AutoSize = true;
            this.radLinesPerRow1.Checked = true;
            this.radLinesPerRow1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radLinesPerRow1.ForeColor = System.Drawing.Color.DimGray;
            this.radLinesPerRow1.Location = new System.Drawing.Point(26, 25);
            this.radLinesPerRow1.Name = "radLinesPerRow1";
            this.radLinesPerRow1.Size = new System.Drawing.Size(59, 20);
            this.radLinesPerRow1.TabIndex = 0;
            this.radLinesPerRow1.TabStop = true;
            this.radLinesPerRow1.Text = "1 แถว";
            this.radLinesPerRow1.UseVisualStyleBackColor = true;
            this.radLinesPerRow1.CheckedChanged += new System.EventHandler(this.radLinesPerRow1_CheckedChanged);
            // 
            // cbxUpperCase
            // 
            this.cbxUpperCase.AutoSize = true;
            this.cbxUpperCase.Checked = true;
            this.cbxUpperCase.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxUpperCase.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.cbxUpperCase.ForeColor = System.Drawing.Color.DimGray;
            this.cbxUpperCase.Location = new System.Drawing.Point(24, 247);
            this.cbxUpperCase.Name = "cbxUpperCase";
            this.cbxUpperCase.Size = new System.Drawing.Size(206, 20);
            this.cbxUpperCase.TabIndex = 3;
            this.cbxUpperCase.Text = "แสดงชื่อสินค้าเป็นอักษรพิมพ์ใหญ่";
            this.cbxUpperCase.UseVisualStyleBackColor = true;
            this.cbxUpperCase.CheckedChanged += new System.EventHandler(this.cbxUpperCase_CheckedChanged);
            // 
            // gbxLang
            // 
            this.gbxLang.BackColor = System.Drawing.Color.Transparent;
            this.gbxLang.Controls.Add(this.radLang2);
            this.gbxLang.Controls.Add(this.radLang1);
            this.gbxLang.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbxLang.ForeColor = System.Drawing.Color.DodgerBlue;
            this.gbxLang.Location = new System.Drawing.Point(710, 176);
            this.gbxLang.Name = "gbxLang";
            this.gbxLang.Size = new System.Drawing.Size(114, 86);
            this.gbxLang.TabIndex = 4;
            this.gbxLang.TabStop = false;
            this.gbxLang.Text = "ภาษาที่แสดง";
            // 
            // radLang2
            // 
            this.radLang2.AutoSize = true;
            this.radLang2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radLang2.ForeColor = System.Drawing.Color.DimGray;
            this.radLang2.Location = new System.Drawing.Point(16, 52);
            this.radLang2.Name = "radLang2";
            this.radLang2.Size = new System.Drawing.Size(66, 20);
            this.radLang2.TabIndex = 1;
            this.radLang2.Text = "English";
            this.radLang2.UseVisualStyleBackColor = true;
            this.radLang2.CheckedChanged += new System.EventHandler(this.radLang2_CheckedChanged);
            // 
            // radLang1
            // 
            this.radLang1.AutoSize = true;
            this.radLang1.Checked = true;
            this.radLang1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radLang1.ForeColor = System.Drawing.Color.DimGray;
            this.radLang1.Location = new System.Drawing.Point(16, 24);
            this.radLang1.Name = "radLang1";
            this.radLang1.Size = new System.Drawing.Size(50, 20);
            this.radLang1.TabIndex = 0;
            this.radLang1.TabStop = true;
            this.radLang1.Text = "ไทย";
            this.radLang1.UseVisualStyleBackColor = true;
            this.radLang1.CheckedChanged += new System.EventHandler(this.radLang1_CheckedChanged);
            // 
            // gbxSort
            // 
            this.gbxSort.BackColor = System.Drawing.Color.Transparent;
            this.gbxSort.Controls.Add(this.radSort1);
            this.gbxSort.Controls.Add(this.radSort3);
            this.gbxSort.Controls.Add(this.radSort2);
            this.gbxSort.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbxSort.ForeColor = System.Drawing.Color.DodgerBlue;
            this.gbxSort.Location = new System.Drawing.Point(570, 176);
            this.gbxSort.Name = "gbxSort";
            this.gbxSort.Size = new System.Drawing.Size(130, 113);
            this.gbxSort.TabIndex = 3;
            this.gbxSort.TabStop = false;
            this.gbxSort.Text = "จัดเรียงตาม";
            // 
            // radSort1
            // 
            this.radSort1.AutoSize = true;
            this.radSort1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radSort1.ForeColor = System.Drawing.Color.DimGray;
            this.radSort1.Location = new System.Drawing.Point(14, 24);
            this.radSort1.Name = "radSort1";
            this.radSort1.Size = new System.Drawing.Size(100, 20);
            this.radSort1.TabIndex = 0;
            this.radSort1.Text = "ลำดับการป้อน";
            this.radSort1.UseVisualStyleBackColor = true;
            this.radSort1.CheckedChanged += new System.EventHandler(this.radSort1_CheckedChanged);
            // 
            // radSort3
            // 
            this.radSort3.AutoSize = true;
            this.radSort3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radSort3.ForeColor = System.Drawing.Color.DimGray;
            this.radSort3.Location = new System.Drawing.Point(14, 79);
            this.radSort3.Name = "radSort3";
            this.radSort3.Size = new System.Drawing.Size(72, 20);
            this.radSort3.TabIndex = 2;
            this.radSort3.Text = "ชื่อสินค้า";
            this.radSort3.UseVisualStyleBackColor = true;
            this.radSort3.CheckedChanged += new System.EventHandler(this.radSort3_CheckedChanged);
            // 
            // radSort2
            // 
            this.radSort2.AutoSize = true;
            this.radSort2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radSort2.ForeColor = System.Drawing.Color.DimGray;
            this.radSort2.Location = new System.Drawing.Point(14, 52);
            this.radSort2.Name = "radSort2";
            this.radSort2.Size = new System.Drawing.Size(78, 20);
            this.radSort2.TabIndex = 1;
            this.radSort2.Text = "รหัสสินค้า";
            this.radSort2.UseVisualStyleBackColor = true;
            this.radSort2.CheckedChanged += new System.EventHandler(this.radSort2_CheckedChanged);
            // 
            // lbMsg
            // 
            this.lbMsg.AutoSize = true;
            this.lbMsg.BackColor = System.Drawing.Color.Transparent;
            this.lbMsg.ForeColor = System.Drawing.Color.Olive;
            this.lbMsg.Location = new System.Drawing.Point(19, 397);
            this.lbMsg.Name = "lbMsg";
            this.lbMsg.Size = new System.Drawing.Size(443, 16);
            this.lbMsg.TabIndex = 6;
            this.lbMsg.Text = "*** การเลือกรูปแบบส่วนหัวใบเสร็จฯ ไม่มีผลต่อการพิมพ์ใบส่งสินค้า (รายละเอียด)";
            this.lbMsg.Visible = false;
            // 
            // gbxGroupRow
            // 
            this.gbxGroupRow.BackColor = System.Drawing.Color.Transparent;
            this.gbxGroupRow.Controls.Add(this.radGroupRow);
            this.gbxGroupRow.Controls.Add(this.radUngroupRow);
            this.gbxGroupRow.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.gbxGroupRow.ForeColor = System.Drawing.Color.DodgerBlue;
            this.gbxGroupRow.Location = new System.Drawing.Point(570, 303);
            this.gbxGroupRow.Name = "gbxGroupRow";
            this.gbxGroupRow.Size = new System.Drawing.Size(162, 91);
            this.gbxGroupRow.TabIndex = 5;
            this.gbxGroupRow.TabStop = false;
            this.gbxGroupRow.Text = "แสดงรายการสินค้า";
            // 
            // radGroupRow
            // 
            this.radGroupRow.AutoSize = true;
            this.radGroupRow.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radGroupRow.ForeColor = System.Drawing.Color.DimGray;
            this.radGroupRow.Location = new System.Drawing.Point(14, 54);
            this.radGroupRow.Name = "radGroupRow";
            this.radGroupRow.Size = new System.Drawing.Size(138, 20);
            this.radGroupRow.TabIndex = 1;
            this.radGroupRow.Text = "รวมแถวเป็นรายสินค้า";
            this.radGroupRow.UseVisualStyleBackColor = true;
            this.radGroupRow.CheckedChanged += new System.EventHandler(this.radGroupRow_CheckedChanged);
            // 
            // radUngroupRow
            // 
            this.radUngroupRow.AutoSize = true;
            this.radUngroupRow.Checked = true;
            this.radUngroupRow.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.radUngroupRow.ForeColor = System.Drawing.Color.DimGray;
            this.radUngroupRow.Location = new System.Drawing.Point(14, 28);
            this.radUngroupRow.Name = "radUngroupRow";
            this.radUngroupRow.Size = new System.Drawing.Size(138, 20);
            this.radUngroupRow.TabIndex = 0;
            this.radUngroupRow.TabStop = true;
            this.radUngroupRow.Text = "แยกแถวตามการป้อน";
            this.radUngroupRow.UseVisualStyleBackColor = true;
            this.radUngroupRow.CheckedChanged += new System.EventHandler(this.radUngroupRow_CheckedChanged);
            // 
            // printPanel_SaleBills
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackgroundImage = global::BradeLix.Properties.Resources.bg_slips_blue;
            this.ClientSize = new System.Drawing.Size(843, 415);
            this.Controls.Add(this.gbxGroupRow);
            this.Controls.Add(this.lbMsg);
            this.Controls.Add(this.gbxSort);
            this.Controls.Add(this.gbxLang);
            this.Controls.Add(this.gbxAbbReceipt);
            this.Controls.Add(this.gbxFullReceipt);
            this.Controls.Add(this.gbxHeader);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "printPanel_SaleBills";
            this.Text = "พิมพ์ใบเสร็จฯ";
            this.Load += new System.EventHandler(this.printPanel_SaleBills_Load);
            this.gbxPaperSize.ResumeLayout(false);
            this.gbxPaperSize.PerformLayout();
            this.gbxHeader.ResumeLayout(false);
            this.gbxHeader.PerformLayout();
            this.gbxFullReceipt.ResumeLayout(false);
            this.gbxFullReceipt.PerformLayout();
            this.gbxAbbReceipt.ResumeLayout(false);
            this.gbxAbbReceipt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxShowLogoInfo)).EndInit();
            this.gbxLinesPerRow.ResumeLayout(false);
            this.gbxLinesPerRow.PerformLayout();
            this.gbxLang.ResumeLayout(false);
            this.gbxLang.PerformLayout();
            this.gbxSort.ResumeLayout(false);
            this.gbxSort.PerformLayout();
            this.gbxGroupRow.ResumeLayout(false);
            this.gbxGroupRow.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region Constructors...
        #region printPanel_SaleBills...

        /// <summary>
        /// Document number that every query and report in this form uses. It stays empty until the
        /// constructor assigns it through InvoiceNumber.
        /// </summary>
        private string invoiceNumber = string.Empty;
        /// <summary>
        /// Setting the number also rewrites the window title. For example, a value of INV001 gives
        /// the fixed caption followed by INV001.
        /// </summary>
        public string InvoiceNumber
        {
            set
            {
                invoiceNumber = value;
                this.Text = "พิมพ์ใบเสร็จฯ/ใบกำกับสินค้า เลขที่ : " + invoiceNumber;
            }
            get { return invoiceNumber; }
        }

        /// <summary>
        /// InitializeComponent must run first. It assigns a plain title to this.Text, and the
        /// InvoiceNumber setter then replaces it with a title that includes the number. In the
        /// reverse order, the number would be lost from the caption.
        /// </summary>
        public printPanel_SaleBills(string docNumber)
        {
            InitializeComponent();
            InvoiceNumber = docNumber;
        }
        #endregion
        #endregion
        #region Properties...
        #endregion
        #region Event handlers...

        /// <summary>
        /// Runs when the form first loads, after the constructor has set invoiceNumber. load_config
        /// therefore always queries with the real document number.
        /// </summary>
        private void printPanel_SaleBills_Load(object sender, EventArgs e)
        {
            load_config();
        }
        #region ProcessCmdKey...

        /// <summary>
        /// Escape closes the form. The key is still passed to the base implementation, and its
        /// result is returned, so other key handling is unchanged.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            switch (keys)
            {
                case Keys.Escape:
                    this.Close();
                    break;
                default:
                    break;
            }
            return base.ProcessCmdKey(ref message, keys);
        }
        #endregion
        #endregion
        #region Switch On property...

        /// <summary>
        /// SwitchOn flags, one for each setting control. They are true in normal use, so each
        /// handler saves the user's change. load_config sets them to false around its own Checked
        /// assignments so that loading does not write the values back. A radio group raises
        /// CheckedChanged on both the button being cleared and the button being set, so the code
        /// lowers every flag in a group together.
        /// </summary>
        private bool SwitchOn_radReceiptInvoice_CheckedChanged = true;
        private bool SwitchOn_radReceipt_CheckedChanged = true;
        private bool SwitchOn_radInvoice_CheckedChanged = true;
        private bool SwitchOn_radInvoiceDetail_CheckedChanged = true;
        private bool SwitchOn_radDeliveryOrder_CheckedChanged = true;

        private bool SwitchOn_radPaperSize_A4_CheckedChanged = true;
        private bool SwitchOn_radPaperSize_A5_CheckedChanged = true;
        private bool SwitchOn_radPaperSize_Letter_CheckedChanged = true;

        private bool SwitchOn_cbxShowLogo_CheckedChanged = true;
        private bool SwitchOn_cbxUpperCase_CheckedChanged = true;

        private bool SwitchOn_radLinesPerRow1_CheckedChanged = true;
        private bool SwitchOn_radLinesPerRow2_CheckedChanged = true;

        private bool SwitchOn_radHeader1_CheckedChanged = true;
        private bool SwitchOn_radHeader2_CheckedChanged = true;
        private bool SwitchOn_radHeader3_CheckedChanged = true;
        private bool SwitchOn_cbxShowDate_CheckedChanged = true;

        private bool SwitchOn_radSort1_CheckedChanged = true;
        private bool SwitchOn_radSort2_CheckedChanged = true;
        private bool SwitchOn_radSort3_CheckedChanged = true;

        private bool SwitchOn_radLang1_CheckedChanged = true;
        private bool SwitchOn_radLang2_CheckedChanged = true;

        private bool SwitchOn_radUngroupRow_CheckedChanged = true;
        private bool SwitchOn_radGroupRow_CheckedChanged = true;
        #endregion
        #region Load configuration...

        /// <summary>
        /// Opens a fresh connection, writes one boolean setting for the client, and closes the
        /// connection. It returns the result of SetComSetting. If an exception is thrown, it shows
        /// the message in an error box and returns false. The handlers that call it ignore the
        /// returned value.
        /// </summary>
        private bool setComSettingBoolean(int clientId, ComSetting comSetting, bool value)
        {
            bool ret = false;
            try
            {
                DTO_Sys_ComSetting dto = new DTO_Sys_ComSetting();
                dto.Connection = NewDbConnection();
                dto.dbOpen();
                ret = dto.SetComSetting(clientId, comSetting, value);
                dto.dbClose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, APP_Config.CaptionError);
            }
            return ret;
        }

        /// <summary>
        /// Same open, write and close pattern, for a text value. Callers pass enum names produced
        /// by ToString, or fixed codes such as A4, Letter, Th and En.
        /// </summary>
        private bool setComSettingString(int clientId, ComSetting comSetting, string value)
        {
            bool ret = false;
            try
            {
                DTO_Sys_ComSetting dto = new DTO_Sys_ComSetting();
                dto.Connection = NewDbConnection();
                dto.dbOpen();
                ret = dto.SetComSetting(clientId, comSetting, value);
                dto.dbClose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, APP_Config.CaptionError);
            }
            return ret;
        }

        /// <summary>
        /// Same pattern for an integer value. Callers use it for lines per row, header format and
        /// sort order, always passing small codes from 1 to 3.
        /// </summary>
        private bool setComSettingInteger(int clientId, ComSetting comSetting, int value)
        {
            bool ret = false;
            try
            {
                DTO_Sys_ComSetting dto = new DTO_Sys_ComSetting();
                dto.Connection = NewDbConnection();
                dto.dbOpen();
                ret = dto.SetComSetting(clientId, comSetting, value);
                dto.dbClose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, APP_Config.CaptionError);
            }
            return ret;
        }

        /// <summary>
        /// Opens four data objects, each on its own connection, reads everything the form needs,
        /// and closes them all only at the end. It then sets the controls group by group, with that
        /// group's SwitchOn flags lowered, and finally applies the bill-type and paper-size rule.
        /// </summary>
        private void load_config()
        {
            DTO_Sys_Config dto_url = new DTO_Sys_Config();
            dto_url.Connection = NewDbConnection();
            dto_url.dbOpen();

            DTO_Sys_ComSetting dto_com = new DTO_Sys_ComSetting();
            dto_com.Connection = this.NewDbConnection();
            dto_com.dbOpen();

            DTO_Shop d0 = new DTO_Shop();            
            d0.Connection = NewDbConnection();
            d0.dbOpen();

            DTO_Sal_Invoice d1 = new DTO_Sal_Invoice();
            d1.Connection = NewDbConnection();
            d1.dbOpen();

            // The VAT rate, receipt term and receipt status all come from the invoice row for
            // invoiceNumber. The stored bill type comes from the client's settings.
            decimal vatRate = d1.GetVatRate(invoiceNumber);
            SaleBillType saleBillType = dto_com.GetPosManualPrintFullReceiptSaleBillType();
            string receiptTerm = d1.GetReceiptTerm(invoiceNumber);
            string receiptStatus = d1.GetReceiptStatus(invoiceNumber);

            // The caption has four possible texts. A positive rate such as 7 with term T gives the
            // first, a positive rate with any other term gives the second, and a zero rate gives
            // one of the last two, again split by whether the term is T.
            if (vatRate > 0)
            {
                if (receiptTerm == "T")
                    this.gbxAbbReceipt.Text = "ใบกำกับสินค้า/ภาษี อย่างย่อ";
                else
                    this.gbxAbbReceipt.Text = "ใบเสร็จฯ/ใบกำกับภาษี อย่างย่อ";
            }
            else
            {
                if (receiptTerm == "T")
                    this.gbxAbbReceipt.Text = "ใบกำกับสินค้าอย่างย่อ";
                else
                    this.gbxAbbReceipt.Text = "ใบเสร็จรับเงินอย่างย่อ";
            }

            // A Print button is enabled only when its printer name setting is not empty. The
            // Preview buttons stay enabled either way, because previewing does not need a printer.
            this.btFullReceiptPrint.Enabled = (dto_com.GetPosFullReceiptPrinterName() != string.Empty);
            this.btAbbReceiptPrint.Enabled = (dto_com.GetPosAbbReceiptPrinterName() != string.Empty);

            #region บิลเต็มรูป...

            // The bill-type radios are about to be set from stored values, so their handlers must
            // not save those values back or run test_billType_selection yet.
            SwitchOn_radReceiptInvoice_CheckedChanged = false;
            SwitchOn_radReceipt_CheckedChanged = false;
            SwitchOn_radInvoice_CheckedChanged = false;
            SwitchOn_radInvoiceDetail_CheckedChanged = false;
            SwitchOn_radDeliveryOrder_CheckedChanged = false;

            // For term T, the two receipt variants can be chosen only when the receipt status is
            // Y. For any other term, their Enabled state is left as the designer set it.
            if (receiptTerm == "T")
            {
                if (receiptStatus == "Y")
                {
                    this.radReceiptInvoice.Enabled = true;
                    this.radReceipt.Enabled = true;
                }
                else
                {
                    this.radReceiptInvoice.Enabled = false;
                    this.radReceipt.Enabled = false;
                }
                // With term T, a stored ReceiptAndInvoice, Receipt or Invoice all select
                // radInvoice. For example, a saved Receipt setting on such a document preselects
                // the plain invoice form, while the two detail-style types keep their own radios.
                switch (saleBillType)
                {
                    case SaleBillType.ReceiptAndInvoice:
                    case SaleBillType.Receipt:
                    case SaleBillType.Invoice:
                        this.radInvoice.Checked = true;
                        break;
                    case SaleBillType.InvoiceDetail:
                        this.radInvoiceDetail.Checked = true;
                        break;
                    case SaleBillType.DeliveryOrder:
                        this.radDeliveryOrder.Checked = true;
                        break;
                }
            }
            else 
            {
                // For other terms, each stored bill type selects its own radio. If the stored
                // value matches none of these cases, no bill-type radio is checked, and printing
                // then falls back to Receipt.
                switch (saleBillType)
                {
                    case SaleBillType.ReceiptAndInvoice:
                        this.radReceiptInvoice.Checked = true;
                        break;
                    case SaleBillType.Receipt:
                        this.radReceipt.Checked = true;
                        break;
                    case SaleBillType.Invoice:
                        this.radInvoice.Checked = true;
                        break;
                    case SaleBillType.InvoiceDetail:
                        this.radInvoiceDetail.Checked = true;
                        break;
                    case SaleBillType.DeliveryOrder:
                        this.radDeliveryOrder.Checked = true;
                        break;
                }
            }

            SwitchOn_radReceiptInvoice_CheckedChanged = true;
            SwitchOn_radReceipt_CheckedChanged = true;
            SwitchOn_radInvoice_CheckedChanged = true;
            SwitchOn_radInvoiceDetail_CheckedChanged = true;
            SwitchOn_radDeliveryOrder_CheckedChanged = true;

            // Paper-size radios are set silently. If the stored size is none of the three handled
            // here, the designer's A4 default remains.
            SwitchOn_radPaperSize_A4_CheckedChanged = false;
            SwitchOn_radPaperSize_A5_CheckedChanged = false;
            SwitchOn_radPaperSize_Letter_CheckedChanged = false;

            switch (dto_com.GetPosManualPrintFullReceiptPaperSize())
            {
                case PaperSize.PaperA5:
                    this.radPaperSize_A5.Checked = true;
                    break;
                case PaperSize.PaperA4:
                    this.radPaperSize_A4.Checked = true;
                    break;
                case PaperSize.PaperLetter:
                    this.radPaperSize_Letter.Checked = true;
                    break;
            }

            SwitchOn_radPaperSize_A4_CheckedChanged = true;
            SwitchOn_radPaperSize_A5_CheckedChanged = true;
            SwitchOn_radPaperSize_Letter_CheckedChanged = true;
            #endregion
            #region บิลย่อ...

            // The logo check box can be used only when the shop has a valid slip logo. Otherwise
            // the info icon appears to explain why. The box is still given its stored value below,
            // and the print path reads that value even while the box is disabled.
            if (d0.IsLogo2Valid())
            {
                this.cbxShowLogo.Enabled = true;
                this.pbxShowLogoInfo.Visible = false;
            }
            else
            {
                this.cbxShowLogo.Enabled = false;
                this.pbxShowLogoInfo.Visible = true;
            }

            SwitchOn_cbxUpperCase_CheckedChanged = false;
            this.cbxUpperCase.Checked = dto_com.GetPosManualPrintAbbReceiptUpperCase();
            SwitchOn_cbxUpperCase_CheckedChanged = true;

            SwitchOn_cbxShowLogo_CheckedChanged = false;
            this.cbxShowLogo.Checked = dto_com.GetPosManualPrintAbbReceiptShowLogo();
            SwitchOn_cbxShowLogo_CheckedChanged = true;

            SwitchOn_radLinesPerRow1_CheckedChanged = false;
            SwitchOn_radLinesPerRow2_CheckedChanged = false;
            // Only a stored value of exactly 2 selects two lines per row. Any other value, such as
            // 0, 1 or 3, selects one line.
            if (dto_com.GetPosManualPrintAbbReceiptLinesPerRow() == 2)
            {
                this.radLinesPerRow2.Checked = true;
            }
            else
            {
                this.radLinesPerRow1.Checked = true;
            }
            SwitchOn_radLinesPerRow1_CheckedChanged = true;
            SwitchOn_radLinesPerRow2_CheckedChanged = true;
            
            #endregion
            #region Settings...

            SwitchOn_radHeader1_CheckedChanged = false;
            SwitchOn_radHeader2_CheckedChanged = false;
            SwitchOn_radHeader3_CheckedChanged = false;
            // Header format is shared by both print paths. An unrecognised stored value leaves the
            // designer default radHeader1 checked.
            switch (dto_com.GetPosManualPrintBillHeaderFormat())
            {
                case ReportHeaderFormat.FullHeader: this.radHeader1.Checked = true; break;
                case ReportHeaderFormat.MinimizeHeader: this.radHeader2.Checked = true; break;
                case ReportHeaderFormat.NoHeader: this.radHeader3.Checked = true; break;
            }
            SwitchOn_radHeader1_CheckedChanged = true;
            SwitchOn_radHeader2_CheckedChanged = true;
            SwitchOn_radHeader3_CheckedChanged = true;

            SwitchOn_cbxShowDate_CheckedChanged = false;
            // Show-date has no dedicated getter and is read through the generic boolean setting
            // lookup under this client's id.
            this.cbxShowDate.Checked = dto_com.GetComSettingBoolean(APP_Config.ClientId, ComSetting.PosManualPrintShowDate);
            SwitchOn_cbxShowDate_CheckedChanged = true;

            SwitchOn_radSort1_CheckedChanged = false;
            SwitchOn_radSort2_CheckedChanged = false;
            SwitchOn_radSort3_CheckedChanged = false;
            // Sort order has three radios. An unmatched value leaves none of them checked, which
            // the print paths treat as sequence-number order.
            switch (dto_com.GetPosManualPrintItemSortBy())
            {
                case SaleItemSort.BySequenceNumber: this.radSort1.Checked = true; break;
                case SaleItemSort.ByItemCode: this.radSort2.Checked = true; break;
                case SaleItemSort.ByTradeName: this.radSort3.Checked = true; break;
            }
            SwitchOn_radSort1_CheckedChanged = true;
            SwitchOn_radSort2_CheckedChanged = true;
            SwitchOn_radSort3_CheckedChanged = true;

            SwitchOn_radLang1_CheckedChanged = false;
            SwitchOn_radLang2_CheckedChanged = false;
            // Any stored language other than English selects Thai.
            if (dto_com.GetPosManualPrintBillLang() == Language.English)
                this.radLang2.Checked = true;
            else
                this.radLang1.Checked = true; 
            SwitchOn_radLang1_CheckedChanged = true;
            SwitchOn_radLang2_CheckedChanged = true;            

            SwitchOn_radUngroupRow_CheckedChanged = false;
            SwitchOn_radGroupRow_CheckedChanged = false;
            // A true setting groups rows by item. False, including the default, keeps one row per
            // entry.
            if (dto_com.GetComSettingBoolean(APP_Config.ClientId, ComSetting.PosManualPrintBillGroupRow))
                this.radGroupRow.Checked = true;
            else
                this.radUngroupRow.Checked = true;
            SwitchOn_radUngroupRow_CheckedChanged = true;
            SwitchOn_radGroupRow_CheckedChanged = true;           

            #endregion

            // All reads are finished, so the connections can be closed. Each data object closes
            // its own connection.
            d1.dbClose();
            d0.dbClose();

            dto_com.dbClose();
            dto_url.dbClose();

            // This runs with all flags raised again. If the stored type is InvoiceDetail and the
            // stored paper is A5, it checks A4, and the A4 handler then saves A4 as the new paper
            // setting.
            test_billType_selection();
        }
        #endregion
        #region Method

        /// <summary>
        /// Enforces that the detailed delivery form is never printed on A5. When InvoiceDetail is
        /// selected, a checked A5 is moved to A4 (whose handler saves that, since its flag is up),
        /// A5 is disabled, and the notice is shown. Any other bill type re-enables A5 and hides the
        /// notice. It runs at the end of load and after each bill-type change.
        /// </summary>
        private void test_billType_selection()
        {
            if (this.radInvoiceDetail.Checked)
            {
                if (this.radPaperSize_A5.Checked) this.radPaperSize_A4.Checked = true;
                this.radPaperSize_A5.Enabled = false;
                this.lbMsg.Visible = true;
            }
            else
            {
                this.radPaperSize_A5.Enabled = true;
                this.lbMsg.Visible = false;

            }
        }

        /// <summary>
        /// Builds the full-page document from the current control states. For preview it opens a
        /// viewer window. For printing it picks one of ten report classes by paper size, header
        /// style, detail type and VAT, and sends the result to the full-receipt printer.
        /// </summary>
        private void printAndPreviewFullReceipt(bool preview)
        {
            DTO_Sal_Invoice dto1 = new DTO_Sal_Invoice();
            dto1.Connection = NewDbConnection();
            dto1.dbOpen();
            // Reads the VAT rate again on its own short-lived connection. Any rate above zero
            // selects the VAT variant of the chosen layout.
            bool hasVat = dto1.GetVatRate(invoiceNumber) > 0 ;
            dto1.dbClose();

            DTO_Sys_ComSetting dto = new DTO_Sys_ComSetting();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            string printerName = dto.GetPosFullReceiptPrinterName();
            dto.dbClose();

            // Starts from Receipt, and each later test overrides it. Because the radios are
            // exclusive, at most one override applies, and if none of them is checked the document
            // prints as a plain receipt.
            SaleBillType billType = SaleBillType.Receipt;
            if (this.radReceiptInvoice.Checked) billType = SaleBillType.ReceiptAndInvoice ;
            if (this.radInvoice.Checked) billType = SaleBillType.Invoice ;
            if (this.radDeliveryOrder.Checked) billType = SaleBillType.DeliveryOrder;
            if (this.radInvoiceDetail.Checked) billType = SaleBillType.InvoiceDetail;
            // Letter wins if checked, then A5, and A4 otherwise. The result drives both the choice
            // of layout and the printer paper option.
            CrystalDecisions.Shared.PaperSize paperSize = this.radPaperSize_Letter.Checked ? PaperSize.PaperLetter : 
                (this.radPaperSize_A5.Checked ? PaperSize.PaperA5 : PaperSize.PaperA4);
            // Only the header radios can change this from FullHeader. Header 2 gives
            // MinimizeHeader and header 3 gives NoHeader.
            ReportHeaderFormat format = ReportHeaderFormat.FullHeader;
            if (this.radHeader2.Checked) format = ReportHeaderFormat.MinimizeHeader;
            if (this.radHeader3.Checked) format = ReportHeaderFormat.NoHeader;
            SaleItemSort sort = SaleItemSort.BySequenceNumber;
            if (this.radSort2.Checked) sort = SaleItemSort.ByItemCode;
            if (this.radSort3.Checked) sort = SaleItemSort.ByTradeName;
            Language lang = Language.Thai;
            if (this.radLang2.Checked) lang = Language.English;

            // The preview receives every option, including grouping and show-date, and builds its
            // own report. The window is shown without an owner and does not block this form.
            if (preview)
            {
                ReportView_FullReceipt view = new ReportView_FullReceipt(paperSize, billType, invoiceNumber, format, this.cbxShowDate.Checked, sort, lang, this.radGroupRow.Checked);
                view.Show();
            }
            else
            {
                // Whichever print branch runs stores its exception text here, so at most one error
                // box appears after the dispatch.
                string errText = string.Empty;

                // The A5 branch chooses only by header style and VAT and does not look at
                // billType. test_billType_selection keeps A5 from being selected together with
                // InvoiceDetail.
                if (paperSize == PaperSize.PaperA5)
                {
                    // Full header uses the standard A5 layouts. MinimizeHeader and NoHeader both
                    // take the _Min layouts below.
                    if (format == ReportHeaderFormat.FullHeader)
                    {
                        if (hasVat)
                        {
                            // The parameter object carries the options and produces the report
                            // source. Its PrintOptions then receive the paper size and printer
                            // before PrintToPrinter sends one copy, uncollated, with start and end
                            // page 0 meaning every page.
                            RPE_FORM_Sale_A5_VAT pdoc = new RPE_FORM_Sale_A5_VAT();
                            pdoc.BillType = billType;
                            pdoc.InvoiceNumber = invoiceNumber;
                            pdoc.ShowDate = this.cbxShowDate.Checked;
                            pdoc.SaleItemSortBy = sort;
                            pdoc.ReportLanguage = lang;
                            pdoc.GroupRowByItemAndUnit = this.radGroupRow.Checked;

                            try
                            {
                                CR_FORM_Sale_A5_VAT rdoc = pdoc.GetReportSource();
                                rdoc.PrintOptions.PaperSize = paperSize;
                                rdoc.PrintOptions.PrinterName = printerName;
                                rdoc.PrintToPrinter(1, false, 0, 0);
                                // The report is closed and disposed only after a successful print.
                                // On an exception the catch records the message and these calls
                                // are skipped.
                                rdoc.Close(); rdoc.Dispose();
                            }
                            catch (Exception ex)
                            {
                                errText = ex.Message;
                            }
                        }
                        else
                        {
                            // Same steps as the VAT branch above, using the A5 layout without VAT.
                            RPE_FORM_Sale_A5 pdoc = new RPE_FORM_Sale_A5();
                            pdoc.BillType = billType;
                            pdoc.InvoiceNumber = invoiceNumber;
                            pdoc.ShowDate = this.cbxShowDate.Checked;
                            pdoc.SaleItemSortBy = sort;
                            pdoc.ReportLanguage = lang;
                            pdoc.GroupRowByItemAndUnit = this.radGroupRow.Checked;

                            try
                            {
                                CR_FORM_Sale_A5 rdoc = pdoc.GetReportSource();
                                rdoc.PrintOptions.PaperSize = paperSize;
                                rdoc.PrintOptions.PrinterName = printerName;
                                rdoc.PrintToPrinter(1, false, 0, 0);
                                rdoc.Close(); rdoc.Dispose();
                            }
                            catch (Exception ex)
                            {
                                errText = ex.Message;
                            }  
                        }
                        

                    }
                    else
                    {
                        // The A5 _Min layouts receive no HeaderFormat, so minimized and headerless
                        // choices are handled the same way here.
                        if (hasVat)
                        {
                            RPE_FORM_Sale_A5_VAT_Min pdoc = new RPE_FORM_Sale_A5_VAT_Min();
                            pdoc.BillType = billType;
                            pdoc.InvoiceNumber = invoiceNumber;
                            pdoc.ShowDate = this.cbxShowDate.Checked;
                            pdoc.SaleItemSortBy = sort;
                            pdoc.ReportLanguage = lang;
                            pdoc.GroupRowByItemAndUnit = this.radGroupRow.Checked;

                            try
                            {
                                CR_FORM_Sale_A5_VAT_Min rdoc = pdoc.GetReportSource();
                                rdoc.PrintOptions.PaperSize = paperSize;
                                rdoc.PrintOptions.PrinterName = printerName;
                                rdoc.PrintToPrinter(1, false, 0, 0);
                                rdoc.Close(); rdoc.Dispose();
                            }
                            catch (Exception ex)
                            {
                                errText = ex.Message;
                            }  
                        }
                        else
                        {
                            RPE_FORM_Sale_A5_Min pdoc = new RPE_FORM_Sale_A5_Min();
                            pdoc.BillType = billType;
                            pdoc.InvoiceNumber = invoiceNumber;
                            pdoc.ShowDate = this.cbxShowDate.Checked;
                            pdoc.SaleItemSortBy = sort;
                            pdoc.ReportLanguage = lang;
                            pdoc.GroupRowByItemAndUnit = this.radGroupRow.Checked;

                            try
                            {
                                CR_FORM_Sale_A5_Min rdoc = pdoc.GetReportSource();
                                rdoc.PrintOptions.PaperSize = paperSize;
                                rdoc.PrintOptions.PrinterName = printerName;
                                rdoc.PrintToPrinter(1, false, 0, 0);
                                rdoc.Close(); rdoc.Dispose();
                            }
                            catch (Exception ex)
                            {
                                errText = ex.Message;
                            }  
                        }
                    }
                }
                else
                {                    
                    // A4 and Letter both arrive here. Every bill type except InvoiceDetail uses
                    // the A4 layouts in portrait, with the selected paper size passed on in
                    // PrintOptions.
                    if (billType != SaleBillType.InvoiceDetail)
                    {
                        if (format == ReportHeaderFormat.FullHeader)
                        {
                            if (hasVat)
                            {
                                // Full-header A4 form with VAT. Orientation is set to portrait and
                                // paper source to automatic before printing.
                                RPE_FORM_Sale_A4_VAT pdoc = new RPE_FORM_Sale_A4_VAT();
                                pdoc.BillType = billType;
                                pdoc.InvoiceNumber = invoiceNumber;
                                pdoc.ShowDate = this.cbxShowDate.Checked;
                                pdoc.SaleItemSortBy = sort;
                                pdoc.ReportLanguage = lang;
                                pdoc.GroupRowByItemAndUnit = this.radGroupRow.Checked;

                                CR_FORM_Sale_A4_VAT rdoc = pdoc.GetReportSource();
                                try
                                {
                                    rdoc.PrintOptions.PaperSize = paperSize;
                                    rdoc.PrintOptions.PrinterName = printerName;
                                    rdoc.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
                                    rdoc.PrintOptions.PaperSource = PaperSource.Auto;
                                    rdoc.PrintToPrinter(1, false, 0, 0);
                                    rdoc.Close(); rdoc.Dispose();
                                }
                                catch (Exception ex)
                                {
                                    errText = ex.Message;
                                }
                            }
                            else
                            {
                                // Full-header A4 form without VAT, printed with the same portrait
                                // settings.
                                RPE_FORM_Sale_A4 pdoc = new RPE_FORM_Sale_A4();
                                pdoc.BillType = billType;
                                pdoc.InvoiceNumber = invoiceNumber;
                                pdoc.ShowDate = this.cbxShowDate.Checked;
                                pdoc.SaleItemSortBy = sort;
                                pdoc.ReportLanguage = lang;
                                pdoc.GroupRowByItemAndUnit = this.radGroupRow.Checked;

                                CR_FORM_Sale_A4 rdoc = pdoc.GetReportSource();
                                try
                                {
                                    rdoc.PrintOptions.PaperSize = paperSize;
                                    rdoc.PrintOptions.PrinterName = printerName;
                                    rdoc.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
                                    rdoc.PrintOptions.PaperSource = PaperSource.Auto;
                                    rdoc.PrintToPrinter(1, false, 0, 0);
                                    rdoc.Close(); rdoc.Dispose();
                                }
                                catch (Exception ex)
                                {
                                    errText = ex.Message;
                                } 
                            }
                        }
                        else 
                        {
                            // Unlike on A5, the A4 _Min layouts are given HeaderFormat, so they
                            // can tell a minimized header from no header at all.
                            if (hasVat)
                            {
                                RPE_FORM_Sale_A4_VAT_Min pdoc = new RPE_FORM_Sale_A4_VAT_Min();
                                pdoc.BillType = billType;
                                pdoc.HeaderFormat = format;
                                pdoc.InvoiceNumber = invoiceNumber;
                                pdoc.ShowDate = this.cbxShowDate.Checked;
                                pdoc.SaleItemSortBy = sort;
                                pdoc.ReportLanguage = lang;
                                pdoc.GroupRowByItemAndUnit = this.radGroupRow.Checked;

                                CR_FORM_Sale_A4_VAT_Min rdoc = pdoc.GetReportSource();
                                try
                                {
                                    rdoc.PrintOptions.PaperSize = paperSize;
                                    rdoc.PrintOptions.PrinterName = printerName;
                                    rdoc.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
                                    rdoc.PrintOptions.PaperSource = PaperSource.Auto;
                                    rdoc.PrintToPrinter(1, false, 0, 0);
                                    rdoc.Close(); rdoc.Dispose();
                                }
                                catch (Exception ex)
                                {
                                    errText = ex.Message;
                                }
                            }
                            else
                            {
                                // Same as the VAT _Min case, using the layout without VAT.
                                RPE_FORM_Sale_A4_Min pdoc = new RPE_FORM_Sale_A4_Min();
                                pdoc.BillType = billType;
                                pdoc.HeaderFormat = format;
                                pdoc.InvoiceNumber = invoiceNumber;
                                pdoc.ShowDate = this.cbxShowDate.Checked;
                                pdoc.SaleItemSortBy = sort;
                                pdoc.ReportLanguage = lang;
                                pdoc.GroupRowByItemAndUnit = this.radGroupRow.Checked;

                                CR_FORM_Sale_A4_Min rdoc = pdoc.GetReportSource();
                                try
                                {
                                    rdoc.PrintOptions.PaperSize = paperSize;
                                    rdoc.PrintOptions.PrinterName = printerName;
                                    rdoc.PrintOptions.PaperOrientation = PaperOrientation.Portrait;
                                    rdoc.PrintOptions.PaperSource = PaperSource.Auto;
                                    rdoc.PrintToPrinter(1, false, 0, 0);
                                    rdoc.Close(); rdoc.Dispose();
                                }
                                catch (Exception ex)
                                {
                                    errText = ex.Message;
                                }
                            }
                        }
                    }
                    else 
                    {
                        // The detailed delivery form has its own layouts: Letter when Letter is
                        // checked, and A4 otherwise, both in landscape. These parameter objects
                        // take a header format but no bill type or grouping flag.
                        if (paperSize == PaperSize.PaperLetter)
                        {                            
                            if (hasVat)
                            {
                                // Letter detail layout with VAT. It is sent in landscape with
                                // automatic paper source.
                                RPE_FORM_Sale_Detail_Letter_VAT pdoc = new RPE_FORM_Sale_Detail_Letter_VAT();
                                pdoc.InvoiceNumber = invoiceNumber;
                                pdoc.ShowDate = this.cbxShowDate.Checked;
                                pdoc.HeaderFormat = format;
                                pdoc.SaleItemSortBy = sort;
                                pdoc.ReportLanguage = lang;

                                CR_FORM_Sale_Detail_Letter_VAT rdoc = pdoc.GetReportSource();
                                try
                                {
                                    rdoc.PrintOptions.PaperSize = paperSize;
                                    rdoc.PrintOptions.PrinterName = printerName;
                                    rdoc.PrintOptions.PaperOrientation = PaperOrientation.Landscape;
                                    rdoc.PrintOptions.PaperSource = PaperSource.Auto;
                                    rdoc.PrintToPrinter(1, false, 0, 0);
                                    rdoc.Close(); rdoc.Dispose();
                                }
                                catch (Exception ex)
                                {
                                    errText = ex.Message;
                                }
                            }
                            else
                            {
                                // Letter detail layout without VAT, printed the same way.
                                RPE_FORM_Sale_Detail_Letter pdoc = new RPE_FORM_Sale_Detail_Letter();
                                pdoc.InvoiceNumber = invoiceNumber;
                                pdoc.ShowDate = this.cbxShowDate.Checked;
                                pdoc.HeaderFormat = format;
                                pdoc.SaleItemSortBy = sort;
                                pdoc.ReportLanguage = lang; 

                                CR_FORM_Sale_Detail_Letter rdoc = pdoc.GetReportSource();
                                try
                                {
                                    rdoc.PrintOptions.PaperSize = paperSize;
                                    rdoc.PrintOptions.PrinterName = printerName;
                                    rdoc.PrintOptions.PaperOrientation = PaperOrientation.Landscape;
                                    rdoc.PrintOptions.PaperSource = PaperSource.Auto;
                                    rdoc.PrintToPrinter(1, false, 0, 0);
                                    rdoc.Close(); rdoc.Dispose();
                                }
                                catch (Exception ex)
                                {
                                    errText = ex.Message;
                                }
                            }
                        }
                        else 
                        {
                            // With A5 excluded above, this branch is reached only with A4
                            // selected.
                            if (hasVat)
                            {
                                RPE_FORM_Sale_Detail_A4_VAT pdoc = new RPE_FORM_Sale_Detail_A4_VAT();
                                pdoc.InvoiceNumber = invoiceNumber;
                                pdoc.ShowDate = this.cbxShowDate.Checked;
                                pdoc.HeaderFormat = format;
                                pdoc.SaleItemSortBy = sort;
                                pdoc.ReportLanguage = lang;

                                CR_FORM_Sale_Detail_A4_VAT rdoc = pdoc.GetReportSource();
                                try
                                {
                                    rdoc.PrintOptions.PaperSize = paperSize;
                                    rdoc.PrintOptions.PrinterName = printerName;
                                    rdoc.PrintOptions.PaperOrientation = PaperOrientation.Landscape;
                                    rdoc.PrintOptions.PaperSource = PaperSource.Auto;
                                    rdoc.PrintToPrinter(1, false, 0, 0);
                                    rdoc.Close(); rdoc.Dispose();
                                }
                                catch (Exception ex)
                                {
                                    errText = ex.Message;
                                }
                            }
                            else
                            {
                                // A4 detail layout without VAT, landscape like the other detail
                                // forms.
                                RPE_FORM_Sale_Detail_A4 pdoc = new RPE_FORM_Sale_Detail_A4();
                                pdoc.InvoiceNumber = invoiceNumber;
                                pdoc.ShowDate = this.cbxShowDate.Checked;
                                pdoc.HeaderFormat = format;
                                pdoc.SaleItemSortBy = sort;
                                pdoc.ReportLanguage = lang;

                                CR_FORM_Sale_Detail_A4 rdoc = pdoc.GetReportSource();
                                try
                                {
                                    rdoc.PrintOptions.PaperSize = paperSize;
                                    rdoc.PrintOptions.PrinterName = printerName;
                                    rdoc.PrintOptions.PaperOrientation = PaperOrientation.Landscape;
                                    rdoc.PrintOptions.PaperSource = PaperSource.Auto;
                                    rdoc.PrintToPrinter(1, false, 0, 0);
                                    rdoc.Close(); rdoc.Dispose();
                                }
                                catch (Exception ex)
                                {
                                    errText = ex.Message;
                                }
                            }
                        }
                    }
                }

                // Shows the stored error, if any, once after the print attempt. A successful print
                // gives no confirmation.
                if (errText != string.Empty)
                {
                    MessageBox.Show(errText, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        
        /// <summary>
        /// Builds the abbreviated slip from the current control states and the abbreviated-receipt
        /// printer name. It then opens a viewer window or prints through a single slip layout, with
        /// no paper-size or VAT branching.
        /// </summary>
        private void printAndPreviewAbbReceipt(bool preview)
        {
            DTO_Sys_ComSetting dto = new DTO_Sys_ComSetting();
            dto.Connection = NewDbConnection();
            dto.dbOpen();

            // Header, sort, language, show-date and grouping come from the same shared controls
            // the full-page path uses, so a change there affects both outputs.
            ReportHeaderFormat format = ReportHeaderFormat.FullHeader;
            if (this.radHeader1.Checked) format = ReportHeaderFormat.FullHeader;
            if (this.radHeader2.Checked) format = ReportHeaderFormat.MinimizeHeader;
            if (this.radHeader3.Checked) format = ReportHeaderFormat.NoHeader;
            // Taken straight from the check box, even when load_config disabled it because no
            // valid logo exists.
            bool showLogo = this.cbxShowLogo.Checked;
            // Ticked gives Upper, which is applied to the item lines. Cleared gives Normal.
            CharacterCasing characterCase = this.cbxUpperCase.Checked ? CharacterCasing.Upper : CharacterCasing.Normal;

            // Either 1 or 2, matching the radios and the integer codes the handlers store.
            int linesPerRow = 1;
            if (this.radLinesPerRow2.Checked) linesPerRow = 2;

            SaleItemSort sort = SaleItemSort.BySequenceNumber;
            if (this.radSort2.Checked) sort = SaleItemSort.ByItemCode;
            if (this.radSort3.Checked) sort = SaleItemSort.ByTradeName;

            Language lang = Language.Thai;
            if (this.radLang2.Checked) lang = Language.English;

            // The printer name is read before the connection opened at the top of this method is
            // closed. All later work uses only in-memory values.
            string printerName = dto.GetPosAbbReceiptPrinterName();
            dto.dbClose();

            if (preview)
            {
                // The preview takes the same options as printing, passes the grouping choice
                // separately, and opens without blocking this form.
                ReportView_AbbReceipt view = new ReportView_AbbReceipt(invoiceNumber, format, this.cbxShowDate.Checked , showLogo, characterCase, linesPerRow, sort, lang,this.radGroupRow.Checked);
                view.Show();
            }
            else
            {
                RPE_FORM_Sale_Abb pdoc = new RPE_FORM_Sale_Abb();
                pdoc.InvoiceNumber = invoiceNumber;
                pdoc.ShowDate = this.cbxShowDate.Checked ;
                pdoc.HeaderFormat = format;
                pdoc.ShowLogo = showLogo;
                pdoc.ItemsCharacterCasting = characterCase;
                pdoc.LinesPerRow = linesPerRow;
                pdoc.SaleItemSortBy = sort;
                pdoc.ReportLanguage = lang;
                pdoc.GroupRowByItemAndUnit = this.radGroupRow.Checked;

                try
                {
                    CR_FORM_Sale_Abb rdoc = pdoc.GetReportSource();
                    // Only the printer is set on the slip report. Paper size and orientation are
                    // left as the layout defines them.
                    rdoc.PrintOptions.PrinterName = printerName;
                    rdoc.PrintToPrinter(1, false, 0, 0);
                    // Closed and disposed only after a successful print. Any failure goes straight
                    // to the error box.
                    rdoc.Close(); rdoc.Dispose();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
        
        #endregion
        #region Button's events...

        /// <summary>
        /// Shows the pressed image while the mouse button is down.
        /// </summary>
        private void btClose_MouseDown(object sender, MouseEventArgs e)
        {
            this.btClose.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_red1_;
        }

        /// <summary>
        /// Restores the normal image when the button is released.
        /// </summary>
        private void btClose_MouseUp(object sender, MouseEventArgs e)
        {
            this.btClose.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_red1;
        }

        /// <summary>
        /// Also restores the normal image when the pointer leaves. A press released outside the
        /// button raises no MouseUp on it, so without this it would keep looking pressed.
        /// </summary>
        private void btClose_MouseLeave(object sender, EventArgs e)
        {
            this.btClose.BackgroundImage = global::BradeLix.Properties.Resources.bt_glass_red1;
        }

        /// <summary>
        /// The Checked test makes only the newly selected button save, because the button being
        /// cleared fires this event too. The bill type is stored as its enum name, and the A5 rule
        /// is applied again.
        /// </summary>
        private void radReceiptInvoice_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_radReceiptInvoice_CheckedChanged)
            {
                if (radReceiptInvoice.Checked)
                {
                    setComSettingString(APP_Config.ClientId, ComSetting.PosManualPrintFullReceiptSaleBillType, SaleBillType.ReceiptAndInvoice.ToString());
                    test_billType_selection();
                }
            }
        }

        /// <summary>
        /// Same pattern as the other bill-type handlers, saving Receipt.
        /// </summary>
        private void radReceipt_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_radReceipt_CheckedChanged)
            {
                if (radReceipt.Checked)
                {
                    setComSettingString(APP_Config.ClientId, ComSetting.PosManualPrintFullReceiptSaleBillType, SaleBillType.Receipt.ToString());
                    test_billType_selection();
                }
            }
        }

        /// <summary>
        /// Same pattern as the other bill-type handlers, saving Invoice.
        /// </summary>
        private void radInvoice_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_radInvoice_CheckedChanged)
            {
                if (radInvoice.Checked)
                {
                    setComSettingString(APP_Config.ClientId, ComSetting.PosManualPrintFullReceiptSaleBillType, SaleBillType.Invoice.ToString());
                    test_billType_selection();
                }
            }
        }

        /// <summary>
        /// Saving InvoiceDetail here is followed by test_billType_selection, which may move the
        /// paper size from A5 to A4 and save that too.
        /// </summary>
        private void radInvoiceDetail_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_radInvoiceDetail_CheckedChanged)
            {
                if (radInvoiceDetail.Checked)
                {
                    setComSettingString(APP_Config.ClientId, ComSetting.PosManualPrintFullReceiptSaleBillType, SaleBillType.InvoiceDetail.ToString());
                    test_billType_selection();
                }
            }
        }

        /// <summary>
        /// Same pattern as the other bill-type handlers, saving DeliveryOrder.
        /// </summary>
        private void radDeliveryOrder_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_radDeliveryOrder_CheckedChanged)
            {
                if (radDeliveryOrder.Checked)
                {
                    setComSettingString(APP_Config.ClientId, ComSetting.PosManualPrintFullReceiptSaleBillType, SaleBillType.DeliveryOrder.ToString());
                    test_billType_selection();
                }
            }
        }

        /// <summary>
        /// Swaps in the highlighted icon and shows the explanation label for as long as the pointer
        /// stays over the icon.
        /// </summary>
        private void pbxShowLogoInfo_MouseHover(object sender, EventArgs e)
        {
            this.pbxShowLogoInfo.Image = global::BradeLix.Properties.Resources.ico_info_blue_small_up;
            this.lbTipShowLogo.Visible = true;
        }

        /// <summary>
        /// Puts back the normal icon and hides the label when the pointer leaves.
        /// </summary>
        private void pbxShowLogoInfo_MouseLeave(object sender, EventArgs e)
        {
            this.pbxShowLogoInfo.Image = global::BradeLix.Properties.Resources.ico_info_blue_small;
            this.lbTipShowLogo.Visible = false;
        }

        /// <summary>
        /// A check box raises this once per change, so both ticking and clearing are saved without
        /// a Checked test.
        /// </summary>
        private void cbxShowLogo_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_cbxShowLogo_CheckedChanged)
            {
                setComSettingBoolean(APP_Config.ClientId, ComSetting.PosManualPrintAbbReceiptShowLogo, cbxShowLogo.Checked);
            }
        }

        /// <summary>
        /// Same as the logo box, saving the upper-case choice for slip item names.
        /// </summary>
        private void cbxUpperCase_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_cbxUpperCase_CheckedChanged)
            {
                setComSettingBoolean(APP_Config.ClientId,ComSetting.PosManualPrintAbbReceiptUpperCase,cbxUpperCase.Checked);
            }
        }

        /// <summary>
        /// Saves the literal text A4. The A5 and Letter handlers save A5 and Letter. None of the
        /// paper handlers runs test_billType_selection.
        /// </summary>
        private void radPaperSize_A4_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_radPaperSize_A4_CheckedChanged)
            {
                if (radPaperSize_A4.Checked)
                {
                    setComSettingString(APP_Config.ClientId, ComSetting.PosManualPrintFullReceiptPaperSize, "A4");
                }
            }
        }

        /// <summary>
        /// Saves A5. Because A5 is disabled while InvoiceDetail is selected, this runs only for the
        /// other bill types.
        /// </summary>
        private void radPaperSize_A5_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_radPaperSize_A5_CheckedChanged)
            {
                if (radPaperSize_A5.Checked)
                {
                    setComSettingString(APP_Config.ClientId, ComSetting.PosManualPrintFullReceiptPaperSize, "A5");
                }
            }
        }

        /// <summary>
        /// Saves Letter. Letter stays available for every bill type.
        /// </summary>
        private void radPaperSize_Letter_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_radPaperSize_Letter_CheckedChanged)
            {
                if (radPaperSize_Letter.Checked)
                {
                    setComSettingString(APP_Config.ClientId, ComSetting.PosManualPrintFullReceiptPaperSize, "Letter");
                }
            }
        }

        /// <summary>
        /// Saves 1. load_config reads any value other than 2 back as one line.
        /// </summary>
        private void radLinesPerRow1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_radLinesPerRow1_CheckedChanged)
            {
                if (radLinesPerRow1.Checked)
                {
                    setComSettingInteger(APP_Config.ClientId, ComSetting.PosManualPrintAbbReceiptLinesPerRow, 1);
                }
            }
        }

        /// <summary>
        /// Saves 2, the only value that load_config turns into two lines per row.
        /// </summary>
        private void radLinesPerRow2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_radLinesPerRow2_CheckedChanged)
            {
                if (radLinesPerRow2.Checked)
                {
                    setComSettingInteger(APP_Config.ClientId, ComSetting.PosManualPrintAbbReceiptLinesPerRow, 2);
                }
            }
        }

        /// <summary>
        /// Header styles are saved as integers, 1 for the full header, in the same order as the
        /// three radios.
        /// </summary>
        private void radHeader1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_radHeader1_CheckedChanged)
            {
                if (radHeader1.Checked)
                {
                    setComSettingInteger(APP_Config.ClientId, ComSetting.PosManualPrintBillHeaderFormat, 1);
                }
            }
        }

        /// <summary>
        /// Saves 2 for the header showing only the number and sale date.
        /// </summary>
        private void radHeader2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_radHeader2_CheckedChanged)
            {
                if (radHeader2.Checked)
                {
                    setComSettingInteger(APP_Config.ClientId, ComSetting.PosManualPrintBillHeaderFormat, 2);
                }
            }
        }

        /// <summary>
        /// Saves 3 for printing with no header.
        /// </summary>
        private void radHeader3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_radHeader3_CheckedChanged)
            {
                if (radHeader3.Checked)
                {
                    setComSettingInteger(APP_Config.ClientId, ComSetting.PosManualPrintBillHeaderFormat, 3);
                }
            }
        }

        /// <summary>
        /// Saved on both tick and clear under the generic boolean setting that load_config reads
        /// back.
        /// </summary>
        private void cbxShowDate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_cbxShowDate_CheckedChanged)
            {
                setComSettingBoolean(APP_Config.ClientId, ComSetting.PosManualPrintShowDate, cbxShowDate.Checked);
            }
        }

        /// <summary>
        /// Sort order is saved as 1, 2 or 3 in radio order: entry sequence, item code, trade name.
        /// </summary>
        private void radSort1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_radSort1_CheckedChanged)
            {
                if (radSort1.Checked)
                {
                    setComSettingInteger(APP_Config.ClientId, ComSetting.PosManualPrintItemSortBy, 1);
                }
            }
        }

        /// <summary>
        /// Saves 2, item-code order.
        /// </summary>
        private void radSort2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_radSort2_CheckedChanged)
            {
                if (radSort2.Checked)
                {
                    setComSettingInteger(APP_Config.ClientId, ComSetting.PosManualPrintItemSortBy, 2);
                }
            }
        }

        /// <summary>
        /// Saves 3, trade-name order.
        /// </summary>
        private void radSort3_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_radSort3_CheckedChanged)
            {
                if (radSort3.Checked)
                {
                    setComSettingInteger(APP_Config.ClientId, ComSetting.PosManualPrintItemSortBy, 3);
                }
            }
        }

        /// <summary>
        /// Saves the language code Th. The other radio saves En.
        /// </summary>
        private void radLang1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_radLang1_CheckedChanged)
            {
                if (radLang1.Checked)
                {
                    setComSettingString(APP_Config.ClientId, ComSetting.PosManualPrintBillLang, "Th");
                }
            }
        }

        /// <summary>
        /// Saves En. On the next load, an English setting selects this radio and anything else
        /// selects Thai.
        /// </summary>
        private void radLang2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_radLang2_CheckedChanged)
            {
                if (radLang2.Checked)
                {
                    setComSettingString(APP_Config.ClientId, ComSetting.PosManualPrintBillLang, "En");
                }
            }
        }

        /// <summary>
        /// Saves false, which keeps each entered row separate.
        /// </summary>
        private void radUngroupRow_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_radUngroupRow_CheckedChanged)
            {
                if (radUngroupRow.Checked)
                {
                    setComSettingBoolean(APP_Config.ClientId, ComSetting.PosManualPrintBillGroupRow,false);
                }
            }
        }

        /// <summary>
        /// Saves true, which groups rows by item and unit in the printed and previewed documents.
        /// </summary>
        private void radGroupRow_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SwitchOn_radGroupRow_CheckedChanged)
            {
                if (radGroupRow.Checked)
                {
                    setComSettingBoolean(APP_Config.ClientId, ComSetting.PosManualPrintBillGroupRow, true);
                }
            }
        }

        /// <summary>
        /// Full-page preview. It is always enabled, whatever printer is configured.
        /// </summary>
        private void btFullReceiptPreview_Click(object sender, EventArgs e)
        {
            printAndPreviewFullReceipt(true);
        }

        /// <summary>
        /// Full-page print. load_config enables this button only when a full-receipt printer name
        /// is set.
        /// </summary>
        private void btFullReceiptPrint_Click(object sender, EventArgs e)
        {
            printAndPreviewFullReceipt(false);
        }

        /// <summary>
        /// Slip preview, which runs the same option mapping as slip printing.
        /// </summary>
        private void btAbbReceiptPreview_Click(object sender, EventArgs e)
        {
            printAndPreviewAbbReceipt(true);
        }

        /// <summary>
        /// Slip print. It is enabled only when an abbreviated-receipt printer name is set.
        /// </summary>
        private void btAbbReceiptPrint_Click(object sender, EventArgs e)
        {
            printAndPreviewAbbReceipt(false);
        }

        /// <summary>
        /// Closes the form, as the Escape key also does. Settings need no saving here because each
        /// change was saved as it was made.
        /// </summary>
        private void btClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
