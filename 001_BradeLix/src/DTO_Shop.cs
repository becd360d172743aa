/*
 * Reads shop settings and address text from sys_shop through the DTO_BASE helpers. Most getters
 * take no shop id and read the row whose shop_id equals APP_Config.ShopId, while GetAddress and
 * GetShopDataTable take the id as an argument. The address methods inner-join sys_province and
 * pick column names with an "_en" suffix for English. They assemble the text with Thai or English
 * prefixes, chosen by the language and by whether province_id is 'BKK'. The logo checks join a
 * stored file name to APP_Config.Directory_ImageLogo and test the file on disk.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace BradeLix
{
    public class DTO_Shop : DTO_BASE
    {
        public DTO_Shop()
            : base()
        {
            TableName = "sys_shop";
        }

        /// <summary>
        /// Doubles single quotes so the value fits inside a quoted SQL literal; null becomes an
        /// empty string.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return (value == null) ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Reads every shop_id in ascending order and returns the one at index. The index must be
        /// between 0 and the row count minus 1, because a larger index throws from Rows. An empty
        /// table returns an empty string for any index.
        /// </summary>
        public string GetShopId(int index)
        { //param :index (0 to row count-1)
            string retValue = string.Empty;

            string[] selectColumnList = { "shop_id" };
            string[] orderByColumnList = { "shop_id" };
            DataTable recordsetSys = GetDataTable(selectColumnList, "", orderByColumnList);
            if (recordsetSys.Rows.Count > 0)
            {
                retValue = recordsetSys.Rows[index][0].ToString();
            }

            return retValue;
        }

        public string GetShopId()
        { //return first 'Shop_Id' value for first row
            return GetShopId(0);
        }

        /// <summary>
        /// English reads shop_name_en; every other language reads shop_name.
        /// </summary>
        public string GetShopName(Language language)
        {
            return get_field_value_string("shop_name" + ((language == Language.English) ? "_en" : ""), "shop_id", APP_Config.ShopId);
        }

        /// <summary>
        /// Reads the row whose shop_id equals APP_Config.ShopId. With no rows it returns false.
        /// </summary>
        public bool IsVatRegistrant()
        {
            bool retValue = false;
            string[] selectColumnList = { "is_vat_registrant" };
            string whereClauseStr = "shop_id='" + EscapeSqlLiteral(APP_Config.ShopId) + "'";
            DataTable recordsetSys = GetDataTable(selectColumnList, whereClauseStr);
            if (recordsetSys.Rows.Count > 0)
            {
                retValue = Convert.ToBoolean(recordsetSys.Rows[0]["is_vat_registrant"]);
            }

            return retValue;
        }

        /// <summary>
        /// From here on, each getter reads one column of the configured shop's row through the
        /// DTO_BASE helpers.
        /// </summary>
        public bool IsSeparateTaxInvoiceNo()
        {
            return get_field_value_boolean("sep_inv_no", "shop_id", APP_Config.ShopId);
        }

        public string GetPhoneNumber()
        {
            return get_field_value_string("phone_number", "shop_id", APP_Config.ShopId);
        }

        public string GetCRN()
        {
            return get_field_value_string("crn", "shop_id", APP_Config.ShopId);
        }

        public string GetTIN()
        {
            return get_field_value_string("tin", "shop_id", APP_Config.ShopId);
        }

        public string GetCompanyIdToShow()
        {
            return get_field_value_string("company_id_to_show", "shop_id", APP_Config.ShopId);
        }

        public decimal GetVatRate()
        {
            return get_field_value_decimal("vat_rate", "shop_id", APP_Config.ShopId);
        }

        public bool IsPriceIncludeVat()
        {
            return get_field_value_boolean("price_inc_vat", "shop_id", APP_Config.ShopId);
        }

        public string GetLogo0FileName()
        {
            return get_field_value_string("logo0_filename", "shop_id", APP_Config.ShopId);
        }

        public string GetLogoFileName()
        {
            return get_field_value_string("logo_filename", "shop_id", APP_Config.ShopId);
        }

        public string GetLogo2FileName()
        {
            return get_field_value_string("logo2_filename", "shop_id", APP_Config.ShopId);
        }

        public string GetLogo3FileName()
        {
            return get_field_value_string("logo3_filename", "shop_id", APP_Config.ShopId);
        }

        /// <summary>
        /// Returns true only when a file name is stored and that file exists. The name is appended
        /// to Directory_ImageLogo as is, so the directory value needs its own trailing separator
        /// for the path to resolve.
        /// </summary>
        public bool IsLogoValid()
        {
            bool retValue = false;

            string fileName = GetLogoFileName();
            if (fileName != string.Empty)
                if (File.Exists(APP_Config.Directory_ImageLogo + fileName)) retValue = true;

            return retValue;
        }

        /// <summary>
        /// Same check as IsLogoValid, applied to logo2_filename.
        /// </summary>
        public bool IsLogo2Valid()
        {
            bool retValue = false;

            string fileName = GetLogo2FileName();
            if (fileName != string.Empty)
                if (File.Exists(APP_Config.Directory_ImageLogo + fileName)) retValue = true;

            return retValue;
        }

        /// <summary>
        /// Builds a one-line address for the row whose shop_id equals shopId. The inner join to
        /// sys_province means a shop with no matching
        /// province yields an empty string.
        /// </summary>
        public string GetAddress(string shopId, Language language, bool shorten)
        {
            string retValue = string.Empty;
            // English reads address_en, road_en and the other suffixed columns; Thai reads the
            // unsuffixed ones. province_id and postal_code have no language variants.
            string langPostfix = (language == Language.English) ? "_en" : "";
            string[] fromTables = { "sys_province" };
            string[] fromTableJoinColumns = { "province_id", "province_id" };
            JoinType[] joinType = { JoinType.InnerJoin };
            string[] selectColumnList = { "a.address" + langPostfix, "a.road" + langPostfix, "a.tambol" + langPostfix, "a.amphur" + langPostfix, "a.province_id", "b.province_name" + langPostfix, "a.postal_code" };
            string whereClauseStr = "shop_id='" + EscapeSqlLiteral(shopId) + "'";

            DataTable recordsetShop = GetJoinDataTable(fromTables, fromTableJoinColumns, joinType, selectColumnList, whereClauseStr);
            if (recordsetShop.Rows.Count > 0)
            {
                string roadStr = string.Empty;
                string roadPostfix = string.Empty;
                string tambolPrefix = string.Empty;
                string amphurPrefix = string.Empty;
                string provincePrefix = string.Empty;
                // Thai prefixes depend on shorten and on province_id. For 'BKK' in any case, the
                // sub-district and district words change and the province prefix is dropped.
                // English uses no prefixes, only a road suffix.
                if (language == Language.Thai)
                {
                    roadStr = (shorten) ? "ถ." : "ถนน";
                    tambolPrefix = (recordsetShop.Rows[0]["province_id"].ToString().ToUpper() == "BKK") ? "แขวง" : (shorten) ? "ต." : "ตำบล";
                    amphurPrefix = (recordsetShop.Rows[0]["province_id"].ToString().ToUpper() == "BKK") ? "เขต" : (shorten) ? "อ." : "อำเภอ";
                    provincePrefix = (recordsetShop.Rows[0]["province_id"].ToString().ToUpper() == "BKK") ? "" : (shorten) ? "จ." : "จังหวัด";
                } else
                {
                    roadPostfix = (shorten) ? " rd." : " road";
                }

                // Each part is added with one leading space, and only when its column is
                // non-empty. English example with shorten: address '12', road 'Main', tambol '',
                // amphur 'A', province 'P', postal '10000' gives '12 Main rd. A P 10000'.
                retValue = recordsetShop.Rows[0]["address" + langPostfix].ToString();
                if (recordsetShop.Rows[0]["road" + langPostfix].ToString() != string.Empty)
                {
                    retValue = retValue + " " + roadStr + recordsetShop.Rows[0]["road" + langPostfix].ToString() + roadPostfix;
                }
                
                if (recordsetShop.Rows[0]["tambol" + langPostfix].ToString() != string.Empty)
                {
                    retValue = retValue + " " + tambolPrefix + recordsetShop.Rows[0]["tambol" + langPostfix].ToString();
                }

                if (recordsetShop.Rows[0]["amphur" + langPostfix].ToString() != string.Empty)
                {
                    retValue = retValue + " " + amphurPrefix + recordsetShop.Rows[0]["amphur" + langPostfix].ToString();
                }

                if (recordsetShop.Rows[0]["province_name" + langPostfix].ToString() != string.Empty)
                {
                    retValue = retValue + " " + provincePrefix + recordsetShop.Rows[0]["province_name" + langPostfix].ToString();
                }

                if (recordsetShop.Rows[0]["postal_code"].ToString() != string.Empty)
                {
                    retValue = retValue + " " + recordsetShop.Rows[0]["postal_code"].ToString();
                }
            }
            return retValue;
        }                                        

        /// <summary>
        /// Defaults to Thai, unabbreviated.
        /// </summary>
        public string GetAddress(string shopId)
        {
            return GetAddress(shopId, Language.Thai, false);
        }

        public string GetAddress(string shopId, Language language)
        {
            return GetAddress(shopId, language, false);
        }

        /// <summary>
        /// Multi-line variant for the configured shop only. A line break is added before the
        /// tambol, before the province and before the phone/fax line, but only along with the part
        /// it precedes, so an empty tambol keeps the amphur on the first line. Parts on the same
        /// line are separated by two spaces. In Thai the province prefix is always the full word,
        /// even for 'BKK', unlike GetAddress.
        /// </summary>
        public string GetAddressLabel(Language language)
        {
            string retValue = string.Empty;
            string langPostfix = (language == Language.English) ? "_en" : "";
            string[] fromTables = { "sys_province" };
            string[] fromTableJoinColumns = { "province_id", "province_id" };
            JoinType[] joinType = { JoinType.InnerJoin };
            string[] selectColumnList = { "a.address" + langPostfix, "a.road" + langPostfix, "a.tambol" + langPostfix, "a.amphur" + langPostfix, "a.province_id", "b.province_name" + langPostfix, "a.postal_code", "a.phone_number", "a.fax_number", "a.website", "a.email" };
            string whereClauseStr = "shop_id='" + EscapeSqlLiteral(APP_Config.ShopId) + "'";

            DataTable recordsetShop = GetJoinDataTable(fromTables, fromTableJoinColumns, joinType, selectColumnList, whereClauseStr);
            if (recordsetShop.Rows.Count > 0)
            {
                string roadStr = string.Empty;
                string roadPostfix = string.Empty;
                string tambolPrefix = string.Empty;
                string amphurPrefix = string.Empty;
                string provincePrefix = string.Empty;
                string telPrefix = string.Empty;
                string faxPrefix = string.Empty;

                if (language == Language.Thai)
                {
                    roadStr = "ถนน";
                    tambolPrefix = (recordsetShop.Rows[0]["province_id"].ToString().ToUpper() == "BKK") ? "แขวง" : "ตำบล";
                    amphurPrefix = (recordsetShop.Rows[0]["province_id"].ToString().ToUpper() == "BKK") ? "เขต" : "อำเภอ";
                    provincePrefix = "จังหวัด";
                    telPrefix = "โทร. ";
                    faxPrefix = "แฟกซ์. ";
                }
                else
                {
                    roadPostfix = " road";
                    telPrefix = "Tel. ";
                    faxPrefix = "Fax. ";
                }

                // English example: address '12', road 'Main', tambol 'T', amphur 'A', province
                // 'P', postal '10000' gives '12  Main road', then 'T  A', then 'P   10000' on
                // three lines.
                retValue = recordsetShop.Rows[0]["address" + langPostfix].ToString();
                if (recordsetShop.Rows[0]["road" + langPostfix].ToString() != string.Empty)
                {
                    retValue = retValue + "  " + roadStr + recordsetShop.Rows[0]["road" + langPostfix].ToString() + roadPostfix;
                }
                
                if (recordsetShop.Rows[0]["tambol" + langPostfix].ToString() != string.Empty)
                {
                    retValue = retValue + Environment.NewLine + tambolPrefix + recordsetShop.Rows[0]["tambol" + langPostfix].ToString();
                }

                if (recordsetShop.Rows[0]["amphur" + langPostfix].ToString() != string.Empty)
                {
                    retValue = retValue + "  " + amphurPrefix + recordsetShop.Rows[0]["amphur" + langPostfix].ToString();
                }

                if (recordsetShop.Rows[0]["province_name" + langPostfix].ToString() != string.Empty)
                {
                    retValue = retValue + Environment.NewLine + provincePrefix + recordsetShop.Rows[0]["province_name" + langPostfix].ToString();
                }

                if (recordsetShop.Rows[0]["postal_code"].ToString() != string.Empty)
                {
                    retValue = retValue + "   " + recordsetShop.Rows[0]["postal_code"].ToString();
                }

                //phone / fax
                if (recordsetShop.Rows[0]["phone_number"].ToString() != string.Empty || recordsetShop.Rows[0]["fax_number"].ToString() != string.Empty)
                    retValue = retValue + Environment.NewLine;
                // The phone/fax line gets its leading break only when either number exists, and
                // five spaces separate the two when both do. Example with phone 'P1' and no fax: a
                // break, then 'Tel. P1'.
                if (recordsetShop.Rows[0]["phone_number"].ToString() != string.Empty)
                {
                    retValue = retValue + telPrefix + recordsetShop.Rows[0]["phone_number"].ToString();
                }
                if (recordsetShop.Rows[0]["phone_number"].ToString() != string.Empty && recordsetShop.Rows[0]["fax_number"].ToString() != string.Empty)
                    retValue = retValue + "     ";
                if (recordsetShop.Rows[0]["fax_number"].ToString() != string.Empty)
                {
                    retValue = retValue + faxPrefix + recordsetShop.Rows[0]["fax_number"].ToString();
                }

            }

            return retValue;
        }

        /// <summary>
        /// Returns one row with shop_id, shop_name, shop_address and tin, or an empty table when
        /// the id is unknown.
        /// </summary>
        public DataTable GetShopDataTable(string shopId, bool withLogo)
        {
            DataTable retDataTable = new DataTable();

            // "'' AS shop_address" reserves a string column that is filled after the query,
            // because the address is assembled in code rather than in SQL. It is filled in Thai
            // and unabbreviated.
            string[] selectColumnList = { "shop_id", "shop_name", "'' AS shop_address", "tin" };
            string whereClauseStr = "shop_id='" + EscapeSqlLiteral(shopId) + "'";

            retDataTable = GetDataTable(selectColumnList, whereClauseStr);
            
            if (retDataTable.Rows.Count > 0)
            {
                // The address comes from the same shop row that was queried.
                retDataTable.Rows[0]["shop_address"] = GetAddress(retDataTable.Rows[0]["shop_id"].ToString());
            }
            return retDataTable;
        }

        /// <summary>
        /// Writes logo3_filename for the given shop id rather than APP_Config.ShopId, and returns
        /// the helper's success flag.
        /// </summary>
        public bool SetLogo3FileName(string shopId, string logo3FileName)
        {
            return set_field_value_string("logo3_filename", logo3FileName, "shop_id", shopId);
        }
    }
}
