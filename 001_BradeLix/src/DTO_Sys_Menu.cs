/*
 * Looks up the menu_id of the sys_menu row with the given sequence number. It returns an empty
 * string when no row matches and the first row's value when several rows match.
 */
using System.Data;
using Npgsql;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace BradeLix
{
    public class DTO_Sys_Menu : DTO_BASE
	{
		public DTO_Sys_Menu() : base()
		{
			TableName = "sys_menu";
		}

		public string GetMenuId(int menuSequence)
		{
			string menuId = string.Empty;
			string[] fetchColumns = { "menu_id" };
			// The integer is formatted straight into the filter text, so the clause only ever
			// holds digits and possibly a minus sign.
			string whereClause = "menu_sequence=" + menuSequence.ToString();
			DataTable tbl;

			tbl = GetDataTable(fetchColumns, whereClause);
			if (tbl.Rows.Count > 0) { menuId = tbl.Rows[0]["menu_id"].ToString(); }

			return menuId;
		}
    }
}
