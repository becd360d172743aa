using System.Windows.Forms;

namespace BradeLix
{
    public partial class FormPOS
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPOS));
            this.CRC_btNewType.FlatAppearance.BorderSize = 0;
            this.CRC_btNewType.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.CRC_btNewType.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.CRC_btNewType.FlatStyle = FlatStyle.Flat;
            this.CRC_btNewType.Image = (System.Drawing.Image)(resources.GetObject("CRC_btNewType.Image"));
            this.CRC_btNewType.Location = new System.Drawing.Point(216, 311);
            this.CRC_btNewType.Name = "CRC_btNewType";
            this.CRC_btNewType.Size = new System.Drawing.Size(29, 29);
            this.CRC_btNewType.TabIndex = 4;
            this.CRC_btNewType.TabStop = false;
            this.toolTip1.SetToolTip(this.CRC_btNewType, "เพิ่มสถาบันการเงิน");
            this.CRC_btNewType.UseVisualStyleBackColor = true;
            this.CRC_btNewType.MouseLeave += new System.EventHandler(this.CRC_btNewType_MouseLeave);
            this.CRC_btNewType.Click += new System.EventHandler(this.CRC_btNewType_Click);
            this.CRC_btNewType.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CRC_btNewType_MouseDown);
            this.CRC_btNewType.MouseHover += new System.EventHandler(this.CRC_btNewType_MouseHover);
            this.CRC_btNewType.MouseUp += new System.Windows.Forms.MouseEventHandler(this.CRC_btNewType_MouseUp);
            // 
            // SAL_radSaleDetailUngroupRow
            // 
            this.SAL_radSaleDetailUngroupRow.AutoSize = true;
            this.SAL_radSaleDetailUngroupRow.BackColor = System.Drawing.Color.Transparent;
            this.SAL_radSaleDetailUngroupRow.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SAL_radSaleDetailUngroupRow.ForeColor = System.Drawing.Color.Black;
            this.SAL_radSaleDetailUngroupRow.Location = new System.Drawing.Point(12, 4);
            this.SAL_radSaleDetailUngroupRow.Name = "SAL_radSaleDetailUngroupRow";
            this.SAL_radSaleDetailUngroupRow.Size = new System.Drawing.Size(66, 18);
            this.SAL_radSaleDetailUngroupRow.TabIndex = 127;
            this.SAL_radSaleDetailUngroupRow.TabStop = true;
            this.SAL_radSaleDetailUngroupRow.Text = "แยกแถว";
            this.toolTip1.SetToolTip(this.SAL_radSaleDetailUngroupRow, "แสดงรายการตามจำนวนแถวที่ป้อน");
            this.SAL_radSaleDetailUngroupRow.UseVisualStyleBackColor = false;
            this.SAL_radSaleDetailUngroupRow.CheckedChanged += new System.EventHandler(this.SAL_radSaleDetailUngroupRow_CheckedChanged);
            // 
            // SAL_radSaleDetailGroupRow
            // 
            this.SAL_radSaleDetailGroupRow.AutoSize = true;
            this.SAL_radSaleDetailGroupRow.BackColor = System.Drawing.Color.Transparent;
            this.SAL_radSaleDetailGroupRow.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SAL_radSaleDetailGroupRow.ForeColor = System.Drawing.Color.Black;
            this.SAL_radSaleDetailGroupRow.Location = new System.Drawing.Point(84, 4);
            this.SAL_radSaleDetailGroupRow.Name = "SAL_radSaleDetailGroupRow";
            this.SAL_radSaleDetailGroupRow.Size = new System.Drawing.Size(63, 18);
            this.SAL_radSaleDetailGroupRow.TabIndex = 128;
            this.SAL_radSaleDetailGroupRow.TabStop = true;
            this.SAL_radSaleDetailGroupRow.Text = "รวมแถว";
            this.toolTip1.SetToolTip(this.SAL_radSaleDetailGroupRow, "แสดงสินค้าชนิดละ 1 แถวเท่านั้น");
            this.SAL_radSaleDetailGroupRow.UseVisualStyleBackColor = false;
            this.SAL_radSaleDetailGroupRow.CheckedChanged += new System.EventHandler(this.SAL_radSaleDetailGroupRow_CheckedChanged);
            // 
            // TIV_btNewTaxInvoice
            // 
            this.TIV_btNewTaxInvoice.Cursor = Cursors.Hand;
            this.TIV_btNewTaxInvoice.FlatAppearance.BorderSize = 0;
            this.TIV_btNewTaxInvoice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.TIV_btNewTaxInvoice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.TIV_btNewTaxInvoice.FlatStyle = FlatStyle.Flat;
            this.TIV_btNewTaxInvoice.ForeColor = System.Drawing.Color.Navy;
            this.TIV_btNewTaxInvoice.Image = (System.Drawing.Image)(resources.GetObject("TIV_btNewTaxInvoice.Image"));
            this.TIV_btNewTaxInvoice.Location = new System.Drawing.Point(412, 21);
            this.TIV_btNewTaxInvoice.Name = "TIV_btNewTaxInvoice";
            this.TIV_btNewTaxInvoice.Size = new System.Drawing.Size(29, 29);
            this.TIV_btNewTaxInvoice.TabIndex = 2;
            this.TIV_btNewTaxInvoice.TabStop = false;
            this.toolTip1.SetToolTip(this.TIV_btNewTaxInvoice, "[F3] - เปิดบิลขายใหม่");
            this.TIV_btNewTaxInvoice.UseVisualStyleBackColor = true;
            this.TIV_btNewTaxInvoice.Click += new System.EventHandler(this.TIV_btNewTaxInvoice_Click);
            // 
            // SAL_cacUniversalSearch
            // 
            this.SAL_cacUniversalSearch.BackColor = System.Drawing.Color.LemonChiffon;
            this.SAL_cacUniversalSearch.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SAL_cacUniversalSearch.ForeColor = System.Drawing.Color.SteelBlue;
            this.SAL_cacUniversalSearch.Location = new System.Drawing.Point(120, 26);
            this.SAL_cacUniversalSearch.MaxLength = 30;
            this.SAL_cacUniversalSearch.Name = "SAL_cacUniversalSearch";
            this.SAL_cacUniversalSearch.Size = new System.Drawing.Size(328, 26);
            this.SAL_cacUniversalSearch.TabIndex = 4;
            this.toolTip1.SetToolTip(this.SAL_cacUniversalSearch, "ป้อนบาร์โค้ด รหัสสินค้า ชื่อการค้า หรือชื่อสามัญทางยาของสินค้า");
            this.SAL_cacUniversalSearch.Visible = false;
            this.SAL_cacUniversalSearch.TextChanged += new System.EventHandler(this.SAL_cacUniversalSearch_TextChanged);
            this.SAL_cacUniversalSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SAL_cacUniversalSearch_KeyPress);
            // 
            // GRT_pbxMnu_ItemList
            // 
            this.GRT_pbxMnu_ItemList.ContextMenuStrip = this.GRT_cmsItemList;
            this.GRT_pbxMnu_ItemList.Image = global::BradeLix.Properties.Resources.ico_call_menu;
            this.GRT_pbxMnu_ItemList.Location = new System.Drawing.Point(4, 2);
            this.GRT_pbxMnu_ItemList.Name = "GRT_pbxMnu_ItemList";
            this.GRT_pbxMnu_ItemList.Size = new System.Drawing.Size(13, 14);
            this.GRT_pbxMnu_ItemList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.GRT_pbxMnu_ItemList.TabIndex = 114;
            this.GRT_pbxMnu_ItemList.TabStop = false;
            this.toolTip1.SetToolTip(this.GRT_pbxMnu_ItemList, "คลิ๊กขวาเพื่อแสดงเมนู");
            // 
            // GRT_cmsItemList
            // 
            this.GRT_cmsItemList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RJC_tsmiSortItemAsc,
            this.RJC_tsmiSortItemDesc,
            this.toolStripMenuItem1,
            this.RJC_tsmiSortNameAsc,
            this.RJC_tsmiSortNameDesc});
            this.GRT_cmsItemList.Name = "MED_cmsItemList";
            this.GRT_cmsItemList.Size = new System.Drawing.Size(257, 98);
            // 
            // RJC_tsmiSortItemAsc
            // 
            this.RJC_tsmiSortItemAsc.Name = "RJC_tsmiSortItemAsc";
            this.RJC_tsmiSortItemAsc.ShortcutKeyDisplayString = "Ctrl+H";
            this.RJC_tsmiSortItemAsc.Size = new System.Drawing.Size(256, 22);
            this.RJC_tsmiSortItemAsc.Text = "เรียง รหัสสินค้า จาก A-Z, ก-ฮ";
            // 
            // RJC_tsmiSortItemDesc
            // 
            this.RJC_tsmiSortItemDesc.Name = "RJC_tsmiSortItemDesc";
            this.RJC_tsmiSortItemDesc.ShortcutKeyDisplayString = "Ctrl+J";
            this.RJC_tsmiSortItemDesc.Size = new System.Drawing.Size(256, 22);
            this.RJC_tsmiSortItemDesc.Text = "เรียง รหัสสินค้า จาก Z-A, ฮ-ก";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(253, 6);
            // 
            // RJC_tsmiSortNameAsc
            // 
            this.RJC_tsmiSortNameAsc.Name = "RJC_tsmiSortNameAsc";
            this.RJC_tsmiSortNameAsc.ShortcutKeyDisplayString = "Ctrl+N";
            this.RJC_tsmiSortNameAsc.Size = new System.Drawing.Size(256, 22);
            this.RJC_tsmiSortNameAsc.Text = "เรียง ชื่อการค้า จาก A-Z, ก-ฮ";
            // 
            // RJC_tsmiSortNameDesc
            // 
            this.RJC_tsmiSortNameDesc.Name = "RJC_tsmiSortNameDesc";
            this.RJC_tsmiSortNameDesc.ShortcutKeyDisplayString = "Ctrl+M";
            this.RJC_tsmiSortNameDesc.Size = new System.Drawing.Size(256, 22);
            this.RJC_tsmiSortNameDesc.Text = "เรียง ชื่อการค้า จาก Z-A, ฮ-ก";
            // 
            // lbIsVATregistrant
            // 
            this.lbIsVATregistrant.AutoSize = true;
            this.lbIsVATregistrant.BackColor = System.Drawing.Color.Transparent;
            this.lbIsVATregistrant.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbIsVATregistrant.ForeColor = System.Drawing.Color.Yellow;
            this.lbIsVATregistrant.Location = new System.Drawing.Point(894, 86);
            this.lbIsVATregistrant.Name = "lbIsVATregistrant";
            this.lbIsVATregistrant.Size = new System.Drawing.Size(119, 18);
            this.lbIsVATregistrant.TabIndex = 6;
            this.lbIsVATregistrant.Text = "VAT registered";
            this.toolTip1.SetToolTip(this.lbIsVATregistrant, "ได้รับการจดทะเบียนภาษีมูลค่าเพิ่มแล้ว");
            // 
            // SAL_imbOptions
            // 
            this.SAL_imbOptions.AutoSize = true;
            this.SAL_imbOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SAL_imbOptions.BackColor = System.Drawing.Color.Transparent;
            this.SAL_imbOptions.Cursor = Cursors.Hand;
            this.SAL_imbOptions.ForeColor = System.Drawing.Color.White;
            this.SAL_imbOptions.ImageButtonNormal = global::BradeLix.Properties.Resources.ico_gear01;
            this.SAL_imbOptions.ImageButtonPressed = global::BradeLix.Properties.Resources.ico_gear01;
            this.SAL_imbOptions.ImageButtonSelected = global::BradeLix.Properties.Resources.ico_gear01_up;
            this.SAL_imbOptions.Location = new System.Drawing.Point(940, 732);
            this.SAL_imbOptions.Margin = new System.Windows.Forms.Padding(0);
            this.SAL_imbOptions.Name = "SAL_imbOptions";
            this.SAL_imbOptions.Size = new System.Drawing.Size(27, 29);
            this.SAL_imbOptions.TabIndex = 13;
            this.SAL_imbOptions.TabStop = false;
            this.SAL_imbOptions.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.SAL_imbOptions_ImageButtonMouseClick);
            // 
            // SAL_imbChangePrice
            // 
            this.SAL_imbChangePrice.AutoSize = true;
            this.SAL_imbChangePrice.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SAL_imbChangePrice.BackColor = System.Drawing.Color.Transparent;
            this.SAL_imbChangePrice.Cursor = Cursors.Hand;
            this.SAL_imbChangePrice.ForeColor = System.Drawing.Color.White;
            this.SAL_imbChangePrice.ImageButtonNormal = global::BradeLix.Properties.Resources.ico_change_price;
            this.SAL_imbChangePrice.ImageButtonPressed = global::BradeLix.Properties.Resources.ico_change_price;
            this.SAL_imbChangePrice.ImageButtonSelected = global::BradeLix.Properties.Resources.ico_change_price_up;
            this.SAL_imbChangePrice.Location = new System.Drawing.Point(798, 734);
            this.SAL_imbChangePrice.Margin = new System.Windows.Forms.Padding(0);
            this.SAL_imbChangePrice.Name = "SAL_imbChangePrice";
            this.SAL_imbChangePrice.Size = new System.Drawing.Size(30, 30);
            this.SAL_imbChangePrice.TabIndex = 11;
            this.SAL_imbChangePrice.TabStop = false;
            this.SAL_imbChangePrice.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.SAL_imbChangePrice_ImageButtonMouseClick);
            // 
            // SAL_imbDiscount
            // 
            this.SAL_imbDiscount.AutoSize = true;
            this.SAL_imbDiscount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.SAL_imbDiscount.BackColor = System.Drawing.Color.Transparent;
            this.SAL_imbDiscount.Cursor = Cursors.Hand;
            this.SAL_imbDiscount.ForeColor = System.Drawing.Color.White;
            this.SAL_imbDiscount.ImageButtonNormal = global::BradeLix.Properties.Resources.ico_discount;
            this.SAL_imbDiscount.ImageButtonPressed = global::BradeLix.Properties.Resources.ico_discount;
            this.SAL_imbDiscount.ImageButtonSelected = global::BradeLix.Properties.Resources.ico_discount_up;
            this.SAL_imbDiscount.Location = new System.Drawing.Point(829, 733);
            this.SAL_imbDiscount.Name = "SAL_imbDiscount";
            this.SAL_imbDiscount.Margin = new System.Windows.Forms.Padding(0);
            this.SAL_imbDiscount.Size = new System.Drawing.Size(28, 28);
            this.SAL_imbDiscount.TabIndex = 12;
            this.SAL_imbDiscount.TabStop = false;
            this.SAL_imbDiscount.ImageButtonMouseClick += new BradeLix.ImageButtonMouseClickHandler(this.SAL_imbDiscount_ImageButtonMouseClick);
            // 
            // SAL_tbxRegNo
            // 
            this.SAL_tbxRegNo.BackColor = System.Drawing.Color.White;
            this.SAL_tbxRegNo.CharacterCasing = CharacterCasing.Upper;
            this.SAL_tbxRegNo.Location = new System.Drawing.Point(324, 29);
            this.SAL_tbxRegNo.MaxLength = 15;
            this.SAL_tbxRegNo.Name = "SAL_tbxRegNo";
            this.SAL_tbxRegNo.Size = new System.Drawing.Size(100, 23);
            this.SAL_tbxRegNo.TabIndex = 7;
            this.SAL_tbxRegNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SAL_tbxRegNo.DoubleClick += new System.EventHandler(this.SAL_tbxRegNo_DoubleClick);
            this.SAL_tbxRegNo.TextChanged += new System.EventHandler(this.SAL_tbxRegNo_TextChanged);
            this.SAL_tbxRegNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SAL_tbxRegNo_KeyDown);
            this.SAL_tbxRegNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SAL_tbxRegNo_KeyPress);
            // 
            // SAL_atcItemCode
            // 
            this.SAL_atcItemCode.BackColor = System.Drawing.Color.White;
            this.SAL_atcItemCode.CharacterCasing = CharacterCasing.Upper;
            this.SAL_atcItemCode.Location = new System.Drawing.Point(169, 29);
            this.SAL_atcItemCode.MaxLength = 20;
            this.SAL_atcItemCode.Name = "SAL_atcItemCode";
            this.SAL_atcItemCode.Size = new System.Drawing.Size(136, 23);
            this.SAL_atcItemCode.TabIndex = 5;
            this.SAL_atcItemCode.DoubleClick += new System.EventHandler(this.SAL_atcItemCode_DoubleClick);
            this.SAL_atcItemCode.TextChanged += new System.EventHandler(this.SAL_atcItemCode_TextChanged);
            this.SAL_atcItemCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SAL_atcItemCode_KeyPress);
            // 
            // SAL_atcBarcode
            // 
            this.SAL_atcBarcode.BackColor = System.Drawing.Color.White;
            this.SAL_atcBarcode.Location = new System.Drawing.Point(120, 120);
            this.SAL_atcBarcode.MaxLength = 30;
            this.SAL_atcBarcode.Name = "SAL_atcBarcode";
            this.SAL_atcBarcode.Size = new System.Drawing.Size(218, 23);
            this.SAL_atcBarcode.TabIndex = 14;
            this.SAL_atcBarcode.DoubleClick += new System.EventHandler(this.SAL_atcBarcode_DoubleClick);
            this.SAL_atcBarcode.TextChanged += new System.EventHandler(this.SAL_atcBarcode_TextChanged);
            this.SAL_atcBarcode.Leave += new System.EventHandler(this.SAL_atcBarcode_Leave);
            this.SAL_atcBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SAL_atcBarcode_KeyPress);
            this.SAL_atcBarcode.Enter += new System.EventHandler(this.SAL_atcBarcode_Enter);
            // 
            // SAL_atcGenericName
            // 
            this.SAL_atcGenericName.BackColor = System.Drawing.Color.White;
            this.SAL_atcGenericName.Location = new System.Drawing.Point(120, 90);
            this.SAL_atcGenericName.MaxLength = 50;
            this.SAL_atcGenericName.Name = "SAL_atcGenericName";
            this.SAL_atcGenericName.Size = new System.Drawing.Size(361, 23);
            this.SAL_atcGenericName.TabIndex = 12;
            this.SAL_atcGenericName.DoubleClick += new System.EventHandler(this.SAL_atcGenericName_DoubleClick);
            this.SAL_atcGenericName.TextChanged += new System.EventHandler(this.SAL_atcGenericName_TextChanged);
            this.SAL_atcGenericName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SAL_atcGenericName_KeyPress);
            // 
            // SAL_atcTradeName
            // 
            this.SAL_atcTradeName.BackColor = System.Drawing.Color.White;
            this.SAL_atcTradeName.Location = new System.Drawing.Point(120, 60);
            this.SAL_atcTradeName.MaxLength = 50;
            this.SAL_atcTradeName.Name = "SAL_atcTradeName";
            this.SAL_atcTradeName.Size = new System.Drawing.Size(361, 23);
            this.SAL_atcTradeName.TabIndex = 10;
            this.SAL_atcTradeName.DoubleClick += new System.EventHandler(this.SAL_atcTradeName_DoubleClick);
            this.SAL_atcTradeName.TextChanged += new System.EventHandler(this.SAL_atcTradeName_TextChanged);
            this.SAL_atcTradeName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SAL_atcTradeName_KeyPress);
            // 
            // GRT_tbxSaleDate
            // 
            this.GRT_tbxSaleDate.BackColor = System.Drawing.Color.Gainsboro;
            this.GRT_tbxSaleDate.BorderStyle = BorderStyle.FixedSingle;
            this.GRT_tbxSaleDate.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.GRT_tbxSaleDate.ForeColor = System.Drawing.Color.MediumBlue;
            this.GRT_tbxSaleDate.Location = new System.Drawing.Point(13, 272);
            this.GRT_tbxSaleDate.Name = "GRT_tbxSaleDate";
            this.GRT_tbxSaleDate.ReadOnly = true;
            this.GRT_tbxSaleDate.Size = new System.Drawing.Size(205, 26);
            this.GRT_tbxSaleDate.TabIndex = 99;
            this.GRT_tbxSaleDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // toolTipNormal
            // 
            this.toolTipNormal.AutoPopDelay = 10000;
            this.toolTipNormal.InitialDelay = 500;
            this.toolTipNormal.ReshowDelay = 100;
            this.toolTipNormal.UseAnimation = false;
            // 
            // SAL_pbxPage3
            // 
            this.SAL_pbxPage3.Cursor = Cursors.Hand;
            this.SAL_pbxPage3.Image = (System.Drawing.Image)(resources.GetObject("SAL_pbxPage3.Image"));
            this.SAL_pbxPage3.Location = new System.Drawing.Point(778, 2);
            this.SAL_pbxPage3.Name = "SAL_pbxPage3";
            this.SAL_pbxPage3.Size = new System.Drawing.Size(34, 27);
            this.SAL_pbxPage3.TabIndex = 92;
            this.SAL_pbxPage3.TabStop = false;
            this.toolTipNormal.SetToolTip(this.SAL_pbxPage3, "แสดงหน้าจอที่ 3");
            this.SAL_pbxPage3.Click += new System.EventHandler(this.SAL_pbxPage3_Click);
            // 
            // SAL_pbxPage2
            // 
            this.SAL_pbxPage2.Cursor = Cursors.Hand;
            this.SAL_pbxPage2.Image = (System.Drawing.Image)(resources.GetObject("SAL_pbxPage2.Image"));
            this.SAL_pbxPage2.Location = new System.Drawing.Point(745, 2);
            this.SAL_pbxPage2.Name = "SAL_pbxPage2";
            this.SAL_pbxPage2.Size = new System.Drawing.Size(34, 27);
            this.SAL_pbxPage2.TabIndex = 91;
            this.SAL_pbxPage2.TabStop = false;
            this.toolTipNormal.SetToolTip(this.SAL_pbxPage2, "แสดงหน้าจอที่ 2");
            this.SAL_pbxPage2.Click += new System.EventHandler(this.SAL_pbxPage2_Click);
            // 
            // SAL_pbxPage1
            // 
            this.SAL_pbxPage1.Cursor = Cursors.Hand;
            this.SAL_pbxPage1.Image = (System.Drawing.Image)(resources.GetObject("SAL_pbxPage1.Image"));
            this.SAL_pbxPage1.Location = new System.Drawing.Point(712, 2);
            this.SAL_pbxPage1.Name = "SAL_pbxPage1";
            this.SAL_pbxPage1.Size = new System.Drawing.Size(34, 27);
            this.SAL_pbxPage1.TabIndex = 90;
            this.SAL_pbxPage1.TabStop = false;
            this.toolTipNormal.SetToolTip(this.SAL_pbxPage1, "แสดงหน้าจอที่ 1");
            this.SAL_pbxPage1.Click += new System.EventHandler(this.SAL_pbxPage1_Click);
            // 
            // SAL_pbxMnu_Location
            // 
            this.SAL_pbxMnu_Location.ContextMenuStrip = this.SAL_cmsLocationFilter;
            this.SAL_pbxMnu_Location.Image = global::BradeLix.Properties.Resources.ico_call_menu;
            this.SAL_pbxMnu_Location.Location = new System.Drawing.Point(95, 21);
            this.SAL_pbxMnu_Location.Name = "SAL_pbxMnu_Location";
            this.SAL_pbxMnu_Location.Size = new System.Drawing.Size(13, 14);
            this.SAL_pbxMnu_Location.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SAL_pbxMnu_Location.TabIndex = 95;
            this.SAL_pbxMnu_Location.TabStop = false;
            this.toolTipNormal.SetToolTip(this.SAL_pbxMnu_Location, "คลิ๊กขวาเพื่อแสดงเมนู");
            // 
            // SAL_pbxShowUnitPrice
            // 
            this.SAL_pbxShowUnitPrice.ContextMenuStrip = this.SAL_cmsLocationFilter;
            this.SAL_pbxShowUnitPrice.Cursor = Cursors.Hand;
            this.SAL_pbxShowUnitPrice.Image = (System.Drawing.Image)(resources.GetObject("SAL_pbxShowUnitPrice.Image"));
            this.SAL_pbxShowUnitPrice.Location = new System.Drawing.Point(76, 124);
            this.SAL_pbxShowUnitPrice.Name = "SAL_pbxShowUnitPrice";
            this.SAL_pbxShowUnitPrice.Size = new System.Drawing.Size(39, 39);
            this.SAL_pbxShowUnitPrice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SAL_pbxShowUnitPrice.TabIndex = 96;
            this.SAL_pbxShowUnitPrice.TabStop = false;
            this.toolTipNormal.SetToolTip(this.SAL_pbxShowUnitPrice, "[Ctrl + F7] - แสดงราคาขายทั้งหมด\r\n(สำหรับหน่วยนับที่เลือกไว้เท่านั้น)");
            this.SAL_pbxShowUnitPrice.MouseLeave += new System.EventHandler(this.SAL_pbxShowUnitPrice_MouseLeave);
            this.SAL_pbxShowUnitPrice.Click += new System.EventHandler(this.SAL_pbxShowUnitPrice_Click);
            this.SAL_pbxShowUnitPrice.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SAL_pbxShowUnitPrice_MouseDown);
            this.SAL_pbxShowUnitPrice.MouseHover += new System.EventHandler(this.SAL_pbxShowUnitPrice_MouseHover);
            this.SAL_pbxShowUnitPrice.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SAL_pbxShowUnitPrice_MouseUp);
            // 
            // SAL_pbxView1
            // 
            this.SAL_pbxView1.BackColor = System.Drawing.Color.Transparent;
            this.SAL_pbxView1.Cursor = Cursors.Hand;
            this.SAL_pbxView1.Image = (System.Drawing.Image)(resources.GetObject("SAL_pbxView1.Image"));
            this.SAL_pbxView1.Location = new System.Drawing.Point(166, 5);
            this.SAL_pbxView1.Name = "SAL_pbxView1";
            this.SAL_pbxView1.Size = new System.Drawing.Size(21, 19);
            this.SAL_pbxView1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SAL_pbxView1.TabIndex = 124;
            this.SAL_pbxView1.TabStop = false;
            this.toolTipNormal.SetToolTip(this.SAL_pbxView1, "มุมมองทั่วไป");
            this.SAL_pbxView1.Visible = false;
            this.SAL_pbxView1.Click += new System.EventHandler(this.SAL_pbxView1_Click);
            // 
            // SAL_pbxView2
            // 
            this.SAL_pbxView2.BackColor = System.Drawing.Color.Transparent;
            this.SAL_pbxView2.Cursor = Cursors.Hand;
            this.SAL_pbxView2.Image = (System.Drawing.Image)(resources.GetObject("SAL_pbxView2.Image"));
            this.SAL_pbxView2.Location = new System.Drawing.Point(188, 5);
            this.SAL_pbxView2.Name = "SAL_pbxView2";
            this.SAL_pbxView2.Size = new System.Drawing.Size(21, 19);
            this.SAL_pbxView2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SAL_pbxView2.TabIndex = 125;
            this.SAL_pbxView2.TabStop = false;
            this.toolTipNormal.SetToolTip(this.SAL_pbxView2, "แสดง VAT");
            this.SAL_pbxView2.Visible = false;
            this.SAL_pbxView2.Click += new System.EventHandler(this.SAL_pbxView2_Click);
            // 
            // SAL_pbxMnu_SaleDetailSort
            // 
            this.SAL_pbxMnu_SaleDetailSort.ContextMenuStrip = this.SAL_cmsSaleDetailSort;
            this.SAL_pbxMnu_SaleDetailSort.Image = global::BradeLix.Properties.Resources.ico_call_menu;
            this.SAL_pbxMnu_SaleDetailSort.Location = new System.Drawing.Point(213, 7);
            this.SAL_pbxMnu_SaleDetailSort.Name = "SAL_pbxMnu_SaleDetailSort";
            this.SAL_pbxMnu_SaleDetailSort.Size = new System.Drawing.Size(13, 14);
            this.SAL_pbxMnu_SaleDetailSort.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SAL_pbxMnu_SaleDetailSort.TabIndex = 130;
            this.SAL_pbxMnu_SaleDetailSort.TabStop = false;
            this.toolTipNormal.SetToolTip(this.SAL_pbxMnu_SaleDetailSort, "คลิ๊กขวาเพื่อแสดงเมนูเลือกการจัดเรียง");
            // 
            // SAL_cmsSaleDetailSort
            // 
            this.SAL_cmsSaleDetailSort.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SAL_tsmiSortSeqAsc,
            this.toolStripMenuItem6,
            this.SAL_tsmiSortItemAsc,
            this.SAL_tsmiSortItemDesc,
            this.toolStripSeparator5,
            this.SAL_tsmiSortNameAsc,
            this.SAL_tsmiSortNameDesc});
            this.SAL_cmsSaleDetailSort.Name = "MED_cmsItemList";
            this.SAL_cmsSaleDetailSort.ShowCheckMargin = true;
            this.SAL_cmsSaleDetailSort.ShowImageMargin = false;
            this.SAL_cmsSaleDetailSort.Size = new System.Drawing.Size(231, 126);
            // 
            // SAL_tsmiSortSeqAsc
            // 
            this.SAL_tsmiSortSeqAsc.Name = "SAL_tsmiSortSeqAsc";
            this.SAL_tsmiSortSeqAsc.Size = new System.Drawing.Size(230, 22);
            this.SAL_tsmiSortSeqAsc.Text = "ลำดับการป้อน";
            this.SAL_tsmiSortSeqAsc.Click += new System.EventHandler(this.SAL_tsmiSortSeqAsc_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(227, 6);
            // 
            // SAL_tsmiSortItemAsc
            // 
            this.SAL_tsmiSortItemAsc.Name = "SAL_tsmiSortItemAsc";
            this.SAL_tsmiSortItemAsc.ShortcutKeyDisplayString = "Ctrl+H";
            this.SAL_tsmiSortItemAsc.Size = new System.Drawing.Size(230, 22);
            this.SAL_tsmiSortItemAsc.Text = "รหัสสินค้า จาก A-Z, ก-ฮ";
            this.SAL_tsmiSortItemAsc.Click += new System.EventHandler(this.SAL_tsmiSortItemAsc_Click);
            // 
            // SAL_tsmiSortItemDesc
            // 
            this.SAL_tsmiSortItemDesc.Name = "SAL_tsmiSortItemDesc";
            this.SAL_tsmiSortItemDesc.ShortcutKeyDisplayString = "Ctrl+J";
            this.SAL_tsmiSortItemDesc.Size = new System.Drawing.Size(230, 22);
            this.SAL_tsmiSortItemDesc.Text = "รหัสสินค้า จาก Z-A, ฮ-ก";
            this.SAL_tsmiSortItemDesc.Click += new System.EventHandler(this.SAL_tsmiSortItemDesc_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(227, 6);
            // 
            // SAL_tsmiSortNameAsc
            // 
            this.SAL_tsmiSortNameAsc.Name = "SAL_tsmiSortNameAsc";
            this.SAL_tsmiSortNameAsc.ShortcutKeyDisplayString = "Ctrl+N";
            this.SAL_tsmiSortNameAsc.Size = new System.Drawing.Size(230, 22);
            this.SAL_tsmiSortNameAsc.Text = "ชื่อการค้า จาก A-Z, ก-ฮ";
            this.SAL_tsmiSortNameAsc.Click += new System.EventHandler(this.SAL_tsmiSortNameAsc_Click);
            // 
            // SAL_tsmiSortNameDesc
            // 
            this.SAL_tsmiSortNameDesc.Name = "SAL_tsmiSortNameDesc";
            this.SAL_tsmiSortNameDesc.ShortcutKeyDisplayString = "Ctrl+M";
            this.SAL_tsmiSortNameDesc.Size = new System.Drawing.Size(230, 22);
            this.SAL_tsmiSortNameDesc.Text = "ชื่อการค้า จาก Z-A, ฮ-ก";
            this.SAL_tsmiSortNameDesc.Click += new System.EventHandler(this.SAL_tsmiSortNameDesc_Click);
            // 
            // TIV_pbxMnuTaxInvoice
            // 
            this.TIV_pbxMnuTaxInvoice.ContextMenuStrip = this.TIV_cmsTaxInvoiceNoFilter;
            this.TIV_pbxMnuTaxInvoice.Image = global::BradeLix.Properties.Resources.ico_call_menu;
            this.TIV_pbxMnuTaxInvoice.Location = new System.Drawing.Point(179, 29);
            this.TIV_pbxMnuTaxInvoice.Name = "TIV_pbxMnuTaxInvoice";
            this.TIV_pbxMnuTaxInvoice.Size = new System.Drawing.Size(13, 14);
            this.TIV_pbxMnuTaxInvoice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.TIV_pbxMnuTaxInvoice.TabIndex = 94;
            this.TIV_pbxMnuTaxInvoice.TabStop = false;
            this.toolTipNormal.SetToolTip(this.TIV_pbxMnuTaxInvoice, "คลิ๊กขวาเพื่อแสดงเมนู");
            // 
            // TIV_cmsTaxInvoiceNoFilter
            // 
            this.TIV_cmsTaxInvoiceNoFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TIV_tsmiTaxInvoiceCurrentMonth,
            this.TIV_tsmiTaxInvoiceMonthsOfThisYear,
            this.TIV_tsmiTaxInvoiceCurrentYear,
            this.TIV_tsmiTaxInvoiceSelectYear,
            this.TIV_tsmiTaxInvoiceShowAllTime});
            this.TIV_cmsTaxInvoiceNoFilter.Name = "cmsInvoiceNoFilter";
            this.TIV_cmsTaxInvoiceNoFilter.ShowCheckMargin = true;
            this.TIV_cmsTaxInvoiceNoFilter.ShowImageMargin = false;
            this.TIV_cmsTaxInvoiceNoFilter.Size = new System.Drawing.Size(186, 114);
            // 
            // TIV_tsmiTaxInvoiceCurrentMonth
            // 
            this.TIV_tsmiTaxInvoiceCurrentMonth.Name = "TIV_tsmiTaxInvoiceCurrentMonth";
            this.TIV_tsmiTaxInvoiceCurrentMonth.Size = new System.Drawing.Size(185, 22);
            this.TIV_tsmiTaxInvoiceCurrentMonth.Text = "เดือนปัจจุบัน";
            this.TIV_tsmiTaxInvoiceCurrentMonth.Click += new System.EventHandler(this.TIV_tsmiTaxInvoiceCurrentMonth_Click);
            // 
            // TIV_tsmiTaxInvoiceMonthsOfThisYear
            // 
            this.TIV_tsmiTaxInvoiceMonthsOfThisYear.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TIV_tsmiTaxInvoiceJan,
            this.TIV_tsmiTaxInvoiceFeb,
            this.TIV_tsmiTaxInvoiceMar,
            this.TIV_tsmiTaxInvoiceApr,
            this.TIV_tsmiTaxInvoiceMay,
            this.TIV_tsmiTaxInvoiceJun,
            this.TIV_tsmiTaxInvoiceJul,
            this.TIV_tsmiTaxInvoiceAug,
            this.TIV_tsmiTaxInvoiceSep,
            this.TIV_tsmiTaxInvoiceOct,
            this.TIV_tsmiTaxInvoiceNov,
            this.TIV_tsmiTaxInvoiceDec});
            this.TIV_tsmiTaxInvoiceMonthsOfThisYear.Name = "TIV_tsmiTaxInvoiceMonthsOfThisYear";
            this.TIV_tsmiTaxInvoiceMonthsOfThisYear.Size = new System.Drawing.Size(185, 22);
            this.TIV_tsmiTaxInvoiceMonthsOfThisYear.Text = "เลือกเดือนในปีปัจจุบัน";
            // 
            // TIV_tsmiTaxInvoiceJan
            // 
            this.TIV_tsmiTaxInvoiceJan.Name = "TIV_tsmiTaxInvoiceJan";
            this.TIV_tsmiTaxInvoiceJan.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiTaxInvoiceJan.Text = "มกราคม";
            this.TIV_tsmiTaxInvoiceJan.Click += new System.EventHandler(this.TIV_tsmiTaxInvoiceJan_Click);
            // 
            // TIV_tsmiTaxInvoiceFeb
            // 
            this.TIV_tsmiTaxInvoiceFeb.Name = "TIV_tsmiTaxInvoiceFeb";
            this.TIV_tsmiTaxInvoiceFeb.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiTaxInvoiceFeb.Text = "กุมภาพันธ์";
            this.TIV_tsmiTaxInvoiceFeb.Click += new System.EventHandler(this.TIV_tsmiTaxInvoiceFeb_Click);
            // 
            // TIV_tsmiTaxInvoiceMar
            // 
            this.TIV_tsmiTaxInvoiceMar.Name = "TIV_tsmiTaxInvoiceMar";
            this.TIV_tsmiTaxInvoiceMar.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiTaxInvoiceMar.Text = "มีนาคม";
            this.TIV_tsmiTaxInvoiceMar.Click += new System.EventHandler(this.TIV_tsmiTaxInvoiceMar_Click);
            // 
            // TIV_tsmiTaxInvoiceApr
            // 
            this.TIV_tsmiTaxInvoiceApr.Name = "TIV_tsmiTaxInvoiceApr";
            this.TIV_tsmiTaxInvoiceApr.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiTaxInvoiceApr.Text = "เมษายน";
            this.TIV_tsmiTaxInvoiceApr.Click += new System.EventHandler(this.TIV_tsmiTaxInvoiceApr_Click);
            // 
            // TIV_tsmiTaxInvoiceMay
            // 
            this.TIV_tsmiTaxInvoiceMay.Name = "TIV_tsmiTaxInvoiceMay";
            this.TIV_tsmiTaxInvoiceMay.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiTaxInvoiceMay.Text = "พฤษภาคม";
            this.TIV_tsmiTaxInvoiceMay.Click += new System.EventHandler(this.TIV_tsmiTaxInvoiceMay_Click);
            // 
            // TIV_tsmiTaxInvoiceJun
            // 
            this.TIV_tsmiTaxInvoiceJun.Name = "TIV_tsmiTaxInvoiceJun";
            this.TIV_tsmiTaxInvoiceJun.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiTaxInvoiceJun.Text = "มิถุนายน";
            this.TIV_tsmiTaxInvoiceJun.Click += new System.EventHandler(this.TIV_tsmiTaxInvoiceJun_Click);
            // 
            // TIV_tsmiTaxInvoiceJul
            // 
            this.TIV_tsmiTaxInvoiceJul.Name = "TIV_tsmiTaxInvoiceJul";
            this.TIV_tsmiTaxInvoiceJul.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiTaxInvoiceJul.Text = "กรกฎาคม";
            this.TIV_tsmiTaxInvoiceJul.Click += new System.EventHandler(this.TIV_tsmiTaxInvoiceJul_Click);
            // 
            // TIV_tsmiTaxInvoiceAug
            // 
            this.TIV_tsmiTaxInvoiceAug.Name = "TIV_tsmiTaxInvoiceAug";
            this.TIV_tsmiTaxInvoiceAug.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiTaxInvoiceAug.Text = "สิงหาคม";
            this.TIV_tsmiTaxInvoiceAug.Click += new System.EventHandler(this.TIV_tsmiTaxInvoiceAug_Click);
            // 
            // TIV_tsmiTaxInvoiceSep
            // 
            this.TIV_tsmiTaxInvoiceSep.Name = "TIV_tsmiTaxInvoiceSep";
            this.TIV_tsmiTaxInvoiceSep.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiTaxInvoiceSep.Text = "กันยายน";
            this.TIV_tsmiTaxInvoiceSep.Click += new System.EventHandler(this.TIV_tsmiTaxInvoiceSep_Click);
            // 
            // TIV_tsmiTaxInvoiceOct
            // 
            this.TIV_tsmiTaxInvoiceOct.Name = "TIV_tsmiTaxInvoiceOct";
            this.TIV_tsmiTaxInvoiceOct.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiTaxInvoiceOct.Text = "ตุลาคม";
            this.TIV_tsmiTaxInvoiceOct.Click += new System.EventHandler(this.TIV_tsmiTaxInvoiceOct_Click);
            // 
            // TIV_tsmiTaxInvoiceNov
            // 
            this.TIV_tsmiTaxInvoiceNov.Name = "TIV_tsmiTaxInvoiceNov";
            this.TIV_tsmiTaxInvoiceNov.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiTaxInvoiceNov.Text = "พฤศจิกายน";
            this.TIV_tsmiTaxInvoiceNov.Click += new System.EventHandler(this.TIV_tsmiTaxInvoiceNov_Click);
            // 
            // TIV_tsmiTaxInvoiceDec
            // 
            this.TIV_tsmiTaxInvoiceDec.Name = "TIV_tsmiTaxInvoiceDec";
            this.TIV_tsmiTaxInvoiceDec.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiTaxInvoiceDec.Text = "ธันวาคม";
            this.TIV_tsmiTaxInvoiceDec.Click += new System.EventHandler(this.TIV_tsmiTaxInvoiceDec_Click);
            // 
            // TIV_tsmiTaxInvoiceCurrentYear
            // 
            this.TIV_tsmiTaxInvoiceCurrentYear.Name = "TIV_tsmiTaxInvoiceCurrentYear";
            this.TIV_tsmiTaxInvoiceCurrentYear.Size = new System.Drawing.Size(185, 22);
            this.TIV_tsmiTaxInvoiceCurrentYear.Text = "ปีปัจจุบัน";
            this.TIV_tsmiTaxInvoiceCurrentYear.Click += new System.EventHandler(this.TIV_tsmiTaxInvoiceCurrentYear_Click);
            // 
            // TIV_tsmiTaxInvoiceSelectYear
            // 
            this.TIV_tsmiTaxInvoiceSelectYear.Name = "TIV_tsmiTaxInvoiceSelectYear";
            this.TIV_tsmiTaxInvoiceSelectYear.Size = new System.Drawing.Size(185, 22);
            this.TIV_tsmiTaxInvoiceSelectYear.Text = "เลือกเฉพาะปี...";
            // 
            // TIV_tsmiTaxInvoiceShowAllTime
            // 
            this.TIV_tsmiTaxInvoiceShowAllTime.Name = "TIV_tsmiTaxInvoiceShowAllTime";
            this.TIV_tsmiTaxInvoiceShowAllTime.Size = new System.Drawing.Size(185, 22);
            this.TIV_tsmiTaxInvoiceShowAllTime.Text = "แสดงบิลของทุกช่วงเวลา";
            this.TIV_tsmiTaxInvoiceShowAllTime.Click += new System.EventHandler(this.TIV_tsmiTaxInvoiceShowAllTime_Click);
            // 
            // TIV_pbxMnuInvoice
            // 
            this.TIV_pbxMnuInvoice.ContextMenuStrip = this.TIV_cmsInvoiceNoFilter;
            this.TIV_pbxMnuInvoice.Image = global::BradeLix.Properties.Resources.ico_call_menu;
            this.TIV_pbxMnuInvoice.Location = new System.Drawing.Point(179, 70);
            this.TIV_pbxMnuInvoice.Name = "TIV_pbxMnuInvoice";
            this.TIV_pbxMnuInvoice.Size = new System.Drawing.Size(13, 14);
            this.TIV_pbxMnuInvoice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.TIV_pbxMnuInvoice.TabIndex = 95;
            this.TIV_pbxMnuInvoice.TabStop = false;
            this.toolTipNormal.SetToolTip(this.TIV_pbxMnuInvoice, "คลิ๊กขวาเพื่อแสดงเมนู");
            // 
            // TIV_cmsInvoiceNoFilter
            // 
            this.TIV_cmsInvoiceNoFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TIV_tsmiInvoiceCurrentMonth,
            this.TIV_tsmiInvoiceMonthsOfThisYear,
            this.TIV_tsmiInvoiceCurrentYear,
            this.TIV_tsmiInvoiceSelectYear,
            this.TIV_tsmiInvoiceShowAllTime});
            this.TIV_cmsInvoiceNoFilter.Name = "cmsInvoiceNoFilter";
            this.TIV_cmsInvoiceNoFilter.ShowCheckMargin = true;
            this.TIV_cmsInvoiceNoFilter.ShowImageMargin = false;
            this.TIV_cmsInvoiceNoFilter.Size = new System.Drawing.Size(186, 114);
            // 
            // TIV_tsmiInvoiceCurrentMonth
            // 
            this.TIV_tsmiInvoiceCurrentMonth.Name = "TIV_tsmiInvoiceCurrentMonth";
            this.TIV_tsmiInvoiceCurrentMonth.Size = new System.Drawing.Size(185, 22);
            this.TIV_tsmiInvoiceCurrentMonth.Text = "เดือนปัจจุบัน";
            this.TIV_tsmiInvoiceCurrentMonth.Click += new System.EventHandler(this.TIV_tsmiCurrentMonth_Click);
            // 
            // TIV_tsmiInvoiceMonthsOfThisYear
            // 
            this.TIV_tsmiInvoiceMonthsOfThisYear.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TIV_tsmiInvoiceJan,
            this.TIV_tsmiInvoiceFeb,
            this.TIV_tsmiInvoiceMar,
            this.TIV_tsmiInvoiceApr,
            this.TIV_tsmiInvoiceMay,
            this.TIV_tsmiInvoiceJun,
            this.TIV_tsmiInvoiceJul,
            this.TIV_tsmiInvoiceAug,
            this.TIV_tsmiInvoiceSep,
            this.TIV_tsmiInvoiceOct,
            this.TIV_tsmiInvoiceNov,
            this.TIV_tsmiInvoiceDec});
            this.TIV_tsmiInvoiceMonthsOfThisYear.Name = "TIV_tsmiInvoiceMonthsOfThisYear";
            this.TIV_tsmiInvoiceMonthsOfThisYear.Size = new System.Drawing.Size(185, 22);
            this.TIV_tsmiInvoiceMonthsOfThisYear.Text = "เลือกเดือนในปีปัจจุบัน";
            // 
            // TIV_tsmiInvoiceJan
            // 
            this.TIV_tsmiInvoiceJan.Name = "TIV_tsmiInvoiceJan";
            this.TIV_tsmiInvoiceJan.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiInvoiceJan.Text = "มกราคม";
            this.TIV_tsmiInvoiceJan.Click += new System.EventHandler(this.TIV_tsmiInvoiceJan_Click);
            // 
            // TIV_tsmiInvoiceFeb
            // 
            this.TIV_tsmiInvoiceFeb.Name = "TIV_tsmiInvoiceFeb";
            this.TIV_tsmiInvoiceFeb.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiInvoiceFeb.Text = "กุมภาพันธ์";
            this.TIV_tsmiInvoiceFeb.Click += new System.EventHandler(this.TIV_tsmiInvoiceFeb_Click);
            // 
            // TIV_tsmiInvoiceMar
            // 
            this.TIV_tsmiInvoiceMar.Name = "TIV_tsmiInvoiceMar";
            this.TIV_tsmiInvoiceMar.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiInvoiceMar.Text = "มีนาคม";
            this.TIV_tsmiInvoiceMar.Click += new System.EventHandler(this.TIV_tsmiInvoiceMar_Click);
            // 
            // TIV_tsmiInvoiceApr
            // 
            this.TIV_tsmiInvoiceApr.Name = "TIV_tsmiInvoiceApr";
            this.TIV_tsmiInvoiceApr.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiInvoiceApr.Text = "เมษายน";
            this.TIV_tsmiInvoiceApr.Click += new System.EventHandler(this.TIV_tsmiInvoiceApr_Click);
            // 
            // TIV_tsmiInvoiceMay
            // 
            this.TIV_tsmiInvoiceMay.Name = "TIV_tsmiInvoiceMay";
            this.TIV_tsmiInvoiceMay.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiInvoiceMay.Text = "พฤษภาคม";
            this.TIV_tsmiInvoiceMay.Click += new System.EventHandler(this.TIV_tsmiInvoiceMay_Click);
            // 
            // TIV_tsmiInvoiceJun
            // 
            this.TIV_tsmiInvoiceJun.Name = "TIV_tsmiInvoiceJun";
            this.TIV_tsmiInvoiceJun.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiInvoiceJun.Text = "มิถุนายน";
            this.TIV_tsmiInvoiceJun.Click += new System.EventHandler(this.TIV_tsmiInvoiceJun_Click);
            // 
            // TIV_tsmiInvoiceJul
            // 
            this.TIV_tsmiInvoiceJul.Name = "TIV_tsmiInvoiceJul";
            this.TIV_tsmiInvoiceJul.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiInvoiceJul.Text = "กรกฎาคม";
            this.TIV_tsmiInvoiceJul.Click += new System.EventHandler(this.TIV_tsmiInvoiceJul_Click);
            // 
            // TIV_tsmiInvoiceAug
            // 
            this.TIV_tsmiInvoiceAug.Name = "TIV_tsmiInvoiceAug";
            this.TIV_tsmiInvoiceAug.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiInvoiceAug.Text = "สิงหาคม";
            this.TIV_tsmiInvoiceAug.Click += new System.EventHandler(this.TIV_tsmiInvoiceAug_Click);
            // 
            // TIV_tsmiInvoiceSep
            // 
            this.TIV_tsmiInvoiceSep.Name = "TIV_tsmiInvoiceSep";
            this.TIV_tsmiInvoiceSep.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiInvoiceSep.Text = "กันยายน";
            this.TIV_tsmiInvoiceSep.Click += new System.EventHandler(this.TIV_tsmiInvoiceSep_Click);
            // 
            // TIV_tsmiInvoiceOct
            // 
            this.TIV_tsmiInvoiceOct.Name = "TIV_tsmiInvoiceOct";
            this.TIV_tsmiInvoiceOct.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiInvoiceOct.Text = "ตุลาคม";
            this.TIV_tsmiInvoiceOct.Click += new System.EventHandler(this.TIV_tsmiInvoiceOct_Click);
            // 
            // TIV_tsmiInvoiceNov
            // 
            this.TIV_tsmiInvoiceNov.Name = "TIV_tsmiInvoiceNov";
            this.TIV_tsmiInvoiceNov.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiInvoiceNov.Text = "พฤศจิกายน";
            this.TIV_tsmiInvoiceNov.Click += new System.EventHandler(this.TIV_tsmiInvoiceNov_Click);
            // 
            // TIV_tsmiInvoiceDec
            // 
            this.TIV_tsmiInvoiceDec.Name = "TIV_tsmiInvoiceDec";
            this.TIV_tsmiInvoiceDec.Size = new System.Drawing.Size(130, 22);
            this.TIV_tsmiInvoiceDec.Text = "ธันวาคม";
            this.TIV_tsmiInvoiceDec.Click += new System.EventHandler(this.TIV_tsmiInvoiceDec_Click);
            // 
            // TIV_tsmiInvoiceCurrentYear
            // 
            this.TIV_tsmiInvoiceCurrentYear.Name = "TIV_tsmiInvoiceCurrentYear";
            this.TIV_tsmiInvoiceCurrentYear.Size = new System.Drawing.Size(185, 22);
            this.TIV_tsmiInvoiceCurrentYear.Text = "ปีปัจจุบัน";
            this.TIV_tsmiInvoiceCurrentYear.Click += new System.EventHandler(this.TIV_tsmiInvoiceCurrentYear_Click);
            // 
            // TIV_tsmiInvoiceSelectYear
            // 
            this.TIV_tsmiInvoiceSelectYear.Name = "TIV_tsmiInvoiceSelectYear";
            this.TIV_tsmiInvoiceSelectYear.Size = new System.Drawing.Size(185, 22);
            this.TIV_tsmiInvoiceSelectYear.Text = "เลือกเฉพาะปี...";
            // 
            // TIV_tsmiInvoiceShowAllTime
            // 
            this.TIV_tsmiInvoiceShowAllTime.Name = "TIV_tsmiInvoiceShowAllTime";
            this.TIV_tsmiInvoiceShowAllTime.Size = new System.Drawing.Size(185, 22);
            this.TIV_tsmiInvoiceShowAllTime.Text = "แสดงบิลของทุกช่วงเวลา";
            this.TIV_tsmiInvoiceShowAllTime.Click += new System.EventHandler(this.TIV_tsmiInvoiceShowAllTime_Click);
            // 
            // SAL_timerSaleDateTime
            // 
            this.SAL_timerSaleDateTime.Interval = 1000;
            this.SAL_timerSaleDateTime.Tick += new System.EventHandler(this.timerSaleDateTime_Tick);
            // 
            // SAL_lbDiscount1
            // 
            this.SAL_lbDiscount1.AutoSize = true;
            this.SAL_lbDiscount1.Location = new System.Drawing.Point(968, 217);
            this.SAL_lbDiscount1.Name = "SAL_lbDiscount1";
            this.SAL_lbDiscount1.Size = new System.Drawing.Size(31, 16);
            this.SAL_lbDiscount1.TabIndex = 9;
            this.SAL_lbDiscount1.Text = "บาท";
            // 
            // SAL_pbxRowDiscountIcon
            // 
            this.SAL_pbxRowDiscountIcon.Image = (System.Drawing.Image)(resources.GetObject("SAL_pbxRowDiscountIcon.Image"));
            this.SAL_pbxRowDiscountIcon.Location = new System.Drawing.Point(24, 186);
            this.SAL_pbxRowDiscountIcon.Name = "SAL_pbxRowDiscountIcon";
            this.SAL_pbxRowDiscountIcon.Size = new System.Drawing.Size(22, 21);
            this.SAL_pbxRowDiscountIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SAL_pbxRowDiscountIcon.TabIndex = 124;
            this.SAL_pbxRowDiscountIcon.TabStop = false;
            this.SAL_pbxRowDiscountIcon.Visible = false;
            // 
            // label26
            // 
            this.label26.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label26.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label26.Location = new System.Drawing.Point(164, 233);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(30, 14);
            this.label26.TabIndex = 19;
            this.label26.Text = "บาท";
            // 
            // SAL_tbxRowNetAmount
            // 
            this.SAL_tbxRowNetAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.SAL_tbxRowNetAmount.BackColor = System.Drawing.Color.Lavender;
            this.SAL_tbxRowNetAmount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SAL_tbxRowNetAmount.Location = new System.Drawing.Point(137, 213);
            this.SAL_tbxRowNetAmount.MaxLength = 10;
            this.SAL_tbxRowNetAmount.Name = "SAL_tbxRowNetAmount";
            this.SAL_tbxRowNetAmount.ReadOnly = true;
            this.SAL_tbxRowNetAmount.Size = new System.Drawing.Size(79, 21);
            this.SAL_tbxRowNetAmount.TabIndex = 16;
            this.SAL_tbxRowNetAmount.TabStop = false;
            this.SAL_tbxRowNetAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label22
            // 
            this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label22.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label22.Location = new System.Drawing.Point(79, 235);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(19, 14);
            this.label22.TabIndex = 18;
            this.label22.Text = "%";
            // 
            // SAL_tbxRowDiscountRate
            // 
            this.SAL_tbxRowDiscountRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SAL_tbxRowDiscountRate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SAL_tbxRowDiscountRate.Location = new System.Drawing.Point(69, 213);
            this.SAL_tbxRowDiscountRate.MaxLength = 5;
            this.SAL_tbxRowDiscountRate.Name = "SAL_tbxRowDiscountRate";
            this.SAL_tbxRowDiscountRate.Size = new System.Drawing.Size(38, 21);
            this.SAL_tbxRowDiscountRate.TabIndex = 14;
            this.SAL_tbxRowDiscountRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SAL_tbxRowDiscountRate.TextChanged += new System.EventHandler(this.SAL_tbxRowDiscountRate_TextChanged);
            this.SAL_tbxRowDiscountRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SAL_tbxRowDiscountRate_KeyDown);
            this.SAL_tbxRowDiscountRate.Leave += new System.EventHandler(this.SAL_tbxRowDiscountRate_Leave);
            this.SAL_tbxRowDiscountRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SAL_tbxRowDiscountRate_KeyPress);
            this.SAL_tbxRowDiscountRate.Enter += new System.EventHandler(this.SAL_tbxRowDiscountRate_Enter);
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label21.ForeColor = System.Drawing.Color.DodgerBlue;
            this.label21.Location = new System.Drawing.Point(24, 235);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(30, 14);
            this.label21.TabIndex = 17;
            this.label21.Text = "บาท";
            // 
            // SAL_tbxRowDiscountAmount
            // 
            this.SAL_tbxRowDiscountAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.SAL_tbxRowDiscountAmount.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SAL_tbxRowDiscountAmount.Location = new System.Drawing.Point(11, 213);
            this.SAL_tbxRowDiscountAmount.MaxLength = 10;
            this.SAL_tbxRowDiscountAmount.Name = "SAL_tbxRowDiscountAmount";
            this.SAL_tbxRowDiscountAmount.Size = new System.Drawing.Size(54, 21);
            this.SAL_tbxRowDiscountAmount.TabIndex = 13;
            this.SAL_tbxRowDiscountAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SAL_tbxRowDiscountAmount.TextChanged += new System.EventHandler(this.SAL_tbxRowDiscountAmount_TextChanged);
            this.SAL_tbxRowDiscountAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SAL_tbxRowDiscountAmount_KeyDown);
            this.SAL_tbxRowDiscountAmount.Leave += new System.EventHandler(this.SAL_tbxRowDiscountAmount_Leave);
            this.SAL_tbxRowDiscountAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SAL_tbxRowDiscountAmount_KeyPress);
            this.SAL_tbxRowDiscountAmount.Enter += new System.EventHandler(this.SAL_tbxRowDiscountAmount_Enter);
            // 
            // SAL_lbDiscountRate
            // 
            this.SAL_lbDiscountRate.AutoSize = true;
            this.SAL_lbDiscountRate.BackColor = System.Drawing.Color.Transparent;
            this.SAL_lbDiscountRate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SAL_lbDiscountRate.Location = new System.Drawing.Point(744, 246);
            this.SAL_lbDiscountRate.Name = "SAL_lbDiscountRate";
            this.SAL_lbDiscountRate.Size = new System.Drawing.Size(109, 16);
            this.SAL_lbDiscountRate.TabIndex = 10;
            this.SAL_lbDiscountRate.Text = "% ส่วนลดท้ายบิล";
            // 
            // SAL_lbDiscountRate1
            // 
            this.SAL_lbDiscountRate1.AutoSize = true;
            this.SAL_lbDiscountRate1.Location = new System.Drawing.Point(974, 246);
            this.SAL_lbDiscountRate1.Name = "SAL_lbDiscountRate1";
            this.SAL_lbDiscountRate1.Size = new System.Drawing.Size(20, 16);
            this.SAL_lbDiscountRate1.TabIndex = 12;
            this.SAL_lbDiscountRate1.Text = "%";
            // 
            // SAL_tbxBillDiscountRate
            // 
            this.SAL_tbxBillDiscountRate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SAL_tbxBillDiscountRate.Location = new System.Drawing.Point(874, 244);
            this.SAL_tbxBillDiscountRate.MaxLength = 5;
            this.SAL_tbxBillDiscountRate.Name = "SAL_tbxBillDiscountRate";
            this.SAL_tbxBillDiscountRate.Size = new System.Drawing.Size(91, 23);
            this.SAL_tbxBillDiscountRate.TabIndex = 11;
            this.SAL_tbxBillDiscountRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SAL_tbxBillDiscountRate.TextChanged += new System.EventHandler(this.SAL_tbxBillDiscountRate_TextChanged);
            this.SAL_tbxBillDiscountRate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SAL_tbxBillDiscountRate_KeyDown);
            this.SAL_tbxBillDiscountRate.Leave += new System.EventHandler(this.SAL_tbxBillDiscountRate_Leave);
            this.SAL_tbxBillDiscountRate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SAL_tbxBillDiscountRate_KeyPress);
            this.SAL_tbxBillDiscountRate.Enter += new System.EventHandler(this.SAL_tbxBillDiscountRate_Enter);
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel2.BackgroundImage")));
            this.panel2.BackgroundImageLayout = ImageLayout.Stretch;
            this.panel2.Controls.Add(this.SAL_pbxProduct);
            this.panel2.Location = new System.Drawing.Point(833, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(145, 135);
            this.panel2.TabIndex = 1;
            // 
            // SAL_gpxProductInfo
            // 
            this.SAL_gpxProductInfo.BackColor = System.Drawing.Color.Transparent;
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_cacUniversalSearch);
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_lbUniversalSearch);
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_cbxUniversalSearch);
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_pbxIsProductSet);
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_cbxAutoAddRow);
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_radBarcodeNoUsed);
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_radBarcodeUsed);
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_tbxRegNo);
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_lbDetailInputMode);
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_btNewItem);
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_dgvLotList);
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_atcBarcode);
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_atcGenericName);
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_atcTradeName);
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_atcItemCode);
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_lbTradeName);
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_lbGenericName);
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_lbBarcode);
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_gpxProductData);
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_lbItemCode);
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_lbItemSlash);
            this.SAL_gpxProductInfo.Controls.Add(this.SAL_panelLot);
            this.SAL_gpxProductInfo.Location = new System.Drawing.Point(12, 143);
            this.SAL_gpxProductInfo.Name = "SAL_gpxProductInfo";
            this.SAL_gpxProductInfo.Size = new System.Drawing.Size(724, 295);
            this.SAL_gpxProductInfo.TabIndex = 2;
            this.SAL_gpxProductInfo.TabStop = false;
            this.SAL_gpxProductInfo.Text = "ข้อมูลสินค้า";
            // 
            // SAL_lbUniversalSearch
            // 
            this.SAL_lbUniversalSearch.AutoSize = true;
            this.SAL_lbUniversalSearch.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SAL_lbUniversalSearch.ForeColor = System.Drawing.Color.DarkGreen;
            this.SAL_lbUniversalSearch.Location = new System.Drawing.Point(15, 31);
            this.SAL_lbUniversalSearch.Name = "SAL_lbUniversalSearch";
            this.SAL_lbUniversalSearch.Size = new System.Drawing.Size(85, 18);
            this.SAL_lbUniversalSearch.TabIndex = 3;
            this.SAL_lbUniversalSearch.Text = "ค้นหาสินค้า";
            this.SAL_lbUniversalSearch.Visible = false;
            // 
            // SAL_cbxUniversalSearch
            // 
            this.SAL_cbxUniversalSearch.AutoSize = true;
            this.SAL_cbxUniversalSearch.BackColor = System.Drawing.Color.AliceBlue;
            this.SAL_cbxUniversalSearch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SAL_cbxUniversalSearch.ForeColor = System.Drawing.Color.DodgerBlue;
            this.SAL_cbxUniversalSearch.Location = new System.Drawing.Point(369, -1);
            this.SAL_cbxUniversalSearch.Name = "SAL_cbxUniversalSearch";
            this.SAL_cbxUniversalSearch.Size = new System.Drawing.Size(114, 18);
            this.SAL_cbxUniversalSearch.TabIndex = 2;
            this.SAL_cbxUniversalSearch.Text = "Universal Search";
            this.SAL_cbxUniversalSearch.UseVisualStyleBackColor = false;
            this.SAL_cbxUniversalSearch.CheckedChanged += new System.EventHandler(this.SAL_cbxUniversalSearch_CheckedChanged);
            // 
            // SAL_cbxAutoAddRow
            // 
            this.SAL_cbxAutoAddRow.AutoSize = true;
            this.SAL_cbxAutoAddRow.BackColor = System.Drawing.Color.AliceBlue;
            this.SAL_cbxAutoAddRow.ForeColor = System.Drawing.Color.DodgerBlue;
            this.SAL_cbxAutoAddRow.Location = new System.Drawing.Point(226, -2);
            this.SAL_cbxAutoAddRow.Name = "SAL_cbxAutoAddRow";
            this.SAL_cbxAutoAddRow.Size = new System.Drawing.Size(134, 20);
            this.SAL_cbxAutoAddRow.TabIndex = 1;
            this.SAL_cbxAutoAddRow.Text = "เพิ่มรายการอัตโนมัติ";
            this.SAL_cbxAutoAddRow.UseVisualStyleBackColor = false;
            this.SAL_cbxAutoAddRow.CheckedChanged += new System.EventHandler(this.SAL_cbxAutoAddRow_CheckedChanged);
            // 
            // SAL_radBarcodeNoUsed
            // 
            this.SAL_radBarcodeNoUsed.AutoSize = true;
            this.SAL_radBarcodeNoUsed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SAL_radBarcodeNoUsed.ForeColor = System.Drawing.Color.DodgerBlue;
            this.SAL_radBarcodeNoUsed.Location = new System.Drawing.Point(357, 133);
            this.SAL_radBarcodeNoUsed.Name = "SAL_radBarcodeNoUsed";
            this.SAL_radBarcodeNoUsed.Size = new System.Drawing.Size(120, 18);
            this.SAL_radBarcodeNoUsed.TabIndex = 16;
            this.SAL_radBarcodeNoUsed.Text = "ป้อนบาร์โค้ดด้วยมือ";
            this.SAL_radBarcodeNoUsed.UseVisualStyleBackColor = true;
            this.SAL_radBarcodeNoUsed.CheckedChanged += new System.EventHandler(this.SAL_radBarcodeNoUsed_CheckedChanged);
            // 
            // SAL_radBarcodeUsed
            // 
            this.SAL_radBarcodeUsed.AutoSize = true;
            this.SAL_radBarcodeUsed.Checked = true;
            this.SAL_radBarcodeUsed.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SAL_radBarcodeUsed.ForeColor = System.Drawing.Color.DodgerBlue;
            this.SAL_radBarcodeUsed.Location = new System.Drawing.Point(357, 116);
            this.SAL_radBarcodeUsed.Name = "SAL_radBarcodeUsed";
            this.SAL_radBarcodeUsed.Size = new System.Drawing.Size(126, 18);
            this.SAL_radBarcodeUsed.TabIndex = 15;
            this.SAL_radBarcodeUsed.TabStop = true;
            this.SAL_radBarcodeUsed.Text = "ใช้เครื่องอ่านบาร์โค้ด";
            this.SAL_radBarcodeUsed.UseVisualStyleBackColor = true;
            this.SAL_radBarcodeUsed.CheckedChanged += new System.EventHandler(this.SAL_radBarcodeUsed_CheckedChanged);
            // 
            // SAL_lbDetailInputMode
            // 
            this.SAL_lbDetailInputMode.AutoSize = true;
            this.SAL_lbDetailInputMode.BackColor = System.Drawing.Color.AliceBlue;
            this.SAL_lbDetailInputMode.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.SAL_lbDetailInputMode.ForeColor = System.Drawing.Color.Red;
            this.SAL_lbDetailInputMode.Location = new System.Drawing.Point(85, 0);
            this.SAL_lbDetailInputMode.Name = "SAL_lbDetailInputMode";
            this.SAL_lbDetailInputMode.Size = new System.Drawing.Size(113, 14);
            this.SAL_lbDetailInputMode.TabIndex = 0;
            this.SAL_lbDetailInputMode.Text = "...เพิ่มรายการใหม่ !";
            // 
            // SAL_dgvLotList
            // 
            this.SAL_dgvLotList.BorderStyle = BorderStyle.Fixed3D;
            this.SAL_dgvLotList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.SAL_dgvLotList.Location = new System.Drawing.Point(11, 179);
            this.SAL_dgvLotList.Name = "SAL_dgvLotList";
            this.SAL_dgvLotList.RowHeadersVisible = false;
            this.SAL_dgvLotList.RowTemplate.Height = 24;
            this.SAL_dgvLotList.Size = new System.Drawing.Size(477, 106);
            this.SAL_dgvLotList.TabIndex = 18;
            this.SAL_dgvLotList.SelectionChanged += new System.EventHandler(this.SAL_dgvLotList_SelectionChanged);
            // 
            // SAL_lbTradeName
            // 
            this.SAL_lbTradeName.AutoSize = true;
            this.SAL_lbTradeName.ForeColor = System.Drawing.Color.DimGray;
            this.SAL_lbTradeName.Location = new System.Drawing.Point(15, 63);
            this.SAL_lbTradeName.Name = "SAL_lbTradeName";
            this.SAL_lbTradeName.Size = new System.Drawing.Size(58, 16);
            this.SAL_lbTradeName.TabIndex = 9;
            this.SAL_lbTradeName.Text = "ชื่อการค้า";
            // 
            // SAL_lbGenericName
            // 
            this.SAL_lbGenericName.AutoSize = true;
            this.SAL_lbGenericName.ForeColor = System.Drawing.Color.DimGray;
            this.SAL_lbGenericName.Location = new System.Drawing.Point(15, 93);
            this.SAL_lbGenericName.Name = "SAL_lbGenericName";
            this.SAL_lbGenericName.Size = new System.Drawing.Size(92, 16);
            this.SAL_lbGenericName.TabIndex = 11;
        }
    }
}
