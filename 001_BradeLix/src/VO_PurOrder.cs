/*
 * Reads and writes purchase order status in the pur_order table and in its detail rows. It does
 * this through DTO_Pur_Order and DTO_Pur_OrderDetail objects, each bound to the base class's
 * Connection and, when useTransaction is set, to its Transaction. Changing a row's status goes
 * through set_row_status, which then calls ReCheckOrderStatus. That method recomputes the header
 * status from whether any 'O' and any 'R' rows remain, and writes it unless the order holds 'C'.
 * The GetOrderStatus and GetRowStatus readers each run one query per call, and the Is* predicates
 * compare their result to a fixed code.
 */
using System;
using System.Windows.Forms;

namespace BradeLix
{
	public  class VO_PurOrder : VO_BASE
	{
		/// <summary>
		/// Sets TableName on the base to "pur_order"; the DTO calls below use their own DTO classes
		/// rather than this value.
		/// </summary>
		public VO_PurOrder()
		{
			TableName = "pur_order";
		}
		/// <summary>
		/// Order amounts handed back unchanged by GetTotalAmount, GetvatRate, GetVatAmount and
		/// GetNetAmount; every read returns the stored field with no recalculation.
		/// </summary>
		private decimal totalAmount = 0;
		private decimal vatRate = 0;
		private decimal vatAmount = 0;
		private decimal netAmount = 0;
		private decimal originalDetailActualValue = 0;
		/// <summary>
		/// Read-only view of originalDetailActualValue; this class offers no setter for it.
		/// </summary>
		public decimal OriginalDetailActualValue
		{
			get
			{
				return originalDetailActualValue;
			}
		}

		#region Private methods
		/// <summary>
		/// ใส่เครื่องหมายคำพูดซ้ำเพื่อใช้ค่าในเงื่อนไข SQL
		/// </summary>
		private static string
		sql_quote(string value)
		{
			// Doubles each single quote so the value can sit inside a '...' literal in the WHERE
			// strings built below, e.g. O'Neil becomes O''Neil; a null value becomes an empty
			// string instead of throwing.
			return value == null ? string.Empty : value.Replace("'", "''");
		}
		/// <summary>
		/// ปรับสถานะใบสั่งซื้อ
		/// </summary>
		private Boolean
		set_order_status(string poNo, string orderStatus)
		{
			// Writes the code straight to the header without looking at the detail rows; returns
			// false when Update reports no affected row, such as an unknown po_no.
			Boolean ret = true;
			DTO_Pur_Order dto = new DTO_Pur_Order();
			dto.Connection							= Connection;
			// Joining the caller's transaction keeps this update in the same unit of work as the
			// caller's other DTO calls on this object.
			if (useTransaction) dto.SetTransaction(Transaction);
			dto.SetValue("order_status", orderStatus);

			if (dto.Update("po_no='" + sql_quote(poNo) + "'") <= 0) ret = false;


			return ret;
		}
		/// <summary>
		/// ปรับสถานะรายการ
		/// </summary>
		private Boolean
		set_row_status(int poDetailId, string rowStatus)
		{
			// Updates one detail row by its numeric id, which needs no quoting. On success it
			// recomputes and stores the header status.
			Boolean ret = true;
			DTO_Pur_OrderDetail dto = new DTO_Pur_OrderDetail();
			dto.Connection							= Connection;
			if (useTransaction) dto.SetTransaction(Transaction);
			dto.SetValue("row_status", rowStatus);

			if (dto.Update("po_detail_id=" + poDetailId.ToString()) <= 0) ret = false;

			if (ret)
			{
				// The two-argument overload passes allowClosed = true, so a PO left with received
				// rows and no open rows becomes 'L'. A failed header write only shows a message
				// box and does not change this method's return value.
				ReCheckOrderStatus(dto.GetPoNo(poDetailId), true);
			}
			return ret; 
		}
		#endregion

		#region public methods
		/// <summary>
		/// ตรวจสอบว่าเลขที่ใบสั่งซื้อนี้มีอยู่ในระบบ ?
		/// </summary>
		public Boolean
		TestPoNumberExists(string poNo, bool showAlertMessage)
		{
			// Returns true when the PO number exists. When it is missing, it returns false and, if
			// showAlertMessage is set, first shows a modal warning naming the number.
			Boolean ret = true;
			DTO_Pur_Order dto = new DTO_Pur_Order();
			dto.Connection							= Connection;
			if (useTransaction) dto.SetTransaction(Transaction);

			if (!dto.PurchaseOrderExists(poNo))
			{
				ret = false;
				if (showAlertMessage)
				{
					MessageBox.Show("ไม่พบใบสั่งซื้อเลขที่ '" + poNo + "' ในฐานข้อมูล.",
						"คำเตือน",
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button1);
				}
			}
			return	ret;

		}

