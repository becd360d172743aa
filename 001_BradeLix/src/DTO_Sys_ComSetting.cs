/*
 * Keeps a per-client list of numbered settings as rows of the sys_com_setting table, where each
 * row is keyed by client_id and setting_name_id and holds its value as text. The constructor
 * builds an in-memory table of default values. TestComSetting compares the stored rows against
 * that table, and TestAndReBuildDefaultComSetting uses the result to insert missing rows, delete
 * extra rows or rebuild the whole list. Writes go through the DTO_BASE staged-value protocol:
 * ClearValues, then SetValue for each column, then Insert or Update. The typed readers turn the
 * text back into int, double, bool or enum values, and a failed parse yields a fixed fallback
 * value.
 */
namespace BradeLix
{
    /// <summary>
    /// Every query first calls ClearQueryParameters, and every write clears the staged values,
    /// because DTO_BASE keeps that state between calls on the same instance.
    /// </summary>
    public class DTO_Sys_ComSetting : DTO_BASE
    {
        /// <summary>
        /// This count is the expected number of rows per client and the highest valid setting id,
        /// because ids run from 1 to this value.
        /// </summary>
        public int ComSettingLength
        {
            get { return comSettingLength; }
        }

        /// <summary>
        /// Holds the default value for each setting. The entry for setting id n sits at index n -
        /// 1, and PrinterName_IsAvailable and the small-gap branch of
        /// TestAndReBuildDefaultComSetting rely on that when they index this array directly.
        /// </summary>
        private DefaultComSetting[] defaultComSettings = new DefaultComSetting[0];
        /// <summary>
        /// Must match the number of entry blocks in the constructor. Raising it without adding a
        /// block leaves zeroed entries at the end, and adding a block without raising it throws
        /// IndexOutOfRangeException.
        /// </summary>
        private int comSettingLength = 101;

        /// <summary>
        /// Fills the defaults in id order. Each element is written in place without being
        /// constructed first, which only works because DefaultComSetting is a value type. A class
        /// element would still be null at this point.
        /// </summary>
        public DTO_Sys_ComSetting()
        {
            // DTO_BASE uses this name as the target table for its reads and writes.
            TableName = "sys_com_setting";

            // Replaces the empty array with one of comSettingLength zeroed elements, which the
            // blocks below then overwrite one by one.
            System.Array.Resize(ref defaultComSettings, comSettingLength);

            // Each block writes id i + 1 and then post-increments i, so the k-th block, counting
            // from 1, always gets setting id k. Reordering the blocks therefore renumbers the
            // settings.
            int i = 0;

            // The type code is stored next to each value, but no method in this class reads
            // DataType. Values are always stored and compared as text.
            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "False";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "False";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = string.Empty;

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = string.Empty;

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "1";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "1";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = "A4";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "1";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = string.Empty;

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = string.Empty;

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "1";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = "A4";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "False";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = "27,112,0,25,250";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "1";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = string.Empty;

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = "BarCode";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "False";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = string.Empty;

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "2";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = "Th";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "2";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = "Th";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "0";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "0";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "0";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "0";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "0";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = "ItemCode";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "False";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "False";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = "TradeName";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "False";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = string.Empty;

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = string.Empty;

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = string.Empty;

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = "Angsana New";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = "Regular";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'D';
            defaultComSettings[i++].Value = "11";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "3";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "2";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "2";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "4";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "4";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "False";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "False";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B'; 
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "False";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "5";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = string.Empty;

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = "WhenOpened";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "1";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "1";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "False";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = "A4";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = "ReceiptInvoice";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = "ReceiptInvoice";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "False";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "False";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "0";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = "A4";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = "TradeName";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = "Th";  

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "1";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "False";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "1";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "1";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "False";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "3";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "3";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = "Th";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = "L";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = "Angsana New";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'S';
            defaultComSettings[i++].Value = "Bold, Italic";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'D';
            defaultComSettings[i++].Value = "14";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'I';
            defaultComSettings[i++].Value = "5";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'D';
            defaultComSettings[i++].Value = "9";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";

            // This is the 101st block: index 100, id 101, which equals comSettingLength. A new
            // setting goes after this block, together with an increase of comSettingLength.
            defaultComSettings[i].SettingNameId = i + 1;
            defaultComSettings[i].DataType = 'B';
            defaultComSettings[i++].Value = "True";
        }

