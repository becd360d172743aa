/*
 * Manages inventory units of measure stored in PostgreSQL through DTO helper objects. It checks
 * whether a unit exists or is used, deletes and renames unit ids across every table that holds
 * them, converts quantities and costs between one item's units, and totals on-hand stock and
 * reorder points into a single chosen unit. Each method creates fresh DTOs on the shared
 * Connection, and on the shared Transaction when useTransaction is set, so several calls can run
 * inside one caller transaction. Conversion starts from the parent links in inv_item_unit_conv.
 * GetConversionFactor walks those links, GetAllUnitConversion applies them to each of an item's
 * units, and the quantity, cost, reorder and on-hand methods multiply stored amounts by the
 * resulting factors. Several methods show message boxes directly, and three text properties keep a
 * readable breakdown from the most recent total.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
    /// <summary>
    /// Connection, Transaction, useTransaction, TableName and the already-used message helpers are
    /// all reached through this object but not declared here; they come from VO_BASE.
    /// </summary>
    public class VO_Unit : VO_BASE
    {
        /// <summary>
        /// Human-readable breakdown such as "3 box + 4 piece" left by the last
        /// GetAbsoluteItemOnhand call. It is emptied at the start of each such call, so read it
        /// straight after the call whose total it should explain.
        /// </summary>
        public string AbsoluteItemOnhandText
        {
            get { return this.absoluteItemOnhandText; }
            set { this.absoluteItemOnhandText = value; }
        }

        /// <summary>
        /// Breakdown text left by GetAbsoluteLotOnhand, but only when that method is called with
        /// buildLotOnhandText set; otherwise the previous text is kept untouched.
        /// </summary>
        public string AbsoluteLotOnhandText
        {
            get { return this.absoluteLotOnhandText; }
            set { this.absoluteLotOnhandText = value; }
        }

        /// <summary>
        /// Backs onto absoluteReorderPointText, which GetAbsoluteReorderPoint empties and then
        /// rebuilds on every call.
        /// </summary>
        public string AbsoluteItemReorderPoint
        {
            get { return this.absoluteReorderPointText; }
            set { this.absoluteReorderPointText = value; }
        }

        /// <summary>
        /// All three breakdown texts start empty, so reading a property before the matching method
        /// has run yields an empty string, not null.
        /// </summary>
        private string absoluteItemOnhandText = string.Empty;
        private string absoluteLotOnhandText = string.Empty;
        private string absoluteReorderPointText = string.Empty;

        #region ***** constructure method *****

        /// <summary>
        /// constructor method
        /// </summary>
        public VO_Unit()
        {
            // Gives the base class the table this object works on; the unit rows themselves live
            // in inv_unit.
            this.TableName = "inv_unit";
        }

        #endregion

        /// <summary>
        /// ใส่ escape ให้ข้อความที่นำไปใช้ใน SQL
        /// </summary>
        private static string escape_sql(string value)
        {
            // Doubles each single quote so a value can sit inside a quoted SQL literal, for
            // example kg'x becomes kg''x. Null is passed through as null. Every WHERE text in this
            // class is built by concatenating values through this helper.
            return (value == null) ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// ตรวจสอบว่าพบรหัสหน่วยนับนี้หรือไม่
        /// </summary>
        /// <param name="unitId">รหัสที่เก็บ</param>
        /// <param name="showAlertMessage">แสดงข้อความเตือน เไม่พบรหัสดังกล่าว ถ้า unitId ไม่มีอยู่ในฐานข้อมูล</param>
        /// <returns>true = พบ false = ไม่พบ</returns>
        public bool TestUnitExists(string unitId, bool showAlertMessage)
        {
            // Assumes the unit exists until the DTO lookup says otherwise; the warning box is
            // raised only on a miss and only when showAlertMessage is true.
            bool ret = true;

            DTO_Unit x = new DTO_Unit();

            // Pattern used throughout: each helper shares this object's connection and joins the
            // caller's transaction only when useTransaction is set, so its reads see uncommitted
            // changes made earlier in that transaction.
            x.Connection = this.Connection;
            if (this.useTransaction) x.SetTransaction(this.Transaction);
            if (!x.UnitExists(unitId))
            {
                ret = false;

                if (showAlertMessage)
                {
                    MessageBox.Show("ไม่พบที่เก็บรหัส '" + unitId + "' ในฐานข้อมูล."
                        , "คำเตือน"
                        , MessageBoxButtons.OK
                        , MessageBoxIcon.Exclamation
                        , MessageBoxDefaultButton.Button1);
                }
            }

            return ret;
        }

        /// <summary>
        /// ทดสอบว่ามีการใช้รหัสหน่วยนับนี้ หรือไม่
        /// </summary>
        /// <param name="unitId">รหัสหน่วยนับ</param>
        /// <returns>true = มีการใช้งานแล้ว   false = ไม่มีการใช้งาน</returns>
        public bool AlreadyUsed(string unitId)
        {
            // Checks every table, because the exclusion list is empty.
            return this.AlreadyUsed(unitId, new string[] { });
        }

        /// <summary>
        /// ทดสอบว่ามีการใช้รหัสหน่วยนับนี้ หรือไม่
        /// </summary>
        /// <param name="unitId">รหัสหน่วยนับ</param>
        /// <param name="exceptTables">ตารางที่ต้องการให้ไม่ต้องตรวจสอบ</param>
        /// <returns>true = มีการใช้งานแล้ว   false = ไม่มีการใช้งาน</returns>
        public bool AlreadyUsed(string unitId, string[] exceptTables)
        {
            // An empty item code turns off the item filter below, so the unit is looked for across
            // all items.
            return this.AlreadyUsed(string.Empty, unitId, exceptTables);
        }

        /// <summary>
        /// ทดสอบว่ามีการใช้รหัสหน่วยนับนี้ หรือไม่
        /// </summary>
        /// <param name="itemCode">รหัสสินค้า</param>
        /// <param name="unitId">รหัสหน่วยนับ</param>
        /// <param name="exceptTables">ตารางที่ต้องการให้ไม่ต้องตรวจสอบ</param>
        /// <returns>true = มีการใช้งานแล้ว   false = ไม่มีการใช้งาน</returns>
        public bool AlreadyUsed(string itemCode , string unitId, string[] exceptTables)
        {
            // Every table block below runs in turn and any hit sets ret to true. There is no early
            // exit, so the message list ends up naming every table where the unit was found, not
            // just the first.
            bool ret = false;

            // Resets the base-class message list so GetAlreadyUsedMessagesString afterwards
            // describes only this call.
            this.clear_already_used_message();

            DTO_Unit x = new DTO_Unit();
            x.Connection = this.Connection;
            if (this.useTransaction) x.SetTransaction(this.Transaction);

            // The unit's local description is fetched once and reused in every message as the text
            // in parentheses after the id.
            string unitDesc = x.GetUnitDescriptionLocal(unitId);

            DTO_Item vItem = new DTO_Item();
            vItem.Connection = this.Connection;
            if (this.useTransaction) vItem.SetTransaction(this.Transaction);
            // The item filter is applied only when an item code was given and that item actually
            // exists. A code that matches no item drops the filter, and the checks then cover all
            // items rather than returning no rows.
            bool bTestItemExists = (itemCode != string.Empty);
            if (bTestItemExists)
            {
                if (!vItem.ItemExists(itemCode))
                    bTestItemExists = false;
            }

            // Array.IndexOf uses ordinary string equality, so an excluded table name must match
            // exactly, including case, for that block to be skipped.
            if (System.Array.IndexOf(exceptTables, "inv_history") < 0)
            {
                #region --- inv_history

                DTO_History data = new DTO_History();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                string[] fieldNames = new string[] { "history_id" };

                // Only whether any row comes back matters, so one row is enough.
                data.SetLimit(1);

                // A unit counts as used in the history table if it appears either as the
                // transaction unit or as the converted-to unit.
                DataTable dt = data.GetDataTable(fieldNames
                    , "(t_unit_id='" + escape_sql(unitId) + "' OR t_to_unit_id='" + escape_sql(unitId) + "')"
                        + (bTestItemExists ? " AND item_code='" + escape_sql(itemCode) + "'" : ""));
                if (dt.Rows.Count > 0)
                {
                    ret = true;
                    this.add_already_used_message("พบว่ามีการใช้รหัสหน่วยนับ '" + unitId + "' (" + unitDesc + ") ในตารางประวัติการบันทึกข้อมูลแล้ว"); 
                }

                data = null;

                #endregion
            }

            // Reuses the item DTO created above for the existence check, rather than building a
            // new one.
            if (System.Array.IndexOf(exceptTables, "inv_item") < 0)
            {
                #region --- inv_item

                string[] fieldNames = new string[] { "item_code" };

                vItem.SetLimit(1);

                // Both the purchase and the sale default unit of an item count as a use.
                DataTable dt = vItem.GetDataTable(fieldNames
                    , "(pur_unit_id='" + escape_sql(unitId) + "' OR sal_unit_id='" + escape_sql(unitId) + "')"
                        + (bTestItemExists ? " AND item_code='" + escape_sql(itemCode) + "'" : ""));
                if (dt.Rows.Count > 0)
                {
                    ret = true;
                    this.add_already_used_message("พบว่ามีการใช้รหัสหน่วยนับ '" + unitId + "' (" + unitDesc + ") ในตารางข้อมูลรายการสินค้าหลักแล้ว."); 
                }

                vItem = null;

                #endregion
            }

            // A conversion row counts as a use whether the unit is its larger (from) side or its
            // smaller (to) side.
            if (System.Array.IndexOf(exceptTables, "inv_item_unit_conv") < 0)
            {
                #region --- inv_item_unit_conv

                DTO_ItemUnitConv data = new DTO_ItemUnitConv();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                string[] fieldNames = new string[] { "item_code" };

                data.SetLimit(1);

                DataTable dt = data.GetDataTable(fieldNames
                    , "(from_unit_id='" + escape_sql(unitId) + "' OR to_unit_id='" + escape_sql(unitId) + "')"
                        + (bTestItemExists ? " AND item_code='" + escape_sql(itemCode) + "'" : ""));
                if (dt.Rows.Count > 0)
                {
                    ret = true;
                    this.add_already_used_message("พบว่ามีการใช้รหัสหน่วยนับ '" + unitId + "' (" + unitDesc + ") ในตารางการแปลงหน่วยแล้ว."); 
                }

                data = null;

                #endregion
            }

            if (System.Array.IndexOf(exceptTables, "inv_item_unit_data") < 0)
            {
                #region --- inv_item_unit_data

                DTO_ItemUnitData data = new DTO_ItemUnitData();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                string[] fieldNames = new string[] { "item_code" };

                data.SetLimit(1);

                // Tables with a single unit column are matched on unit_id alone, plus item_code
                // when the item filter is active.
                DataTable dt = data.GetDataTable(fieldNames
                    , "unit_id='" + escape_sql(unitId) + "'"
                        + (bTestItemExists ? " AND item_code='" + escape_sql(itemCode) + "'" : ""));
                
                if (dt.Rows.Count > 0)
                {
                    ret = true;
                    this.add_already_used_message("พบว่ามีการใช้รหัสหน่วยนับ '" + unitId + "' (" + unitDesc + ") ในตารางข้อมูลหน่วยนับของสินค้าแล้ว."); 
                }

                data = null;

                #endregion
            }

            if (System.Array.IndexOf(exceptTables, "inv_item_unit_price") < 0)
            {
                #region --- inv_item_unit_price

                DTO_ItemUnitPrice data = new DTO_ItemUnitPrice();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                string[] fieldNames = new string[] { "item_code" };

                data.SetLimit(1);

                DataTable dt = data.GetDataTable(fieldNames
                    , "unit_id='" + escape_sql(unitId) + "'"
                        + (bTestItemExists ? " AND item_code='" + escape_sql(itemCode) + "'" : ""));
                if (dt.Rows.Count > 0)
                {
                    ret = true;
                    this.add_already_used_message("พบว่ามีการใช้รหัสหน่วยนับ '" + unitId + "' (" + unitDesc + ") ในตารางข้อมูลราคาขายของสินค้าแล้ว."); 
                }

                data = null;

                #endregion
            }

            if (System.Array.IndexOf(exceptTables, "inv_item_level_price") < 0)
            {
                #region --- inv_item_level_price

                DTO_ItemLevelPrice data = new DTO_ItemLevelPrice();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                string[] fieldNames = new string[] { "item_code" };

                data.SetLimit(1);

                DataTable dt = data.GetDataTable(fieldNames
                    , "unit_id='" + escape_sql(unitId) + "'"
                        + (bTestItemExists ? " AND item_code='" + escape_sql(itemCode) + "'" : ""));
                if (dt.Rows.Count > 0)
                {
                    ret = true;
                    this.add_already_used_message("พบว่ามีการใช้รหัสหน่วยนับ '" + unitId + "' (" + unitDesc + ") ในตาราง"
                        + "ข้อมูล 'ราคาขายที่กำหนดตามจำนวน' ของสินค้าแล้ว."); 
                }

                data = null;

                #endregion
            }

            if (System.Array.IndexOf(exceptTables, "inv_loc_onhand") < 0)
            {
                #region --- inv_loc_onhand

                DTO_LocOnhand data = new DTO_LocOnhand();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                string[] fieldNames = new string[] { "lo_id" };

                data.SetLimit(1);

                DataTable dt = data.GetDataTable(fieldNames
                    , "unit_id='" + escape_sql(unitId) + "'"
                        + (bTestItemExists ? " AND item_code='" + escape_sql(itemCode) + "'" : ""));
                if (dt.Rows.Count > 0)
                {
                    ret = true;
                    this.add_already_used_message("พบว่ามีการใช้รหัสหน่วยนับ '" + unitId + "' (" + unitDesc + ") ในตารางข้อมูลสินค้าคงคลังแล้ว."); 
                }

                data = null;

                #endregion
            }

            if (System.Array.IndexOf(exceptTables, "inv_lot_unit_data") < 0)
            {
                #region --- inv_lot_unit_data

                DTO_LotUnitData data = new DTO_LotUnitData();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                // inv_lot_unit_data has no item column of its own, so it is joined to inv_lot.
                // Columns prefixed a. belong to the DTO's own table and b. to the joined lot,
                // which supplies item_code for the optional filter.
                string[] sqlTableNames = new string[] { "inv_lot" };
                string[] sqlFieldOnFieldNames = new string[] { "lot_no", "lot_no" };
                // A one-element array leaves its single entry at the default JoinType value; only
                // GetAbsoluteReorderPoint picks a join type explicitly.
                JoinType[] sqlJoinTypes = new JoinType[1];
                string[] sqlFieldNames = new string[] { "a.lot_no", "a.unit_id" };

                data.SetLimit(1);

                DataTable dt = data.GetJoinDataTable(sqlTableNames, sqlFieldOnFieldNames, sqlJoinTypes, sqlFieldNames
                    , "a.unit_id='" + escape_sql(unitId) + "'"
                        + (bTestItemExists ? " AND b.item_code='" + escape_sql(itemCode) + "'" : ""));
                if (dt.Rows.Count > 0)
                {
                    ret = true;
                    this.add_already_used_message("พบว่ามีการใช้รหัสหน่วยนับ '" + unitId + "' (" + unitDesc + ") ในตาราง"
                        + "ข้อมูลหน่วยนับของล็อตแล้ว."); 
                }

                data = null;

                #endregion
            }

            if (System.Array.IndexOf(exceptTables, "inv_lot_unit_price") < 0)
            {
                #region --- inv_lot_unit_price

                DTO_LotUnitPrice data = new DTO_LotUnitPrice();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                // Same lot join as the block above, applied to lot prices.
                string[] sqlTableNames = new string[] { "inv_lot" };
                string[] sqlFieldOnFieldNames = new string[] { "lot_no", "lot_no" };
                JoinType[] sqlJoinTypes = new JoinType[1];
                string[] sqlFieldNames = new string[] { "a.lot_no" };

                data.SetLimit(1);

                DataTable dt = data.GetJoinDataTable(sqlTableNames, sqlFieldOnFieldNames, sqlJoinTypes, sqlFieldNames
                    , "a.unit_id='" + escape_sql(unitId) + "'"
                        + (bTestItemExists ? " AND b.item_code='" + escape_sql(itemCode) + "'" : ""));
                if (dt.Rows.Count > 0)
                {
                    ret = true;
                    this.add_already_used_message("พบว่ามีการใช้รหัสหน่วยนับ '" + unitId + "' (" + unitDesc + ") ในตาราง"
                        + "ข้อมูลราคาขายของล็อตแล้ว."); 
                }

                data = null;

                #endregion
            }

            if (System.Array.IndexOf(exceptTables, "mfg_bom_parent") < 0)
            {
                #region --- mfg_bom_parent

                DTO_Mfg_Bom_Parent data = new DTO_Mfg_Bom_Parent();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                string[] fieldNames = new string[] { "bom_parent_id" };

                data.SetLimit(1);

                // Bill-of-materials parents are keyed by parent_code rather than item_code, so the
                // item filter targets that column.
                DataTable dt = data.GetDataTable(fieldNames
                    , "parent_unit_id='" + escape_sql(unitId) + "'"
                        + (bTestItemExists ? " AND parent_code='" + escape_sql(itemCode) + "'" : ""));
                if (dt.Rows.Count > 0)
                {
                    ret = true;
                    this.add_already_used_message("พบว่ามีการใช้รหัสหน่วยนับ '" + unitId + "' (" + unitDesc + ") ในตาราง"
                        + "สูตรการจัดชุดสินค้าแล้ว."); 
                }

                data = null;

                #endregion
            }

            if (System.Array.IndexOf(exceptTables, "mfg_bom_child") < 0)
            {
                #region --- mfg_bom_child

                DTO_Mfg_Bom_Child data = new DTO_Mfg_Bom_Child();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                string[] fieldNames = new string[] { "bom_child_id" };

                data.SetLimit(1);

                // Bill-of-materials components carry the item in child_code.
                DataTable dt = data.GetDataTable(fieldNames
                    , "unit_id='" + escape_sql(unitId) + "'"
                        + (bTestItemExists ? " AND child_code='" + escape_sql(itemCode) + "'" : ""));
                if (dt.Rows.Count > 0)
                {
                    ret = true;
                    this.add_already_used_message("พบว่ามีการใช้รหัสหน่วยนับ '" + unitId + "' (" + unitDesc + ") ในตาราง"
                        + "รายละเอียดสูตรการจัดชุดสินค้าแล้ว."); 
                }

                data = null;

                #endregion
            }

            if (System.Array.IndexOf(exceptTables, "mfg_product_set") < 0)
            {
                #region --- mfg_product_set

                DTO_Mfg_productSet data = new DTO_Mfg_productSet();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                string[] fieldNames = new string[] { "set_id" };

                data.SetLimit(1);

                // Product sets store their unit in set_unit_id and the set item in parent_code.
                DataTable dt = data.GetDataTable(fieldNames
                    , "set_unit_id='" + escape_sql(unitId) + "'"
                        + (bTestItemExists ? " AND parent_code='" + escape_sql(itemCode) + "'" : ""));
                if (dt.Rows.Count > 0)
                {
                    ret = true;
                    this.add_already_used_message("พบว่ามีการใช้รหัสหน่วยนับ '" + unitId + "' (" + unitDesc + ") ในตาราง"
                        + "สินค้าชุดสินค้าแล้ว."); 
                }

                data = null;

                #endregion
            }

            if (System.Array.IndexOf(exceptTables, "mfg_product_set_child") < 0)
            {
                #region --- mfg_product_set_child

                DTO_Mfg_productSetChild data = new DTO_Mfg_productSetChild();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                string[] fieldNames = new string[] { "set_list_id" };

                data.SetLimit(1);

                // Set components, like BOM components, are keyed by child_code.
                DataTable dt = data.GetDataTable(fieldNames
                    , "unit_id='" + escape_sql(unitId) + "'"
                        + (bTestItemExists ? " AND child_code='" + escape_sql(itemCode) + "'" : ""));
                if (dt.Rows.Count > 0)
                {
                    ret = true;
                    this.add_already_used_message("พบว่ามีการใช้รหัสหน่วยนับ '" + unitId + "' (" + unitDesc + ") ในตาราง"
                        + "ส่วนประกอบสินค้าชุดสินค้าแล้ว."); 
                }

                data = null;

                #endregion
            }

            if (System.Array.IndexOf(exceptTables, "pur_order_detail") < 0)
            {
                #region --- pur_order_detail

                DTO_Pur_OrderDetail data = new DTO_Pur_OrderDetail();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                string[] fieldNames = new string[] { "po_detail_id" };

                data.SetLimit(1);

                // Purchase order lines count as a use through either the ordered unit or the
                // actually received unit.
                DataTable dt = data.GetDataTable(fieldNames
                    , "(order_unit_id='" + escape_sql(unitId) + "' OR actual_unit_id='" + escape_sql(unitId) + "')"
                        + (bTestItemExists ? " AND item_code='" + escape_sql(itemCode) + "'" : ""));
                if (dt.Rows.Count > 0)
                {
                    ret = true;
                    this.add_already_used_message("พบว่ามีการใช้รหัสหน่วยนับ '" + unitId + "' (" + unitDesc + ") ในตาราง"
                        + "รายละเอียดการสั่งซื้อแล้ว."); 
                }

                data = null;

                #endregion
            }

            if (System.Array.IndexOf(exceptTables, "pur_reject_detail") < 0)
            {
                #region --- pur_reject_detail

                DTO_Pur_RejectDetail data = new DTO_Pur_RejectDetail();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                string[] fieldNames = new string[] { "rj_detail_id" };

                data.SetLimit(1);

                DataTable dt = data.GetDataTable(fieldNames
                    , "unit_id='" + escape_sql(unitId) + "'"
                        + (bTestItemExists ? " AND item_code='" + escape_sql(itemCode) + "'" : ""));
                if (dt.Rows.Count > 0)
                {
                    ret = true;
                    this.add_already_used_message("พบว่ามีการใช้รหัสหน่วยนับ '" + unitId + "' (" + unitDesc + ") ในตาราง"
                        + "รายละเอียดการส่งคืนสินค้าแล้ว."); 
                }

                data = null;

                #endregion
            }

            if (System.Array.IndexOf(exceptTables, "pur_item_receipt") < 0)
            {
                #region --- pur_item_receipt

                DTO_Pur_ItemReceipt data = new DTO_Pur_ItemReceipt();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                string[] fieldNames = new string[] { "rc_id" };

                data.SetLimit(1);

                DataTable dt = data.GetDataTable(fieldNames
                    , "unit_id='" + escape_sql(unitId) + "'"
                        + (bTestItemExists ? " AND item_code='" + escape_sql(itemCode) + "'" : ""));
                if (dt.Rows.Count > 0)
                {
                    ret = true;
                    this.add_already_used_message("พบว่ามีการใช้รหัสหน่วยนับ '" + unitId + "' (" + unitDesc + ") ในตาราง"
                        + " รับสินค้าเข้า/ส่งคืนรายตัว แล้ว."); 
                }

                data = null;

                #endregion
            }

            if (System.Array.IndexOf(exceptTables, "sal_invoice_detail") < 0)
            {
                #region --- sal_invoice_detail

                DTO_Sal_InvoiceDetail data = new DTO_Sal_InvoiceDetail();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                string[] fieldNames = new string[] { "invoice_detail_id" };

                data.SetLimit(1);

                DataTable dt = data.GetDataTable(fieldNames
                    , "unit_id='" + escape_sql(unitId) + "'"
                        + (bTestItemExists ? " AND item_code='" + escape_sql(itemCode) + "'" : ""));
                if (dt.Rows.Count > 0)
                {
                    ret = true;
                    this.add_already_used_message("พบว่ามีการใช้รหัสหน่วยนับ '" + unitId + "' (" + unitDesc + ") ในตาราง"
                        + "รายละเอียดการขายแล้ว."); 
                }

                data = null;

                #endregion
            }

            if (System.Array.IndexOf(exceptTables, "sal_goodsreturn_row") < 0)
            {
                #region --- sal_goodsreturn_row

                DTO_GoodsReturnRow data = new DTO_GoodsReturnRow();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                string[] fieldNames = new string[] { "gr_row_id" };

                data.SetLimit(1);

                DataTable dt = data.GetDataTable(fieldNames
                    , "unit_id='" + escape_sql(unitId) + "'"
                        + (bTestItemExists ? " AND item_code='" + escape_sql(itemCode) + "'" : ""));
                if (dt.Rows.Count > 0)
                {
                    ret = true;
                    this.add_already_used_message("พบว่ามีการใช้รหัสหน่วยนับ '" + unitId + "' (" + unitDesc + ") ในตาราง"
                        + "รายละเอียดการรับคืนสินค้าแล้ว."); 
                }

                data = null;

                #endregion
            }

            if (System.Array.IndexOf(exceptTables, "sys_product_label_itemgroup_list") < 0)
            {
                #region --- sys_product_label_itemgroup_list

                DTO_Sys_ProductLabelItemGroupList data = new DTO_Sys_ProductLabelItemGroupList();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                string[] fieldNames = new string[] { "itemgroup_list_id" };

                data.SetLimit(1);

                DataTable dt = data.GetDataTable(fieldNames
                    , "unit_id='" + escape_sql(unitId) + "'"
                        + (bTestItemExists ? " AND item_code='" + escape_sql(itemCode) + "'" : ""));
                if (dt.Rows.Count > 0)
                {
                    ret = true;
                    this.add_already_used_message("พบว่ามีการใช้รหัสหน่วยนับ '" + unitId + "' (" + unitDesc + ") ในตาราง"
                        + "รายการกลุ่มสินค้าสำหรับพิมพ์ฉลากแล้ว."); 
                }

                data = null;

                #endregion
            }

            // True if at least one non-excluded table referenced the unit; the messages explain
            // where.
            return ret;
        }

        /// <summary>
        /// ลบหน่วยนับที่ประกาศไว้ โดยตรวจสอบก่อนว่ามีการใช้งานหรือไม่
        /// </summary>
        /// <param name="unitId">รหัสหน่วยนับ</param>
        /// <returns>true = ลบข้อมูลแล้ว   false = ไม่ลบข้อมูล</returns>
        public bool SafeDeleteUnit(string unitId)
        {
            // Deletion happens only when the unit exists and AlreadyUsed finds no reference in any
            // table. Either refusal shows a message and returns false.
            bool ret = true;

            // Shows its own not-found warning, so nothing more is reported here.
            if (!this.TestUnitExists(unitId, true)) ret = false;

            if (ret)
            {
                // Runs the full check with no exclusions, so a single reference anywhere blocks
                // the delete.
                if (this.AlreadyUsed(unitId))
                {
                    ret = false;

                    // Lists every table that references the unit, then states that it cannot be
                    // deleted and suggests suspending it instead.
                    MessageBox.Show(this.GetAlreadyUsedMessagesString()
                            + Environment.NewLine + "ไม่สามารถทำการลบได้ (ควรใช้วิธีการ 'ระงับการใช้' แทน)", APP_Config.CaptionWarning
                        , MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    try
                    {
                        DTO_Unit delData = new DTO_Unit();
                        delData.Connection = this.Connection;
                        if (this.useTransaction) delData.SetTransaction(this.Transaction);
                        // The result reflects what DTO_Unit.DeleteUnit reports.
                        ret = delData.DeleteUnit(unitId);
                    }
                    catch (Exception ex)
                    {
                        // Any exception from the delete is turned into false and shown in full to
                        // the user instead of being rethrown.
                        ret = false;

                        MessageBox.Show(ex.ToString(), APP_Config.CaptionError
                            , MessageBoxButtons.OK, MessageBoxIcon.Exclamation
                            , MessageBoxDefaultButton.Button1);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// เรียงหน่วยนับใหม่ ในตาราง inv_unit
        /// </summary>
        public void RearrangeScale()
        {
            // Renumbers the scale column of all units to 1, 2, 3 … in their current scale order,
            // closing gaps. For example, scales 5, 10, 30 become 1, 2, 3. Units with equal scales
            // keep whatever relative order the database returns.
            DTO_Unit data = new DTO_Unit();

            data.Connection = this.Connection;
            if (this.useTransaction) data.SetTransaction(this.Transaction);

            string[] fieldNames = new string[] { "unit_id", "scale" };
            string[] orderFields = new string[] { "scale" };
            // An empty filter reads every unit, ordered by scale.
            DataTable dt = data.GetDataTable(fieldNames, "", orderFields);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // The same DTO is reused for each row, with only the scale value set, so each
                    // update changes that one column of one unit.
                    data.SetValue("scale", i + 1);
                    data.Update("unit_id='" + escape_sql(dt.Rows[i]["unit_id"].ToString()) + "'");
                }
            }
        }

        /// <summary>
        /// รายการหน่วยนับทั้งหมดที่พร้อมใช้งาน
        /// </summary>
        /// <param name="itemCode">รหัสสินค้า</param>
        /// <returns>datatable ของรายการหน่วยนับที่พร้อมใช้งาน</returns>
        public DataTable GetAvailableUnit(string itemCode)
        {
            // Lists the units defined for one item, joined to inv_unit for their local
            // descriptions. The list is ordered by the unit's scale, so RearrangeScale affects the
            // order shown.
            DataTable ret = new DataTable();

            DTO_ItemUnitData data = new DTO_ItemUnitData();
            data.Connection = this.Connection;
            if (this.useTransaction) data.SetTransaction(this.Transaction);

            string[] sqlTableNames = new string[] { "inv_unit" };
            string[] sqlFieldOnFieldNames = new string[] { "unit_id", "unit_id" };
            JoinType[] sqlJoinTypes = new JoinType[1];
            // The description column is aliased to unit_desc, the name the combo boxes below bind
            // to.
            string[] sqlFieldNames = new string[] { "a.unit_id", "b.unit_desc_local AS unit_desc" };
            string sqlWhereText = "a.item_code='" + escape_sql(itemCode) + "'";
            string[] orderByFields = new string[] { "b.scale" };

            ret = data.GetJoinDataTable(sqlTableNames, sqlFieldOnFieldNames, sqlJoinTypes, sqlFieldNames, sqlWhereText, orderByFields);

            return ret;
        }

        #region --- แปลงหน่วย

        /// <summary>
        /// คำนวณอัตราตัวคูณแปลงหน่วยจากหน่วยใหญ่ไปหาหน่วยเล็ก
        /// </summary>
        /// <param name="itemCode">รหัสสินค้า</param>
        /// <param name="fromUnitId">รหัสหน่วยนับจาก</param>
        /// <param name="toUnitId">รหัสหน่วยนับถึง</param>
        /// <returns>อัตราตัวคูณแปลงหน่วย ถ้าไม่พบ จะได้ 0</returns>
        private decimal get_conversion_factor_down(string itemCode, string fromUnitId, string toUnitId)
        {
            // Walks upward from toUnitId through conversion rows, where from_unit_id is the larger
            // unit and factor is how many of to_unit_id make one from_unit_id, multiplying factors
            // until fromUnitId is reached. Example: box→pack factor 10 and pack→piece factor 12
            // give down(box, piece) = 12 × down(box, pack) = 12 × 10 = 120.
            decimal ret = 1;

            DTO_ItemUnitConv data = new DTO_ItemUnitConv();

            data.Connection = this.Connection;
            if (this.useTransaction) data.SetTransaction(this.Transaction);

            string[] fieldNames = new string[] { "from_unit_id", "factor" };
            // Finds the row that has toUnitId as its smaller unit. Only the first matching row is
            // used, so each unit is treated as having a single larger parent per item.
            string whereText = "item_code='" + escape_sql(itemCode) + "' AND to_unit_id='" + escape_sql(toUnitId) + "'";

            DataTable dt = data.GetDataTable(fieldNames, whereText);

            if (dt.Rows.Count > 0)
            {
                // The factor of this link is folded into the running product.
                ret *= UTIL_Data.ToDecimal(dt.Rows[0]["factor"]);

                // Recursion stops once the parent of the current link is the requested fromUnitId.
                if (dt.Rows[0]["from_unit_id"].ToString() != fromUnitId)
                {
                    decimal r = this.get_conversion_factor_down(itemCode
                        , fromUnitId, dt.Rows[0]["from_unit_id"].ToString());

                    ret *= r;
                }
            }
            else
            {
                // A missing link yields 0. Because the result is multiplied up through the
                // recursion, a break anywhere in the chain makes the whole factor 0, which
                // GetConversionFactor reads as "try the other direction".
                ret = 0;
            }

            return ret;
        }

        /// <summary>
        /// คำนวณอัตราตัวคูณแปลงหน่วยจากหน่วยเล็กไปหาหน่วยใหญ่
        /// </summary>
        /// <param name="itemCode">รหัสสินค้า</param>
        /// <param name="fromUnitId">รหัสหน่วยนับจาก</param>
        /// <param name="toUnitId">รหัสหน่วยนับถึง</param>
        /// <returns>อัตราตัวคูณแปลงหน่วย ถ้าไม่พบ จะได้ 0</returns>
        private decimal get_conversion_factor_up(string itemCode, string fromUnitId, string toUnitId)
        {
            // Mirror of the downward walk, for converting a smaller unit into a larger one. Each
            // link divides by its factor. Example with box→pack 10 and pack→piece 12: up(piece,
            // box) = (1/12) × up(pack, box) = (1/12) × (1/10) = 1/120, rounded to decimal
            // precision.
            decimal ret = 1;

            DTO_ItemUnitConv data = new DTO_ItemUnitConv();

            data.Connection = this.Connection;
            if (this.useTransaction) data.SetTransaction(this.Transaction);

            string[] fieldNames = new string[] { "from_unit_id", "factor" };
            // Here the walk starts from fromUnitId, the smaller side, and climbs through its
            // parents.
            string whereText = "item_code='" + escape_sql(itemCode) + "' AND to_unit_id='" + escape_sql(fromUnitId) + "'";

            DataTable dt = data.GetDataTable(fieldNames, whereText);

            if (dt.Rows.Count > 0)
            {
                // A zero or negative factor makes this link, and therefore the whole result, 0
                // rather than dividing by it.
                decimal f = UTIL_Data.ToDecimal(dt.Rows[0]["factor"]);
                if (f > 0)
                    ret /= f;
                else
                    ret = 0;

                // Climbing stops once this link's parent is the requested larger unit.
                if (dt.Rows[0]["from_unit_id"].ToString() != toUnitId)
                {
                    decimal r = this.get_conversion_factor_up(itemCode
                        , dt.Rows[0]["from_unit_id"].ToString(), toUnitId);

                    ret *= r;
                }
            }
            else
            {
                ret = 0;
            }

            return ret;
        }

        /// <summary>
        /// คำนวณอัตราตัวคูณแปลงหน่วย
        /// </summary>
        /// <param name="itemCode">รหัสสินค้า</param>
        /// <param name="fromUnitId">รหัสหน่วยนับจาก</param>
        /// <param name="toUnitId">รหัสหน่วยนับถึง</param>
        /// <returns>อัตราตัวคูณแปลงหน่วย ถ้าไม่พบ จะได้ 0</returns>
        public decimal GetConversionFactor(string itemCode, string fromUnitId, string toUnitId)
        {
            // Returns how many toUnitId make one fromUnitId for the item. Equal ids give 1 without
            // any lookup. Otherwise the downward walk is tried first, and when it yields 0
            // (fromUnitId is not above toUnitId in the chain), the upward walk is tried. 0 means
            // no path was found either way.
            decimal ret = 1;

            if (fromUnitId != toUnitId)
            {
                ret = this.get_conversion_factor_down(itemCode, fromUnitId, toUnitId);
                // Example: box→piece gives 120 from the downward walk; piece→box gives 0 downward,
                // then 1/120 upward.
                if (ret <= 0) ret = this.get_conversion_factor_up(itemCode, fromUnitId, toUnitId);
            }

            return ret;
        }

        /// <summary>
        /// รายการแปลงหน่วยของสินค้า
        /// </summary>
        /// <param name="itemCode">รหัสสินค้า</param>
        /// <returns>รายการแปลงหน่วยของสินค้า</returns>
        public UnitConversionRow[] GetUnitConversionList(string itemCode)
        {
            // Returns every conversion link of the item as small/large pairs with descriptions, in
            // scale_order. An item with no links returns an empty array, never null.
            UnitConversionRow[] ret = new UnitConversionRow[0];

            DTO_ItemUnitConv data = new DTO_ItemUnitConv();
            data.Connection = this.Connection;
            if (this.useTransaction) data.SetTransaction(this.Transaction);

            // inv_unit is joined twice, once for each side of the link. Inner joins mean a link
            // whose unit is missing from inv_unit is left out.
            string sqlText = "select a.*, b.unit_desc_local as to_unit_desc, c.unit_desc_local as from_unit_desc " +
                "from inv_item_unit_conv as a " +
                "inner join inv_unit as b on a.to_unit_id=b.unit_id " +
                "inner join inv_unit as c on a.from_unit_id=c.unit_id " +
                "where a.item_code='" + escape_sql(itemCode) + "' " +
                "order by scale_order asc";
            DataTable dt = data.GetDataTable(sqlText);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                int idx = ret.Length;
                System.Array.Resize<UnitConversionRow>(ref ret, idx + 1);

                // The factor keeps its stored meaning: how many of the small unit make one large
                // unit.
                ret[idx].Factor = UTIL_Data.ToDecimal(dt.Rows[i]["factor"]);

                // to_unit_id is reported as the small unit and from_unit_id as the large one,
                // matching how the factor walks read the table.
                ret[idx].SmallUnitId = dt.Rows[i]["to_unit_id"].ToString();
                ret[idx].SmallUnitDesc = dt.Rows[i]["to_unit_desc"].ToString();
                ret[idx].LargeUnitId = dt.Rows[i]["from_unit_id"].ToString();
                ret[idx].LargeUnitDesc = dt.Rows[i]["from_unit_desc"].ToString();
            }

            return ret;
        }

        /// <summary>
        /// แปลงรายการหน่วยสินค้าที่ใช้งานได้ทั้งหมด ให้รวมเป็นหน่วยที่กำหนด
        /// </summary>
        /// <param name="itemCode">รหัสสินค้า</param>
        /// <param name="unitId">รหัสหน่วยรวม</param>
        /// <returns>array ของ รหัสหน่วย อัตราแปลงหน่วย และ จำนวนคงเหลือ</returns>
        public UnitConversionData[] GetAllUnitConversion(string itemCode, string unitId)
        {
            // Builds, for every unit defined for the item in inv_item_unit_data, the factor that
            // turns one of that unit into unitId. The result is ordered by ascending factor and
            // numbered through ScaleOrder. Example with target piece: piece 1, pack 12, box 120
            // come back in that order with ScaleOrder 1, 2, 3. Onhand and AdaptiveOnhand are set
            // to zero and not filled here.
            UnitConversionData[] ret = new UnitConversionData[0];

            UnitConversionData[] u = new UnitConversionData[0];

            DTO_ItemUnitData data = new DTO_ItemUnitData();
            data.Connection = this.Connection;
            if (this.useTransaction) data.SetTransaction(this.Transaction);

            string[] fieldNames = new string[] { "unit_id" };

            string whereText = "item_code='" + escape_sql(itemCode) + "'";

            // Unit ids only, for this item; their order here does not matter because the result is
            // sorted below.
            DataTable dt = data.GetDataTable(fieldNames, whereText);

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    System.Array.Resize<UnitConversionData>(ref u, i + 1);

                    u[i].UnitId = dt.Rows[i]["unit_id"].ToString();
                    u[i].Onhand = new decimal(0);
                    u[i].AdaptiveOnhand = new decimal(0);

                    // Each unit is converted towards the target unit, so multiplying an amount
                    // held in that unit by Factor gives the amount in unitId.
                    if (dt.Rows[i]["unit_id"].ToString() != unitId)
                    {
                        u[i].Factor = this.GetConversionFactor(itemCode
                            , dt.Rows[i]["unit_id"].ToString(), unitId);
                    }
                    else
                    {
                        // The target unit itself converts at exactly 1.
                        u[i].Factor = 1.00m;
                    }
                }

                // Selection pass: factor0 is the factor chosen in the previous round. Each round
                // picks the smallest factor strictly greater than it, so factors come out
                // ascending and one entry is appended per unit.
                decimal factor0 = new decimal(0);
                for (int i = 1; i <= u.Length; i++)
                {
                    int maxIndex = 0;
                    decimal maxFactor = new decimal(999999);

                    for (int j = 0; j < u.Length; j++)
                    {
                        // With <=, when two candidates share the same factor the later index wins.
                        if ((u[j].Factor > factor0) && (u[j].Factor <= maxFactor))
                        {
                            maxIndex = j;
                            maxFactor = u[maxIndex].Factor;
                        }
                    }

                    // ScaleOrder is written into u before the element is copied into ret, so the
                    // appended entry carries it.
                    u[maxIndex].ScaleOrder = i;
                    factor0 = maxFactor;

                    int idx = ret.Length;
                    System.Array.Resize<UnitConversionData>(ref ret, idx + 1);
                    ret[idx] = u[maxIndex];
                }
            }

            return ret;
        }

        /// <summary>
        /// คำนวณหาปริมาณแปลงหน่วย
        /// </summary>
        /// <param name="itemCode">รหัสสินค้า</param>
        /// <param name="qty">จำนวนสินค้า</param>
        /// <param name="fromUnitId">รหัสหน่วยนับจาก</param>
        /// <param name="toUnitId">รหัสหน่วยนับถึง</param>
        public decimal GetConversionQty(string itemCode, decimal qty
            , string fromUnitId, string toUnitId)
        {
            // Rounds the result to the configured quantity decimals by default.
            return this.GetConversionQty(itemCode, qty, fromUnitId, toUnitId, true);
        }

        public decimal GetConversionQty(string itemCode, decimal qty
            , string fromUnitId, string toUnitId, bool fixQtyDecimal)
        {
            // Starts at zero, so a zero quantity, an unknown item or unit, or a unit not defined
            // for the item all return 0.
            decimal ret = new decimal(0);

            if (qty != new decimal(0))
            {
                // The same unit needs no lookup and returns qty, subject only to the rounding
                // below.
                if (toUnitId == fromUnitId)
                {
                    ret = qty;
                }
                else
                {
                    DTO_Item chkItem = new DTO_Item();
                    chkItem.Connection = this.Connection;
                    if (this.useTransaction) chkItem.SetTransaction(this.Transaction);

                    DTO_Unit chkUnit = new DTO_Unit();
                    chkUnit.Connection = this.Connection;
                    if (this.useTransaction) chkUnit.SetTransaction(this.Transaction);

                    // The item must exist and both unit ids must be valid units before any
                    // conversion is attempted.
                    if (chkItem.ItemExists(itemCode) && (qty != new decimal(0))
                        && chkUnit.UnitExists(fromUnitId) && chkUnit.UnitExists(toUnitId))
                    {
                        // The table is built towards toUnitId, so the entry for fromUnitId holds
                        // the multiplier from the source unit to the target. Example: 3 box to
                        // piece finds box with factor 120 and gives 360.
                        UnitConversionData[] u = this.GetAllUnitConversion(itemCode, toUnitId);
                        foreach (UnitConversionData d in u)
                        {
                            if (d.UnitId == fromUnitId)
                            {
                                // Only the first matching entry is used; break stops the loop
                                // there.
                                ret += qty * d.Factor;
                                break;
                            }
                        }
                    }
                }
            }

            if (fixQtyDecimal)
            {
                // Rounding applies on every path, including the unchanged and zero results, when
                // fixQtyDecimal is true.
                ret = Math.Round(ret, APP_Config.QtyDecimal);
            }

            return ret;
        }

        public decimal GetConversionUnitCost(string itemCode, decimal unitCost
            , string fromUnitId, string toUnitId)
        {
            // Rounds to the configured currency decimals by default.
            return this.GetConversionUnitCost(itemCode, unitCost, fromUnitId, toUnitId, true);
        }

        /// <summary>
        /// Converts a price per fromUnitId into a price per toUnitId. Unlike GetConversionQty there
        /// is no equal-unit shortcut; the equal case gets factor 1 from the conversion table,
        /// provided that unit is defined for the item.
        /// </summary>
        public decimal GetConversionUnitCost(string itemCode, decimal unitCost
            , string fromUnitId, string toUnitId, bool fixCostDecimal)
        {
            decimal ret = new decimal(0);

            if (unitCost != new decimal(0))
            {
                DTO_Item chkItem = new DTO_Item();
                chkItem.Connection = this.Connection;
                if (this.useTransaction) chkItem.SetTransaction(this.Transaction);

                DTO_Unit chkUnit = new DTO_Unit();
                chkUnit.Connection = this.Connection;
                if (this.useTransaction) chkUnit.SetTransaction(this.Transaction);

                if (chkItem.ItemExists(itemCode) && (unitCost != new decimal(0))
                    && chkUnit.UnitExists(fromUnitId) && chkUnit.UnitExists(toUnitId))
                {
                    // The table is built towards fromUnitId, the reverse of the quantity method,
                    // because a cost scales with how many source units fit in one target unit.
                    UnitConversionData[] u = this.GetAllUnitConversion(itemCode, fromUnitId);
                    foreach (UnitConversionData d in u)
                    {
                        if (d.UnitId == toUnitId)
                        {
                            // Example: 2.50 per piece converted to box uses the table towards
                            // piece, where box has factor 120, giving 300.00 per box.
                            ret += unitCost * d.Factor;
                            break;
                        }
                    }
                }
            }

            if (fixCostDecimal)
            {
                // Rounded to APP_Config.CurrencyDecimal when fixCostDecimal is true, including the
                // zero result.
                ret = Math.Round(ret, APP_Config.CurrencyDecimal);
            }

            return ret;
        }

        #endregion

        /// <summary>
        /// แยกรายการที่มีหน่วยนับเป็น array แยกเป็นหน่วยย่อย และ derived value ของจุดสั่งซื้อ
        /// </summary>
        /// <param name="itemCode">รหัสสินค้า</param>
        /// <param name="unitId">รหัสหน่วย</param>
        /// <returns>จุดสั่งซื้อรวม</returns>
        public decimal GetAbsoluteReorderPoint(string itemCode, string unitId)
        {
            // Sums each unit's reorder point after converting it into unitId and records the parts
            // as text in absoluteReorderPointText. Example: 2 box and 5 piece, totalled in piece,
            // gives 2 × 120 + 5 × 1 = 245 with the text "2 box + 5 piece".
            decimal ret = new decimal(0);

            // Cleared first, so an unknown item or an empty unit id leaves the text empty and
            // returns 0.
            this.absoluteReorderPointText = string.Empty;

            DTO_Item chkItem = new DTO_Item();
            chkItem.Connection = this.Connection;
            if (this.useTransaction) chkItem.SetTransaction(this.Transaction);

            if (chkItem.ItemExists(itemCode) && (unitId != string.Empty))
            {
                // Factors towards the requested unit, looked up below by each row's unit id.
                UnitConversionData[] u = this.GetAllUnitConversion(itemCode, unitId);

                DTO_ItemUnitData data = new DTO_ItemUnitData();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                string[] sqlTableNames = new string[]{"inv_unit"};
				string[] sqlFieldOnFieldNames = new string[]{"a.unit_id","b.unit_id"};
				// A left join keeps a reorder row even when its unit has no inv_unit record; its
				// description then reads as empty because DBNull converts to an empty string.
				JoinType[] sqlJoinTypes = new JoinType[] {JoinType.Left};
				string[] sqlFieldNames = new string[]{"a.unit_id"
					,"b.unit_desc_local AS unit_desc"
                    ,"a.reorder_point"};
                // Units with no positive reorder point are ignored in both the total and the text.
                string whereText = "a.item_code='" + escape_sql(itemCode) + "' AND a.reorder_point>0";
                DataTable dt = data.GetJoinDataTable(sqlTableNames, sqlFieldOnFieldNames, sqlJoinTypes
                    , sqlFieldNames, whereText);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        foreach (UnitConversionData d in u)
                        {
                            // A row adds to the total and the text only if its unit is in the
                            // conversion table built for this item.
                            if (d.UnitId == dt.Rows[i]["unit_id"].ToString())
                            {
                                // Parts after the first are joined with " + ".
                                this.absoluteReorderPointText += ((this.absoluteReorderPointText != string.Empty) ? " + " : "") +
                                    UTIL_Data.ToProperText(dt.Rows[i]["reorder_point"]) + " " + dt.Rows[i]["unit_desc"].ToString();

                                ret += UTIL_Data.ToDecimal(dt.Rows[i]["reorder_point"]) * d.Factor;

                                break;
                            }
                        }
                    }
                }
            }

            return ret;
        }

        #region --- onhand

        /// <summary>
        /// สร้างคำบอกจำนวนสินค้าคงเหลือรวม เป็นหน่วยต่างๆ
        /// </summary>
        /// <param name="itemCode">รหัสสินค้า</param>
        /// <returns>คำบอกจำนวนสินค้าคงเหลือรวม เป็นหน่วยต่างๆ</returns>
        public string GetItemOnhandText(string itemCode)
        {
            // Describes the item's on-hand stock unit by unit, for example "3 box + 4 piece",
            // without converting. It returns "-" when the item does not exist or no unit has a
            // non-zero quantity.
            string ret = string.Empty;

            DTO_Item chkItem = new DTO_Item();
            chkItem.Connection = this.Connection;
            if (this.useTransaction) chkItem.SetTransaction(this.Transaction);

            if (chkItem.ItemExists(itemCode))
            {
                DTO_ItemUnitData data = new DTO_ItemUnitData();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);


                string[] sqlTableNames = new string[] { "inv_unit" };
                string[] sqlFieldOnFieldNames = new string[] { "a.unit_id", "b.unit_id" };
                JoinType[] sqlJoinTypes = new JoinType[1];
                string[] sqlFieldNames = new string[]{ "a.unit_id"
                    , "b.unit_desc_local AS unit_desc"
                    , "a.item_onhand"};
                // Zero quantities are skipped, but negative ones are listed.
                string whereText = "a.item_code='" + escape_sql(itemCode) + "' AND a.item_onhand<>0";
                DataTable dt = data.GetJoinDataTable(sqlTableNames, sqlFieldOnFieldNames, sqlJoinTypes
                    , sqlFieldNames, whereText);
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (ret != string.Empty)
                            ret += " + ";

                        // UTIL_Data.ToProperText formats each quantity before its unit description
                        // is appended.
                        ret += UTIL_Data.ToProperText(dt.Rows[i]["item_onhand"]) + " " + dt.Rows[i]["unit_desc"].ToString();
                    }
                }
                else
                {
                    ret = "-";
                }
            }
            else
            {
                ret = "-";
            }

            return ret;
        }

        /// <summary>
        /// สร้างคำบอกจำนวนสินค้าคงเหลือรวม เป็นหน่วยต่างๆ
        /// </summary>
        /// <param name="itemCode">รหัสสินค้า</param>
        /// <param name="unitId">รหัสหน่วย</param>
        /// <param name="onlyNotExpiredLot">เฉพาะ lot ที่ยังไม่หมดอายุ</param>
        /// <returns>จำนวนสินค้าคงเหลือรวม</returns>
        public decimal GetAbsoluteItemOnhand(string itemCode, string unitId, bool onlyNotExpiredLot)
        {
            // Returns the item's whole stock expressed in unitId and leaves the unit-by-unit text
            // in absoluteItemOnhandText. With onlyNotExpiredLot it counts lot quantities whose lot
            // has no expiry or has not yet expired; otherwise it counts the per-unit item totals.
            decimal ret = new decimal(0);

            // Emptied first, so a failed item or unit check leaves no stale text behind.
            this.absoluteItemOnhandText = string.Empty;

            DTO_Item chkItem = new DTO_Item();
            chkItem.Connection = this.Connection;
            if (this.useTransaction) chkItem.SetTransaction(this.Transaction);

            if (chkItem.ItemExists(itemCode) && (unitId != string.Empty))
            {
                // Factors towards the requested unit, built once and reused for every row.
                UnitConversionData[] u = this.GetAllUnitConversion(itemCode, unitId);

                if (!onlyNotExpiredLot)
                {
                    DTO_ItemUnitData data = new DTO_ItemUnitData();
                    data.Connection = this.Connection;
                    if (this.useTransaction) data.SetTransaction(this.Transaction);

                    string[] sqlTableNames = new string[] { "inv_unit" };
                    string[] sqlFieldOnFieldNames = new string[] { "a.unit_id", "b.unit_id" };
                    JoinType[] sqlJoinTypes = new JoinType[1];
                    string[] sqlFieldNames = new string[]{ "a.unit_id"
                    , "b.unit_desc_local AS unit_desc"
                    , "a.item_onhand"};
                    // Item-level totals from inv_item_unit_data, skipping zero quantities.
                    string whereText = "a.item_code='" + escape_sql(itemCode) + "' AND a.item_onhand<>0";
                    DataTable dt = data.GetJoinDataTable(sqlTableNames, sqlFieldOnFieldNames, sqlJoinTypes
                        , sqlFieldNames, whereText);
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            foreach (UnitConversionData d in u)
                            {
                                if (d.UnitId == dt.Rows[i]["unit_id"].ToString())
                                {
                                    this.absoluteItemOnhandText += ((this.absoluteItemOnhandText != string.Empty) ? " + " : "") +
                                        UTIL_Data.ToProperText(dt.Rows[i]["item_onhand"])
                                        + " " + dt.Rows[i]["unit_desc"].ToString();

                                    ret += UTIL_Data.ToDecimal(dt.Rows[i]["item_onhand"]) * d.Factor;

                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Lot path: a is the lot's per-unit quantity, b the lot from inv_lot, c the
                    // unit from inv_unit.
                    DTO_LotUnitData data = new DTO_LotUnitData();
                    data.Connection = this.Connection;
                    if (this.useTransaction) data.SetTransaction(this.Transaction);

                    // The ON list pairs columns two at a time, one pair per joined table: lot_no
                    // links to inv_lot, unit_id links to inv_unit.
                    string[] sqlTableNames = new string[] { "inv_lot", "inv_unit" };
                    string[] sqlFieldOnFieldNames = new string[] { "a.lot_no", "b.lot_no", "a.unit_id", "c.unit_id" };
                    JoinType[] sqlJoinTypes = new JoinType[2];
                    string[] sqlFieldNames = new string[]{ "a.unit_id"
                    , "c.unit_desc_local AS unit_desc"
                    , "sum(a.lot_onhand) as total_item_onhand"};
                    // Today's date is written through APP_Config.ChristianCultureInfo, not the
                    // current culture. The comparison is strict, so an expiry equal to today's
                    // midnight is treated as expired.
                    string whereText = "b.item_code='" + escape_sql(itemCode) + "' AND "
                        + "(b.lot_expire_date IS NULL OR b.lot_expire_date>'"
                        + DateTime.Now.Date.ToString("yyyy-MM-dd 00:00:00", APP_Config.ChristianCultureInfo)
                        + "') AND a.lot_onhand<>0";
                    // Quantities are summed per unit across all qualifying lots, so each unit
                    // appears once in the text.
                    string[] sqlGroupByFields = new string[] { "b.item_code", "a.unit_id", "c.unit_desc_local" };
                    data.GroupByFields = sqlGroupByFields;
                    DataTable dt = data.GetJoinDataTable(sqlTableNames, sqlFieldOnFieldNames, sqlJoinTypes
                        , sqlFieldNames, whereText);
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            foreach (UnitConversionData d in u)
                            {
                                if (d.UnitId == dt.Rows[i]["unit_id"].ToString())
                                {
                                    // The text shows the summed lot quantity per unit before
                                    // conversion.
                                    this.absoluteItemOnhandText += ((this.absoluteItemOnhandText != string.Empty) ? " + " : "")
                                        + UTIL_Data.ToProperText(dt.Rows[i]["total_item_onhand"])
                                        + " " + dt.Rows[i]["unit_desc"].ToString();

                                    // Each unit's sum is multiplied by its factor and added to the
                                    // converted total.
                                    ret += UTIL_Data.ToDecimal(dt.Rows[i]["total_item_onhand"]) * d.Factor;

                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// สร้างคำบอกจำนวนสินค้าคงเหลือรวม เป็นหน่วยต่างๆ จาก inv_lot_unit_data
        /// </summary>
        /// <param name="itemCode">รหัสสินค้า</param>
        /// <param name="unitId">รหัสหน่วย</param>
        /// <param name="includePresaleLot">รวม lot พิเศษ ด้วย หรือไม่</param>
        /// <returns>จำนวนสินค้าคงเหลือรวม</returns>
        public decimal GetAbsoluteItemOnhand_from_LotUnitData(string itemCode, string unitId
            , bool includePresaleLot)
        {
            // Totals lot quantities of the item in unitId without building any text. Lots flagged
            // as presale lots are left out unless includePresaleLot is true.
            decimal ret = new decimal(0);

            DTO_Item chkItem = new DTO_Item();
            chkItem.Connection = this.Connection;
            if (this.useTransaction) chkItem.SetTransaction(this.Transaction);

            if (chkItem.ItemExists(itemCode) && (unitId != string.Empty))
            {
                UnitConversionData[] u = this.GetAllUnitConversion(itemCode, unitId);

                DTO_LotUnitData data = new DTO_LotUnitData();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                // b is inv_lot, joined to reach the item code and the presale flag, since lot unit
                // rows carry only the lot number.
                string whereText = "b.item_code='" + escape_sql(itemCode) + "' AND a.lot_onhand<>0";

                if (!includePresaleLot)
                {
                    whereText += " AND NOT b.is_presale_lot";
                }

                string[] sqlTableNames = new string[]{"inv_lot"};
                string[] sqlFieldOnFieldNames = new string[] { "a.lot_no", "b.lot_no" };
                JoinType[] sqlJoinTypes = new JoinType[1];
                string[] sqlFieldNames = new string[]{
                        "a.unit_id"
                        , "a.lot_onhand"
                    };

                DataTable dt = data.GetJoinDataTable(
                    sqlTableNames, sqlFieldOnFieldNames, sqlJoinTypes
                    , sqlFieldNames, whereText);

                // Rows whose unit has no entry in the conversion table add nothing to the total.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    foreach (UnitConversionData d in u)
                    {
                        if (d.UnitId == dt.Rows[i]["unit_id"].ToString())
                        {
                            ret += UTIL_Data.ToDecimal(dt.Rows[i]["lot_onhand"]) * d.Factor;

                            break;
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// สร้างคำบอกจำนวนสินค้าคงเหลือรวม เป็นหน่วยต่างๆ จาก inv_loc_onhand
        /// </summary>
        /// <param name="itemCode">รหัสสินค้า</param>
        /// <param name="unitId">รหัสหน่วย</param>
        /// <param name="includePresaleLot">รวม lot พิเศษ ด้วย หรือไม่</param>
        /// <param name="includeNegativeStock">รวม lot ที่ stock ติดลบ ด้วย หรือไม่</param>
        /// <param name="includeSuppressLocation">รวม location ที่ถูกปิดใช้งานแล้ว ด้วย หรือไม่</param>
        /// <param name="selectSaleLocationMethod">เลือกใช้พื้นที่ขาย หรือไม่</param>
        /// <returns>จำนวนสินค้าคงเหลือรวม</returns>
        public decimal GetAbsoluteItemOnhand_from_locOnhand(string itemCode, string unitId
            , bool includePresaleLot, bool includeNegativeStock, bool includeSuppressLocation
            , SelectSaleLocationMethod selectSaleLocationMethod)
        {
            // Totals location-level stock of the item in unitId. Each flag narrows the rows:
            // presale lots, negative balances, suppressed locations and non-sale locations can
            // each be excluded.
            decimal ret = new decimal(0);

            DTO_Item chkItem = new DTO_Item();
            chkItem.Connection = this.Connection;
            if (this.useTransaction) chkItem.SetTransaction(this.Transaction);

            DTO_Unit chkUnit = new DTO_Unit();
            chkUnit.Connection = this.Connection;
            if (this.useTransaction) chkUnit.SetTransaction(this.Transaction);

            // Both checks pass false as a second argument, unlike the other on-hand methods; an
            // empty unit id is rejected here by the unit check rather than by a string comparison.
            if (chkItem.ItemExists(itemCode, false) && chkUnit.UnitExists(unitId, false))
            {
                UnitConversionData[] u = this.GetAllUnitConversion(itemCode, unitId);

                DTO_LocOnhand data = new DTO_LocOnhand();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                // a is inv_loc_onhand, b the joined inv_lot and c the joined inv_location. The
                // conditions below refer to b and c through those aliases.
                string whereText = "a.item_code='" + escape_sql(itemCode) + "' AND a.loc_onhand<>0";

                if (!includePresaleLot)
                {
                    whereText += " AND (NOT b.is_presale_lot)";
                }

                if (!includeNegativeStock)
                {
                    // Added on top of the non-zero test, so only positive balances remain.
                    whereText += " AND a.loc_onhand>0";
                }

                if (!includeSuppressLocation)
                {
                    whereText += " AND (NOT c.is_suppress)";
                }

                // Only UseDefaultSaleLoc restricts rows to sale locations; any other value of the
                // enum adds no condition.
                if (selectSaleLocationMethod == SelectSaleLocationMethod.UseDefaultSaleLoc)
                {
                    whereText += " AND c.is_sale_loc";
                }

                // Pairs in the ON list: lot_no to inv_lot, then loc_id to inv_location.
                string[] sqlTableNames = new string[] { "inv_lot", "inv_location" };
                string[] sqlFieldOnFieldNames = new string[] { "a.lot_no", "b.lot_no", "a.loc_id", "c.loc_id" };
                JoinType[] sqlJoinTypes = new JoinType[2];
                string[] sqlFieldNames = new string[]{
                        "a.loc_onhand"
                        , "a.unit_id"
                    };

                DataTable dt = data.GetJoinDataTable(
                    sqlTableNames, sqlFieldOnFieldNames, sqlJoinTypes
                    , sqlFieldNames, whereText);

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    foreach (UnitConversionData d in u)
                    {
                        if (d.UnitId == dt.Rows[i]["unit_id"].ToString())
                        {
                            // Each location row is converted and added; rows in a unit not defined
                            // for the item are skipped.
                            ret += UTIL_Data.ToDecimal(dt.Rows[i]["loc_onhand"]) * d.Factor;

                            break;
                        }
                    }
                }
            }

            return ret;
        }
        #endregion

        #region --- แปลงหน่วยในล็อต

        /// <summary>
        /// สร้างคำบอกจำนวนคงเหลือรวม เป็นหน่วยต่างๆ ในล็อต
        /// </summary>
        /// <param name="lotNo">รหัสล็อต</param>
        /// <param name="unitId">รหัสหน่วย</param>
        /// <param name="buildLotOnhandText">แปลง จาก inv_lot_unit_data ใหม่ให้เป็น text หรือไม่</param>
        /// <returns>จำนวนคงเหลือรวมในล็อต</returns>
        public decimal GetAbsoluteLotOnhand(string lotNo, string unitId, bool buildLotOnhandText)
        {
            // Returns the lot's whole quantity in unitId. The item code comes from the lot, so the
            // factors are the item's. When buildLotOnhandText is true it also rebuilds
            // absoluteLotOnhandText.
            decimal ret = new decimal(0);

            // Cleared only when rebuilding, so a call with the flag off keeps the previous text.
            if (buildLotOnhandText)
                this.absoluteLotOnhandText = string.Empty;

            DTO_Lot chkLot = new DTO_Lot();
            chkLot.Connection = this.Connection;
            if (this.useTransaction) chkLot.SetTransaction(this.Transaction);

            if (chkLot.LotExists(lotNo) && (unitId != string.Empty))
            {
                // The lot decides which item's conversion chain is used.
                string itemCode = chkLot.GetItemCode(lotNo);

                UnitConversionData[] u = this.GetAllUnitConversion(itemCode, unitId);

                DTO_LotUnitData data = new DTO_LotUnitData();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                string[] sqlTableNames = new string[]{"inv_unit"};
                string[] sqlFieldOnFieldNames = new string[]{"a.unit_id","b.unit_id"};
                JoinType[] sqlJoinTypes = new JoinType[1];
                string[] sqlFieldNames = new string[]{"a.unit_id"
                    ,"a.lot_onhand"
					,"b.unit_desc_local AS unit_desc"};
                // Filtered by lot number only, skipping zero quantities.
                string whereText = "a.lot_no='" + escape_sql(lotNo) + "' AND a.lot_onhand<>0";
                DataTable dt = data.GetJoinDataTable(
                        sqlTableNames, sqlFieldOnFieldNames, sqlJoinTypes
                        , sqlFieldNames, whereText );
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        foreach (UnitConversionData d in u)
                        {
                            if (d.UnitId == dt.Rows[i]["unit_id"].ToString())
                            {
                                if (buildLotOnhandText)
                                {
                                    this.absoluteLotOnhandText += ((this.absoluteLotOnhandText != string.Empty) ? " + " : "") +
                                        UTIL_Data.ToProperText(dt.Rows[i]["lot_onhand"])
                                        + " " + dt.Rows[i]["unit_desc"].ToString();
                                }

                                // The converted total is accumulated whether or not text is being
                                // built.
                                ret += UTIL_Data.ToDecimal(dt.Rows[i]["lot_onhand"]) * d.Factor;

                                break;
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// สร้างคำบอกจำนวนสินค้าคงเหลือรวม เป็นหน่วยต่างๆ จาก lot,location
        /// </summary>
        /// <param name="lotNo">รหัสล็อต</param>
        /// <param name="unitId">รหัสหน่วย</param>
        /// <param name="locId">รหัสที่เก็บ</param>
        /// <param name="includePresaleLot">รวม lot พิเศษ ด้วย หรือไม่</param>
        /// <param name="includeNegativeStock">รวม lot ที่ stock ติดลบ ด้วย หรือไม่</param>
        /// <returns>จำนวนสินค้าคงเหลือรวม</returns>
        public decimal GetAbsoluteLotOnhand_from_locOnhand(string lotNo, string unitId, string locId
            , bool includePresaleLot, bool includeNegativeStock)
        {
            // Returns one lot's stock at one location, in unitId. It needs an existing lot and
            // non-empty unit and location ids, and otherwise returns 0.
            decimal ret = new decimal(0);

            DTO_Lot chkLot = new DTO_Lot();
            chkLot.Connection = this.Connection;
            if (this.useTransaction) chkLot.SetTransaction(this.Transaction);

            if (chkLot.LotExists(lotNo) && (unitId != string.Empty) && (locId != string.Empty))
            {
                string itemCode = chkLot.GetItemCode(lotNo);

                UnitConversionData[] u = this.GetAllUnitConversion(itemCode, unitId);

                DTO_LocOnhand data = new DTO_LocOnhand();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                // The location filter is applied directly to inv_loc_onhand, so no location join
                // is needed here.
                string whereText = "a.lot_no='" + escape_sql(lotNo) + "' AND a.loc_id='" + escape_sql(locId) + "' AND a.loc_onhand<>0";

                if (!includePresaleLot)
                {
                    whereText += " AND (NOT b.is_presale_lot)";
                }

                if (!includeNegativeStock)
                {
                    whereText += " AND a.loc_onhand>0";
                }

                // inv_lot is joined only so the presale flag can be tested as b.is_presale_lot.
                string[] sqlTableNames = new string[]{"inv_lot"};
                string[] sqlFieldOnFieldNames = new string[]{"a.lot_no","b.lot_no"};
                JoinType[] sqlJoinTypes = new JoinType[1];
                string[] sqlFieldNames = new string[]{"a.unit_id"
                    ,"a.loc_onhand"};

                DataTable dt = data.GetJoinDataTable(
                    sqlTableNames, sqlFieldOnFieldNames, sqlJoinTypes
                    , sqlFieldNames, whereText );

                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        foreach (UnitConversionData d in u)
                        {
                            if (d.UnitId == dt.Rows[i]["unit_id"].ToString())
                            {
                                ret += UTIL_Data.ToDecimal(dt.Rows[i]["loc_onhand"]) * d.Factor;

                                break;
                            }
                        }
                    }
                }
            }

            return ret;
        }

        #endregion

        /// <summary>
        /// คืนค่ารหัสหน่วยนับที่ มีค่าลดหลั่น สั้นที่สุด
        /// </summary>
        /// <param name="itemCode">รหัสสินค้า</param>
        /// <returns>รหัสหน่วยนับที่มีค่าน้อยสุดของสินค้านั้น</returns>
        public string GetLowestUnitId(string itemCode)
        {
            // Returns the smaller-side unit of the item's conversion row with the smallest
            // scale_order. Items with no conversion rows fall back to their first defined unit,
            // and items with neither return an empty string.
            string ret = string.Empty;

            DTO_ItemUnitConv data = new DTO_ItemUnitConv();

            data.Connection = this.Connection;
            if (this.useTransaction) data.SetTransaction(this.Transaction);

            data.SetLimit(1);

            // Ordering by scale_order and keeping one row selects the first link of the item's
            // chain.
            DataTable dt = data.GetDataTable(
                new string[] { "to_unit_id" },
                "item_code='" + escape_sql(itemCode) + "'",
                new string[] { "scale_order" });

            if (dt.Rows.Count > 0)
            {
                ret = dt.Rows[0]["to_unit_id"].ToString();
            }
            else
            {
                // Fallback for items with a single unit and therefore no conversion rows. No order
                // is given, so with several units the database decides which comes first.
                DTO_ItemUnitData id = new DTO_ItemUnitData();

                id.Connection = this.Connection;
                if (this.useTransaction) id.SetTransaction(this.Transaction);

                DataTable it = id.GetDataTable(
                    new string[] { "unit_id" },
                    "item_code='" + escape_sql(itemCode) + "'");

                if (it.Rows.Count > 0)
                {
                    ret = it.Rows[0]["unit_id"].ToString();
                }
            }

            return ret;
        }

        #region --- การรหัสโครงสร้างหน่วยนับ

        /// <summary>
        /// เปลี่ยนรหัสหน่วยนับ
        /// </summary>
        /// <param name="fromUnitId">รหัสหน่วยนับเดิม ให้เปลี่ยน</param>
        /// <param name="toUnitId">รหัสหน่วยนับที่ ให้เปลี่ยนเป็น</param>
        /// <param name="showAlertMessages">แสดงข้อความเตือน ถ้าที่เก็บใหม่ซ้ำ</param>
        /// <returns>true = เปลี่ยนได้ปกติ   false = ไม่สามารถเปลี่ยนได้ หรือ ไม่ต้องการเปลี่ยน</returns>
        public bool ChangeUnitId(string fromUnitId, string toUnitId
            , bool showAlertMessages)
        {
            // Renames a unit id everywhere. The old id must exist and the new one must not; when
            // showAlertMessages is set and the unit is in use, the user confirms first. The rename
            // then rewrites each referencing table in turn, with inv_unit last.
            bool ret = true;

            DTO_Unit data = new DTO_Unit();
            data.Connection = this.Connection;
            if (this.useTransaction) data.SetTransaction(this.Transaction);

            // Both existence checks run even if the first already failed, so both conditions are
            // tested before anything is changed.
            if (!data.UnitExists(fromUnitId))
            {
                MessageBox.Show("ไม่พบรหัสหน่วยนับ '" + fromUnitId + "' ในฐานข้อมูล", "คำเตือน"
                    , MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                ret = false;
            }

            // An existing target id blocks the rename, because two units would otherwise share the
            // same id.
            if (data.UnitExists(toUnitId))
            {
                ret = false;

                if (showAlertMessages)
                {
                    MessageBox.Show("พบว่ามีการใช้รหัสหน่วยนับ '" + toUnitId + "' อยู่แล้ว ไม่สามารถเปลี่ยนรหัสซ้ำได้", APP_Config.CaptionError
                        , MessageBoxButtons.OK, MessageBoxIcon.Exclamation
                        , MessageBoxDefaultButton.Button1);
                }
            }

            if (ret)
            {
                bool canContinue = true;

                // Without showAlertMessages there is no confirmation, and the rename proceeds
                // straight away.
                if (showAlertMessages)
                {
                    if (this.AlreadyUsed(fromUnitId))
                    {
                        // The default button is No, so pressing Enter cancels the rename of a unit
                        // that is in use.
                        if (MessageBox.Show("แน่ใจว่าต้องการเปลี่ยนรหัสหน่วยนับจาก '" + fromUnitId + "' เป็น '" + toUnitId + "' หรือไม่ ?"
                            , "คำเตือน", MessageBoxButtons.YesNo
                            , MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2)
                            == DialogResult.No)
                        {
                            canContinue = false;
                            ret = false;
                        }
                    }
                }

                if (canContinue)
                {
                    try
                    {
                        form_Progress frm = new form_Progress();
                        frm.Text = "เปลี่ยนรหัสหน่วยนับ";
                        frm.ProgressMessage = "กำลังทำการปรับแก้รหัสหน่วยนับในฐานข้อมูล...";
                        frm.Value = 0;
                        frm.Step = 10;
                        // Twenty-one tables are stepped through at 10 each, so a maximum of 210
                        // makes the bar fill exactly when the last step finishes.
                        frm.Maximum = 210;
                        frm.Show();
                        frm.Refresh();

                        // Each call names a table and the columns there that hold unit ids.
                        ChangeId("inv_history", new string[] { "t_unit_id", "t_to_unit_id" }
                            , fromUnitId, toUnitId);
                        frm.PerformStep();
                        frm.RefreshProgressBar();

                        ChangeId("inv_item", new string[] { "pur_unit_id", "sal_unit_id" }
                            , fromUnitId, toUnitId);
                        frm.PerformStep();
                        frm.RefreshProgressBar();

                        ChangeId("inv_item_unit_conv", new string[] { "from_unit_id", "to_unit_id" }
                            , fromUnitId, toUnitId);
                        frm.PerformStep();
                        frm.RefreshProgressBar();

                        ChangeId("inv_item_unit_data", new string[] { "unit_id" }
                            , fromUnitId, toUnitId);
                        frm.PerformStep();
                        frm.RefreshProgressBar();

                        ChangeId("inv_item_unit_price", new string[] { "unit_id" }
                            , fromUnitId, toUnitId);
                        frm.PerformStep();
                        frm.RefreshProgressBar();

                        ChangeId("inv_item_level_price", new string[] { "unit_id" }
                            , fromUnitId, toUnitId);
                        frm.PerformStep();
                        frm.RefreshProgressBar();

                        ChangeId("inv_loc_onhand", new string[] { "unit_id" }
                            , fromUnitId, toUnitId);
                        frm.PerformStep();
                        frm.RefreshProgressBar();

                        ChangeId("inv_lot_unit_data", new string[] { "unit_id" }
                            , fromUnitId, toUnitId);
                        frm.PerformStep();
                        frm.RefreshProgressBar();

                        ChangeId("inv_lot_unit_price", new string[] { "unit_id" }
                            , fromUnitId, toUnitId);
                        frm.PerformStep();
                        frm.RefreshProgressBar();

                        ChangeId("mfg_bom_parent", new string[] { "parent_unit_id" }
                            , fromUnitId, toUnitId);
                        frm.PerformStep();
                        frm.RefreshProgressBar();

                        ChangeId("mfg_bom_child", new string[] { "unit_id" }
                            , fromUnitId, toUnitId);
                        frm.PerformStep();
                        frm.RefreshProgressBar();

                        ChangeId("mfg_product_set", new string[] { "set_unit_id" }
                            , fromUnitId, toUnitId);
                        frm.PerformStep();
                        frm.RefreshProgressBar();

                        ChangeId("mfg_product_set_child", new string[] { "unit_id" }
                            , fromUnitId, toUnitId);
                        frm.PerformStep();
                        frm.RefreshProgressBar();

                        ChangeId("pur_order_detail", new string[] { "order_unit_id", "actual_unit_id" }
                            , fromUnitId, toUnitId);
                        frm.PerformStep();
                        frm.RefreshProgressBar();

                        ChangeId("pur_reject_detail", new string[] { "unit_id" }
                            , fromUnitId, toUnitId);
                        frm.PerformStep();
                        frm.RefreshProgressBar();

                        ChangeId("pur_item_receipt", new string[] { "unit_id" }
                            , fromUnitId, toUnitId);
                        frm.PerformStep();
                        frm.RefreshProgressBar();

                        ChangeId("sal_invoice_detail", new string[] { "unit_id" }
                            , fromUnitId, toUnitId);
                        frm.PerformStep();
                        frm.RefreshProgressBar();

                        ChangeId("sal_goodsreturn_row", new string[] { "unit_id" }
                            , fromUnitId, toUnitId);
                        frm.PerformStep();
                        frm.RefreshProgressBar();


                        ChangeId("sal_product_set_child_label", new string[] { "child_unit_id" }
                            , fromUnitId, toUnitId);
                        frm.PerformStep();
                        frm.RefreshProgressBar();

                        ChangeId("sys_product_label_itemgroup_list", new string[] { "unit_id" }
                            , fromUnitId, toUnitId);
                        frm.PerformStep();
                        frm.RefreshProgressBar();

                        // The unit record itself is renamed last, so it keeps its old id until
                        // every referencing table has been handled.
                        ChangeId("inv_unit", new string[] { "unit_id" }
                            , fromUnitId, toUnitId);
                        frm.PerformStep();
                        frm.RefreshProgressBar();

                        frm.Close();
                        frm.Dispose();
                    }
                    catch
                    {
                        // Any exception makes the method return false without rethrowing; tables
                        // already processed before the failure are not reverted here.
                        ret = false;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// เปลี่ยนรหัสหน่วยนับที่ใช้งาน
        /// </summary>
        /// <param name="tableName">ชื่อตาราง</param>
        /// <param name="itemFieldName">ชื่อฟิลด์รหัสสินค้า</param>
        /// <param name="itemCode">รหัสสินค้า</param>
        /// <param name="unitIdFieldsName">ชื่อฟิลด์รหัสหน่วยนับ</param>
        /// <param name="oldUnitId">รหัสหน่วยนับเดิม</param>
        /// <param name="newUnitId">รหัสหน่วยนับใหม่</param>
        /// <returns>true = ปรับแก้ข้อมูลแล้ว   false = เกิดข้อผิดพลาด</returns>
        protected bool ChangeUsedUnit(NpgsqlConnection conn, NpgsqlTransaction transaction
            , string tableName, string itemFieldName, string itemCode, string[] unitIdFieldsName
            , string oldUnitId, string newUnitId)
        {
            // Rewrites oldUnitId to newUnitId in the listed columns of one table, limited to rows
            // of one item. It uses a generic DTO on the given connection and transaction and
            // returns false if an update throws.
            bool ret = true;

            DTO_BASE data = new DTO_BASE(tableName);
            data.SetConnection(conn,transaction);

            try
            {
                for (int i = 0; i < unitIdFieldsName.Length; i++)
                {
                    // Values are cleared before each column, so the update for one column does not
                    // also carry the value set for the previous column.
                    data.ClearValues();
                    data.SetValue(unitIdFieldsName[i], newUnitId);
                    // Both the item and the old unit are matched, so other items using the same
                    // unit id are untouched.
                    data.Update(itemFieldName + "='" + escape_sql(itemCode) + "' AND "
                        + unitIdFieldsName[i] + "='" + escape_sql(oldUnitId) + "'");
                }
            }
            catch
            {
                ret = false;
            }

            // Runs after the try block, so it also runs when an update failed.
            data.CloseConnection(transaction);

            return ret;
        }

        /// <summary>
        /// เปลี่ยนรหัสหน่วยนับที่ใช้งาน
        /// </summary>
        /// <param name="itemCode">รหัสสินค้า</param>
        /// <param name="oldUnitId">รหัสหน่วยนับเดิม</param>
        /// <param name="newUnitId">รหัสหน่วยนับใหม่</param>
        /// <returns>true = ปรับแก้ข้อมูลแล้ว   false = เกิดข้อผิดพลาด</returns>
        public bool ChangeUsedUnits(NpgsqlConnection conn, NpgsqlTransaction transaction
            , string itemCode, string oldUnitId, string newUnitId)
        {
            // Moves one item's references from oldUnitId to newUnitId in every table that stores
            // units, all on the given connection and transaction. Unlike ChangeUnitId, the
            // inv_unit records are not touched; only the item's usage changes.
            bool ret = true;

            try
            {
                // ChangeUsedUnit reports failure through its return value rather than by throwing.
                ChangeUsedUnit(conn, transaction, "inv_history", "item_code", itemCode
                    , new string[] { "t_unit_id", "t_to_unit_id" }
                    , oldUnitId, newUnitId);

                ChangeUsedUnit(conn, transaction, "inv_item", "item_code", itemCode
                    , new string[] { "pur_unit_id", "sal_unit_id" }
                    , oldUnitId, newUnitId);

                ChangeUsedUnit(conn, transaction, "inv_item_unit_conv", "item_code", itemCode
                    , new string[] { "from_unit_id", "to_unit_id" }
                    , oldUnitId, newUnitId);

                ChangeUsedUnit(conn, transaction, "inv_item_unit_data", "item_code", itemCode
                    , new string[] { "unit_id" }
                    , oldUnitId, newUnitId);

                ChangeUsedUnit(conn, transaction, "inv_item_unit_price", "item_code", itemCode
                    , new string[] { "unit_id" }
                    , oldUnitId, newUnitId);

                ChangeUsedUnit(conn, transaction, "inv_item_level_price", "item_code", itemCode
                    , new string[] { "unit_id" }
                    , oldUnitId, newUnitId);

                ChangeUsedUnit(conn, transaction, "inv_loc_onhand", "item_code", itemCode
                    , new string[] { "unit_id" }
                    , oldUnitId, newUnitId);

                // Lot tables have no item column, so the code first finds the item's lots that
                // still hold the old unit (via inv_lot), then updates those lots one by one.
                DTO_LotUnitData data1 = new DTO_LotUnitData();
                data1.SetConnection(conn, transaction);
                {
                    string[] sqlTableNames = new string[] { "inv_lot" };
                    string[] sqlFieldOnFieldNames = new string[] { "lot_no", "lot_no" };
                    JoinType[] sqlJoinTypes = new JoinType[1];
                    string[] sqlFieldNames = new string[] { "a.lot_no" };
                    string whereText = "b.item_code='" + escape_sql(itemCode) + "' AND a.unit_id='" + escape_sql(oldUnitId) + "'";
                    // Grouping by lot number yields each lot once, even if it has several rows.
                    data1.GroupByFields = new string[] { "a.lot_no" };
                    DataTable dt = data1.GetJoinDataTable(
                        sqlTableNames, sqlFieldOnFieldNames, sqlJoinTypes
                        , sqlFieldNames, whereText);
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            // The same value is set each time, and the update is limited to the
                            // old unit of that lot, so the lot's other unit rows stay as they are.
                            data1.SetValue("unit_id", newUnitId);
                            data1.Update("lot_no='" + escape_sql(dt.Rows[i]["lot_no"].ToString()) + "'"
                                + " AND unit_id='" + escape_sql(oldUnitId) + "'");
                        }
                    }
                }
                data1.CloseConnection(transaction);

                // Same two-step lot lookup and update, for lot prices.
                DTO_LotUnitPrice data2 = new DTO_LotUnitPrice();
                data2.SetConnection(conn, transaction);
                {
                    string[] sqlTableNames = new string[] { "inv_lot" };
                    string[] sqlFieldOnFieldNames = new string[] { "lot_no", "lot_no" };
                    JoinType[] sqlJoinTypes = new JoinType[1];
                    string[] sqlFieldNames = new string[] { "a.lot_no" };
                    string whereText = "b.item_code='" + escape_sql(itemCode) + "' AND a.unit_id='" + escape_sql(oldUnitId) + "'";
                    data2.GroupByFields = new string[] { "a.lot_no" };
                    DataTable dt = data2.GetJoinDataTable(
                        sqlTableNames, sqlFieldOnFieldNames, sqlJoinTypes
                        , sqlFieldNames, whereText);
                    if (dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            data2.SetValue("unit_id", newUnitId);
                            data2.Update("lot_no='" + escape_sql(dt.Rows[i]["lot_no"].ToString()) + "'"
                                + " AND unit_id='" + escape_sql(oldUnitId) + "'");
                        }
                    }
                }
                data2.CloseConnection(transaction);

                // BOM and product-set tables match the item through parent_code or child_code
                // instead of item_code.
                ChangeUsedUnit(conn, transaction, "mfg_bom_parent", "parent_code", itemCode
                    , new string[] { "parent_unit_id" }
                    , oldUnitId, newUnitId);

                ChangeUsedUnit(conn, transaction, "mfg_bom_child", "child_code", itemCode
                    , new string[] { "unit_id" }
                    , oldUnitId, newUnitId);

                ChangeUsedUnit(conn, transaction, "mfg_product_set", "parent_code", itemCode
                    , new string[] { "set_unit_id" }
                    , oldUnitId, newUnitId);

                ChangeUsedUnit(conn, transaction, "mfg_product_set_child", "child_code", itemCode
                    , new string[] { "unit_id" }
                    , oldUnitId, newUnitId);

                // Purchase order lines carry four unit columns, including the premium units, and
                // all four are rewritten.
                ChangeUsedUnit(conn, transaction, "pur_order_detail", "item_code", itemCode
                    , new string[] { "order_unit_id", "order_premium_unit_id",
                        "actual_unit_id", "actual_premium_unit_id" }
                    , oldUnitId, newUnitId);

                ChangeUsedUnit(conn, transaction, "pur_reject_detail", "item_code", itemCode
                    , new string[] { "unit_id" }
                    , oldUnitId, newUnitId);

                ChangeUsedUnit(conn, transaction, "pur_item_receipt", "item_code", itemCode
                    , new string[] { "unit_id" }
                    , oldUnitId, newUnitId);

                ChangeUsedUnit(conn, transaction, "sal_invoice_detail", "item_code", itemCode
                    , new string[] { "unit_id" }
                    , oldUnitId, newUnitId);

                ChangeUsedUnit(conn, transaction, "sal_product_set_child_label", "child_code", itemCode
                    , new string[] { "child_unit_id" }
                    , oldUnitId, newUnitId);

                ChangeUsedUnit(conn, transaction, "sal_goodsreturn_row", "item_code", itemCode
                    , new string[] { "unit_id" }
                    , oldUnitId, newUnitId);

                ChangeUsedUnit(conn, transaction, "sys_product_label_itemgroup_list", "item_code", itemCode
                    , new string[] { "unit_id" }
                    , oldUnitId, newUnitId);
            }
            catch
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// ลบ การกำหนดหน่วยนับของสินค้า
        /// </summary>
        /// <param name="itemCode">รหัสสินค้า</param>
        /// <param name="unitId">รหัสหน่วยนับ</param>
        /// <returns>true = ปรับแก้ข้อมูลแล้ว   false = ไม่ปรับแก้ข้อมูล เนื่องจากเกิดข้อผิดพลาด</returns>
        public bool DeleteItemUnit(string itemCode, string unitId)
        {
            // Removes one unit from one item: its unit data, conversion links, unit prices, lot
            // prices and level prices. Any exception makes the result false, and deletions done
            // before it are not undone here.
            bool ret = true;

            try
            {
                DTO_BASE data = new DTO_BASE();
                data.Connection = this.Connection;
                if (this.useTransaction) data.SetTransaction(this.Transaction);

                DTO_ItemUnitData data0 = new DTO_ItemUnitData();
                data0.Connection = this.Connection;
                if (this.useTransaction) data0.SetTransaction(this.Transaction);

                DTO_ItemUnitConv data1 = new DTO_ItemUnitConv();
                data1.Connection = this.Connection;
                if (this.useTransaction) data1.SetTransaction(this.Transaction);

                DTO_ItemUnitPrice data2 = new DTO_ItemUnitPrice();
                data2.Connection = this.Connection;
                if (this.useTransaction) data2.SetTransaction(this.Transaction);

                DTO_LotUnitPrice data3 = new DTO_LotUnitPrice();
                data3.Connection = this.Connection;
                if (this.useTransaction) data3.SetTransaction(this.Transaction);

                DTO_ItemLevelPrice data4 = new DTO_ItemLevelPrice();
                data4.Connection = this.Connection;
                if (this.useTransaction) data4.SetTransaction(this.Transaction);

                data0.Delete("item_code='" + escape_sql(itemCode) + "' AND unit_id='" + escape_sql(unitId) + "'");

                // Conversion links and lot prices are removed through the DTOs' own DeleteItemUnit
                // methods instead of a plain WHERE delete.
                data1.DeleteItemUnit(itemCode, unitId);

                data2.Delete("item_code='" + escape_sql(itemCode) + "' AND unit_id='" + escape_sql(unitId) + "'");

                data3.DeleteItemUnit(itemCode, unitId);

                data4.Delete("item_code='" + escape_sql(itemCode) + "' AND unit_id='" + escape_sql(unitId) + "'");
            }
            catch
            {
                ret = false;
            }

            return ret;
        }


        #endregion

        /// <summary>
        /// สร้าง ComboBox ของรายการหน่วยนับสินค้า แล้วตั้งลับ หน่วยนับเดิม
        /// </summary>
        /// <param name="cbo">ComboBox ที่ต้องการสร้างรายการ</param>
        /// <param name="itemCode">รหัสสินค้า</param>
        /// <param name="defaultUnitIdFieldName">ชื่อฟิลด์หน่วยนับเริ่มต้นของสินค้า</param>
        public void RebuildItemUnitCombobox(ref ComboBox cbo
            , string itemCode, string defaultUnitIdFieldName)
        {
            // Fills a combo box with the item's units, then selects the item's stored default
            // unit. When that default is empty or no longer defined for the item, the first unit
            // is selected and saved back as the new default, so the item's default always points
            // at an entry of the list. These DTOs get only the connection, not the transaction.
            DTO_ItemUnitData chkUnitData = new DTO_ItemUnitData();
            chkUnitData.Connection = this.Connection;

            // The list is bound through unit_desc for display and unit_id as the value, matching
            // the column names set below.
            cbo.DataSource = chkUnitData.GetList2(itemCode);
            cbo.DisplayMember = "unit_desc";
            cbo.ValueMember = "unit_id";

            DTO_Item vItem = new DTO_Item();
            vItem.Connection = this.Connection;

            {
                // The caller passes the name of the inv_item column that holds the default unit to
                // use.
                string[] fieldNames = { defaultUnitIdFieldName };
                DataTable dt = vItem.GetDataTable(fieldNames, "item_code='" + escape_sql(itemCode) + "'");
                // When the item row is not found, the binding is kept as is and neither selection
                // nor enabled state is changed.
                if (dt.Rows.Count > 0)
                {
                    cbo.Enabled = true;

                    if (cbo.Items.Count > 0)
                    {
                        if (dt.Rows[0][defaultUnitIdFieldName].ToString() != string.Empty)
                        {
                            // A stored default counts only if the item still defines that unit.
                            if (chkUnitData.ItemUnitDataExists(itemCode
                                , dt.Rows[0][defaultUnitIdFieldName].ToString()))
                            {
                                cbo.SelectedValue = dt.Rows[0][defaultUnitIdFieldName].ToString();
                            }
                            else
                            {
                                // The first list entry becomes the default and is written back to
                                // the item row.
                                cbo.SelectedIndex = 0;

                                vItem.ClearValues();
                                vItem.SetValue(defaultUnitIdFieldName, cbo.SelectedValue.ToString());
                                vItem.Update("item_code='" + escape_sql(itemCode) + "'");
                            }
                        }
                        else
                        {
                            cbo.SelectedIndex = 0;

                            vItem.ClearValues();
                            vItem.SetValue(defaultUnitIdFieldName, cbo.SelectedValue.ToString());
                            vItem.Update("item_code='" + escape_sql(itemCode) + "'");
                        }
                    }
                    else
                    {
                        // An item with no units leaves the box disabled and its text cleared.
                        cbo.Enabled = false;
                        cbo.SelectedText = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// สร้าง ComboBox ของรายการหน่วยนับสินค้า
        /// </summary>
        /// <param name="cbo">ช่อง ComboBox ที่ต้องการสร้างรายการ</param>
        /// <param name="itemCode">รหัสสินค้า</param>
        public void RebuildItemUnitDataGridViewCombobox(ref DataGridViewComboBoxCell cbo
            , string itemCode)
        {
            // Same unit list and binding as the combo-box version, for a grid cell; no default is
            // selected and nothing is written back.
            DTO_ItemUnitData chkUnitData = new DTO_ItemUnitData();
            chkUnitData.Connection = this.Connection;

            cbo.DataSource = chkUnitData.GetList2(itemCode);
            cbo.DisplayMember = "unit_desc";
            cbo.ValueMember = "unit_id";
        }
    }
}
