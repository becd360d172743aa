/*
 * Builds a filled A4 sale document for one invoice as a Crystal Reports object, with data read
 * from a PostgreSQL database through Npgsql. The base class holds the report language and a
 * factory for new connections. It also builds a one-row shop table, and while doing so records
 * whether a logo was loaded and its pixel size. The invoice layer adds plain settings: bill type,
 * invoice number, date display, item sort and row grouping. GetReportSource reads those settings,
 * loads invoice, item, shop, customer, receipt and setting data, binds three tables, then rewrites
 * labels and fields on the report by object name. It relies on the shop table being built before
 * the logo flag is read.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

/*
  This is the superset of (A4) report classes. It provide all report formatting properties in one place.
 */
namespace BradeLix
{
    /// <summary>
    /// Base for A4 report builders: holds the language and the logo state that a derived builder
    /// reads after calling GetShopData.
    /// </summary>
    public class RPE_FORM_BASE
    {
        /// <summary>
        /// Pixel width of the main logo in X and its height in Y, filled by GetShopData when the
        /// logo loads; it stays at (0,0) until then.
        /// </summary>
        protected Point logoImageSize = new Point();
        /// <summary>
        /// Set to true in GetShopData when the main logo loads; GetReportSource reads it to choose
        /// between sizing the logo object and hiding it.
        /// </summary>
        protected bool logoExists = false;
        /// <summary>
        /// Same as the main logo size, but for the second logo, and filled only when GetShopData is
        /// asked to load that logo.
        /// </summary>
        protected Point logo2ImageSize = new Point();
        protected bool logo2Exists = false;
        #region PROPERTIES  ---------------------------------------
        /// <summary>
        /// Decides the text of every label. English picks the TextEn strings and the "_en" shop
        /// name column; any other value picks the Thai text. The default is Thai.
        /// </summary>
        public Language ReportLanguage
        {
            get { return reportLanguage; }
            set { reportLanguage = value; }
        }
        #endregion  ----------------------------------------------
        protected bool isPersistenceConnection = false;
        protected bool useTransaction = false;
        protected Language reportLanguage = Language.Thai;

        /// <summary>
        /// Each call returns a new connection built from the shared connection string, not yet
        /// opened; callers assign it to a data object and open it through that object's dbOpen.
        /// </summary>
        protected Npgsql.NpgsqlConnection NewDbConnection()
        {
            return new Npgsql.NpgsqlConnection(UTIL_Database.GetDataConnectionString());
        }

