/*
 * Provides helpers that reshape a PostgreSQL schema and seed or adjust rows in system and
 * reference tables. Schema methods build ALTER, CREATE or DROP text and run it through Execute or
 * Query. These bind to the inherited Connection and, when useTransaction is set, to the inherited
 * Transaction, so they act inside whatever transaction the caller opened. Data methods instead
 * create a DTO_BASE for one table, call SetConnection(null, null), check for an existing row,
 * insert or update, and then close. Most methods turn errors into a false, 0 or empty result
 * instead of throwing.
 */
using System;

using Npgsql;
using System.Data;
using System.Windows.Forms;

namespace Database_Upgrade_to_4_1
{
    /// <summary>
    /// Connection, Transaction and useTransaction are not declared here and come from UTIL_BASE_DB;
    /// Query, Execute and GetDataType read all three, so the caller must prepare them before
    /// calling.
    /// </summary>
    public class UTIL_Upgrade : UTIL_BASE_DB
    {
        public UTIL_Upgrade()
        {
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; for example,
        /// O'Neil becomes O''Neil. Null passes through, and concatenating null into a string adds
        /// nothing, which gives ''. Only quoted values go through this; table and column names are
        /// concatenated as given.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// คืนค่าชนิดข้อมูลของฟิลด์
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="FieldName"></param>
        /// <returns></returns>
        public string  GetDataType( string tableName , string FieldName )
        {
            string s = "";
            try
            {
                // LIMIT 0 returns no rows, but Fill still builds the column schema, so Columns[0]
                // carries the .NET type Npgsql maps the column to; for example, an int column
                // gives System.Int32.
                string sql = "SELECT " + FieldName + " FROM " + tableName + " LIMIT 0";
                DataTable dt = new DataTable();
                NpgsqlDataAdapter da = new NpgsqlDataAdapter();
                // When useTransaction is set, the command is tied to the inherited Transaction.
                // Query and Execute follow the same pattern.
                if (useTransaction)
                {
                    NpgsqlCommand cm = new NpgsqlCommand(sql, Connection, Transaction);
                    da.SelectCommand = cm;
                }
                else
                {
                    NpgsqlCommand cm = new NpgsqlCommand(sql, Connection);
                    da.SelectCommand = cm;
                }
                da.Fill(dt);

                // Returns the full type name, such as "System.String" for a varchar column, so
                // callers compare against that form.
                s = dt.Columns[0].DataType.ToString();
            }
            catch (Exception ex)
            {
                // On an error, such as a missing table or column, the message is shown and the
                // empty string set at the start is returned.
                MessageBox.Show(ex.Message, "Error messsage", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return s;
        }

        public DataTable Query( string SqlText)
        {
            // Callers always receive a table. It is empty when the text is "" or the query fails,
            // so a failure and a query with no rows both reach the caller as zero rows.
            DataTable dt = new DataTable();
            bool pass = true;

            // Only the exact empty string skips the database; any other text, including
            // whitespace, is sent as is.
            if (SqlText == "")
            {
                pass = false;
            }

            if (pass==true)
            {

                try
                {
                    NpgsqlDataAdapter da = new NpgsqlDataAdapter();

                    if (useTransaction)
                    {
                        NpgsqlCommand cm = new NpgsqlCommand(SqlText, Connection, Transaction);
                        da.SelectCommand = cm;
                    }
                    else
                    {
                        NpgsqlCommand cm = new NpgsqlCommand(SqlText, Connection);
                        da.SelectCommand = cm;
                    }

                    // DbDataAdapter.Fill opens a closed connection itself and closes it again
                    // afterwards, so Query also works when Connection has not been opened.
                    da.Fill(dt);
                }
                catch (Exception ex)
                {
                    // The error is shown as a warning and execution continues to the return, so
                    // ExistsTable and IsExistsColumn read a failure as "not found".
                    MessageBox.Show(ex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return dt;
        }

        /// <summary>
        /// ตรวจสอบดูว่าตารางนี้มีอยู่หรือไม่
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public bool ExistsTable(string tableName)
        {
            bool b = false;

            // Only schema 'public' is searched, and tablename is compared exactly. PostgreSQL
            // stores unquoted names in lower case, so asking for "Sys_User" does not match a table
            // created as sys_user.
            DataTable dt = Query("select * from pg_tables where schemaname='public' and tablename='" + EscapeSql(tableName) + "'");
            if (dt.Rows.Count>0)
            {
                b = true;
            }

            return b;
        }

        /// <summary>
        /// สั่งให้ ProstgreSQL ทำตามคำสั่ง SQL ใด ๆ
        /// </summary>
        /// <param name="sqlText"></param>
        /// <returns></returns>
        public bool Execute(string sqlText)
        {
            // Returns true when ExecuteNonQuery completes and false when it throws. Unlike Fill,
            // ExecuteNonQuery needs an open connection.
            bool pass = true;

            try
            {
                NpgsqlCommand cm = new NpgsqlCommand();
                cm.Connection = Connection;

                if (useTransaction)
                {
                    cm.Transaction = Transaction;
                }

                cm.CommandText = sqlText;
                cm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                pass = false;
                // Shows ex.ToString(), including the stack trace, where Query shows only
                // ex.Message.
                MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            
            return pass;
        }

        /// <summary>
        /// ตรวจสอบว่ามีคอลัมน์หรือไม่
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public bool IsExistsColumn(string tableName, string columnName)
        {
            bool pass = false;

            string SqlText;
            DataTable dt;

            // Matches on table_name and column_name only, with no schema filter, so a same-named
            // table in another schema also yields true. Both names are compared with exact case.
            SqlText = "SELECT column_name FROM Information_Schema.Columns WHERE table_name='" + EscapeSql(tableName) + "' AND column_name='" + EscapeSql(columnName) + "'";
            dt = this.Query(SqlText);
            
            if (dt.Rows.Count>0)
            {
                pass = true;
            }

            return pass;
        }

        /// <summary>
        /// แก้ไขชื่อฟิลด์
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="oldColumnName"></param>
        /// <param name="newColumnName"></param>
        /// <returns></returns>
        public bool RenameColumn(string tableName, string oldColumnName, string newColumnName)
        {
            bool b = false;
            try
            {
                string sql;

                // For example, RenameColumn("inv_item", "qty", "quantity") runs ALTER TABLE
                // inv_item RENAME COLUMN qty TO quantity. The result is whatever Execute returns.
                sql = "ALTER TABLE " + tableName + " RENAME COLUMN " + oldColumnName + " TO " + newColumnName;

                b = Execute(sql);
            }
            catch
            { 
            }
            return b;
        }

        /// <summary>
        /// เพิ่มฟิลด์ใหม่
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <param name="columnDataType"></param>
        /// <param name="columnLength"></param>
        /// <param name="defaultValue"></param>
        /// <param name="allowNull"></param>
        /// <returns></returns>
        public bool AddNewColumn(string tableName, string columnName, ColumnDataType columnDataType, string columnLength, string defaultValue, bool allowNull)
        {
            bool pass = false;
            try
            {
                #region decideDataType
                string DataType = string.Empty;
                string DefaultValueText = string.Empty;
                string nullClause = string.Empty;
                string quote = string.Empty;

                // Maps the enum to a SQL type name. A value with no case leaves DataType empty.
                // Char, date, varchar and time also set quote, so their default is wrapped in
                // single quotes. Boolean, numeric and timestamp defaults are inserted as raw text,
                // such as true, 0 or now().
                switch (columnDataType)
                {
                    case ColumnDataType.Boolean:
                        DataType = "boolean";
                        break;
                    case ColumnDataType.Character:
                        DataType = "char";
                        quote = "'";
                        break;
                    case ColumnDataType.Date:
                        DataType = "date";
                        quote = "'";
                        break;
                    case ColumnDataType.Decimal:
                        DataType = "decimal";
                        break;
                    case ColumnDataType.Integer:
                        DataType = "int";
                        break;
                    case ColumnDataType.SmallInteger:
                        DataType = "smallint";
                        break;
                    case ColumnDataType.String:
                        DataType = "varchar";
                        quote = "'";
                        break;
                    case ColumnDataType.Time:
                        DataType = "time";
                        quote = "'";
                        break;
                    case ColumnDataType.TimeStamp:
                        DataType = "timestamp";
                        break;
                }
                // The NULL or NOT NULL clause follows allowNull whether or not a default is
                // supplied. The default value is not
                // escaped, so it must not contain a quote.
                if (defaultValue != null)
                {
                    // An empty string still produces DEFAULT '' for quoted types; only null leaves
                    // the DEFAULT clause out.
                    DefaultValueText = " DEFAULT " + quote + defaultValue + quote;
                    nullClause = (allowNull) ? " NULL" : " NOT NULL";
                }
                else
                {
                    nullClause = (allowNull) ? " NULL" : " NOT NULL";
                }

                #endregion
                string sql;

                // columnLength is appended directly after the type, so it must carry its own
                // parentheses, or be "" for none. For example, ("sal_invoice", "note", String,
                // "(100)", "", true) yields ALTER TABLE sal_invoice ADD COLUMN note varchar(100)
                // DEFAULT '' NULL.
                sql = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName + " " + DataType + columnLength + " " + DefaultValueText + nullClause;

                pass = Execute(sql);
            }
            catch
            {
            }
            return pass;
        }

        
       
        public bool RemoveColumn(string tableName, string columnName)
        {
            // Starts true and turns false only if an exception escapes the try. Execute handles
            // its own errors and shows them in a message box.
            bool pass = true;
            try
            {
                string sql = "ALTER TABLE " + tableName + " DROP COLUMN " + columnName;
                Execute(sql);
            }
            catch
            {
                pass = false;
            }
            
            return pass;
        }

        /// <summary>
        /// เอา Primary Key ออก
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns></returns>
        public bool UnsetPrimaryKey(string tableName)
        {
            // An empty name makes DropConstraint use "<table>_pkey", PostgreSQL's default name for
            // a primary key constraint; for example, inv_item gives inv_item_pkey.
            return DropConstraint(tableName, string.Empty);
        }

         /// <summary>
        /// เอา primary key ออก
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="constraintName"></param>
        /// <returns></returns>
        public bool DropConstraint(string tableName, string constraintName)
        {
            bool b = false;
            try
            {
                string sql = string.Empty;

                // Only the empty string selects the default name; any other value is used verbatim
                // as the constraint name.
                if (constraintName != string.Empty)
                {
                    sql = "ALTER TABLE " + tableName + " DROP CONSTRAINT " + constraintName;
                }
                else
                {
                    sql = "ALTER TABLE " + tableName + " DROP CONSTRAINT " + tableName + "_pkey";

                }

                b = Execute(sql);
            }
            catch
            {
            }
            return b;
        }

        /// <summary>
        /// สร้าง Sequence ID
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public bool CreateSequence(string tableName, string columnName)
        {
            bool b = false;
            try
            {
                // The name follows "<table>_<column>_seq"; for example, ("sys_drug_label_size",
                // "size_id") gives sys_drug_label_size_size_id_seq. This is the name the
                // two-argument AddSerialColumn expects, so create the sequence first.
                string sql = "CREATE SEQUENCE " + tableName + "_" + columnName + "_seq";
                b = Execute(sql);
            }
            catch
            {
            }
            return b;
        }

        /// <summary>
        /// เพิ่มฟิลด์ลำดับ (Sequence Column, Primary Key) แบบไม่ระบุชื่อ Sequence ให้ใช้ชื่อ Sequence ตามลำดับ
        public bool AddSerialColumn(string tableName, string columnName)
        {
            // Passes an empty sequence name, which selects the "<table>_<column>_seq" naming that
            // CreateSequence produces.
            return AddSerialColumn(tableName, columnName, string.Empty);
        }

        /// <summary>
        /// เพิ่มฟิลด์ลำดับ (Sequence Column, Primary Key)
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <param name="sequenceName"></param>
        /// <returns></returns>
        public bool AddSerialColumn(string tableName, string columnName, string sequenceName)
        {
            bool pass = false;
            try
            {
                string sql = string.Empty;

                // nextval('...'::regclass) resolves the sequence when the statement runs, so the
                // sequence must already exist or the ALTER fails. Because the default is evaluated
                // per existing row, rows already in the table receive successive numbers such as
                // 1, 2, 3.
                if (sequenceName != string.Empty)
                {
                    sql = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName + " integer DEFAULT nextval('" + sequenceName + "'::regclass) NOT NULL";
                }
                else
                {
                    sql = "ALTER TABLE " + tableName + " ADD COLUMN " + columnName + " integer DEFAULT nextval('" + tableName + "_" + columnName + "_seq'::regclass) NOT NULL";
                }
                pass = Execute(sql);

            }
            catch
            {
            }
            return pass;
        }

        /// <summary>
        /// ตั้งค่าฟิลด์ Primary Key
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public bool SetPrimaryKey(string tableName, string columnName)
        {
            // Uses the "<table>_pkey" name, the same one UnsetPrimaryKey drops, so the two calls
            // pair up. Adding fails while the table already has a primary key, so unset the old
            // key first.
            return SetPrimaryKey(tableName, columnName, string.Empty);
        }

        public bool SetPrimaryKey(string tableName, string columnName, string constraintName)
        {
            bool pass = false;
            try
            {
                string sql = string.Empty;

                if (constraintName != string.Empty)
                {
                    sql = "ALTER TABLE " + tableName + " ADD CONSTRAINT " + constraintName + " PRIMARY KEY(" + columnName + ")";
                }
                else
                {
                    sql = "ALTER TABLE " + tableName + " ADD CONSTRAINT " + tableName + "_pkey PRIMARY KEY(" + columnName + ")";

                }
                pass = Execute(sql);

            }
            catch
            {
            }
            return pass;
        }



        /// <summary>
        /// เปลี่ยนขนาดฟิลด์ตัวแปรข้อความ
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <param name="newSize"></param>
        /// <returns></returns>
        public bool ModifyColumn_Resize_VarCharColumn(string tableName, string columnName, int newSize)
        {
            // pass starts true and becomes false only when Execute reports failure. For example,
            // newSize 200 gives TYPE varchar(200). PostgreSQL rejects a shrink when a stored value
            // is longer than the new size.
            bool pass = true;
            try
            {
                string sql;

                sql = "ALTER TABLE " + tableName + " ALTER COLUMN " + columnName + " TYPE varchar(" + newSize.ToString() + ");";

                if (!Execute(sql))
                {
                    pass = false;
                }
            }
            catch
            {
            }
            return pass;
        }

        /// <summary>
        /// ปรับขนาดฟิลด์จุดทศนิยม
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <param name="precision"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        public bool ModifyColumn_Resize_Decimal(string tableName, string columnName, int precision, int scale)
        {
            bool pass = true;
            try
            {
                string sql;

                // Precision is the total number of digits and scale the digits after the point;
                // for example, (10, 2) holds values up to 99999999.99.
                sql = "ALTER TABLE " + tableName + " ALTER COLUMN " + columnName + " TYPE decimal(" + precision.ToString() + "," + scale.ToString() + ");";

                if (!Execute(sql))
                {
                    pass = false;
                }
            }
            catch
            {
            }

            return pass;
        }

        public bool ModifyColumn_ChangeIntegerToDecimal(string tableName, string columnName, int precision, int scale)
        {
            bool pass = true;
            try
            {
                string sql;

                // Builds the same statement as ModifyColumn_Resize_Decimal. Existing integers
                // convert directly; with scale 2, 5 becomes 5.00.
                sql = "ALTER TABLE " + tableName + " ALTER COLUMN " + columnName + " TYPE decimal(" + precision.ToString() + "," + scale.ToString() + ");";

                if (!Execute(sql))
                {
                    pass = false;
                }
            }
            catch
            {
            }

            return pass;
        }

        public bool AddPageAuthorization(string userId, string authPageId)
        {
            bool pass = true;
            try
            {
                // Each DTO_BASE targets one table and is connected through SetConnection(null,
                // null) before use.
                DTO_BASE dto = new DTO_BASE("sys_page_auth");
                dto.SetConnection(null, null);

                string[] columnNeed = { "user_id" };
                string condition = "user_id='" + EscapeSql(userId) + "' AND auth_page_id='" + EscapeSql(authPageId) + "'";

                DataTable dt = dto.GetDataTable(columnNeed, condition);
                // Inserts only when the (user_id, auth_page_id) pair is absent, so running the
                // upgrade again does not add duplicate grants.
                if (dt.Rows.Count<1)
                {
                    dto.SetValue("user_id", userId);
                    dto.SetValue("auth_page_id", authPageId);
                    dto.Insert();
                }

                dto.CloseConnection(null);
            }
            catch
            {
                pass = false;
            }
            return pass;
        }

        public bool AddPageAuthorizations_for_allUsers(string authPageId)
        {
            bool pass = true;
            try
            {
                // An empty condition with "*" reads every row of sys_user.
                DTO_BASE dto = new DTO_BASE("sys_user");
                dto.SetConnection(null, null);

                string[] columnNeed = { "*" };
                string condition = "";

                DataTable dt = dto.GetDataTable(columnNeed, condition);
                if (dt.Rows.Count > 0)
                {

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Each user goes through AddPageAuthorization, which opens its own DTO.
                        // The loop stops at the first failure, so users before it keep the grant
                        // and later users do not get it.
                        if (!AddPageAuthorization(dt.Rows[i]["user_id"].ToString(), authPageId))
                        {
                            pass = false;
                            break;
                        }
                    }

                }

                dto.CloseConnection(null);
            }
            catch
            {
                pass = false;
            }
            return pass;
        }

        public bool AddNewPage(string pageId, string menuId, string pageDescription, int pageSequence, bool isDefaultAuthorize, bool isOwnerAuthorize)
        {
            bool pass = true;
            try
            {
                DTO_BASE dto = new DTO_BASE("sys_page");
                dto.SetConnection(null, null);

                string[] columnNeed = { "page_id" };
                // The duplicate check ignores case, and the id is stored upper-cased. For example,
                // "rptSales" is stored as RPTSALES, and a later "RptSales" is skipped. A null
                // pageId throws here and ends as false.
                string condition = "upper(page_id)='" + EscapeSql(pageId.ToUpper()) + "'";

                DataTable dt = dto.GetDataTable(columnNeed, condition);
                if (dt.Rows.Count < 1)
                {
                    dto.SetValue("page_id", pageId.ToUpper());
                    dto.SetValue("menu_id", menuId);
                    dto.SetValue("page_desc", pageDescription);
                    dto.SetValue("page_sequence", pageSequence);
                    dto.SetValue("is_default_auth", isDefaultAuthorize);
                    dto.SetValue("is_owner_auth", isOwnerAuthorize);
                    dto.Insert();
                }

                dto.CloseConnection(null);
            }
            catch
            {
                pass = false;
            }
            return pass;
        }

        public bool SetPageSequence(string pageId, int pageSequence)
        {
            bool pass = true;
            try
            {
                DTO_BASE dto = new DTO_BASE("sys_page");
                dto.SetConnection(null, null);

                dto.SetValue("page_sequence", pageSequence);
                // Updates without checking that the page exists, and compares page_id exactly.
                // AddNewPage stores ids upper-cased, so the id passed here needs that case.
                dto.Update( "page_id='" + EscapeSql(pageId) + "'");

                dto.CloseConnection(null);
            }
            catch
            {
                pass = false;
            }
            return pass;
        }

        /// <summary>
        /// Has no try/catch, so any error reaches the caller. It matches page_id exactly, like
        /// SetPageSequence.
        /// </summary>
        public void ChangePageTitle( string pageId, string title)
        {
            DTO_BASE dto = new DTO_BASE("sys_page");
            dto.SetConnection(null, null);

            dto.SetValue("page_desc", title);
            dto.Update("page_id='" + EscapeSql(pageId) + "'");

            dto.CloseConnection(null);
        }

        public bool ReportExist(string reportItemId)
        {
            bool pass = false;
            try
            {
                DTO_BASE dto = new DTO_BASE("sys_report_item");
                dto.SetConnection(null, null);

                // Returns false both when the item is missing and when an error occurs.
                if (dto.IsDataExists("report_item_id", reportItemId ))
                {
                    pass = true;
                }

                dto.CloseConnection(null);
            }
            catch
            {
            }

            return pass;
        }

        public bool AddNewReportItem(string reportItemId, int dateRangeType, int checkListType, string rpeName, string reportName,
                                     string pageId, string itemGroupId, string inquiryUiId, bool containProfit, string itemDescription,
                                     int itemSequence, bool isDefaultAuth, bool isOwnerAuth)
        {
            bool pass = true;
            try
            {
                DTO_BASE dto = new DTO_BASE("sys_report_item");
                dto.SetConnection(null, null);

                // An existing item is left untouched, including its old values; the
                // SetReportItem_* methods change single fields afterwards.
                if (!dto.IsDataExists("report_item_id", reportItemId))
                {

                    dto.SetValue("report_item_id", reportItemId);
                    dto.SetValue("date_range_type", dateRangeType);
                    dto.SetValue("check_list_type", checkListType);
                    dto.SetValue("rpe_name", rpeName);
                    dto.SetValue("report_name", reportName);
                    dto.SetValue("page_id", pageId);
                    dto.SetValue("item_group_id", itemGroupId);
                    dto.SetValue("inquiry_ui_id", inquiryUiId);
                    dto.SetValue("contain_profit", containProfit);
                    dto.SetValue("item_desc", itemDescription );
                    dto.SetValue("item_sequence", itemSequence);
                    dto.SetValue("is_default_auth", isDefaultAuth);
                    dto.SetValue("is_owner_auth", isOwnerAuth );

                    dto.Insert();
                }
                
                dto.CloseConnection(null);
            }
            catch
            {
                pass = false;
            }
            return pass;
        }

        public bool AddReportItemAuth( string userId, string reportItemId)
        {
            bool pass = true;
            try
            {
                DTO_BASE dto = new DTO_BASE("sys_report_auth");
                dto.SetConnection(null, null);

                // Both values are escaped and combined into a raw condition. The row is inserted
                // only when that user and report item pair is absent.
                if (!dto.IsRowExists("user_id='" + EscapeSql(userId) + "' AND report_item_id='" + EscapeSql(reportItemId) + "'"))
                {
                    dto.SetValue("user_id", userId);
                    dto.SetValue("report_item_id", reportItemId );
                    dto.Insert();
                }
           
                dto.CloseConnection(null);
            }
            catch
            {
                pass = false;
            }
            return pass;
        }

        /// <summary>
        /// เพิ่มรายงานให้ผู้ใช้ทุกคน
        /// </summary>
        /// <param name="reportItemId"></param>
        /// <returns></returns>
        public bool AddReportItemAuth(string reportItemId)
        {
            bool pass = true;
            try
            {
                DTO_BASE rptitem = new DTO_BASE("sys_report_auth");
                rptitem.SetConnection(null, null);


                DTO_BASE users = new DTO_BASE("sys_user");
                users.SetConnection(null, null);
                // Reads every user_id from sys_user and grants the report to each user who lacks
                // it. One sys_report_auth DTO is reused, with both values set again before each
                // Insert.
                DataTable dt = users.GetDataTable(new string[] { "user_id" }, string.Empty);
                for (int i = 0; i <= dt.Rows.Count -1; i++)
                {
                    // An exception at any user stops the loop and returns false; rows inserted for
                    // earlier users remain.
                    if (!rptitem.IsRowExists("user_id='" + EscapeSql(dt.Rows[i]["user_id"].ToString ()) + "' AND report_item_id='" + EscapeSql(reportItemId) + "'"))
                    {
                        rptitem.SetValue("user_id", dt.Rows[i]["user_id"].ToString() );
                        rptitem.SetValue("report_item_id", reportItemId);
                        rptitem.Insert();
                    }
                }

                users.CloseConnection(null);
                rptitem.CloseConnection(null);
               
            }
            catch
            {
                pass = false;
            }
            return pass;
        }

        public bool SetReportItem_Sequence( string reportItemId, int itemSequence)
        {
            bool pass = true;
            try
            {
                DTO_BASE dto = new DTO_BASE("sys_report_item");
                dto.SetConnection(null, null);

                // A missing report item leaves the table unchanged and still returns true.
                // SetReportItem_ItemDesc and SetReportItem_InquiryUiId follow the same check.
                if (dto.IsDataExists("report_item_id", reportItemId))
                {
                    dto.SetValue("item_sequence", itemSequence);
                    dto.Update("report_item_id='" + EscapeSql(reportItemId) + "'");
                }
              
                dto.CloseConnection(null);
            }
            catch
            {
                pass = false;
            }
            return pass;
        }

        public bool SetReportItem_ItemDesc(string reportItemId, string itemDesc)
        {
            bool pass = true;
            try
            {
                DTO_BASE dto = new DTO_BASE("sys_report_item");
                dto.SetConnection(null, null);

                if (dto.IsDataExists("report_item_id", reportItemId))
                {
                    dto.SetValue("item_desc", itemDesc);
                    dto.Update("report_item_id='" + EscapeSql(reportItemId) + "'");
                }

                dto.CloseConnection(null);
            }
            catch
            {
                pass = false;
            }
            return pass;
        }

        public bool SetReportItem_InquiryUiId(string reportItemId, string inquiryUiId)
        {
            bool pass = true;
            try
            {
                DTO_BASE dto = new DTO_BASE("sys_report_item");
                dto.SetConnection(null, null);

                if (dto.IsDataExists("report_item_id", reportItemId))
                {
                    dto.SetValue("inquiry_ui_id", inquiryUiId);
                    dto.Update("report_item_id='" + EscapeSql(reportItemId) + "'");
                }

                dto.CloseConnection(null);
            }
            catch
            {
                pass = false;
            }
            return pass;
        }
        #region AddProgramItemAuth
        /// <summary>
        /// เพิ่มข้อมูลสิทธิ์ส่วนการทำงาน
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="authProgItemId"></param>
        /// <returns></returns>
        public bool AddProgramItemAuth(string userId, string authProgItemId)
        {
            bool pass = true;
            try
            {
                DTO_BASE dto = new DTO_BASE("sys_prog_item_auth");
                dto.SetConnection(null, null);

                String[] columnNeed = { "*" };
                String condition = "user_id='" + EscapeSql(userId) + "' AND auth_prog_item_id='" + EscapeSql(authProgItemId) + "'";

                DataTable dt = dto.GetDataTable(columnNeed, condition);
                // Inserts only when the (user_id, auth_prog_item_id) pair is absent, which keeps
                // repeated runs from adding duplicates.
                if (dt.Rows.Count == 0)
                {
                    dto.SetValue("user_id", userId);
                    dto.SetValue("auth_prog_item_id", authProgItemId);
                    dto.Insert();
                }

                dto.CloseConnection(null);
            }

            catch
            {
                pass = false;
            }

            return pass;
        }
        #endregion AddProgramItemAuth
        #region AddProgramItemAuth
        /// <summary>
        /// เพิ่มสิทธิ์ ALLOW_SHOW_POS_CUST_ACCUM_AMOUNT ให้ผู้ใช้ทุกคนที่มีสิทธิ์ ALLOW_SHOW_PROFIT
        /// </summary>
        /// <param name="authProgItemId"></param>
        /// <returns></returns>
        public bool AddProgramItemAuth_ref_profit_for_allUsers(string authProgItemId)
        {
            bool pass = true;
            try
            {
                DTO_BASE dto = new DTO_BASE("sys_prog_item_auth");
                dto.SetConnection(null, null);

                String[] columnNeed = { "user_id" };
                // Selects the user_id of every user holding ALLOW_SHOW_PROFIT; each is then
                // granted ALLOW_SHOW_POS_CUST_ACCUM_AMOUNT.
                String condition = "auth_prog_item_id='ALLOW_SHOW_PROFIT'";

                DataTable dt = dto.GetDataTable(columnNeed, condition);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i <= dt.Rows.Count - 1; i++)
                    {
                        // A user listed twice is skipped the second time by AddProgramItemAuth's
                        // existence check. The loop stops at the first failed grant.
                        if (!AddProgramItemAuth(dt.Rows[i]["user_id"].ToString(),
                            "ALLOW_SHOW_POS_CUST_ACCUM_AMOUNT"))
                        {
                            pass = false;
                            break;
                        }
                    } 
                }
                dto.CloseConnection(null);
            }

            catch            
            {
                pass = false;
            }


            return pass;
        }
        #endregion AddProgramItemAuth
        #region AddInvoiceReasonFix
        /// <summary>
        /// เพิ่มเหตุผลการแก้ไขใบเสร็จรับเงิน ถ้าไม่มีรหัสเดิม
        /// </summary>
        /// <param name="reasonId"></param>
        /// <param name="reasonDesc"></param>
        /// <returns></returns>
        public bool AddTransactionReason_ifNotExists(string reasonId, string reasonDesc)
        {
            bool pass = true;
            try
            {
                DTO_BASE dto = new DTO_BASE("inv_reason");
                dto.SetConnection(null, null);

                string sql = "SELECT reason_id FROM inv_reason WHERE reason_id='" + EscapeSql(reasonId) + "'";
                // Uses the overload that takes a complete SELECT instead of a column list and
                // condition. A row is inserted only when no row has this reason_id.
                DataTable dt = dto.GetDataTable(sql);
                if (dt.Rows.Count <= 0)
                {
                    dto.SetValue("reason_id", reasonId);
                    dto.SetValue("reason_desc", reasonDesc);
                    dto.Insert();
                }

                dto.CloseConnection(null);
            }
            catch
            {
                pass = false;
            }

            return pass;
        }
        #endregion AddInvoiceReasonFix

        #region AddItemType_ifNotExists
        /// <summary>
        /// เพิ่มประเภทสินค้า ถ้าไม่เคยมีรหัสนี้
        /// </summary>
        /// <param name="itemType"></param>
        /// <param name="itemTypeDesc"></param>
        /// <param name="itemPrefix"></param>
        /// <returns></returns>
        public bool AddItemType_ifNotExists(string itemType, string itemTypeDesc, string itemPrefix)
        {
            bool pass = true;

            try
            {
                DTO_BASE dto = new DTO_BASE("inv_item_type");
                dto.SetConnection(null, null);

                // ทดสอบว่าเคยมีรหัสดังกล่าวหรือไม่
                String[] columnNeed = { "item_type" };
                String condition = "item_type='" + EscapeSql(itemType) + "'";

                DataTable dt = dto.GetDataTable(columnNeed, condition);
                // Inserts the type only when no row already has this item_type; an existing type
                // keeps its description and prefix.
                if (dt.Rows.Count <= 0)
                {
                    dto.SetValue("item_type", itemType);
                    dto.SetValue("item_type_desc", itemTypeDesc);
                    dto.SetValue("item_prefix", itemPrefix);

                    dto.Insert();
                }

                dto.CloseConnection(null);

            }
            catch
            {
                pass = false;
            }

            return pass;
        }
        #endregion AddItemType_ifNotExists
        #region CheckAndAddNewDrugLabelSize
        /// <summary>
        /// เพิ่มรูปแบบสติกเกอร์ใหม่ หากไม่มีรูป
        /// </summary>
        /// <param name="sizeName"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        /// <param name="isSystemSize"></param>
        /// <returns></returns>
        public int CheckAndAddNewDrugLabelSize(string sizeName, int width, int height, bool isSystemSize)
        {
            int pass = 0;

            try
            {
                DTO_BASE dto = new DTO_BASE("sys_drug_label_size");
                dto.SetConnection(null, null);

                // The duplicate check is by width and height only, not by name. For example, an
                // existing 50x30 size blocks adding "Label A" at 50x30.
                DataTable dt = dto.GetDataTable(new string[] { "size_id" }, "width=" + width.ToString() + " AND height=" + height.ToString());
                if (dt.Rows.Count == 0 )
                {
                    dto.SetValue("size_name", sizeName);
                    dto.SetValue("width", width);
                    dto.SetValue("height", height);
                    dto.SetValue("is_system_size", isSystemSize);
                    // Returns the new id from InsertId after a positive Insert result. The method
                    // returns 0 when the size already exists, when Insert returns 0 or less, or
                    // when an error occurs.
                    if (dto.Insert() > 0)
                    {
                        pass = dto.InsertId;
                    }
                }

                dto.CloseConnection(null);
            }
            catch
            {
            }


            return pass;
        }
        #endregion CheckAndAddNewDrugLabelSize


        /// <summary>
        /// Update English provice name
        /// </summary>
        /// <param name="provinceId"></param>
        /// <param name="provinceNameEn"></param>
        /// <returns></returns>
        public bool update_eng_province_name(string provinceId, string provinceNameEn)
        {
            bool pass = true;
            try
            {
                DTO_BASE dto = new DTO_BASE("sys_province");
                dto.SetConnection(null, null);

                String[] columnNeed = { "province_name_en" };
                String condition = "province_id='" + EscapeSql(provinceId) + "'";

                DataTable dt = dto.GetDataTable(columnNeed, condition);
                if (dt.Rows.Count > 0)
                {
                    // Writes only when the English name is empty. DBNull.ToString() returns "", so
                    // a NULL counts as empty, while an existing name is kept. A missing province
                    // changes nothing and still returns true.
                    if (dt.Rows[0]["province_name_en"].ToString () == string.Empty)
                    {
                        dto.SetValue("province_name_en", provinceNameEn);
                        // Reuses the select condition, so the update touches only this
                        // province_id.
                        dto.Update(condition);
                    }
                }

                dto.CloseConnection(null);
            }
            catch
            {
                pass = false;
            }

            return pass;
        }

        public bool AddInvoiceFooterRowDefault(int seqNo, string footerTextLocal, string footerTextEnglish)
        {
            bool pass = true;

            try
            {
                DTO_BASE dto = new DTO_BASE("sal_invoice_footer_default");
                dto.SetConnection(null, null);

                // Unlike most insert helpers here, this has no existence check, so each call
                // attempts a new sal_invoice_footer_default row. AddInvoiceFooterRow does the same
                // for sal_invoice_footer.
                dto.SetValue("seq_no", seqNo);
                dto.SetValue("footer_text_local", footerTextLocal);
                dto.SetValue("footer_text_en", footerTextEnglish);

                dto.Insert();

                dto.CloseConnection(null);
            }
            catch
            {
                pass = false;
            }

            return pass;
        }

        public bool AddInvoiceFooterRow(int seqNo, string footerTextLocal, string footerTextEnglish)
        {
            bool pass = true;

            try
            {
                DTO_BASE dto = new DTO_BASE("sal_invoice_footer");
                dto.SetConnection(null, null);

                dto.SetValue("seq_no", seqNo);
                dto.SetValue("footer_text_local", footerTextLocal);
                dto.SetValue("footer_text_en", footerTextEnglish);

                dto.Insert();

                dto.CloseConnection(null);
            }
            catch
            {
                pass = false;
            }

            return pass;
        }

        public bool SetPageDefaultAuth(string pageId, bool defaultAuth)
        {
            bool pass = true;
            try
            {
                DTO_BASE dto = new DTO_BASE("sys_page");
                dto.SetConnection(null, null);

                // Changes only the flag on sys_page; sys_page_auth grants that already exist are
                // not touched. SetReportItem_defaultAuth does the same for sys_report_item.
                dto.SetValue("is_default_auth", defaultAuth);
                dto.Update("page_id='" + EscapeSql(pageId) + "'");

                dto.CloseConnection(null);
            }
            catch
            {
                pass = false;
            }
            return pass;
        }

        public bool SetReportItem_defaultAuth(string reportItemId, bool defaultAuth)
        {
            bool pass = true;
            try
            {
                DTO_BASE dto = new DTO_BASE("sys_report_item");
                dto.SetConnection(null, null);

                dto.SetValue("is_default_auth", defaultAuth);
                dto.Update("report_item_id='" + EscapeSql(reportItemId) + "'");

                dto.CloseConnection(null);
            }
            catch
            {
                pass = false;
            }
            return pass;
        }
        /// <summary>
        /// ดูเลขเวอร์ชั่นฐานข้อมูลปัจจุบัน
        /// </summary>
        /// <returns></returns>
        public int GetDatabaseVersion()
        {
            int i = 0;
            DTO_BASE dto = new DTO_BASE("sys_config");
            dto.SetConnection(null, null);
            // Reads the ProductVersion row of sys_config. It returns 0 when the row is missing,
            // and otherwise the value converted by UTIL_System.VersionStringToInteger. Errors are
            // not caught.
            DataTable dt = dto.GetDataTable(new string[] { "cnf_value" }, "cnf_id='ProductVersion'");
            if (dt.Rows.Count > 0)
            {
                i = UTIL_System.VersionStringToInteger(dt.Rows[0]["cnf_value"].ToString());
            }
            dto.CloseConnection(null);

            return i;
        }

        public bool UpgradeDatabaseVersion()
        {
            bool pass = false;
            UTIL_System system = new UTIL_System();
            system.SetConnection(null, null);
            // Writes APP_Config.ProductVersion into the same ProductVersion row that
            // GetDatabaseVersion reads, through UTIL_System on its own connection.
            pass = system.UpgradeSysConfig("ProductVersion", "string", APP_Config.ProductVersion, true);
            system.CloseConnection(null);

            return pass;
        }

        // sys_province
        public bool AddNewProvince(string provinceId
            ,string provinceName
            ,string provinceNameEn
            ,string acronym
            )
        {
            bool pass = true;
            try
            {
                DTO_BASE dto = new DTO_BASE("sys_province");
                dto.SetConnection(null, null);

                String[] columnNeed = { "province_id" };
                String condition = "province_id='" + EscapeSql(provinceId) + "'";

                DataTable dt = dto.GetDataTable(columnNeed, condition);
                // Inserts only when the province_id is absent; an existing province keeps all of
                // its current names and acronym.
                if (dt.Rows.Count < 1)
                {
                    dto.SetValue("province_id", provinceId);
                    dto.SetValue("province_name", provinceName);
                    dto.SetValue("province_name_en", provinceNameEn);
                    dto.SetValue("acronym", acronym);
                    dto.Insert();
                }

                dto.CloseConnection(null);
            }
            catch
            {
                pass = false;
            }
            return pass;

        }

        public bool ClearComSetting()
        {
            bool pass = true;
            try
            {
                DTO_BASE dto = new DTO_BASE("sys_com_setting");
                dto.SetConnection(null, null);

                // Passes an empty condition to Delete on sys_com_setting; false is returned only
                // if an exception is thrown.
                dto.Delete("");

            }
            catch
            {
                pass = false;
            }
            return pass;

        }

        public bool DropTable( string tableName)
        {
            bool pass = true;
            try
            {
                // IF EXISTS makes a missing table a no-op instead of an error. The result comes
                // only from exceptions that escape Execute.
                string sqlTxt = "DROP TABLE IF EXISTS " + tableName;
                Execute(sqlTxt);
            }
            catch
            {
                pass = false;
            }
            return pass;
        }

    }

}
