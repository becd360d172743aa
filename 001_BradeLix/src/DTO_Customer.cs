/*
 * Reads and writes sal_customer rows through the DTO_BASE helpers, and builds SQL fragments that
 * other queries embed in their own text. The per-field getters and setters key on customer_id. The
 * composite name methods either join sys_person or create a DTO_Person that borrows this object's
 * connection. The static field builders return SQL strings that expect the customer table aliased
 * a and the person table aliased b. Wherever a customer id is placed into a WHERE clause by hand,
 * it first goes through EscapeSqlLiteral, which doubles single quotes.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using Npgsql;

namespace BradeLix
{
    public class DTO_Customer : DTO_BASE
    {
        /// <summary>
        /// Table and column names exposed for callers that build their own queries or read result
        /// columns.
        /// </summary>
        public const string TABLE_NAME = "sal_customer", CUSTOMER_ID = "customer_id", COMPANY_NAME = "company_name";
        public enum dbField { customer_id }

        public DTO_Customer()
            : base()
        {
            TableName = "sal_customer";
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal: a'b becomes
        /// a''b. Null becomes an empty string, so the query then matches an empty id.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return (value == null) ? string.Empty : value.Replace("'", "''");
        }

        public string GetCustomerType(string customerId)
        {
            return get_field_value_string("customer_type", "customer_id", customerId);
        }

        /// <summary>
        /// The argument is matched against customer_id despite its name.
        /// </summary>
        public int GetPaymentTermsDays(string personId)
        {
            return get_field_value_int32("payment_terms_days", "customer_id", personId);
        }

        public string GetPhotoFileName(string customerId)
        {
            return get_field_value_string("photo_filename", "customer_id", customerId);
        }

        public string GetAllergicRecords(string customerId)
        {
            return get_field_value_string("allergic_records", "customer_id", customerId);
        }

        public string GetPriceSource(string customerId)
        {
            return get_field_value_string("price_source", "customer_id", customerId);
        }

        public PriceSource GetPriceSourceType(string customerId)
        {
            // Only "Q", case-insensitive, means BySaleQuantity. Any other value, including empty,
            // maps to ByCustomerType.
            return (get_field_value_string("price_source", "customer_id", customerId).ToUpper() == "Q") ? PriceSource.BySaleQuantity : PriceSource.ByCustomerType;
        }

        public bool SetAllergicRecords(string customerId, string value)
        {
            return set_field_value_string("allergic_records", value, "customer_id", customerId);
        }

        /// <summary>
        /// Stores "Q" for BySaleQuantity and "T" for anything else. GetPriceSourceType reads every
        /// value other than "Q" back as ByCustomerType, so the round trip holds.
        /// </summary>
        public bool SetPriceSource(string customerId, PriceSource priceSource)
        {
            return set_field_value_string("price_source", (priceSource == PriceSource.BySaleQuantity) ? "Q" : "T", "customer_id", customerId);
        }

        /// <summary>
        /// Returns an SQL expression, not a value: the company name, then the person name in square
        /// brackets when both exist. The person part puts a space between first and last name only
        /// when both are non-empty, and appends the nick name in parentheses. Example with
        /// company_name 'C', first_name 'F', last_name '' and nick_name 'N': the person part is 'F
        /// (N)' and the whole result is 'C [F (N)]'. With company_name '' the result is just 'F
        /// (N)'.
        /// </summary>
        public static string GetProperCustomerNameField()
        {
            string retValue = string.Empty;


            string personProperCustomerName = "(b.first_name || (CASE WHEN (b.first_name<>'' AND b.last_name<>'') THEN ' ' ELSE '' END) || b.last_name || (CASE WHEN ((b.first_name<>'' OR b.last_name<>'') AND b.nick_name<>'') THEN ' ' ELSE '' END) || (CASE WHEN b.nick_name<>'' THEN '(' ELSE '' END) || b.nick_name || (CASE WHEN b.nick_name<>'' THEN ')' ELSE '' END))";

            retValue = "a.company_name";
            // The opening and closing brackets use the same condition, so they are always added as
            // a pair.
            retValue += " || CASE WHEN (a.company_name<>'' AND (b.first_name<>'' OR b.last_name<>'' OR b.nick_name<>'')) THEN ' [' ELSE '' END ";
            retValue = retValue + " || " + personProperCustomerName;
            retValue += " || CASE WHEN (a.company_name<>'' AND (b.first_name<>'' OR b.last_name<>'' OR b.nick_name<>'')) THEN ']' ELSE '' END";

            return retValue;
        }

        /// <summary>
        /// Column list for a customer picker. The name expression is aliased customer_name, and
        /// every entry relies on the a/b aliases.
        /// </summary>
        public static string[] GetCustomerFilterFieldList()
        {
            string[] fromPersonColumn = { "a.customer_id", GetProperCustomerNameField() + " AS customer_name", "b.phone_number", "b.mobile_number" };
            return fromPersonColumn;
        }

        /// <summary>
        /// Concatenates the searchable columns into one string for substring matching. Each replace
        /// strips only one punctuation character, so each phone number is appended five times. For
        /// phone '02-123', the '-' pass contributes '02123', so a search typed without the dash
        /// still matches.
        /// </summary>
        public static string GetFullSearchField()
        {
            return "(b.barcode || a.company_name || b.first_name || b.last_name || b.nick_name || replace(b.phone_number,',','') || replace(b.phone_number,'-','') || replace(b.phone_number,'(','')  || replace(b.phone_number,')','')|| replace(b.phone_number,' ','') || replace(b.mobile_number,',','') || replace(b.mobile_number,'-','') || replace(b.mobile_number,'(','')  || replace(b.mobile_number,')','')|| replace(b.mobile_number,' ',''))";
        }

        /// <summary>
        /// Returns false without querying when the id is empty. Query parameters are cleared first,
        /// so state left on this object by an earlier call is reset before the lookup.
        /// </summary>
        public bool CustomerExists(string customerId)
        {
            bool retValue = false;
            ClearQueryParameters();
            if (customerId != string.Empty)
            {
                string[] fromColumn = { "customer_id" };
                DataTable customerRecordset = GetDataTable(fromColumn, "customer_id='" + EscapeSqlLiteral(customerId) + "'");
                if (customerRecordset.Rows.Count > 0) retValue = true;
            }
            return retValue;
        }

        /// <summary>
        /// Checks both sys_person and sal_customer for the same id. Both checks always run, so with
        /// showErrorMessage set, a missing person and a missing customer show two message boxes.
        /// The helper DTO_Person shares this connection and, when useTransaction is set, this
        /// transaction, so its query runs inside the same transaction.
        /// </summary>
        public bool TestCustomerId(string customerId, bool showErrorMessage)
        {
            bool retValue = true;
            
            DTO_Person _person = new DTO_Person();
            _person.Connection = this.Connection;
            if (this.useTransaction) _person.SetTransaction(this.Transaction);
            if (!_person.PersonExists(customerId))
            {
                if (showErrorMessage)
                {
                    MessageBox.Show("ไม่พบรหัสบุคคล '" + customerId + "' ในฐานข้อมูล !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                retValue = false;
            }

            if (!CustomerExists(customerId))
            {
                if (showErrorMessage)
                {
                    MessageBox.Show("ไม่พบรหัสลูกค้า '" + customerId + "' ในฐานข้อมูล !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                retValue = false;
            }
            return retValue;
        }

        /// <summary>
        /// Returns an empty string when no row matches. A customer whose company_name is empty
        /// gives the same result, and GetNameForTaxInvoice relies on that.
        /// </summary>
        public string GetCompanyName(string customerId)
        {
            string retValue = string.Empty;

            string[] selectColumn = { "company_name" };
            DataTable customerRecordset = GetDataTable(selectColumn, "customer_id='" + EscapeSqlLiteral(customerId) + "'");
            if (customerRecordset.Rows.Count > 0)
            {
                retValue = customerRecordset.Rows[0]["company_name"].ToString();
            }

            return retValue;
        }

        /// <summary>
        /// Unlike GetProperCustomerNameField, this returns only the company name when it is
        /// non-empty. Otherwise it returns first and last name, always separated by a space, plus '
        /// (nick)'. Example: first 'F', last '', nick 'N' gives 'F  (N)' with two spaces. An empty
        /// id skips the query and returns an empty string.
        /// </summary>
        public string GetProperName(string customerId)
        {
            string retValue = string.Empty;

            if (customerId != string.Empty)
            {
                string personProperCustomerName = string.Empty;
                string nickNameWithBracket = "(b.first_name || ' ' || b.last_name || (CASE WHEN b.nick_name<>'' THEN ' (' ELSE '' END) || b.nick_name || (CASE WHEN b.nick_name<>'' THEN ')' ELSE '' END))";
                personProperCustomerName = "(CASE WHEN a.company_name<>'' THEN a.company_name ELSE " + nickNameWithBracket + " END)";

                string[] fromTables = { "sys_person" };
                // The join links a.customer_id (the customer table) to b.person_id (sys_person),
                // which is what lets the name expression above use both aliases.
                string[] fromTableJoinColumns = { "customer_id", "person_id" };
                JoinType[] joinType = { JoinType.InnerJoin };
                string[] fromColumn = { personProperCustomerName + " AS name" };
                string whereClauseStr = "a.customer_id='" + EscapeSqlLiteral(customerId) + "'";

                DataTable recordsetCustomer = GetJoinDataTable(fromTables, fromTableJoinColumns, joinType, fromColumn, whereClauseStr);

                if (recordsetCustomer.Rows.Count > 0)
                {
                    retValue = recordsetCustomer.Rows[0]["name"].ToString();
                }
            }
            return retValue;
        }

        /// <summary>
        /// Tries the company name first and falls back to the person's full name only when it is
        /// empty, so a customer with a company never gets the personal name here.
        /// </summary>
        public string GetNameForTaxInvoice(string customerId)
        {
            string retValue = string.Empty;
            if (customerId != string.Empty)
            {
                retValue = GetCompanyName(customerId);
                if (retValue == string.Empty)
                {
                    DTO_Person _person = new DTO_Person();
                    _person.Connection = this.Connection;
                    retValue = _person.GetFullName(customerId, false);
                }
            }
            return retValue;
        }

        public string GetFullName(string customerId)
        {
            string retValue = string.Empty;

            if (customerId != string.Empty)
            {
                DTO_Person _person = new DTO_Person();
                _person.Connection = this.Connection;
                retValue = _person.GetFullName(customerId, false);
            }
            return retValue;
        }

        /// <summary>
        /// If no customer matches, or the customer_type has no row in sal_customer_type (the join
        /// is inner), the default CustomerTypeInfo is returned unchanged.
        /// </summary>
        public CustomerTypeInfo GetCustomerTypeInfo(string customerId)
        {
            CustomerTypeInfo retValue = new CustomerTypeInfo();

            string[] fromTables = { "sal_customer_type" };
            string[] fromTableJoinColumns = { "a.customer_type", "b.customer_type" };
            JoinType[] joinType = { JoinType.InnerJoin };
            string[] selectColumnList = { "a.customer_type", "b.customer_type_name", "b.customer_type_desc", "b.is_suppress" };
            string whereClauseStr = "a.customer_id='" + EscapeSqlLiteral(customerId) + "'";

            DataTable recordsetTable = GetJoinDataTable(fromTables, fromTableJoinColumns, joinType, selectColumnList, whereClauseStr);
            if (recordsetTable.Rows.Count > 0)
            {
                retValue.CustomerType = recordsetTable.Rows[0]["customer_type"].ToString();
                retValue.CustomerTypeName = recordsetTable.Rows[0]["customer_type_name"].ToString();
                retValue.CustomerTypeDesc = recordsetTable.Rows[0]["customer_type_desc"].ToString();
                retValue.IsSuppress = Convert.ToBoolean(recordsetTable.Rows[0]["is_suppress"]);
            }

            return retValue;
        }

        /// <summary>
        /// SetLimit(1) is applied before the query, so only the first row in customer_id order
        /// comes back. An empty table gives an empty string.
        /// </summary>
        public string GetFirstCustomerId()
        {
            string retValue = string.Empty;
            string[] selectColumnList = { "customer_id" };
            string whereClauseStr = "";
            string[] orderByColumnList = { "customer_id" };

            SetLimit(1);
            DataTable recordset = GetDataTable(selectColumnList, whereClauseStr, orderByColumnList);
            if (recordset.Rows.Count > 0)
            {
                retValue = recordset.Rows[0]["customer_id"].ToString();
            }

            return retValue;
        }

        public string GetAddressLabel(Language language, string customerId, bool breakLine)
        {
            string retValue = string.Empty;

            DTO_Person _person = new DTO_Person();
            _person.Connection = this.Connection;
            retValue = _person.GetAddressLabel(language, customerId, breakLine);

            return retValue;
        }

        /// <summary>
        /// Reads birth month and year from the person table using the customer id as person_id.
        /// This relies on the customer id also being a person_id, as in TestCustomerId. With no
        /// matching person the result stays 0.
        /// </summary>
        public decimal GetCustomerAges(string customerId)
        {
            decimal retValue = 0;

            DTO_Person _person = new DTO_Person();
            _person.Connection = this.Connection;
            string[] selectColumnList = { "month_birth_day", "year_birth_day" };
            string whereClauseStr = "person_id='" + EscapeSqlLiteral(customerId) + "'";
            DataTable recordset = _person.GetDataTable(selectColumnList, whereClauseStr);
            if (recordset.Rows.Count > 0)
            {
                Int32 birthYear = UTIL_Data.ToInt32(recordset.Rows[0]["year_birth_day"]);
                Int32 birthMonth = UTIL_Data.ToInt32(recordset.Rows[0]["month_birth_day"]);

                retValue = UTIL_Data.GetAges(birthYear, birthMonth);
            }

            return retValue;
        }

        /// <summary>
        /// "'' AS customer_name" adds an empty string column that the loop fills row by row. Each
        /// row costs one extra GetProperName query, so N customers mean N+1 queries.
        /// </summary>
        public DataTable GetDataFromTable()
        {
            DataTable retRecordset = new DataTable();
            string[] selectColumnList = { "customer_id", "'' AS customer_name", "customer_type", "contact_title", "payment_terms_days" };
            string whereClauseStr = "";
            string[] sortColumnList = { "customer_id" };

            retRecordset = this.GetDataTable(selectColumnList, whereClauseStr, sortColumnList);

            //Add customerName
            for (int i = 0; i < retRecordset.Rows.Count; i++)
            {
                retRecordset.Rows[i]["customer_name"] = GetProperName(retRecordset.Rows[i]["customer_id"].ToString());
            }
            return retRecordset;
        }

        /// <summary>
        /// Returns true when at least one row was deleted; an unknown id yields false.
        /// </summary>
        public bool DeleteCustomer(string customerId)
        {
            return (this.Delete("customer_id='" + EscapeSqlLiteral(customerId) + "'") > 0);
        }

    }
}
