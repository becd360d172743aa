/*
 * Reads and changes rows of the sys_user table through the DTO_BASE helpers, building each WHERE
 * clause as text after passing caller values through EscapeSql. Lookups return a bool or a string,
 * and the string is empty when no row matches. DeleteUser removes the user's rows from four
 * authorisation tables on the same connection before deleting the user row itself. ChangePassword
 * clears earlier values so that its update writes only the password.
 */
using System;
using Npgsql;
using System.Data;

namespace BradeLix
{
    public class DTO_User : DTO_BASE
    {
        public enum dbField { user_id, first_name, last_name }

        public DTO_User()
            : base()
        {
            // TableName points every base-class query, Delete and Update on this instance at
            // sys_user, and the rest of the class relies on it.
            this.TableName = "sys_user";
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote, so O'Neil becomes O''Neil and stays inside the quoted
            // literal; null returns null, which concatenation writes as nothing, giving
            // user_id=''.
            return value == null ? null : value.Replace("'", "''");
        }

        public string GetPhotoFileName(string userId)
        {
            return this.get_field_value_string("photo_filename", "user_id", userId);
        }

        public string GetFullName(string userId)
        {
            string retVal = string.Empty;
            string[] field = { "first_name", "last_name" };
            string sqlWhere = "user_id='" + EscapeSql(userId) + "'";
            DataTable dt = this.GetDataTable(field, sqlWhere);
            // Only the first matching row is read, and no match leaves the result as an empty
            // string.
            if (dt.Rows.Count > 0)
            {
                string firstName = dt.Rows[0]["first_name"].ToString();
                string lastName = dt.Rows[0]["last_name"].ToString();
                retVal += firstName;
                // Adds the space only when both parts are non-empty: "Ann" and "" give "Ann",
                // while "Ann" and "Lee" give "Ann Lee".
                retVal += firstName != string.Empty && lastName != string.Empty ? " " : "";
                retVal += lastName;
            }
            return retVal;
        }

        public bool UserExists(string userId)
        {
            bool retVal = false;
            string[] field = { "user_id" };
            string sqlWhere = "user_id='" + EscapeSql(userId) + "'";
            DataTable dt = this.GetDataTable(field, sqlWhere);
            if (dt.Rows.Count > 0)
            {
                retVal = true;
            }
            return retVal;
        }

        public bool UserValidate(string userId, string password)
        {
            bool retVal = false;
            string[] field = { "user_id" };
            // A row is found only when user_id and password both match, and any match gives true.
            DataTable dt = this.GetDataTable(field, "user_id='" + EscapeSql(userId) + "' AND password='" + EscapeSql(password) + "'");
            if (dt.Rows.Count > 0)
            {
                retVal = true;
            }
            return retVal;
        }

        public string PasswordExists(string password)
        {
            string retVal = string.Empty;
            string[] field = { "user_id" };
            // Returns the user_id of the first row whose password matches, or an empty string when
            // none does.
            DataTable dt = this.GetDataTable(field, "password='" + EscapeSql(password) + "'");
            if (dt.Rows.Count > 0)
            {
                retVal = dt.Rows[0]["user_id"].ToString();
            }
            return retVal;
        }

        public string PasswordProgramAllow(string password, string programItemId)
        {
            string retVal = string.Empty;
            string[] field = { "sys_prog_item_auth" };
            string[] joinField = { "user_id", "user_id" };
            JoinType[] joinType = { JoinType.inner };
            string[] joinGetFields = { "a.user_id" };
            // Joins sys_user (alias a) to sys_prog_item_auth (alias b) on user_id, so a row comes
            // back only when a user with this password has an entry for programItemId.
            DataTable dt = this.GetJoinDataTable(field, joinField, joinType, joinGetFields, "a.password='" + EscapeSql(password) + "' AND b.auth_prog_item_id='" + EscapeSql(programItemId) + "'");
            if (dt.Rows.Count > 0)
            {
                retVal = dt.Rows[0]["user_id"].ToString();
            }
            return retVal;
        }

        public bool DeleteUser(string userId)
        {            
            // Each authorisation table is cleared through its own DTO that shares this connection,
            // and their delete counts are not checked, so only the final sys_user delete decides
            // the result.
            DTO_Sys_PageAuth objPageAuth = new DTO_Sys_PageAuth();
            objPageAuth.Connection = this.Connection;
            objPageAuth.Delete("user_id='" + EscapeSql(userId) + "'");

            DTO_Sys_ProgItemAuth objProgItemAuth = new DTO_Sys_ProgItemAuth();
            objProgItemAuth.Connection = this.Connection;
            objProgItemAuth.Delete("user_id='" + EscapeSql(userId) + "'");

            DTO_Sys_ReportAuth objReportAuth = new DTO_Sys_ReportAuth();
            objReportAuth.Connection = this.Connection;
            objReportAuth.Delete("user_id='" + EscapeSql(userId) + "'");

            DTO_Sys_FeatureAuth objFeatAuth = new DTO_Sys_FeatureAuth();
            objFeatAuth.Connection = this.Connection;
            objFeatAuth.Delete("user_id='" + EscapeSql(userId) + "'");

            // True only when at least one sys_user row was removed.
            return this.Delete("user_id='" + EscapeSql(userId) + "'") > 0 ? true : false;
        }

        public bool ChangePassword(string userId, string newPassword)
        {
            bool retVal = false;
            // ClearValues drops any values set earlier on this instance, so that Update writes
            // nothing but the password column.
            this.ClearValues();
            this.SetValue("password", newPassword);
            // An unknown userId updates no row and returns false.
            if (this.Update("user_id='" + EscapeSql(userId) + "'") > 0) retVal = true;
            return retVal;
        }
    }
}
