/*
 * Serves as the shared base for report builders: it holds the report parameters that callers set
 * through properties, gives each data object its own Npgsql connection, and offers helpers that
 * fill Crystal Reports text objects, format dates, build the shop header table and hide or resize
 * columns in a layout. Setting ProgramItemId reads the report title from the database at once, so
 * it must be set before any helper that writes the title. Setting item code bounds switches the
 * range to item codes and setting trade name bounds switches it to trade names, so the last bound
 * set decides which pair GetFromItem, GetToItem and GetItemFilterBy use. GetShopData records
 * whether a logo was found and its pixel size in fields a subclass can read after the call.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Npgsql;

namespace BradeLix
{
#region RU_BASE
    public class RPE_BASE
    {
        protected bool isPersistenceConnection = false;
        protected bool useTransaction = false;
        protected string programItemId;
        protected string reportTitle = string.Empty;
        protected PaperSize paperSize;
        protected PaperOrientation paperOrientation;
        /// <summary>
        /// Width in X and height in Y, in pixels, of the logo image GetShopData last loaded; stays
        /// 0,0 with logoExists false while no logo file has been found.
        /// </summary>
        protected Point logoImageSize = new Point();
        protected bool logoExists = false;
        protected DateTime atEndOfDate;
        protected DateTime fromDateTime;
        protected DateTime toDateTime;
        protected bool showProfit;
        /// <summary>
        /// Starts as an empty array rather than null, so SelectedOptions returns a usable array
        /// before it is ever set.
        /// </summary>
        protected bool[] selectedOptions = new bool[0];
        protected string docNumber;
        protected string[] selectedIds;
        /// <summary>
        /// Defaults to ranging by item code; the item code and trade name setters below change it
        /// as a side effect.
        /// </summary>
        protected string itemRangeBy = "I";
        protected string fromItemCode; protected string toItemCode;
        protected string fromTradeName; protected string toTradeName;
        protected OrderBy reportOrderBy;
        protected bool isShowSuppressItems;
        protected int numberOfItems;
        protected int monthOf;
        protected int yearOf;

        #region Getter and Setter interfaces.
        public string ProgramItemId 
        {
            get { return programItemId; }
            // Each assignment opens a new connection, reads the description for the id into
            // reportTitle and closes it, so GetReportTitle returns what the latest assignment
            // loaded and stays empty before the first one.
            set
            {
                programItemId = value;
                DTO_Sys_ReportItem R = new DTO_Sys_ReportItem();
                R.Connection = NewDbConnection();
                R.dbOpen();
                reportTitle = R.GetItemDesc(programItemId);
                R.dbClose();
            }
        }

        public PaperSize PaperSize
        {
            get { return paperSize; }
            set { paperSize = value; }
        }

        public PaperOrientation PaperOrientation
        {
            get { return paperOrientation; }
            set { paperOrientation = value; }
        }

        public DateTime AtEndOfDate
        {
            get { return atEndOfDate; }
            set { atEndOfDate = value; }
        }

        public DateTime FromDateTime
        {
            get { return fromDateTime; }
            set { fromDateTime = value; }
        }

        public DateTime ToDateTime
        {
            get { return toDateTime; }
            set { toDateTime = value; }
        }

        public bool ShowProfit
        {
            get { return showProfit; }
            set { showProfit = value; }
        }

        public bool[] SelectedOptions
        {
            // Copies the values element by element into a resized internal array, so later edits
            // to the caller's array do not reach the report; a null value throws at value.Length.
            // The getter, by contrast, hands out the internal array itself.
            set 
            {
                Array.Resize(ref selectedOptions, value.Length);
                for (int i = 0; i < value.Length; i++)
                {
                    selectedOptions[i] = value[i];
                }
            }
            get { return selectedOptions; }
        }

        public string DocNumber
        {
            get { return docNumber; }
            set { docNumber = value; }
        }

        public string[] SelectedIds
        {
            get { return selectedIds; }
            set { selectedIds = value; }
        }

        public string ItemRangeBy
        {
            get { return itemRangeBy; }
            // Stored in upper case so a lower-case "i" still selects item codes in the == "I"
            // tests; a null value throws.
            set { itemRangeBy = value.ToUpper(); }
        }

        public string FromItemCode
        {
            get { return fromItemCode; }
            // Assigning either item code bound switches the range kind back to "I", overriding an
            // earlier ItemRangeBy or trade name assignment.
            set { fromItemCode = value; itemRangeBy = "I"; }
        }

        public string ToItemCode
        {
            get { return toItemCode; }
            set { toItemCode = value; itemRangeBy = "I"; }
        }

        public string FromTradeName
        {
            get { return fromTradeName; }
            // Assigning either trade name bound switches the range kind to "T"; the item code
            // bounds are kept but ignored until an item code bound is set again.
            set { fromTradeName = value; itemRangeBy = "T"; }
        }

        public string ToTradeName
        {
            get { return toTradeName; }
            set { toTradeName = value; itemRangeBy = "T"; }
        }

        public OrderBy ReportOrderBy
        {
            get { return reportOrderBy; }
            set { reportOrderBy = value; }
        }

        public bool IsShowSuppressItems
        {
            get { return isShowSuppressItems; }
            set { isShowSuppressItems = value; }
        }

        public int NumberOfItems
        {
            set { numberOfItems = value; }
            get { return numberOfItems; }
        }

        public int MonthOf
        {
            get { return monthOf; }
            set { monthOf = value; }
        }

        public int YearOf
        {
            get { return yearOf; }
            set { yearOf = value; }
        }
        #endregion
        
        #region General Functions
        /// <summary>
        /// Returns an unopened connection; each shown caller opens and closes it through its own
        /// data object's dbOpen and dbClose, so no connection is shared between objects.
        /// </summary>
        protected NpgsqlConnection NewDbConnection()
        {
            return new NpgsqlConnection(UTIL_Database.GetDataConnectionString());
        }
        protected string GetReportTitle()
        {
            return reportTitle;
        }             
        /// <summary>
        /// The "/" in the pattern stands for the current culture's date separator and the year
        /// follows the current culture's calendar, so the text depends on the thread culture; with
        /// "/" as separator, day 5 of month 3 prints as 5/3 followed by the four-digit year.
        /// </summary>
        protected string GetFormattedDate(DateTime dateValue)
        {
            return dateValue.Date.ToString("d/M/yyyy", DateTimeFormatInfo.CurrentInfo);
        }
        /// <summary>
        /// Same pattern plus a 24-hour time; the time of day is kept here, whereas GetFormattedDate
        /// drops it through .Date.
        /// </summary>
        protected string GetFormattedDateTime(DateTime dateValue)
        {
            return dateValue.ToString("d/M/yyyy HH:mm:ss", DateTimeFormatInfo.CurrentInfo);
        }
        /// <summary>
        /// Returns a table with at most one row: the first shop row whose shop_id matches
        /// APP_Config.ShopId, reduced to the five columns below. When no row matches, the table has
        /// neither columns nor rows.
        /// </summary>
        protected DataTable GetShopData()
        {
            var ShopTable = new DataTable();
            var Shop = new DTO_Shop();
            Shop.Connection = NewDbConnection();
            Shop.dbOpen();

            string[] attribToRetrieve = { "*" };
            // Single quotes in the id are doubled so the id stays inside the SQL string literal; a
            // null ShopId is treated as an empty id.
            string condition = "shop_id='" + (APP_Config.ShopId ?? string.Empty).Replace("'", "''") + "'";
            var shopDataTable = Shop.GetDataTable(attribToRetrieve, condition);

            if (shopDataTable.Rows.Count > 0)
            {
                DataColumn shopId = new DataColumn(); 
                DataColumn name = new DataColumn();
                DataColumn telephone = new DataColumn();
                DataColumn tin = new DataColumn(); 
                DataColumn logo = new DataColumn();

                shopId.DataType = System.Type.GetType("System.String"); shopId.ColumnName = "shop_id";
                name.DataType = System.Type.GetType("System.String"); name.ColumnName = "shop_name";
                telephone.DataType = System.Type.GetType("System.String"); telephone.ColumnName = "phone_number";
                tin.DataType = System.Type.GetType("System.String"); tin.ColumnName = "tin";
                // The logo column holds raw image bytes so the report can draw the picture
                // straight from its data source.
                logo.DataType = System.Type.GetType("System.Byte[]"); logo.ColumnName = "logo";

                ShopTable.Columns.Add(shopId); ShopTable.Columns.Add(name); ShopTable.Columns.Add(telephone);
                ShopTable.Columns.Add(tin); ShopTable.Columns.Add(logo);

                var newRow = ShopTable.NewRow();
                newRow["shop_id"] = shopDataTable.Rows[0]["shop_id"].ToString();
                newRow["shop_name"] = shopDataTable.Rows[0]["shop_name"].ToString();
                newRow["phone_number"] = shopDataTable.Rows[0]["phone_number"].ToString();
                newRow["tin"] = shopDataTable.Rows[0]["tin"].ToString();
                // The stored file name is appended to the logo directory as is; when no file
                // exists at that path, logo stays DBNull and logoExists keeps whatever value it
                // had before.
                if (File.Exists(APP_Config.Directory_ImageLogo + shopDataTable.Rows[0]["logo_filename"].ToString()))
                {
                    Image img = Image.FromFile(APP_Config.Directory_ImageLogo + shopDataTable.Rows[0]["logo_filename"].ToString());
                    logoExists = true;
                    logoImageSize.X = img.Size.Width;
                    logoImageSize.Y = img.Size.Height;
                    newRow["logo"] = UTIL_Image.imageToByteArray(img);
                }
                ShopTable.Rows.Add(newRow);
            }
            Shop.dbClose();
            return ShopTable;
        }

        /// <summary>
        /// Gives hiddenField's width to the fields in adjustedFields in proportion to their own
        /// widths, then collapses hiddenField to zero. Each field grows by its share and moves
        /// right by the total growth of the fields before it in the array, so the array must list
        /// them left to right. Example: hidden width 300, widths 100 and 200 (sum 300): the first
        /// grows by 100 to 200 and stays put, the second grows by 200 to 400 and moves right by
        /// 100. Shares are rounded one by one (half to even), so their sum can differ slightly from
        /// the hidden width.
        /// </summary>
        protected void HideField(ref FieldObject hiddenField, ref FieldObject[] adjustedFields)
        {
            int reducedSize = hiddenField.Width;
            int overAllSize = 0;
            double r;
            int c;
            foreach (FieldObject f in adjustedFields)
            {
                overAllSize += f.Width;
            }

            int moveLeft = 0;
            foreach (FieldObject f in adjustedFields)
            {
                r = (double)f.Width / (double)overAllSize * (double)reducedSize;
                c = Convert.ToInt32(Math.Round(r));
                f.Width += c;
                f.Left += moveLeft;
                moveLeft += c;
            }

            hiddenField.Width = 0;
        }

        /// <summary>
        /// Same proportional redistribution as HideField, applied to header text objects, so a
        /// header row stays aligned with its field row when both get matching arrays.
        /// </summary>
        protected void HideLabel(ref TextObject hiddenLabel, ref TextObject[] adjustedLabels)
        {
            int reducedSize = hiddenLabel.Width;
            int overAllSize = 0;
            double r;
            int c;
            foreach (TextObject o in adjustedLabels)
            {
                overAllSize += o.Width;
            }

            int moveLeft = 0;
            foreach (TextObject o in adjustedLabels)
            {
                r = (double)o.Width / (double)overAllSize * (double)reducedSize;
                c = Convert.ToInt32(Math.Round(r));
                o.Width += c;
                o.Left += moveLeft;
                moveLeft += c;
            }

            hiddenLabel.Width = 0;
        }

        /// <summary>
        /// Copies position and width only, so targetField lines up with sourceField after
        /// sourceField has been moved or resized.
        /// </summary>
        protected void BindField(ref FieldObject targetField, ref FieldObject sourceField)
        {
            targetField.Left = sourceField.Left;
            targetField.Width = sourceField.Width;
        }

        protected void HideFieldObject(ref FieldObject hiddenField)
        {
            hiddenField.Width = 0;
        }

        /// <summary>
        /// Looks the object up by section name and object name in the report definition and casts
        /// it; an object of another kind throws InvalidCastException.
        /// </summary>
        protected TextObject GetTextObject(ReportDocument report, string sectionName, string objectName)
        {
            return (TextObject)report.ReportDefinition.Sections[sectionName].ReportObjects[objectName];
        }

        /// <summary>
        /// Binds the daily sale summary rows of the day in fromDateTime to a daily sale money
        /// summary report and writes its title and date into Section1.
        /// </summary>
        protected void FillDailySaleSummary(ReportDocument report)
        {
            VO_Sale voSale = new VO_Sale();
            voSale.Connection = NewDbConnection();
            voSale.dbOpen();
            // The table name must match a table in the report's database definition; the rows are
            // fetched while the argument is evaluated, before dbClose runs.
            report.Database.Tables["BradeLix_VT_DailySaleSummaryDetail"].SetDataSource(voSale.GetDailySaleSummaryDetailReportData(fromDateTime));
            voSale.dbClose();

            GetTextObject(report, "Section1", "tojTitle").Text = GetReportTitle();
            GetTextObject(report, "Section1", "tojDate").Text = GetFormattedDate(fromDateTime);
        }

        /// <summary>
        /// FieldObject counterpart of GetTextObject, with the same lookup and cast.
        /// </summary>
        protected FieldObject GetFieldObject(ReportDocument report, string sectionName, string objectName)
        {
            return (FieldObject)report.ReportDefinition.Sections[sectionName].ReportObjects[objectName];
        }

        /// <summary>
        /// Writes the report title and the date range into Section2's tojTitle, tojFromDate and
        /// tojToDate, with or without the time of day.
        /// </summary>
        protected void SetTitleAndDateRange(ReportDocument report, bool withTime)
        {
            GetTextObject(report, "Section2", "tojTitle").Text = GetReportTitle();
            GetTextObject(report, "Section2", "tojFromDate").Text = withTime ? GetFormattedDateTime(fromDateTime) : GetFormattedDate(fromDateTime);
            GetTextObject(report, "Section2", "tojToDate").Text = withTime ? GetFormattedDateTime(toDateTime) : GetFormattedDate(toDateTime);
        }

        /// <summary>
        /// The ends of the item range and the column they filter ("ItemCode" or "TradeName"), as
        /// itemRangeBy chose: "I" ranges item codes, anything else trade names.
        /// </summary>
        protected string GetFromItem()
        {
            return itemRangeBy == "I" ? fromItemCode : fromTradeName;
        }

        protected string GetToItem()
        {
            return itemRangeBy == "I" ? toItemCode : toTradeName;
        }

        protected string GetItemFilterBy()
        {
            return itemRangeBy == "I" ? "ItemCode" : "TradeName";
        }

        /// <summary>
        /// The purchase queries' sort column for reportOrderBy ("m." the purchase rows, "i." the
        /// items).
        /// </summary>
        protected string GetItemOrderColumn()
        {
            return reportOrderBy == OrderBy.TradeName ? "i.trade_name" : "m.item_code";
        }

        /// <summary>
        /// Writes the item range into Section2's lbItem and tojItemsRange.
        /// </summary>
        protected void SetItemRangeText(ReportDocument report)
        {
            // The label text follows itemRangeBy and the range text comes from GetFromItem and
            // GetToItem, so both describe the same range kind; bounds "A" and "Z" show as "A - Z",
            // and null bounds concatenate as empty text.
            GetTextObject(report, "Section2", "lbItem").Text = itemRangeBy == "I" ? "รหัสสินค้า  :" : "ช่วงสินค้า  :";
            GetTextObject(report, "Section2", "tojItemsRange").Text = GetFromItem() + " - " + GetToItem();
        }

        /// <summary>
        /// Takes the profit column out of a layout when profit may not be shown: the detail field
        /// (Section3) and its header (Section2) give their width to the other columns, listed left
        /// to right, and the profit totals are hidden.
        /// </summary>
        protected void HideProfitColumn(ReportDocument report, string profitFieldName, string profitLabelName,
            string[] fieldNames, string[] labelNames, string[] profitTotalNames)
        {
            // With showProfit true the layout is left untouched, totals included.
            if (showProfit) return;
            FieldObject profitField = GetFieldObject(report, "Section3", profitFieldName);
            TextObject profitLabel = GetTextObject(report, "Section2", profitLabelName);
            // FieldObject and TextObject are reference types, so these arrays hold the report's
            // own objects and HideField and HideLabel change the layout in place.
            FieldObject[] fields = new FieldObject[fieldNames.Length];
            for (int i = 0; i < fieldNames.Length; i++) fields[i] = GetFieldObject(report, "Section3", fieldNames[i]);
            TextObject[] labels = new TextObject[labelNames.Length];
            for (int i = 0; i < labelNames.Length; i++) labels[i] = GetTextObject(report, "Section2", labelNames[i]);
            HideField(ref profitField, ref fields);
            HideLabel(ref profitLabel, ref labels);
            // Totals are only collapsed to zero width; their space is not handed to any other
            // object.
            foreach (string totalName in profitTotalNames)
            {
                FieldObject total = GetFieldObject(report, "Section3", totalName);
                HideFieldObject(ref total);
            }
        }
        #endregion
    }
#endregion RU_BASE
}