        /// <summary>
        /// Returns the array itself, not a copy, so writing into its elements changes the defaults
        /// this instance later uses in BuildDefaultComSetting and SetToDefault.
        /// </summary>
        public DefaultComSetting[] GetDefaultComSettings()
        {
            return defaultComSettings;
        }

        /// <summary>
        /// Checks whether a row exists for the client and setting id. Only one column is fetched
        /// because only the row count matters.
        /// </summary>
        public bool RowExists(int clientId, int settingNameId)
        {
            ClearQueryParameters();
            // The filter is built by concatenating two ints, so it can only contain digits and an
            // optional minus sign.
            System.Data.DataTable dt = GetDataTable(new string[] { "client_id" }, "client_id=" + clientId.ToString() + " AND setting_name_id=" + settingNameId.ToString());
            return dt.Rows.Count > 0 ? true : false;
        }

        /// <summary>
        /// Returns the stored text, or string.Empty when the row is missing. Callers cannot tell a
        /// missing row from an empty stored value.
        /// </summary>
        public string GetValue(int clientId, int settingNameId)
        {
            ClearQueryParameters();
            System.Data.DataTable dt = GetDataTable(new string[] { "value" }, "client_id=" + clientId.ToString() + " AND setting_name_id=" + settingNameId.ToString());
            // If several rows share the key, only the first one returned is used.
            if (dt.Rows.Count > 0)
                return dt.Rows[0]["value"].ToString();
            else
                return string.Empty;
        }

        /// <summary>
        /// The enum value itself is the setting id. GetHashCode on an int-based enum returns its
        /// underlying integer.
        /// </summary>
        public string GetComSettingString(int clientId, ComSetting comSetting)
        {
            int settingNameId = comSetting.GetHashCode();
            return GetValue(clientId, settingNameId);
        }

        /// <summary>
        /// Returns -1 when the lookup or UTIL_Data.ToInt32 throws. What an empty or unparsable
        /// string turns into without an exception depends on UTIL_Data.
        /// </summary>
        public int GetComSettingInteger(int clientId, ComSetting comSetting)
        {
            int value = -1;
            int settingNameId = comSetting.GetHashCode();
            try
            {
                // Every exception is swallowed here, so a database failure also shows up as -1
                // rather than as an error.
                value = UTIL_Data.ToInt32(GetValue(clientId, settingNameId));
            }
            catch { }
            return value;
        }

        public double GetComSettingDouble(int clientId, ComSetting comSetting)
        {
            double value = -1;
            int settingNameId = comSetting.GetHashCode();
            try
            {
                // Both a missing row and an unparsable value land in the empty catch, leaving -1.
                value = System.Convert.ToDouble(GetValue(clientId, settingNameId));
            }
            catch { }
            return value;
        }

        /// <summary>
        /// Returns false whenever the read or conversion throws, so a broken boolean setting reads
        /// as off.
        /// </summary>
        public bool GetComSettingBoolean(int clientId, ComSetting comSetting)
        {
            bool value = false;
            int settingNameId = comSetting.GetHashCode();
            try
            {
                value = UTIL_Data.ToBoolean(GetValue(clientId, settingNameId));
            }
            catch { }
            return value;
        }

        /// <summary>
        /// Returns the highest setting id stored for the client, or 0 when the query returns no
        /// row. TestAndReBuildDefaultComSetting uses it to find where the missing ids begin.
        /// </summary>
        public int GetMaxSettingNameId(int clientId)
        {
            int maxSettingNameId = 0;
            ClearQueryParameters();
            System.Data.DataTable dt = GetDataTable(new string[] { "max(setting_name_id) as max_setting_name_id" }, "client_id=" + clientId.ToString());
            // The aggregate is aliased in the select list so that it can be read back by name
            // here.
            if (dt.Rows.Count > 0) maxSettingNameId = UTIL_Data.ToInt32(dt.Rows[0]["max_setting_name_id"]);
            return maxSettingNameId;
        }

