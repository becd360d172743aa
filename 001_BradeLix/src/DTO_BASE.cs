/*
 * Serves as a base data-access object for one PostgreSQL table. It builds SELECT, INSERT, UPDATE
 * and DELETE statements as SQL text from the table name, the caller's field lists and WHERE
 * fragments, and runs them over an Npgsql connection, optionally inside the caller's transaction.
 * Writes use a buffer: the SetValue overloads look up each column's .NET type with a zero-row
 * query and store the value as text in a private field list, and Insert or Update later turn that
 * list into quoted SQL. Reads share mutable query state (row limit and GROUP BY fields), so the
 * helpers clear it before and often after each query. Most query errors are shown in a message box
 * and come back as an empty table, null, false or -1 instead of being thrown. The class also fills
 * WinForms combo boxes alongside a parallel array of key strings, and asks a document utility for
 * new document numbers.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Data;
using Npgsql;

namespace BradeLix
{
    /// <summary>
    /// All query and write state lives in instance fields, so each call sees whatever earlier calls
    /// left in the limit, the group-by list and the value buffer.
    /// </summary>
    public class DTO_BASE
    {
        /// <summary>
        /// Pending column values for the next Insert or Update, one entry per field name; set_value
        /// replaces an existing entry instead of adding a second one, and ClearValues empties the
        /// list.
        /// </summary>
        private Field[] arField = new Field[0];
        /// <summary>
        /// When true, every command is bound to transaction; only SetTransaction sets it, and
        /// ClearTransaction or dbClose resets it.
        /// </summary>
        protected bool useTransaction = false;
        /// <summary>
        /// Row cap that the SELECT builders append as LIMIT; any value not above zero, including
        /// the default -1, means no LIMIT clause.
        /// </summary>
        private int limit = -1;

        /// <summary>
        /// Every command uses this connection; only SetConnection without a transaction creates one
        /// here, so Connection must be assigned or SetConnection called before any query.
        /// </summary>
        private NpgsqlConnection conn = null;
        public NpgsqlConnection Connection { get { return conn; } set { conn = value; } }
        private NpgsqlTransaction transaction = null;
        public NpgsqlTransaction Transaction { get { return transaction; } }

        private bool valueSettingSwitchOn = false;
        public bool ValueSettingSwitchOn { get { return valueSettingSwitchOn; } set { valueSettingSwitchOn = value; } }

        private string tableName = "";
        public string TableName { get { return tableName; } set { tableName = value; } }

        private string serialFieldName = "";
        public string SerialFieldName { get { return serialFieldName; } set { serialFieldName = value; } }

        /// <summary>
        /// Insert resets this to 0 and, after a successful insert, sets it to the largest
        /// serialFieldName value read back; ClearQueryParameters also resets it.
        /// </summary>
        private int insertId = 0;
        public int InsertId { get { return insertId; } set { insertId = value; } }

        /// <summary>
        /// Columns placed in GROUP BY by both SELECT builders; ClearQueryParameters and ClearValues
        /// empty it, so it applies only to queries issued before the next clear.
        /// </summary>
        private string[] groupByFields = new string[0];
        public string[] GroupByFields { get { return groupByFields; } set { groupByFields = value; } }

        public DTO_BASE()
        {

        }

        public DTO_BASE(string TableName)
        {
            this.TableName = TableName;
        }

        /// <summary>
        /// Returns a new, unopened connection built from the application connection string;
        /// SetConnection opens it.
        /// </summary>
        protected NpgsqlConnection NewDbConnection()
        {
            return new NpgsqlConnection(UTIL_Database.GetDataConnectionString());
        }

        /// <summary>
        /// Opens the connection only from the Closed state; in any other state it is left alone,
        /// and the result is true only if it then reads Open. A null conn throws inside the try and
        /// comes back as false.
        /// </summary>
        public bool dbOpen()
        {
            bool Success = true;
            try
            {
                if (conn.State == System.Data.ConnectionState.Closed)
                {
                    conn.Open();
                }
                if (conn.State != System.Data.ConnectionState.Open)
                    Success = false;
            }
            catch
            {
                Success = false;
            }
            return Success;
        }

        public bool dbClose()
        {
            bool Success = true;
            try
            {
                if (conn.State == System.Data.ConnectionState.Open)
                {
                    // The transaction reference is dropped before closing, so later commands on
                    // this instance run without one; ClearTransaction issues no commit or
                    // rollback.
                    ClearTransaction();
                    conn.Close();
                }
                if (conn.State != System.Data.ConnectionState.Closed)
                    Success = false;
            }
            catch
            {
                Success = false;
            }
            return Success;
        }

        /// <summary>
        /// Binds every later command on this instance to the given transaction until
        /// ClearTransaction or dbClose.
        /// </summary>
        public void SetTransaction(NpgsqlTransaction transaction)
        {
            this.transaction = transaction;
            this.useTransaction = true;
        }

        public void ClearTransaction()
        {
            this.transaction = null;
            this.useTransaction = false;
        }

        /// <summary>
        /// With a transaction, the caller's connection is reused as it is; without one, the conn
        /// argument is ignored and a new connection is created and opened. Pair this with
        /// CloseConnection using the same transaction argument, so a shared connection stays open
        /// for its owner and only a self-created one is closed.
        /// </summary>
        public void SetConnection(NpgsqlConnection conn, NpgsqlTransaction transaction)
        {
            if (transaction != null)
            {
                this.Connection = conn;
                this.SetTransaction(transaction);
            }
            else
            {
                this.Connection = this.NewDbConnection();
                this.dbOpen();
            }
        }

        public void CloseConnection(NpgsqlTransaction transaction)
        {
            if (transaction == null)
                this.dbClose();
        }

        /// <summary>
        /// Resets the read-side state (group-by and limit) and insertId, but leaves the
        /// Insert/Update value buffer untouched.
        /// </summary>
        public void ClearQueryParameters()
        {
            groupByFields = new string[0];
            limit = -1;
            insertId = 0;
        }

        public void ClearLimit()
        {
            limit = -1;
        }

        public void SetLimit(int limit)
        {
            this.limit = limit;
        }

        /// <summary>
        /// Returns false without any query when fieldName is empty. Otherwise it selects one
        /// matching row; any exception also gives false.
        /// </summary>
        public bool IsDataExists(string fieldName, string value, bool activeRowOnly, string isSuppressFieldName)
        {
            bool isexists = false;
            if (fieldName != string.Empty)
            {
                ClearQueryParameters();
                try
                {
                    string[] selectFields = { fieldName };
                    // The value is always written as an E'' string literal, which PostgreSQL
                    // resolves to the column's type, so numeric columns compare as well.
                    string sqlWhere = fieldName + "=" + get_quote_field_value(fieldName, value);
                    // isSuppressFieldName must name a boolean column; rows where it is true are
                    // excluded. Example: fieldName code, value A1 and suppress field is_void give
                    // WHERE code=E'A1' AND NOT is_void LIMIT 1.
                    if (activeRowOnly) sqlWhere += " AND NOT " + isSuppressFieldName;
                    // One row is enough to answer the question, so the query stops at the first
                    // match.
                    SetLimit(1);

                    DataTable data = GetDataTable(selectFields, sqlWhere);
                    if (data.Rows.Count > 0)
                    {
                        isexists = true;
                    }
                }
                catch { isexists = false; }
                // Cleared again so the LIMIT 1 set above does not carry over into the next query
                // on this instance.
                ClearQueryParameters();
            }
            return isexists;
        }

        public bool IsDataExists(string fieldName, string value)
        {
            return this.IsDataExists(fieldName, value, false, string.Empty);
        }

        /// <summary>
        /// Clears the limit and group-by first, so the count covers every matching row in a single
        /// ungrouped row. An empty sqlWhere counts the whole table. A failed query gives an empty
        /// table and therefore a count of 0.
        /// </summary>
        public int GetRowsCount(string sqlWhere)
        {
            ClearQueryParameters();
            int count = 0;
            string[] selectFields = { "COUNT(*) as rows_count" };
            DataTable data = GetDataTable(selectFields, sqlWhere);
            if (data.Rows.Count > 0)
            {
                if (data.Rows[0]["rows_count"] != null)
                {
                    // COUNT(*) comes back as a 64-bit value; Convert.ToInt32 narrows it and throws
                    // OverflowException above int.MaxValue.
                    count = Convert.ToInt32(data.Rows[0]["rows_count"]);
                }
            }
            return count;
        }

        public int GetRowsCount(string conditionFieldName, string conditionFieldValue)
        {
            // Builds a plain single-quoted literal with single quotes doubled and backslashes
            // unchanged; for example O'Neil becomes 'O''Neil'. A null value becomes an empty
            // string, so it matches rows whose column equals ''.
            string sqlWhere = conditionFieldName + "='" + (conditionFieldValue ?? string.Empty).Replace("'", "''") + "'";
            return GetRowsCount(sqlWhere);
        }

        public int GetRowsCount()
        {
            return GetRowsCount(string.Empty);
        }

        /// <summary>
        /// Runs a full COUNT(*) instead of a LIMIT 1 probe; any count above zero gives true.
        /// </summary>
        public bool IsRowExists(string sqlWhere)
        {
            bool exists = false;
            ClearQueryParameters();
            exists = GetRowsCount(sqlWhere) > 0 ? true : false;
            return exists;
        }

        /// <summary>
        /// Looks up the column type with a zero-row query, but every branch produces the same E''
        /// literal, so the result does not depend on the type. For an unknown column, GetDataType
        /// shows an error and returns an empty string, which also falls to the default branch.
        /// </summary>
        private string get_quote_field_value(string fieldName, string value)
        {
            string quoteValue = string.Empty;
            string datatype = GetDataType(fieldName).ToLower();
            switch (datatype)
            {
                case "system.string": quoteValue = quote_literal(value); break;
                case "system.datetime": quoteValue = quote_literal(value); break;
                default: quoteValue = quote_literal(value); break;
            }
            return quoteValue;
        }

        /// <summary>
        /// Doubles single quotes and backslashes and wraps the result in E'...', the PostgreSQL
        /// escape-string form in which a backslash is special; for example a'b\c becomes
        /// E'a''b\\c'.
        /// </summary>
        private static string quote_literal(string value)
        {
            return "E'" + (value ?? string.Empty).Replace("'", "''").Replace(@"\", @"\\") + "'";
        }

        /// <summary>
        /// Reads selectFieldName from the first row whose conditionFieldName equals conditionValue.
        /// With no match, or with a SQL NULL, the result is an empty string. No ORDER BY is added,
        /// so the database decides which row is first.
        /// </summary>
        protected string get_field_value_string(string selectFieldName, string conditionFieldName, string conditionValue)
        {
            ClearQueryParameters();
            string value = string.Empty;
            string[] selectFields = { selectFieldName };
            DataTable data = GetDataTable(selectFields, conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue));
            if (data.Rows.Count > 0)
            {
                value = data.Rows[0][selectFieldName].ToString();
            }
            return value;
        }

        /// <summary>
        /// Same lookup as the string version; with no matching row the result is 0, and otherwise
        /// the conversion is left to UTIL_Data.ToDecimal.
        /// </summary>
        protected decimal get_field_value_decimal(string selectFieldName, string conditionFieldName, string conditionValue)
        {
            ClearQueryParameters();
            decimal value = 0;
            string[] selectFields = { selectFieldName };
            DataTable data = GetDataTable(selectFields, conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue));
            if (data.Rows.Count > 0)
            {
                value = UTIL_Data.ToDecimal(data.Rows[0][selectFieldName]);
            }
            return value;
        }

        /// <summary>
        /// Same lookup; with no matching row the result is 0, and otherwise UTIL_Data.ToInt32
        /// converts the cell.
        /// </summary>
        protected int get_field_value_int32(string selectFieldName, string conditionFieldName, string conditionValue)
        {
            ClearQueryParameters();
            int value = 0;
            string[] selectFields = { selectFieldName };
            DataTable data = GetDataTable(selectFields, conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue));
            if (data.Rows.Count > 0)
            {
                value = UTIL_Data.ToInt32(data.Rows[0][selectFieldName]);
            }
            return value;
        }

        /// <summary>
        /// With no matching row the result is false; Convert.ToBoolean throws on a SQL NULL
        /// (DBNull), and that exception reaches the caller.
        /// </summary>
        protected bool get_field_value_boolean(string selectFieldName, string conditionFieldName, string conditionValue)
        {
            ClearQueryParameters();
            bool value = false;
            string[] selectFields = { selectFieldName };
            DataTable data = GetDataTable(selectFields, conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue));
            if (data.Rows.Count > 0)
            {
                value = Convert.ToBoolean(data.Rows[0][selectFieldName]);
            }
            return value;
        }

        protected DateTime? get_field_value_datetime(string selectFieldName, string conditionFieldName, string conditionValue)
        {
            ClearQueryParameters();
            DateTime? value = null;
            string[] selectFields = { selectFieldName };
            DataTable data = GetDataTable(selectFields, conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue));
            if (data.Rows.Count > 0)
            {
                // DBNull.ToString() is an empty string, so this test skips NULL cells and leaves
                // the result null.
                if (data.Rows[0][selectFieldName].ToString() != string.Empty)
                {
                    value = Convert.ToDateTime(data.Rows[0][selectFieldName]);
                }
            }
            return value;
        }

        /// <summary>
        /// The int overloads only turn the key into text; it is still sent as a quoted literal
        /// through the string overload.
        /// </summary>
        protected string get_field_value_string(string selectFieldName, string conditionFieldName, int conditionValue)
        {
            return get_field_value_string(selectFieldName, conditionFieldName, conditionValue.ToString());
        }

        protected decimal get_field_value_decimal(string selectFieldName, string conditionFieldName, int conditionValue)
        {
            return get_field_value_decimal(selectFieldName, conditionFieldName, conditionValue.ToString());
        }

        protected int get_field_value_int32(string selectFieldName, string conditionFieldName, int conditionValue)
        {
            return get_field_value_int32(selectFieldName, conditionFieldName, conditionValue.ToString());
        }

        protected bool get_field_value_boolean(string selectFieldName, string conditionFieldName, int conditionValue)
        {
            return get_field_value_boolean(selectFieldName, conditionFieldName, conditionValue.ToString());
        }

        protected DateTime? get_field_value_datetime(string selectFieldName, string conditionFieldName, int conditionValue)
        {
            return get_field_value_datetime(selectFieldName, conditionFieldName, conditionValue.ToString());
        }

        protected decimal get_total(string totalFieldName, string conditionFieldName, string conditionFieldValue)
        {
            return get_total(totalFieldName, conditionFieldName, conditionFieldValue, false);
        }

        /// <summary>
        /// Sums totalFieldName over the rows whose condition column equals the given value.
        /// Example: values 5, -2 and 7 for one key total 10, or 12 when positiveOnly drops the -2.
        /// </summary>
        protected decimal get_total(string totalFieldName, string conditionFieldName, string conditionFieldValue, bool positiveOnly)
        {
            ClearQueryParameters();
            decimal total = 0;
            string[] selectFields = { "SUM(" + totalFieldName + ") AS total" };
            // Built as a plain quoted literal, as in GetRowsCount, not through the column type
            // lookup.
            string sqlWhere = conditionFieldName + "='" + (conditionFieldValue ?? string.Empty).Replace("'", "''") + "'";
            if (positiveOnly) sqlWhere += " AND " + totalFieldName + ">0";
            // Grouping by the filter column leaves one row for the single matched value; when
            // nothing matches there is no group, and the total stays 0.
            GroupByFields = new string[] { conditionFieldName };
            DataTable data = GetDataTable(selectFields, sqlWhere);
            if (data.Rows.Count > 0)
            {
                total = UTIL_Data.ToDecimal(data.Rows[0]["total"]);
            }
            // Clears the GROUP BY set above so later queries are not grouped.
            ClearQueryParameters();
            return total;
        }

        /// <summary>
        /// Clears the buffer first so the UPDATE sets only this one column, then clears it again so
        /// the value does not reach a later Insert or Update. The result is false only when Update
        /// reports -1 or something throws; matching zero rows still gives true.
        /// </summary>
        protected bool set_field_value_string(string updateFieldName, string value, string conditionFieldName, string conditionValue)
        {
            bool Result = true;
            try
            {
                ClearValues();
                // If the column is not a string column, SetValue stores nothing; Update then has
                // no SET list, runs nothing and returns 0, so this method still returns true.
                SetValue(updateFieldName, value);
                if (Update(conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue)) < 0) Result = false;
                ClearValues();
            }
            catch { Result = false; }
            return Result;
        }

        protected bool set_field_value_decimal(string updateFieldName, decimal value, string conditionFieldName, string conditionValue)
        {
            bool Result = true;
            try
            {
                ClearValues();
                SetValue(updateFieldName, value);
                if (Update(conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue)) < 0) Result = false;
                ClearValues();
            }
            catch { Result = false; }
            return Result;
        }

        /// <summary>
        /// Widened to int so the int SetValue overload is used; that overload accepts smallint,
        /// integer and bigint columns alike.
        /// </summary>
        protected bool set_field_value_int16(string updateFieldName, Int16 value, string conditionFieldName, string conditionValue)
        {
            bool Result = true;
            try
            {
                ClearValues();
                SetValue(updateFieldName, (int)value);
                if (Update(conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue)) < 0) Result = false;
                ClearValues();
            }
            catch { Result = false; }
            return Result;
        }

        protected bool set_field_value_int32(string updateFieldName, int value, string conditionFieldName, string conditionValue)
        {
            bool Result = true;
            try
            {
                ClearValues();
                SetValue(updateFieldName, value);
                if (Update(conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue)) < 0) Result = false;
                ClearValues();
            }
            catch { Result = false; }
            return Result;
        }

        protected bool set_field_value_boolean(string updateFieldName, bool value, string conditionFieldName, string conditionValue)
        {
            bool Result = true;
            try
            {
                ClearValues();
                SetValue(updateFieldName, value);
                if (Update(conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue)) < 0) Result = false;
                ClearValues();
            }
            catch { Result = false; }
            return Result;
        }

        /// <summary>
        /// Goes through the fixed-format DateTime SetValue, so the SQL text does not depend on the
        /// machine's culture.
        /// </summary>
        protected bool set_field_value_datetime(string updateFieldName, DateTime value, string conditionFieldName, string conditionValue)
        {
            bool Result = true;
            try
            {
                ClearValues();
                SetValue(updateFieldName, value);
                if (Update(conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue)) < 0) Result = false;
                ClearValues();
            }
            catch { Result = false; }
            return Result;
        }

        /// <summary>
        /// Writes SQL NULL into a timestamp column; SetValueDateTimeNull refuses other column
        /// types, and as with the other setters that leaves nothing to update.
        /// </summary>
        protected bool set_field_value_datetime_null(string updateFieldName, string conditionFieldName, string conditionValue)
        {
            bool Result = true;
            try
            {
                ClearValues();
                SetValueDateTimeNull(updateFieldName);
                if (Update(conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue)) < 0) Result = false;
                ClearValues();
            }
            catch { Result = false; }
            return Result;
        }

        /// <summary>
        /// Returns an empty table without a query when TableName or the select list is empty.
        /// Otherwise the clauses are appended in SQL order: WHERE, GROUP BY from groupByFields,
        /// ORDER BY, then LIMIT from the limit field.
        /// </summary>
        private DataTable get_data_table(string[] selectFields, string sqlWhere, string[] orderFields, bool[] ordersDescending)
        {
            DataTable _DataTable = new DataTable();
            bool Result = true;
            string sqlstr = "SELECT ";
            string sqlof = "";

            if (selectFields.Length > 0)
            {
                foreach (string strselectfieldname in selectFields)
                {
                    sqlof = sqlof + (sqlof != "" ? ", " : "") + strselectfieldname;
                }
            }
            if (TableName == "") Result = false;
            if (sqlof == "") Result = false;
            if (Result)
            {
                sqlstr = sqlstr + sqlof + " FROM " + TableName;
                sqlstr += (sqlWhere != string.Empty ? " WHERE " + sqlWhere : string.Empty);
                string gfs = "";
                if (groupByFields.Length > 0)
                {
                    foreach (string strgroupfield in groupByFields)
                    {
                        gfs = gfs + (gfs != "" ? ", " : "") + strgroupfield;
                    }
                }
                sqlstr += (gfs != "" ? " GROUP BY " + gfs : "");

                if (orderFields.Length > 0)
                {
                    string sqlof1 = "";
                    for (int i = 0; i < orderFields.Length; i++)
                    {
                        sqlof1 = sqlof1 + (sqlof1 != "" ? ", " : "") + orderFields[i];
                        // Directions pair with order fields by index, and fields beyond the end of
                        // ordersDescending get no keyword, so the database's default ascending
                        // order applies. Example: fields {name, id} with {true} give ORDER BY name
                        // DESC, id.
                        if (i < ordersDescending.Length)
                        {
                            sqlof1 += ordersDescending[i] ? " DESC" : " ASC";
                        }
                    }
                    sqlstr = sqlstr + " ORDER BY " + sqlof1;
                }
                // Only a positive limit adds LIMIT; -1 and 0 both mean all rows.
                if (limit > 0) sqlstr = sqlstr + " LIMIT " + limit.ToString();
                _DataTable = GetDataTable(sqlstr);
            }
            return _DataTable;
        }

        /// <summary>
        /// Joins TableName, aliased a, to each joinTables[i], aliased by letters from b upward. The
        /// loop runs joinTypes.Length times, so joinTables needs at least that many entries and
        /// joinFields twice as many, taken as pairs. Unlike get_data_table, it does not check for
        /// an empty table name or select list.
        /// </summary>
        private DataTable get_join_data_table(string[] joinTables, string[] joinFields, JoinType[] joinTypes, 
            string[] selectFields, string sqlWhere, string[] orderFields, bool orderDescending)
        {
            DataTable _DataTable = new DataTable();
            string sqlstr = "SELECT ";
            string sqlof = "";
            if (selectFields.Length > 0)
            {
                foreach (string strselectfieldname in selectFields)
                {
                    sqlof = sqlof + (sqlof != "" ? ", " : "") + strselectfieldname;
                }
            }
            sqlstr = sqlstr + sqlof;
            sqlstr = sqlstr + " FROM " + TableName;

            // Without join tables no alias a is added, so select and where fragments that use a.
            // would not resolve in that case.
            if (joinTables.Length > 0)
            {
                sqlstr += " AS a ";
                int jo = 0;
                for (int i = 0; i < joinTypes.Length; i++)
                {
                    string jf1 = string.Empty;
                    string jf2 = string.Empty;
                    // joinFields[2i] is the left side of join i and joinFields[2i+1] the right
                    // side. A name without a dot is qualified with a on the left and with the
                    // join's own alias on the right; a dotted name is used as given, so it can
                    // point at an earlier joined table.
                    jo = i * 2;
                    if (joinFields[jo].IndexOf('.') > -1) jf1 = joinFields[jo]; else jf1 = "a." + joinFields[jo];
                    // 98 is the character code of b, so join 0 gets alias b, join 1 gets c, and so
                    // on. Example: table orders with joinTables {customer}, joinFields {cust_id,
                    // id} and joinTypes {Left} gives FROM orders AS a LEFT JOIN customer AS b ON
                    // a.cust_id = b.id.
                    if (joinFields[jo + 1].IndexOf('.') > -1) jf2 = joinFields[jo + 1]; else jf2 = Convert.ToChar(i + 98).ToString() + "." + joinFields[jo + 1];

                    string tableAlias = Convert.ToChar(i + 98).ToString();
                    // Any JoinType other than Left or Right becomes INNER.
                    sqlstr += joinTypes[i] == JoinType.Left ? " LEFT" : joinTypes[i] == JoinType.Right ? " RIGHT" : " INNER";
                    sqlstr += " JOIN " + joinTables[i] + " AS " + tableAlias + " ON " + jf1 + " = " + jf2;
                }
            }
            sqlstr += (sqlWhere != string.Empty ? " WHERE " + sqlWhere : string.Empty);
            string gfs = "";
            if (groupByFields.Length > 0)
            {
                foreach (string strgroupfield in groupByFields)
                {
                    gfs = gfs + (gfs != "" ? ", " : "") + strgroupfield;
                }
            }
            sqlstr += (gfs != "" ? " GROUP BY " + gfs : "");

            if (orderFields.Length > 0)
            {
                string sqlof1 = "";
                foreach (string strordfieldname in orderFields)
                {
                    sqlof1 = sqlof1 + (sqlof1 != "" ? ", " : "") + strordfieldname;
                }
                sqlstr = sqlstr + " ORDER BY " + sqlof1;
                // The single direction applies only to the last order field; the earlier fields
                // keep the default ascending order.
                if (orderDescending) sqlstr += " DESC";
            }
            if (limit > 0) sqlstr = sqlstr + " LIMIT " + limit.ToString();
            _DataTable = GetDataTable(sqlstr);
            return _DataTable;
        }

        /// <summary>
        /// Runs any SELECT text on conn, inside transaction when one is set. Errors are shown in a
        /// message box and swallowed, so an empty table means either no rows or a failed query; an
        /// empty SqlText returns an empty table without a query.
        /// </summary>
        public DataTable GetDataTable(string SqlText)
        {
            DataTable _DataTable = new DataTable();
            bool Result = true;
            if (SqlText == "") Result = false;

            if (Result)
            {
                try
                {
                    NpgsqlDataAdapter da = new NpgsqlDataAdapter();
                    NpgsqlCommand dc;
                    if (useTransaction)
                    {
                        dc = new NpgsqlCommand(SqlText, conn, transaction);
                        da.SelectCommand = dc;
                    }
                    else
                    {
                        dc = new NpgsqlCommand(SqlText, conn);
                        da.SelectCommand = dc;
                    }
                    da.Fill(_DataTable);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return _DataTable;
        }

        public DataTable GetDataTable(string[] selectFields, string sqlWhere)
        {
            DataTable _resultDataTable = new DataTable();
            _resultDataTable = this.get_data_table(selectFields, sqlWhere, new string[0], new bool[0]);
            return _resultDataTable;
        }

        /// <summary>
        /// Sends the flag as false, so the first order field gets ASC and the rest get no keyword.
        /// </summary>
        public DataTable GetDataTable(string[] selectFields, string sqlWhere, string[] orderFields)
        {
            return GetDataTable(selectFields, sqlWhere, orderFields, false);
        }

        public DataTable GetDataTable(string[] selectFields, string sqlWhere, string[] orderFields, bool[] ordersDescending)
        {
            return this.get_data_table(selectFields, sqlWhere, orderFields, ordersDescending);
        }

        /// <summary>
        /// The single flag becomes a one-element array, so it sets the direction of the first order
        /// field only, unlike the join builder, which applies it after the last field.
        /// </summary>
        public DataTable GetDataTable(string[] selectFields, string sqlWhere, string[] orderFields, bool orderDescending)
        {
            return this.get_data_table(selectFields, sqlWhere, orderFields, new bool[] { orderDescending });
        }

        public DataTable GetJoinDataTable(string[] joinTables, string[] joinFields, JoinType[] joinTypes, string[] selectFields, string sqlWhere)
        {
            return this.get_join_data_table(joinTables, joinFields, joinTypes, selectFields, sqlWhere, new string[0], false);
        }

        public DataTable GetJoinDataTable(string[] joinTables, string[] joinFields, JoinType[] joinTypes, string[] selectFields, string sqlWhere, string[] orderFields, bool orderDescending)
        {
            return this.get_join_data_table(joinTables, joinFields, joinTypes, selectFields, sqlWhere, orderFields, orderDescending);
        }

        public DataTable GetJoinDataTable(string[] joinTables, string[] joinFields, JoinType[] joinTypes, string[] selectFields, string sqlWhere, string[] orderFields)
        {
            return this.get_join_data_table(joinTables, joinFields, joinTypes, selectFields, sqlWhere, orderFields, false);
        }
       
        /// <summary>
        /// Returns the reader still open on conn, and the caller must close or dispose it; Npgsql
        /// allows only one open reader per connection, so other commands on it fail until then.
        /// Returns null for empty text, or after an error that is shown in a message box.
        /// </summary>
        public NpgsqlDataReader GetDataReader(string SqlText)
        {
            NpgsqlDataReader _DataReader = null;
            bool Result = true;
            if (SqlText == "") Result = false;

            if (Result)
            {
                try
                {
                    NpgsqlCommand dc;
                    if (useTransaction)
                    {
                        dc = new NpgsqlCommand(SqlText, conn, transaction);
                        _DataReader = dc.ExecuteReader();
                    }
                    else
                    {
                        dc = new NpgsqlCommand(SqlText, conn);
                        _DataReader = dc.ExecuteReader();
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return _DataReader;
        }

        /// <summary>
        /// SqlTag is the prebuilt WHERE and ORDER BY suffix appended right after the table name.
        /// Returns null without a query when the table or the select list is empty. Unlike
        /// get_data_table, no GROUP BY is added.
        /// </summary>
        private NpgsqlDataReader get_data_reader(Array SelectFields, int Limit, string SqlTag)
        {
            NpgsqlDataReader _DataReader = null;
            bool Result = true;
            string sqlstr = "SELECT ";
            string sqlof = "";

            if (SelectFields.Length > 0)
            {
                // The elements of the untyped Array are cast to string here, so a non-string
                // element throws InvalidCastException.
                foreach (string strselectfieldname in SelectFields)
                {
                    sqlof = sqlof + (sqlof != "" ? ", " : "") + strselectfieldname;
                }
            }
            if (TableName == "") Result = false;
            if (sqlof == "") Result = false;
            if (Result)
            {
                sqlstr = sqlstr + sqlof + " FROM " + TableName + SqlTag;
                if (Limit > 0) sqlstr = sqlstr + " LIMIT " + Limit.ToString();
                _DataReader = GetDataReader(sqlstr);
            }
            return _DataReader;
        }

        /// <summary>
        /// Passes the instance limit field, so a SetLimit before this call caps the rows.
        /// </summary>
        public NpgsqlDataReader GetDataReader(Array SelectFields, string SqlWhere, Array OrderFields)
        {
            NpgsqlDataReader _DataReader = null;
            string sqlof = "";

            if (OrderFields.Length > 0)
            {
                foreach (string strordfieldname in OrderFields)
                {
                    sqlof = sqlof + (sqlof != "" ? ", " : "") + strordfieldname;
                }
            }
            string SqlTag = (SqlWhere != "" ? " WHERE " + SqlWhere : "") + (sqlof != "" ? " ORDER BY " + sqlof : "");
            _DataReader = get_data_reader(SelectFields, limit, SqlTag);
            return _DataReader;
        }

        public NpgsqlDataReader GetDataReader(Array SelectFields, string SqlWhere)
        {
            NpgsqlDataReader _DataReader = null;
            string SqlTag = (SqlWhere != "" ? " WHERE " + SqlWhere : "");
            _DataReader = get_data_reader(SelectFields, limit, SqlTag);
            return _DataReader;
        }

        /// <summary>
        /// Selects every column of the current TableName with no filter, still subject to the limit
        /// and groupByFields.
        /// </summary>
        public DataTable GetDataFromTable()
        {
            string[] selectFields = { "*" };
            return GetDataTable(selectFields, string.Empty);
        }

        /// <summary>
        /// Overwrites TableName for this instance, so every later call that uses the table name
        /// also uses the new one.
        /// </summary>
        public DataTable GetDataFromTable(string tableName, string sqlWhere)
        {
            TableName = tableName;
            string[] selectFields = { "*" };
            return GetDataTable(selectFields, sqlWhere);
        }

        public DataTable GetDataFromTable(string tableName, string sqlWhere, string[] orderFields)
        {
            TableName = tableName;
            string[] selectFields = { "*" };
            return GetDataTable(selectFields, sqlWhere, orderFields);
        }

        /// <summary>
        /// Looks up the document code registered for this TableName in sys_doc; an unregistered
        /// table or a failed query gives an empty string.
        /// </summary>
        public string GetDocCode()
        {
            DataTable _DataTable = GetDataTable("SELECT doc_code FROM sys_doc WHERE table_name='" + TableName + "'");
            if (_DataTable.Rows.Count > 0)
            {
                return _DataTable.Rows[0]["doc_code"].ToString();
            }
            else { return ""; }
        }

        /// <summary>
        /// The helper gets this instance's connection and, when active, its transaction, so the
        /// numbering runs in the same unit of work as the caller's writes.
        /// </summary>
        public string NewDocNumber()
        {
            UTIL_Document docClass = new UTIL_Document();
            docClass.Connection = this.Connection;
            if (this.useTransaction) 
                docClass.SetTransaction(this.transaction);
            return docClass.GetDocNo(this.GetDocCode(), true);
        }

        public string NewDocNumber(DateTime documentDateTime)
        {
            return this.NewDocNumber(documentDateTime, string.Empty);
        }

        /// <summary>
        /// customLastDocNo is passed through unchanged; the overload above passes an empty string.
        /// </summary>
        public string NewDocNumber(DateTime documentDateTime, string customLastDocNo)
        {
            UTIL_Document docClass = new UTIL_Document();
            docClass.Connection = this.Connection;
            if (this.useTransaction)
                docClass.SetTransaction(this.transaction);
            docClass.DocDate = documentDateTime;
            return docClass.GetDocNo(this.GetDocCode(), true, customLastDocNo);
        }

        /// <summary>
        /// Same setup as the dated overload, but passes one more argument, false, to GetDocNo.
        /// </summary>
        public string NewDocNumberXXX(DateTime documentDateTime)
        {
            UTIL_Document docClass = new UTIL_Document();
            docClass.Connection = this.Connection;
            if (this.useTransaction) docClass.SetTransaction(this.transaction);
            docClass.DocDate = documentDateTime;
            return docClass.GetDocNo(this.GetDocCode(), true, string.Empty, false);
        }

        /// <summary>
        /// Fills the combo box and the parallel values array so that values[i] is the key of the
        /// item at index i; the preceded items come first, then one item per query row.
        /// </summary>
        public void CustomComboBox(ref ComboBox customComboBox, ref string[] values, string displayMember, string valueMember, string sqlWhere, string[] orderFields, string[] precededItemDisplay, string[] precededItemValue)
        {
            custom_combobox(ref customComboBox, ref values, custom_combobox_build_sql(displayMember, valueMember, sqlWhere, orderFields), precededItemDisplay, precededItemValue);
        }

        /// <summary>
        /// An empty firstItemDisplay adds no leading item; any other text becomes item 0, with
        /// firstItemValue as its key.
        /// </summary>
        public void CustomComboBox(ref ComboBox customComboBox, ref string[] values, string displayMember, string valueMember, string sqlWhere, string[] orderFields, string firstItemDisplay, string firstItemValue)
        {
            custom_combobox(ref customComboBox, ref values, custom_combobox_build_sql(displayMember, valueMember, sqlWhere, orderFields), firstItemDisplay, firstItemValue);
        }

        /// <summary>
        /// Passing null for the order list is allowed because custom_combobox_build_sql skips a
        /// null list.
        /// </summary>
        public void CustomComboBox(ref ComboBox customComboBox, ref string[] values, string displayMember, string valueMember, string sqlWhere, string firstItemDisplay, string firstItemValue)
        {
            CustomComboBox(ref customComboBox, ref values, displayMember, valueMember, sqlWhere, null, firstItemDisplay, firstItemValue);
        }

        public void CustomComboBox(ref ComboBox customComboBox, ref string[] values, string displayMember, string valueMember, string sqlWhere, string[] orderFields)
        {
            CustomComboBox(ref customComboBox, ref values, displayMember, valueMember, sqlWhere, orderFields, string.Empty, string.Empty);
        }

        public void CustomComboBox(ref ComboBox customComboBox, ref string[] values, string displayMember, string valueMember, string sqlWhere)
        {
            CustomComboBox(ref customComboBox, ref values, displayMember, valueMember, sqlWhere, null, string.Empty, string.Empty);
        }

        /// <summary>
        /// Selects item 0 first, then the first index whose key equals setValue; with no match,
        /// item 0 stays selected. values must be at least as long as Items, which the fill methods
        /// ensure.
        /// </summary>
        public void SetCustomComboBoxValue(ref ComboBox customComboBox, ref string[] values, string setValue)
        {
            customComboBox.SelectedIndex = 0;
            for (int i = 0; i < customComboBox.Items.Count; i++)
            {
                if (values[i] == setValue)
                {
                    customComboBox.SelectedIndex = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Reads valueFieldName from the first row matching sqlWhere, under the current limit and
        /// group-by state, then selects the item with that key; if no row matches, item 0 is
        /// selected.
        /// </summary>
        public void SetCustomComboBoxCurrentValue(ref ComboBox customComboBox, ref string[] values, string valueFieldName, string sqlWhere)
        {
            string[] selectFields = { valueFieldName };
            DataTable data = GetDataTable(selectFields, sqlWhere);
            if (data.Rows.Count > 0)
            {
                this.SetCustomComboBoxValue(ref customComboBox, ref values, data.Rows[0][valueFieldName].ToString());
            }
            else
            {
                customComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Searches the keys rather than the display items, selects the first match and returns
        /// true. Otherwise it falls back to item 0 when there is one and returns false, leaving an
        /// empty combo box untouched.
        /// </summary>
        public bool CustomComboBox_Find(ref ComboBox customComboBox, string[] values, string findValue)
        {
            bool found = false;
            int index = -1;
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] == findValue)
                {
                    index = i;
                    break;
                }
            }
            if (index > -1)
            {
                customComboBox.SelectedIndex = index;
                found = true;
            }
            else
            {
                if (customComboBox.Items.Count > 0)
                {
                    customComboBox.SelectedIndex = 0;
                }
            }
            return found;
        }

        /// <summary>
        /// The items and values are cleared and rebuilt together so their indexes stay aligned.
        /// Each row adds row[0] as the key and row[1] as the display text, which relies on
        /// custom_combobox_build_sql selecting the value column first.
        /// </summary>
        private void custom_combobox(ref ComboBox customComboBox, ref string[] values, string sql, string firstItemDisplay, string firstItemValue)
        {
            this.ComboBoxRemoveAllItems(ref customComboBox);
            Array.Resize(ref values, 0);
            if (firstItemDisplay != string.Empty)
            {
                customComboBox.Items.Add(firstItemDisplay);
                Array.Resize(ref values, 1);
                values[0] = firstItemValue;
            }
            DataTable dt = GetDataTable(sql);
            int iArray = -1;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                iArray = values.Length;
                Array.Resize(ref values, iArray + 1);
                values[iArray] = dt.Rows[i][0].ToString();
                customComboBox.Items.Add(dt.Rows[i][1].ToString());
            }
        }

        /// <summary>
        /// precededItemValue must have at least as many entries as precededItemDisplay; each
        /// preceded item takes the key at the same index.
        /// </summary>
        private void custom_combobox(ref ComboBox customComboBox, ref string[] values, string sql, string[] precededItemDisplay, string[] precededItemValue)
        {
            this.ComboBoxRemoveAllItems(ref customComboBox);
            Array.Resize(ref values, 0);
            // preceded items
            if (precededItemDisplay.Length > 0)
            {
                for (int p = 0; p < precededItemDisplay.Length; p++)
                {
                    customComboBox.Items.Add(precededItemDisplay[p]);
                    Array.Resize(ref values, p + 1);
                    values[p] = precededItemValue[p];
                }
            }
            // Query rows are appended after the preceded items, and their keys continue from the
            // current end of values.
            DataTable dt = GetDataTable(sql);
            int iArray = -1;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                iArray = values.Length;
                Array.Resize(ref values, iArray + 1);
                values[iArray] = dt.Rows[i][0].ToString();
                customComboBox.Items.Add(dt.Rows[i][1].ToString());
            }
        }

        /// <summary>
        /// The value column comes first and the display column second, to match how custom_combobox
        /// reads row columns by position. ORDER BY is added only for a non-null, non-empty list,
        /// and no LIMIT is applied.
        /// </summary>
        private string custom_combobox_build_sql(string displayMember, string valueMember, string sqlWhere, string[] orderFields)
        {
            string sql = "SELECT " + valueMember + ", " + displayMember;
            sql = sql + " FROM " + TableName;
            sql += (sqlWhere != string.Empty ? " WHERE " + sqlWhere : "");
            string sqlOrder = string.Empty;
            if (orderFields != null)
            {
                foreach (string strOrderField in orderFields)
                {
                    sqlOrder = sqlOrder + (sqlOrder != "" ? ", " : "") + strOrderField;
                }
            }
            sql += (sqlOrder != string.Empty ? " ORDER BY " + sqlOrder : "");
            return sql;
        }

        /// <summary>
        /// Runs SELECT field FROM table LIMIT 0 so the adapter builds the column schema without
        /// fetching rows, then returns the .NET type name of the first column, such as
        /// System.String or System.Int32; callers compare it in lower case. On any error it shows a
        /// message and returns an empty string, which no typed SetValue overload accepts.
        /// </summary>
        public string GetDataType(string FieldName)
        {
            string DataType = "";
            try
            {
                string sql = "SELECT " + FieldName + " FROM " + TableName + " LIMIT 0";
                DataTable _DataTable = new DataTable();
                NpgsqlDataAdapter da = new NpgsqlDataAdapter();
                NpgsqlCommand dc;
                if (useTransaction)
                {
                    dc = new NpgsqlCommand(sql, conn, transaction);
                    da.SelectCommand = dc;
                }
                else
                {
                    dc = new NpgsqlCommand(sql, conn);
                    da.SelectCommand = dc;
                }
                da.Fill(_DataTable);
                DataType = _DataTable.Columns[0].DataType.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error messsage", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return DataType;
        }

        /// <summary>
        /// Updates the existing entry for FieldName in place, keeping its position in the column
        /// list, or appends a new one; names compare exactly, so names with different casing become
        /// separate entries.
        /// </summary>
        private void set_value(string FieldName, string Value, string DataType)
        {
            bool Found = false;
            if (arField.Length > 0)
            {
                for (int i = 0; i < arField.Length; i++)
                {
                    if (arField[i].FieldName.ToString() == FieldName)
                    {
                        arField[i].Value = Value;
                        arField[i].DataType = DataType;
                        Found = true;
                        break;
                    }
                }
            }
            if (!Found)
            {
                int _arraysize = arField.Length;
                Array.Resize(ref arField, _arraysize + 1);
                arField[_arraysize].FieldName = FieldName;
                arField[_arraysize].Value = Value;
                arField[_arraysize].DataType = DataType;
            }
        }

        /// <summary>
        /// Empties the value buffer and also the GROUP BY list, but leaves the limit and insertId
        /// unchanged.
        /// </summary>
        public void ClearValues()
        {
            Array.Resize(ref arField, 0);
            Array.Resize(ref groupByFields, 0);
        }

        /// <summary>
        /// Stores the text null under the column's type; GetQuoteValue later writes it as a bare
        /// null. GetDataType handles its own errors, so even an unknown column gets an entry with
        /// an empty type, and the method returns true.
        /// </summary>
        public bool SetNullValue(string FieldName)
        {
            bool Success = true;
            try
            {
                string sDataType = GetDataType(FieldName).ToLower();
                set_value(FieldName, "null", sDataType);
            }
            catch
            {
                Success = false;
            }
            return Success;
        }

        /// <summary>
        /// Stores the value only when the column maps to System.String; otherwise nothing is stored
        /// and the result is false. A string spelled null, in any case, is later written as SQL
        /// NULL instead of text.
        /// </summary>
        public bool SetValue(string FieldName, string Value)
        {
            string sDataType = "system.string";
            if (GetDataType(FieldName).ToLower() == sDataType)
            {
                set_value(FieldName, Value, sDataType);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Formats with a fixed pattern and the en-GB culture so the separators do not follow the
        /// machine's culture; GetQuoteValue later wraps the text in plain single quotes.
        /// </summary>
        public bool SetValue(string FieldName, DateTime Value)
        {
            string sDataType = "system.datetime";
            if (GetDataType(FieldName).ToLower() == sDataType)
            {
                set_value(FieldName, Value.ToString("yyyy-MM-dd HH:mm:ss", new CultureInfo("en-GB")), sDataType);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Stored as the keyword TRUE or FALSE and written unquoted.
        /// </summary>
        public bool SetValue(string FieldName, bool Value)
        {
            string sDataType = "system.boolean";
            if (GetDataType(FieldName).ToLower() == sDataType)
            {
                string sValue = Value ? "TRUE" : "FALSE";
                set_value(FieldName, sValue, sDataType);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Accepts smallint, integer and bigint columns and records the column's own type name;
        /// GetDataType runs twice, once to test the type and once to store it.
        /// </summary>
        public bool SetValue(string FieldName, int Value)
        {
            string[] sDataTypes = { "system.int16", "system.int32", "system.int64" };
            if (Array.IndexOf(sDataTypes, GetDataType(FieldName).ToLower()) > -1)
            {
                string sValue = Value.ToString();
                set_value(FieldName, sValue, GetDataType(FieldName).ToLower());
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Only columns that map to System.Decimal accept the value; the text comes from
        /// Value.ToString() and is written unquoted.
        /// </summary>
        public bool SetValue(string FieldName, decimal Value)
        {
            string sDataType = "system.decimal";
            if (GetDataType(FieldName).ToLower() == sDataType)
            {
                string sValue = Value.ToString();
                set_value(FieldName, sValue, sDataType);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Stores NULL, which GetQuoteValue writes as a bare null; only columns that map to
        /// System.DateTime accept it.
        /// </summary>
        public bool SetValueDateTimeNull(string FieldName)
        {
            string sDataType = "system.datetime";
            if (GetDataType(FieldName).ToLower() == sDataType)
            {
                set_value(FieldName, "NULL", sDataType);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the buffered text for FieldName, or an empty string if that field was never set;
        /// set_value keeps names unique, so at most one entry matches.
        /// </summary>
        public string GetValue(string FieldName)
        {
            string sFieldValue = "";
            if (arField.Length > 0)
            {
                foreach (Field aField in arField)
                {
                    if (aField.FieldName == FieldName)
                    {
                        sFieldValue = aField.Value;
                    }
                }
            }
            return sFieldValue;
        }

        /// <summary>
        /// Reads the first matching row and returns its values as text in the order of columnNames,
        /// with SQL NULL becoming an empty string; no row, or any error, gives an empty array. The
        /// limit and group-by are cleared before and after.
        /// </summary>
        public string[] GetValues(string[] columnNames, string sqlWhere)
        {
            string[] values = new string[0];
            ClearQueryParameters();
            try
            {
                DataTable data = GetDataTable(columnNames, sqlWhere);
                if (data.Rows.Count > 0)
                {
                    for (int i = 0; i < columnNames.Length; i++)
                    {
                        if (data.Rows[0][columnNames[i]] != null)
                        {
                            int arrayDim = values.Length;
                            Array.Resize(ref values, arrayDim + 1);
                            values[arrayDim] = data.Rows[0][columnNames[i]].ToString();
                        }
                    }
                }
            }
            catch { }
            ClearQueryParameters();
            return values;
        }

        /// <summary>
        /// String values become E'' literals with single quotes and backslashes doubled, datetime
        /// values get plain single quotes, and every other type is written as stored, unquoted.
        /// Examples: O'Brien gives E'O''Brien', and the int 42 gives 42. An unknown field gives an
        /// empty string.
        /// </summary>
        public string GetQuoteValue(string FieldName)
        {
            string quoteValue = string.Empty;

            if (arField.Length > 0)
            {
                foreach (Field aField in arField)
                {
                    if (aField.FieldName == FieldName)
                    {
                        switch (aField.DataType)
                        {
                            case "system.string":
                                string newSF = aField.Value.Replace("'", "''");
                                newSF = newSF.Replace(@"\", @"\\");
                                quoteValue = "E'" + newSF + "'"; break;
                            case "system.datetime":
                                quoteValue = "'" + aField.Value + "'"; break;
                            default:
                                quoteValue = aField.Value; break;
                        }
                        // Checked after the type switch so it wins for every type, including a
                        // string column whose text is null.
                        if (aField.Value.ToUpper() == "NULL")
                        {
                            quoteValue = "null";
                        }
                        break;
                    }
                }
            }
            return quoteValue;
        }

        /// <summary>
        /// Builds col=value for every buffered field in buffer order; an empty SqlWhere updates
        /// every row. Returns the affected row count, 0 without running anything when the table or
        /// the buffer is empty, or -1 after an error shown in a message box. The buffer is not
        /// cleared afterwards.
        /// </summary>
        public int Update(string SqlWhere)
        {
            int Result = 0;
            bool checkResult = true;

            string sqlstr = "UPDATE ";
            string sqlof = "";
            if (arField.Length > 0)
            {
                foreach (Field aField in arField)
                {
                    sqlof = sqlof + (sqlof != "" ? ", " : "") + aField.FieldName + "=" + GetQuoteValue(aField.FieldName);
                }
            }
            if (TableName == "") checkResult = false;
            if (sqlof == "") checkResult = false;
            if (checkResult)
            {
                try
                {
                    sqlstr = sqlstr + TableName + " SET " + sqlof + (SqlWhere != "" ? " WHERE " + SqlWhere : "");
                    NpgsqlCommand dc = new NpgsqlCommand();
                    dc.Connection = conn;
                    if (useTransaction) dc.Transaction = transaction;
                    dc.CommandText = sqlstr;
                    Result = dc.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Result = -1;
                    MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return Result;
        }

        /// <summary>
        /// An empty sqlWhere deletes every row of the table. The return values follow the same
        /// rules as Update: the affected count, 0 when no table is set, and -1 after a shown error.
        /// </summary>
        public int Delete(string sqlWhere)
        {
            int Result = 0;
            bool checkResult = true;

            if (TableName == "") checkResult = false;
            if (checkResult)
            {
                try
                {
                    string sqlstr = "DELETE FROM " + TableName + (sqlWhere != "" ? " WHERE " + sqlWhere : "");
                    NpgsqlCommand dc = new NpgsqlCommand();
                    dc.Connection = conn;
                    if (useTransaction) dc.Transaction = transaction;
                    dc.CommandText = sqlstr;
                    Result = dc.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Result = -1;
                    MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return Result;
        }

        /// <summary>
        /// Inserts one row from the buffered fields and returns the affected count, 0 when nothing
        /// can be built, or -1 after a shown error; the buffer is not cleared afterwards.
        /// </summary>
        public int Insert()
        {
            insertId = 0;

            int Result = 0;
            bool checkResult = true;

            string sqlstr = "INSERT INTO ";
            string sqlof = "";
            string sqlvl = "";
            if (arField.Length > 0)
            {
                foreach (Field aField in arField)
                {
                    sqlof = sqlof + (sqlof != "" ? ", " : "") + aField.FieldName.ToString();
                    sqlvl = sqlvl + (sqlvl != "" ? ", " : "") + GetQuoteValue(aField.FieldName);
                }
            }
            if (TableName == "") checkResult = false;
            if (sqlof == "") checkResult = false;
            if (sqlvl == "") checkResult = false;
            if (checkResult)
            {
                try
                {
                    sqlstr = sqlstr + TableName + "(" + sqlof + ") VALUES(" + sqlvl + ")";
                    NpgsqlCommand dc = new NpgsqlCommand();
                    dc.Connection = conn;
                    if (useTransaction) dc.Transaction = transaction;
                    dc.CommandText = sqlstr;
                    Result = dc.ExecuteNonQuery();
                    if (Result > 0)
                    {
                        // After a successful insert with serialFieldName set, insertId receives
                        // the largest value of that column visible through this connection and
                        // transaction.
                        if (serialFieldName != string.Empty)
                        {
                            string[] selectFields = { serialFieldName };
                            string[] orderFields = { serialFieldName };
                            // This limit stays in effect after Insert returns, so later reads on
                            // this instance return at most one row until ClearLimit or
                            // ClearQueryParameters.
                            SetLimit(1);
                            // The bool overload puts DESC on the first and only order field, so
                            // the top row holds the largest serial value.
                            DataTable data = this.GetDataTable(selectFields, "", orderFields, true);
                            if (data.Rows.Count > 0)
                            {
                                insertId = UTIL_Data.ToInt32(data.Rows[0][serialFieldName]);
                            }
                        }
                        
                    }
                }
                catch (Exception ex)
                {
                    Result = -1;
                    MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return Result;
        }

        /// <summary>
        /// Runs any statement text; the affected row count is discarded, and true means only that
        /// no exception occurred. Errors are shown in a message box and give false.
        /// </summary>
        public bool Execute(string sqlText)
        {
            bool Result = true;
            try
            {
                NpgsqlCommand dc = new NpgsqlCommand();
                dc.Connection = conn;
                if (useTransaction) dc.Transaction = transaction;
                dc.CommandText = sqlText;
                dc.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                Result = false;
                MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return Result;
        }

        public void ComboBoxRemoveAllItems(ref ComboBox comboBox)
        {
            // All at once: under Mono each RemoveAt moves the selection and raises
            // SelectedIndexChanged while the caller's value list is not yet rebuilt; Windows raises none.
            comboBox.Items.Clear();
        }  

    }
}
