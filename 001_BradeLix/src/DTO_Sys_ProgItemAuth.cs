/*
 * Reads and writes per-user grants in sys_prog_item_auth, where a row pairing user_id with
 * auth_prog_item_id means the user holds that grant. IsProgramAuthorized is the lookup the other
 * methods build on. SetAuthority inserts only when that lookup finds nothing, and ClearAuthority
 * deletes only when it finds a row. Each IsAllow wrapper checks one fixed item id.
 */
using System;
using System.Data;

namespace BradeLix
{
	public class DTO_Sys_ProgItemAuth : DTO_BASE
	{
		public DTO_Sys_ProgItemAuth()
		{
			this.TableName = "sys_prog_item_auth";
		}

		/// <summary>
		/// Doubles single quotes so a value can sit inside a quoted SQL literal: for example, a'b
		/// becomes a''b. Null passes through unchanged and concatenates as an empty string.
		/// </summary>
		private static string EscapeSqlValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		public bool IsProgramAuthorized(string userId, string programItemId)
		{
			bool flag = false;
			string[] sValue = { "*" };
			string condText = "user_id='" + EscapeSqlValue(userId) + "' AND auth_prog_item_id='" + EscapeSqlValue(programItemId) + "'";
			DataTable dt = this.GetDataTable(sValue, condText);
			if (dt.Rows.Count > 0)
			{
				flag = true;
			}
			return flag;
		}

		/// <summary>
		/// Returns false both when the grant already exists and when the insert reports no rows.
		/// Values are cleared before and after the insert so fields set by earlier calls on this
		/// object do not leak into it.
		/// </summary>
		public bool SetAuthority(string userId, string programItemId)
		{
			bool result = false;
			if (!this.IsProgramAuthorized(userId, programItemId))
			{
				this.ClearValues();
				this.SetValue("user_id", userId);
				this.SetValue("auth_prog_item_id", programItemId);
				if (this.Insert() > 0) result = true;
				this.ClearValues();
			}
			return result;
		}

		/// <summary>
		/// Returns true when there was nothing to remove, and false only when a matching row
		/// existed but the delete affected none.
		/// </summary>
		public bool ClearAuthority(string userId, string programItemId)
		{
			bool isOK = true;
			if (this.IsProgramAuthorized(userId, programItemId))
			{
				if (this.Delete("user_id='" + EscapeSqlValue(userId) + "' AND auth_prog_item_id='" + EscapeSqlValue(programItemId) + "'") < 1) isOK = false;
			}
			return isOK;
		}


		public bool IsAllowChangePriceWhileSelling(string userId)
		{
			return this.IsProgramAuthorized(userId, "ALLOW_CHANGE_PRICE_WHILE_SELLING");
		}

		public bool IsAllowDiscountWhileSelling(string userId)
		{
			return this.IsProgramAuthorized(userId, "ALLOW_DISCOUNT_WHILE_SELLING");
		}

		public bool IsAllowEditGoodsReturn(string userId)
		{
			return this.IsProgramAuthorized(userId, "ALLOW_EDIT_GOODS_RETURN");
		}

		public bool IsAllowShowPosCost(string userId)
		{
			return this.IsProgramAuthorized(userId, "ALLOW_SHOW_POS_COST");
		}

		public bool IsAllowOpenCashDrawer(string userId)
		{
			return this.IsProgramAuthorized(userId, "ALLOW_OPEN_CASH_DRAWER");
		}

		public bool IsAllowShowCustomerAccumulateAmount(string userId)
		{
			return this.IsProgramAuthorized(userId, "ALLOW_SHOW_POS_CUST_ACCUM_AMOUNT");
		}

		public bool IsAllowEditTaxInvoice(string userId)
		{
			return this.IsProgramAuthorized(userId, "ALLOW_EDIT_TAX_INVOICE");
		}

		public bool IsAllowDeleteTaxInvoice(string userId)
		{
			return this.IsProgramAuthorized(userId, "ALLOW_DELETE_TAX_INVOICE");
		}

		public bool IsAllowShowProfit(string userId)
		{
			return this.IsProgramAuthorized(userId, "ALLOW_SHOW_PROFIT");
		}
	}
}
