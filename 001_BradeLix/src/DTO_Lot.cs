/*
 * Reads and maintains lot records in the inv_lot table: per-lot field lookups and setters, lot
 * creation, presale lot numbering, expiry-alert flags, and the choice of which lot to sell first
 * for an item. Queries are built as SQL text, with values passed through EscapeSqlText, and run
 * through DTO_BASE helpers that join inv_lot with the unit-data, location on-hand, location and
 * item tables. Helper DTOs created inside methods reuse this instance's Connection, and some also
 * join its Transaction when useTransaction is set. Methods that call SetLimit call
 * ClearQueryParameters or ClearLimit before returning.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BradeLix
{
    public class DTO_Lot : DTO_BASE
    {
        #region Undefined Presale Lot Configs
        public string PreSaleLot_prefix
        {
            get
            {
                return preSaleLot_prefix;
            }
            set
            {
                preSaleLot_prefix = value;
            }
        }

        public int PreSaleLot_NumberLength
        {
            get
            {
                return preSaleLot_NumberLength;
            }
            set
            {
                preSaleLot_NumberLength = value;
            }
        }

        private string preSaleLot_prefix = "@PS-";
        private int preSaleLot_NumberLength = 6;
        #endregion


        #region Constructors and Destructors
        public DTO_Lot()
        {
            // Points the DTO_BASE helpers at inv_lot; in joins built on this instance, inv_lot
            // takes alias a.
            TableName = "inv_lot";
        }
        #endregion


        #region Field Value Getting Methods
        /// <summary>
        /// Looks for the code in inv_lot's item_code column, so it answers whether any lot has been
        /// recorded for the item.
        /// </summary>
        public bool ItemExists(string itemCode)
        {
            /// ==========================================================
            /// ตรวจว่า รหัสสินค้า ที่ระบุ มีอยู่หรือไม่ ?
            /// ==========================================================
            return IsDataExists("item_code", itemCode, false, string.Empty);
        }

        /// <summary>
        /// คืนค่าเป็น รหัสสินค้า ตามที่ระบุในหมายเลขล็อต
        /// </summary>
        /// <param name="lotNo">
        /// ระบุ หมายเลขล็อต ของสินค้า ที่ต้องการทราบรหัสสินค้า</param>
        /// <returns>รหัสสินค้า ตามที่ปรากฏในหมายเลขล็อต ที่ระบุ</returns>
        public string GetItemCode(string lotNo)
        {
            return get_field_value_string("item_code", "lot_no", lotNo);
        }

        /// <summary>
        /// Each Get* lookup reads one inv_lot column for the given lot_no via the DTO_BASE field
        /// helpers.
        /// </summary>
        public string GetOwnerId(string lotNo)
        {
            return get_field_value_string("owner_id", "lot_no", lotNo);
        }

        public string GetMfgLotNo(string lotNo)
        {
            return get_field_value_string("mfg_lot_no", "lot_no", lotNo);
        }

        public DateTime? GetReceiveDate(string lotNo)
        {
            return get_field_value_datetime("lot_receive_date", "lot_no", lotNo);
        }

        public DateTime? GetCreateDate(string lotNo)
        {
            return get_field_value_datetime("lot_create_date", "lot_no", lotNo);
        }

        public DateTime? GetExpireDate(string lotNo)
        {
            return get_field_value_datetime("lot_expire_date", "lot_no", lotNo);
        }

        public bool IsPreSaleLot(string lotNo)
        {
            return get_field_value_boolean("is_presale_lot", "lot_no", lotNo);
        }
        #endregion


        #region Business Methods
        /// <summary>
        /// ตรวจว่า ล็อต ของ สินค้า ที่ยังมียอดคงเหลือ ระบุ วันหมดอายุ ไว้ ทุกล็อต บางล็อต หรือ ไม่ได้ระบุ
        /// </summary>
        public ExpireDateDefinedMethod GetExpireDateDefinedMethod(string itemCode)
        {
            // The helper DTO shares this instance's Connection and takes its Transaction only when
            // useTransaction is true, so the counts run inside that transaction.
            DTO_LotUnitData goLotUnitData = new DTO_LotUnitData();
            goLotUnitData.Connection = Connection;
            if (useTransaction == true)
                goLotUnitData.SetTransaction(Transaction);

            // หา จำนวน ล็อต ของ สินค้า นี้ ทั้งหมด ที่ยังมี จำนวน <> 0
            int lotCount = 0;

            DTO_LotUnitData goJoinedLotUnitData = goLotUnitData;
            // Called on the unit-data DTO with inv_lot joined as b, this counts joined rows with
            // non-zero on-hand for the item. A lot with several non-zero unit rows adds one per
            // row, and the second count below is taken the same way.
            DataTable dt_lot = goJoinedLotUnitData.GetJoinDataTable(
                new string[] { "inv_lot" },
                new string[] { "a.lot_no", "b.lot_no" },
                new JoinType[] {JoinType.Inner},
                new string[] { "count(a.*) AS row_count" },
                "b.item_code='" + EscapeSqlText(itemCode) + "' AND a.lot_onhand<>0");

            // An empty result leaves the count at zero.
            if (dt_lot.Rows.Count > 0)
                lotCount = UTIL_Data.ToInt32(dt_lot.Rows[0]["row_count"]);

            // หา จำนวน ล็อต ของ สินค้า นี้ ทั้งหมด ที่ยังมี จำนวน <> 0 และ มี วันหมดอายุ ไม่ว่าง
            int definedExpiredDateLotCount = 0;

            DTO_LotUnitData goDefinedJoinedLotUnitData = goLotUnitData;
            dt_lot = goDefinedJoinedLotUnitData.GetJoinDataTable(
                new string[] { "inv_lot" },
                new string[] { "a.lot_no", "b.lot_no" },
                new JoinType[] {JoinType.Inner},
                new string[] { "count(a.*) AS row_count" },
                "b.item_code='" + EscapeSqlText(itemCode) + "'" +
                " AND a.lot_onhand<>0" +
                " AND b.lot_expire_date IS NOT NULL");

            if (dt_lot.Rows.Count > 0)
                definedExpiredDateLotCount = UTIL_Data.ToInt32(dt_lot.Rows[0]["row_count"]);
            
            // ตรวจสอบ
            if (lotCount > 0)
            {
                if (definedExpiredDateLotCount == lotCount)
                    return ExpireDateDefinedMethod.AllDefined;
                else if (lotCount > definedExpiredDateLotCount)
                    return ExpireDateDefinedMethod.SomeDefined;
            }

            return ExpireDateDefinedMethod.Undefined;
        }

        /// <summary>
        /// ดึงหา หมายเลขล็อต ที่ หมดอายุ ก่อน เพื่อ ขาย
        /// __
        /// สนับสนุน SelectLocAutomaticMethod
        /// </summary>
        public string GetFirstExpiredLotNo_for_SelectLocAutomaticMethod(string itemCode)
        {
            // Returns the lot_no to sell first for the item from lots with positive unit on-hand,
            // or an empty string when none qualifies. The expiry classification decides whether
            // undated lots are eligible.
            string lotNo = string.Empty;
            
            
            // ตรวจ วิธีการ หา วันหมดอายุ ว่าใช้ แบบทุกล็อต หรือ แบบบางล็อต
            ExpireDateDefinedMethod expMethod = GetExpireDateDefinedMethod(itemCode);




            // consts
            string joinedTable = "inv_lot_unit_data";
            // Join pair: inv_lot.lot_no (alias a) equals inv_lot_unit_data.lot_no (alias b); only
            // a.lot_no is selected.
            string[] _lot_keys = new String[] { "lot_no", "lot_no" };
            JoinType[] _join_types = new JoinType[] { JoinType.Inner };
            string[] joinedFields = new string[] { "a.lot_no" };

            // queries
            string _query = "";
            string[] orderByFields;
            if (expMethod == ExpireDateDefinedMethod.AllDefined)
            {
                // Only lots expiring strictly after today's midnight qualify, so a lot stored as
                // expiring at today's 00:00 is skipped, while one expiring later today or after is
                // kept. The date literal is formatted with APP_Config.ChristianCultureInfo rather
                // than the thread's culture.
                _query = "a.item_code='" + EscapeSqlText(itemCode) + "'" +
                         " AND b.lot_onhand>0" +
                         " AND a.lot_expire_date>'" +
                         DateTime.Now.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";

                // Earliest expiry comes first, and ties are broken by earliest receive date.
                orderByFields = new string[] { "a.lot_expire_date", "a.lot_receive_date" };
            }
            else
            {
                // When not every lot is dated, undated lots are also eligible, since they cannot
                // be ranked by expiry.
                _query = "a.item_code='" + EscapeSqlText(itemCode) + "'" +
                         " AND b.lot_onhand>0" +
                         " AND ((lot_expire_date>'" +
                         DateTime.Now.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "')" +
                         " or (lot_expire_date IS NULL))";

                // Ranks by receive date, then lot_no, so the oldest received lot wins.
                orderByFields = new string[] { "a.lot_receive_date", "a.lot_no" };
            }
            
            // execute query
            SetLimit(1);

            // Runs on this instance after SetLimit(1), and only the first returned row is read.
            DataTable _dt = GetJoinDataTable(
                new String[] { joinedTable },
                _lot_keys,
                _join_types,
                joinedFields,
                _query,
                orderByFields);

            if (_dt.Rows.Count > 0)
            {
                lotNo = _dt.Rows[0]["lot_no"].ToString();
            }

            // Resets this instance's query parameters after the limited query.
            ClearQueryParameters();

            return lotNo;
        }
        
        /// <summary>
        /// ดึงหา หมายเลขล็อต ที่ หมดอายุ ก่อน เพื่อ ขาย
        /// __
        /// สนับสนุน UsingSaleLocMethod
        /// </summary>
        public string GetFirstExpiredLotNo_for_UsingSaleLocMethod(string itemCode)
        {
            string lotNo = string.Empty;

            // The location and on-hand helpers are wired to the connection the same way as in
            // GetExpireDateDefinedMethod.
            DTO_Location goLocation = new DTO_Location();
            goLocation.Connection = Connection;
            if (useTransaction == true)
                goLocation.SetTransaction(Transaction);

            DTO_LocOnhand goLocOnhand = new DTO_LocOnhand();
            goLocOnhand.Connection = Connection;
            if (useTransaction == true)
                goLocOnhand.SetTransaction(Transaction);


            // หา รหัสของ location ทั้งหมด ที่เป็น location ที่เปิดให้ขาย
            string locs = UTIL_Data.ArrayToList( goLocation.GetSaleLocationIds() );


            // ตรวจ วิธีการ หา วันหมดอายุ ว่าใช้ แบบทุกล็อต หรือ แบบบางล็อต
            ExpireDateDefinedMethod expMethod = GetExpireDateDefinedMethod(itemCode);


            // predefined
            string[] joinedTables = new string[] {
                "inv_lot", "inv_location"
            };
            // Key pairs run in join order: a.lot_no=b.lot_no joins inv_lot, then a.loc_id=c.loc_id
            // joins inv_location, with a being the location on-hand rows.
            string[] _location_keys = new String[] {
                "a.lot_no", "b.lot_no",
                "a.loc_id", "c.loc_id"
            };
            JoinType[] _join_types = new JoinType[] {
                JoinType.Inner, JoinType.Inner
            };
            
            
            // queries
            string _query = "";
            string[] orderByFields;
            if (expMethod == ExpireDateDefinedMethod.AllDefined)
            {
                // Requires positive on-hand in a location listed by GetSaleLocationIds, with the
                // same strict after-today-midnight expiry rule as the other selector.
                _query = "a.item_code='" + EscapeSqlText(itemCode) + "'" +
                         " AND a.loc_onhand>0" +
                         " AND a.loc_id IN (" + locs + ")" +
                         " AND b.lot_expire_date>'" +
                         DateTime.Now.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "'";

                // Location sequence ranks ahead of expiry: a lot expiring next week in
                // sale_loc_seq 1 is chosen over one expiring tomorrow in sale_loc_seq 2.
                orderByFields = new string[] {
                    "c.sale_loc_seq",
                    "b.lot_expire_date",
                    "b.lot_receive_date"
                };
            }
            else
            {
                _query = "a.item_code='" + EscapeSqlText(itemCode) + "'" +
                         " AND a.loc_onhand>0" +
                         " AND a.loc_id IN (" + locs + ")" +
                         " AND ((b.lot_expire_date>'" +
                         DateTime.Now.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "')" +
                         " or (b.lot_expire_date IS NULL))";

                // Undated lots are allowed here too; within each location's order they rank by
                // receive date, then lot_no.
                orderByFields = new string[] {
                    "c.sale_loc_seq",
                    "b.lot_receive_date",
                    "a.lot_no"
                };
            }
            
            // execute query
            SetLimit(1);

            DTO_LocOnhand goJoinedTable = goLocOnhand;
            // The query runs on the on-hand DTO, and only the first row's lot_no is returned.
            DataTable dt = goJoinedTable.GetJoinDataTable(
                joinedTables,
                _location_keys,
                _join_types,
                new string[] { "a.lot_no" },
                _query,
                orderByFields);

            if (dt.Rows.Count > 0)
            {
                lotNo = dt.Rows[0]["lot_no"].ToString();
            }

            ClearQueryParameters();

            return lotNo;
        }
        
        /// <summary>
        /// หาหมายเลขล็อต presale ใหม่
        /// </summary>
        public string GetNewPreSaleLotNo()
        {
            // Computes the next presale number from the stored presale lot picked first in lot_no
            // order; nothing is inserted here.
            string newPresaleLot = string.Empty;
            string maxPresaleLot = string.Empty;

            int maxNumber = 0;
            
            string[] fields = new string[] { "lot_no" };
            string selectQuery = "is_presale_lot";
            string[] orderByFields = new string[] { "lot_no" };
            
            SetLimit(1);

            DataTable dt = GetDataTable(fields, selectQuery, orderByFields, true);
            if (dt.Rows.Count > 0)
            {
                maxPresaleLot = dt.Rows[0]["lot_no"].ToString();
                // Reads the digits after the prefix: @PS-000042 gives Substring(4, 6) = 000042, so
                // maxNumber is 42. A stored lot_no shorter than the prefix plus the number length
                // makes Substring throw.
                maxNumber = UTIL_Data.ToInt32(maxPresaleLot.Substring(
                    preSaleLot_prefix.Length,
                    preSaleLot_NumberLength));
            }

            int newNumber = maxNumber + 1;
            // With no presale lot on file, maxNumber stays 0, so the new number is 1; after 42 it
            // is 43. The number is then joined to the prefix at PreSaleLot_NumberLength digits.
            newPresaleLot = preSaleLot_prefix + UTIL_Data.ZeroLeadingNumber(newNumber, preSaleLot_NumberLength);

            // Drops the one-row limit set before the lookup.
            ClearLimit();

            return newPresaleLot;
        }

        /// <summary>
        /// หา หมายเลขล็อต สำหรับ ล็อต ประเภท ก่อนขาย
        /// หาก พบ หมายเลขล็อต ก่อนขาย ที่มีอยู่แล้ว ก็จะ ส่ง หมายเลข ล็อต ที่มีอยู่แล้วกลับไป
        /// หากไม่พบ ล็อต เป็น ประเภท ก่อนขายที่ระบุ ก็จะใช้ ฟังก์ชั่น GetNewPreSaleLotNo() เพื่อเรียก หมายเลข presale ใหม่ ส่งกลับไป
        /// </summary>
        public string GetPreSaleLotNo(string itemCode, string ownerId)
        {
            string preSaleLotNo = string.Empty;
            
            string[] fields = new string[] { "lot_no" };
            // Matches an existing presale lot for this item and owner; with several matches, the
            // first returned row is used.
            string selectQuery = "item_code='" + EscapeSqlText(itemCode) + "'" +
                                 " AND owner_id='" + EscapeSqlText(ownerId) + "'" +
                                 " AND is_presale_lot";

            DataTable dt = GetDataTable(fields, selectQuery);
            if (dt.Rows.Count > 0)
            {
                preSaleLotNo = dt.Rows[0]["lot_no"].ToString();
            }
            else
            {
                // Only a number is produced; the lot row still has to be created, for example with
                // CreateNewLotIfNotExists and isPresaleLot true.
                preSaleLotNo = GetNewPreSaleLotNo();
            }

            return preSaleLotNo;
        }

        /// <summary>
        /// สร้าง ล็อต ใหม่ หาก ล็อต นี้ ยังไม่มี อยู่ในระบบ
        /// __
        /// false คือ เป็น ล็อต ปกติ
        /// </summary>
        public bool CreateNewLotIfNotExists(
            string lotNo,
            string itemCode,
            string ownerId,
            bool isPresaleLot)
        {
            // True only when a new row was inserted. An existing lot, zero rows inserted or any
            // exception all give false, so callers cannot tell these cases apart from the result.
            bool _result = true;

            if (! LotExists(lotNo))
            {
                try
                {
                    // Clears staged values first, so nothing left from earlier calls is written
                    // with this insert.
                    ClearValues();
                    SetValue("lot_no", lotNo);
                    SetValue("item_code", itemCode);
                    SetValue("owner_id", ownerId);
                    SetValue("is_presale_lot", isPresaleLot);
                    // Only these five columns are set; lot_expire_date, lot_receive_date and
                    // mfg_lot_no are left unset here.
                    SetValue("lot_create_date", DateTime.Now);

                    if (Insert() < 1)
                        _result = false;

                    ClearValues();
                }
                catch
                {
                    _result = false;
                }
            }
            else
            {
                _result = false;
            }

            return _result;
        }

        public bool CreateNewLotIfNotExists(
            string lotNo,
            string itemCode,
            string ownerId)
        {
            // Overload for ordinary lots: isPresaleLot is false.
            return CreateNewLotIfNotExists(lotNo, itemCode, ownerId, false);
        }

        /// <summary>
        /// ล็อต ที่ยังมียอดคงเหลือ และ หมดอายุ ไม่เกิน วันที่ ที่ระบุ
        /// </summary>
        public DataTable GetLotExpireDataTable(DateTime date)
        {
            DataTable dt;
            
            // SQL
            string sqlQuery =
                "SELECT a.*, b.trade_name, '' AS onhand_text, 0 AS expired_days, 0 AS expired_remain_days " +
                "FROM inv_lot AS a INNER JOIN inv_item AS b ON (a.item_code=b.item_code) " +
                "INNER JOIN ( " +
                "SELECT lot_no, SUM(lot_onhand) AS tt_lot_onhand FROM inv_lot_unit_data WHERE lot_onhand<>0 GROUP BY lot_no) AS c ON (a.lot_no=c.lot_no) " +
                                                            "WHERE date_trunc('day', a.lot_expire_date)<='" + date.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo) + "' " +
                                                            "ORDER BY a.lot_expire_date";

            // Selects lots whose expiry day is on or before the given date and that have at least
            // one unit row with non-zero on-hand, through the inner join to grouped subquery c.
            // The placeholder columns onhand_text, expired_days and expired_remain_days are filled
            // per row below. Lots with a null expiry fail the date comparison and are excluded.
            dt = GetDataTable(sqlQuery);

            DTO_LotUnitData goLotUnitData = new DTO_LotUnitData();
            goLotUnitData.Connection = Connection;

            // REMAIN DAYS AND LOT UNIT ON HAND
            for (int x = 0; x < dt.Rows.Count; x++)
            {
                // JOIN WITH OTHER TABLES
                string[] _unit_keys = new String[] { "a.unit_id", "b.unit_id" };
                JoinType[] _join_types = new JoinType[] { JoinType.Inner };
                string[] joinedFields = new string[] { "a.lot_onhand", "b.unit_desc_local AS unit_desc" };
                string[] joinedTables = new string[] { "inv_unit" };
                string _selectQuery = "a.lot_no='" + EscapeSqlText(dt.Rows[x]["lot_no"].ToString()) + "'" +
                                      " AND a.lot_onhand<>0";
                string[] orderByFields = new string[] { "b.scale" };

                // Fetches this lot's non-zero unit rows with their unit descriptions, ordered by
                // the unit's scale column.
                DataTable _localDT = goLotUnitData.GetJoinDataTable(
                    joinedTables,
                    _unit_keys,
                    _join_types,
                    joinedFields,
                    _selectQuery,
                    orderByFields, true);

                if (_localDT.Rows.Count > 0)
                {
                    string _unit_text = string.Empty;

                    // Joins the quantities with ' + ', e.g. rows 2 and 5 give '2 <unit> + 5
                    // <unit>' after ToProperText formatting. If no unit rows come back,
                    // onhand_text keeps the empty placeholder.
                    for (int y = 0; y < _localDT.Rows.Count; y++)
                    {
                        if (_unit_text != string.Empty)
                            _unit_text += " + ";

                        _unit_text += UTIL_Data.ToProperText(_localDT.Rows[y]["lot_onhand"]) + " " + _localDT.Rows[y]["unit_desc"].ToString();
                    }

                    dt.Rows[x]["onhand_text"] = _unit_text;
                }

                // The two day counts are negatives of each other: a lot that expired 3 days ago
                // gets expired_days 3 and expired_remain_days -3.
                TimeSpan _prevDiff = DateTime.Today.Date - UTIL_Data.ToDateTime(dt.Rows[x]["lot_expire_date"]).Date;
                TimeSpan _remainDiff = UTIL_Data.ToDateTime(dt.Rows[x]["lot_expire_date"]).Date - DateTime.Today.Date;

                dt.Rows[x]["expired_days"] = _prevDiff.TotalDays;
                dt.Rows[x]["expired_remain_days"] = _remainDiff.TotalDays;
            }

            
            return dt;
        }

        /// <summary>
        /// แบบ normal ใช้ เมื่อ ตรวจจาก สินค้า ที่เปิด scan item expired เป็น true
        /// </summary>
        public DataTable GetLotExpireDataTable()
        {
            DataTable dt = new DataTable();

            // JOIN WITH OTHER TABLES
            string[] _item_keys = new String[] { "item_code", "item_code" };
            JoinType[] _join_types = new JoinType[] { JoinType.Inner };
            string[] joinedFields = new string[] {
                "a.item_code",
                "b.trade_name",
                "a.lot_no",
                "a.mfg_lot_no",
                "a.lot_expire_date"
            };
            string[] joinedTables = new string[] { "inv_item" };
            // Lists lots flagged is_expired_alert whose item is not suppressed, ordered by item,
            // then lot.
            string _selectQuery = "a.is_expired_alert AND NOT b.is_suppress";
            string[] orderByFields = new string[] {
                "a.item_code",
                "a.lot_no"
            };

            dt = GetJoinDataTable(
                joinedTables,
                _item_keys,
                _join_types,
                joinedFields,
                _selectQuery,
                orderByFields);

            // The two extra columns are added only when rows exist, so an empty result comes back
            // without onhand_text and expired_remain_days.
            if (dt.Rows.Count > 0)
            {
                // ADD COLUMNS
                DataColumn dc1 = new DataColumn("onhand_text");
                DataColumn dc2 = new DataColumn("expired_remain_days", Type.GetType("System.Int32"));

                dt.Columns.Add(dc1);
                dt.Columns.Add(dc2);

                // GET VALUES FOR THE COLUMNS
                DTO_LotUnitData goLotOnhand = new DTO_LotUnitData();
                goLotOnhand.Connection = Connection;

                for (int x = 0; x < dt.Rows.Count; x++)
                {
                    DateTime expDate = UTIL_Data.ToDateTime(dt.Rows[x]["lot_expire_date"]).Date;
                    // Whole days from today to the expiry date, e.g. 5 for a lot expiring in five
                    // days, and negative once the date has passed.
                    int expDaysRem = expDate.Subtract(DateTime.Today).Days;

                    // SET VALUES
                    dt.Rows[x]["onhand_text"] = goLotOnhand.GetLotOnhandText(dt.Rows[x]["lot_no"].ToString());
                    dt.Rows[x]["expired_remain_days"] = expDaysRem;
                }
            }

            return dt;
        }

        /// <summary>
        /// The Set* methods update one column of the inv_lot row matching lot_no through DTO_BASE
        /// helpers and return their success flag.
        /// </summary>
        public bool SetExpireDate(string lotNo, DateTime expireDate)
        {
            return set_field_value_datetime("lot_expire_date", expireDate, "lot_no", lotNo);
        }

        public bool SetExpireDateNull(string lotNo)
        {
            return set_field_value_datetime_null("lot_expire_date", "lot_no", lotNo);
        }

        public bool SetMfgLotNo(string lotNo, string mfgLotNo)
        {
            return set_field_value_string("mfg_lot_no", mfgLotNo, "lot_no", lotNo);
        }

        public bool SetVendorId(string lotNo, string vendorId)
        {
            return set_field_value_string("vendor_id", vendorId, "lot_no", lotNo);
        }

        /// <summary>
        /// ตรวจสอบ และ ปรับเปลี่ยน ฟิลด์ is_expired_alert
        /// คืนค่ากลับเป็น true หาก ปรับปรุง ข้อมูล ได้สำเร็จ
        /// </summary>
        public bool ResetIsExpired(string lotNo)
        {
            // Recomputes is_expired_alert for one lot and writes it. Returns true when the update
            // touches at least one row, so an unknown lot_no gives false.
            bool result = false;

            ClearQueryParameters();

            bool isExpired = false;

            // JOIN WITH OTHER TABLES
            string[] _tables = new String[] { "inv_item" };
            string[] _join_keys = new String[] { "item_code", "item_code" };
            JoinType[] _join_types = new JoinType[] { JoinType.Inner };
            string[] joinedFields = new string[] { "a.lot_expire_date", "b.is_item_expired_alert", "b.expired_alert_days" };
            string _selectQuery = "a.lot_no='" + EscapeSqlText(lotNo) + "'";

            DataTable dt = GetJoinDataTable(
                _tables,
                _join_keys,
                _join_types,
                joinedFields,
                _selectQuery);

            if (dt.Rows.Count > 0)
            {
                // A null expiry reads as an empty string through DBNull.ToString, leaving the lot
                // unflagged.
                if (dt.Rows[0]["lot_expire_date"].ToString() != string.Empty)
                {
                    DateTime expireDate = UTIL_Data.ToDateTime(dt.Rows[0]["lot_expire_date"]);
                    bool IsItemExpiredAlert = UTIL_Data.ToBoolean(dt.Rows[0]["is_item_expired_alert"]);

                    int expiredAlertDays = 0;

                    // The threshold comes from the item's expired_alert_days when its
                    // is_item_expired_alert flag is set, and otherwise from the system
                    // configuration value.
                    if (IsItemExpiredAlert)
                        expiredAlertDays = UTIL_Data.ToInt32(dt.Rows[0]["expired_alert_days"]);
                    else
                    {
                        DTO_Sys_Config goSysConfig = new DTO_Sys_Config();
                        goSysConfig.Connection = Connection;

                        expiredAlertDays = goSysConfig.GetSystemConfigInt32(DTO_Sys_Config.sysConfigId_expiredAlertDays);
                    }
                    
                    // Traced: an expiry in 10 days with a 30-day threshold gives 10 <= 30, so the
                    // lot is flagged. Lots already past expiry have negative days and are flagged
                    // for any threshold of 0 or more.
                    int remainExpired = expireDate.Subtract(DateTime.Today).Days;

                    // ตรวจสอบ เพื่อ ตั้ง is_expired
                    if (remainExpired <= expiredAlertDays)
                        isExpired = true;
                }
            }
            
            // ตรวจสอบ ยอด ล็อต หมดอายุ ว่า ยังมี ของ หรือ ไม่
            if (isExpired == true)
            {
                // A lot with no on-hand left is unflagged even if its date falls inside the alert
                // window.
                DTO_LotUnitData goLotUnitData = new DTO_LotUnitData();
                goLotUnitData.Connection = Connection;

                // หาก ยอด ของ lot นี้ หมด แล้ว ให้ ยกเลิก แจ้ง หมดอายุ ด้วย
                if (goLotUnitData.LotOnhandExists(lotNo) == false)
                    isExpired = false;
            }

            
            
            // update the database
            SetValue("is_expired_alert", isExpired);

            // Writes the staged flag to rows matching this lot_no.
            if (Update("lot_no='" + EscapeSqlText(lotNo) + "'") > 0)
            {
                result = true;
            }

            return result;
        }

        public bool ClearIsExpired(string lotNo)
        {
            // Sets is_expired_alert to false for one lot via the field helper.
            return set_field_value_boolean(
                "is_expired_alert",
                false,
                "lot_no",
                lotNo);
        }

        public void ClearIsExpired()
        {
            // Unlike the single-lot overload, this stages is_expired_alert=false and calls Update
            // with an empty condition, clearing staged values before and after.
            ClearValues();
            SetValue("is_expired_alert", false);

            Update(string.Empty);

            ClearValues();
        }

        public bool LotExists(string lotNo)
        {
            // True when a row with this lot_no exists in inv_lot.
            return IsDataExists("lot_no", lotNo);
        }

        public bool CheckLotNo(string lotNo, string itemCode, string ownerId, bool alertIfNotFound, bool alertIfConflict)
        {
            bool _result = true;

            /// ==========================================================
            /// ตรวจ ว่า หมายเลขล็อต นี้ มีอยู่แล้ว ใน ระบบ ตรงกับ สินค้า และ เจ้าของ สินค้า นั้นๆ หรือไม่
            /// ==========================================================
            string[] fields = new String[] { "lot_no", "item_code", "owner_id" };
            string selectQuery = "lot_no='" + EscapeSqlText(lotNo) + "'";

            // Returns true only when the lot exists with exactly this item_code and owner_id; the
            // comparison is ordinal and case-sensitive.
            DataTable localDT = GetDataTable(fields, selectQuery);
            if (localDT.Rows.Count > 0)
            {
                if (localDT.Rows[0]["item_code"].ToString() != itemCode)
                {
                    _result = false;

                    if (alertIfConflict)
                        MessageBox.Show(
                            "สินค้าล็อต '" + lotNo + "' ที่มีอยู่เป็นสินค้ารหัส '" + localDT.Rows[0]["item_code"].ToString() + "' " +
                            "ไม่ใช่ '" + itemCode + "' !",
                            "คำเตือน",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                }

                // Checked independently of the item test, so a lot that mismatches both can show
                // two warnings before returning false.
                if (localDT.Rows[0]["owner_id"].ToString() != ownerId)
                {
                    _result = false;

                    if (alertIfConflict)
                        MessageBox.Show(
                            "สินค้าล็อต '" + lotNo + "' ที่มีอยู่มีรหัสเจ้าของเป็น '" + localDT.Rows[0]["owner_id"].ToString() + "' " +
                            "ซึ่งไม่ตรงกับ '" + ownerId + "' !",
                            "คำเตือน",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // An unknown lot gives false, with a warning only when alertIfNotFound is set.
                _result = false;

                if (alertIfNotFound)
                {
                    MessageBox.Show(
                    "ไม่พบสินค้าหมายเลขล็อต '" + lotNo + "' !",
                    "คำเตือน",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                }
            }

            return _result;
        }
        #endregion


        #region Misc Methods
        public int FoundExpired()
        {
            // Counts inv_lot rows currently flagged is_expired_alert; an empty result yields 0.
            int foundExpired = 0;

            /// ==========================================================
            /// หาจำนวน ล็อต ที่ หมดอายุ ...
            /// ==========================================================
            {
                string[] fields = new String[] { "COUNT(lot_no) AS count_of_lot_no" };
                string selectQuery = "is_expired_alert";

                DataTable localDT = GetDataTable(fields, selectQuery);
                if (localDT.Rows.Count > 0)
                {
                    foundExpired = UTIL_Data.ToInt32(localDT.Rows[0]["count_of_lot_no"]);
                }
            }

            return foundExpired;
        }

        private static string EscapeSqlText(string value)
        {
            // Null is returned unchanged, and C# string concatenation then inserts nothing between
            // the quotes.
            if (value == null)
                return value;

            // Doubles each single quote so the value stays inside its SQL literal: A'B becomes
            // A''B.
            return value.Replace("'", "''");
        }
        #endregion
    }
}
