/*
 * Reads single fields of sys_person through the DTO_BASE helpers, keyed by person_id, and builds
 * display text from them: a birth date checked for validity, a full name, and an address label in
 * Thai or English. Each getter runs its own lookup on the shared Connection and Transaction, so
 * GetBirthDate makes three reads while the name and address builders make one each. The methods
 * that write their own SQL pass a null person id on as an empty string.
 */
using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Data access for the sys_person table: the name, birth day, address and contacts of a
    /// customer ("C") or vendor ("V"), keyed by person_id (the customer or vendor id).
    /// (The global DTO_Person of DTO.cs holds only gender and name-prefix constants.)
    /// </summary>
    public class DTO_Person : DTO_BASE
    {
        public DTO_Person()
        {
            // Set in the constructor so it is in place before any call, since the inherited
            // helpers such as IsDataExists and get_field_value_string are given only column names
            // and a value.
            TableName = "sys_person";
        }

        public bool PersonExists(string personId)
        {
            return IsDataExists("person_id", personId);
        }

        public bool DeletePerson(string personId)
        {
            // Returns true whenever the command does not report a negative count, so deleting an
            // id that has no row still returns true; a null id is sent as an empty string rather
            // than as a SQL null.
            return UTIL_DbCommand.Execute(Connection, Transaction,
                "DELETE FROM sys_person WHERE person_id=@person_id",
                UTIL_DbCommand.Param("person_id", personId ?? string.Empty)) >= 0;
        }

        public string GetFirstName(string personId)
        {
            return get_field_value_string("first_name", "person_id", personId);
        }

        public string GetLastName(string personId)
        {
            return get_field_value_string("last_name", "person_id", personId);
        }

        public string GetNickName(string personId)
        {
            return get_field_value_string("nick_name", "person_id", personId);
        }

        public string GetTIN(string personId)
        {
            return get_field_value_string("tin", "person_id", personId);
        }

        public string GetPhoneNumber(string personId)
        {
            return get_field_value_string("phone_number", "person_id", personId);
        }

        public string GetMobileNumber(string personId)
        {
            return get_field_value_string("mobile_number", "person_id", personId);
        }

        public string GetFaxNumber(string personId)
        {
            return get_field_value_string("fax_number", "person_id", personId);
        }

        public string GetEmail(string personId)
        {
            return get_field_value_string("email", "person_id", personId);
        }

        public int GetMonthBirthDay(string personId)
        {
            return get_field_value_int32("month_birth_day", "person_id", personId);
        }

        /// <summary>
        /// The year of birth in the Christian era; 0 when not known.
        /// </summary>
        public int GetYearBirthDay(string personId)
        {
            return get_field_value_int32("year_birth_day", "person_id", personId);
        }

        /// <summary>
        /// Null unless the day, month and year of birth are all known and form a date.
        /// </summary>
        public DateTime? GetBirthDate(string personId)
        {
            // The day is read here directly, while the month and year come through their getters,
            // so the three values are fetched by three separate lookups.
            int day = get_field_value_int32("date_birth_day", "person_id", personId);
            int month = GetMonthBirthDay(personId);
            int year = GetYearBirthDay(personId);
            // The order of tests matters: month and year are range-checked before DaysInMonth is
            // reached, because it throws on a month outside 1 to 12 or a year below 1. For day 29,
            // month 2, year 2023, DaysInMonth gives 28, so the method returns null instead of
            // letting the DateTime constructor throw.
            if (day < 1 || month < 1 || month > 12 || year < 1 || day > DateTime.DaysInMonth(year, month)) return null;
            return new DateTime(year, month, day);
        }

        /// <summary>
        /// First and last name, with the nick name in brackets when asked for.
        /// </summary>
        public string GetFullName(string personId, bool withNickName)
        {
            return GetFullName(personId, withNickName, true);
        }

        public string GetFullName(string personId, bool withNickName, bool withLastName)
        {
            string name = string.Empty;
            DataTable dt = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT first_name, last_name, nick_name FROM sys_person WHERE person_id=@person_id",
                UTIL_DbCommand.Param("person_id", personId ?? string.Empty));
            if (dt.Rows.Count > 0)
            {
                name = dt.Rows[0]["first_name"].ToString();
                // Last and nick names are added only when asked for and not empty. With first name
                // Somchai, an empty last name, nick name Tom and withNickName true, the result is
                // "Somchai (Tom)". The closing Trim removes the leading space when the first name
                // is empty.
                if (withLastName && dt.Rows[0]["last_name"].ToString() != string.Empty)
                    name += " " + dt.Rows[0]["last_name"].ToString();
                if (withNickName && dt.Rows[0]["nick_name"].ToString() != string.Empty)
                    name += " (" + dt.Rows[0]["nick_name"].ToString() + ")";
            }
            return name.Trim();
        }

        /// <summary>
        /// The address laid out like the shop's (DTO_Shop.GetAddressLabel): on three lines when
        /// breakLine is set, else on one.
        /// </summary>
        public string GetAddressLabel(Language language, string personId, bool breakLine)
        {
            // The column name is picked from two fixed strings, so the SQL below is only ever
            // joined with one of them. The LEFT JOIN keeps the person row when its province id has
            // no match, and province_name is then empty.
            string provinceName = language == Language.English ? "province_name_en" : "province_name";
            DataTable dt = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT a.address, a.road, a.tambol, a.amphur, a.province_id, b." + provinceName + " AS province_name, a.postal_code"
                + " FROM sys_person AS a LEFT JOIN sys_province AS b ON a.province_id=b.province_id WHERE a.person_id=@person_id",
                UTIL_DbCommand.Param("person_id", personId ?? string.Empty));
            if (dt.Rows.Count == 0) return string.Empty;

            DataRow r = dt.Rows[0];
            bool thai = language != Language.English;
            // The province id BKK, compared in upper case, switches the Thai prefixes of tambol
            // and amphur to their Bangkok forms.
            bool bangkok = r["province_id"].ToString().ToUpper() == "BKK";
            // When breakLine is set, only the tambol and the province start a new line. This gives
            // address and road on line one, tambol and amphur on line two, and province and postal
            // code on line three; otherwise those breaks become two spaces.
            string lineBreak = breakLine ? Environment.NewLine : "  ";
            string text = r["address"].ToString();
            if (r["road"].ToString() != string.Empty)
                text += "  " + (thai ? "ถนน" + r["road"] : r["road"] + " road");
            if (r["tambol"].ToString() != string.Empty)
                text += lineBreak + (thai ? (bangkok ? "แขวง" : "ตำบล") : string.Empty) + r["tambol"];
            if (r["amphur"].ToString() != string.Empty)
                text += "  " + (thai ? (bangkok ? "เขต" : "อำเภอ") : string.Empty) + r["amphur"];
            if (r["province_name"].ToString() != string.Empty)
                text += lineBreak + (thai ? "จังหวัด" : string.Empty) + r["province_name"];
            if (r["postal_code"].ToString() != string.Empty)
                text += "   " + r["postal_code"];
            // Trim drops the leading separator left when the address itself is empty.
            return text.Trim();
        }

        public string GetFullAddress(string personId)
        {
            // Always uses the Thai wording on a single line.
            return GetAddressLabel(Language.Thai, personId, false);
        }
    }
}