		public string
		ReCheckOrderStatus(string poNo, bool updateStatus)
		{
			// Convenience overload that always allows the closed result 'L'.
			return ReCheckOrderStatus(poNo, true, updateStatus);
		}
		/// <summary>
		/// คำนวณสถานะใบสั่งซื้อใหม่
		/// </summary>
		/// <param name="updateStatus">true=บันทึกสถานะลงใบสั่งซื้อทันที</param>
		public string
		ReCheckOrderStatus(string poNo, Boolean allowClosed, bool updateStatus)
		{
			// Derives the header status from two existence checks on detail rows. thr1 is set when
			// any row is 'O', and thr2 when any row is 'R'. Rows in any other status, such as 'C',
			// count toward neither. For example, rows {O, R, C} give "R"; {R, C} give "L", or "R"
			// when allowClosed is false; {O} gives "O"; {C} or no rows gives "N".
			string ret = string.Empty;
			bool thr1 = false;
			bool thr2 = false;
			DTO_Pur_OrderDetail dto1 = new DTO_Pur_OrderDetail();

			// Only po_detail_id is fetched because the checks need only the row count, not row
			// content.
			string[] strFld1 = { "po_detail_id" };
			System.Data.DataTable dt01;

			dto1.Connection							= Connection;
			if (useTransaction) dto1.SetTransaction(Transaction);

			// นับว่ามีรายการค้างรับ และรายการที่รับแล้วบ้าง
			dt01 = dto1.GetDataTable(strFld1, "po_no='" + sql_quote(poNo) + "' AND row_status='O'");
			if (dt01.Rows.Count > 0) thr1 = true;


			dt01 = dto1.GetDataTable(strFld1, "po_no='" + sql_quote(poNo) + "' AND row_status='R'");

			if (dt01.Rows.Count > 0) thr2 = true;

			DTO_Pur_Order dto2 = new DTO_Pur_Order();
			dto2.Connection							= Connection;
			if (useTransaction) dto2.SetTransaction(Transaction);


			//คำนวณสถานะใหม่ให้
			if (thr1 && thr2)
			{
				ret = "R";
			}
			else
			if (thr1)
			{
				ret = "O";
			}
			else
			if (thr2)
			{
				if(allowClosed)		ret = "L";
				else				ret = "R";
			}
			else
			{
				ret = "N";
			}
			
			// The result is returned whether or not it was written. When the write fails, an error
			// box is shown but the computed code is still returned.
			if (updateStatus)
			{
				// An order already at 'C', the code SetOrderStatusCancelled writes, keeps that
				// status. Recomputation never overwrites a cancellation, and this check costs one
				// extra query.
				if (GetOrderStatus(poNo) != "C")
				{
					dto2.SetValue("order_status", ret);
					if (dto2.Update("po_no='" + sql_quote(poNo) + "'") <= 0)
					{
						MessageBox.Show("ไม่สามารถปรับค่าสถานะใบสั่งซื้อได้ !",
							APP_Config.CaptionError,
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// คืนค่า TotalAmount ของใบสั่งซื้อ
		/// </summary>
		public decimal
		GetTotalAmount()
		{
			return totalAmount;
		}
		/// <summary>
		/// คืนค่าอัตรา VAT ของใบสั่งซื้อ
		/// </summary>
		public decimal
		GetvatRate()
		{
			return vatRate;
		}
		/// <summary>
		/// คืนค่า VAT ของใบสั่งซื้อ
		/// </summary>
		public decimal
		GetVatAmount()
		{
			return vatAmount;
		}
		/// <summary>
		/// คืนค่า NetAmount ของใบสั่งซื้อ
		/// </summary>
		public decimal
		GetNetAmount()
		{
			return netAmount;
		}

		/// <summary>
		/// ปรับสถานะใบสั่งซื้อเป็น ไม่มีรายการ
		/// </summary>
		public Boolean
		SetOrderStatusNoItem(string poNo)
		{
			// These setters bypass the row-based rule, so a later ReCheckOrderStatus with
			// updateStatus true may replace what they wrote, unless the order is 'C'.
			return set_order_status(poNo, "N");
		}
		/// <summary>
		/// ปรับสถานะใบสั่งซื้อเป็น เปิด
		/// </summary>
		public Boolean
		SetOrderStatusOpenned(string poNo)
		{
			return set_order_status(poNo, "O");
		}
		/// <summary>
		/// ปรับสถานะใบสั่งซื้อเป็น รับบางส่วน
		/// </summary>
		public Boolean
		SetOrderStatusSomeItemsReceived(string poNo)
		{
			return set_order_status(poNo, "R");
		}
		/// <summary>
		/// ปรับสถานะใบสั่งซื้อเป็น ปิด
		/// </summary>
		public Boolean
		SetOrderStatusClosed(string poNo)
		{
			return set_order_status(poNo, "L");
		}
		/// <summary>
		/// ปรับสถานะใบสั่งซื้อเป็น ยกเลิก
		/// </summary>
		public Boolean
		SetOrderStatusCancelled(string poNo)
		{
			return set_order_status(poNo, "C");
		}
		/// <summary>
		/// ปรับสถานะรายการใบสั่งซื้อเป็น เปิด
		/// </summary>
		public Boolean
		SetRowStatusOpen(int poDetailId)
		{
			// Each row setter triggers a header recompute through set_row_status.
			return set_row_status(poDetailId, "O");
		}
		/// <summary>
		/// ปรับสถานะรายการใบสั่งซื้อเป็น รับแล้ว
		/// </summary>
		public Boolean
		SetRowStatusReceive(int poDetailId)
		{
			return set_row_status(poDetailId, "R");
		}
		/// <summary>
		/// ปรับสถานะรายการใบสั่งซื้อเป็น ยกเลิก
		/// </summary>
		public Boolean
		SetRowStatusCancel(int poDetailId)
		{
			// A cancelled row counts as neither open nor received. Cancelling the last open row
			// can therefore move the header to 'L', or to 'N' when no received rows remain.
			return set_row_status(poDetailId, "C");
		}



		/// <summary>
		/// ดึงสถานะใบสั่งซื้อ
		/// </summary>
		public string
		GetOrderStatus(string poNo)
		{
			// Returns an empty string when no pur_order row matches, so every IsOrderStatus* check
			// is false for an unknown PO. Only the first matching row is read.
			string ret=string.Empty;
			DTO_Pur_Order dto = new DTO_Pur_Order();
			dto.Connection							= Connection;
			if (useTransaction) dto.SetTransaction(Transaction);
			string[] strFld = { "order_status" };
			System.Data.DataTable dt;

			dt = dto.GetDataTable(strFld, "po_no='" + sql_quote(poNo) + "'");
			if (dt.Rows.Count > 0)
			{
				ret = dt.Rows[0]["order_status"].ToString();
			}
			return ret;
		}
		/// <summary>
		/// ใบสั่งซื้อนี้เป็นสถานะ ไม่มีรายการ หรือไม่ ?
		/// </summary>
		public Boolean
		IsOrderStatusNoItem(string poNo)
		{
			// Ordinal string comparison: the stored code must match exactly, with the same case
			// and no padding.
			return GetOrderStatus(poNo) == "N" ? true : false;
		}
		/// <summary>
		/// ใบสั่งซื้อนี้เป็นสถานะ เปิด/ค้าง หรือไม่ ?
		/// </summary>
		public Boolean
		IsOrderStatusOpenned(string poNo)
		{
			return GetOrderStatus(poNo) == "O" ? true : false;
		}
		/// <summary>
		/// ใบสั่งซื้อนี้เป็นสถานะ รับบางส่วน ?
		/// </summary>
		public Boolean
		IsOrderStatusReceivedSome(string poNo)
		{
			return GetOrderStatus(poNo) == "R" ? true : false;
		}
		/// <summary>
		/// ใบสั่งซื้อนี้เป็นสถานะ ปิด ?
		/// </summary>
		public Boolean
		IsOrderStatusClosed(string poNo)
		{
			return GetOrderStatus(poNo) == "L" ? true : false;
		}
		/// <summary>
		/// ใบสั่งซื้อนี้เป็นสถานะ ยกเลิก ?
		/// </summary>
		public Boolean
		IsOrderStatusCancelled(string poNo)
		{
			return GetOrderStatus(poNo) == "C" ? true : false;
		}

		/// <summary>
		/// ดึงสถานะรายการใบสั่งซื้อ
		/// </summary>
		public string
		GetRowStatus(int poDetailId)
		{
			// Same pattern as GetOrderStatus, keyed on po_detail_id: an empty string when the id
			// is not found, so every IsRowStatus* check is then false.
			string ret=string.Empty;
			DTO_Pur_OrderDetail dt1 = new DTO_Pur_OrderDetail();
			dt1.Connection							= Connection;
			if (useTransaction) dt1.SetTransaction(Transaction);
			string[] strFld = { "row_status" };
			System.Data.DataTable dt2;

			dt2 = dt1.GetDataTable(strFld, "po_detail_id=" + poDetailId.ToString());
			if (dt2.Rows.Count > 0)
			{
				ret = dt2.Rows[0]["row_status"].ToString();
			}
			return ret;
		}
		/// <summary>
		/// รายการนี้มีสถานะ เปิด-รอรับ หรือไม่ ?
		/// </summary>
		public Boolean
		IsRowStatusOpenned(int poDetailId)
		{
			// Each predicate runs its own query; calling several in a row reads the database once
			// per call.
			return GetRowStatus(poDetailId) == "O" ? true : false;
		}
		/// <summary>
		/// รายการนี้มีสถานะ รับแล้ว ? 
		/// </summary>
		public Boolean
		IsRowStatusReceived(int poDetailId)
		{
			return GetRowStatus(poDetailId) == "R" ? true : false;
		}
		/// <summary>
		/// รายการนี้มีสถานะ ยกเลิก ?
		/// </summary>
		public Boolean
		IsRowStatusCancelled(int poDetailId)
		{
			return GetRowStatus(poDetailId) == "C" ? true : false;
		}
		#endregion


	}

}
