/*
 * Builds Crystal Reports documents for daily sales and purchase detail reports. One component
 * hands out a sales-by-item report through the library's cached-report interface. Three RPE_BASE
 * subclasses each create a report, fill its tables from data-access objects, and write the title
 * and date range into header text objects. The two sales reports also hide the profit column when
 * ShowProfit is false. fromDateTime, toDateTime, selectedIds and ShowProfit come from the base
 * class and must be set before GetReportSource is called, since every query and header value reads
 * them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
namespace BradeLix
{
	/// <summary>
	/// Wraps CR_SaleDetailDaily_ByItem as a designer component implementing ICachedReport, so a
	/// report source can obtain new instances and cache them under the settings below.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedCR_SaleDetailDaily_ByItem : Component, ICachedReport
	{
		public CachedCR_SaleDetailDaily_ByItem()
		{
		}

		/// <summary>
		/// Always reports true; the setter discards its value, so callers cannot turn caching off
		/// for this report.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		/// <summary>
		/// Always false; the setter is empty, so database logon info is not shared across cached
		/// instances whatever a caller assigns.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		/// <summary>
		/// Fixed at CachedReportConstants.DEFAULT_TIMEOUT; assignments are ignored, so the timeout
		/// can only change by editing this getter.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}
		/// <summary>
		/// Returns a new report on every call rather than a shared one. It copies this component's
		/// Site so the report sits in the same designer container as the component.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			CR_SaleDetailDaily_ByItem result = new CR_SaleDetailDaily_ByItem();
			result.Site = Site;
			return result;
		}


		/// <summary>
		/// Returns null for every request, so no request-specific cache key is supplied and all
		/// requests are keyed alike.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string result = null;
			return result;
		}


	}

    /// <summary>
    /// Sales detail report filtered by item types: invoice headers, invoice lines limited to the
    /// selected item types, and the item type lookup table.
    /// </summary>
    public class RPE_SaleDetailDaily_ByItemType : RPE_BASE
    {
        public RPE_SaleDetailDaily_ByItemType()
        {

        }

		/// <summary>
		/// Builds a new report on each call. Database work comes first, then header text, then the
		/// optional profit hiding, so the returned report is fully configured.
		/// </summary>
		public CR_SaleDetailDaily_ByItemType GetReportSource()
        {
			#region "Create Report Source"
			CR_SaleDetailDaily_ByItemType objCR_SaleDetailDaily_ByItemType = new CR_SaleDetailDaily_ByItemType();
			#region "Assign Data Source"


			#region Data Source
			// Each of the three data objects gets its own connection from NewDbConnection and
			// opens it before it is queried.
			DTO_Sal_Invoice objDTO_Sal_Invoice = new DTO_Sal_Invoice();
			objDTO_Sal_Invoice.Connection = NewDbConnection();
			objDTO_Sal_Invoice.dbOpen();
			DTO_Sal_InvoiceDetail objDTO_Sal_InvoiceDetail = new DTO_Sal_InvoiceDetail();
			objDTO_Sal_InvoiceDetail.Connection = NewDbConnection();
			objDTO_Sal_InvoiceDetail.dbOpen();
			DTO_ItemType objDTO_ItemType = new DTO_ItemType();
			objDTO_ItemType.Connection = NewDbConnection();
			objDTO_ItemType.dbOpen();
			
			// The table names must match the tables defined in the report. Invoices and lines are
			// both limited to fromDateTime..toDateTime; lines are further limited to selectedIds
			// with NumberFilter.AllValues. The item type table is loaded unfiltered.
			objCR_SaleDetailDaily_ByItemType.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(objDTO_Sal_Invoice.GetReportDataFromTable(fromDateTime, toDateTime, false));
			objCR_SaleDetailDaily_ByItemType.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(objDTO_Sal_InvoiceDetail.GetReportDataFromTableByItemTypes(fromDateTime, toDateTime, NumberFilter.AllValues, selectedIds, false));
			objCR_SaleDetailDaily_ByItemType.Database.Tables["PharmaSys_VT_ItemType"].SetDataSource(objDTO_ItemType.GetDataFromTable());
			
			// Connections are closed in reverse order of opening, only after all three
			// SetDataSource calls. An exception in any query skips every close call below it.
			objDTO_ItemType.dbClose();
			objDTO_Sal_InvoiceDetail.dbClose();
			objDTO_Sal_Invoice.dbClose();
			#endregion
			#endregion

			#region "Print Header, Range Date"
			// Title and range text objects live in Section2. Each cast requires the named object
			// to be a TextObject in the report definition.
			TextObject lbTitle = (TextObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
			TextObject lbFromDate = (TextObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section2"].ReportObjects["tojFromDate"];
			TextObject lbToDate = (TextObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section2"].ReportObjects["tojToDate"];
			lbTitle.Text = GetReportTitle();
			// Uses the date-and-time formatter, so the header shows the full timestamps of the
			// range. The purchase report below uses the date-only formatter.
			lbFromDate.Text = GetFormattedDateTime(fromDateTime);
			lbToDate.Text = GetFormattedDateTime(toDateTime);
			#endregion

			#region "===== Declare Variables ====="
			// Looks up every column and sum field in Section3 and every column label in Section2
			// up front. This is needed only by the profit-hiding block, but the lookups always
			// run.
			FieldObject objinvoiceno1 = (FieldObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section3"].ReportObjects["invoiceno1"];
			FieldObject objsellingdate1 = (FieldObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section3"].ReportObjects["sellingdate1"];
			FieldObject objsellingtime1 = (FieldObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section3"].ReportObjects["sellingtime1"];
			FieldObject objcustomerid1 = (FieldObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section3"].ReportObjects["customerid1"];
			FieldObject objitemcode1 = (FieldObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section3"].ReportObjects["itemcode1"];
			FieldObject objtradename1 = (FieldObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section3"].ReportObjects["tradename1"];
			  FieldObject objlotno1 = (FieldObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section3"].ReportObjects["lotno1"];
				FieldObject objlocid1 = (FieldObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section3"].ReportObjects["locid1"];
				FieldObject objqty1 = (FieldObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section3"].ReportObjects["qty1"];
				FieldObject objunitdesc1 = (FieldObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section3"].ReportObjects["unitdesc1"];
				FieldObject objnetunitpriceexcvat1 = (FieldObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section3"].ReportObjects["netunitpriceexcvat1"];
				FieldObject objnetamountexcvat1 = (FieldObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section3"].ReportObjects["netamountexcvat1"];
				FieldObject objprofit1 = (FieldObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section3"].ReportObjects["profit1"];
				FieldObject objSumofqty1 = (FieldObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section3"].ReportObjects["Sumofqty1"];
				FieldObject objSumofnetamountexcvat1 = (FieldObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section3"].ReportObjects["Sumofnetamountexcvat1"];
				FieldObject objSumofprofit1 = (FieldObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section3"].ReportObjects["Sumofprofit1"];
				FieldObject objSumofqty2 = (FieldObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section3"].ReportObjects["Sumofqty2"]; 
				FieldObject objSumofnetamountexcvat2 = (FieldObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section3"].ReportObjects["Sumofnetamountexcvat2"];
				FieldObject objSumofprofit2 = (FieldObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section3"].ReportObjects["Sumofprofit2"];

				TextObject lbInvoiceNo = (TextObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section2"].ReportObjects["lbInvoiceNo"];
				TextObject lbSellingDate = (TextObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section2"].ReportObjects["lbSellingDate"];
				TextObject lbSellingTime = (TextObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section2"].ReportObjects["lbSellingTime"];
				TextObject lbCustomerId = (TextObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section2"].ReportObjects["lbCustomerId"];
				TextObject lbItemCode = (TextObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section2"].ReportObjects["lbItemCode"];
				TextObject lbTradeName = (TextObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section2"].ReportObjects["lbTradeName"];
				TextObject lbLotNo = (TextObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section2"].ReportObjects["lbLotNo"];
				TextObject lbLocId = (TextObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section2"].ReportObjects["lbLocId"];
				TextObject lbQty = (TextObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section2"].ReportObjects["lbQty"];
				TextObject lbUnitDesc = (TextObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitDesc"];
				TextObject lbUnitPriceExcVat = (TextObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitPriceExcVat"];
				TextObject lbNetAmountExcVat = (TextObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section2"].ReportObjects["lbNetAmountExcVat"];
				TextObject lbProfit = (TextObject)objCR_SaleDetailDaily_ByItemType.ReportDefinition.Sections["Section2"].ReportObjects["lbProfit"];
				#endregion

				#region "===== Hide Profit Column If Not Allow Read ====="
				// Runs only when the user may not see profit. HideField receives the profit field
				// plus the twelve other column fields, and HideLabel receives the profit label
				// plus the twelve labels. Both arrays list the columns in the same order (invoice
				// number through net amount), so a column added to one must be added to the other
				// at the same position.
				if (!ShowProfit)
				{
					FieldObject[] objFields = new FieldObject[] { objinvoiceno1, objsellingdate1, objsellingtime1, objcustomerid1, objitemcode1, objtradename1, objlotno1, objlocid1, objqty1, objunitdesc1, objnetunitpriceexcvat1, objnetamountexcvat1 };
					TextObject[] objLabels = new TextObject[] { lbInvoiceNo, lbSellingDate, lbSellingTime, lbCustomerId, lbItemCode, lbTradeName, lbLotNo, lbLocId, lbQty, lbUnitDesc, lbUnitPriceExcVat, lbNetAmountExcVat };
					HideField(ref objprofit1, ref objFields);
					HideLabel(ref lbProfit, ref objLabels);
					// Each quantity and net-amount sum field, both the 1 and 2 variants, is passed
					// to BindField together with its own source column field.
					BindField(ref objSumofqty1, ref objqty1);
					BindField(ref objSumofqty2, ref objqty1);
					BindField(ref objSumofnetamountexcvat1, ref objnetamountexcvat1);
					BindField(ref objSumofnetamountexcvat2, ref objnetamountexcvat1);
	                
					// Both profit sum fields are hidden separately, because they are not part of
					// the arrays passed to HideField.
					HideFieldObject(ref objSumofprofit1);
					HideFieldObject(ref objSumofprofit2);
				}
			#endregion
		  #endregion

				// When ShowProfit is true, the report is returned with its design-time layout
				// untouched apart from the data and header text.
				return objCR_SaleDetailDaily_ByItemType;
			 
		}
	}

    /// <summary>
    /// Same layout as the item-type report, but invoice lines are limited to the selected customer
    /// types and the lookup table is the customer type table.
    /// </summary>
    public class RPE_SaleDetailDaily_ByCustomerType : RPE_BASE
    {
        public RPE_SaleDetailDaily_ByCustomerType()
        {

        }

		/// <summary>
		/// Follows the same order: load data, set header text, then optionally hide profit. Each
		/// call returns a new report.
		/// </summary>
		public CR_SaleDetailDaily_ByCustomerType GetReportSource()
        {
			#region "Create Report Source"
			CR_SaleDetailDaily_ByCustomerType objCR_SaleDetailDaily_ByCustomerType = new CR_SaleDetailDaily_ByCustomerType();
			#region "Assign Data Source"


			#region Data Source
			// Three independent connections, one per data object, each opened before its query
			// runs.
			DTO_Sal_Invoice objDTO_Sal_Invoice = new DTO_Sal_Invoice();
			objDTO_Sal_Invoice.Connection = NewDbConnection();
			objDTO_Sal_Invoice.dbOpen();
			DTO_Sal_InvoiceDetail objDTO_Sal_InvoiceDetail = new DTO_Sal_InvoiceDetail();
			objDTO_Sal_InvoiceDetail.Connection = NewDbConnection();
			objDTO_Sal_InvoiceDetail.dbOpen();
			DTO_CustomerType objDTO_CustomerType = new DTO_CustomerType();
			objDTO_CustomerType.Connection = NewDbConnection();
			objDTO_CustomerType.dbOpen();

			// Table names must match the report definition. The line query differs from the
			// item-type report only by filtering selectedIds as customer types.
			objCR_SaleDetailDaily_ByCustomerType.Database.Tables["PharmaSys_VT_Invoice"].SetDataSource(objDTO_Sal_Invoice.GetReportDataFromTable(fromDateTime, toDateTime, false));
			objCR_SaleDetailDaily_ByCustomerType.Database.Tables["PharmaSys_VT_InvoiceDetail"].SetDataSource(objDTO_Sal_InvoiceDetail.GetReportDataFromTableByCustomerTypes(fromDateTime, toDateTime, NumberFilter.AllValues, selectedIds, false));
			objCR_SaleDetailDaily_ByCustomerType.Database.Tables["PharmaSys_VT_CustomerType"].SetDataSource(objDTO_CustomerType.GetDataFromTable());

			// Closed in reverse order of opening after all data is assigned. A failing query skips
			// these calls.
			objDTO_CustomerType.dbClose();
			objDTO_Sal_InvoiceDetail.dbClose();
			objDTO_Sal_Invoice.dbClose();
			#endregion
			#endregion

			#region "Print Header, Range Date"
			// Header objects are found by name in Section2 and cast to TextObject, exactly as in
			// the item-type report.
			TextObject lbTitle = (TextObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
			TextObject lbFromDate = (TextObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section2"].ReportObjects["tojFromDate"];
			TextObject lbToDate = (TextObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section2"].ReportObjects["tojToDate"];
			lbTitle.Text = GetReportTitle();
			// Full date-time formatting of both range ends.
			lbFromDate.Text = GetFormattedDateTime(fromDateTime);
			lbToDate.Text = GetFormattedDateTime(toDateTime);
			#endregion

			#region "===== Declare Variables ====="
			// Section3 fields and Section2 labels use the same names as in the item-type report,
			// so both report definitions must keep these object names.
			FieldObject objinvoiceno1 = (FieldObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section3"].ReportObjects["invoiceno1"];
			FieldObject objsellingdate1 = (FieldObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section3"].ReportObjects["sellingdate1"];
			FieldObject objsellingtime1 = (FieldObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section3"].ReportObjects["sellingtime1"];
			FieldObject objcustomerid1 = (FieldObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section3"].ReportObjects["customerid1"];
			FieldObject objitemcode1 = (FieldObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section3"].ReportObjects["itemcode1"];
			FieldObject objtradename1 = (FieldObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section3"].ReportObjects["tradename1"];
			  FieldObject objlotno1 = (FieldObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section3"].ReportObjects["lotno1"];
				FieldObject objlocid1 = (FieldObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section3"].ReportObjects["locid1"];
				FieldObject objqty1 = (FieldObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section3"].ReportObjects["qty1"];
				FieldObject objunitdesc1 = (FieldObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section3"].ReportObjects["unitdesc1"];
				FieldObject objnetunitpriceexcvat1 = (FieldObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section3"].ReportObjects["netunitpriceexcvat1"];
				FieldObject objnetamountexcvat1 = (FieldObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section3"].ReportObjects["netamountexcvat1"];
				FieldObject objprofit1 = (FieldObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section3"].ReportObjects["profit1"];
				FieldObject objSumofqty1 = (FieldObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section3"].ReportObjects["Sumofqty1"];
				FieldObject objSumofnetamountexcvat1 = (FieldObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section3"].ReportObjects["Sumofnetamountexcvat1"];
				FieldObject objSumofprofit1 = (FieldObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section3"].ReportObjects["Sumofprofit1"];
				FieldObject objSumofqty2 = (FieldObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section3"].ReportObjects["Sumofqty2"];
				FieldObject objSumofnetamountexcvat2 = (FieldObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section3"].ReportObjects["Sumofnetamountexcvat2"];
				FieldObject objSumofprofit2 = (FieldObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section3"].ReportObjects["Sumofprofit2"];

				TextObject lbInvoiceNo = (TextObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section2"].ReportObjects["lbInvoiceNo"];
				TextObject lbSellingDate = (TextObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section2"].ReportObjects["lbSellingDate"];
				TextObject lbSellingTime = (TextObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section2"].ReportObjects["lbSellingTime"];
				TextObject lbCustomerId = (TextObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section2"].ReportObjects["lbCustomerId"];
				TextObject lbItemCode = (TextObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section2"].ReportObjects["lbItemCode"];
				TextObject lbTradeName = (TextObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section2"].ReportObjects["lbTradeName"];
				TextObject lbLotNo = (TextObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section2"].ReportObjects["lbLotNo"];
				TextObject lbLocId = (TextObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section2"].ReportObjects["lbLocId"];
				TextObject lbQty = (TextObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section2"].ReportObjects["lbQty"];
				TextObject lbUnitDesc = (TextObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitDesc"];
				TextObject lbUnitPriceExcVat = (TextObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section2"].ReportObjects["lbUnitPriceExcVat"];
				TextObject lbNetAmountExcVat = (TextObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section2"].ReportObjects["lbNetAmountExcVat"];
				TextObject lbProfit = (TextObject)objCR_SaleDetailDaily_ByCustomerType.ReportDefinition.Sections["Section2"].ReportObjects["lbProfit"];
				#endregion

				#region "===== Hide Profit Column If Not Allow Read ====="
				// The twelve fields and twelve labels must stay in matching order. The profit
				// field and label are passed separately as the ones to hide.
				if (!ShowProfit)
				{
					FieldObject[] objFields = new FieldObject[] { objinvoiceno1, objsellingdate1, objsellingtime1, objcustomerid1, objitemcode1, objtradename1, objlotno1, objlocid1, objqty1, objunitdesc1, objnetunitpriceexcvat1, objnetamountexcvat1 };
					TextObject[] objLabels = new TextObject[] { lbInvoiceNo, lbSellingDate, lbSellingTime, lbCustomerId, lbItemCode, lbTradeName, lbLotNo, lbLocId, lbQty, lbUnitDesc, lbUnitPriceExcVat, lbNetAmountExcVat };
					HideField(ref objprofit1, ref objFields);
					HideLabel(ref lbProfit, ref objLabels);
					// Quantity and net-amount sums in both variants are bound to their column
					// fields. The profit sums are hidden below instead of being rebound.
					BindField(ref objSumofqty1, ref objqty1);
					BindField(ref objSumofqty2, ref objqty1);
					BindField(ref objSumofnetamountexcvat1, ref objnetamountexcvat1);
					BindField(ref objSumofnetamountexcvat2, ref objnetamountexcvat1);

					HideFieldObject(ref objSumofprofit1);
					HideFieldObject(ref objSumofprofit2);
				}
			#endregion
		  #endregion

				// Returns the configured report. No connections remain open at this point.
				return objCR_SaleDetailDaily_ByCustomerType;
			 
		}
	}

    /// <summary>
    /// Purchase detail report filtered by vendor. It fills a single receipt table and has no profit
    /// handling.
    /// </summary>
    public class RPE_PurXDetailDaily_ByVendor : RPE_BASE
    {
        public RPE_PurXDetailDaily_ByVendor()
        {

        }

		/// <summary>
		/// Unlike the sales reports, the only connection stays open until just before return,
		/// because dbClose comes after the header setup.
		/// </summary>
		public CR_PurXDetailDaily_ByVendor GetReportSource()
		{
			#region "Create Report Source"
			CR_PurXDetailDaily_ByVendor report = new CR_PurXDetailDaily_ByVendor();

			#region "Assign Data Source"
			#region "Get Data"
			// One VO_Purchasing object with one connection supplies all the data for this report.
			VO_Purchasing purchasing = new VO_Purchasing();
			purchasing.Connection = NewDbConnection();
			purchasing.dbOpen();
			#endregion

			#region "Set Data Source"
			// Passes selectedIds, two empty strings, the date range, two empty arrays, the column
			// name ItemCode and two true flags. The result fills the receipt table, whose name
			// must match the report definition.
			report.Database.Tables["PharmaSys_VT_PurchaseItemReceipt"].SetDataSource(
				purchasing.GetPurchaseDataTable(
					selectedIds, string.Empty, string.Empty, fromDateTime, toDateTime
					, new String[0], new Boolean[0]
					, "ItemCode", true, true
				)
			);
			#endregion
			#endregion

			#region "Print Header, Range Date"
			// The same Section2 title and date text object names as the sales reports, cast to
			// TextObject.
			TextObject lbTitle = (TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
			TextObject lbFromDate = (TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojFromDate"];
			TextObject lbToDate = (TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojToDate"];
			lbTitle.Text = GetReportTitle();
			// Date-only formatting, so the header omits the time of day, unlike the sales reports.
			lbFromDate.Text = GetFormattedDate(fromDateTime);
			lbToDate.Text = GetFormattedDate(toDateTime);
			#endregion
			#endregion

			// Closed after data and header are set. An exception anywhere above skips this call
			// and leaves the connection open.
			purchasing.dbClose();
			return report;
		}
	}
}