        /// <summary>
        /// Upserts a single setting. It updates the row if RowExists finds one and inserts it
        /// otherwise. It returns true only when the write touched at least one row, and any
        /// exception gives false.
        /// </summary>
        public bool SetComSetting(int clientId, int settingNameId, string value)
        {            
            bool success = false;
            // Clears values staged by earlier calls so that they do not ride along into this
            // Update or Insert.
            ClearValues();
            try
            {
                // "value" is staged before the branch because both the update and the insert need
                // it.
                SetValue("value", value);
                // The existence check and the write are separate statements, so two writers racing
                // on the same key can both see no row and both insert.
                if (RowExists(clientId, settingNameId))
                {
                    if (Update("client_id=" + clientId.ToString() + " AND setting_name_id=" + settingNameId.ToString()) > 0)
                        success = true;
                }
                else
                {
                    SetValue("client_id", clientId);
                    SetValue("setting_name_id", settingNameId);
                    // The key columns are staged only for the insert. The update path keeps its
                    // key in the filter instead of changing it.
                    if (Insert() > 0) success = true;
                }
            }
            catch { }
            // Runs on both success and failure, so the staged values never leak into the next
            // operation.
            ClearValues();
            return success;
        }

        /// <summary>
        /// int.ToString gives plain digits. For example, 5 is stored as "5", which
        /// GetComSettingInteger reads back.
        /// </summary>
        public bool SetComSetting(int clientId, int settingNameId, int value)
        {
            return SetComSetting(clientId, settingNameId, value.ToString());
        }

        /// <summary>
        /// float.ToString follows the current culture, so the stored text can contain a comma as
        /// the decimal separator on some machines. GetComSettingDouble then parses it with the same
        /// culture rules.
        /// </summary>
        public bool SetComSetting(int clientId, int settingNameId, float value)
        {
            return SetComSetting(clientId, settingNameId, value.ToString());
        }

        /// <summary>
        /// bool.ToString writes "True" or "False", the same spelling the constructor uses for its
        /// defaults.
        /// </summary>
        public bool SetComSetting(int clientId, int settingNameId, bool value)
        {
            return SetComSetting(clientId, settingNameId, value.ToString());
        }

        /// <summary>
        /// The enum overloads only translate the enum to its integer id and forward to the id-based
        /// overloads.
        /// </summary>
        public bool SetComSetting(int clientId, ComSetting comSetting, string value)
        {
            int settingNameId = comSetting.GetHashCode();
            return SetComSetting(clientId, settingNameId, value);
        }
        public bool SetComSetting(int clientId, ComSetting comSetting, int value)
        {
            int settingNameId = comSetting.GetHashCode();
            // Overload resolution on the int value picks the int overload above. The extra
            // semicolon is an empty statement and has no effect.
            return SetComSetting(clientId, settingNameId, value); ;
        }
        public bool SetComSetting(int clientId, ComSetting comSetting, float value)
        {
            int settingNameId = comSetting.GetHashCode();
            return SetComSetting(clientId, settingNameId, value); ;
        }
        public bool SetComSetting(int clientId, ComSetting comSetting, bool value)
        {
            int settingNameId = comSetting.GetHashCode();
            return SetComSetting(clientId, settingNameId, value); ;
        }

