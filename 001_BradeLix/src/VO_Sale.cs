/*
 * Builds and maintains sale invoices in the database. It picks a location and unit for an item,
 * splits a requested sale across lots and locations, and writes invoice detail rows. It then
 * recomputes invoice totals and posts invoices into stock movements and receipts. Each helper
 * object gets this object's Connection and, when useTransaction is set, its Transaction, so one
 * caller-owned transaction can cover a whole operation. After any row change the three rebuild
 * steps run in a fixed order: header totals, then per-row net and VAT values, then header net
 * sums. Posting keeps per-instance scratch state in tempConversionData and postInvoiceErrMsg,
 * which each post resets.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;

namespace BradeLix
{
	/// <summary>
	/// Sale operations object; Connection, Transaction, useTransaction, SetTransaction,
	/// SetConnection and NewDbConnection are not declared here and come through VO_BASE.
	/// </summary>
	public class VO_Sale : VO_BASE
	{
		/// <summary>
		/// One planned unit conversion: ConversionQty of FromUnitId is turned into ToUnitId.
		/// RequirementQty keeps the shortfall expressed in the From unit before
		/// AppropriatedQtyToConvert adjusts it.
		/// </summary>
		private struct TempConversionData
		{
			public string FromUnitId;
			public string ToUnitId;
			public decimal RequirementQty;
			public decimal ConversionQty;
		}
		/// <summary>
		/// Scratch list filled by build_conversiondata_from_larger_unit, one entry per recursion
		/// level, and emptied at the start of each PostInvoiceDetail call. PostInvoiceDetail
		/// replays it from the last entry back to the first, so the deepest conversion runs before
		/// the one that needs its result.
		/// </summary>
		private TempConversionData[] tempConversionData = new TempConversionData[0];
		/// <summary>
		/// Newline-joined failure messages from PostInvoiceDetail and PostInvoice. PostInvoice
		/// clears it on entry and puts it in front of its failure message box.
		/// </summary>
		private string postInvoiceErrMsg = string.Empty;
		/// <summary>
		/// Derived value kept equal to receiptAmount - changeAmount by both setters, so it is never
		/// set directly. Example: receipt 500 and change 120 give 380, which PostInvoice writes as
		/// net_receipt.
		/// </summary>
		private decimal netReceipt = 0;
		/// <summary>
		/// Overwritten by each Step1_RebuildInvoiceAmount call with the summed row_discount of the
		/// invoice; stays 0 when the invoice has no rows.
		/// </summary>
		private decimal totalRowDiscount = 0;

		/// <summary>
		/// Raised after a row on a presale lot is posted by AddNewRow or reversed by RemoveRow, and
		/// only when a handler is attached.
		/// </summary>
		public event PresaleHandler Presale;
		/// <summary>
		/// Must be set, together with ChangeAmount, before PostInvoice for the "C" and "D" receipt
		/// terms, because the receipt row it inserts takes its receipt, change and net_receipt from
		/// these fields.
		/// </summary>
		public decimal ReceiptAmount
		{
			get { return this.receiptAmount; }
			set
			{
				this.receiptAmount = value;
				this.netReceipt = this.receiptAmount - this.changeAmount;
			}
		}
		/// <summary>
		/// Setting this recomputes netReceipt, so the order in which ReceiptAmount and ChangeAmount
		/// are set does not matter.
		/// </summary>
		public decimal ChangeAmount
		{
			get { return this.changeAmount; }
			set
			{
				this.changeAmount = value;
				this.netReceipt = this.receiptAmount - this.changeAmount;
			}
		}

		private decimal receiptAmount = 0;
		private decimal changeAmount = 0;
		/// <summary>
		/// The four card fields are read only by PostInvoice for the "D" receipt term. There they
		/// are compared with the stored card, or used to create it, and CardNumber also becomes the
		/// receipt's card_cheque_no.
		/// </summary>
		private string cardOwnerCode = string.Empty;
		public string CardOwnerCode
		{
			get { return this.cardOwnerCode; }
			set { this.cardOwnerCode = value; }
		}
		private string cardTypeId = string.Empty;
		public string CardTypeId
		{
			get { return this.cardTypeId; }
			set { this.cardTypeId = value; }
		}
		private string cardNumber = string.Empty;
		public string CardNumber
		{
			get { return this.cardNumber; }
			set { this.cardNumber = value; }
		}
		private string cardNote = string.Empty;
		public string CardNote
		{
			get { return this.cardNote; }
			set { this.cardNote = value; }
		}

		// For AddNewRow function
		private int[] addInvoiceDetailIds = new int[0];
		/// <summary>
		/// AddNewRow empties this array and then appends the id of every detail row it inserts, in
		/// slice order. Slices whose insert returns 0 add nothing.
		/// </summary>
		public int[] AddInvoiceDetailIds
		{
			get { return this.addInvoiceDetailIds; }
			set { this.addInvoiceDetailIds = value; }
		}
		private string addSaleUnitId = string.Empty;
		/// <summary>
		/// Set by AddNewRow to the unit it resolved (passed unit, then sale unit, then smallest
		/// unit) before stock validation, so it holds that unit even when the row is later refused.
		/// </summary>
		public string AddSaleUnitId
		{
			get { return this.addSaleUnitId; }
			set { this.addSaleUnitId = value; }
		}

		/// <summary>
		/// Rounds a fractional requirement up so the converted amount keeps the same fractional
		/// part as the current onhand. Example: onhand 3.4 and requirement 1.25 give 1 + 0.4 = 1.4,
		/// which covers 1.25. Onhand 2.1 gives 1.1, which is short, so it is raised to 2.1.
		/// </summary>
		private decimal AppropriatedQtyToConvert(decimal onhand, decimal requirement)
		{
			decimal qtyToConvert = requirement;
			// An integer requirement is returned unchanged, whatever the onhand.
			if (!UTIL_Math.IsInteger(requirement))
			{
				// check multiple unit
				decimal onhandInt = Math.Floor(onhand);
				decimal onhandFloat = onhand - onhandInt;
				decimal requireInt = Math.Floor(requirement);
				qtyToConvert = requireInt + onhandFloat;
				// Adding one whole unit is enough because the fractional part added is always
				// below one.
				if (qtyToConvert < requirement) qtyToConvert++;
			}
			return qtyToConvert;
		}
		/// <summary>
		/// Plans conversions so the unit at scaleOrder has at least requirement on hand, borrowing
		/// from the next position in convData and recursing up the list as far as needed. It
		/// appends one TempConversionData per level and returns false when the list runs out before
		/// the shortfall is covered. Entries added before that point stay in tempConversionData.
		/// </summary>
		private bool build_conversiondata_from_larger_unit(ref UnitConversionData[] convData, int scaleOrder, string itemCode, string ownerId, string lotNo, string unitId, decimal requirement)
		{
			bool result = true;

			// convData is addressed by position: position i is treated as scale order i + 1, the
			// same layout PostInvoiceDetail relies on.
			int cdIndex = scaleOrder - 1;
			decimal ttOnhand = convData[cdIndex].Onhand;
			// With enough onhand at this level nothing is recorded and true is returned, which
			// ends the recursion.
			if (ttOnhand < requirement)
			{
				int nextScaleOrder = scaleOrder + 1;
				int nextCdIndex = nextScaleOrder - 1;
				if (nextCdIndex < convData.Length)
				{
					// Example: factors 1 here and 12 at the next position give a ratio of 12. With
					// onhand 6 and requirement 30, the shortfall of 24 becomes 2 of the next unit,
					// an integer, so 2 is converted.
					decimal cf = convData[nextCdIndex].Factor / convData[cdIndex].Factor;
					decimal allowQty = (requirement - ttOnhand) / cf;
					decimal convertQty = 0;
					convertQty = AppropriatedQtyToConvert(convData[nextCdIndex].Onhand, allowQty);

					if (nextCdIndex < convData.Length)
					{
						// build conversion data
						int idxTemp = tempConversionData.Length;
						// Grows the array by one per call; the order of entries follows the
						// recursion depth.
						Array.Resize<TempConversionData>(ref tempConversionData, idxTemp + 1);
						tempConversionData[idxTemp].FromUnitId = convData[nextCdIndex].UnitId;
						tempConversionData[idxTemp].ToUnitId = unitId;
						tempConversionData[idxTemp].RequirementQty = allowQty;
						tempConversionData[idxTemp].ConversionQty = convertQty;

						// The amount converted from the next unit becomes that unit's own
						// requirement, so the next level checks whether it has that much on hand.
						if (convertQty > 0)
						{
							if (!build_conversiondata_from_larger_unit(ref convData, nextScaleOrder, itemCode, ownerId, lotNo, convData[nextCdIndex].UnitId, convertQty))
								result = false;
						}

					}
					else
					{
						result = false;
					}

				}
				else
				{
					// No further position in convData means the shortfall cannot be planned, and
					// the caller does not replay the list.
					result = false;
				}
			}

			return result;
		}

		public VO_Sale()
		{
		}

		/// <summary>
		/// Doubles single quotes so the value can sit inside a quoted SQL literal; for example a'b
		/// becomes a''b. null is returned as null.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? value : value.Replace("'", "''");
		}

		/// <summary>
		/// Chooses a location and unit when sales draw from designated sale locations, writing both
		/// through the ref parameters. A non-empty fixedLocId is kept as the location. A lot
		/// without a fixed location takes its best sale location with stock. Every other case falls
		/// back to the first sale location. The unit is the item's sale unit, else the unit of the
		/// chosen stock row, else the smallest unit.
		/// </summary>
		public bool GetOptimumLocationAndUnit_for_UsingSaleLocMethod(ref string optimumLocId, ref string optimumUnitId, string itemCode, string lotNo, string fixedLocId)
		{
			bool result = true;

			DTO_Item dTO_Item = new DTO_Item();
			dTO_Item.Connection = this.Connection;
			if (this.useTransaction) dTO_Item.SetTransaction(this.Transaction);

			DTO_Lot dTO_Lot = new DTO_Lot();
			dTO_Lot.Connection = this.Connection;
			if (this.useTransaction) dTO_Lot.SetTransaction(this.Transaction);

			DTO_Location dTO_Location = new DTO_Location();
			dTO_Location.Connection = this.Connection;
			if (this.useTransaction) dTO_Location.SetTransaction(this.Transaction);

			DTO_LocOnhand dTO_Onhand = new DTO_LocOnhand();
			dTO_Onhand.Connection = this.Connection;
			if (this.useTransaction) dTO_Onhand.SetTransaction(this.Transaction);

			// get loc candidate
			string locCandidate = UTIL_Data.ArrayToList(dTO_Location.GetSaleLocationIds());
			
			// get unit candidate
			string unitCandidate = dTO_Item.GetSaleUnitId(itemCode);
			// Starts from the item's configured sale unit, which may be empty and is filled in
			// later.
			optimumUnitId = unitCandidate;

			// get loc candidate
			optimumLocId = fixedLocId;

			// Only a known lot with no fixed location triggers the stock search; a non-empty
			// fixedLocId always wins.
			if (lotNo != string.Empty)
			{
				if (fixedLocId == string.Empty)
				{
					// sequence by expire date
					// priority check from expire date of lot -> dayRange of expire date -> receiveDate -> lotNo (asc) 

					string[] ob;

					// get lot expire date define method
					ExpireDateDefinedMethod expireMethod = dTO_Lot.GetExpireDateDefinedMethod(itemCode);
					// Results are always ordered by the location's sale_loc_seq first. When every
					// lot of the item has an expire date, the earliest expiring lot comes next,
					// then receive date; otherwise receive date, then lot number.
					if (expireMethod == ExpireDateDefinedMethod.AllDefined)
					{
						ob = new string[3];
						ob[0] = "c.sale_loc_seq";
						ob[1] = "b.lot_expire_date";
						ob[2] = "b.lot_receive_date";
					}
					else
					{
						ob = new string[3];
						ob[0] = "c.sale_loc_seq";
						ob[1] = "b.lot_receive_date";
						ob[2] = "a.lot_no";
					}

					// The limit of 1 makes the query return only the best ranked row, and
					// ClearLimit removes it again once the lookup is done.
					dTO_Onhand.SetLimit(1);
					// The IN list comes from the sale location ids, so only sale locations with
					// positive onhand for this lot qualify.
					DataTable locDT = dTO_Onhand.GetJoinDataTable(new string[] { "inv_lot", "inv_location" }, new string[] { "a.lot_no", "b.lot_no", "a.loc_id", "c.loc_id" }, new JoinType[] { JoinType.InnerJoin, JoinType.InnerJoin }, new string[] { "a.loc_id", "a.unit_id" }, "a.lot_no='" + SqlText(lotNo) + "' AND a.loc_onhand>0 AND a.loc_id IN (" + locCandidate + ")", ob);
					if (locDT.Rows.Count > 0)
					{
						optimumLocId = locDT.Rows[0]["loc_id"].ToString();
						if (unitCandidate != string.Empty)
							optimumUnitId = unitCandidate;
						else
							optimumUnitId = locDT.Rows[0]["unit_id"].ToString();
					}
					else
					{
						// No sale location holds this lot with stock, so the first sale location
						// is used anyway.
						optimumLocId = dTO_Location.GetFirstSaleLocationId();
					}
					dTO_Onhand.ClearLimit();
				}
			}
			else
			{
				if (fixedLocId == string.Empty)
				{
					optimumLocId = dTO_Location.GetFirstSaleLocationId();
				}
			}

			// Last fallback for the unit, used when the item has no sale unit and no stock row
			// supplied one.
			if (optimumUnitId == string.Empty)
			{
				optimumUnitId = GetSmallestUnitId(itemCode);
			}

			// This method never sets result to false, so it always returns true; callers must
			// check the ref values for emptiness themselves.
			return result;
		}
		/// <summary>
		/// Chooses a location and unit when any non-suppressed location may be sold from. With a
		/// lot it prefers a location with positive onhand, then any location holding the lot,
		/// ordered by sale_loc_seq and loc_id. Without a lot it takes the first active location. It
		/// shows a warning and returns false when the location or unit ends up empty.
		/// </summary>
		public bool GetOptimumLocationAndUnit_for_SelectLocAutomaticMethod(ref string optimumLocId, ref string optimumUnitId, string itemCode, string lotNo)
		{
			bool result = true;

			DTO_Item dTO_Item = new DTO_Item();
			dTO_Item.Connection = this.Connection;
			if (this.useTransaction) dTO_Item.SetTransaction(this.Transaction);

			DTO_LocOnhand dTO_Onhand = new DTO_LocOnhand();
			dTO_Onhand.Connection = this.Connection;
			if (this.useTransaction) dTO_Onhand.SetTransaction(this.Transaction);

			// get unit candidate
			string unitCandidate = dTO_Item.GetSaleUnitId(itemCode);

			// get loc candidate
			if (lotNo != string.Empty)
			{
				// The limit of 1 stays set for both queries below and is cleared only after the
				// second one.
				dTO_Onhand.SetLimit(1);
				DataTable locDT = dTO_Onhand.GetJoinDataTable(new string[] { "inv_location" }, new string[] { "a.loc_id", "b.loc_id" }, new JoinType[] { JoinType.InnerJoin }, new string[] { "a.loc_id", "a.unit_id" }, "a.lot_no='" + SqlText(lotNo) + "' AND a.loc_onhand>0 AND NOT b.is_suppress", new string[] { "b.sale_loc_seq", "a.loc_id" });
				if (locDT.Rows.Count > 0)
				{
					optimumLocId = locDT.Rows[0]["loc_id"].ToString();
					if (unitCandidate != string.Empty)
						optimumUnitId = unitCandidate;
					else
						optimumUnitId = locDT.Rows[0]["unit_id"].ToString();
				}
				else
				{
					// Second try without the onhand condition, so a location that records the lot
					// with zero or negative onhand can still be chosen.
					locDT = dTO_Onhand.GetJoinDataTable(new string[] { "inv_location" }, new string[] { "a.loc_id", "b.loc_id" }, new JoinType[] { JoinType.InnerJoin }, new string[] { "a.loc_id", "a.unit_id" }, "a.lot_no='" + SqlText(lotNo) + "' AND NOT b.is_suppress", new string[] { "b.sale_loc_seq", "a.loc_id" });
					if (locDT.Rows.Count > 0)
					{
						optimumLocId = locDT.Rows[0]["loc_id"].ToString();
						if (unitCandidate != string.Empty)
							optimumUnitId = unitCandidate;
						else
							optimumUnitId = locDT.Rows[0]["unit_id"].ToString();
					}
					else
					{
						// Neither query found the lot, so optimumLocId keeps whatever value the
						// caller passed in.
						if (unitCandidate != string.Empty)
							optimumUnitId = unitCandidate;
						else
							optimumUnitId = string.Empty;
					}
				}
				dTO_Onhand.ClearLimit();
			}
			else
			{
				string locOptimum = string.Empty;

				if (locOptimum == string.Empty)
				{
					DTO_Location dTO_Location = new DTO_Location();
					dTO_Location.Connection = this.Connection;
					if (this.useTransaction) dTO_Location.SetTransaction(this.Transaction);

					// Without a lot no stock is checked; the first active location is used.
					locOptimum = dTO_Location.GetFirstActiveLocationId();
				}

				optimumLocId = locOptimum;
				optimumUnitId = unitCandidate;
			}

			if (optimumUnitId == string.Empty)
			{
				optimumUnitId = GetSmallestUnitId(itemCode);
			}

			string warnMsg = string.Empty;
			// Both checks run, so when location and unit are both empty the unit message replaces
			// the location message and only that one is shown.
			if (optimumLocId == string.Empty)
			{
				warnMsg = "ไม่พบที่เก็บที่เหมาะสมสำหรับสินค้านี้ !" + Environment.NewLine + "กรุณาตรวจสอบว่ามีการสร้าง 'ที่เก็บ' ไว้แล้วหรือไม่";
				result = false;
			}

			if (optimumUnitId == string.Empty)
			{
				warnMsg = "ไม่พบหน่วยนับที่เหมาะสมสำหรับสินค้านี้ !" + Environment.NewLine + "กรุณาตรวจสอบสินค้ารหัส '" + itemCode + "' ว่ามีการกำหนด 'หน่วยนับ' ไว้เรียบร้อยแล้วหรือไม่";
				result = false;
			}

			if (!result)
			{
				// A warning box is shown before returning false, so calling this method may block
				// on user input.
				MessageBox.Show(warnMsg, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			return result;
		}

		/// <summary>
		/// Returns the item's unit taken from the unit conversion table ordered by scale_order. If
		/// the item has no conversion rows it takes any unit listed for the item, and it returns an
		/// empty string when neither table has a row.
		/// </summary>
		public string GetSmallestUnitId(string itemCode)
		{
			string unitId = string.Empty;

			DTO_ItemUnitConv dTO_ItemUnitConv = new DTO_ItemUnitConv();
			dTO_ItemUnitConv.Connection = this.Connection;
			if (this.useTransaction) dTO_ItemUnitConv.SetTransaction(this.Transaction);

			dTO_ItemUnitConv.SetLimit(1);
			// Only the first row under the scale_order ordering is read, because of SetLimit(1).
			DataTable unitNoDT = dTO_ItemUnitConv.GetDataTable(new string[] { "to_unit_id" }, "item_code='" + SqlText(itemCode) + "'", new string[] { "scale_order" }, false);
			if (unitNoDT.Rows.Count > 0)
			{
				unitId = unitNoDT.Rows[0]["to_unit_id"].ToString();
			}
			else
			{
				DTO_ItemUnitData dTO_ItemUnitData = new DTO_ItemUnitData();
				dTO_ItemUnitData.Connection = this.Connection;
				if (this.useTransaction) dTO_ItemUnitData.SetTransaction(this.Transaction);

				dTO_ItemUnitData.SetLimit(1);
				// Fallback for items without conversion rows; with several units listed, the one
				// returned is whichever row the query gives first.
				DataTable unitDT = dTO_ItemUnitData.GetDataTable(new string[] { "unit_id" }, "item_code='" + SqlText(itemCode) + "'");
				if (unitDT.Rows.Count > 0)
				{
					unitId = unitDT.Rows[0]["unit_id"].ToString();
				}
			}

			return unitId;
		}

		/// <summary>
		/// Appends one sale slice to four parallel arrays, so the same index always pairs lot,
		/// location, quantity and amount. Each call copies all four arrays to grow them by one.
		/// </summary>
		private void AddLotInfoForSave(ref string[] saleLotNumbers, ref string[] saleLocIds, ref decimal[] saleQtys, ref decimal[] saleAmounts, string lotNo, string locId, decimal saleQty, decimal saleAmount)
		{
			int jdx = saleLotNumbers.Length;
			Array.Resize<string>(ref saleLotNumbers, jdx + 1);
			Array.Resize<string>(ref saleLocIds, jdx + 1);
			Array.Resize<decimal>(ref saleQtys, jdx + 1);
			Array.Resize<decimal>(ref saleAmounts, jdx + 1);
			saleLotNumbers[jdx] = lotNo;
			saleLocIds[jdx] = locId;
			saleQtys[jdx] = saleQty;
			saleAmounts[jdx] = saleAmount;
		}
		/// <summary>
		/// Returns the number of the invoice to use: the given number when that invoice already
		/// exists, otherwise a newly generated number whose header row is inserted. It returns an
		/// empty string when the insert reports no rows or any exception occurs.
		/// </summary>
		public string CreateNewInvoice(string invoiceNo, DateTime saleDateTime, string customerId, string receiptTerm, DiscountMode invoiceDiscountMode, int clientId)
		{
			string result = string.Empty;

			DTO_Sal_Invoice dTO_Sal_Invoice = new DTO_Sal_Invoice();
			dTO_Sal_Invoice.Connection = this.Connection;
			if (this.useTransaction) dTO_Sal_Invoice.SetTransaction(this.Transaction);

			try
			{
				// The invoiceNo argument is only checked for existence; a new header gets a fresh
				// number from NewDocNumber based on the sale date, not the passed value.
				if (!dTO_Sal_Invoice.InvoiceExists(invoiceNo))
				{
					DTO_Shop dTO_Shop = new DTO_Shop();
					dTO_Shop.Connection = this.Connection;
					if (this.useTransaction) dTO_Shop.SetTransaction(this.Transaction);

					// Non-registrant shops store a VAT rate of 0, and price_inc_vat is then left
					// unset.
					decimal vatRate = dTO_Shop.IsVatRegistrant() ? dTO_Shop.GetVatRate() : 0;

					string docNumber = dTO_Sal_Invoice.NewDocNumber(saleDateTime);
					dTO_Sal_Invoice.SetValue("invoice_no", docNumber);
					dTO_Sal_Invoice.SetValue("selling_date", saleDateTime);
					dTO_Sal_Invoice.SetValue("customer_id", customerId);
					dTO_Sal_Invoice.SetValue("receipt_term", receiptTerm);
					dTO_Sal_Invoice.SetValue("discount_mode", dTO_Sal_Invoice.DiscountModeToChar(invoiceDiscountMode));
					dTO_Sal_Invoice.SetValue("vat_rate", vatRate);
					if (vatRate > 0)
						dTO_Sal_Invoice.SetValue("price_inc_vat", dTO_Shop.IsPriceIncludeVat());
					dTO_Sal_Invoice.SetValue("client_id", clientId);
					dTO_Sal_Invoice.SetValue("user_id", APP_Config.UserId);

					if (dTO_Sal_Invoice.Insert() > 0)
						result = docNumber;
				}
				else
				{
					result = invoiceNo;
				}
			}
			catch
			{
				result = string.Empty;
			}

			return result;
		}

		/// <summary>
		/// Returns defaultLotNo when it is not empty. Otherwise it returns the presale lot number
		/// for an existing item that is not a BOM parent. For parent items, unknown items or an
		/// empty item code it returns the empty default.
		/// </summary>
		public string GetCompletedLotNo(string itemCode, string defaultLotNo)
		{
			string lotNo = defaultLotNo;

			if (lotNo == string.Empty)
			{
				// get lot from database
				if (itemCode != string.Empty)
				{
					DTO_Item dTO_Item = new DTO_Item();
					dTO_Item.Connection = this.Connection;
					if (this.useTransaction) dTO_Item.SetTransaction(this.Transaction);

					if (dTO_Item.ItemExists(itemCode, true))
					{
						// Case it is parent we need to generate lot for parent item only
						DTO_Mfg_Bom_Parent dTO_BomParent = new DTO_Mfg_Bom_Parent();
						dTO_BomParent.Connection = this.Connection;
						if (this.useTransaction) dTO_BomParent.SetTransaction(this.Transaction);

						// The parent branch is empty, so a parent item gets no lot number here and
						// lotNo stays empty.
						if (dTO_BomParent.IsParentItem(itemCode))
						{
							// create lot from parent item
						}
						else
						{
							// create lot from normal item
							DTO_Lot dTO_Lot = new DTO_Lot();
							dTO_Lot.Connection = this.Connection;
							if (this.useTransaction) dTO_Lot.SetTransaction(this.Transaction);

							// Presale lot numbers are looked up for the shop owner code, not for a
							// lot's own owner.
							lotNo = dTO_Lot.GetPreSaleLotNo(itemCode, APP_Config.ShopOwnerCode);
						}
					}
				}
			}

			return lotNo;
		}

		/// <summary>
		/// Looks up a unit price for a customer type, trying the lot's price first and then the
		/// item's. PriceMode records the source: 0 for a positive lot price, 1 for the item path,
		/// even if that also yields 0.
		/// </summary>
		public UnitPriceByCustomerTypeInfo GetDefaultUnitPriceByCustomerType(string customerType, string itemCode, string lotNo, string unitId)
		{
			UnitPriceByCustomerTypeInfo priceResult = new UnitPriceByCustomerTypeInfo();

			// get  by lot
			DTO_LotUnitPrice dTO_LotUnitPrice = new DTO_LotUnitPrice();
			dTO_LotUnitPrice.Connection = this.Connection;
			if (this.useTransaction) dTO_LotUnitPrice.SetTransaction(this.Transaction);

			// Both lot and unit are needed for the lot lookup; otherwise UnitPrice stays at its
			// default and the item path is taken.
			if (lotNo != string.Empty && unitId != string.Empty)
			{
				priceResult.UnitPrice = dTO_LotUnitPrice.GetLotUnitPrice(lotNo, unitId, customerType);
			}

			if (priceResult.UnitPrice > 0)
			{
				priceResult.PriceMode = 0;
			}
			else
			{
				// get  by item
				DTO_ItemUnitPrice dTO_ItemUnitPrice = new DTO_ItemUnitPrice();
				dTO_ItemUnitPrice.Connection = this.Connection;
				if (this.useTransaction) dTO_ItemUnitPrice.SetTransaction(this.Transaction);

				if (itemCode != string.Empty && unitId != string.Empty)
				{
					priceResult.UnitPrice = dTO_ItemUnitPrice.GetItemUnitPrice(itemCode, unitId, customerType);
				}

				// PriceMode is 1 even when the item lookup is skipped because itemCode or unitId
				// is empty.
				priceResult.PriceMode = 1;
			}

			return priceResult;
		}

		/// <summary>
		/// Delegates to the item level price table; AddSaleDetailItem adds ItemLevelAmount and
		/// ExceedAmount from the result to get the row amount.
		/// </summary>
		public ItemLevelPriceInfo GetDefaultPriceByQuantity(string itemCode, string unitId, decimal saleQty)
		{
			DTO_ItemLevelPrice dTO_ItemLevelPrice = new DTO_ItemLevelPrice();
			dTO_ItemLevelPrice.Connection = this.Connection;
			if (this.useTransaction) dTO_ItemLevelPrice.SetTransaction(this.Transaction);

			return dTO_ItemLevelPrice.GetPriceInfo(itemCode, unitId, saleQty);
		}

		/// <summary>
		/// Returns the shop VAT rate, or 0 when the shop is not a VAT registrant; it sets only the
		/// connection on the shop object.
		/// </summary>
		public decimal ShopVatRate()
		{
			DTO_Shop dTO_Shop = new DTO_Shop();
			dTO_Shop.Connection = this.Connection;
			return (dTO_Shop.IsVatRegistrant() ? dTO_Shop.GetVatRate() : 0);
		}

		/// <summary>
		/// Returns true when the row bill discounts, each rounded to the display precision, add up
		/// exactly to the header discount. Example: 3.333 + 3.333 + 3.334 round to 3.33 each,
		/// giving 9.99 against a header of 10, so the result is false.
		/// </summary>
		public bool IsShowDecimalBalance_billDiscount(string invoiceNo)
		{
			bool result = false;

			DTO_Sal_Invoice dTO_Sal_Invoice = new DTO_Sal_Invoice();
			dTO_Sal_Invoice.Connection = this.Connection;
			if (this.useTransaction) dTO_Sal_Invoice.SetTransaction(this.Transaction);

			DTO_Sal_InvoiceDetail dTO_Sal_InvoiceDetail = new DTO_Sal_InvoiceDetail();
			dTO_Sal_InvoiceDetail.Connection = this.Connection;
			if (this.useTransaction) dTO_Sal_InvoiceDetail.SetTransaction(this.Transaction);

			decimal d0 = dTO_Sal_Invoice.GetDiscountAmount(invoiceNo);
			decimal d01 = 0;
			DataTable detailDt = dTO_Sal_InvoiceDetail.GetDataTable(new string[] { "bill_discount" }, "invoice_no='" + SqlText(invoiceNo) + "'");
			for (int i = 0; i < detailDt.Rows.Count; i++)
			{
				decimal id = Math.Round(UTIL_Data.ToDecimal(detailDt.Rows[i]["bill_discount"]), APP_Config.CurrencyDecimalShow);
				d01 += id;
			}

			// Exact decimal equality, so any rounding drift of a single minor unit gives false.
			if (d01 == d0) result = true;

			return result;
		}

		/// <summary>
		/// Same check as the bill discount version, for net_amount_inc_vat: rounded row values must
		/// add up exactly to the header's net amount including VAT.
		/// </summary>
		public bool IsShowDecimalBalance_netAmountIncVat(string invoiceNo)
		{
			bool result = false;

			DTO_Sal_Invoice dTO_Sal_Invoice = new DTO_Sal_Invoice();
			dTO_Sal_Invoice.Connection = this.Connection;
			if (this.useTransaction) dTO_Sal_Invoice.SetTransaction(this.Transaction);

			DTO_Sal_InvoiceDetail dTO_Sal_InvoiceDetail = new DTO_Sal_InvoiceDetail();
			dTO_Sal_InvoiceDetail.Connection = this.Connection;
			if (this.useTransaction) dTO_Sal_InvoiceDetail.SetTransaction(this.Transaction);

			decimal d0 = dTO_Sal_Invoice.GetNetAmountIncVat(invoiceNo);
			decimal d01 = 0;
			DataTable detailDt = dTO_Sal_InvoiceDetail.GetDataTable(new string[] { "net_amount_inc_vat" }, "invoice_no='" + SqlText(invoiceNo) + "'");
			for (int i = 0; i < detailDt.Rows.Count; i++)
			{
				decimal id = Math.Round(UTIL_Data.ToDecimal(detailDt.Rows[i]["net_amount_inc_vat"]), APP_Config.CurrencyDecimalShow);
				d01 += id;
			}

			if (d01 == d0) result = true;

			return result;
		}

		/// <summary>
		/// Inserts one invoice detail row and returns its id, or 0 on failure, after which it runs
		/// the three rebuild steps for the whole invoice. On a failed save or an exception it shows
		/// a message box and returns 0. A detail row already inserted is not removed here.
		/// </summary>
		public int AddSaleDetailItem(string invoiceNo, string customerType, int saleDetailInputMode, int seqNo, bool autoAddRow, string itemCode, string lotNo, string locId, decimal saleQty, string unitId, PriceSource priceSource, decimal saleAmount, DiscountMode rowDiscountMode, decimal rowDiscountRate, decimal rowDiscountAmount)
		{
			int newId = 0;

			if (invoiceNo != string.Empty)
			{
				DTO_Sal_Invoice dTO_Invoice = new DTO_Sal_Invoice();
				dTO_Invoice.Connection = this.Connection;
				if (this.useTransaction) dTO_Invoice.SetTransaction(this.Transaction);

				DTO_Sal_InvoiceDetail dTO_RowDetail = new DTO_Sal_InvoiceDetail();
				dTO_RowDetail.Connection = this.Connection;
				if (this.useTransaction) dTO_RowDetail.SetTransaction(this.Transaction);

				DTO_Lot dTO_Lot = new DTO_Lot();
				dTO_Lot.Connection = this.Connection;
				if (this.useTransaction) dTO_Lot.SetTransaction(this.Transaction);

				DTO_LotUnitData dTO_LotUnit = new DTO_LotUnitData();
				dTO_LotUnit.Connection = this.Connection;
				if (this.useTransaction) dTO_LotUnit.SetTransaction(this.Transaction);

				try
				{
					bool isSaved = true;

					// Calculate Rates
					string completedLotNo = GetCompletedLotNo(itemCode, lotNo);

					string ownerId = string.Empty;
					if (lotNo != string.Empty)
					{
						// With a given lot the owner comes from that lot; otherwise the shop owner
						// code is used.
						ownerId = dTO_Lot.GetOwnerId(lotNo);
					}
					else
					{
						ownerId = APP_Config.ShopOwnerCode;
					}

					decimal unitCost = 0;
					decimal cost = 0;
					if (lotNo != string.Empty)
					{
						// Cost is only known for an existing lot; rows without a lot are stored
						// with unit cost and cost of 0.
						unitCost = dTO_LotUnit.GetLotUnitCostAdaptive(lotNo, unitId, true);
						cost = Math.Round(saleQty * unitCost, APP_Config.CurrencyDecimal);
					}


					decimal rowDiscountRateValue = 0;
					decimal rowDiscountAmountValue = 0;
					
					decimal unitPrice = 0, vatRate = 0, amount = 0;

					// Automatic rows in input mode 0 take their price from price tables. All other
					// rows use the saleAmount passed in and are the only ones that carry a row
					// discount.
					if (autoAddRow && saleDetailInputMode == 0)
					{
						if (priceSource == PriceSource.ByCustomerType)
						{
							// We should do only price by customer-type
							unitPrice = GetDefaultUnitPriceByCustomerType(customerType, itemCode, lotNo, unitId).UnitPrice;
							// The customer type price is multiplied without rounding, so the
							// amount keeps the table's precision.
							amount = unitPrice * saleQty;
						}
						else
						{
							// item lvl price info
							ItemLevelPriceInfo pinfo = GetDefaultPriceByQuantity(itemCode, unitId, saleQty);
							decimal l_pc = pinfo.ItemLevelAmount + pinfo.ExceedAmount;
							amount = Math.Round(l_pc, APP_Config.CurrencyDecimal);
							// Example: a level price of 95 for qty 4 gives a unit price of 23.75.
							// A zero saleQty makes this division throw, and the catch returns 0.
							unitPrice = Math.Round(amount / (saleQty), APP_Config.CurrencyDecimal);
						}
					}
					else
					{
						amount = Math.Round(saleAmount, APP_Config.CurrencyDecimal);
						unitPrice = Math.Round(amount / saleQty, APP_Config.CurrencyDecimal);
						// A zero rowDiscountAmount skips both modes, so rate and amount are stored
						// as 0 even when a rate was supplied.
						if (rowDiscountAmount != 0)
						{
							// if this exists , rowDiscountRateValue is allowed to be 0
							if (rowDiscountMode == DiscountMode.ByRate)
							{
								rowDiscountRateValue = rowDiscountRate;
								// Example: rate 10 on an amount of 250 gives a discount of 25.
								rowDiscountAmountValue = Math.Round((rowDiscountRateValue * (amount)) / 100, APP_Config.CurrencyDecimal);
							}
							else
							{
								rowDiscountAmountValue = rowDiscountAmount;
								// Example: a discount of 20 on an amount of 250 gives a rate of 8;
								// an amount of 0 makes the division throw.
								rowDiscountRateValue = Math.Round((rowDiscountAmountValue * 100) / amount, APP_Config.DiscountRateDecimal);
							}
						}
					}

					// The flag marks the first row of an item and unit pair on the invoice. In
					// mode 0 any existing row clears it; in other modes only rows with a lower
					// seq_no count.
					bool tt_firstRow = true;
					if (saleDetailInputMode == 0)
					{
						DataTable earlierRowsDt = dTO_RowDetail.GetDataTable(new string[] { "invoice_detail_id" }, "invoice_no='" + SqlText(invoiceNo) + "' AND item_code='" + SqlText(itemCode) + "' AND unit_id='" + SqlText(unitId) + "'");
						if (earlierRowsDt.Rows.Count > 0)
						{
							tt_firstRow = false;
						}
					}
					else
					{
						DataTable earlierRowsDt = dTO_RowDetail.GetDataTable(new string[] { "invoice_detail_id" }, "invoice_no='" + SqlText(invoiceNo) + "' AND item_code='" + SqlText(itemCode) + "' AND unit_id='" + SqlText(unitId) + "' AND seq_no<" + seqNo);
						if (earlierRowsDt.Rows.Count > 0)
						{
							tt_firstRow = false;
						}
					}

					// Save data
					dTO_RowDetail.SetValue("invoice_no", invoiceNo);
					dTO_RowDetail.SetValue("item_code", itemCode);
					dTO_RowDetail.SetValue("lot_no", completedLotNo);
					dTO_RowDetail.SetValue("owner_id", ownerId);
					dTO_RowDetail.SetValue("loc_id", locId);
					dTO_RowDetail.SetValue("unit_id", unitId);
					dTO_RowDetail.SetValue("qty", saleQty);
					dTO_RowDetail.SetValue("lot_unit_cost", unitCost);
					dTO_RowDetail.SetValue("cost", cost);
					dTO_RowDetail.SetValue("gross_unit_price", unitPrice);
					dTO_RowDetail.SetValue("gross_amount", amount);
					dTO_RowDetail.SetValue("row_discount_mode", dTO_RowDetail.DiscountModeToChar(rowDiscountMode));
					dTO_RowDetail.SetValue("row_discount_rate", rowDiscountRateValue);
					dTO_RowDetail.SetValue("row_discount", rowDiscountAmountValue);
					dTO_RowDetail.SetValue("is_first_row_of_item_unit", tt_firstRow);
					// A positive seqNo is stored as given, so several slices from AddNewRow share
					// it. Zero or less asks the detail table for the next number.
					if (seqNo > 0)
					{
						dTO_RowDetail.SetValue("seq_no", seqNo);
					}
					else
					{
						int newSeqNo = dTO_RowDetail.GetNewSequenceNo(invoiceNo);
						dTO_RowDetail.SetValue("seq_no", newSeqNo);
					}

					if (dTO_RowDetail.Insert() > 0)
						newId = dTO_RowDetail.InsertId;
					else
						isSaved = false;

					// gen lot if lot does not exist
					if (lotNo == string.Empty)
					{
						// Called when the lot number was generated by GetCompletedLotNo, so the
						// row points at a lot record that exists after this call.
						dTO_Lot.CreateNewLotIfNotExists(completedLotNo, itemCode, ownerId, true);
					}


					if (isSaved)
					{

						// The three rebuild steps must run in this order. Step2 needs the totals
						// from Step1, and Step3 adds up the row values Step2
						// writes.
						if (Step1_RebuildInvoiceAmount(invoiceNo))
						{
							if (Step2_RebuildAllNetCurrencyOfInvoiceDetailAfterInvoiceDiscount(invoiceNo))
							{
								if (!Step3_RebuildInvoiceAmount(invoiceNo))
								{
									isSaved = false;
								}
							}
							else
							{
								isSaved = false;
							}
						}
						else
						{
							isSaved = false;
						}
					}

					// Any failed step resets the id to 0 and shows the generic error box, so
					// callers only need to test for 0.
					if (!isSaved)
					{
						newId = 0;
						MessageBox.Show("เกิดข้อผิดพลาด ไม่สามารถบันทึกข้อมูลได้ !", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}

				}
				catch (Exception exc)
				{
					newId = 0;
					MessageBox.Show(exc.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}

			return newId;
		}

		/// <summary>
		/// Recomputes the derived half of a row's discount after its gross amount changed: ByRate
		/// rows get a new amount and ByAmount rows a new rate. Rows with any other mode are left
		/// untouched. It returns false on a failed write or an exception, for example a ByAmount
		/// row with a gross of 0.
		/// </summary>
		public bool ReGen_RowDiscountInfo(int invoiceDetailId)
		{
			bool result = true;

			DTO_Sal_Invoice dTO_Sal_Invoice = new DTO_Sal_Invoice();
			dTO_Sal_Invoice.Connection = this.Connection;
			if (this.useTransaction) dTO_Sal_Invoice.SetTransaction(this.Transaction);

			DTO_Sal_InvoiceDetail dTO_Sal_InvoiceDetail = new DTO_Sal_InvoiceDetail();
			dTO_Sal_InvoiceDetail.Connection = this.Connection;
			if (this.useTransaction) dTO_Sal_InvoiceDetail.SetTransaction(this.Transaction);

			try
			{
				// The invoice is looked up from the row id, so only the row id is needed from the
				// caller.
				string invoiceNo = dTO_Sal_InvoiceDetail.GetInvoiceNo(invoiceDetailId);

				bool isVatIncludePrice = dTO_Sal_Invoice.IsPriceIncVat(invoiceNo);

				DiscountMode rowDiscountMode = dTO_Sal_InvoiceDetail.GetRowDiscountMode(invoiceDetailId);
				// As AddSaleDetailItem does: ByRate recomputes the amount from the stored rate, and
				// ByAmount recomputes the rate from the stored amount, against the new gross.
				if (rowDiscountMode == DiscountMode.ByRate)
				{
					decimal newDiscAmount = Math.Round((dTO_Sal_InvoiceDetail.GetRowDiscountRate(invoiceDetailId) * dTO_Sal_InvoiceDetail.GetGrossAmount(invoiceDetailId)) / 100, APP_Config.CurrencyDecimal);
					if (!dTO_Sal_InvoiceDetail.SetRowDiscountAmount(invoiceDetailId, newDiscAmount)) result = false;
				}
				else if (rowDiscountMode == DiscountMode.ByAmount)
				{
					decimal newDiscRate = Math.Round((dTO_Sal_InvoiceDetail.GetRowDiscountAmount(invoiceDetailId) * 100) / dTO_Sal_InvoiceDetail.GetGrossAmount(invoiceDetailId), APP_Config.DiscountRateDecimal);
					if (!dTO_Sal_InvoiceDetail.SetRowDiscountRate(invoiceDetailId, newDiscRate)) result = false;
				}
			}
			catch
			{
				result = false;
			}

			return result;
		}

		/// <summary>
		/// First rebuild step: sums cost, gross amount and row discounts over the invoice's detail
		/// rows. It then stores total_amount as gross minus row discounts and recomputes the
		/// invoice discount from its stored mode against that total. Reads before the try block are
		/// not caught here, so their exceptions reach the caller.
		/// </summary>
		public bool Step1_RebuildInvoiceAmount(string invoiceNo)
		{
			bool result = true;

			DTO_Sal_Invoice dTO_Sal_Invoice = new DTO_Sal_Invoice();
			dTO_Sal_Invoice.Connection = this.Connection;
			if (this.useTransaction) dTO_Sal_Invoice.SetTransaction(this.Transaction);

			DTO_Shop dTO_Shop = new DTO_Shop();
			dTO_Shop.Connection = this.Connection;
			if (this.useTransaction) dTO_Shop.SetTransaction(this.Transaction);

			bool isVatRegistrant = dTO_Shop.IsVatRegistrant();

			// Calculate rates
			decimal vatRate = dTO_Shop.GetVatRate();

			decimal cost = 0;
			decimal grossAmount = 0;
			this.totalRowDiscount = 0;
			// Grouped by invoice, so an invoice without rows returns no row and all three totals
			// stay 0.
			DataTable summationDt = dTO_Sal_Invoice.GetDataTable("SELECT SUM(cost) AS tt_cost, SUM(gross_amount) AS tt_gross_amount, SUM(row_discount) AS tt_row_discount FROM sal_invoice_detail WHERE invoice_no='" + SqlText(invoiceNo) + "' GROUP BY invoice_no");
			if (summationDt.Rows.Count > 0)
			{
				cost = UTIL_Data.ToDecimal(summationDt.Rows[0]["tt_cost"]);
				grossAmount = UTIL_Data.ToDecimal(summationDt.Rows[0]["tt_gross_amount"]);
				this.totalRowDiscount = UTIL_Data.ToDecimal(summationDt.Rows[0]["tt_row_discount"]);
			}
			// Example: rows of 120 and 100 gross with row discounts of 20 give a total_amount of
			// 200.
			grossAmount -= this.totalRowDiscount;

			decimal discountAmount = 0;
			decimal discountRate = 0;
			DiscountMode invDiscountMode = dTO_Sal_Invoice.CharToDiscountMode(dTO_Sal_Invoice.GetDiscountModeText(invoiceNo));
			try
			{
				// ByRate keeps the stored rate: 5% of 200 gives a discount of 10. Both branches
				// skip the division when the total is 0.
				if (invDiscountMode == DiscountMode.ByRate)
				{
					discountRate = dTO_Sal_Invoice.GetDiscountRate(invoiceNo);
					if (grossAmount != 0) discountAmount = Math.Round((discountRate * grossAmount) / 100, APP_Config.CurrencyDecimal);

				}
				// ByAmount keeps the stored amount: a discount of 10 on 200 gives a rate of 5. Any
				// other mode writes a rate and a discount of 0.
				if (invDiscountMode == DiscountMode.ByAmount)
				{
					discountAmount = dTO_Sal_Invoice.GetDiscountAmount(invoiceNo);
					if (grossAmount != 0) discountRate = Math.Round((discountAmount * 100) / grossAmount, APP_Config.DiscountRateDecimal);
				}

				// Fill rates to data
				dTO_Sal_Invoice.SetValue("total_cost", cost);
				// The total written here is already net of row discounts; Step2 and the
				// ChangeInvoice_ methods read it back as the base for the invoice discount.
				dTO_Sal_Invoice.SetValue("total_amount", grossAmount);
				dTO_Sal_Invoice.SetValue("discount_rate", discountRate);
				dTO_Sal_Invoice.SetValue("discount", discountAmount);
				dTO_Sal_Invoice.Update("invoice_no='" + SqlText(invoiceNo) + "'");
			}
			catch
			{
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Second rebuild step: spreads the invoice discount over the detail rows and recomputes
		/// each row's VAT, net amounts and net unit prices. It reads the header values Step1 just
		/// wrote, so it must run after Step1 and before Step3. It returns false when anything
		/// throws.
		/// </summary>
		public bool Step2_RebuildAllNetCurrencyOfInvoiceDetailAfterInvoiceDiscount(string invoiceNo)
		{
			bool result = true;

			try
			{
				DTO_Item dTO_Item = new DTO_Item();
				dTO_Item.Connection = this.Connection;
				if (this.useTransaction) dTO_Item.SetTransaction(this.Transaction);

				DTO_Sal_Invoice dTO_Sal_Invoice = new DTO_Sal_Invoice();
				dTO_Sal_Invoice.Connection = this.Connection;
				if (this.useTransaction) dTO_Sal_Invoice.SetTransaction(this.Transaction);

				DTO_Sal_InvoiceDetail dTO_Sal_InvoiceDetail = new DTO_Sal_InvoiceDetail();
				dTO_Sal_InvoiceDetail.Connection = this.Connection;
				if (this.useTransaction) dTO_Sal_InvoiceDetail.SetTransaction(this.Transaction);

				decimal vatRate = 0;
				bool isVatIncludePrice = false;
				decimal discountAmount = 0;
				decimal grossAmountFrm = 0;

				// If the header row is missing, every value stays 0, so no discount is spread and
				// no VAT is applied.
				DataTable tt_sum = dTO_Sal_Invoice.GetDataTable("SELECT vat_rate, price_inc_vat, discount, total_amount FROM sal_invoice WHERE invoice_no='" + SqlText(invoiceNo) + "'");
				if (tt_sum.Rows.Count > 0)
				{
					vatRate = UTIL_Data.ToDecimal(tt_sum.Rows[0]["vat_rate"]);
					isVatIncludePrice = UTIL_Data.ToBoolean(tt_sum.Rows[0]["price_inc_vat"]);
					discountAmount = UTIL_Data.ToDecimal(tt_sum.Rows[0]["discount"]);
					grossAmountFrm = UTIL_Data.ToDecimal(tt_sum.Rows[0]["total_amount"]);
				}

				DataTable detailDt = dTO_Sal_InvoiceDetail.GetDataTable(new string[] { "invoice_detail_id", "item_code", "gross_amount", "qty", "row_discount" }, "invoice_no='" + SqlText(invoiceNo) + "'");
				if (detailDt.Rows.Count > 0)
				{
					// in case of creating presale , after invoice-no  was created , grossAmount will be 0 , does not have any row
					// The invoice discount is spread over the rows in proportion to each row's
					// gross after row discount. Example: discount 10 on a 200 total gives a rate
					// of 0.05, so a row of 80 gets 4.
					decimal latestRate = grossAmountFrm != 0 ? discountAmount / grossAmountFrm : 0;
					decimal currTotalGrossDiscount = 0;

					for (int i = 0; i < detailDt.Rows.Count; i++)
					{
						// vars
						int invoiceDetailId = UTIL_Data.ToInt32(detailDt.Rows[i]["invoice_detail_id"]);
						string itemCode = detailDt.Rows[i]["item_code"].ToString();
						decimal rowGrossAmount = UTIL_Data.ToDecimal(detailDt.Rows[i]["gross_amount"]);
						decimal qty = UTIL_Data.ToDecimal(detailDt.Rows[i]["qty"]);
						decimal rowDiscount = UTIL_Data.ToDecimal(detailDt.Rows[i]["row_discount"]);
						decimal finalLinearDiscount = 0;
						// The last row takes whatever is left so the rows add up exactly to the
						// header discount. Example: 10 over three rows of 100 gives 3.33, 3.33 and
						// then 3.34.
						if (i == detailDt.Rows.Count - 1)
							finalLinearDiscount = discountAmount - currTotalGrossDiscount;
						else
							finalLinearDiscount = Math.Round(((rowGrossAmount - rowDiscount) * latestRate), APP_Config.CurrencyDecimal);

						// Calc discount then update them to database
						currTotalGrossDiscount = currTotalGrossDiscount + finalLinearDiscount;

						// Calc rates
						decimal mutualIncAmountDecimal = rowGrossAmount - rowDiscount - finalLinearDiscount;
						// Exempt items and invoices with a zero VAT rate keep 0 here, so the row
						// stores a VAT rate of 0.
						decimal mutualVatRate = 0;
						decimal netIncTax = 0;
						decimal netIncVat = 0;
						decimal netExcTax = 0;
						decimal netExcVat = 0;
						if (vatRate > 0 && !dTO_Item.IsVatExcempt(itemCode))
						{
							// if vat registrant and that item is not vat exempt
							mutualVatRate = vatRate;
							// Price includes VAT: a net of 107 at 7% gives 107 / 1.07 = 100
							// excluding VAT, and the tax is the difference, 7.
							if (isVatIncludePrice)
							{
								netIncVat = mutualIncAmountDecimal;
								netExcVat = Math.Round(netIncVat / (1 + (mutualVatRate / 100)), APP_Config.CurrencyDecimal);
								netIncTax = netIncVat - netExcVat;
							}
							else
							{
								// Price excludes VAT: a net of 100 at 7% gives a tax of 7 and 107
								// including VAT.
								netExcVat = mutualIncAmountDecimal;
								netIncTax = Math.Round(netExcVat * mutualVatRate / 100, APP_Config.CurrencyDecimal);
								netIncVat = netExcVat + netIncTax;
							}
						}
						else
						{
							// Without VAT both net amounts are equal and vat_amount stays 0.
							netIncVat = mutualIncAmountDecimal;
							netExcVat = mutualIncAmountDecimal;
						}

						// A zero quantity stores unit prices of 0 instead of dividing.
						decimal netUnitPriceIncVat = qty != 0 ? Math.Round(netIncVat / qty, APP_Config.CurrencyDecimal) : 0;
						decimal netUnitPriceExcVat = qty != 0 ? Math.Round(netExcVat / qty, APP_Config.CurrencyDecimal) : 0;

						// ClearValues comes first so values set for the previous row are not
						// written again to this row.
						dTO_Sal_InvoiceDetail.ClearValues();
						dTO_Sal_InvoiceDetail.SetValue("bill_discount", finalLinearDiscount);
						dTO_Sal_InvoiceDetail.SetValue("vat_rate", mutualVatRate);
						dTO_Sal_InvoiceDetail.SetValue("vat_amount", netIncTax);
						dTO_Sal_InvoiceDetail.SetValue("net_amount_inc_vat", netIncVat);
						dTO_Sal_InvoiceDetail.SetValue("net_unit_price_inc_vat", netUnitPriceIncVat);
						dTO_Sal_InvoiceDetail.SetValue("net_amount_exc_vat", netExcVat);
						dTO_Sal_InvoiceDetail.SetValue("net_unit_price_exc_vat", netUnitPriceExcVat);
						dTO_Sal_InvoiceDetail.Update("invoice_detail_id=" + invoiceDetailId.ToString());
					}
				}
			}
			catch
			{
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Third rebuild step: copies the sums of the row net amounts and VAT written by Step2 onto
		/// the invoice header and stamps the current user id. It returns false when anything
		/// throws.
		/// </summary>
		public bool Step3_RebuildInvoiceAmount(string invoiceNo)
		{
			bool result = true;

			DTO_Sal_Invoice dTO_Sal_Invoice = new DTO_Sal_Invoice();
			dTO_Sal_Invoice.Connection = this.Connection;
			if (this.useTransaction) dTO_Sal_Invoice.SetTransaction(this.Transaction);

			DTO_Sal_InvoiceDetail dTO_Sal_InvoiceDetail = new DTO_Sal_InvoiceDetail();
			dTO_Sal_InvoiceDetail.Connection = this.Connection;
			if (this.useTransaction) dTO_Sal_InvoiceDetail.SetTransaction(this.Transaction);

			try
			{
				decimal netAmountIncVat = 0;
				decimal netAmountExcVat = 0;
				decimal vatAmount = 0;
				// Not grouped, so the query always returns one row, even for an invoice with no
				// detail rows.
				DataTable detailSum = dTO_Sal_InvoiceDetail.GetDataTable("SELECT SUM(net_amount_inc_vat) AS tt_net_amount_inc_vat, SUM(net_amount_exc_vat) AS tt_net_amount_exc_vat, SUM(vat_amount) AS tt_vat_amount FROM sal_invoice_detail WHERE invoice_no='" + SqlText(invoiceNo) + "'");
				if (detailSum.Rows.Count > 0)
				{
					netAmountIncVat = UTIL_Data.ToDecimal(detailSum.Rows[0]["tt_net_amount_inc_vat"]);
					netAmountExcVat = UTIL_Data.ToDecimal(detailSum.Rows[0]["tt_net_amount_exc_vat"]);
					vatAmount = UTIL_Data.ToDecimal(detailSum.Rows[0]["tt_vat_amount"]);
				}

				dTO_Sal_Invoice.SetValue("net_amount_inc_vat", netAmountIncVat);
				dTO_Sal_Invoice.SetValue("net_amount_exc_vat", netAmountExcVat);
				dTO_Sal_Invoice.SetValue("vat_amount", vatAmount);
				dTO_Sal_Invoice.SetValue("user_id", APP_Config.UserId);
				dTO_Sal_Invoice.Update("invoice_no='" + SqlText(invoiceNo) + "'");

			}
			catch
			{
				result = false;
			}

			return result;
		}

		public bool ChangeRow_Qty(int invoiceDetailId, decimal qty)
		{
			bool result = true;

			return result;
		}

		public bool ChangeRow_GrossUnitPrice(int invoiceDetailId, decimal grossUnitPrice)
		{
			bool result = true;

			return result;
		}

		/// <summary>
		/// Runs in its own connection and transaction, which the helpers it calls share through
		/// a second VO_Sale, so all of it is rolled back on failure.
		/// </summary>
		public bool ChangeRow_GrossAmount(int invoiceDetailId, decimal grossAmount)
		{
			// Changes one row's gross amount and rebuilds the invoice, committing only when every
			// step succeeded.
			bool result = true;

			// Begin Transaction
			Npgsql.NpgsqlConnection dcon = NewDbConnection();
			dcon.Open();
			// The transaction is begun on a fresh connection, so these writes do not join any
			// transaction this object already holds.
			Npgsql.NpgsqlTransaction dtran = dcon.BeginTransaction();

			try
			{
				DTO_Sal_Invoice dTO_Sal = new DTO_Sal_Invoice();
				dTO_Sal.SetConnection(dcon, dtran);

				DTO_Sal_InvoiceDetail dTO_Det = new DTO_Sal_InvoiceDetail();
				dTO_Det.SetConnection(dcon, dtran);

				// The rebuild helpers read Connection and Transaction from their own instance, so
				// a second VO_Sale bound to the new connection makes their writes part of this
				// transaction.
				VO_Sale vO_Tran = new VO_Sale();
				vO_Tran.SetConnection(dcon, dtran);

				// qty
				decimal qty = dTO_Det.GetQty(invoiceDetailId);

				// Example: a gross of 100 over qty 3 gives a unit price of 33.33. A zero qty
				// throws and leads to rollback.
				decimal grossUnitPrice = Math.Round(grossAmount / qty, APP_Config.CurrencyDecimal);
				if (!dTO_Det.SetGrossAmount(invoiceDetailId, grossAmount)) result = false;
				if (!dTO_Det.SetGrossUnitPrice(invoiceDetailId, grossUnitPrice)) result = false;
				// Runs before Step1 because Step1 sums row_discount, which depends on the new
				// gross amount.
				if (!vO_Tran.ReGen_RowDiscountInfo(invoiceDetailId)) result = false;

				string invoiceNo = dTO_Det.GetInvoiceNo(invoiceDetailId);
				if (!vO_Tran.Step1_RebuildInvoiceAmount(invoiceNo)) result = false;
				if (!vO_Tran.Step2_RebuildAllNetCurrencyOfInvoiceDetailAfterInvoiceDiscount(invoiceNo)) result = false;
				if (!vO_Tran.Step3_RebuildInvoiceAmount(invoiceNo)) result = false;

				// Commit Transaction
				if (result) { dtran.Commit(); } else { dtran.Rollback(); }
			}
			catch
			{
				// Rollback Transaction
				dtran.Rollback();
				result = false;
			}

			// The connection is closed on both the commit and the rollback path.
			dcon.Close();

			return result;
		}

		public bool ChangeRow_DiscountRate(int invoiceDetailId)
		{
			bool result = true;

			return result;
		}

		public bool ChangeRow_DiscountAmount(int invoiceDetailId)
		{
			bool result = true;

			return result;
		}

		/// <summary>
		/// Sets the invoice discount by rate, stores the matching amount and mode, then runs the
		/// three rebuild steps. A rate of 0 stores an amount of 0 and the NotSet mode.
		/// </summary>
		public bool ChangeInvoice_DiscountRate(string invoiceNo, decimal discountRate)
		{
			bool result = true;

			try
			{
				DTO_Sal_Invoice dTO_Sal_Invoice = new DTO_Sal_Invoice();
				dTO_Sal_Invoice.Connection = this.Connection;
				if (this.useTransaction) dTO_Sal_Invoice.SetTransaction(this.Transaction);

				decimal discountAmount = 0;
				// The base is the stored total_amount, already net of row discounts. Example: 5%
				// of 200 gives 10. Step1 then recomputes the amount from the rate against freshly
				// summed rows.
				if (discountRate != 0)
					discountAmount = Math.Round((dTO_Sal_Invoice.GetTotalAmount(invoiceNo) * discountRate) / 100, APP_Config.CurrencyDecimal);

				if (!dTO_Sal_Invoice.SetDiscountAmount(invoiceNo, discountAmount)) result = false;
				if (!dTO_Sal_Invoice.SetDiscountRate(invoiceNo, discountRate)) result = false;
				// The mode is written before the rebuild so Step1 picks the right branch for the
				// new discount.
				if (!dTO_Sal_Invoice.SetDiscountMode(invoiceNo, discountRate != 0 ? DiscountMode.ByRate : DiscountMode.NotSet)) result = false;

				if (!Step1_RebuildInvoiceAmount(invoiceNo)) result = false;
				if (!Step2_RebuildAllNetCurrencyOfInvoiceDetailAfterInvoiceDiscount(invoiceNo)) result = false;
				if (!Step3_RebuildInvoiceAmount(invoiceNo)) result = false;
			}
			catch
			{
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Sets the invoice discount by amount, stores the matching rate and mode, then runs the
		/// three rebuild steps. An amount of 0 stores a rate of 0 and the NotSet mode.
		/// </summary>
		public bool ChangeInvoice_DiscountAmount(string invoiceNo, decimal discountAmount)
		{
			bool result = true;

			try
			{
				DTO_Sal_Invoice dTO_Sal_Invoice = new DTO_Sal_Invoice();
				dTO_Sal_Invoice.Connection = this.Connection;
				if (this.useTransaction) dTO_Sal_Invoice.SetTransaction(this.Transaction);

				decimal discountRate = 0;
				// Example: 10 off a total of 200 gives a rate of 5. A total of 0 with a non-zero
				// amount throws, and the method returns false.
				if (discountAmount != 0)
					discountRate = Math.Round((discountAmount * 100) / dTO_Sal_Invoice.GetTotalAmount(invoiceNo), APP_Config.DiscountRateDecimal);

				if (!dTO_Sal_Invoice.SetDiscountAmount(invoiceNo, discountAmount)) result = false;
				if (!dTO_Sal_Invoice.SetDiscountRate(invoiceNo, discountRate)) result = false;
				if (!dTO_Sal_Invoice.SetDiscountMode(invoiceNo, discountAmount != 0 ? DiscountMode.ByAmount : DiscountMode.NotSet)) result = false;

				if (!Step1_RebuildInvoiceAmount(invoiceNo)) result = false;
				if (!Step2_RebuildAllNetCurrencyOfInvoiceDetailAfterInvoiceDiscount(invoiceNo)) result = false;
				if (!Step3_RebuildInvoiceAmount(invoiceNo)) result = false;
			}
			catch
			{
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Adds one requested sale line as one or more detail rows, splitting quantity and amount
		/// across lots and locations. It asks the user about stock shortages and expired lots along
		/// the way. For a posted invoice it also posts each new row, updates the receipt and may
		/// raise Presale. It returns false on failure; the inserted ids are left in
		/// AddInvoiceDetailIds and the resolved unit in AddSaleUnitId.
		/// </summary>
		public bool AddNewRow(SelectSaleLocationMethod selectSaleLocationMethod, DateTime saleDateTime, string invoiceNo, bool isPostedInvoice, string customerType, int saleDetailInputMode, int seqNo, bool autoAddRow, string itemCode, string lotNo, string locId, decimal saleQty, string unitId, PriceSource priceSource, decimal unitPrice, decimal amount, DiscountMode rowDiscountMode, decimal rowDiscountRate, decimal rowDiscountAmount, decimal billDiscountAmount)
		{
			// invoiceDetailId added list will be stored at (VO_Sale)AddInvoiceDetailIds property

			bool result = true;

			DTO_Item dTO_Item = new DTO_Item();
			dTO_Item.Connection = this.Connection;
			if (this.useTransaction) dTO_Item.SetTransaction(this.Transaction);

			DTO_Location dTO_Location = new DTO_Location();
			dTO_Location.Connection = this.Connection;
			if (this.useTransaction) dTO_Location.SetTransaction(this.Transaction);

			DTO_LocOnhand dTO_Onhand = new DTO_LocOnhand();
			dTO_Onhand.Connection = this.Connection;
			if (this.useTransaction) dTO_Onhand.SetTransaction(this.Transaction);

			DTO_Lot dTO_Lot = new DTO_Lot();
			dTO_Lot.Connection = this.Connection;
			if (this.useTransaction) dTO_Lot.SetTransaction(this.Transaction);

			DTO_Unit dTO_Unit = new DTO_Unit();
			dTO_Unit.Connection = this.Connection;
			if (this.useTransaction) dTO_Unit.SetTransaction(this.Transaction);

			DTO_Sal_InvoiceDetail dTO_Sal_InvoiceDetail = new DTO_Sal_InvoiceDetail();
			dTO_Sal_InvoiceDetail.Connection = this.Connection;
			if (this.useTransaction) dTO_Sal_InvoiceDetail.SetTransaction(this.Transaction);

			VO_Item vO_Item = new VO_Item();
			vO_Item.Connection = this.Connection;
			if (this.useTransaction) vO_Item.SetTransaction(this.Transaction);

			VO_Unit vO_Unit = new VO_Unit();
			vO_Unit.Connection = this.Connection;
			if (this.useTransaction) vO_Unit.SetTransaction(this.Transaction);

			string[] saleLotNumbers = new string[0];
			string[] saleLocIds = new string[0];
			decimal[] saleQtys = new decimal[0];
			decimal[] saleAmounts = new decimal[0];

			try
			{
				bool tt_pass = true;
				string itemDesc = dTO_Item.GetTradeName(itemCode);

				// get Lot no and loc no only for sale mode
				ExpireDateDefinedMethod expDateDefinedMethod = dTO_Lot.GetExpireDateDefinedMethod(itemCode);

				// optLocation is true when no lot was given and either the row is not automatic or
				// it is automatic in a non-zero input mode. It skips the stock shortage check and
				// the search for other lots.
				bool optLocation = (!autoAddRow && lotNo == string.Empty) || (autoAddRow && saleDetailInputMode != 0 && lotNo == string.Empty);

				// check what unit is valid
				string curUnitId = unitId;
				// The unit falls back from the passed unit to the item's sale unit, then to the
				// smallest unit; an empty result stops all further work.
				if (curUnitId == string.Empty)
					curUnitId = dTO_Item.GetSaleUnitId(itemCode);
				if (curUnitId == string.Empty)
					curUnitId = vO_Item.GetSmallestUnitId(itemCode);
				if (curUnitId == string.Empty) tt_pass = false;

				decimal requireSaleQty = saleQty;
				decimal requireSaleAmount = amount;
				// The per-unit price used to split amounts across slices. A zero saleQty throws
				// here, and the catch returns false.
				decimal requireSaleUnitPrice = amount / saleQty;

				// get unit-conversion
				UnitConversionData[] unitConvData = vO_Unit.GetAllUnitConversion(itemCode, curUnitId);

				DataTable dt__;
				string where__ = "";
				string[] orderby__;

				if (tt_pass)
				{
					addSaleUnitId = curUnitId;
					// Validation
					if (saleQty > 0)
					{
						// sale section
						// check if qty is not enough to sale
						if (!optLocation)
						{
							// The total item onhand in the chosen unit is compared with the
							// requested quantity before any slicing.
							decimal d_ttItemOnhand = vO_Unit.GetAbsoluteItemOnhand_from_locOnhand(itemCode, curUnitId, false, false, false, selectSaleLocationMethod);
							if (d_ttItemOnhand < saleQty)
							{
								// allow user to sale prior
								string warnSaleMsg = "มีจำนวนคงเหลือไม่เพียงพอสำหรับการขาย !";
								// Only the default sale location method lists current stock per
								// location and the allowed sale locations in the warning.
								if (selectSaleLocationMethod == SelectSaleLocationMethod.UseDefaultSaleLoc)
								{
									// get onhand only fixed loc
									ItemAvailableInfo[] availData = vO_Item.GetItemAvailable(itemCode);
									if (availData.Length > 0)
									{
										// left onhand
										warnSaleMsg = warnSaleMsg + Environment.NewLine + Environment.NewLine + "ขณะนี้มีสินค้าในคลังดังต่อไปนี้...";
										for (int i_av = 0; i_av < availData.Length; i_av++)
										{
											warnSaleMsg = warnSaleMsg + Environment.NewLine + "     " + UTIL_Data.ToProperText(availData[i_av].Qty, APP_Config.QtyDecimal, true) + "  " + availData[i_av].UnitDesc + "  (ที่เก็บ " + availData[i_av].LocationId + ")";
										}
										warnSaleMsg = warnSaleMsg + Environment.NewLine + "ที่เก็บที่อนุญาตให้ทำการขายได้คือ " + dTO_Location.GetSaleLocationIdList() + " ตามลำดับ";
									}
								}

								warnSaleMsg = warnSaleMsg + Environment.NewLine + Environment.NewLine + "(สำหรับส่วนที่ขายไปเกินจำนวนที่มีอยู่ สามารถรับเข้ามาทดแทนได้ในภายหลัง)";
								warnSaleMsg = warnSaleMsg + Environment.NewLine + Environment.NewLine + "ต้องการขายไปก่อนหรือไม่ ?";

								// Answering No stops the line; Yes continues and lets the quantity
								// beyond stock be recorded without a lot.
								if (MessageBox.Show(warnSaleMsg, "คำเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
								{
									tt_pass = false;
								}
							}
						}
					}
				}

				// Generate lot and location , get unit scale order
				if (tt_pass)
				{
					// A negative quantity is a return and is never split across locations.
					if (saleQty < 0)
					{
						// return
						if (lotNo == string.Empty)
						{
							decimal pendingBalance = dTO_Sal_InvoiceDetail.GetPendingQty(itemCode, curUnitId, true, invoiceNo);
							// Without a lot a return is checked against the pending presale
							// balance. Example: pending 3 and a return of -5 give -2, so a warning
							// is shown and nothing is queued. result stays true and no rows are
							// added.
							if (pendingBalance + saleQty < 0)
							{
								string msg1 = "ไม่สามารถรับคืนสินค้า " + itemCode + " (" + itemDesc + ") ได้ !" + Environment.NewLine + Environment.NewLine;
								if (pendingBalance <= 0)
								{
									msg1 = msg1 + "เนื่องจากไม่มีรายการสินค้าที่ 'ถูกขายไปก่อนการรับเข้า' ที่ยังสามารถรับคืนได้";
								}
								else
								{
									string unitDesc = dTO_Unit.GetUnitDescriptionLocal(curUnitId);
									string returnedQty = UTIL_Data.ToProperText(Math.Abs(saleQty), APP_Config.QtyDecimal) + " " + unitDesc;
									string pendingQty = UTIL_Data.ToProperText(pendingBalance, APP_Config.QtyDecimal) + " " + unitDesc;
									msg1 = msg1 + "เนื่องจากจำนวนที่จะรับคืน (" + returnedQty + ")" + Environment.NewLine;
									msg1 = msg1 + "เป็นจำนวนมากกว่าสินค้าที่เคย 'ถูกขายไปก่อนการรับเข้า' ที่ยังสามารถรับคืนได้ (" + pendingQty + ")";
								}
								msg1 = msg1 + Environment.NewLine + Environment.NewLine;
								msg1 = msg1 + "(ควรรับคืนสินค้าด้วยล็อตอื่นแทน)";
								MessageBox.Show(msg1, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
							else
							{
								AddLotInfoForSave(ref saleLotNumbers, ref saleLocIds, ref saleQtys, ref saleAmounts, string.Empty, locId, saleQty, amount);
							}
						}
						else
						{
							// A return with a known lot is queued as one slice with the given
							// quantity and amount.
							AddLotInfoForSave(ref saleLotNumbers, ref saleLocIds, ref saleQtys, ref saleAmounts, lotNo, locId, saleQty, amount);
						}
					}
					else
					{
						// Calculate how many quantity user can sale from each location if system cannot generate any from default.
						// use and subtract only sale-able location

						// Use from defined location
						decimal lotOnHand;
						decimal saleQtyExc = 0;
						decimal saleAmountExc = 0;
						// First pass: the lot, unit and location given by the caller supply as
						// much as they hold.
						if ((lotNo != string.Empty) && (curUnitId != string.Empty) && (locId != string.Empty))
						{
							// get lot onhand
							lotOnHand = vO_Unit.GetAbsoluteLotOnhand_from_locOnhand(lotNo, curUnitId, locId, false, false);
							if (lotOnHand > 0)
							{
								// Example: qty 10 for 95 gives a unit price of 9.5. With onhand 4
								// the slice gets 4 for 38, leaving 6 and 57 for later passes, so
								// the last slice keeps the rounding remainder.
								if (requireSaleQty <= lotOnHand)
								{
									// selling quantity does not exceed stock quantity
									saleQtyExc = requireSaleQty;
									requireSaleQty = 0;

									saleAmountExc = requireSaleAmount;
									requireSaleAmount = 0;
								}
								else
								{
									// selling quantity exceeds stock quantity
									// select all available quantities on this location
									saleQtyExc = lotOnHand;
									requireSaleQty = requireSaleQty - lotOnHand;

									saleAmountExc = Math.Round(requireSaleUnitPrice * saleQtyExc, APP_Config.CurrencyDecimal);
									requireSaleAmount = requireSaleAmount - saleAmountExc;
								}

								// store into array
								AddLotInfoForSave(ref saleLotNumbers, ref saleLocIds, ref saleQtys, ref saleAmounts, lotNo, locId, saleQtyExc, saleAmountExc);
							}
						}


						// Second pass: the same lot in other locations, still only when lot, unit
						// and location were all given and quantity remains.
						if ((lotNo != string.Empty) && (curUnitId != string.Empty) && (locId != string.Empty))
						{
							// Search item's location that has selling lot available
							if (requireSaleQty > 0)
							{
								// get all sale-able location
								if (selectSaleLocationMethod == SelectSaleLocationMethod.AutoSelect)
								{
									// AutoSelect accepts any non-suppressed location; the other
									// method also requires a sale location. Non-zero onhand is
									// selected, and negative values are skipped further down.
									where__ = "a.lot_no='" + SqlText(lotNo) + "' AND a.loc_id<>'" + SqlText(locId) + "' AND a.loc_onhand<>0 AND (NOT b.is_suppress)";
									orderby__ = new string[] { "b.sale_loc_seq", "a.loc_id" };
								}
								else
								{
									where__ = "a.lot_no='" + SqlText(lotNo) + "' AND a.loc_id<>'" + SqlText(locId) + "' AND a.loc_onhand<>0 AND (NOT b.is_suppress) AND b.is_sale_loc";
									orderby__ = new string[] { "b.sale_loc_seq", "a.loc_id" };
								}



								dt__ = dTO_Onhand.GetJoinDataTable(new string[] { "inv_location" }, new string[] { "a.loc_id", "b.loc_id" }, new JoinType[] { JoinType.InnerJoin }, new string[] { "a.loc_id", "a.loc_onhand", "a.unit_id" }, where__, orderby__);
								for (int i = 0; i < dt__.Rows.Count; i++)
								{
									string loc_id_ii = dt__.Rows[i]["loc_id"].ToString();
									decimal loc_onhand_ii = UTIL_Data.ToDecimal(dt__.Rows[i]["loc_onhand"]);
									decimal ttSkuOnhand_ii = 0;
									// Onhand is converted into the sale unit with the Factor of
									// the matching unit. A row whose unit has no conversion entry
									// stays at 0 and is skipped.
									foreach (UnitConversionData convItem in unitConvData)
									{
										if (convItem.UnitId == dt__.Rows[i]["unit_id"].ToString())
										{
											ttSkuOnhand_ii = ttSkuOnhand_ii + (loc_onhand_ii * convItem.Factor);
											break;
										}
									}

									if (ttSkuOnhand_ii > 0)
									{
										saleQtyExc = 0;
										saleAmountExc = 0;

										if (requireSaleQty <= ttSkuOnhand_ii)
										{
											// selling quantity does not exceed stock quantity
											saleQtyExc = requireSaleQty;
											requireSaleQty = 0;

											saleAmountExc = requireSaleAmount;
											requireSaleAmount = 0;
										}
										else
										{
											// selling quantity exceeds stock quantity
											// select all available quantities on this location
											saleQtyExc = ttSkuOnhand_ii;
											requireSaleQty = requireSaleQty - ttSkuOnhand_ii;

											saleAmountExc = Math.Round(requireSaleUnitPrice * saleQtyExc, APP_Config.CurrencyDecimal);
											requireSaleAmount = requireSaleAmount - saleAmountExc;
										}

										// store into array
										AddLotInfoForSave(ref saleLotNumbers, ref saleLocIds, ref saleQtys, ref saleAmounts, lotNo, loc_id_ii, saleQtyExc, saleAmountExc);
									}
								}
							}
						}

						// search additional lot on other location and use it
						if (!optLocation)
						{
							// Third pass: other lots of the item anywhere they are allowed, except
							// for optLocation lines.
							if (requireSaleQty > 0)
							{
								// Searching sale-able lot on all locations (where not suppressed)
								DTO_Sys_Config dTO_SysConfig = new DTO_Sys_Config();
								dTO_SysConfig.Connection = this.Connection;
								if (this.useTransaction) dTO_SysConfig.SetTransaction(this.Transaction);

								// A config value of "N" filters expired lots out in SQL, and "W"
								// asks about each expired row below. Other values keep expired
								// lots without asking.
								string warnExpiredLot = dTO_SysConfig.GetSystemConfigString(DTO_Sys_Config.sysConfigId_warnWhenSaleExpiredLot);

								// AutoSelect orders lots first by expiry or receive date and then
								// by location sequence. The other method orders by location
								// sequence first and only then by lot dates.
								if (selectSaleLocationMethod == SelectSaleLocationMethod.AutoSelect)
								{
									if (expDateDefinedMethod == ExpireDateDefinedMethod.AllDefined)
									{
										where__ = "a.item_code='" + SqlText(itemCode) + "' AND a.loc_onhand>0 AND NOT c.is_suppress";
										if (warnExpiredLot == "N") where__ = where__ + " AND b.lot_expire_date>'" + DateTime.Now.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
										if (lotNo != string.Empty) where__ = where__ + " AND a.lot_no<>'" + SqlText(lotNo) + "'";

										// order by expire date, receive date, lot_no
										orderby__ = new string[] { "b.lot_expire_date", "b.lot_receive_date", "a.lot_no", "c.sale_loc_seq", "a.loc_id" };
									}
									else
									{
										where__ = "a.item_code='" + SqlText(itemCode) + "' AND a.loc_onhand>0 AND NOT c.is_suppress";
										// When not every lot has an expire date, lots without one
										// are kept by the NULL test.
										if (warnExpiredLot == "N") where__ = where__ + " AND ((b.lot_expire_date>'" + DateTime.Now.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "') or (b.lot_expire_date IS NULL))";
										if (lotNo != string.Empty) where__ = where__ + " AND a.lot_no<>'" + SqlText(lotNo) + "'";

										// order by receive date, lot_no
										orderby__ = new string[] { "b.lot_receive_date", "a.lot_no", "c.sale_loc_seq", "a.loc_id" };
									}
								}
								else
								{
									if (expDateDefinedMethod == ExpireDateDefinedMethod.AllDefined)
									{
										where__ = "a.item_code='" + SqlText(itemCode) + "' AND a.loc_onhand>0 AND NOT c.is_suppress AND c.is_sale_loc";
										if (warnExpiredLot == "N") where__ = where__ + " AND b.lot_expire_date>'" + DateTime.Now.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";
										if (lotNo != string.Empty) where__ = where__ + " AND a.lot_no<>'" + SqlText(lotNo) + "'";

										// order by expire date, receive date, lot_no
										orderby__ = new string[] { "c.sale_loc_seq", "a.loc_id", "b.lot_expire_date", "b.lot_receive_date", "a.lot_no" };
									}
									else
									{
										where__ = "a.item_code='" + SqlText(itemCode) + "' AND a.loc_onhand>0 AND NOT c.is_suppress AND c.is_sale_loc";
										if (warnExpiredLot == "N") where__ = where__ + " AND ((b.lot_expire_date>'" + DateTime.Now.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "') or (b.lot_expire_date IS NULL))";
										if (lotNo != string.Empty) where__ = where__ + " AND a.lot_no<>'" + SqlText(lotNo) + "'";

										// order by receive date, lot_no
										orderby__ = new string[] { "c.sale_loc_seq", "a.loc_id", "b.lot_receive_date", "a.lot_no" };
									}
								}

								dt__ = dTO_Onhand.GetJoinDataTable(new string[] { "inv_lot", "inv_location" }, new string[] { "a.lot_no", "b.lot_no", "a.loc_id", "c.loc_id" }, new JoinType[] { JoinType.InnerJoin, JoinType.InnerJoin }, new string[] { "a.lot_no", "a.loc_id", "a.loc_onhand", "a.unit_id", "b.lot_expire_date" }, where__, orderby__);
								for (int i = 0; i < dt__.Rows.Count; i++)
								{
									if (requireSaleQty > 0)
									{
										bool l_istat = true;
										// An empty expire date skips the expiry check, so such
										// rows are always used.
										if (dt__.Rows[i]["lot_expire_date"].ToString() != string.Empty)
										{
											DateTime expDate = UTIL_Data.ToDateTime(dt__.Rows[i]["lot_expire_date"]);
											if (expDate < DateTime.Today)
											{
												if (warnExpiredLot == "W")
												{
													if (MessageBox.Show("สินค้าล็อต '" + dt__.Rows[i]["lot_no"].ToString() + "' ในที่เก็บ '" + dt__.Rows[i]["loc_id"].ToString() + "' หมดอายุแล้ว (" + expDate.ToString("dd/MM/yyyy", APP_Config.ChristianCultureInfo) + ") ต้องการทำการขายออกไปหรือไม่ ?", APP_Config.CaptionWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No)
													{
														l_istat = false;
													}
												}
											}
										}


										if (l_istat)
										{
											decimal loc_onhand_ii = UTIL_Data.ToDecimal(dt__.Rows[i]["loc_onhand"]);
											decimal ttSkuOnhand_ii = 0;
											foreach (UnitConversionData convItem in unitConvData)
											{
												if (convItem.UnitId == dt__.Rows[i]["unit_id"].ToString())
												{
													ttSkuOnhand_ii = ttSkuOnhand_ii + (loc_onhand_ii * convItem.Factor);
													break;
												}
											}

											if (ttSkuOnhand_ii > 0)
											{
												saleQtyExc = 0;
												saleAmountExc = 0;

												if (requireSaleQty <= ttSkuOnhand_ii)
												{
													// selling quantity does not exceed stock quantity
													saleQtyExc = requireSaleQty;
													requireSaleQty = 0;

													// amount
													saleAmountExc = requireSaleAmount;
													requireSaleAmount = 0;
												}
												else
												{
													// selling quantity exceeds stock quantity
													// select all available quantities on this location
													saleQtyExc = ttSkuOnhand_ii;
													requireSaleQty = requireSaleQty - ttSkuOnhand_ii;

													saleAmountExc = Math.Round(requireSaleUnitPrice * saleQtyExc, APP_Config.CurrencyDecimal);
													requireSaleAmount = requireSaleAmount - saleAmountExc;
												}

												// save to array
												AddLotInfoForSave(ref saleLotNumbers, ref saleLocIds, ref saleQtys, ref saleAmounts, dt__.Rows[i]["lot_no"].ToString(), dt__.Rows[i]["loc_id"].ToString(), saleQtyExc, saleAmountExc);
											}
										}
									}
								}
							}
						}

						// generate lot and locid for the rest qty
						if (requireSaleQty > 0)
						{
							// Fourth pass: whatever is still needed goes to one slice with an
							// empty lot, at the given location or at the first active or sale
							// location.
							string locCandidate = locId;
							if (locCandidate == string.Empty)
							{
								// loc candidate
								if (selectSaleLocationMethod == SelectSaleLocationMethod.AutoSelect)
								{
									locCandidate = dTO_Location.GetFirstActiveLocationId();
								}
								else
								{
									locCandidate = dTO_Location.GetFirstSaleLocationId();
								}
							}

							// With no location found the leftover quantity is not queued, and the
							// saved rows cover less than was requested.
							if (locCandidate != string.Empty)
							{
								AddLotInfoForSave(ref saleLotNumbers, ref saleLocIds, ref saleQtys, ref saleAmounts, string.Empty, locCandidate, requireSaleQty, requireSaleAmount);
							}
						}
					}

					// Saving to db
					if (result)
					{
						// adding and supporting multiple lot/item , create datarow
						Array.Resize<int>(ref addInvoiceDetailIds, 0);
						decimal restRowDiscountAmount = rowDiscountAmount;
						for (int i = 0; i < saleLotNumbers.Length; i++)
						{
							// A fixed row discount is shared among the rows by quantity, the last
							// row taking what is left, so the rows add up to the amount entered.
							decimal sliceRowDiscountAmount = (rowDiscountMode == DiscountMode.ByRate) ? rowDiscountAmount : (i == saleLotNumbers.Length - 1) ? restRowDiscountAmount : Math.Round((rowDiscountAmount * saleQtys[i]) / saleQty, APP_Config.CurrencyDecimal);
							// Example of the split: 10 over slices of 1 and 2 from qty 3 gives
							// 3.33 for the first slice and the remaining 6.67 for the last. In
							// ByRate mode each slice gets the full amount, and AddSaleDetailItem
							// recomputes it from the rate and the slice's own amount.
							restRowDiscountAmount -= sliceRowDiscountAmount;
							// Each slice goes through AddSaleDetailItem, so the invoice is rebuilt
							// once per slice.
							int tmpInvoiceId = AddSaleDetailItem(invoiceNo, customerType, saleDetailInputMode, seqNo, autoAddRow, itemCode, saleLotNumbers[i], saleLocIds[i], saleQtys[i], curUnitId, priceSource, saleAmounts[i], rowDiscountMode, rowDiscountRate, sliceRowDiscountAmount);
							if (tmpInvoiceId > 0)
							{
								int jdx = addInvoiceDetailIds.Length;
								Array.Resize<int>(ref addInvoiceDetailIds, jdx + 1);
								addInvoiceDetailIds[jdx] = tmpInvoiceId;

								// Posting uses the row as read back after insert and rebuild, so
								// net_amount_inc_vat already holds Step2's value.
								if (isPostedInvoice)
								{
									// Post Invoice Detail
									VO_Sale vO_PreSale = new VO_Sale();
									vO_PreSale.Connection = this.Connection;
									if (this.useTransaction) vO_PreSale.SetTransaction(this.Transaction);

									// Filter only affect row
									DataTable detailRowDt = dTO_Sal_InvoiceDetail.GetJoinDataTable(new string[] { "inv_lot" }, new string[] { "lot_no", "lot_no" }, new JoinType[] { JoinType.InnerJoin }, new string[] { "a.*", "b.is_presale_lot" }, "a.invoice_detail_id=" + tmpInvoiceId);
									if (detailRowDt.Rows.Count > 0)
									{
										// Posted on a separate VO_Sale sharing this connection and
										// transaction, so its scratch state does not touch this
										// instance.
										if (vO_PreSale.PostInvoiceDetail(invoiceNo, detailRowDt.Rows[0]))
										{
											DTO_Sal_Invoice dTO_Invoice = new DTO_Sal_Invoice();
											dTO_Invoice.Connection = this.Connection;
											if (this.useTransaction) dTO_Invoice.SetTransaction(this.Transaction);

											DTO_Sal_Receipt dTO_Receipt = new DTO_Sal_Receipt();
											dTO_Receipt.Connection = this.Connection;
											if (this.useTransaction) dTO_Receipt.SetTransaction(this.Transaction);

											string receiptTerm = dTO_Invoice.GetReceiptTerm(invoiceNo);
											DateTime? sellingDateValue = dTO_Invoice.GetSellingDate(invoiceNo);
											DateTime sellingDate = sellingDateValue.HasValue ? sellingDateValue.Value : DateTime.Now;
											// Only the "C" and "D" receipt terms keep a receipt;
											// the row's amount is added to it, or a receipt is
											// created for it.
											if (receiptTerm == "C" || receiptTerm == "D")
											{
												// If AddMode, create/edit sal_receipt
												if (receiptTerm == "D")
												{
													string cardChequeNo = dTO_Receipt.GetCardAndChequeNo(invoiceNo);
													// For the "D" term the card or cheque number already
													// on the invoice's receipt is carried over to the
													// receipt being written.
													if (cardChequeNo != string.Empty) dTO_Receipt.SetValue("card_cheque_no", cardChequeNo);
												}

												decimal ttAmount = UTIL_Data.ToDecimal(detailRowDt.Rows[0]["net_amount_inc_vat"]);
												DataTable receiptDt = dTO_Receipt.GetDataTable(new string[] { "receipt_id", "receipt", "net_receipt" }, "invoice_no='" + SqlText(invoiceNo) + "'");
												// An existing receipt grows by the row amount in
												// both receipt and net_receipt. A new one gets
												// change 0, so receipt equals net_receipt.
												if (receiptDt.Rows.Count > 0)
												{
													// Edit
													int receiptId = UTIL_Data.ToInt32(receiptDt.Rows[0]["receipt_id"]);
													decimal receiptAmount = UTIL_Data.ToDecimal(receiptDt.Rows[0]["receipt"]);
													decimal netReceiptAmount = UTIL_Data.ToDecimal(receiptDt.Rows[0]["net_receipt"]);
													decimal receiptAfterChange = receiptAmount + ttAmount;
													decimal receiptAfterNetChange = netReceiptAmount + ttAmount;

													dTO_Receipt.SetValue("receipt", receiptAfterChange);
													dTO_Receipt.SetValue("net_receipt", receiptAfterNetChange);

													if (dTO_Receipt.Update("receipt_id=" + receiptId.ToString()) < 1) result = false;
												}
												else
												{
													// Create
													dTO_Receipt.SetValue("invoice_no", invoiceNo);
													dTO_Receipt.SetValue("receipt_date", sellingDate);
													dTO_Receipt.SetValue("receipt_type", receiptTerm);
													dTO_Receipt.SetValue("receipt", ttAmount);
													dTO_Receipt.SetValue("change", 0);
													dTO_Receipt.SetValue("net_receipt", ttAmount);
													if (dTO_Receipt.Insert() < 1) result = false;
												}
											}
										}
										else
										{
											// A failed post stops the whole loop, so later slices
											// are neither saved nor posted.
											result = false;
											break;
										}

										// prefetch of prepare lot 
										bool ut_presaleLot = UTIL_Data.ToBoolean(detailRowDt.Rows[0]["is_presale_lot"]);
										// The event is raised for each posted row on a presale
										// lot, including rows whose receipt update failed.
										if (ut_presaleLot)
										{
											// update prepare count
											if (Presale != null) Presale();
										}
									}
								}
							}
							else
							{
								// A slice that failed to insert marks the line as failed but the
								// loop goes on with the next slice.
								result = false;
							}
						}
					}
				}
			}
			catch
			{
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Deletes one detail row and rebuilds the invoice totals. For a posted invoice it first
		/// reverses the row's stock posting and takes its amount off the receipt. The rebuild runs
		/// only when the earlier steps succeeded.
		/// </summary>
		public bool RemoveRow(int invoiceDetailId, bool isPostedInvoice)
		{
			bool result = true;

			DTO_Sal_InvoiceDetail dTO_Sal_InvoiceDetail = new DTO_Sal_InvoiceDetail();
			dTO_Sal_InvoiceDetail.Connection = this.Connection;
			if (this.useTransaction) dTO_Sal_InvoiceDetail.SetTransaction(this.Transaction);

			// The invoice number is read before the row is deleted, because the rebuild steps need
			// it afterwards.
			string invoiceNo = dTO_Sal_InvoiceDetail.GetInvoiceNo(invoiceDetailId);

			try
			{
				if (isPostedInvoice)
				{
					VO_Sale vO_PreSale = new VO_Sale();
					vO_PreSale.Connection = this.Connection;
					if (this.useTransaction) vO_PreSale.SetTransaction(this.Transaction);

					// Filter only affect row
					DataTable detailRowDt = dTO_Sal_InvoiceDetail.GetJoinDataTable(new string[] { "inv_lot" }, new string[] { "lot_no", "lot_no" }, new JoinType[] { JoinType.InnerJoin }, new string[] { "a.*", "b.is_presale_lot" }, "a.invoice_detail_id=" + invoiceDetailId);
					if (detailRowDt.Rows.Count > 0)
					{
						// invert qty
						detailRowDt.Rows[0]["qty"] = UTIL_Data.ToDecimal(detailRowDt.Rows[0]["qty"]) * -1;

						// invert amount exc vat
						detailRowDt.Rows[0]["net_amount_exc_vat"] = UTIL_Data.ToDecimal(detailRowDt.Rows[0]["net_amount_exc_vat"]) * -1;
						// Negated quantity and net amount make PostInvoiceDetail take its return
						// path, undoing the original sale movement.
						if (vO_PreSale.PostInvoiceDetail(invoiceNo, detailRowDt.Rows[0]))
						{
							decimal ttAmount = UTIL_Data.ToDecimal(detailRowDt.Rows[0]["net_amount_inc_vat"]);
							// net_amount_inc_vat is passed unchanged; PostRemovedRowReceipt
							// subtracts it itself.
							if (!vO_PreSale.PostRemovedRowReceipt(invoiceNo, ttAmount))
								result = false;
						}

						// prefetch of prepare lot 
						bool ut_presaleLot = UTIL_Data.ToBoolean(detailRowDt.Rows[0]["is_presale_lot"]);
						if (ut_presaleLot)
						{
							// update prepare count
							if (Presale != null) Presale();
						}
					}
				}


				// Delete row
				if (dTO_Sal_InvoiceDetail.Delete("invoice_detail_id=" + invoiceDetailId.ToString()) < 1) result = false;

				// A failed delete or receipt update skips the rebuild and leaves the stored totals
				// as they were.
				if (result)
				{
					// Re-calculate invoice totals
					if (Step1_RebuildInvoiceAmount(invoiceNo))
					{
						if (Step2_RebuildAllNetCurrencyOfInvoiceDetailAfterInvoiceDiscount(invoiceNo))
						{
							if (!Step3_RebuildInvoiceAmount(invoiceNo))
							{
								result = false;
							}
						}
						else
						{
							result = false;
						}
					}
					else
					{
						result = false;
					}
				}
			}
			catch
			{
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Takes a removed row's amount off the invoice receipt for the "C" and "D" receipt terms;
		/// other terms are left alone. A receipt whose net_receipt equals the amount exactly is
		/// deleted. Otherwise the first receipt found is reduced.
		/// </summary>
		public bool PostRemovedRowReceipt(string invoiceNo, decimal netAmountIncVat)
		{
			bool result = true;

			DTO_Sal_Invoice dTO_Invoice = new DTO_Sal_Invoice();
			dTO_Invoice.Connection = this.Connection;
			if (this.useTransaction) dTO_Invoice.SetTransaction(this.Transaction);

			DTO_Sal_Receipt dTO_Receipt = new DTO_Sal_Receipt();
			dTO_Receipt.Connection = this.Connection;
			if (this.useTransaction) dTO_Receipt.SetTransaction(this.Transaction);

			string receiptTerm = dTO_Invoice.GetReceiptTerm(invoiceNo);
			int receiptId = 0;
			try
			{
				if (receiptTerm == "C" || receiptTerm == "D")
				{
					// The amount goes into the SQL through decimal.ToString(), so it must match
					// the stored net_receipt exactly for the delete path to be taken.
					DataTable matchDt = dTO_Receipt.GetDataTable(new string[] { "receipt_id" }, "invoice_no='" + SqlText(invoiceNo) + "' AND net_receipt=" + netAmountIncVat.ToString());
					if (matchDt.Rows.Count > 0)
					{
						receiptId = UTIL_Data.ToInt32(matchDt.Rows[0]["receipt_id"]);
						if (!dTO_Receipt.Delete(receiptId))
							result = false;
					}
					else
					{
						DataTable receiptDt = dTO_Receipt.GetDataTable(new string[] { "receipt_id", "receipt", "net_receipt" }, "invoice_no='" + SqlText(invoiceNo) + "'");
						if (receiptDt.Rows.Count > 0)
						{
							receiptId = UTIL_Data.ToInt32(receiptDt.Rows[0]["receipt_id"]);
							decimal receiptAmount1 = UTIL_Data.ToDecimal(receiptDt.Rows[0]["receipt"]);
							decimal netReceiptAmount1 = UTIL_Data.ToDecimal(receiptDt.Rows[0]["net_receipt"]);
							// Example: receipt 500 with net 480, minus 80, becomes 420 and 400.
							decimal receiptAfterChange1 = receiptAmount1 - netAmountIncVat;
							decimal receiptAfterNetChange1 = netReceiptAmount1 - netAmountIncVat;

							dTO_Receipt.SetValue("receipt", receiptAfterChange1);
							dTO_Receipt.SetValue("net_receipt", receiptAfterNetChange1);

							if (dTO_Receipt.Update("receipt_id=" + receiptId.ToString()) < 1) result = false;
						}
					}
				}
			}
			catch
			{
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Posts one detail row into stock and returns false on failure, adding a message to
		/// postInvoiceErrMsg for most failures. For a normal lot it converts stock between units at
		/// the row's location until the sold unit can cover the quantity, then records a sale or,
		/// for a negative quantity, an adjustment. For a presale lot it updates pending and
		/// returned quantities and always records an adjustment.
		/// </summary>
		public bool PostInvoiceDetail(string invoiceNo, DataRow dataRow)
		{
			bool result = true;

			DTO_Sal_Invoice dTO_Sal_Invoice = new DTO_Sal_Invoice();
			dTO_Sal_Invoice.Connection = this.Connection;
			if (this.useTransaction) dTO_Sal_Invoice.SetTransaction(this.Transaction);

			string customerId = dTO_Sal_Invoice.GetCustomerId(invoiceNo);
			DateTime? sellingDate = dTO_Sal_Invoice.GetSellingDate(invoiceNo);
			// A null selling date makes this cast throw before the try, so that exception reaches
			// the caller.
			DateTime sellingDt = (DateTime)sellingDate;

			DTO_Sal_InvoiceDetail dTO_Sal_InvoiceDetail = new DTO_Sal_InvoiceDetail();
			dTO_Sal_InvoiceDetail.Connection = this.Connection;
			if (this.useTransaction) dTO_Sal_InvoiceDetail.SetTransaction(this.Transaction);

			VO_Item vO_Item = new VO_Item();
			vO_Item.Connection = this.Connection;
			if (this.useTransaction) vO_Item.SetTransaction(this.Transaction);

			VO_Unit vO_Unit = new VO_Unit();
			vO_Unit.Connection = this.Connection;
			if (this.useTransaction) vO_Unit.SetTransaction(this.Transaction);

			DTO_LotUnitData dTO_LotUnitData = new DTO_LotUnitData();
			dTO_LotUnitData.Connection = this.Connection;
			if (this.useTransaction) dTO_LotUnitData.SetTransaction(this.Transaction);

			DTO_LocOnhand dTO_LocOnhand = new DTO_LocOnhand();
			dTO_LocOnhand.Connection = this.Connection;
			if (this.useTransaction) dTO_LocOnhand.SetTransaction(this.Transaction);

			try
			{

				// Clears the conversion plan left by an earlier row so this row replays only its
				// own steps.
				Array.Resize<TempConversionData>(ref tempConversionData, 0);

				int invoiceDetailId = UTIL_Data.ToInt32(dataRow["invoice_detail_id"]);
				string itemCode = dataRow["item_code"].ToString();
				string ownerId = dataRow["owner_id"].ToString();
				string lotNo = dataRow["lot_no"].ToString();
				bool isPresaleLot = false;
				isPresaleLot = UTIL_Data.ToBoolean(dataRow["is_presale_lot"]);
				string unitId = dataRow["unit_id"].ToString();
				string locId = dataRow["loc_id"].ToString();
				decimal qty = UTIL_Data.ToDecimal(dataRow["qty"]);
				decimal amountExcVat = UTIL_Data.ToDecimal(dataRow["net_amount_exc_vat"]);

				// Loop for convert unit
				if (!isPresaleLot)
				{
					// skip this for presale lot because that lot is virtual and have any transactions

					// From existing unit
					decimal allowQty = 0;
					decimal requireQty = qty;

					// Onhand of the sold unit itself, later used to decide whether a conversion
					// plan is needed.
					decimal locOnhandQty = dTO_LocOnhand.GetLocationOnhand(itemCode, lotNo, locId, unitId);

					// find available onhand from big unit
					UnitConversionData[] uconv = vO_Unit.GetAllUnitConversion(itemCode, unitId);
					// Stays 0 when the sold unit is missing from the conversion list, which turns
					// off both conversion loops below.
					int unitScaleOrder = 0;
					for (int tmp1 = 0; tmp1 < uconv.Length; tmp1++)
					{
						// get current unit scale order
						if (uconv[tmp1].UnitId == unitId) unitScaleOrder = uconv[tmp1].ScaleOrder;

						decimal unitOnhand = dTO_LocOnhand.GetLocationOnhand(itemCode, lotNo, locId, uconv[tmp1].UnitId);
						uconv[tmp1].Onhand = unitOnhand;
						// AdaptiveOnhand is the onhand expressed in the base quantity through the
						// unit's Factor, rounded to the quantity precision.
						uconv[tmp1].AdaptiveOnhand = Math.Round(unitOnhand * uconv[tmp1].Factor, APP_Config.QtyDecimal);
					}

					decimal reqQtyInt = Math.Floor(qty);
					decimal reqQtyFloat = qty - reqQtyInt;
					decimal totalLargerAdaptiveOnhand = 0;
					// Only units with a lower scale order than the sold unit are added to the
					// stock available for conversion.
					for (int i = 0; i < uconv.Length; i++)
					{
						if (uconv[i].ScaleOrder < unitScaleOrder)
						{
							totalLargerAdaptiveOnhand = totalLargerAdaptiveOnhand + uconv[i].AdaptiveOnhand;
						}
					}
					decimal totalLargerAdaptiveQtyInt = Math.Floor(totalLargerAdaptiveOnhand);
					decimal totalLargerAdaptiveQtyFloat = totalLargerAdaptiveOnhand - totalLargerAdaptiveQtyInt;


					// Case 1: those units together hold at least the full quantity, so everything
					// is converted from them and nothing is taken from the sold unit's own stock.
					if (totalLargerAdaptiveOnhand >= qty)
					{
						// onhand in larger unit scale is definitely enough to perform conversion
						// it doesn't need to fetch onhand from the same unit
						allowQty = qty;
						requireQty = 0;

						// loop for convert unit that bigger than default
						int allowLoop = 0;
						// Walks positions 0 to unitScaleOrder - 2 in order and stops at the first
						// failure or once nothing is left to convert.
						while (result && allowQty > 0 && allowLoop < (unitScaleOrder - 1))
						{

							decimal convQty = 0;
							// Example: need 30; position 0 holds 2 at factor 12 (24), so all 2 are
							// converted and 6 remain. Position 1 holds 10 at factor 6 (60), so 6 /
							// 6 = 1 is converted.
							if (uconv[allowLoop].AdaptiveOnhand < allowQty)
							{
								// available qty is not enough to convert , i.e. onhand=20 pcs , sel=1 box (20pcs)
								convQty = uconv[allowLoop].Onhand;
								allowQty = allowQty - uconv[allowLoop].AdaptiveOnhand;
							}
							else
							{
								// available qty is enough to convert
								convQty = Math.Round(allowQty / uconv[allowLoop].Factor, APP_Config.QtyDecimal);
								allowQty = 0;
							}
							// Transaction info is cleared and set again for each source unit,
							// because every TrConvert moves stock out of a different unit.
							vO_Item.ClearTransactionInfo();
							if (!vO_Item.SetTransactionItemInfo(itemCode, ownerId, lotNo, uconv[allowLoop].UnitId))
							{
								result = false;
								postInvoiceErrMsg = postInvoiceErrMsg + (postInvoiceErrMsg != string.Empty ? Environment.NewLine : "") + "ไม่สามารถเตรียมข้อมูลสำหรับการแปลงหน่วยจาก " + uconv[allowLoop].UnitId + " เป็น " + unitId + " ได้";
							}
							if (result)
							{
								vO_Item.SetReferenceNumber(invoiceNo);
								if (!vO_Item.TrConvert(locId, convQty, unitId))
								{
									result = false;
									postInvoiceErrMsg = postInvoiceErrMsg + (postInvoiceErrMsg != string.Empty ? Environment.NewLine : "") + "ไม่สามารถทำการแปลงหน่วยจาก " + uconv[allowLoop].UnitId + " เป็น " + unitId + " ได้";
								}
							}

							allowLoop++;
						}

					}
					else
					{
						// Case 2: the lower-order units cannot cover all of it but can cover the
						// fraction. Example: qty 5.5 with 2.3 available converts 1.5 (the 0.5
						// fraction plus one whole) and keeps 0.8, leaving 4 to come from the sold
						// unit.
						if (totalLargerAdaptiveOnhand >= reqQtyFloat)
						{
							// onhand in larger unit scale is enough to perform fraction conversion
							decimal remQty__ = totalLargerAdaptiveOnhand - reqQtyFloat;
							requireQty = qty - reqQtyFloat;

							decimal wholeRemQty = Math.Floor(remQty__);

							requireQty = requireQty - wholeRemQty;
							remQty__ = remQty__ - wholeRemQty;

							allowQty = totalLargerAdaptiveOnhand - remQty__;
						}
						else
						{
							// Not even the fraction can be covered, so nothing is converted and
							// the whole quantity must come from the sold unit.
							allowQty = 0;
							requireQty = qty;
						}


						// loop for convert unit that bigger than default
						int allowLoop = 0;
						while (result && allowQty > 0 && allowLoop < (unitScaleOrder - 1))
						{
							decimal convQty = 0;
							if (uconv[allowLoop].AdaptiveOnhand < allowQty)
							{
								// available qty is not enough to convert , i.e. onhand=20 pcs , sel=1 box (20pcs)
								convQty = uconv[allowLoop].Onhand;
								allowQty = allowQty - uconv[allowLoop].AdaptiveOnhand;
							}
							else
							{
								// available qty is enough to convert
								convQty = Math.Round(allowQty / uconv[allowLoop].Factor, APP_Config.QtyDecimal);
								allowQty = 0;
							}
							vO_Item.ClearTransactionInfo();
							if (!vO_Item.SetTransactionItemInfo(itemCode, ownerId, lotNo, uconv[allowLoop].UnitId))
							{
								result = false;
								postInvoiceErrMsg = postInvoiceErrMsg + (postInvoiceErrMsg != string.Empty ? Environment.NewLine : "") + "ไม่สามารถเตรียมข้อมูลสำหรับการแปลงหน่วยจาก " + uconv[allowLoop].UnitId + " เป็น " + unitId + " ได้";
							}
							if (result)
							{
								vO_Item.SetReferenceNumber(invoiceNo);
								if (!vO_Item.TrConvert(locId, convQty, unitId))
								{
									result = false;
									postInvoiceErrMsg = postInvoiceErrMsg + (postInvoiceErrMsg != string.Empty ? Environment.NewLine : "") + "ไม่สามารถทำการแปลงหน่วยจาก " + uconv[allowLoop].UnitId + " เป็น " + unitId + " ได้";
								}
							}
							allowLoop++;
						}

						// Leftover quantity that the sold unit's onhand cannot cover triggers a
						// conversion plan. The plan is replayed last to first so each source is
						// filled before it is converted.
						if (requireQty > 0)
						{
							// if convert from this unit to sale unit was not enough to execute
							// ....then check if onhand from any upper unit was enough or not
							if (locOnhandQty < requireQty)
							{
								// if onhand is not enough, try to get it from any other larger unit
								if (build_conversiondata_from_larger_unit(ref uconv, unitScaleOrder, itemCode, ownerId, lotNo, unitId, requireQty))
								{
									// run up
									for (int tmpX = tempConversionData.Length - 1; tmpX >= 0; tmpX--)
									{
										vO_Item.ClearTransactionInfo();
										if (!vO_Item.SetTransactionItemInfo(itemCode, ownerId, lotNo, tempConversionData[tmpX].FromUnitId))
										{
											result = false;
											postInvoiceErrMsg = postInvoiceErrMsg + (postInvoiceErrMsg != string.Empty ? Environment.NewLine : "") + "ไม่สามารถเตรียมข้อมูลสำหรับการแปลงหน่วยจาก " + tempConversionData[tmpX].FromUnitId + " เป็น " + tempConversionData[tmpX].ToUnitId + " ได้";
										}
										if (result)
										{
											vO_Item.SetReferenceNumber(invoiceNo);
											if (!vO_Item.TrConvert(locId, tempConversionData[tmpX].ConversionQty, tempConversionData[tmpX].ToUnitId))
											{
												result = false;
												postInvoiceErrMsg = postInvoiceErrMsg + (postInvoiceErrMsg != string.Empty ? Environment.NewLine : "") + "ไม่สามารถทำการแปลงหน่วยจาก " + tempConversionData[tmpX].FromUnitId + " เป็น " + tempConversionData[tmpX].ToUnitId + " ได้";
											}
										}
									}

								}
								else
								{
									// RELEASED BECAUSE FURTHER ACTIONS WILL FETCH FROM OTHER LOCATION
								}
							}
						}
					}
				}


				// The sale or adjustment runs only when every conversion succeeded.
				if (result)
				{
					vO_Item.ClearTransactionInfo();
					vO_Item.SetReferenceNumber(invoiceNo);
					// The movement is dated with the invoice's selling date, not the current time.
					vO_Item.SetTransactionDateTime(sellingDt);
					if (!vO_Item.SetTransactionItemInfo(itemCode, ownerId, lotNo, unitId)) result = false;
					if (result)
					{
						if (!isPresaleLot)
						{
							// do normally sale
							if (qty > 0)
							{
								// A positive quantity is sold at the row's net amount excluding
								// VAT to the invoice's customer.
								if (!vO_Item.TrSale(locId, qty, amountExcVat, customerId))
								{
									result = false;
									postInvoiceErrMsg = postInvoiceErrMsg + (postInvoiceErrMsg != string.Empty ? Environment.NewLine : "") + "ไม่สามารถบันทึกรายการขาย (" + itemCode + ") ได้";
								}

								// [3 Jan 2012] mod for return new presale line
								if (result)
								{
									dTO_Sal_InvoiceDetail.ClearValues();
									// pending_qty is written as formatted text, which is why the
									// presale queries compare it with '0'.
									dTO_Sal_InvoiceDetail.SetValue("pending_qty", UTIL_Data.ToProperText(qty, APP_Config.QtyDecimal));
									if (!(dTO_Sal_InvoiceDetail.Update("invoice_detail_id=" + invoiceDetailId.ToString()) > 0))
									{
										result = false;
										postInvoiceErrMsg = postInvoiceErrMsg + (postInvoiceErrMsg != string.Empty ? Environment.NewLine : "") + "ไม่สามารถปรับปรุงจำนวนขายล่วงหน้าคงค้างในแถวที่ " + invoiceDetailId.ToString() + " ได้";
									}
								}
							}
							else
							{
								// do reversal (return)
								decimal unitCost = dTO_LotUnitData.GetLotUnitCost(lotNo, unitId);
								// Example: unit cost 12.5 and qty -4 give a cost of 50 for the
								// positive adjustment of 4.
								decimal costExcVat = Math.Round(unitCost * qty * -1, APP_Config.CurrencyDecimal);
								vO_Item.SetReasonId("A04");
								if (!vO_Item.TrAdjust(locId, qty * -1, costExcVat))
								{
									result = false;
									postInvoiceErrMsg = postInvoiceErrMsg + (postInvoiceErrMsg != string.Empty ? Environment.NewLine : "") + "ไม่สามารถปรับยอดรับคืนสินค้า (" + itemCode + ") เข้าคลังได้";
								}
							}

						}
						else
						{
							// do prepare sale
							if (qty > 0)
							{
								// DO NOTHING ON LOT , ONLY UPDATE
								dTO_Sal_InvoiceDetail.ClearValues();
								// A presale lot has no stock movement for the sale itself; only
								// the pending quantity is recorded here.
								dTO_Sal_InvoiceDetail.SetValue("pending_qty", UTIL_Data.ToProperText(qty, APP_Config.QtyDecimal));
								if (!(dTO_Sal_InvoiceDetail.Update("invoice_detail_id=" + invoiceDetailId.ToString()) > 0))
								{
									result = false;
									postInvoiceErrMsg = postInvoiceErrMsg + (postInvoiceErrMsg != string.Empty ? Environment.NewLine : "") + "ไม่สามารถปรับปรุงจำนวนขายล่วงหน้าคงค้างในแถวที่ " + invoiceDetailId.ToString() + " ได้";
								}
							}
							else
							{
								// finding the pending-qty , return will deduct only these quantity in order to create new return presale row 
								//[3 Jan 2012 mod]
								DataTable dtPostInv = dTO_Sal_InvoiceDetail.GetJoinDataTable(new string[] { "inv_lot" }, new string[] { "a.lot_no", "b.lot_no" }, new JoinType[] { JoinType.InnerJoin }, new string[] { "a.invoice_detail_id", "a.return_qty", "a.pending_qty", "a.unit_id" }, "a.item_code='" + SqlText(itemCode) + "' AND b.is_presale_lot AND a.pending_qty<>'0' AND a.invoice_no<>'" + SqlText(invoiceNo) + "'", new string[] { "a.invoice_detail_id" }, true);
								// Earlier presale rows of this item on other invoices are read in
								// invoice_detail_id order, and the return is taken from their
								// pending quantities.
								if (dtPostInv.Rows.Count > 0)
								{
									decimal neededQty = Math.Abs(qty);
									decimal tempQty___ = neededQty;
									for (int rowIdx = 0; rowIdx < dtPostInv.Rows.Count; rowIdx++)
									{
										decimal returnQty_iii = UTIL_Data.ToDecimal(dtPostInv.Rows[rowIdx]["return_qty"]);
										decimal pendingQty_iii = UTIL_Data.ToDecimal(dtPostInv.Rows[rowIdx]["pending_qty"]);
										string unitId_iii = dtPostInv.Rows[rowIdx]["unit_id"].ToString();
										// Pending and returned quantities are converted into this
										// row's unit so they can be compared with the quantity
										// still to return.
										decimal returnLowestQty_iii = vO_Unit.GetConversionQty(itemCode, returnQty_iii, unitId_iii, unitId);
										decimal pendingLowestQty_iii = vO_Unit.GetConversionQty(itemCode, pendingQty_iii, unitId_iii, unitId);

										dTO_Sal_InvoiceDetail.ClearValues();
										// Example, one unit: returning 5 against pending 3 then 4.
										// The first row goes to pending 0 with return +3, leaving
										// 2. The second goes to pending 2 with return +2, leaving
										// 0, and any later row ends the loop.
										if (pendingLowestQty_iii < tempQty___)
										{
											// need to convert into smallest unit to add qty (must)
											decimal returnQtyAdded_iii = vO_Unit.GetConversionQty(itemCode, returnLowestQty_iii + pendingLowestQty_iii, unitId, unitId_iii);

											// post the entire qty into this row

											dTO_Sal_InvoiceDetail.ClearValues();
											dTO_Sal_InvoiceDetail.SetValue("return_qty", UTIL_Data.ToProperText(returnQtyAdded_iii, APP_Config.QtyDecimal));
											dTO_Sal_InvoiceDetail.SetValue("pending_qty", "0");
											if (!(dTO_Sal_InvoiceDetail.Update("invoice_detail_id=" + dtPostInv.Rows[rowIdx]["invoice_detail_id"].ToString()) > 0))
											{
												result = false;
												postInvoiceErrMsg = postInvoiceErrMsg + (postInvoiceErrMsg != string.Empty ? Environment.NewLine : "") + "ไม่สามารถปรับปรุงจำนวนขายล่วงหน้าคงค้างในแถวที่ " + dtPostInv.Rows[rowIdx]["invoice_detail_id"].ToString() + " ได้";
											}
											else
											{
												tempQty___ = tempQty___ - pendingLowestQty_iii;
											}
										}
										else
										{
											// A row that covers the rest moves only the remaining
											// quantity and leaves the rest pending.
											if (tempQty___ > 0)
											{
												// need to convert into target unit to sub qty (must)
												decimal pendingAddedQty_iii = vO_Unit.GetConversionQty(itemCode, pendingLowestQty_iii - tempQty___, unitId, unitId_iii);
												decimal returnAddedQty_iii = vO_Unit.GetConversionQty(itemCode, returnLowestQty_iii + tempQty___, unitId, unitId_iii);

												dTO_Sal_InvoiceDetail.ClearValues();
												dTO_Sal_InvoiceDetail.SetValue("return_qty", UTIL_Data.ToProperText(returnAddedQty_iii, APP_Config.QtyDecimal));
												dTO_Sal_InvoiceDetail.SetValue("pending_qty", UTIL_Data.ToProperText(pendingAddedQty_iii, APP_Config.QtyDecimal));
												if (!(dTO_Sal_InvoiceDetail.Update("invoice_detail_id=" + dtPostInv.Rows[rowIdx]["invoice_detail_id"].ToString()) > 0))
												{
													result = false;
													postInvoiceErrMsg = postInvoiceErrMsg + (postInvoiceErrMsg != string.Empty ? Environment.NewLine : "") + "ไม่สามารถปรับปรุงจำนวนขายล่วงหน้าคงค้างในแถวที่ " + dtPostInv.Rows[rowIdx]["invoice_detail_id"].ToString() + " ได้";
												}
												else
												{
													tempQty___ = 0;
												}
											}
											else
											{
												break;
											}
										}
									}

									// Quantity no earlier row could take is stored as pending on
									// this row.
									if (tempQty___ > 0)
									{
										// if return qty still does not be exhausted , update last row. this pending will create later
										dTO_Sal_InvoiceDetail.ClearValues();

										dTO_Sal_InvoiceDetail.SetValue("pending_qty", UTIL_Data.ToProperText(tempQty___));
										if (!(dTO_Sal_InvoiceDetail.Update("invoice_detail_id=" + invoiceDetailId.ToString()) > 0))
										{
											result = false;
											postInvoiceErrMsg = postInvoiceErrMsg + (postInvoiceErrMsg != string.Empty ? Environment.NewLine : "") + "ไม่สามารถปรับปรุงจำนวนขายล่วงหน้าคงค้างในแถวที่ " + invoiceDetailId.ToString() + " ได้";
										}
									}
								}
							}

							// do anyway
							vO_Item.SetReasonId("A05");
							// Runs for positive and negative presale rows alike, always with the
							// quantity negated and a cost of 0.
							if (!vO_Item.TrAdjust(locId, qty * -1, 0))
							{
								result = false;
								postInvoiceErrMsg = postInvoiceErrMsg + (postInvoiceErrMsg != string.Empty ? Environment.NewLine : "") + "ไม่สามารถปรับยอดตัดสต็อคสินค้า (" + itemCode + ") ที่ถูกขายก่อนรับเข้าคลังได้";
							}
						}
					}
				}
			}
			catch (Exception exc)
			{
				// Exceptions are shown immediately with item and lot, besides making the result
				// false.
				result = false;
				string errMsg = exc.Message;
				string errMsg2 = "เกิดความผิดพลาดขึ้นในขั้นตอนการบันทึกรายการสินค้ารหัส " + dataRow["item_code"].ToString() + " หมายเลขล็อต " + dataRow["lot_no"].ToString() + Environment.NewLine + Environment.NewLine + errMsg;
				MessageBox.Show(errMsg2, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

			return result;
		}

		/// <summary>
		/// Completes an invoice. For the "D" term it saves card details first. It then posts every
		/// detail row, inserts the receipt for "C" and "D" from the receipt fields, and marks
		/// receipt status, sold status, client id and selling time. Each step runs only if all
		/// earlier ones succeeded. Earlier writes are not undone here, and any failure ends in one
		/// error box that includes postInvoiceErrMsg.
		/// </summary>
		public bool PostInvoice(string invoiceNo, DateTime saleDateTime)
		{
			bool result = true;
			postInvoiceErrMsg = string.Empty;

			try
			{
				DTO_Sal_Invoice dTO_Sal_Invoice = new DTO_Sal_Invoice();
				dTO_Sal_Invoice.Connection = this.Connection;
				if (this.useTransaction) dTO_Sal_Invoice.SetTransaction(this.Transaction);

				string receiptTerm = dTO_Sal_Invoice.GetReceiptTerm(invoiceNo);

				DTO_Sal_InvoiceDetail dTO_Sal_InvoiceDetail = new DTO_Sal_InvoiceDetail();
				dTO_Sal_InvoiceDetail.Connection = this.Connection;
				if (this.useTransaction) dTO_Sal_InvoiceDetail.SetTransaction(this.Transaction);

				DTO_Sal_Receipt dTO_Receipt = new DTO_Sal_Receipt();
				dTO_Receipt.Connection = this.Connection;
				if (this.useTransaction) dTO_Receipt.SetTransaction(this.Transaction);

				DTO_Fin_Card dTO_CardComplete = new DTO_Fin_Card();
				dTO_CardComplete.Connection = this.Connection;
				if (this.useTransaction) dTO_CardComplete.SetTransaction(this.Transaction);

				// Card data is only handled for the "D" term and uses CardNumber, CardOwnerCode,
				// CardTypeId and CardNote as set by the caller.
				if (receiptTerm == "D")
				{

					// Save or update card info into fin_card
					CardInfo cardInfo = dTO_CardComplete.GetCardInfo(this.CardNumber);
					// An empty CardNo from GetCardInfo is treated as a new card to insert;
					// otherwise only changed fields are written.
					if (cardInfo.CardNo != string.Empty)
					{
						// update card
						bool isCardChanged = false;
						if (cardOwnerCode != cardInfo.CardOwnerCode)
						{
							dTO_CardComplete.SetValue("card_owner_code", this.cardOwnerCode);
							isCardChanged = true;
						}
						if (cardTypeId != cardInfo.CardTypeId)
						{
							dTO_CardComplete.SetValue("card_type_id", this.cardTypeId);
							isCardChanged = true;
						}
						if (cardNote != cardInfo.Note)
						{
							dTO_CardComplete.SetValue("note", this.cardNote);
							isCardChanged = true;
						}

						if (isCardChanged)
						{
							if (!(dTO_CardComplete.Update("card_no='" + SqlText(this.CardNumber) + "'") > 0))
							{
								postInvoiceErrMsg = postInvoiceErrMsg + (postInvoiceErrMsg != string.Empty ? Environment.NewLine : "") + "ไม่สามารถบันทึกข้อมูลบัตรเครดิตได้ !";
								result = false;
							}
						}
					}
					else
					{
						// Create card
						dTO_CardComplete.SetValue("card_no", this.CardNumber);
						// A new card is linked to the invoice's customer.
						dTO_CardComplete.SetValue("customer_id", dTO_Sal_Invoice.GetCustomerId(invoiceNo));
						dTO_CardComplete.SetValue("card_owner_code", this.cardOwnerCode);
						dTO_CardComplete.SetValue("card_type_id", this.cardTypeId);
						dTO_CardComplete.SetValue("note", this.cardNote);
						if (!(dTO_CardComplete.Insert() > 0))
						{
							postInvoiceErrMsg = postInvoiceErrMsg + (postInvoiceErrMsg != string.Empty ? Environment.NewLine : "") + "ไม่สามารถบันทึกข้อมูลบัตรเครดิตได้ !";
							result = false;
						}
					}
				}

				if (result)
				{
					// Filter only affect row
					DataTable di___ = dTO_Sal_InvoiceDetail.GetJoinDataTable(new string[] { "inv_lot" }, new string[] { "lot_no", "lot_no" }, new JoinType[] { JoinType.InnerJoin }, new string[] { "a.*", "b.is_presale_lot" }, "a.invoice_no='" + SqlText(invoiceNo) + "'");
					// Inner join with inv_lot: rows whose lot has no lot record are not posted.
					if (di___.Rows.Count > 0)
					{
						for (int jt = 0; jt < di___.Rows.Count; jt++)
						{
							// Post invoice detail
							if (!PostInvoiceDetail(invoiceNo, di___.Rows[jt]))
							{
								// Posting stops at the first failed row; rows posted before it
								// stay posted.
								result = false; break;
							}
						}
					}
				}

				// Create receipt
				if (result)
				{
					if (receiptTerm == "C" || receiptTerm == "D")
					{
						// Create receipt

						dTO_Receipt.SetValue("invoice_no", invoiceNo);
						dTO_Receipt.SetValue("receipt_date", saleDateTime);
						dTO_Receipt.SetValue("receipt_type", receiptTerm);
						if (receiptTerm == "D")
						{
							dTO_Receipt.SetValue("card_cheque_no", this.cardNumber);
						}
						// netReceipt is derived by the property setters, so ReceiptAmount and
						// ChangeAmount must already hold the final values.
						dTO_Receipt.SetValue("receipt", this.receiptAmount);
						dTO_Receipt.SetValue("change", this.changeAmount);
						dTO_Receipt.SetValue("net_receipt", this.netReceipt);
						if (!(dTO_Receipt.Insert() > 0)) result = false;
					}
				}

				// Clear receipt adding status
				if (result)
				{
					if (receiptTerm == "C" || receiptTerm == "D")
					{
						if (!dTO_Sal_Invoice.SetReceiptStatus(invoiceNo, "Y")) result = false;
					}
				}

				// Update status from 'Q' to 'S'
				if (result)
				{
					// Status, client id and selling time are written only after stock and receipt
					// posting succeeded.
					if (!dTO_Sal_Invoice.SetInvoiceStatus(invoiceNo, InvoiceStatus.Sold)) result = false;
				}

				// Set Client Id
				if (result)
				{
					if (!dTO_Sal_Invoice.SetClientId(invoiceNo, APP_Config.ClientId)) result = false;
				}

				// Update sale datetime
				if (result)
				{
					if (!dTO_Sal_Invoice.SetSellingDateTime(invoiceNo, saleDateTime)) result = false;
				}
			}
			catch
			{
				result = false;
			}

			// The message box is shown inside this method, so callers need not show their own.
			if (!result)
			{
				MessageBox.Show((postInvoiceErrMsg != string.Empty ? postInvoiceErrMsg + Environment.NewLine : "") + "ไม่สามารถบันทึกการขายได้ !", "พบข้อผิดพลาด", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
			}

			return result;
		}

		/// <summary>
		/// Builds a report table with one row per client (terminal), ordered by client_id, for a
		/// single day. For each payment term it holds sales, two kinds of refund, their sum and the
		/// net, plus overall totals and two profit figures. All values come from the detail and
		/// goods return tables.
		/// </summary>
		public DataTable GetDailySaleSummaryDetailReportData(DateTime date)
		{
			// The table has 22 columns: client id and description, five for each of the three
			// receipt terms, three totals and two profits.
			DataTable dt = new DataTable();
			DataColumn dc;

			// define columns
			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Int32");
			dc.ColumnName = "client_id";
			dt.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.String");
			dc.ColumnName = "client_desc";
			dt.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Decimal");
			dc.ColumnName = "sale_cash";
			dt.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Decimal");
			dc.ColumnName = "refund_cash1";
			dt.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Decimal");
			dc.ColumnName = "refund_cash2";
			dt.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Decimal");
			dc.ColumnName = "refund_cash";
			dt.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Decimal");
			dc.ColumnName = "net_cash";
			dt.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Decimal");
			dc.ColumnName = "sale_credit";
			dt.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Decimal");
			dc.ColumnName = "refund_credit1";
			dt.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Decimal");
			dc.ColumnName = "refund_credit2";
			dt.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Decimal");
			dc.ColumnName = "refund_credit";
			dt.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Decimal");
			dc.ColumnName = "net_credit";
			dt.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Decimal");
			dc.ColumnName = "sale_ccard";
			dt.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Decimal");
			dc.ColumnName = "refund_ccard1";
			dt.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Decimal");
			dc.ColumnName = "refund_ccard2";
			dt.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Decimal");
			dc.ColumnName = "refund_ccard";
			dt.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Decimal");
			dc.ColumnName = "net_ccard";
			dt.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Decimal");
			dc.ColumnName = "tt_sale";
			dt.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Decimal");
			dc.ColumnName = "tt_refund";
			dt.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Decimal");
			dc.ColumnName = "tt_net";
			dt.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Decimal");
			dc.ColumnName = "profit1";
			dt.Columns.Add(dc);

			dc = new DataColumn();
			dc.DataType = System.Type.GetType("System.Decimal");
			dc.ColumnName = "profit2";
			dt.Columns.Add(dc);


			// call dtos
			DTO_Sys_Client dTO_Sys_Client = new DTO_Sys_Client();
			dTO_Sys_Client.Connection = this.Connection;
			if (this.useTransaction) dTO_Sys_Client.SetTransaction(this.Transaction);

			DTO_Sal_InvoiceDetail dTO_Sal_InvoiceDetail = new DTO_Sal_InvoiceDetail();
			dTO_Sal_InvoiceDetail.Connection = this.Connection;
			if (this.useTransaction) dTO_Sal_InvoiceDetail.SetTransaction(this.Transaction);

			DTO_GoodsReturnRow dTO_RetDetail = new DTO_GoodsReturnRow();
			dTO_RetDetail.Connection = this.Connection;
			if (this.useTransaction) dTO_RetDetail.SetTransaction(this.Transaction);

			// get client (terminal) -> this board must be sort by client_id
			DataTable ot = dTO_Sys_Client.GetDataTable(new string[] { "client_id", "client_desc" }, string.Empty, new string[] { "client_id" });
			// A client with no sales that day still gets a row, with zeros.
			for (int i = 0; i < ot.Rows.Count; i++)
			{
				// create row
				DataRow nn = dt.NewRow();

				// get data
				int clientId = UTIL_Data.ToInt32(ot.Rows[i]["client_id"]);

				nn["client_id"] = clientId;
				nn["client_desc"] = ot.Rows[i]["client_desc"].ToString();

				// cash
				decimal i_sale_cash = dTO_Sal_InvoiceDetail.GetSumOfNetAmountIncVat(clientId, date, SignedNumber.Positive, InvoiceStatus.Sold, ReceiptTerm.Cash);
				// Negative invoice lines are summed and negated, so refund_cash1 is positive.
				// Example: sales 1000, negative lines -50 and posted returns 30 give a refund of
				// 80 and a net of 920.
				decimal i_refund_cash1 = dTO_Sal_InvoiceDetail.GetSumOfNetAmountIncVat(clientId, date, SignedNumber.Negative, InvoiceStatus.Sold, ReceiptTerm.Cash) * -1;
				decimal i_refund_cash2 = dTO_RetDetail.GetSumOfNetAmountIncVat(clientId, date, RefundStatus.Posted, ReceiptTerm.Cash);
				decimal i_refund_cash = i_refund_cash1 + i_refund_cash2;
				decimal i_cash_amount = i_sale_cash - i_refund_cash;

				nn["sale_cash"] = i_sale_cash;
				nn["refund_cash1"] = i_refund_cash1;
				nn["refund_cash2"] = i_refund_cash2;
				nn["refund_cash"] = i_refund_cash;
				nn["net_cash"] = i_cash_amount;

				// credit
				decimal i_sale_credit = dTO_Sal_InvoiceDetail.GetSumOfNetAmountIncVat(clientId, date, SignedNumber.Positive, InvoiceStatus.Sold, ReceiptTerm.Credit);
				decimal i_refund_credit1 = dTO_Sal_InvoiceDetail.GetSumOfNetAmountIncVat(clientId, date, SignedNumber.Negative, InvoiceStatus.Sold, ReceiptTerm.Credit) * -1;
				decimal i_refund_credit2 = dTO_RetDetail.GetSumOfNetAmountIncVat(clientId, date, RefundStatus.Posted, ReceiptTerm.Credit);
				decimal i_refund_credit = i_refund_credit1 + i_refund_credit2;
				decimal i_credit_amount = i_sale_credit - i_refund_credit;

				nn["sale_credit"] = i_sale_credit;
				nn["refund_credit1"] = i_refund_credit1;
				nn["refund_credit2"] = i_refund_credit2;
				nn["refund_credit"] = i_refund_credit;
				nn["net_credit"] = i_credit_amount;

				// credit card
				decimal i_sale_ccard = dTO_Sal_InvoiceDetail.GetSumOfNetAmountIncVat(clientId, date, SignedNumber.Positive, InvoiceStatus.Sold, ReceiptTerm.CreditCard);
				decimal i_refund_ccard1 = dTO_Sal_InvoiceDetail.GetSumOfNetAmountIncVat(clientId, date, SignedNumber.Negative, InvoiceStatus.Sold, ReceiptTerm.CreditCard) * -1;
				decimal i_refund_ccard2 = dTO_RetDetail.GetSumOfNetAmountIncVat(clientId, date, RefundStatus.Posted, ReceiptTerm.CreditCard);
				decimal i_refund_ccard = i_refund_ccard1 + i_refund_ccard2;
				decimal i_ccard_amount = i_sale_ccard - i_refund_ccard;

				nn["sale_ccard"] = i_sale_ccard;
				nn["refund_ccard1"] = i_refund_ccard1;
				nn["refund_ccard2"] = i_refund_ccard2;
				nn["refund_ccard"] = i_refund_ccard;
				nn["net_ccard"] = i_ccard_amount;

				// total
				nn["tt_sale"] = i_sale_cash + i_sale_credit + i_sale_ccard;
				// Totals add the three receipt terms; refunds are already positive, so tt_net
				// equals tt_sale - tt_refund.
				nn["tt_refund"] = i_refund_cash + i_refund_credit + i_refund_ccard;
				nn["tt_net"] = i_cash_amount + i_credit_amount + i_ccard_amount;

				// Get profit .. This Profit will be valid only stock costing method is LCM(lot cost method) !
				decimal profit1 = dTO_Sal_InvoiceDetail.GetSumProfit(clientId, date, date , false);
				// Both profits cover the same day, passed as start and end date, and differ only
				// in the boolean flag given to GetSumProfit.
				decimal profit2 = dTO_Sal_InvoiceDetail.GetSumProfit(clientId, date, date , true);

				decimal lostProfit = dTO_RetDetail.GetSumLostProfit(clientId, date, date);
				// Only profit2 is reduced by the profit lost on that day's goods returns.
				profit2 -= lostProfit;

				nn["profit1"] = profit1;
				nn["profit2"] = profit2;

				// add row to datatable
				dt.Rows.Add(nn);
			}

			return dt;
		}
	}
}
