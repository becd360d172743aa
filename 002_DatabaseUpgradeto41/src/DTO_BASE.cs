/*
 * Runs PostgreSQL work through Npgsql for one table named in TableName. It builds SELECT, INSERT,
 * UPDATE, DELETE and ALTER TABLE statements as text and runs them on a shared connection,
 * attaching a transaction whenever one has been set. Writes take two steps: the SetValue overloads
 * check each column's .NET type with a zero-row query and queue a text literal, then Insert or
 * Update turn that queue into one statement. Reads go through get_data_table or
 * get_join_data_table, which take group-by fields and a row limit from object state rather than
 * from their parameters, so ClearQueryParameters must run before any read that should not inherit
 * them. Most failures are shown in a message box and become empty results, false or -1 instead of
 * exceptions.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using System.Data;
using System.Globalization;

namespace Database_Upgrade_to_4_1
{
    public class DTO_BASE
    {

        /// <summary>
        /// Used by every command this object runs. Nothing here opens it, so SetConnection or
        /// dbOpen must run first. It stays null until Connection or SetConnection assigns it.
        /// </summary>
        private NpgsqlConnection conn;
        /// <summary>
        /// Set together with useTransaction by SetTransaction and cleared together by
        /// ClearTransaction. Every query checks useTransaction before passing this transaction, so
        /// the two must stay in step.
        /// </summary>
        private NpgsqlTransaction transaction;
        protected bool useTransaction = false;

        private bool valueSettingSwitchOn = false;
        /// <summary>
        /// Added as LIMIT n to reads. -1, or any value of zero or below, means no limit. It stays
        /// in effect across calls until ClearLimit or ClearQueryParameters resets it.
        /// </summary>
        private int limit = -1;
        /// <summary>
        /// Holds the serial value read back by the last successful Insert. Every Insert resets it
        /// to 0 at the start, and so does ClearQueryParameters, so read InsertId before calling any
        /// helper that clears parameters.
        /// </summary>
        private int insertId = 0;
        private string tableName = "";
        /// <summary>
        /// Names the column read back after Insert to fill insertId. When it is left empty, no
        /// read-back query runs.
        /// </summary>
        private string serialFieldName = "";
        /// <summary>
        /// Appended as GROUP BY to reads. It is emptied by ClearQueryParameters and also by
        /// ClearValues.
        /// </summary>
        private string[] groupByFields = new string[]{};
        /// <summary>
        /// Queued column values in insertion order, which is also the column order of the generated
        /// INSERT and UPDATE. Each entry holds the literal text and the lowercased .NET type name
        /// that GetQuoteValue uses to choose quoting.
        /// </summary>
        private Field[] arField = new Field[]{};

        public DTO_BASE()
        {

        }

        public DTO_BASE(string TableName)
        {
            this.TableName = TableName;
        }

        /// <summary>
        /// Returns a new, unopened connection built from the application's connection string. The
        /// caller owns it and must open and close it.
        /// </summary>
        protected NpgsqlConnection NewDbConnection()
        {
            return new NpgsqlConnection(UTIL_Database.GetDataConnectionString());
        }

        public NpgsqlConnection Connection
        {
            get
            {
                return conn;
            }
            set
            {
                conn = value;
            }
        }

        public NpgsqlTransaction Transaction
        {
            get
            {
                return transaction;
            }
        }

        public bool ValueSettingSwitchOn
        {
            get
            {
                return valueSettingSwitchOn;
            }
            set
            {
                valueSettingSwitchOn = value;
            }
        }

        public string TableName
        {
            get
            {
                return tableName;
            }
            set
            {
                tableName = value;
            }
        }

        public string SerialFieldName
        {
            get
            {
                return serialFieldName;
            }
            set
            {
                serialFieldName = value;
            }
        }

        public int InsertId
        {
            get
            {
                return insertId;
            }
            set
            {
                insertId = value;
            }
        }

        public string[] GroupByFields
        {
            get
            {
                return groupByFields;
            }
            set
            {
                groupByFields = value;
            }
        }

        /// <summary>
        /// Opens the connection only when it is closed, then reports whether it ended up open. A
        /// connection in any other state is left alone and yields false. Any exception, including
        /// one from a null conn, is swallowed and returns false.
        /// </summary>
        public bool dbOpen()
        {
            bool retVal = true;
            try
            {
                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }
                if (conn.State != ConnectionState.Open)
                {
                    retVal = false;
                }
            }
            catch
            {
                retVal = false;
            }
            return retVal;
        }

        public bool dbClose()
        {
            bool retVal = true;
            try
            {
                if (conn.State == ConnectionState.Open)
                {
                    // The transaction reference is dropped before closing, so later commands on
                    // this object do not attach a transaction that belonged to a closed
                    // connection.
                    ClearTransaction();
                    conn.Close();
                }
                if (conn.State != ConnectionState.Closed)
                {
                    retVal = false;
                }
            }
            catch
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// Transaction must be definitely be oustide this Data Layer Object
        /// </summary>
        public void SetTransaction(NpgsqlTransaction transaction)
        {
            // conn is not changed here. The caller must also point Connection at the transaction's
            // own connection, as SetConnection does.
            this.transaction = transaction;
            useTransaction = true;

        }

        public void ClearTransaction()
        {
            transaction = null;
            useTransaction = false;
        }

        /// <summary>
        /// With a transaction, it reuses the caller's connection and joins that transaction.
        /// Without one, it ignores the conn argument and creates and opens a private connection.
        /// Pair each call with CloseConnection, passing the same transaction, so that only a
        /// private connection gets closed.
        /// </summary>
        public void SetConnection(NpgsqlConnection conn, NpgsqlTransaction transaction)
        {
            if (transaction != null)
            {
                Connection = conn;
                SetTransaction(transaction);
            }
            else
            {
                Connection = NewDbConnection();
                dbOpen();
            }
        }

        /// <summary>
        /// Closes the connection only when no transaction is passed, which is the case where
        /// SetConnection created it. A shared connection stays open for its owner.
        /// </summary>
        public void CloseConnection(NpgsqlTransaction transaction)
        {
            if (transaction == null)
            {
                dbClose();
            }
        }

        /// <summary>
        /// Resets the state that reads pick up implicitly (group-by and limit) and the last
        /// InsertId. Queued field values in arField are kept.
        /// </summary>
        public void ClearQueryParameters()
        {
            groupByFields = new string[] { };
            limit = -1;
            insertId = 0;
        }


        /// <summary>
        /// Builds SELECT fields FROM TableName, followed by optional WHERE, GROUP BY, ORDER BY and
        /// LIMIT clauses, and runs it through GetDataTable(string). An empty TableName or an empty
        /// select list returns an empty DataTable without running a query. sqlWhere is inserted as
        /// raw SQL text.
        /// </summary>
        private DataTable get_data_table(string[] selectFields, string sqlWhere, string[] orderFields, bool orderDescending)
        {
            DataTable retVal = new DataTable();
            bool okay = true;
            string sqlText = "SELECT ";
            string strSelectFields = "";

            if (selectFields.Length > 0)
            {
                foreach (string SelectField in selectFields)
                {
                    // Joins the fields with commas; for example, {"id", "name"} becomes "id,
                    // name".
                    strSelectFields = (((strSelectFields != "") ? (strSelectFields + ", ") : "") + SelectField);
                }
            }

            if (TableName == "")
            {
                okay = false;
            }

            if (strSelectFields == "")
            {
                okay = false;
            }

            if (okay)
            {
                sqlText += strSelectFields + " FROM " + TableName;
                // An empty sqlWhere adds no WHERE clause, so every row of the table is read.
                sqlText += (sqlWhere != string.Empty) ? " WHERE " + sqlWhere : string.Empty;

                //GROUP BY
                string strGroupByFields = "";
                if (groupByFields.Length > 0)
                {
                    foreach (string GroupByField in groupByFields)
                    {
                        strGroupByFields += ((strGroupByFields != "") ? ", " : "") + GroupByField;
                    }
                }
                sqlText += (strGroupByFields != "") ? " GROUP BY " + strGroupByFields : "";

                //ORDER BY
                string strOrderFields = "";
                if (orderFields.Length > 0)
                {
                    foreach (string OrderField in orderFields)
                    {
                        strOrderFields += (strOrderFields != "") ? ", " : "";
                        strOrderFields += OrderField;
                    }
                    sqlText += " ORDER BY " + strOrderFields;
                    // The direction keyword follows only the last field, so SQL applies it to that
                    // field alone. With {"a", "b"} and descending, the clause is ORDER BY a, b
                    // DESC, and a still sorts ascending.
                    if (orderDescending)
                    {
                        sqlText += " DESC";
                    }
                    else
                    {
                        sqlText += " ASC";
                    }
                }
                // Limit is object state, not a parameter. Whatever SetLimit left behind stays in
                // effect until ClearLimit or ClearQueryParameters.
                if (limit > 0)
                {
                    sqlText += " LIMIT " + limit;
                }

                retVal = GetDataTable(sqlText);
            }

            return retVal;
        }

        /// <summary>
        /// Builds a SELECT over TableName aliased as a, joined to each table in joinTables, and
        /// runs it the way get_data_table does. Unlike get_data_table, it does not check that
        /// TableName or the select list is non-empty. Select, where, group-by and order fields are
        /// raw SQL, so qualify them with the aliases wherever column names clash.
        /// </summary>
        private DataTable get_join_data_table(string[] joinTables, string[] joinFields, JoinType[] joinTypes, string[] selectFields, string sqlWhere, string[] orderFields, bool orderDescending)
        {
            DataTable retVal = new DataTable();
            string sqlText = "SELECT ";
            string strSelectFields = "";

            if (selectFields.Length > 0)
            {
                foreach (string SelectField in selectFields)
                {
                    strSelectFields = (((strSelectFields != "") ? (strSelectFields + ", ") : "") + SelectField);
                }
            }
            sqlText += strSelectFields;
            sqlText += " FROM " + TableName;

            if (joinTables.Length > 0)
            {
                // The main table gets alias a only when there are joins, so that unqualified join
                // fields below can be prefixed with a.
                sqlText += " AS a ";

                int joinFieldIndex = 0;
                // The loop count comes from joinTypes. joinTables therefore needs at least
                // joinTypes.Length entries, and joinFields twice that many, in pairs: entry 2i is
                // the column on the main table and entry 2i+1 is the column on the i-th joined
                // table.
                for (int i = 0;
                        i < joinTypes.Length; i++)
                {
                    string strJoinField1 = string.Empty;
                    string strJoinField2 = string.Empty;
                    joinFieldIndex = i * 2;

                    // A field that already contains a dot is taken as qualified and kept as is;
                    // otherwise it is prefixed with the main table's alias a.
                    if (joinFields[joinFieldIndex].IndexOf('.') > -1)
                    {
                        strJoinField1 = joinFields[joinFieldIndex];
                    }
                    else
                    {
                        strJoinField1 = "a." + joinFields[joinFieldIndex];
                    }

                    if (joinFields[joinFieldIndex + 1].IndexOf('.') > -1)
                    {
                        strJoinField2 = joinFields[joinFieldIndex + 1];
                    }
                    else
                    {
                        // Joined tables are aliased by character code i + 98: b for the first, c
                        // for the second, and so on, after the main table's a.
                        strJoinField2 = Convert.ToChar(i + 98) + "." + joinFields[joinFieldIndex + 1];
                    }
                    string strTableAlias = Convert.ToChar(i + 98).ToString();

                    // Any join type other than Left or Right becomes INNER. Example: TableName
                    // orders, joinTables {customers}, joinFields {cust_id, id} and joinTypes
                    // {Left} give FROM orders AS a  LEFT JOIN customers AS b ON a.cust_id = b.id.
                    sqlText += (joinTypes[i] == JoinType.Left) ? " LEFT" : (joinTypes[i] == JoinType.Right) ? " RIGHT" : " INNER";
                    sqlText += " JOIN " + joinTables[i] + " AS " + strTableAlias + " ON " + strJoinField1 + " = " + strJoinField2;
                                //left, right, inner join
                }
            }

            sqlText += (sqlWhere != string.Empty) ? " WHERE " + sqlWhere : string.Empty;

            //GROUP BY
            string strGroupByFields = "";
            if (groupByFields.Length > 0)
            {
                foreach (string GroupByField in groupByFields)
                {
                    strGroupByFields += ((strGroupByFields != "") ? ", " : "") + GroupByField;
                }
            }
            sqlText += (strGroupByFields != "") ? " GROUP BY " + strGroupByFields : "";

            //ORDER BY
            string strOrderFields = "";
            if (orderFields.Length > 0)
            {
                foreach (string OrderField in orderFields)
                {
                    strOrderFields += (strOrderFields != "") ? ", " : "";
                    strOrderFields += OrderField;
                }
                sqlText += " ORDER BY " + strOrderFields;
                // Unlike get_data_table, ascending order adds no keyword here and relies on the
                // SQL default.
                if (orderDescending)
                {
                    sqlText += " DESC";
                }
            }
            if (limit > 0)
            {
                sqlText += " LIMIT " + limit;
            }

            retVal = GetDataTable(sqlText);

            return retVal;
        }

        /// <summary>
        /// Builds SELECT fields FROM TableName followed by SqlTag, which is the prebuilt WHERE and
        /// ORDER BY text, then opens a reader on it. Returns null when TableName or the select list
        /// is empty. Limit arrives as a parameter, but both callers pass the limit field.
        /// </summary>
        private NpgsqlDataReader get_data_reader(System.Array SelectFields, int Limit, string SqlTag)
        {
            NpgsqlDataReader RetData = null;
            bool Okay = true;
            string sqlText = "SELECT ";
            string strSelectFields = "";

            if (SelectFields.Length > 0)
            {
                // The foreach casts each element of SelectFields to string, so the array must hold
                // strings or an InvalidCastException is thrown.
                foreach (string SelectField in SelectFields)
                {
                    strSelectFields = (((strSelectFields != "") ? (strSelectFields + ", ") : "") + SelectField);
                }
            }

            if (TableName == "")
            {
                Okay = false;
            }

            if (strSelectFields == "")
            {
                Okay = false;
            }

            if (Okay)
            {
                sqlText += strSelectFields + " FROM " + TableName + SqlTag;
                if (Limit > 0)
                {
                    sqlText += " LIMIT " + Limit;
                }

                RetData = GetDataReader(sqlText);
            }

            return RetData;
        }


        /// <summary>
        /// Fills the combo box with column 1 of each result row as display text and keeps column 0
        /// in values at the same index, so values[i] is the value behind item i. The optional
        /// leading item is added only when firstItemDisplay is not empty, and then takes index 0
        /// with firstItemValue.
        /// </summary>
        private void custom_combobox(ref ComboBox customComboBox, ref string[] values, string sql, string firstItemDisplay, string firstItemValue)
        {
            ComboBoxRemoveAllItems(ref customComboBox);

            // values is rebuilt from empty on every fill, so it never keeps entries from an
            // earlier fill and stays parallel to the freshly emptied box.
            Array.Resize(ref values, 0);

            if (firstItemDisplay != string.Empty)
            {
                customComboBox.Items.Add(firstItemDisplay);
                Array.Resize(ref values, 1);
                values[0] = firstItemValue;
            }

            DataTable dt = GetDataTable(sql);
            int index = -1;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                index = values.Length;
                Array.Resize(ref values, index + 1);
                values[index] = dt.Rows[i][0].ToString();
                customComboBox.Items.Add(dt.Rows[i][1].ToString());
            }
        }

        /// <summary>
        /// Works like the overload above but adds several leading items. precededItemValue needs at
        /// least as many entries as precededItemDisplay, or the indexing throws.
        /// </summary>
        private void custom_combobox(ref ComboBox customComboBox, ref string[] values, string sql, string[] precededItemDisplay, string[] precededItemValue)
        {
            ComboBoxRemoveAllItems(ref customComboBox);

            Array.Resize(ref values, 0);

            if (precededItemDisplay.Length > 0)
            {
                for (int i = 0; i < precededItemDisplay.Length; i++)
                {
                    customComboBox.Items.Add(precededItemDisplay[i]);
                    Array.Resize(ref values, i + 1);
                    values[i] = precededItemValue[i];
                }
            }

            DataTable dt = GetDataTable(sql);
            int index = -1;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                index = values.Length;
                Array.Resize(ref values, index + 1);
                values[index] = dt.Rows[i][0].ToString();
                customComboBox.Items.Add(dt.Rows[i][1].ToString());
            }
        }

        /// <summary>
        /// valueMember goes first and displayMember second because custom_combobox reads the value
        /// from column 0 and the display text from column 1. A null or empty orderFields adds no
        /// ORDER BY.
        /// </summary>
        private string custom_combobox_build_sql(string displayMember, string valueMember, string sqlWhere, string[] orderFields)
        {
            string sqlCommand = "SELECT " + valueMember + ", " + displayMember;
            sqlCommand += " FROM " + TableName;
            sqlCommand += (sqlWhere != string.Empty) ? " WHERE " + sqlWhere : "";
            string strOrderFields = string.Empty;
            if (orderFields != null)
            {
                foreach (string orderField in orderFields)
                {
                    strOrderFields += (strOrderFields != "") ? ", " : "";
                    strOrderFields += orderField;
                }
            }
            sqlCommand += (strOrderFields != string.Empty) ? " ORDER BY " + strOrderFields : "";

            return sqlCommand;
        }

        /// <summary>
        /// Turns a condition value into an E'...' literal, doubling apostrophes and backslashes
        /// because E strings treat a backslash as an escape; a null value becomes an empty literal.
        /// For example, O'Brien becomes E'O''Brien' and 5 becomes E'5'. Each call still runs
        /// GetDataType, one zero-row query, although all three branches give this same form.
        /// </summary>
        private string get_quote_field_value(string fieldName, string value)
        {
            string strValue = string.Empty;

            string escapedValue = (value ?? string.Empty).Replace("'", "''").Replace(@"\", @"\\");
            switch (GetDataType(fieldName).ToLower())
            {
                case "system.string":
                    strValue = "E'" + escapedValue + "'";
                    break;
                case "system.datetime":
                    strValue = "E'" + escapedValue + "'";
                    break;
                default:
                    strValue = "E'" + escapedValue + "'";
                    break;
            }

            return strValue;
        }

        /// <summary>
        /// Reads one column from the first row where conditionFieldName equals conditionValue, or
        /// returns an empty string when no row matches. It clears limit and group-by first so that
        /// state left by earlier reads does not shape this query.
        /// </summary>
        protected string get_field_value_string(string selectFieldName, string conditionFieldName, string conditionValue)
        {
            ClearQueryParameters();
            string strReturn = string.Empty;

            string[] array = new string[] { selectFieldName };
            DataTable data = GetDataTable(array, conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue));
            if (data.Rows.Count > 0)
            {
                strReturn = data.Rows[0][selectFieldName].ToString();
            }
            return strReturn;
        }

        /// <summary>
        /// Uses the same lookup as get_field_value_string and returns 0 when no row matches;
        /// otherwise UTIL_Data.ToDecimal converts the value.
        /// </summary>
        protected decimal get_field_value_decimal(string selectFieldName, string conditionFieldName, string conditionValue)
        {
            ClearQueryParameters();
            decimal decValue = 0;
            string[] array = new string[] { selectFieldName };
            DataTable data = GetDataTable(array, conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue));
            if (data.Rows.Count > 0)
            {
                decValue = UTIL_Data.ToDecimal(data.Rows[0][selectFieldName]);
            }
            return decValue;
        }

        /// <summary>
        /// Uses the same lookup and returns 0 when no row matches; otherwise UTIL_Data.ToInt32
        /// converts the value.
        /// </summary>
        protected int get_field_value_int32(string selectFieldName, string conditionFieldName, string conditionValue)
        {
            ClearQueryParameters();
            int intValue = 0;
            string[] array = new string[] { selectFieldName };
            DataTable data = GetDataTable(array, conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue));
            if (data.Rows.Count > 0)
            {
                intValue = UTIL_Data.ToInt32(data.Rows[0][selectFieldName]);
            }
            return intValue;
        }

        protected bool get_field_value_boolean(string selectFieldName, string conditionFieldName, string conditionValue)
        {
            ClearQueryParameters();
            bool booValue = false;
            string[] array = new string[] { selectFieldName };
            DataTable data = GetDataTable(array, conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue));
            if (data.Rows.Count > 0)
            {
                // Returns false both when no row matches and when the value is SQL NULL; the
                // DBNull test comes first, so Convert.ToBoolean never receives DBNull.
                booValue = data.Rows[0][selectFieldName] != DBNull.Value && Convert.ToBoolean(data.Rows[0][selectFieldName]);
            }
            return booValue;
        }

        protected DateTime? get_field_value_datetime(string selectFieldName, string conditionFieldName, string conditionValue)
        {
            ClearQueryParameters();
            DateTime? datValue = null;
            string[] array = new string[] { selectFieldName };
            DataTable data = GetDataTable(array, conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue));
            if (data.Rows.Count > 0)
            {
                // A DBNull value has empty ToString text, so SQL NULL and a missing row both give
                // null instead of reaching Convert.ToDateTime.
                if (data.Rows[0][selectFieldName].ToString() != string.Empty)
                {
                    datValue = Convert.ToDateTime(data.Rows[0][selectFieldName]);
                }
            }
            return datValue;
        }

        /// <summary>
        /// These int overloads pass the number on as text, so it is still quoted as E'...' in the
        /// WHERE clause, e.g. 7 becomes E'7'.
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
        /// Sums totalFieldName over rows matching the condition, grouping by the condition column
        /// so that the query yields at most one row. Example: ("amount", "doc_no", "A1", true)
        /// gives SELECT SUM(amount) AS total FROM the table WHERE doc_no='A1' AND amount&gt;0 GROUP
        /// BY doc_no. When nothing matches, it returns 0. The condition is a plain quoted literal
        /// with apostrophes doubled, not an E string.
        /// </summary>
        protected decimal get_total(string totalFieldName, string conditionFieldName, string conditionFieldValue, bool positiveOnly)
        {
            ClearQueryParameters();
            decimal decValue = 0;
            string[] array = new string[] { "SUM(" + totalFieldName + ") AS total" };
            string sqlWhere = conditionFieldName + "='" + (conditionFieldValue ?? string.Empty).Replace("'", "''") + "'";
            sqlWhere += (positiveOnly) ? " AND " + totalFieldName + ">0" : "";
            GroupByFields = new string[] { conditionFieldName };
            DataTable data = GetDataTable(array, sqlWhere);

            if (data.Rows.Count > 0)
            {
                decValue = UTIL_Data.ToDecimal(data.Rows[0]["total"]);
            }
            // Clears again so the GROUP BY set above does not carry into the next read on this
            // object.
            ClearQueryParameters();
            return decValue;
        }


        /// <summary>
        /// Updates one column on rows matching the condition. Queued values are cleared before and
        /// after, so only this field enters the UPDATE and nothing is left over for a later Insert
        /// or Update. Returns false when Update reports -1 or anything throws; an update that
        /// touches zero rows still counts as true.
        /// </summary>
        protected bool set_field_value_string(string updateFieldName, string value, string conditionFieldName, string conditionValue)
        {
            bool okay = true;
            try
            {
                ClearValues();
                SetValue(updateFieldName, value);

                if (Update(conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue)) < 0)
                {
                    okay = false;
                }
                ClearValues();
            }
            catch
            {
                okay = false;
            }
            return okay;
        }

        /// <summary>
        /// Follows the same pattern as set_field_value_string for a decimal column; SetValue
        /// formats the number with the invariant culture, so the separator is always a point.
        /// </summary>
        protected bool set_field_value_decimal(string updateFieldName, decimal value, string conditionFieldName, string conditionValue)
        {
            bool okay = true;
            try
            {
                ClearValues();
                SetValue(updateFieldName, value);

                if (Update(conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue)) < 0)
                {
                    okay = false;
                }
                ClearValues();
            }
            catch
            {
                okay = false;
            }
            return okay;
        }

        /// <summary>
        /// The value is widened to int because the int SetValue overload accepts smallint, integer
        /// and bigint columns alike.
        /// </summary>
        protected bool set_field_value_int16(string updateFieldName, Int16 value, string conditionFieldName, string conditionValue)
        {
            bool okay = true;
            try
            {
                ClearValues();
                SetValue(updateFieldName, (int)value);

                if (Update(conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue)) < 0)
                {
                    okay = false;
                }
                ClearValues();
            }
            catch
            {
                okay = false;
            }
            return okay;
        }

        protected bool set_field_value_int32(string updateFieldName, int value, string conditionFieldName, string conditionValue)
        {
            bool okay = true;
            try
            {
                ClearValues();
                SetValue(updateFieldName, value);

                if (Update(conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue)) < 0)
                {
                    okay = false;
                }
                ClearValues();
            }
            catch
            {
                okay = false;
            }
            return okay;
        }

        /// <summary>
        /// The boolean is queued as the word TRUE or FALSE and enters the UPDATE unquoted.
        /// </summary>
        protected bool set_field_value_boolean(string updateFieldName, bool value, string conditionFieldName, string conditionValue)
        {
            bool okay = true;
            try
            {
                ClearValues();
                SetValue(updateFieldName, value);

                if (Update(conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue)) < 0)
                {
                    okay = false;
                }
                ClearValues();
            }
            catch
            {
                okay = false;
            }
            return okay;
        }

        /// <summary>
        /// SetValue queues the time as yyyy-MM-dd HH:mm:ss text, which GetQuoteValue wraps in plain
        /// single quotes.
        /// </summary>
        protected bool set_field_value_datetime(string updateFieldName, DateTime value, string conditionFieldName, string conditionValue)
        {
            bool okay = true;
            try
            {
                ClearValues();
                SetValue(updateFieldName, value);

                if (Update(conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue)) < 0)
                {
                    okay = false;
                }
                ClearValues();
            }
            catch
            {
                okay = false;
            }
            return okay;
        }

        /// <summary>
        /// Queues the literal NULL, which GetQuoteValue emits unquoted, so the column is set to SQL
        /// NULL rather than to the text NULL.
        /// </summary>
        protected bool set_field_value_datetime_null(string updateFieldName, string conditionFieldName, string conditionValue)
        {
            bool okay = true;
            try
            {
                ClearValues();
                SetValueDateTimeNull(updateFieldName);

                if (Update(conditionFieldName + "=" + get_quote_field_value(conditionFieldName, conditionValue)) < 0)
                {
                    okay = false;
                }
                ClearValues();
            }
            catch
            {
                okay = false;
            }
            return okay;
        }


        public void ClearLimit()
        {
            limit = -1;
        }

        /// <summary>
        /// The limit stays in effect for every later read on this object, including Insert's
        /// read-back and the typed helpers that do not clear parameters. Zero or a negative value
        /// disables it.
        /// </summary>
        public void SetLimit(int limit)
        {
            this.limit = limit;
        }

        /// <summary>
        /// Checks for at least one row whose fieldName equals value, fetching no more than one row.
        /// With activeRowOnly, isSuppressFieldName is used as a boolean column, and rows where it
        /// is true are excluded. An empty fieldName or any exception gives false. Parameters are
        /// cleared afterwards so the LIMIT 1 set here does not leak into later reads.
        /// </summary>
        public bool IsDataExists(string fieldName, string value, bool activeRowOnly, string isSuppressFieldName)
        {
            bool found = false;
            ClearQueryParameters();
            if (fieldName != string.Empty)
            {
                try
                {
                    string[] array = new string[] { fieldName };
                    string sqlWhere = fieldName + "=" + get_quote_field_value(fieldName, value);
                    if (activeRowOnly)
                    {
                        sqlWhere += " AND NOT " + isSuppressFieldName;
                    }
                    SetLimit(1);
                    DataTable data = GetDataTable(array, sqlWhere);
                    if (data.Rows.Count > 0)
                    {
                        found = true;
                    }
                }
                catch
                {
                    found = false;
                }
            }
            ClearQueryParameters();
            return found;
        }

        public bool IsDataExists(string fieldName, string value)
        {
            return IsDataExists(fieldName, value, false, string.Empty);
        }

        /// <summary>
        /// Counts matching rows with COUNT(*); an empty sqlWhere counts the whole table. Limit and
        /// group-by are cleared first, since a leftover GROUP BY would split the count over several
        /// rows and only the first row is read.
        /// </summary>
        public int GetRowsCount(string sqlWhere)
        {
            ClearQueryParameters();
            int retValue = 0;
            string[] SelectFields = new string[] { "COUNT(*) as rows_count" };
            DataTable data = GetDataTable(SelectFields, sqlWhere);
            if (data.Rows.Count > 0)
            {
                if (data.Rows[0]["rows_count"] != null)
                {
                    retValue = Convert.ToInt32(data.Rows[0]["rows_count"]);
                }
            }
            return retValue;
        }

        /// <summary>
        /// Builds a plain quoted equality with apostrophes doubled; for example, code and it's give
        /// code='it''s'.
        /// </summary>
        public int GetRowsCount(string conditionFieldName, string conditionFieldValue)
        {
            string sqlWhere = conditionFieldName + "='" + (conditionFieldValue ?? string.Empty).Replace("'", "''") + "'";
            return GetRowsCount(sqlWhere);
        }

        public bool IsRowExists(string sqlWhere)
        {
            bool retValue = false;
            ClearQueryParameters();
            retValue = (GetRowsCount(sqlWhere) > 0) ? true : false;
            return retValue;
        }


        /// <summary>
        /// Turns a queued value into SQL text according to its recorded type. Strings become
        /// escaped E'...' literals, datetimes become plain '...' literals, and all other types pass
        /// through as raw text, such as 42, 3.5 or TRUE. A field that was never queued yields an
        /// empty string, and only the first entry with the name is used.
        /// </summary>
        public string GetQuoteValue(string FieldName)
        {
            string retVal = "";
            if (arField.Length > 0)
            {
                foreach (Field field in arField)
                {
                    if (field.FieldName == FieldName)
                    {
                        switch (field.DataType)
                        {
                            case "system.string":
                                string escapeQuotedString = field.Value.Replace("'", "''");
                                escapeQuotedString = escapeQuotedString.Replace(@"\", @"\\");
                                retVal = "E'" + escapeQuotedString + "'";
                                break;
                            case "system.datetime":
                                retVal = "'" + field.Value + "'";
                                break;
                            default:
                                retVal = field.Value;
                                break;
                        }
                        // This check runs after the switch so that it overrides the quoting above;
                        // otherwise a NULL datetime would become the string 'NULL'.
                        if (field.Value == "NULL")
                        {
                           retVal = field.Value;
                        }
                        break;
                    }
                }
            }
            return retVal;
        }

        //Return DataTable
        public DataTable GetDataTable(string SqlText)
        {
            DataTable retVal = new DataTable();
            bool okay = true;
            if (SqlText == "")
            {
                okay = false;
            }
            if (okay)
            {
                try
                {
                    NpgsqlDataAdapter data = new NpgsqlDataAdapter();
                    if (useTransaction)
                    {
                        NpgsqlCommand cmd = new NpgsqlCommand(SqlText, conn, transaction);
                        data.SelectCommand = cmd;
                    }
                    else
                    {
                        NpgsqlCommand cmd = new NpgsqlCommand(SqlText, conn);
                        data.SelectCommand = cmd;
                    }
                    data.Fill(retVal);
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return retVal;
        }

        //turn DataTable
        public DataTable GetDataTable(string[] selectFields, string sqlWhere)
        {
            DataTable retVal = new DataTable();
            retVal = get_data_table(selectFields, sqlWhere, new string[] { }, false);
            return retVal;
        }
        //tambah orderby
        public DataTable GetDataTable(string[] selectFields, string sqlWhere, string[] orderFields)
        {
            return GetDataTable(selectFields, sqlWhere, orderFields, false);
        }
        //tambah asc/desc
        public DataTable GetDataTable(string[] selectFields, string sqlWhere, string[] orderFields, bool orderDescending)
        {
            return get_data_table(selectFields, sqlWhere, orderFields, orderDescending);
        }

        public DataTable GetJoinDataTable(string[] joinTables, string[] joinFields, JoinType[] joinTypes, string[] selectFields, string sqlWhere)
        {
            return get_join_data_table(joinTables, joinFields, joinTypes, selectFields, sqlWhere, new string[] { }, false);
        }
        //tambah asc/desc
        public DataTable GetJoinDataTable(string[] joinTables, string[] joinFields, JoinType[] joinTypes, string[] selectFields, string sqlWhere, string[] orderFields, bool orderDescending)
        {
            return get_join_data_table(joinTables, joinFields, joinTypes, selectFields, sqlWhere, orderFields, orderDescending);
        }
        //tambah orderby
        public DataTable GetJoinDataTable(string[] joinTables, string[] joinFields, JoinType[] joinTypes, string[] selectFields, string sqlWhere, string[] orderFields)
        {
            return get_join_data_table(joinTables, joinFields, joinTypes, selectFields, sqlWhere, orderFields, false);
        }


        /// <summary>
        /// Opens a reader on conn, within the transaction when one is set. Returns null for empty
        /// text, or after showing an error. The reader is returned open, so the caller owns it and
        /// must close it.
        /// </summary>
        public NpgsqlDataReader GetDataReader(string SqlText)
        {
            NpgsqlDataReader RetData = null;
            bool Okay = true;
            if (SqlText == "")
            {
                Okay = false;
            }
            if (Okay)
            {
                try
                {
                    if (useTransaction)
                    {
                        NpgsqlCommand cmd = new NpgsqlCommand(SqlText, conn, transaction);
                        RetData = cmd.ExecuteReader();
                    }
                    else
                    {
                        NpgsqlCommand cmd = new NpgsqlCommand(SqlText, conn);
                        RetData = cmd.ExecuteReader();
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(ex.Message, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return RetData;
        }

        //tambah OrderBy
        public NpgsqlDataReader GetDataReader(System.Array SelectFields, string SqlWhere, System.Array OrderFields)
        {
            NpgsqlDataReader RetData = null;
            string strOrderFields = "";

            if (OrderFields.Length > 0)
            {
                foreach (string OrderField in OrderFields)
                {
                    strOrderFields += (strOrderFields != "") ? ", " : "";
                    strOrderFields += OrderField;
                }
            }
            string tag = ((SqlWhere != "") ? " WHERE " + SqlWhere : "") + (strOrderFields != "" ? " ORDER BY " + strOrderFields : "");

            RetData = get_data_reader(SelectFields, limit, tag);

            return RetData;
        }

        /// <summary>
        /// An empty SqlWhere gives an empty tag, so the reader covers the whole table, limited only
        /// by the limit field.
        /// </summary>
        public NpgsqlDataReader GetDataReader(System.Array SelectFields, string SqlWhere)
        {
            NpgsqlDataReader RetData = null;
            string tag = (SqlWhere != "") ? " WHERE " + SqlWhere : "";
            RetData = get_data_reader(SelectFields, limit, tag);
            return RetData;
        }


        /// <summary>
        /// Selects every column of the current TableName with no condition; group-by and limit
        /// state still apply.
        /// </summary>
        public DataTable GetDataFromTable()
        {
            return GetDataTable(new string[] { "*" }, string.Empty);
        }

        /// <summary>
        /// Replaces TableName for this object and every later call, not just for this query.
        /// </summary>
        public DataTable GetDataFromTable(string tableName, string sqlWhere)
        {
            TableName = tableName;
            return GetDataTable(new string[] { "*" }, sqlWhere);
        }

        public DataTable GetDataFromTable(string tableName, string sqlWhere, string[] orderFields)
        {
            TableName = tableName;
            return GetDataTable(new string[] { "*" }, sqlWhere, orderFields);
        }

        public string GetDocCode()
        {
            // Looks up the current TableName in sys_doc, doubling apostrophes in the name. Returns
            // an empty string when no row matches.
            DataTable dt = GetDataTable("SELECT doc_code FROM sys_doc WHERE table_name='" + (TableName ?? string.Empty).Replace("'", "''") + "'");
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["doc_code"].ToString();
            }
            return "";
        }


        /// <summary>
        /// Gives this object's connection, and its transaction when one is set, to a new
        /// UTIL_Document so that the number is read inside the same transaction. It then asks for a
        /// number using this table's doc code.
        /// </summary>
        public string NewDocNumber()
        {
            UTIL_Document util = new UTIL_Document();
            util.Connection = this.Connection;
            if (useTransaction)
            {
                util.SetTransaction(transaction);
            }
            return util.GetDocNo(GetDocCode(), true);
        }

        public string NewDocNumber(DateTime documentDateTime)
        {
            return NewDocNumber(documentDateTime, string.Empty);
        }

        /// <summary>
        /// Sets up the same way as NewDocNumber, but also sets the document date and passes
        /// customLastDocNo through to GetDocNo.
        /// </summary>
        public string NewDocNumber(DateTime documentDateTime, string customLastDocNo)
        {
            UTIL_Document util = new UTIL_Document();
            util.Connection = this.Connection;
            if (useTransaction)
            {
                util.SetTransaction(transaction);
            }
            util.DocDate = documentDateTime;
            return util.GetDocNo(GetDocCode(), true, customLastDocNo);
        }

        /// <summary>
        /// Sets up the same way as the dated NewDocNumber, but passes an empty custom number and
        /// false as the last argument of GetDocNo.
        /// </summary>
        public string NewDocNumberXXX(DateTime documentDateTime)
        {
            UTIL_Document util = new UTIL_Document();
            util.Connection = this.Connection;
            if (useTransaction)
            {
                util.SetTransaction(transaction);
            }
            util.DocDate = documentDateTime;
            return util.GetDocNo(GetDocCode(), true, string.Empty, false);
        }

        /// <summary>
        /// Each CustomComboBox overload builds the value-then-display query for TableName and fills
        /// the box. The values array comes back through ref, parallel to the box's items.
        /// </summary>
        public void CustomComboBox(ref ComboBox customComboBox, ref string[] values, string displayMember, string valueMember, string sqlWhere, string[] orderFields, string[] precededItemDisplay, string[] precededItemValue)
        {
            string sql = custom_combobox_build_sql(displayMember, valueMember, sqlWhere, orderFields);
            custom_combobox(ref customComboBox, ref values, sql, precededItemDisplay, precededItemValue);
        }

        public void CustomComboBox(ref ComboBox customComboBox, ref string[] values, string displayMember, string valueMember, string sqlWhere, string[] orderFields, string firstItemDisplay, string firstItemValue)
        {
            string sql = custom_combobox_build_sql(displayMember, valueMember, sqlWhere, orderFields);
            custom_combobox(ref customComboBox, ref values, sql, firstItemDisplay, firstItemValue);
        }

        public void CustomComboBox(ref ComboBox customComboBox, ref string[] values, string displayMember, string valueMember, string sqlWhere, string firstItemDisplay, string firstItemValue)
        {
            string sql = custom_combobox_build_sql(displayMember, valueMember, sqlWhere, null);
            custom_combobox(ref customComboBox, ref values, sql, firstItemDisplay, firstItemValue);
        }

        public void CustomComboBox(ref ComboBox customComboBox, ref string[] values, string displayMember, string valueMember, string sqlWhere, string[] orderFields)
        {
            string sql = custom_combobox_build_sql(displayMember, valueMember, sqlWhere, orderFields);
            custom_combobox(ref customComboBox, ref values, sql, string.Empty, string.Empty);
        }

        public void CustomComboBox(ref ComboBox customComboBox, ref string[] values, string displayMember, string valueMember, string sqlWhere)
        {
            string sql = custom_combobox_build_sql(displayMember, valueMember, sqlWhere, null);
            custom_combobox(ref customComboBox, ref values, sql, string.Empty, string.Empty);
        }

        /// <summary>
        /// Selects the item whose value equals setValue and keeps the first item selected when
        /// there is no match. The box must hold at least one item, or setting index 0 throws, and
        /// values needs an entry for every item. Only the first match is selected.
        /// </summary>
        public void SetCustomComboBoxValue(ref ComboBox customComboBox, ref string[] values, string setValue)
        {
            customComboBox.SelectedIndex = 0;
            for (int i = 0; i < customComboBox.Items.Count; i++)
            {
                if (values[i] == setValue)
                {
                    customComboBox.SelectedIndex = i;
                    break;
                }
            }
        }

        /// <summary>
        /// Reads valueFieldName from the first row matching sqlWhere and selects that value in the
        /// box. With no matching row, it selects the first item.
        /// </summary>
        public void SetCustomComboBoxCurrentValue(ref ComboBox customComboBox, ref string[] values, string valueFieldName, string sqlWhere)
        {
            string[] selectFields = new string[] { valueFieldName };
            DataTable dt = GetDataTable(selectFields, sqlWhere);
            if (dt.Rows.Count > 0)
            {
                SetCustomComboBoxValue(ref customComboBox, ref values, dt.Rows[0][valueFieldName].ToString());
                return;
            }
            customComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Counts every row of TableName. Unlike GetRowsCount, it takes no condition, and because
        /// it calls GetDataTable(string) directly, group-by and limit are not applied.
        /// </summary>
        public int RowsCount()
        {
            int retVal = 0;
            DataTable dt = GetDataTable("SELECT COUNT(*) AS rows_count FROM " + TableName);
            if (dt.Rows.Count > 0)
            {
                retVal = Convert.ToInt32(dt.Rows[0]["rows_count"]);
            }
            return retVal;
        }

        /// <summary>
        /// Finds the .NET type of a column by running SELECT column FROM TableName LIMIT 0 and
        /// reading the schema of the empty result; an integer column gives System.Int32, and
        /// callers compare in lower case. On an error it shows a message box and returns an empty
        /// string, which passes no type check in the SetValue overloads.
        /// </summary>
        public string GetDataType(string FieldName)
        {
            string retVal = "";
            string sqlText = "SELECT " + FieldName + " FROM " + TableName + " LIMIT 0";
            string strType = "";
            try
            {

                DataTable dt = new DataTable();

                NpgsqlDataAdapter data = new NpgsqlDataAdapter();
                if (useTransaction)
                {
                    NpgsqlCommand cmd = new NpgsqlCommand(sqlText, conn, transaction);
                    data.SelectCommand = cmd;
                }
                else
                {
                    NpgsqlCommand cmd = new NpgsqlCommand(sqlText, conn);
                    data.SelectCommand = cmd;
                }
                data.Fill(dt);
                // The zero-row fill still creates typed columns, so column 0 describes the
                // requested field even though no data was read.
                strType = dt.Columns[0].DataType.ToString();

                retVal = strType;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "Error messsage", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            return retVal;
        }

        /// <summary>
        /// Replaces the value and type of a field that is already queued, or appends a new entry
        /// when the name is not present, so each name appears once and keeps its first position in
        /// the statement.
        /// </summary>
        private void set_value(string FieldName, string Value, string DataType)
        {
            bool found = false;
            if (arField.Length > 0)
            {
                for (int i = 0; i < arField.Length; i++)
                {
                    if (arField[i].FieldName.ToString() == FieldName)
                    {
                        arField[i].Value = Value;
                        arField[i].DataType = DataType;
                        found = true;
                        break;
                    }
                }
            }
            if (!found)
            {
                /*add new value*/
                int count = arField.Length;
                Array.Resize(ref arField, count + 1);
                arField[count].FieldName = FieldName;
                arField[count].Value = Value;
                arField[count].DataType = DataType;
            }
        }

        /// <summary>
        /// Empties the queued values and also the group-by fields; limit and InsertId are left
        /// unchanged.
        /// </summary>
        public void ClearValues()
        {
            Array.Resize(ref arField, 0);
            Array.Resize(ref groupByFields, 0);
        }

        /// <summary>
        /// Queues a text value only when the column's .NET type is System.String; otherwise it
        /// returns false and queues nothing. Every SetValue overload runs a query on the connection
        /// to check the type before queuing.
        /// </summary>
        public bool SetValue(string FieldName, string Value)
        {
            bool retVal = false;
            string strDataType = "system.string";

            if (GetDataType(FieldName).ToLower() == strDataType)
            {
                set_value(FieldName, Value, strDataType);
                retVal = true;
            }

            return retVal;
        }

        public bool SetValue(string FieldName, DateTime Value)
        {
            bool retVal = false;
            string strDataType = "system.datetime";

            if (GetDataType(FieldName).ToLower() == strDataType)
            {
                // The fixed format and culture keep the text independent of the machine's regional
                // settings, so PostgreSQL always receives year-month-day with a 24-hour time.
                set_value(FieldName, Value.ToString("yyyy-MM-dd HH:mm:ss", new System.Globalization.CultureInfo("en-GB")), strDataType);
                retVal = true;
            }

            return retVal;
        }

        public bool SetValue(string FieldName, bool Value)
        {
            bool retVal = false;
            string strDataType = "system.boolean";

            if (GetDataType(FieldName).ToLower() == strDataType)
            {
                // Queued as the SQL words TRUE or FALSE because GetQuoteValue passes boolean
                // values through unquoted.
                string value = (Value) ? "TRUE" : "FALSE";
                set_value(FieldName, value, strDataType);
                retVal = true;
            }

            return retVal;
        }

        public bool SetValue(string FieldName, int Value)
        {
            bool retVal = false;
            string[] arDataType = new string[] { "system.int16", "system.int32", "system.int64" };

            // Accepts smallint, integer and bigint columns. The column's own type name is
            // recorded, and a value out of range for a smallint column passes this check and fails
            // only when the statement runs.
            if (Array.IndexOf(arDataType, GetDataType(FieldName).ToLower()) > -1)
            {
                string value = Value.ToString();
                set_value(FieldName, value, GetDataType(FieldName).ToLower());
                retVal = true;
            }

            return retVal;
        }

        public bool SetValue(string FieldName, decimal Value)
        {
            bool retVal = false;
            string strDataType = "system.decimal";

            if (GetDataType(FieldName).ToLower() == strDataType)
            {
                // The invariant culture keeps a point as the decimal separator; for example, 3.5
                // is queued as 3.5 and never as 3,5.
                string value = Value.ToString(CultureInfo.InvariantCulture);
                set_value(FieldName, value, strDataType);
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Queues SQL NULL for a datetime column only; other column types return false and queue
        /// nothing.
        /// </summary>
        public bool SetValueDateTimeNull(string FieldName)
        {
            bool retVal = false;
            string strDataType = "system.datetime";

            if (GetDataType(FieldName).ToLower() == strDataType)
            {
                set_value(FieldName, "NULL", strDataType);
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the queued text of a field, such as TRUE for a boolean or the formatted datetime
        /// text, or an empty string when the field is not queued.
        /// </summary>
        public string GetValue(string FieldName)
        {
            string retVal = "";
            if (arField.Length > 0)
            {
                foreach (Field field in arField)
                {
                    if (field.FieldName == FieldName)
                    {
                        retVal = field.Value;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Reads the listed columns from the first matching row and returns their text in the same
        /// order. Returns an empty array when no row matches. If a lookup throws, the values
        /// gathered so far are returned. Parameters are cleared before and after.
        /// </summary>
        public string[] GetValues(string[] columnNames, string sqlWhere)
        {
            string[] arrValues = new string[] { };
            ClearQueryParameters();
            try
            {
                DataTable dt = GetDataTable(columnNames, sqlWhere);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < columnNames.Length; i++)
                    {
                        // DBNull is not null, so an SQL NULL passes this test and is stored as the
                        // empty string its ToString gives.
                        if (dt.Rows[0][columnNames[i]] != null)
                        {
                            int index = arrValues.Length;
                            Array.Resize(ref arrValues, index + 1);
                            arrValues[index] = dt.Rows[0][columnNames[i]].ToString();
                        }
                    }

                }
            }
            catch
            {

            }
            ClearQueryParameters();
            return arrValues;
        }


        /// <summary>
        /// Builds UPDATE TableName SET col=literal, ... from the queued values in queue order,
        /// quoting each through GetQuoteValue, and runs it on conn, inside the transaction when one
        /// is set. An empty SqlWhere adds no WHERE, so every row is updated. Returns the affected
        /// row count, 0 without running when TableName is empty or nothing is queued, and -1 after
        /// showing an error. The queue is not cleared afterwards.
        /// </summary>
        public int Update(string SqlWhere)
        {
            int retVal = 0;
            bool okay = true;
            string sqlText = "UPDATE ";
            string strFields = "";

            if (arField.Length > 0)
            {
                foreach (Field field in arField)
                {
                    strFields = strFields + ((strFields != "") ? ", " : "") + field.FieldName + "=" + GetQuoteValue(field.FieldName);
                }
            }

            if (TableName == "")
            {
                okay = false;
            }

            if (strFields == "")
            {
                okay = false;
            }

            if (okay)
            {
                try
                {
                    sqlText += TableName + " SET " + strFields + ((SqlWhere != "") ? " WHERE " + SqlWhere : "");
                    NpgsqlCommand cmd = new NpgsqlCommand();
                    cmd.Connection = conn;
                    if (useTransaction)
                    {
                        cmd.Transaction = transaction;
                    }
                    cmd.CommandText = sqlText;
                    retVal = cmd.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    retVal = -1;
                    MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return retVal;
        }

        /// <summary>
        /// An empty sqlWhere deletes every row of TableName. Returns the number of rows deleted, 0
        /// without running when TableName is empty, and -1 after showing an error.
        /// </summary>
        public int Delete(string sqlWhere)
        {
            int retVal = 0;
            bool okay = true;

            if (TableName == "")
            {
                okay = false;
            }

            if (okay)
            {
                try
                {
                    string sqlText = "DELETE FROM " + TableName + ((sqlWhere != "") ? " WHERE " + sqlWhere : "");
                    NpgsqlCommand cmd = new NpgsqlCommand();
                    cmd.Connection = conn;
                    if (useTransaction)
                    {
                        cmd.Transaction = transaction;
                    }
                    cmd.CommandText = sqlText;
                    retVal = cmd.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    retVal = -1;
                    MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return retVal;
        }


        /// <summary>
        /// Builds INSERT INTO TableName(cols) VALUES(literals) from the queue, with columns and
        /// values in the same order. Returns the affected row count, 0 without running when the
        /// table name or queue is empty, or -1 after an error. The queue is kept, so call
        /// ClearValues before building the next row.
        /// </summary>
        public int Insert()
        {
            insertId = 0;
            int retVal = 0;
            bool okay = true;
            string sqlText = "INSERT INTO ";
            string strFields = "";
            string strValues = "";

            if (arField.Length > 0)
            {
                foreach (Field field in arField)
                {
                    strFields = strFields + ((strFields != "") ? ", " : "") + field.FieldName.ToString();
                    strValues = strValues + ((strValues != "") ? ", " : "") + GetQuoteValue(field.FieldName);
                }
            }

            if (TableName == "")
            {
                okay = false;
            }

            if (strFields == "")
            {
                okay = false;
            }

            if (strValues == "")
            {
                okay = false;
            }

            if (okay)
            {
                try
                {
                    sqlText += TableName + "(" + strFields + ") VALUES(" + strValues + ")";
                    NpgsqlCommand cmd = new NpgsqlCommand();
                    cmd.Connection = conn;
                    if (useTransaction)
                    {
                        cmd.Transaction = transaction;
                    }
                    cmd.CommandText = sqlText;
                    retVal = cmd.ExecuteNonQuery();
                    if (retVal > 0 && serialFieldName != string.Empty)
                    {
                        string[] selectFields = { serialFieldName};
                        string[] orderFields = { serialFieldName};
                        // After a successful insert, the highest serial value is read back (ORDER
                        // BY serial DESC LIMIT 1) and taken as InsertId. The previous limit is
                        // restored afterwards.
                        int previousLimit = limit;
                        SetLimit(1);
                        DataTable data = GetDataTable(selectFields, "", orderFields, true);
                        SetLimit(previousLimit);
                        if (data.Rows.Count > 0)
                        {
                            // When the read-back returns no row, InsertId stays at the 0 it was
                            // given at the start of this call.
                            insertId = UTIL_Data.ToInt32(data.Rows[0][serialFieldName]);
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    retVal = -1;
                    MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Runs any SQL text, inside the transaction when one is set, and reports only success or
        /// failure; the affected row count is discarded. An error is shown in a message box and
        /// returns false.
        /// </summary>
        public bool Execute(string sqlText)
        {
            bool okay = true;
            try
            {
                NpgsqlCommand cmd = new NpgsqlCommand();
                cmd.Connection = conn;
                if (useTransaction)
                {
                    cmd.Transaction = transaction;
                }
                cmd.CommandText = sqlText;
                cmd.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                okay = false;
                MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return okay;
        }


        /// <summary>
        /// Removes items one at a time from the front until the box is empty.
        /// </summary>
        public void ComboBoxRemoveAllItems(ref ComboBox comboBox)
        {
            while (comboBox.Items.Count > 0)
            {
                comboBox.Items.RemoveAt(0);
            }
        }

        public bool ExistsTable(string tableName)
        {
            bool retVal = false;
            // Searches only the public schema and compares the name exactly. PostgreSQL stores
            // unquoted identifiers in lower case, so pass the lower-case name for tables created
            // without quotes.
            string sqlText = "select * from pg_tables where schemaname='public' and tablename='" + (tableName ?? string.Empty).Replace("'", "''") + "'";
            DataTable dt = GetDataTable(sqlText);
            if (dt.Rows.Count > 0)
            {
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Renames a column of TableName. The result is whatever Execute returns, so a failed
        /// statement gives false after its message box.
        /// </summary>
        public bool RenameColumn(string oldColumnName, string newColumnName)
        {
            bool retVal = false;
            try
            {
                string sqlCommand = "ALTER TABLE " + TableName + " RENAME COLUMN " + oldColumnName + " TO " + newColumnName;
                retVal = Execute(sqlCommand);
            }
            catch
            { 

            }
            return retVal;
        }

        /// <summary>
        /// Maps the enum to a PostgreSQL type and appends columnLength directly after it, so a
        /// length must include its parentheses. Character, date, string and time defaults are
        /// wrapped in single quotes, while boolean, numeric and timestamp defaults are inserted as
        /// given. A non-null defaultValue replaces the NULL or NOT NULL clause, so isNull matters
        /// only when defaultValue is null. Example: ("note", String, "(50)", "none", false) gives
        /// ALTER TABLE t ADD COLUMN note varchar(50)  DEFAULT 'none'.
        /// </summary>
        public bool AddNewColumn(string columnName, ColumnDataType columnDataType, string columnLength, string defaultValue, bool isNull)
        {
            bool retVal = false;
            try
            {
                string strColumnDataType = string.Empty;
                string strDefaultValue = string.Empty;
                string strIsNull = string.Empty;
                string strQuote = string.Empty;

                switch (columnDataType)
                {
                    case ColumnDataType.Boolean:
                        strColumnDataType = "boolean";
                        break;
                    case ColumnDataType.Character:
                        strColumnDataType = "char";
                        strQuote = "'";
                        break;
                    case ColumnDataType.Date:
                        strColumnDataType = "date";
                        strQuote = "'";
                        break;
                    case ColumnDataType.Decimal:
                        strColumnDataType = "decimal";
                        break;
                    case ColumnDataType.Integer:
                        strColumnDataType = "int";
                        break;
                    case ColumnDataType.SmallInteger:
                        strColumnDataType = "smallint";
                        break;
                    case ColumnDataType.String:
                        strColumnDataType = "varchar";
                        strQuote = "'";
                        break;
                    case ColumnDataType.Time:
                        strColumnDataType = "time";
                        strQuote = "'";
                        break;
                    case ColumnDataType.TimeStamp:
                        strColumnDataType = "timestamp";
                        break;
                }

                if (defaultValue != null)
                {
                    strDefaultValue = " DEFAULT " + strQuote + defaultValue + strQuote;
                }
                else
                {
                    strIsNull = (isNull) ? " NULL" : " NOT NULL";
                }

                string sqlCommand = "ALTER TABLE " + TableName
                    + " ADD COLUMN " + columnName + " "
                    + strColumnDataType + columnLength + " " + strDefaultValue + strIsNull;
                retVal = Execute(sqlCommand);
            }
            catch
            { 
            
            }
            return retVal;
        }

        /// <summary>
        /// Drops a column of TableName through Execute, returning false after an error.
        /// </summary>
        public bool RemoveColumn(string columnName)
        {
            bool retVal = false;
            try
            {
                string sqlCommand = "ALTER TABLE " + TableName + " DROP COLUMN " + columnName;
                retVal = Execute(sqlCommand);
            }
            catch
            { 
            
            }
            return retVal;
        }
    }
}
