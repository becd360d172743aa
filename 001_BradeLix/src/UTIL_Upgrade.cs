/*
 * Helpers for database upgrade steps on PostgreSQL through Npgsql. Query, Execute and GetDataType
 * run raw SQL on this.Connection, joining this.Transaction whenever useTransaction is set.
 * IsExistsColumn and AddNewColumn build catalog queries or DDL on top of these, and
 * ModifyColumn_ChangeIntegerToDecimal builds its DDL for a DTO_BASE. Failures are shown in a
 * message box or swallowed and surface only as an empty or false result, so callers must check
 * return values. RecalcTotalCost_2_0_4_r1 is a data repair gated on the stored database version.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Npgsql;

namespace BradeLix
{
	public class UTIL_Upgrade : UTIL_BASE_DB
	{
		public UTIL_Upgrade()
		{
		}

		private static string EscapeSqlValue(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// LIMIT 0 returns no rows, but filling the table still creates its columns, so the first
		/// column's .NET type name, such as System.Decimal, is returned. On error the message is
		/// shown and the empty string is returned. Names are concatenated without escaping.
		/// </summary>
		public string GetDataType(string tableName, string FieldName)
		{
			string dataType = "";
			try
			{
				string sqlText = "SELECT " + FieldName + " FROM " + tableName + " LIMIT 0";
				DataTable dt = new DataTable();
				NpgsqlDataAdapter da = new NpgsqlDataAdapter();
				if (this.useTransaction == false)
				{
					NpgsqlCommand sc = new NpgsqlCommand(sqlText, this.Connection);
					da.SelectCommand = sc;
				}
				else
				{
					NpgsqlCommand sc = new NpgsqlCommand(sqlText, this.Connection, this.Transaction);
					da.SelectCommand = sc;
				}
				da.Fill(dt);
				dataType = dt.Columns[0].DataType.ToString();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message,
					"Error messsage",
					System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Hand);
			}
			return dataType;
		}

		/// <summary>
		/// An empty string skips the database and yields an empty table. A failed query is shown as
		/// a warning, and the table is returned as far as it was filled.
		/// </summary>
		public DataTable Query(string SqlText)
		{
			DataTable tempTable = new DataTable();
			bool sqlTextIsOk = true;
			if (SqlText == "") sqlTextIsOk = false;
			if (sqlTextIsOk)
			{
				try
				{
					NpgsqlDataAdapter da = new NpgsqlDataAdapter();
					if (this.useTransaction == false)
					{
						NpgsqlCommand sc = new NpgsqlCommand(SqlText, this.Connection);
						da.SelectCommand = sc;
						da.Fill(tempTable);
					}
					else
					{
						NpgsqlCommand sc = new NpgsqlCommand(SqlText, this.Connection, this.Transaction);
						da.SelectCommand = sc;
						da.Fill(tempTable);
					}
				}
				catch (Exception exc)
				{
					MessageBox.Show(exc.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			return tempTable;
		}


		/// <summary>
		/// Returns false on any exception, after showing the full exception text rather than only
		/// its message.
		/// </summary>
		public bool Execute(string sqlText)
		{
			bool isOK = true;
			try
			{
				NpgsqlCommand cmd = new NpgsqlCommand();
				cmd.Connection = this.Connection;
				if (this.useTransaction) cmd.Transaction = this.Transaction;
				cmd.CommandText = sqlText;
				cmd.ExecuteNonQuery();
			}
			catch (Exception exc)
			{
				isOK = false;
				MessageBox.Show(exc.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return isOK;
		}

		/// <summary>
		/// Sums cost over the invoice's detail rows on a new connection of its own, outside this
		/// object's transaction. With no detail rows no group comes back and the result stays 0.
		/// For example, costs of 10.50 and 4.25 give 14.75.
		/// </summary>
		public decimal Sal_InvoiceDetail_GetTotalCost(string invoiceNo)
		{
			decimal totalCost = 0;
			DTO_BASE dto = new DTO_BASE("sal_invoice_detail");
			dto.Connection = NewDbConnection();
			dto.dbOpen();
			string fieldValue = "cost";
			string[] dataFields = { "SUM(" + fieldValue + ") AS total" };
			string condText = "invoice_no='" + EscapeSqlValue(invoiceNo) + "'";
			dto.GroupByFields = new string[] { "invoice_no" };
			DataTable dt = dto.GetDataTable(dataFields, condText);
			if (dt.Rows.Count > 0)
			{
				totalCost = UTIL_Data.ToDecimal(dt.Rows[0]["total"]);
			}
			dto.dbClose();
			return totalCost;
		}

		public void RecalcTotalCost_2_0_4_r1()
		{
			/// RUN TO FIX COST/GROSS PROFIT IN SALE SUMMMARY
			form_Progress frmPro = new form_Progress();
			frmPro.Text = "กระบวนการปรับแก้ต้นทุน/กำไรขั้นต้นในรายงายสรุปการขายฯ";
			frmPro.ProgressMessage = "ปรับแก้ต้นทุน/กำไรขั้นต้นในรายงายสรุปการขายฯ...";
			frmPro.Value = 0;
			frmPro.Show();
			frmPro.Refresh();

			bool upgradeAllowed = false;
			UTIL_System utilSys = new UTIL_System();
			Int32 versionNum = utilSys.GetDatabaseVersionNum();
			// Versions are compared as a single integer. A database at 2000401 or above skips the
			// repair, though the progress window is still shown and closed.
			if (versionNum < 2000401)
			{
				upgradeAllowed = true;
			}
			if (upgradeAllowed)
			{
				/// update record/table
				DTO_BASE dtoInvoiceHead = new DTO_BASE("sal_invoice");
				dtoInvoiceHead.Connection = this.NewDbConnection();
				dtoInvoiceHead.dbOpen();
				string[] dataFields = { "invoice_no" };
				string condText = string.Empty;
				DataTable dtSalInv = dtoInvoiceHead.GetDataTable(dataFields, condText);
				frmPro.Maximum = dtSalInv.Rows.Count;
				// For each invoice the total is recomputed from its details and written back
				// through the same DTO; each pass overwrites total_cost before its Update.
				for (int r = 0; r < dtSalInv.Rows.Count; r++)
				{
					string invoiceNo = dtSalInv.Rows[r]["invoice_no"].ToString();
					decimal totalCost = this.Sal_InvoiceDetail_GetTotalCost(invoiceNo);
					dtoInvoiceHead.SetValue("total_cost", totalCost);
					dtoInvoiceHead.Update("invoice_no='" + EscapeSqlValue(invoiceNo) + "'");
					frmPro.PerformStep();
					// Repaints only on rows 0, 100, 200 and so on, instead of on every invoice.
					if (r % 100 == 0) frmPro.Refresh();
				}
				dtoInvoiceHead.dbClose();
			}
			frmPro.Close();
			frmPro.Dispose();
		}

		public bool ModifyColumn_ChangeIntegerToDecimal(string tableName, string columnName, int precision, int scale)
		{
			bool isOK = true;
			try
			{
				// With precision 12 and scale 2 this yields ALTER TABLE t ALTER COLUMN c TYPE
				// decimal(12,2); table and column names are inserted as given.
				string sqlText = "ALTER TABLE " + tableName + " ALTER COLUMN " + columnName + " TYPE decimal(" + precision + "," + scale + ");";
				DTO_BASE dtoUpgrade = new DTO_BASE();
				dtoUpgrade.Connection = this.Connection;
				if (this.useTransaction) dtoUpgrade.SetTransaction(this.Transaction);
				if (!dtoUpgrade.Execute(sqlText)) isOK = false;
			}
			catch
			{
				isOK = false;
			}
			return isOK;
		}

		/// <summary>
		/// Matches names exactly against information_schema.columns. A failed query also gives
		/// false, because Query hands back an empty table.
		/// </summary>
		public bool IsExistsColumn(string tableName, string columnName)
		{
			bool isExists = false;
			string sqlText = "SELECT column_name FROM Information_Schema.Columns WHERE table_name='" + EscapeSqlValue(tableName) + "' AND column_name='" + EscapeSqlValue(columnName) + "'";
			DataTable dataSource = this.Query(sqlText);
			if (dataSource.Rows.Count > 0) isExists = true;
			return isExists;
		}

		public bool AddNewColumn(string tableName, string columnName, ColumnDataType columnDataType, string columnLength, string defaultValue, bool allowNull)
		{
			bool isOK = false;
			try
			{
				string columnDataTypeDef = string.Empty;
				string defaultValueText = string.Empty;
				string nullDef = string.Empty;
				string valueEnclosedByChar = string.Empty;
				// An enum value not listed here leaves the type text empty.
				switch (columnDataType)
				{
					case ColumnDataType.Boolean:
						columnDataTypeDef = "boolean";
						break;
					case ColumnDataType.Character:
						columnDataTypeDef = "char";
						valueEnclosedByChar = "\'";
						break;
					case ColumnDataType.Date:
						columnDataTypeDef = "date";
						valueEnclosedByChar = "\'";
						break;
					case ColumnDataType.Decimal:
						columnDataTypeDef = "decimal";
						break;
					case ColumnDataType.Integer:
						columnDataTypeDef = "int";
						break;
					case ColumnDataType.SmallInteger:
						columnDataTypeDef = "smallint";
						break;
					case ColumnDataType.String:
						columnDataTypeDef = "varchar";
						valueEnclosedByChar = "\'";
						break;
					case ColumnDataType.Time:
						columnDataTypeDef = "time";
						valueEnclosedByChar = "\'";
						break;
					case ColumnDataType.TimeStamp:
						columnDataTypeDef = "timestamp";
						break;
				}
				if (defaultValue != null)
				{
					defaultValueText = " DEFAULT " + valueEnclosedByChar + defaultValue + valueEnclosedByChar;
				}
				else
				{
					nullDef = allowNull ? " NULL" : " NOT NULL";
				}
				// For example, String with length (20) and default A gives ADD COLUMN c
				// varchar(20)  DEFAULT 'A' with no NULL clause, because NULL or NOT NULL is added
				// only when no default is given. Boolean, Decimal, Integer, SmallInteger and
				// TimeStamp defaults get no quotes.
				string sqlText = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName + " " + columnDataTypeDef + columnLength + " " + defaultValueText + nullDef;
				isOK = this.Execute(sqlText);
			}
			catch 
			{
			}
			return isOK;
		}
	}
}
