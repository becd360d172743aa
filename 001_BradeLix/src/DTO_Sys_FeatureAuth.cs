using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Data access for the sys_feature_auth table (user_id, feature_id, feature_value,
    /// is_allowed). A feature id is its group and option joined by '@', e.g.
    /// "EDIT_INVOICE@_DURING_DAYS". Of one group a user is allowed at most one option; the rows
    /// of the other options stay with their values, so switching back restores them.
    /// </summary>
    public class DTO_Sys_FeatureAuth : DTO_BASE
    {
        public DTO_Sys_FeatureAuth()
        {
            TableName = "sys_feature_auth";
        }

        private static string get_group_id(string featureId)
        {
            string id = featureId ?? string.Empty;
            int at = id.IndexOf('@');
            return at < 0 ? id : id.Substring(0, at);
        }

        public bool hasFeature(string userId, string featureId)
        {
            DataTable dt = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT feature_id FROM sys_feature_auth WHERE user_id=@user_id AND feature_id=@feature_id",
                UTIL_DbCommand.Param("user_id", userId), UTIL_DbCommand.Param("feature_id", featureId));
            return dt.Rows.Count > 0;
        }

        /// <summary>
        /// The allowed option of a group (e.g. "EDIT_INVOICE"), or empty when none is.
        /// </summary>
        public string GetAllowedFeatureId(string userId, string featureGroupId)
        {
            object value = UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT feature_id FROM sys_feature_auth WHERE user_id=@user_id AND is_allowed"
                + " AND split_part(feature_id, '@', 1)=@group_id ORDER BY feature_id LIMIT 1",
                UTIL_DbCommand.Param("user_id", userId), UTIL_DbCommand.Param("group_id", featureGroupId));
            return value == null ? string.Empty : value.ToString();
        }

        public string GetFeatureValue(string userId, string featureId)
        {
            object value = UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT feature_value FROM sys_feature_auth WHERE user_id=@user_id AND feature_id=@feature_id",
                UTIL_DbCommand.Param("user_id", userId), UTIL_DbCommand.Param("feature_id", featureId));
            return value == null ? string.Empty : value.ToString();
        }

        /// <summary>
        /// Allows this option and no other of its group; the option's stored value is kept.
        /// </summary>
        public bool SetFeatureAllow(string userId, string featureId)
        {
            bool result = UTIL_DbCommand.Execute(Connection, Transaction,
                "UPDATE sys_feature_auth SET is_allowed=(feature_id=@feature_id)"
                + " WHERE user_id=@user_id AND split_part(feature_id, '@', 1)=@group_id",
                UTIL_DbCommand.Param("user_id", userId), UTIL_DbCommand.Param("feature_id", featureId),
                UTIL_DbCommand.Param("group_id", get_group_id(featureId))) >= 0;
            if (result && !hasFeature(userId, featureId))
            {
                result = UTIL_DbCommand.Execute(Connection, Transaction,
                    "INSERT INTO sys_feature_auth (user_id, feature_id, feature_value, is_allowed) VALUES (@user_id, @feature_id, '', TRUE)",
                    UTIL_DbCommand.Param("user_id", userId), UTIL_DbCommand.Param("feature_id", featureId)) > 0;
            }
            return result;
        }

        public bool SetFeatureAllow(string userId, string featureId, string featureValue)
        {
            return SetFeatureAllow(userId, featureId) && SetFeatureValue(userId, featureId, featureValue);
        }

        public bool SetFeatureValue(string userId, string featureId, string featureValue)
        {
            return UTIL_DbCommand.Execute(Connection, Transaction,
                "UPDATE sys_feature_auth SET feature_value=@feature_value WHERE user_id=@user_id AND feature_id=@feature_id",
                UTIL_DbCommand.Param("user_id", userId), UTIL_DbCommand.Param("feature_id", featureId),
                UTIL_DbCommand.Param("feature_value", featureValue ?? string.Empty)) > 0;
        }
    }
}
