/*
 * Builds the purchase-reject form report for DocNumber. GetReportSource opens one connection per
 * data object and binds the shop, reject header and reject detail tables. It then fills the
 * Section2 header objects with the title, shop name, an address formula and four vendor lines, and
 * closes the data objects before sizing or hiding the logo. The vendor id read from the reject
 * document drives every person and vendor lookup, and arranged_all_contact_number formats the
 * contact line.
 */
using System;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
	internal class RPE_FORM_PurReject : RPE_BASE
	{
		public RPE_FORM_PurReject()
		{
		}

		/// <summary>
		/// Joins the contact numbers into one line, but mobile and fax are added only after a phone
		/// number, because each later part needs result to be non-empty. Example: phone "021",
		/// mobile "089" and fax "" give "Phone : 021  ,  089"; an empty phone gives an empty string
		/// whatever the other two hold.
		/// </summary>
		private string arranged_all_contact_number(string phoneNumber, string mobileNumber, string faxNumber)
		{
			string result = string.Empty;
			result += ((phoneNumber != string.Empty) ? ("Phone : " + phoneNumber) : "");
			result += ((!(result != string.Empty) || !(mobileNumber != string.Empty)) ? "" : ("  ,  " + mobileNumber));
			return result + ((!(result != string.Empty) || !(faxNumber != string.Empty)) ? "" : ("  ,  " + faxNumber));
		}

		public CR_FORM_PurReject GetReportSource()
		{
			CR_FORM_PurReject report = new CR_FORM_PurReject();
			DTO_Vendor vendorDto = new DTO_Vendor();
			vendorDto.Connection = this.NewDbConnection();
			vendorDto.dbOpen();
			DTO_Person personDto = new DTO_Person();
			personDto.Connection = this.NewDbConnection();
			personDto.dbOpen();
			DTO_Shop shopDto = new DTO_Shop();
			shopDto.Connection = this.NewDbConnection();
			shopDto.dbOpen();
			DTO_Pur_Reject rejectDto = new DTO_Pur_Reject();
			rejectDto.Connection = this.NewDbConnection();
			rejectDto.dbOpen();
			DTO_Pur_RejectDetail rejectDetailDto = new DTO_Pur_RejectDetail();
			rejectDetailDto.Connection = this.NewDbConnection();
			rejectDetailDto.dbOpen();
			// These table names must match the tables in the report definition; both reject tables
			// are loaded for the same DocNumber.
			report.Database.Tables["EvleNex_VT_ShopData"].SetDataSource(this.GetShopData());
			report.Database.Tables["EvleNex_VT_PurchaseReject"].SetDataSource(rejectDto.GetDataFromTable(this.DocNumber));
			report.Database.Tables["EvleNex_VT_PurchaseRejectDetail"].SetDataSource(rejectDetailDto.GetDataFromTable(this.DocNumber));
			BlobFieldObject logoObject = (BlobFieldObject)report.ReportDefinition.Sections["Section2"].ReportObjects["logo1"];
			TextObject titleObject = (TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojTitle"];
			FormulaFieldDefinition addressFormula = report.DataDefinition.FormulaFields["fAddress"];
			TextObject shopNameObject = (TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojShopName"];
			FieldObject addressField = (FieldObject)report.ReportDefinition.Sections["Section2"].ReportObjects["fAddress1"];
			TextObject orderToLine1 = (TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojOrderToLine1"];
			TextObject orderToLine2 = (TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojOrderToLine2"];
			TextObject orderToLine3 = (TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojOrderToLine3"];
			TextObject orderToLine4 = (TextObject)report.ReportDefinition.Sections["Section2"].ReportObjects["tojOrderToLine4"];
			titleObject.Text = "ใบส่งคืนสินค้า";
			shopNameObject.Text = shopDto.GetShopName(Language.Thai);
			string addressLabel = shopDto.GetAddressLabel(Language.Thai);
			// Turns the multi-line address into a Crystal formula string: each CRLF becomes a
			// break, e.g. "A\r\nB" becomes 'A' + chr(10) + 'B'. An apostrophe in the address is
			// doubled so it stays inside the literal.
			addressFormula.Text = "'" + addressLabel.Replace("'", "''").Replace("\r\n", "' + chr(10) + '") + "'";
			string vendorId = rejectDto.GetVendorId(this.DocNumber);
			string fullName = personDto.GetFullName(vendorId, true, true);
			string companyName = vendorDto.GetCompanyName(vendorId);
			orderToLine1.Text = fullName;
			orderToLine2.Text += companyName;
			orderToLine3.Text += this.arranged_all_contact_number(personDto.GetPhoneNumber(vendorId), personDto.GetMobileNumber(vendorId), personDto.GetFaxNumber(vendorId));
			orderToLine4.Text += personDto.GetEmail(vendorId);
			rejectDetailDto.dbClose();
			rejectDto.dbClose();
			shopDto.dbClose();
			personDto.dbClose();
			vendorDto.dbClose();
			if (this.logoExists)
			{
				// With a logo, OptimalSize turns logoImageSize into the width and height set on
				// the logo object. Without one, the logo shrinks to zero and the shop name and
				// address move left to 90 to take its place.
				Point logoSize = UTIL_Image.OptimalSize(1440, this.logoImageSize);
				((ReportObject)logoObject).Width = logoSize.X;
				((ReportObject)logoObject).Height = logoSize.Y;
			}
			else
			{
				((ReportObject)logoObject).Width = 0;
				((ReportObject)logoObject).Height = 0;
				((ReportObject)shopNameObject).Left = 90;
				((ReportObject)addressField).Left = 90;
			}
			return report;
		}
	}
}