        /// <summary>
        /// Classifies the client's stored ids against the expected list 1..comSettingLength.
        /// Comparing the count picks Larger, Smaller or Equal, and the "Match" half is true only
        /// when the i-th row carries id i + 1, meaning the ids run 1, 2, 3, ... with no gaps or
        /// duplicates.
        /// </summary>
        public ComSettingTestResult TestComSetting(int clientId)
        {
            ComSettingTestResult comSettingTestResult = ComSettingTestResult.EqualAndMatch;
            ClearQueryParameters();
            // setting_name_id is passed as the third argument. The position check below only
            // succeeds when the rows come back in ascending id order.
            System.Data.DataTable dt = GetDataTable(new string[] { "setting_name_id" }, "client_id=" + clientId.ToString(), new string[] { "setting_name_id" });

            // Example: 103 rows with ids 1..103 stay LargerButMatch, while 103 rows whose ninth
            // row holds id 10 become LargerAndNotMatch at i = 8.
            if (dt.Rows.Count > comSettingLength)
            {// เกิน
                comSettingTestResult = ComSettingTestResult.LargerButMatch;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int settingNameId = UTIL_Data.ToInt32(dt.Rows[i]["setting_name_id"]);
                    // Rows beyond position 101 are also checked, so extra rows only count as
                    // matching when they continue the sequence with 102, 103 and so on.
                    if (settingNameId != (i + 1))
                    {
                        comSettingTestResult = ComSettingTestResult.LargerAndNotMatch;
                        break;
                    }
                }
            }
            else if (dt.Rows.Count < comSettingLength)
            {// ไม่พอ
                // A client with no rows at all ends up here as SmallerButMatch, because the loop
                // does not run.
                comSettingTestResult = ComSettingTestResult.SmallerButMatch;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int settingNameId = UTIL_Data.ToInt32(dt.Rows[i]["setting_name_id"]);
                    if (settingNameId != (i + 1))
                    {
                        comSettingTestResult = ComSettingTestResult.SmallerAndNotMatch;
                        break;
                    }
                }
            }
            else
            {// จำนวนถูกต้อง
                // Example: exactly 101 rows with ids 1..100 and 102 become EqualButNotMatch at i =
                // 100, because that row holds 102 instead of 101.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int settingNameId = UTIL_Data.ToInt32(dt.Rows[i]["setting_name_id"]);
                    if (settingNameId != (i + 1))
                    {
                        comSettingTestResult = ComSettingTestResult.EqualButNotMatch;
                        break;
                    }
                }
            }
            // EqualAndMatch is only returned when neither count branch was taken and every
            // position matched.
            return comSettingTestResult;
        }

        /// <summary>
        /// Deletes every row for the client. Only a negative count from Delete counts as failure,
        /// so deleting zero rows still returns true.
        /// </summary>
        public bool ClearComSetting(int clientId)
        {
            bool success = true;
            // The filter contains only the client id, so all of that client's settings are removed
            // in one statement.
            if (Delete("client_id=" + clientId.ToString()) < 0) success = false;
            return success;
        }

        /// <summary>
        /// Writes every default for the client. Missing rows are inserted and existing rows are
        /// updated, which overwrites any customised values. It stops at the first write that
        /// affects no rows and returns false.
        /// </summary>
        public bool BuildDefaultComSetting(int clientId)
        {
            bool success = true;
            ClearValues();
            // The loop walks the array in index order, which is also id order, so a failure
            // part-way leaves the lower ids written and the higher ones untouched.
            for (int i = 0; i < defaultComSettings.Length; i++)
            {
                // The "value" column is restaged on every pass. ClearValues runs only once, before
                // the loop.
                SetValue("value", defaultComSettings[i].Value);
                if (!RowExists(clientId, defaultComSettings[i].SettingNameId))
                {
                    SetValue("client_id", clientId);
                    SetValue("setting_name_id", defaultComSettings[i].SettingNameId);
                    // A failure here ends the loop immediately, so later defaults are not written.
                    if (Insert() < 1)
                    {
                        success = false;
                        break;
                    }
                }
                else
                {
                    // The row was found a moment ago, so a zero count here means the update failed
                    // to match it.
                    if (Update("client_id=" + clientId.ToString() + " AND setting_name_id=" + defaultComSettings[i].SettingNameId.ToString()) < 1)
                    {
                        success = false;
                        break;
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Repairs the client's rows according to TestComSetting. It returns true when no repair
        /// was needed or every repair step reported success.
        /// </summary>
        public bool TestAndReBuildDefaultComSetting(int clientId)
        {
            bool success = true;
            ComSettingTestResult testResult = TestComSetting(clientId);
            if (testResult != ComSettingTestResult.EqualAndMatch)
            {
                // The count is right but the ids are not, so there is no cheap patch and the rows
                // are wiped and rebuilt from the defaults.
                if (testResult == ComSettingTestResult.EqualButNotMatch)
                {
                    if (!ClearComSetting(clientId))
                        success = false;

                    if (!BuildDefaultComSetting(clientId))
                        success = false;
                }
                else if (testResult == ComSettingTestResult.LargerButMatch)
                {
                    // Removes only the ids above comSettingLength. In this case the ids run 1..n
                    // with n > 101, so at least one row matches and a count below 1 means the
                    // delete failed.
                    if (Delete("client_id=" + clientId.ToString() + " AND setting_name_id>" + comSettingLength.ToString()) < 1)
                        success = false;
                }
                else if (testResult == ComSettingTestResult.LargerAndNotMatch)
                {
                    // Unlike the final else branch, the rebuild here runs even when the clear
                    // failed, and success is set to false either way.
                    if (!ClearComSetting(clientId))
                        success = false;

                    if (!BuildDefaultComSetting(clientId))
                        success = false;
                }
                else if (testResult == ComSettingTestResult.SmallerButMatch)
                {
                    // client_id is staged once. Each pass of the loop below overwrites only
                    // setting_name_id and value, so every insert carries all three columns.
                    SetValue("client_id", clientId);
                    // The rows form an unbroken run 1..n, so the maximum id is n and only n +
                    // 1..101 are added. Example: 98 rows give inserts of ids 99, 100 and 101 from
                    // indexes 98, 99 and 100.
                    for (int i = GetMaxSettingNameId(clientId)+1; i <= comSettingLength; i++)
                    {
                        SetValue("setting_name_id", i);
                        // The value for id i comes from index i - 1, which relies on the
                        // constructor's id = index + 1 numbering.
                        SetValue("value", defaultComSettings[i-1].Value);
                        if (Insert() < 1) success = false;
                    }
                }
                else
                {
                    // Reached for SmallerAndNotMatch, the only result left. The rebuild runs only
                    // if the clear succeeded.
                    if (!ClearComSetting(clientId))
                        success = false;
                    if (success)
                    {
                        if (!BuildDefaultComSetting(clientId))
                            success = false;
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Writes the default value back for one setting. If the enum value matches no id in
        /// 1..comSettingLength, nothing is written and the method returns silently. The write
        /// result is ignored.
        /// </summary>
        public void SetToDefault(int clientId, ComSetting comSetting)
        {
            for (int i = 0; i < comSettingLength; i++)
            {
                // A linear search over the ids. Because of the id = index + 1 rule, the hit for id
                // n is always at index n - 1.
                if (defaultComSettings[i].SettingNameId == comSetting.GetHashCode())
                {
                    SetComSetting(clientId, comSetting, defaultComSettings[i].Value);
                    return;
                }
            }
        }

        /// <summary>
        /// Returns true when the name exactly matches, including case, an installed printer
        /// reported by IO_PosDevices, or when it equals the stored default for that setting.
        /// </summary>
        public bool PrinterName_IsAvailable(ComSetting comSetting, string printerName)
        {
            bool available = false;

            string[] installedPrinters = IO_PosDevices.GetInstalledPrinters();
            foreach (string printer in installedPrinters)
            {
                // Uses plain ordinal string equality, so names that differ only in letter case do
                // not match.
                if (printer == printerName)
                {
                    available = true;
                    break;
                }
            }

            // Indexes the defaults by the setting's id minus 1. The setting must therefore convert
            // to an id from 1 to 101, otherwise this throws IndexOutOfRangeException.
            if (printerName == defaultComSettings[UTIL_Data.ToInt32(comSetting) - 1].Value) available = true;

            return available;
        }

        /// <summary>
        /// If the given name is neither installed nor the default, the stored value is reset to the
        /// default. The result of the write is not checked.
        /// </summary>
        public void ReceiptPrinterName1_TestAndRepair(int clientId, string printerName1)
        {
            if (!PrinterName_IsAvailable(ComSetting.PosFullReceiptPrinterName, printerName1))
            {
                // Writes the same default value that PrinterName_IsAvailable compared against,
                // looked up at id minus 1.
                SetComSetting(clientId, ComSetting.PosFullReceiptPrinterName, defaultComSettings[UTIL_Data.ToInt32(ComSetting.PosFullReceiptPrinterName) - 1].Value);
            }
        }

        /// <summary>
        /// Same check-then-reset as above, for the PosAbbReceiptPrinterName setting.
        /// </summary>
        public void ReceiptPrinterName2_TestAndRepair(int clientId, string printerName2)
        {
            if (!PrinterName_IsAvailable(ComSetting.PosAbbReceiptPrinterName, printerName2))
            {
                SetComSetting(clientId, ComSetting.PosAbbReceiptPrinterName, defaultComSettings[UTIL_Data.ToInt32(ComSetting.PosAbbReceiptPrinterName) - 1].Value);
            }
        }

        /// <summary>
        /// Same check-then-reset as above, for the DevDrugLabelPrinterName setting.
        /// </summary>
        public void LabelPrinterName1_TestAndRepair(int clientId, string labelPrinterName1)
        {
            if (!PrinterName_IsAvailable(ComSetting.DevDrugLabelPrinterName, labelPrinterName1))
            {
                SetComSetting(clientId, ComSetting.DevDrugLabelPrinterName, defaultComSettings[UTIL_Data.ToInt32(ComSetting.DevDrugLabelPrinterName) - 1].Value);
            }
        }

        /// <summary>
        /// Maps stored text to a SaleBillType without regard to letter case. Any unknown text falls
        /// back to Invoice. A null argument throws at ToUpper, but GetValue never returns null.
        /// </summary>
        public SaleBillType ConvertStringToSaleBillType(string saleBillTypeString)
        {
            SaleBillType saleBillType = SaleBillType.Invoice;
            // Uppercasing lets "ReceiptInvoice", the spelling used in the defaults, match the
            // RECEIPTINVOICE label below.
            switch (saleBillTypeString.ToUpper())
            {
                // Two spellings map to the same value, so either form read from storage yields
                // ReceiptAndInvoice.
                case "RECEIPTANDINVOICE":
                case "RECEIPTINVOICE":
                    saleBillType = SaleBillType.ReceiptAndInvoice;
                    break;
                case "RECEIPT":
                    saleBillType = SaleBillType.Receipt;
                    break;
                case "INVOICE":
                    saleBillType = SaleBillType.Invoice;
                    break;
                case "INVOICEDETAIL":
                    saleBillType = SaleBillType.InvoiceDetail;
                    break;
                case "DELIVERYORDER":
                    saleBillType = SaleBillType.DeliveryOrder;
                    break;
                case "TAXINVOICE":
                    saleBillType = SaleBillType.TaxInvoice;
                    break;
                case "RECEIPTANDTAXINVOICE":
                    saleBillType = SaleBillType.ReceiptAndTaxInvoice;
                    break;
            }
            return saleBillType;
        }

        public SaleBillType GetPosAutoPrintFullReceiptSaleBillType()
        {
            return ConvertStringToSaleBillType(GetComSettingString(APP_Config.ClientId, ComSetting.PosAutoPrintFullReceiptSaleBillType));
        }

        public SaleBillType GetPosManualPrintFullReceiptSaleBillType()
        {
            return ConvertStringToSaleBillType(GetComSettingString(APP_Config.ClientId, ComSetting.PosManualPrintFullReceiptSaleBillType));
        }

        /// <summary>
        /// Maps 1, 2 and 3 to the three header formats. Any other number, including the -1 that
        /// GetComSettingInteger returns on failure, gives FullHeader.
        /// </summary>
        public ReportHeaderFormat ConvertIntegerToReportHeaderFormat(int reportHeaderFormatInteger)
        {
            ReportHeaderFormat reportHeaderFormat = ReportHeaderFormat.FullHeader;
            switch (reportHeaderFormatInteger)
            {
                case 1:
                    reportHeaderFormat = ReportHeaderFormat.FullHeader;
                    break;
                case 2:
                    reportHeaderFormat = ReportHeaderFormat.MinimizeHeader;
                    break;
                case 3:
                    reportHeaderFormat = ReportHeaderFormat.NoHeader;
                    break;
            }
            return reportHeaderFormat;
        }

        /// <summary>
        /// The getters from here on read the setting for APP_Config.ClientId, so they follow
        /// whichever client that value names when they are called.
        /// </summary>
        public ReportHeaderFormat GetPosAutoPrintBillHeaderFormat()
        {
            return ConvertIntegerToReportHeaderFormat(GetComSettingInteger(APP_Config.ClientId, ComSetting.PosAutoPrintBillHeaderFormat));
        }

        public ReportHeaderFormat GetPosManualPrintBillHeaderFormat()
        {
            return ConvertIntegerToReportHeaderFormat(GetComSettingInteger(APP_Config.ClientId, ComSetting.PosManualPrintBillHeaderFormat));
        }

        /// <summary>
        /// Compares with case sensitivity. Only "A4", "A5" and "LETTER" are recognised, so "Letter"
        /// or an empty string falls back to PaperA4.
        /// </summary>
        public CrystalDecisions.Shared.PaperSize ConvertStringToPaperSize(string paperSizeString)
        {
            CrystalDecisions.Shared.PaperSize paperSize = CrystalDecisions.Shared.PaperSize.PaperA4;
            switch (paperSizeString)
            {
                case "A4": paperSize = CrystalDecisions.Shared.PaperSize.PaperA4; break;
                case "A5": paperSize = CrystalDecisions.Shared.PaperSize.PaperA5; break;
                case "LETTER": paperSize = CrystalDecisions.Shared.PaperSize.PaperLetter; break;
            }
            return paperSize;
        }

        /// <summary>
        /// Maps 1, 2 and 3 to the sort modes. Zero, the -1 failure value and any other number give
        /// NoSort.
        /// </summary>
        public SaleItemSort ConvertIntegerToSaleItemSort(int saleItemSortValue)
        {
            SaleItemSort saleItemSort = SaleItemSort.NoSort;
            switch (saleItemSortValue)
            {
                case 1: saleItemSort = SaleItemSort.BySequenceNumber; break;
                case 2: saleItemSort = SaleItemSort.ByItemCode; break;
                case 3: saleItemSort = SaleItemSort.ByTradeName; break;
            }
            return saleItemSort;
        }

        /// <summary>
        /// Combines the string reader with the paper-size mapping. A missing row reads as
        /// string.Empty and so gives PaperA4.
        /// </summary>
        public CrystalDecisions.Shared.PaperSize GetPosAutoPrintFullReceiptPaperSize()
        {
            return ConvertStringToPaperSize(GetComSettingString(APP_Config.ClientId, ComSetting.PosAutoPrintFullReceiptPaperSize));
        }

        public CrystalDecisions.Shared.PaperSize GetPosManualPrintFullReceiptPaperSize()
        {
            return ConvertStringToPaperSize(GetComSettingString(APP_Config.ClientId, ComSetting.PosManualPrintFullReceiptPaperSize));
        }

        /// <summary>
        /// A missing or unreadable value reads as false through GetComSettingBoolean.
        /// </summary>
        public bool GetPosAutoPrintFullReceipt()
        {
            return GetComSettingBoolean(APP_Config.ClientId, ComSetting.PosAutoPrintFullReceipt);
        }

        public bool GetPosAutoPrintAbbReceipt()
        {
            return GetComSettingBoolean(APP_Config.ClientId, ComSetting.PosAutoPrintAbbReceipt);
        }

        /// <summary>
        /// Only text that uppercases to "TH" selects Thai. For example, the stored "Th" gives Thai,
        /// while any other text, or an empty value, gives English.
        /// </summary>
        public Language GetPosAutoPrintBillLang()
        {
            return GetComSettingString(APP_Config.ClientId, ComSetting.PosAutoPrintBillLang).ToUpper() == "TH" ? Language.Thai : Language.English;
        }

        public Language GetPosManualPrintBillLang()
        {
            return GetComSettingString(APP_Config.ClientId, ComSetting.PosManualPrintBillLang).ToUpper() == "TH" ? Language.Thai : Language.English;
        }

        /// <summary>
        /// Returns the raw stored name without checking it against the installed printers. The
        /// TestAndRepair methods do that check.
        /// </summary>
        public string GetPosFullReceiptPrinterName()
        {
            return GetComSettingString(APP_Config.ClientId, ComSetting.PosFullReceiptPrinterName);
        }

        public string GetPosAbbReceiptPrinterName()
        {
            return GetComSettingString(APP_Config.ClientId, ComSetting.PosAbbReceiptPrinterName);
        }

        public bool GetPosAutoPrintAbbReceiptUpperCase()
        {
            return GetComSettingBoolean(APP_Config.ClientId, ComSetting.PosAutoPrintAbbReceiptUpperCase);
        }

        public bool GetPosManualPrintAbbReceiptUpperCase()
        {
            return GetComSettingBoolean(APP_Config.ClientId, ComSetting.PosManualPrintAbbReceiptUpperCase);
        }

        public bool GetPosAutoPrintAbbReceiptShowLogo()
        {
            return GetComSettingBoolean(APP_Config.ClientId, ComSetting.PosAutoPrintAbbReceiptShowLogo);
        }

        public bool GetPosManualPrintAbbReceiptShowLogo()
        {
            return GetComSettingBoolean(APP_Config.ClientId, ComSetting.PosManualPrintAbbReceiptShowLogo);
        }

        /// <summary>
        /// The integer getters return -1 when the stored text cannot be read as a number.
        /// </summary>
        public int GetPosAutoPrintAbbReceiptLinesPerRow()
        {
            return GetComSettingInteger(APP_Config.ClientId, ComSetting.PosAutoPrintAbbReceiptLinesPerRow);
        }

        public int GetPosManualPrintAbbReceiptLinesPerRow()
        {
            return GetComSettingInteger(APP_Config.ClientId, ComSetting.PosManualPrintAbbReceiptLinesPerRow);
        }

        /// <summary>
        /// A failed read becomes -1, which ConvertIntegerToSaleItemSort turns into NoSort.
        /// </summary>
        public SaleItemSort GetPosAutoPrintItemSortBy()
        {
            return ConvertIntegerToSaleItemSort(GetComSettingInteger(APP_Config.ClientId, ComSetting.PosAutoPrintItemSortBy));
        }

        public SaleItemSort GetPosManualPrintItemSortBy()
        {
            return ConvertIntegerToSaleItemSort(GetComSettingInteger(APP_Config.ClientId, ComSetting.PosManualPrintItemSortBy));
        }

        /// <summary>
        /// The width comes back as -1 if the lookup or conversion throws.
        /// </summary>
        public int GetPosAbbReceiptPrinterMaxWidth()
        {
            return GetComSettingInteger(APP_Config.ClientId, ComSetting.PosAbbReceiptPrinterMaxWidth);
        }

        #region VAT

        /// <summary>
        /// Same paper-size mapping as the receipt getters, so unrecognised text falls back to
        /// PaperA4.
        /// </summary>
        public CrystalDecisions.Shared.PaperSize GetVatManualPrintTaxInvoicePaperSize()
        {
            return ConvertStringToPaperSize(GetComSettingString(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoicePaperSize));
        }

        /// <summary>
        /// Same "TH" test as the bill-language getters, so anything else gives English.
        /// </summary>
        public Language GetVatManualPrintTaxInvoiceLang()
        {
            return GetComSettingString(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceLang).ToUpper() == "TH" ? Language.Thai : Language.English;
        }

        /// <summary>
        /// Same integer-to-sort mapping, so a failed read gives NoSort.
        /// </summary>
        public SaleItemSort GetVatManualPrintTaxInvoiceSortBy()
        {
            return ConvertIntegerToSaleItemSort(GetComSettingInteger(APP_Config.ClientId, ComSetting.VatManualPrintTaxInvoiceSortBy));
        }

        #endregion
    }
}