        /// <summary>
        /// Returns a table with at most one row describing the shop whose shop_id equals
        /// APP_Config.ShopId. When no shop row matches, the table has no columns and no rows, and
        /// the logo fields are left untouched. The two flags decide whether each logo file is read
        /// from disk. A loaded image is stored as bytes in the row, and its size is kept in the
        /// fields for later layout.
        /// </summary>
        protected System.Data.DataTable GetShopData(bool loadLogoImage, bool loadLogo2Image)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            DTO_Shop shop = new DTO_Shop();
            shop.Connection = NewDbConnection();
            shop.dbOpen();
            string[] columns = { "*" };
            string whereClause = string.Format("shop_id='{0}'", APP_Config.ShopId);
            // Only the first row of this result is read below; any further matching rows are
            // ignored.
            System.Data.DataTable shopTable = shop.GetDataTable(columns, whereClause);
            // Create column
            if (shopTable.Rows.Count > 0)
            {
                // Eight columns are built by hand: six strings and two byte arrays for the logos.
                // The report's shop table can then bind by these names whether or not a logo
                // loads; a logo column that is not filled stays DBNull.
                System.Data.DataColumn col = new System.Data.DataColumn();
                col.DataType = System.Type.GetType("System.String");
                col.ColumnName = "shop_id";
                dt.Columns.Add(col);
                System.Data.DataColumn col2 = new System.Data.DataColumn();
                col2.DataType = System.Type.GetType("System.String");
                col2.ColumnName = "shop_name";
                dt.Columns.Add(col2);
                System.Data.DataColumn col3 = new System.Data.DataColumn();
                col3.DataType = System.Type.GetType("System.String");
                col3.ColumnName = "crn";
                dt.Columns.Add(col3);
                System.Data.DataColumn col4 = new System.Data.DataColumn();
                col4.DataType = System.Type.GetType("System.String");
                col4.ColumnName = "branch_text";
                dt.Columns.Add(col4);
                System.Data.DataColumn col5 = new System.Data.DataColumn();
                col5.DataType = System.Type.GetType("System.String");
                col5.ColumnName = "phone_number";
                dt.Columns.Add(col5);
                System.Data.DataColumn col6 = new System.Data.DataColumn();
                col6.DataType = System.Type.GetType("System.String");
                col6.ColumnName = "tin";
                dt.Columns.Add(col6);
                System.Data.DataColumn col7 = new System.Data.DataColumn();
                col7.DataType = System.Type.GetType("System.Byte[]");
                col7.ColumnName = "logo";
                dt.Columns.Add(col7);
                System.Data.DataColumn col8 = new System.Data.DataColumn();
                col8.DataType = System.Type.GetType("System.Byte[]");
                col8.ColumnName = "logo2";
                dt.Columns.Add(col8);
               
                // Picks the shop name column: with English, "shop_name" + "_en" reads the column
                // shop_name_en; otherwise the plain shop_name column is read.
                string labelPostfix = (reportLanguage == Language.English) ? "_en" : "";
                // is_head_office chooses the branch text. True gives a fixed Thai label; false
                // gives a fixed Thai prefix followed by branch_no, so branch_no 3 ends in "3".
                // This text does not follow reportLanguage.
                bool isHeadOffice = UTIL_Data.ToBoolean(shopTable.Rows[0]["is_head_office"]);
                // Create new Row and add it to dt
                System.Data.DataRow row = dt.NewRow();
                // Only the shop name depends on the language. The other values are copied as
                // strings, so a DBNull source becomes an empty string through ToString.
                row["shop_id"] = shopTable.Rows[0]["shop_id"].ToString();
                row["shop_name"] = shopTable.Rows[0]["shop_name" + labelPostfix].ToString();
                row["crn"] = shopTable.Rows[0]["crn"].ToString();
                if (isHeadOffice)
                {
                    row["branch_text"] = "สำนักงานใหญ่";
                }
                else
                {
                    row["branch_text"] = "สาขาที่  " + shopTable.Rows[0]["branch_no"].ToString();
                }
                row["phone_number"] = shopTable.Rows[0]["phone_number"].ToString();
                row["tin"] = shopTable.Rows[0]["tin"].ToString();
                // A logo is read only when the caller asks for it and IsLogoValid on the shop
                // object agrees. The path is the logo directory and logo_filename joined by plain
                // concatenation, with no separator added between them.
                if (loadLogoImage)
                {
                    if (shop.IsLogoValid())
                    {
                        System.Drawing.Image logoImage = System.Drawing.Image.FromFile(APP_Config.Directory_ImageLogo + shopTable.Rows[0]["logo_filename"].ToString());
                        // The flag and pixel size are recorded from the loaded image, so the
                        // layout step in GetReportSource works from the image's actual width and
                        // height.
                        logoExists = true;
                        logoImageSize.X = logoImage.Size.Width;
                        logoImageSize.Y = logoImage.Size.Height;
                        row["logo"] = UTIL_Image.imageToByteArray(logoImage);
                    }
                }
                // Same steps as the main logo, but using logo2_filename and updating only the
                // second-logo fields and the logo2 column.
                if (loadLogo2Image)
                {
                    if (shop.IsLogo2Valid())
                    {
                        System.Drawing.Image logoImage = System.Drawing.Image.FromFile(APP_Config.Directory_ImageLogo + shopTable.Rows[0]["logo2_filename"].ToString());
                        logo2Exists = true;
                        logo2ImageSize.X = logoImage.Size.Width;
                        logo2ImageSize.Y = logoImage.Size.Height;
                        row["logo2"] = UTIL_Image.imageToByteArray(logoImage);
                    }
                }
                dt.Rows.Add(row);
            }
            // Closes the connection opened above. The returned DataTable is held in memory and
            // stays usable after the close.
            shop.dbClose();
            return dt;
        }
    }
    /// <summary>
    /// Adds the invoice options that GetReportSource reads; each is a plain field with a default,
    /// set through the properties before the report is built.
    /// </summary>
    public class RPE_FORM_BASE_Invoice : RPE_FORM_BASE
    {
        #region PROPERTIES  ---------------------------------------
        /// <summary>
        /// Selects the report title and which signature blocks stay visible; when left unset it
        /// holds the enum's zero value.
        /// </summary>
        public SaleBillType BillType
        {
            get { return billType; }
            set { billType = value; }
        }
        /// <summary>
        /// Key for every invoice, item, receipt and total lookup in GetReportSource. It has no
        /// default, so it must be set before building.
        /// </summary>
        public string InvoiceNumber
        {
            get { return invoiceNumber; }
            set { invoiceNumber = value; }
        }
        public ReportHeaderFormat HeaderFormat
        {
            get { return headerFormat; }
            set { headerFormat = value; }
        }
        /// <summary>
        /// Passed to the invoice header query together with the invoice number.
        /// </summary>
        public bool ShowDate
        {
            get { return showDate; }
            set { showDate = value; }
        }
        /// <summary>
        /// Passed to whichever item query runs, grouped or not.
        /// </summary>
        public SaleItemSort SaleItemSortBy
        {
            get { return saleItemSortBy; }
            set { saleItemSortBy = value; }
        }
        /// <summary>
        /// True, the default, loads item rows through the grouped detail query; false uses the
        /// plain one.
        /// </summary>
        public bool GroupRowByItemAndUnit
        {
            get { return groupRowByItemAndUnit; }
            set { groupRowByItemAndUnit = value; }
        }
        #endregion  ----------------------------------------------
        protected SaleBillType billType;
        protected string invoiceNumber;
        protected ReportHeaderFormat headerFormat = ReportHeaderFormat.FullHeader;
        protected bool showDate = true;
        protected SaleItemSort saleItemSortBy = SaleItemSort.BySequenceNumber;
        protected bool groupRowByItemAndUnit = true;
    }
    public class RPE_FORM_Sale_A4 : RPE_FORM_BASE_Invoice
    {
        /// <summary>
        /// Creates the report and fills it in one pass. It loads data, binds three tables, fetches
        /// report objects by section and name, then sets their text, sizes and visibility. Row 0 of
        /// the invoice table is read without a check, so the invoice must exist. Each data object
        /// gets its own new connection; most close together at the end, while the card and footer
        /// objects close inside their own blocks.
        /// </summary>
        public CR_FORM_Sale_A4 GetReportSource()
        {
            CR_FORM_Sale_A4 rpt = new CR_FORM_Sale_A4();
            // Invoice table of current Invoice Number.
            DTO_Sal_Invoice DTO_Invoice = new DTO_Sal_Invoice();
            DTO_Invoice.Connection = NewDbConnection();
            DTO_Invoice.dbOpen();
            // The header row supplies customer_id, net_amount_inc_vat, receipt_term and
            // receipt_due_date, all read from row 0 further down.
            System.Data.DataTable invoiceTable = DTO_Invoice.GetReportDataFromTable(invoiceNumber, showDate);
            decimal VatRate = DTO_Invoice.GetVatRate(invoiceNumber);
            // InvoiceDetail table of current Invoice Number.
            DTO_Sal_InvoiceDetail DTO_InvoiceDetail = new DTO_Sal_InvoiceDetail();
            DTO_InvoiceDetail.Connection = NewDbConnection();
            DTO_InvoiceDetail.dbOpen();
            System.Data.DataTable invoiceItemTable = null;
            // Both detail queries take the same four arguments; this flag only picks which method
            // runs.
            if (groupRowByItemAndUnit)
            {
                invoiceItemTable = DTO_InvoiceDetail.GetReportDataFromTable_GroupRow
                    (invoiceNumber, System.Windows.Forms.CharacterCasing.Normal, reportLanguage, saleItemSortBy);
            }
            else
            {
                invoiceItemTable = DTO_InvoiceDetail.GetReportDataFromTable
                    (invoiceNumber, System.Windows.Forms.CharacterCasing.Normal, reportLanguage, saleItemSortBy);
            }

            // Opened here so its connection is ready for the card-number lookup in the "D" payment
            // case.
            DTO_Sal_Receipt DTO_Receipt = new DTO_Sal_Receipt();
            DTO_Receipt.Connection = NewDbConnection();
            DTO_Receipt.dbOpen();

            DTO_Shop DTO_Shop = new DTO_Shop();
            DTO_Shop.Connection = NewDbConnection();
            DTO_Shop.dbOpen();
            // Upper-cased so the later comparisons with "CRN" ignore case; any other value takes
            // the tax-id branch.
            string companyIdToShow = DTO_Shop.GetCompanyIdToShow().ToUpper();
            string TIN = DTO_Shop.GetTIN();
            string CRN = DTO_Shop.GetCRN();

            DTO_Sys_ComSetting DTO_ComSetting = new DTO_Sys_ComSetting();
            DTO_ComSetting.Connection = NewDbConnection();
            DTO_ComSetting.dbOpen();

            DTO_Customer DTO_Customer = new DTO_Customer();
            DTO_Customer.Connection = NewDbConnection();
            DTO_Customer.dbOpen();

            // GetShopData runs here, before the logo check further down, so logoExists and
            // logoImageSize are filled by the time they are read. Only the main logo is requested.
            // The table names must match those in the report definition.
            rpt.Database.Tables["PharmaSys_VT_ShopData"].SetDataSource(GetShopData(true, false));
            rpt.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(invoiceTable);
            rpt.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(invoiceItemTable);
            // Each report object is fetched by section and name and cast to the expected type. A
            // cast to the wrong type throws here, before any text is set.
            CrystalDecisions.CrystalReports.Engine.BlobFieldObject reportLogoImage = (CrystalDecisions.CrystalReports.Engine.BlobFieldObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["logo1"];
            CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition reportAddress = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rpt.DataDefinition.FormulaFields["fAddress"];
            CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition reportCustomerAddress = (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition)rpt.DataDefinition.FormulaFields["fCustomerAddress"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportShopName = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojShopName"];
            CrystalDecisions.CrystalReports.Engine.FieldObject reportAddress1 = (CrystalDecisions.CrystalReports.Engine.FieldObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["fAddress1"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportCustomerName = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojCustomerName"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportCompanyNo = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojCompanyNo"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportReceiptDueDate = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojReceiptDueDate"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportGrandTotalText = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["tojGrandTotalText"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportBlankSign1 = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["blankSign1"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportBlankSign2 = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["blankSign2"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportBlankSign3 = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["blankSign3"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportBlankSign4 = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["blankSign4"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportTitle = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportLabel_CompanyNo = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbCompanyNo"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportLabel_CustomerNoAndName = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbCustomerNoAndName"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportLabel_CustomerAddress = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbCustomerAddress"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportLabel_InvoiceNo = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbInvoiceNo"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportLabel_SellingDate = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbSellingDate"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportLabel_ReceiptDueDate = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbReceiptDueDate"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportLabel_Sequence = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbSequence"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportLabel_ItemCode = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbItemCode"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportLabel_Description = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbDescription"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportLabel_Qty = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbQty"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportLabel_UnitOfMeasure = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitOfMeasure"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportLabel_UnitPrice = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitPrice"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportLabel_RowDiscount = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbRowDiscount"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportLabel_Amount = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section2"].ReportObjects["lbAmount"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportLabel_SubTotal = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSubTotal"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportLabel_Discount = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbDiscount"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportLabel_TotalAmount = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbTotalAmount"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportLabel_Sign1 = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign1"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportLabel_Sign2 = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign2"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportLabel_Sign3 = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign3"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportLabel_Sign4 = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbSign4"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportPaymentMode = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["tojPaymentMode"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportPaymentNumber = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["tojCardNumber"];
            CrystalDecisions.CrystalReports.Engine.TextObject reportFooterText = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["tojReceiptNote"];

            //--------- Shop--------------------------
            reportShopName.Text = DTO_Shop.GetShopName(reportLanguage);
            string ShopAddress = DTO_Shop.GetAddressLabel(reportLanguage);
            // Crystal formula text must be an expression, so the address is wrapped as a quoted
            // literal. Each CRLF becomes a chr(10) join. For example, "12 Road\r\nTown" becomes
            // '12 Road' + chr(10) + 'Town'. Apostrophes are doubled so the result stays a valid
            // formula.
            reportAddress.Text = "'" + ShopAddress.Replace("'", "''").Replace("\r\n", "' + chr(10) + '") + "'";
            // Picks the company-number label by which id the shop shows. The CRN/TIN block further
            // down blanks this label again when the chosen value is empty.
            if (companyIdToShow == "CRN")
                reportLabel_CompanyNo.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelCRN.TextEn : LanguageCollector.FullInvLabelCRN.TextTh;
            else
                reportLabel_CompanyNo.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelTaxId.TextEn : LanguageCollector.FullInvLabelTaxId.TextTh;
            reportLabel_CustomerNoAndName.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelCustomerNoAndName.TextEn : LanguageCollector.FullInvLabelCustomerNoAndName.TextTh;
            reportLabel_CustomerAddress.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelAddress.TextEn : LanguageCollector.FullInvLabelAddress.TextTh;
            //--------- Customer --------------------
            reportCustomerName.Text = DTO_Customer.GetNameForTaxInvoice(invoiceTable.Rows[0]["customer_id"].ToString());
            string address = DTO_Customer.GetAddressLabel(reportLanguage, invoiceTable.Rows[0]["customer_id"].ToString(), false);
            reportCustomerAddress.Text = "'" + address.Replace("'", "''").Replace("\r\n", "' + chr(10) + '") + "'";
            reportLabel_InvoiceNo.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelNumber.TextEn : LanguageCollector.FullInvLabelNumber.TextTh;
            reportLabel_SellingDate.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelDate.TextEn : LanguageCollector.FullInvLabelDate.TextTh;
            // Set here for every term, but the receipt_term check further down sets it again or
            // clears it, so that later block decides the final text.
            reportLabel_ReceiptDueDate.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelDueDate.TextEn : LanguageCollector.FullInvLabelDueDate.TextTh;
            //--------- Invoice Detail
            reportLabel_Sequence.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvItemLabelSequence.TextEn : LanguageCollector.FullInvItemLabelSequence.TextTh;
            reportLabel_ItemCode.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvItemLabelItemCode.TextEn : LanguageCollector.FullInvItemLabelItemCode.TextTh;
            reportLabel_Description.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvItemLabelDescription.TextEn : LanguageCollector.FullInvItemLabelDescription.TextTh;
            reportLabel_Qty.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvItemLabelQty.TextEn : LanguageCollector.FullInvItemLabelQty.TextTh;
            reportLabel_UnitOfMeasure.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvItemLabelUnitOfMeasure.TextEn : LanguageCollector.FullInvItemLabelUnitOfMeasure.TextTh;
            reportLabel_UnitPrice.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvItemLabelUnitPrice.TextEn : LanguageCollector.FullInvItemLabelUnitPrice.TextTh;
            reportLabel_RowDiscount.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvItemLabelDiscount.TextEn : LanguageCollector.FullInvItemLabelDiscount.TextTh;
            reportLabel_Amount.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvItemLabelAmount.TextEn : LanguageCollector.FullInvItemLabelAmount.TextTh;
            reportLabel_SubTotal.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelSubTotal.TextEn : LanguageCollector.FullInvLabelSubTotal.TextTh;
            reportLabel_Discount.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelDiscount.TextEn : LanguageCollector.FullInvLabelDiscount.TextTh;
            reportLabel_TotalAmount.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelTotalAmount.TextEn : LanguageCollector.FullInvLabelTotalAmount.TextTh;
            reportLabel_Sign1.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelReceivedBy.TextEn : LanguageCollector.FullInvLabelReceivedBy.TextTh;
            reportLabel_Sign2.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelDeliveryBy.TextEn : LanguageCollector.FullInvLabelDeliveryBy.TextTh;
            reportLabel_Sign3.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelAuthorizedSign.TextEn : LanguageCollector.FullInvLabelAuthorizedSign.TextTh;
            reportLabel_Sign4.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelReceiptCashier.TextEn : LanguageCollector.FullInvLabelReceiptCashier.TextTh;
            // Rounds the total to APP_Config.CurrencyDecimalShow places before converting it to
            // words. Math.Round on a decimal uses banker's rounding by default: with 2 places,
            // 10.125 becomes 10.12 and 10.135 becomes 10.14.
            reportGrandTotalText.Text = UTIL_Data.NumberToCurrencyString(Math.Round(UTIL_Data.ToDecimal(invoiceTable.Rows[0]["net_amount_inc_vat"]), APP_Config.CurrencyDecimalShow), reportLanguage);
            //--------- CreditCard --------------------
            if (invoiceTable.Rows[0]["receipt_term"].ToString().ToUpper() == "C")
            {
                reportPaymentMode.Text = string.Empty;
                reportPaymentNumber.Text = string.Empty;
            }
            else
            {
                switch (invoiceTable.Rows[0]["receipt_term"].ToString().ToUpper())
                {
                    case "D":
                        // Opens its own connection for the card note and closes it before leaving
                        // this case.
                        VO_CreditCard DTO_CreditCard = new VO_CreditCard();
                        DTO_CreditCard.Connection = NewDbConnection();
                        DTO_CreditCard.dbOpen();
                        string cardnumber = DTO_Receipt.GetCardAndChequeNo(invoiceNumber);
                        reportPaymentMode.Text = ((ReportLanguage == Language.English) ? "Credit card : " : "บัตรเครดิต : ") + DTO_CreditCard.GetCreditCardNote(cardnumber, ReportLanguage);
                        // Only the last four characters are printed behind a fixed mask. For
                        // example, "123456789" has length 9, Substring(5, 4) gives "6789", and the
                        // text ends "xxxx-xxxx-xxxx-6789". A value of four characters or fewer
                        // prints nothing.
                        if (cardnumber.Length > 4)
                            reportPaymentNumber.Text = ((ReportLanguage == Language.English) ? "Card# " : "เลขที่บัตร : ") + "xxxx-xxxx-xxxx-" + cardnumber.Substring(cardnumber.Length - 4, 4);
                        else
                            reportPaymentNumber.Text = string.Empty;
                        DTO_CreditCard.dbClose();
                        break;
                    case "T":
                        reportPaymentMode.Text = ((ReportLanguage == Language.English) ? "**Credit" : "**ขายเชื่อ");
                        reportPaymentNumber.Text = string.Empty;
                        break;
                }
            }
            //--------- Footer --------------------
            if (DTO_ComSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id) > 0)
            {
                DTO_Sal_InvoiceFooter DTO_InvoiceFooter = new DTO_Sal_InvoiceFooter();
                DTO_InvoiceFooter.Connection = NewDbConnection();
                DTO_InvoiceFooter.dbOpen();
                reportFooterText.Text = DTO_InvoiceFooter.GetFooterText(DTO_ComSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.PosFullReceiptAddTextLine1Id), reportLanguage);
                DTO_InvoiceFooter.dbClose();
            }
            // With a logo, the object gets the width and height that OptimalSize returns for 1440
            // and the image's pixel size. Without one, the logo object is suppressed and the shop
            // name and address move to left position 90.
            if (logoExists)
            {
                Point newSize = UTIL_Image.OptimalSize(1440, logoImageSize);
                reportLogoImage.Width = newSize.X;
                reportLogoImage.Height = newSize.Y;
            }
            else
            {
                reportLogoImage.ObjectFormat.EnableSuppress = true;
                reportShopName.Left = 90;
                reportAddress1.Left = 90;
            }
            // Sets the title by bill type. InvoiceDetail reuses the invoice title, and any value
            // outside these five cases leaves the title as designed.
            switch (billType)
            {
                case SaleBillType.ReceiptAndInvoice:
                    reportTitle.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvTitleReceiptAndInvoice.TextEn : LanguageCollector.FullInvTitleReceiptAndInvoice.TextTh;
                    break;
                case SaleBillType.Receipt:
                    reportTitle.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvTitleReceipt.TextEn : LanguageCollector.FullInvTitleReceipt.TextTh;
                    break;
                case SaleBillType.Invoice:
                    reportTitle.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvTitleInvoice.TextEn : LanguageCollector.FullInvTitleInvoice.TextTh;
                    break;
                case SaleBillType.DeliveryOrder:
                    reportTitle.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvTitleDeliveryOrder.TextEn : LanguageCollector.FullInvTitleDeliveryOrder.TextTh;
                    break;
                case SaleBillType.InvoiceDetail:
                    reportTitle.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvTitleInvoice.TextEn : LanguageCollector.FullInvTitleInvoice.TextTh;
                    break;
            }
            // Only term "T" shows a due date, and the date is written only when receipt_due_date
            // is not empty. Under th-TH the default calendar is the Thai Buddhist one, so the
            // printed year is 543 more than the Gregorian year. Both cultures print day/month/year
            // with no leading zeros.
            if (invoiceTable.Rows[0]["receipt_term"].ToString().ToUpper() == "T")
            {
                reportLabel_ReceiptDueDate.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvLabelDueDate.TextEn : LanguageCollector.FullInvLabelDueDate.TextTh;
                if (invoiceTable.Rows[0]["receipt_due_date"].ToString() != string.Empty)
                {
                    string cultureString = (reportLanguage == Language.English) ? "en-GB" : "th-TH";
                    System.Globalization.CultureInfo cultureInfo = new System.Globalization.CultureInfo(cultureString);
                    reportReceiptDueDate.Text = UTIL_Data.ToDateTime(invoiceTable.Rows[0]["receipt_due_date"]).ToString("d/M/yyyy", cultureInfo);
                }
            }
            else
            {
                reportLabel_ReceiptDueDate.Text = "";
                reportReceiptDueDate.Text = "";
            }
            // Shows CRN or TIN to match the label chosen earlier, and blanks that label when the
            // value is empty so the caption does not stand alone.
            if (companyIdToShow == "CRN")
            {
                if (CRN == string.Empty)
                    reportLabel_CompanyNo.Text = string.Empty;
                reportCompanyNo.Text = CRN;
            }
            else
            {
                if (TIN == string.Empty)
                    reportLabel_CompanyNo.Text = string.Empty;
                reportCompanyNo.Text = TIN;
            }

            // Read after the item rows were loaded above. When it is true, the notice object in
            // Section4 gets its text; otherwise it keeps its designed text.
            if (DTO_InvoiceDetail.ShowVatExcemptNotice)
            {
                CrystalDecisions.CrystalReports.Engine.TextObject reportLabelNoticeVatExcempt = (CrystalDecisions.CrystalReports.Engine.TextObject)rpt.ReportDefinition.Sections["Section4"].ReportObjects["lbNoticeVatExcempt"];
                reportLabelNoticeVatExcempt.Text = (reportLanguage == Language.English) ? LanguageCollector.FullInvItemLabelVatExcemptNotice.TextEn : LanguageCollector.FullInvItemLabelVatExcemptNotice.TextTh;

            }
            // Blanks signature blocks by bill type. A receipt keeps only the fourth block; an
            // invoice or delivery order drops only the fourth; ReceiptAndInvoice and InvoiceDetail
            // keep all four.
            switch (billType)
            {
                case SaleBillType.ReceiptAndInvoice:
                    break;
                case SaleBillType.Receipt:
                    reportLabel_Sign1.Text = "";
                    reportLabel_Sign2.Text = "";
                    reportLabel_Sign3.Text = "";
                    reportBlankSign1.Text = "";
                    reportBlankSign2.Text = "";
                    reportBlankSign3.Text = "";
                    break;
                case SaleBillType.Invoice:
                    reportLabel_Sign4.Text = "";
                    reportBlankSign4.Text = "";
                    break;
                case SaleBillType.DeliveryOrder:
                    reportLabel_Sign4.Text = "";
                    reportBlankSign4.Text = "";
                    break;
            }
            // Closes the remaining connections in reverse order of opening. The bound tables are
            // in-memory DataTables and do not depend on these connections.
            DTO_Customer.dbClose();
            DTO_ComSetting.dbClose();
            DTO_Shop.dbClose();
            DTO_Receipt.dbClose();
            DTO_InvoiceDetail.dbClose();
            DTO_Invoice.dbClose();
            return rpt;
        }
    }
}
