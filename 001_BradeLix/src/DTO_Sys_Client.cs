/*
 * Reads and writes rows of sys_client keyed by client_id. Single-field getters and setters go
 * through the base class helpers. Lookups by id or code, a count and a max id run filtered queries
 * after clearing query parameters. SaveClient does an upsert: it stages column values with
 * SetValue, then checks IsExistsClientId to choose between Update and Insert. Staged values are
 * cleared before and after each save so one call's values never carry into the next.
 */
using System;
using System.Data;

namespace BradeLix
{
    #region "SYS_CLIENT"

    public class DTO_Sys_Client : DTO_BASE
    {
        public DTO_Sys_Client()
        {
            this.TableName = "sys_client";
        }


        /// <summary>
        /// Each of these four getters reads one column from the row whose client_id equals the
        /// argument.
        /// </summary>
        public string GetClientDescription(int clientId)
        {
            return this.get_field_value_string("client_desc", "client_id", clientId);
        }
        public string GetClientCode(int clientId)
        {
            return this.get_field_value_string("client_code", "client_id", clientId);
        }
        public string GetPosId(int clientId)
        {
            return this.get_field_value_string("pos_id", "client_id", clientId);
        }
        public bool GetAllowILink(int clientId)
        {
            return this.get_field_value_boolean("allow_ilink", "client_id", clientId);
        }


        public int GetMaxClientId()
        {
            int maxClientId = 0;


            this.ClearQueryParameters();

            // The aggregate is aliased as max_client_id so the result row can be read by that
            // name; with no result row the method returns 0.
            DataTable dtResult = this.GetDataTable(new string[] { "max(client_id) AS max_client_id" }, "");

            if (dtResult.Rows.Count > 0)
            {
                maxClientId = UTIL_Data.ToInt32(dtResult.Rows[0]["max_client_id"]);
            }

            return maxClientId;
        }
        public bool SetPosId(int clientId, string value)
        {
            return this.set_field_value_string("pos_id", value, "client_id", clientId.ToString());
        }
        public string GetFullClientId(int clientId)
        {
            string maxClientIdString = this.GetMaxClientId().ToString();
            
            // The width is the digit count of the highest client_id, but never less than 2. For
            // example, a max id of 7 gives "7", length 1, width 2; a max id of 150 gives width 3
            // for every id.
            return UTIL_Data.ZeroLeadingNumber(clientId, maxClientIdString.Length > 1 ? maxClientIdString.Length : 2);
        }
        public bool IsExistsClientId(int clientId)
        {
            this.ClearQueryParameters();


            DataTable dtResult = this.GetDataTable(new string[] { "client_id" }, "client_id=" + clientId.ToString());
            

            return (dtResult.Rows.Count > 0); 
        }
        public int IsExistsClientCode(string clientCode)
        {
            this.ClearQueryParameters();
                        

            DataTable dtResult = this.GetDataTable(new string[] { "client_id" }, "client_code='" + (clientCode ?? string.Empty).Replace("'", "''") + "'");

            // Returns the client_id of the first row carrying that code, or -1 when none does, so
            // callers get both the existence answer and the id.
            return dtResult.Rows.Count > 0 ? UTIL_Data.ToInt32(dtResult.Rows[0]["client_id"]) : -1;
        }


        /// <summary>
        /// ใช้ตรวจสอบกรณี UPDATE codeId====> newCodeId ว่าค่าเหมือนเดิมหรือไม่
        /// เป็นการป้องกันค่าซ้ำ เพราะ IsExistsCodeId จะตอบ true ถ้าใช้ตรวจสอบค่าเดิมในการ UPDATE ====> newCodeId
        /// </summary>
        public bool CompareClientCode(int clientId, string compareToClientCode)
        {
            string codeIdFromDB = this.get_field_value_string("client_code", "client_id", clientId);


            // Uses C# string equality, which is ordinal and case-sensitive, so "A01" and "a01"
            // count as different codes.
            return (codeIdFromDB == compareToClientCode);
        }


        public int ClientCount()
        {
            int clientCount = 0;


            this.ClearQueryParameters();
            

            // The count is aliased as client_count so the row can be read by that name; if no row
            // comes back the result stays 0.
            DataTable dtResult = this.GetDataTable(new string[] { "count(*) as client_count" }, "");

            if (dtResult.Rows.Count > 0)
            {
                clientCount = UTIL_Data.ToInt32(dtResult.Rows[0]["client_count"]);
            }
            
            
            return clientCount;
        }
        public int GetEmptyClientCode_Id()
        {
            int clientId = 0;

            
            this.ClearQueryParameters();
            

            // Finds a row whose client_code is the empty string and returns the first such id, or
            // 0 when no row has an empty code.
            DataTable dtResult = this.GetDataTable(new string[] { "client_id" }, "client_code=''");

            if (dtResult.Rows.Count > 0)
            {
                clientId = UTIL_Data.ToInt32(dtResult.Rows[0]["client_id"]);
            }


            return clientId;
        }


        public bool SaveClient(int clientId, string clientDesc, string clientCode, string posId, bool allowILink)
        {
            bool success = false;


            // Clears values left staged from earlier work so only this call's columns are written.
            this.ClearValues();

            this.SetValue("client_desc", clientDesc);
            this.SetValue("client_code", clientCode);
            this.SetValue("pos_id", posId);
            this.SetValue("allow_ilink", allowILink);

            // The existence check picks the operation: an existing id is updated in place, and an
            // unknown id becomes a new row.
            if (this.IsExistsClientId(clientId))
            {
                // Success means the update touched at least one row.
                if (this.Update("client_id=" + clientId.ToString()) > 0)
                    success = true;
            }
            else
            {
                // client_id is staged only for the insert, because the update targets the row
                // through its where clause instead.
                this.SetValue("client_id", clientId);

                if (this.Insert() > 0)
                    success = true;
            }

            // Clearing again afterward leaves no staged values behind for the next write on this
            // object.
            this.ClearValues();


            return success;
        }
        /// <summary>
        /// This overload writes only client_code. On insert, every other column is left out of the
        /// statement.
        /// </summary>
        public bool SaveClient(int clientId, string clientCode)
        {
            bool success = false;


            this.ClearValues();

            this.SetValue("client_code", clientCode);
            

            if (this.IsExistsClientId(clientId))
            {
                if (this.Update("client_id=" + clientId.ToString()) > 0)
                    success = true;
            }
            else
            {
                this.SetValue("client_id", clientId);

                if (this.Insert() > 0)
                    success = true;
            }

            this.ClearValues();


            return success;
        }
    }

    #endregion
}
