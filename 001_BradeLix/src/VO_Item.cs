using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Npgsql;
using System.IO;

namespace BradeLix
{
    /// <summary>
    /// Instantiate table 'inv_item'.
    /// </summary>
    public class VO_Item : VO_BASE
    {
        /// <summary>
        /// Parameters of the transaction being posted. SetTransactionItemInfo fills owner, lot and
        /// unit. The Set* methods fill reference, reason and date. Each Tr* method fills type,
        /// locations, quantity, amount and target unit before calling transaction_process, and the
        /// record_* helpers then read these fields. ClearTransactionInfo resets all of them. A
        /// value that a later Tr* call does not overwrite and that was not cleared carries over
        /// into the next transaction on the same instance.
        /// </summary>
        private string vTr_type = string.Empty;
        private string vTr_locId = string.Empty;
        private string vTr_toLocId = string.Empty;
        private string vTr_refNo = string.Empty;
        private string vTr_reasonId = string.Empty;
        private string vTr_lotNo = string.Empty;
        private string vTr_ownerId = string.Empty;
        /// <summary>
        /// Starts as today's date, but both constructors call ClearTransactionInfo, which replaces
        /// it with DateTime.Now. It is read only when isSetTransactionDateTime is true; otherwise
        /// transaction_process and record_lot use DateTime.Now instead.
        /// </summary>
        private DateTime vTr_DateTime = DateTime.Today;
        /// <summary>
        /// Stored exactly as the caller passes it. transaction_process negates it for TRN, CNV, ISS
        /// and SAL, so a positive value given to those methods becomes a stock decrease at the
        /// source.
        /// </summary>
        private decimal vTr_qty = 0.0m;
        private string vTr_unitId = string.Empty;
        private string vTr_toUnitId = string.Empty;
        /// <summary>
        /// Total value passed in by the PUR, RC, ADJ and SAL calls. The other transaction types
        /// derive their amount from the current unit cost through get_unit_cost instead.
        /// </summary>
        private decimal vTr_amount = 0.0m;
        /// <summary>
        /// Written to the lot's vendor_id only when record_lot creates a new lot during a PUR
        /// transaction.
        /// </summary>
        private string vTr_relatedPersonId = string.Empty;

        /// <summary>
        /// Carries the cost removed from the source unit during a CNV between the two
        /// record_item_unit_data(decimal, string) calls. The outgoing call (negative quantity) sets
        /// it and the incoming call adds it to the target cost and resets it to zero. The source
        /// unit must therefore be processed before the target unit.
        /// </summary>
        private decimal Tr_memConvItemAmount = new decimal(0);
        /// <summary>
        /// Same hand-over as Tr_memConvItemAmount, but for lot unit data in
        /// record_lot_unit_data(decimal, string). Here the insert branch for a missing target row
        /// also consumes it.
        /// </summary>
        private decimal Tr_memConvLotAmount = new decimal(0);

        /// <summary>
        /// Item used by the parameterless overloads and by every transaction step.
        /// SetTransactionItemInfo overwrites it only when its validation succeeds.
        /// </summary>
        private string itemCode = string.Empty;
        /// <summary>
        /// Becomes true the first time IsOriginalLotRow is assigned. Nothing in this class resets
        /// it, including ClearTransactionInfo, so later lot postings on the same instance keep
        /// applying isOriginalLotRow.
        /// </summary>
        private bool originalLotRowIsSet = false;
        private bool isOriginalLotRow = false;

        /// <summary>
        /// Item code.
        /// </summary>
        public string ItemCode
        {
            get { return itemCode; }
            set { itemCode = value; }
        }

        /// <summary>
        /// Original lot row flag, applied when recording lot unit data.
        /// </summary>
        public bool IsOriginalLotRow
        {
            get { return isOriginalLotRow; }
            set
            {
                // Assigning a value also marks the flag as chosen, so that
                // record_lot_unit_data(decimal, decimal) starts passing it to SetIsOriginalLotRow
                // after each lot unit write.
                isOriginalLotRow = value;
                originalLotRowIsSet = true;
            }
        }

        /// <summary>
        /// Item codes that could not be deleted.
        /// </summary>
        public string[] CannotDeleteItems
        {
            // Returns the field's current array reference. Every addition replaces the field with
            // a resized array through Array.Resize, so a reference fetched earlier does not see
            // codes added afterwards.
            get { return cannotDeleteItems; }
        }

        /// <summary>
        /// constructor.
        /// </summary>
        public VO_Item()
        {
            // TableName is set before ClearTransactionInfo, so the instance is bound to inv_item
            // and starts with cleared transaction fields and flags.
            TableName = "inv_item";
            ClearTransactionInfo();
        }

        /// <summary>
        /// constructor.
        /// </summary>
        /// <param name="itemCode">item code</param>
        public VO_Item(string itemCode)
        {
            TableName = "inv_item";
            // Goes through the ItemCode property, which only stores the value; no existence check
            // is made here.
            ItemCode = itemCode;
            ClearTransactionInfo();
        }

        /// <summary>
        /// Turns null into an empty string and doubles each single quote so the value can sit
        /// inside a quoted SQL literal in the where texts built below. Example: O'Neil becomes
        /// O''Neil.
        /// </summary>
        private static string sql_text(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        #region maintaining methods

        /// <summary>
        /// Check to prove that 'itemCode' already exists in database.
        /// </summary>
        /// <param name="ItemCode">Item code.</param>
        /// <param name="ShowAlertMessage">Show alert message when not found.</param>
        /// <returns>Return true if already exists.</returns>
        public bool CheckItemExists(string ItemCode, bool ShowAlertMessage)
        {
            // Starts as found and turns false only when DTO_Item.ItemExists misses. The warning
            // box appears only for a miss, and only when ShowAlertMessage is true.
            bool i = true;

            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = Connection;
            if (useTransaction) dtoItem.SetTransaction(Transaction);
            
            if (!dtoItem.ItemExists(ItemCode))
            {
                i = false;
                if (ShowAlertMessage)
                {
                    MessageBox.Show("ไม่พบรหัสสินค้า '" + ItemCode + "' ในฐานข้อมูล.", "คำเตือน", 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }

            return i;
        }

        /// <summary>
        /// Checks to prove that item code records already used on other any database tables. (it's mean already transacted for that item) 
        /// </summary>
        /// <returns>Return true if already used.</returns>
        public bool AlreadyUsed()
        {
            // Checks the instance's itemCode against a fixed list of history, price, stock, lot,
            // purchase, sale, label and manufacturing tables. It does not join the shared
            // Transaction and records no messages. Its list is shorter than the extended
            // overload's: item label, unit conversion, unit data, level price, item receipt and
            // label group list are not consulted here.
            bool u = false;

            DTO_History dtoHistory = new DTO_History();
            dtoHistory.Connection = Connection;
            // History is checked first. Each later check runs only while u is still false, so the
            // first hit ends the querying and the remaining tables are not read.
            if (dtoHistory.ItemExists(itemCode)) u = true;

            if (!u)
            {
                DTO_ItemUnitPrice dtoItemUnitPrice = new DTO_ItemUnitPrice();
                dtoItemUnitPrice.Connection = Connection;
                if (dtoItemUnitPrice.ItemExists(itemCode)) u = true;
            }

            if (!u)
            {
                DTO_LocOnhand dtoLocOnhand = new DTO_LocOnhand();
                dtoLocOnhand.Connection = Connection;
                if (dtoLocOnhand.ItemExists(itemCode)) u = true;
            }

            if (!u)
            {
                DTO_Lot dtoLot = new DTO_Lot();
                dtoLot.Connection = Connection;
                if (dtoLot.ItemExists(itemCode)) u = true;
            }

            if (!u)
            {
                DTO_Pur_OrderDetail dtoPur_OrderDetail = new DTO_Pur_OrderDetail();
                dtoPur_OrderDetail.Connection = Connection;
                if (dtoPur_OrderDetail.ItemExists(itemCode)) u = true;
            }

            if (!u)
            {
                DTO_Pur_RejectDetail dtoPur_RejectDetail = new DTO_Pur_RejectDetail();
                dtoPur_RejectDetail.Connection = Connection;
                if (dtoPur_RejectDetail.ItemExists(itemCode)) u = true;
            }

            if (!u)
            {
                DTO_Sal_InvoiceDetail dtoSal_InvoiceDetail = new DTO_Sal_InvoiceDetail();
                dtoSal_InvoiceDetail.Connection = Connection;
                if (dtoSal_InvoiceDetail.ItemExists(itemCode)) u = true;
            }

            if (!u)
            {
                DTO_Sal_ProductSetChildLabel dtoSal_ProductSetChildLabel = new DTO_Sal_ProductSetChildLabel();
                dtoSal_ProductSetChildLabel.Connection = Connection;
                if (dtoSal_ProductSetChildLabel.ItemExists(itemCode)) u = true;
            }

            if (!u)
            {
                DTO_GoodsReturnRow dtoSal_GoodsReturnRow = new DTO_GoodsReturnRow();
                dtoSal_GoodsReturnRow.Connection = Connection;
                if (dtoSal_GoodsReturnRow.ItemExists(itemCode)) u = true;
            }

            if (!u)
            {
                DTO_Mfg_Bom_Parent dtoMfg_Bom_Parent = new DTO_Mfg_Bom_Parent();
                dtoMfg_Bom_Parent.Connection = Connection;
                // The BOM and product-set tables are matched through IsParentItem and IsChildItem,
                // because ChangeItemCode shows that they hold the item under parent_code or
                // child_code rather than item_code.
                if (dtoMfg_Bom_Parent.IsParentItem(itemCode)) u = true;
            }

            if (!u)
            {
                DTO_Mfg_Bom_Child dtoMfg_Bom_Child = new DTO_Mfg_Bom_Child();
                dtoMfg_Bom_Child.Connection = Connection;
                if (dtoMfg_Bom_Child.IsChildItem(itemCode)) u = true;
            }

            if (!u)
            {
                DTO_Mfg_productSet dtoMfg_productSet = new DTO_Mfg_productSet();
                dtoMfg_productSet.Connection = Connection;
                if (dtoMfg_productSet.IsParentItem(itemCode)) u = true;
            }

            if (!u)
            {
                DTO_Mfg_productSetChild dtoMfg_productSetChild = new DTO_Mfg_productSetChild();
                dtoMfg_productSetChild.Connection = Connection;
                if (dtoMfg_productSetChild.IsChildItem(itemCode)) u = true;
            }

            return u;
        }

        /// <summary>
        /// Checks to prove that item code records already used on other any database tables. (it's mean already transacted for that item) 
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <returns>Return true if already used.</returns>
        public bool AlreadyUsed(string itemCode)
        {
            // An empty exceptTables array makes the extended overload query every table it knows.
            return AlreadyUsed(itemCode, new string[] { });
        }

        /// <summary>
        /// Check to prove that item code records already used on other any database tables. (it's mean already transacted for that item) 
        /// This is an extanded method.
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <param name="exceptTables">What table names in the exceptTables array.</param>
        /// <returns>Return true if already used.</returns>
        public bool AlreadyUsed(string itemCode, string[] exceptTables)
        {
            // Each table is queried unless its exact name appears in exceptTables, and each query
            // joins the shared Transaction when useTransaction is set. Unlike the parameterless
            // overload, the checks do not stop at the first hit, so one call can report several
            // tables.
            bool u = false;

            // Array.IndexOf returns -1 when the name is absent. The comparison is exact and
            // case-sensitive, so a name spelled differently in exceptTables does not skip the
            // table.
            if (Array.IndexOf(exceptTables, "inv_history") < 0)
            {
                DTO_History dtoHistory = new DTO_History();
                dtoHistory.Connection = Connection;
                if (useTransaction) dtoHistory.SetTransaction(Transaction);
                if (dtoHistory.ItemExists(itemCode))
                {
                    u = true;
                    // Every hit passes its own message to add_already_used_message. ChangeItemCode
                    // and SafeDeleteItem read the messages back through
                    // GetAlreadyUsedMessagesString right after calling this method.
                    add_already_used_message("พบว่ามีความเคลื่อนไหวของรหัสสินค้า '" + itemCode + "' แล้ว");
                }
            }

            if (Array.IndexOf(exceptTables, "inv_item_label") < 0)
            {
                DTO_ItemLabel dtoItemLabel = new DTO_ItemLabel();
                dtoItemLabel.Connection = Connection;
                if (useTransaction) dtoItemLabel.SetTransaction(Transaction);
                if (dtoItemLabel.ItemExists(itemCode))
                {
                    u = true;
                    add_already_used_message("พบว่ามีการกำหนดฉลากสินค้าสำหรับสินค้ารหัส '" + itemCode + "' แล้ว");
                }
            }

            if (Array.IndexOf(exceptTables, "inv_item_unit_conv") < 0)
            {
                DTO_ItemUnitConv dtoItemUnitConv = new DTO_ItemUnitConv();
                dtoItemUnitConv.Connection = Connection;
                if (useTransaction) dtoItemUnitConv.SetTransaction(Transaction);
                if (dtoItemUnitConv.ItemExists(itemCode))
                {
                    u = true;
                    add_already_used_message("พบว่ามีการกำหนดค่าการแปลงหน่วยสินค้าของสินค้ารหัส '" + itemCode + "' แล้ว");
                }
            }

            if (Array.IndexOf(exceptTables, "inv_item_unit_data") < 0)
            {
                DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
                dtoItemUnitData.Connection = Connection;
                if (useTransaction) dtoItemUnitData.SetTransaction(Transaction);
                if (dtoItemUnitData.ItemExists(itemCode))
                {
                    u = true;
                    add_already_used_message("พบว่ามีการกำหนดหน่วยนับให้กับสินค้ารหัส '" + itemCode + "' แล้ว");
                }
            }

            if (Array.IndexOf(exceptTables, "inv_item_unit_price") < 0)
            {
                DTO_ItemUnitPrice dtoItemUnitPrice = new DTO_ItemUnitPrice();
                dtoItemUnitPrice.Connection = Connection;
                if (useTransaction) dtoItemUnitPrice.SetTransaction(Transaction);
                if (dtoItemUnitPrice.ItemExists(itemCode))
                {
                    u = true;
                    add_already_used_message("พบว่ามีการใช้รหัสสินค้า '" + itemCode + "' ในตารางข้อมูลราคาขายของสินค้าแล้ว");
                }
            }

            if (Array.IndexOf(exceptTables, "inv_item_level_price") < 0)
            {
                DTO_ItemLevelPrice dtoItemLevelPrice = new DTO_ItemLevelPrice();
                dtoItemLevelPrice.Connection = Connection;
                if (useTransaction) dtoItemLevelPrice.SetTransaction(Transaction);
                if (dtoItemLevelPrice.ItemExists(itemCode))
                {
                    u = true;
                    add_already_used_message("พบว่ามีการใช้รหัสสินค้า '" + itemCode + "' ในตารางข้อมูลราคาขายของสินค้าตามจำนวนแล้ว");
                }
            }

            if (Array.IndexOf(exceptTables, "inv_loc_onhand") < 0)
            {
                DTO_LocOnhand dtoLocOnhand = new DTO_LocOnhand();
                dtoLocOnhand.Connection = Connection;
                if (useTransaction) dtoLocOnhand.SetTransaction(Transaction);
                if (dtoLocOnhand.ItemExists(itemCode))
                {
                    u = true;
                    add_already_used_message("พบว่ามีการสร้างสินค้าคงคลังของรหัสสินค้า '" + itemCode + "' แล้ว");
                }
            }

            if (Array.IndexOf(exceptTables, "inv_lot") < 0)
            {
                DTO_Lot dtoLot = new DTO_Lot();
                dtoLot.Connection = Connection;
                if (useTransaction) dtoLot.SetTransaction(Transaction);
                if (dtoLot.ItemExists(itemCode))
                {
                    u = true;
                    add_already_used_message("พบว่ามีการสร้างล็อตสินค้าของรหัสสินค้า '" + itemCode + "' แล้ว");
                }
            }

            // Parent and child roles in the BOM and product-set tables are checked separately, so
            // an item used both ways produces two messages.
            if (Array.IndexOf(exceptTables, "mfg_bom_parent") < 0)
            {
                DTO_Mfg_Bom_Parent dtoMfg_Bom_Parent = new DTO_Mfg_Bom_Parent();
                dtoMfg_Bom_Parent.Connection = Connection;
                if (useTransaction) dtoMfg_Bom_Parent.SetTransaction(Transaction);
                if (dtoMfg_Bom_Parent.IsParentItem(itemCode))
                {
                    u = true;
                    add_already_used_message("พบว่ามีการใช้รหัสสินค้า '" + itemCode + "' ในสูตรการจัดชุดสินค้าแล้ว");
                }
            }

            if (Array.IndexOf(exceptTables, "mfg_bom_child") < 0)
            {
                DTO_Mfg_Bom_Child dtoMfg_Bom_Child = new DTO_Mfg_Bom_Child();
                dtoMfg_Bom_Child.Connection = Connection;
                if (useTransaction) dtoMfg_Bom_Child.SetTransaction(Transaction);
                if (dtoMfg_Bom_Child.IsChildItem(itemCode))
                {
                    u = true;
                    add_already_used_message("พบว่ามีการใช้รหัสสินค้า '" + itemCode + "' ในสูตรการจัดชุดสินค้าแล้ว");
                }
            }

            if (Array.IndexOf(exceptTables, "mfg_product_set") < 0)
            {
                DTO_Mfg_productSet dtoMfg_productSet = new DTO_Mfg_productSet();
                dtoMfg_productSet.Connection = Connection;
                if (useTransaction) dtoMfg_productSet.SetTransaction(Transaction);
                if (dtoMfg_productSet.IsParentItem(itemCode))
                {
                    u = true;
                    add_already_used_message("พบว่ามีการใช้รหัสสินค้า '" + itemCode + "' ในการจัดชุดสินค้าแล้ว");
                }
            }

            if (Array.IndexOf(exceptTables, "mfg_product_set_child") < 0)
            {
                DTO_Mfg_productSetChild dtoMfg_productSetChild = new DTO_Mfg_productSetChild();
                dtoMfg_productSetChild.Connection = Connection;
                if (useTransaction) dtoMfg_productSetChild.SetTransaction(Transaction);
                if (dtoMfg_productSetChild.IsChildItem(itemCode))
                {
                    u = true;
                    add_already_used_message("พบว่ามีการใช้รหัสสินค้า '" + itemCode + "' ในการจัดชุดสินค้าแล้ว");
                }
            }

            if (Array.IndexOf(exceptTables, "pur_order_detail") < 0)
            {
                DTO_Pur_OrderDetail dtoPur_OrderDetail = new DTO_Pur_OrderDetail();
                dtoPur_OrderDetail.Connection = Connection;
                if (useTransaction) dtoPur_OrderDetail.SetTransaction(Transaction);
                if (dtoPur_OrderDetail.ItemExists(itemCode))
                {
                    u = true;
                    add_already_used_message("พบว่ามีการใช้รหัสสินค้า '" + itemCode + "' ในการสั่งซื้อสินค้าแล้ว");
                }
            }

            if (Array.IndexOf(exceptTables, "pur_reject_detail") < 0)
            {
                DTO_Pur_RejectDetail dtoPur_RejectDetail = new DTO_Pur_RejectDetail();
                dtoPur_RejectDetail.Connection = Connection;
                if (useTransaction) dtoPur_RejectDetail.SetTransaction(Transaction);
                if (dtoPur_RejectDetail.ItemExists(itemCode))
                {
                    u = true;
                    add_already_used_message("พบว่ามีการใช้รหัสสินค้า '" + itemCode + "' เพื่อการส่งคืนสินค้าแล้ว");
                }
            }

            if (Array.IndexOf(exceptTables, "pur_item_receipt") < 0)
            {
                DTO_Pur_ItemReceipt dtoPur_ItemReceipt = new DTO_Pur_ItemReceipt();
                dtoPur_ItemReceipt.Connection = Connection;
                if (useTransaction) dtoPur_ItemReceipt.SetTransaction(Transaction);
                if (dtoPur_ItemReceipt.ItemExists(itemCode))
                {
                    u = true;
                    add_already_used_message("พบว่ามีการใช้รหัสสินค้า '" + itemCode + "' ในการซื้อสินค้าแล้ว");
                }
            }

            if (Array.IndexOf(exceptTables, "sal_invoice_detail") < 0)
            {
                DTO_Sal_InvoiceDetail dtoSal_InvoiceDetail = new DTO_Sal_InvoiceDetail();
                dtoSal_InvoiceDetail.Connection = Connection;
                if (useTransaction) dtoSal_InvoiceDetail.SetTransaction(Transaction);
                if (dtoSal_InvoiceDetail.ItemExists(itemCode))
                {
                    u = true;
                    add_already_used_message("พบว่ามีการขายสินค้ารหัส '" + itemCode + "' แล้ว");
                }
            }

            if (Array.IndexOf(exceptTables, "sal_goodsreturn_row") < 0)
            {
                DTO_GoodsReturnRow dtoGoodsReturnRow = new DTO_GoodsReturnRow();
                dtoGoodsReturnRow.Connection = Connection;
                if (useTransaction) dtoGoodsReturnRow.SetTransaction(Transaction);
                if (dtoGoodsReturnRow.ItemExists(itemCode))
                {
                    u = true;
                    add_already_used_message("พบว่ามีการใช้รหัสสินค้า '" + itemCode + "' เพื่อการรับคืนสินค้าแล้ว");
                }
            }

            if (Array.IndexOf(exceptTables, "sal_product_set_child_label") < 0)
            {
                DTO_Sal_ProductSetChildLabel dTO_Sal_ProductSetChildLabel = new DTO_Sal_ProductSetChildLabel();
                dTO_Sal_ProductSetChildLabel.Connection = Connection;
                if (useTransaction) dTO_Sal_ProductSetChildLabel.SetTransaction(Transaction);
                if (dTO_Sal_ProductSetChildLabel.ItemExists(itemCode))
                {
                    u = true;
                    add_already_used_message("พบว่ามีการใช้รหัสสินค้า '" + itemCode + "' ในฉลากสินค้าจัดชุดแล้ว");
                }
            }

            if (Array.IndexOf(exceptTables, "sys_product_label_itemgroup_list") < 0)
            {
                DTO_Sys_ProductLabelItemGroupList dtoSys_ProductLabelItemGroupList = new DTO_Sys_ProductLabelItemGroupList();
                dtoSys_ProductLabelItemGroupList.Connection = Connection;
                if (useTransaction) dtoSys_ProductLabelItemGroupList.SetTransaction(Transaction);
                if (dtoSys_ProductLabelItemGroupList.ItemExists(itemCode))
                {
                    u = true;
                    add_already_used_message("พบว่ามีการใช้รหัสสินค้า '" + itemCode + "' กำหนดการพิมพ์ฉลากสินค้าแล้ว");
                }
            }

            // True when at least one table that was not excluded holds the item.
            return u;
        }

        /// <summary>
        /// Safe change item code.
        /// </summary>
        /// <param name="fromItemCode">Old item code.</param>
        /// <param name="toItemCode">New item code.</param>
        /// <param name="showAlertMessages">Are you want to show messages.</param>
        /// <returns>Return true if success.</returns>
        public bool ChangeItemCode(string fromItemCode, string toItemCode, bool showAlertMessages)
        {
            // Renames an item in three stages. It validates both codes, optionally checks usage
            // and asks the user to confirm, and then rewrites the code in every related table, the
            // photo file and finally the inv_item row. It returns false for a missing source, an
            // existing target, a No answer or any exception.
            bool i = true;

            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = Connection;
            if (useTransaction) dtoItem.SetTransaction(Transaction);

            // The source check always shows its own warning when the code is missing, whatever
            // showAlertMessages says. The target check below still runs, so both problems can be
            // reported in one call.
            if (!this.CheckItemExists(fromItemCode, true)) i = false;

            // A target code already present in inv_item blocks the rename, so that two items never
            // end up merged under one code.
            if (dtoItem.ItemExists(toItemCode))
            {
                i = false;
                if (showAlertMessages)
                {
                    MessageBox.Show("พบว่ามีการใช้รหัสสินค้า '" + toItemCode + "' อยู่แล้ว ไม่สามารถเปลี่ยนรหัสได้",
                        APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }

            if (i)
            {
                // cancelFlag stays true to let the rename run and becomes false only when the user
                // answers No. With showAlertMessages false, no usage check or prompt happens and
                // the rename goes ahead directly.
                bool cancelFlag = true;

                if (showAlertMessages)
                {
                    // Tables named here are left out of the AlreadyUsed check. Any table that is
                    // still checked and holds the code adds its message to the confirmation
                    // prompt.
                    string[] exceptTables = new string[] { 
                        "inv_history", "inv_item_label", "inv_item_unit_conv", "inv_item_unit_data", 
                        "inv_item_unit_price", "inv_item_level_price", "inv_loc_onhand", "inv_lot", 
                        "pur_order_detail", "pur_reject_detail", "pur_item_receipt", 
                        "sal_invoice_detail", "sal_goodsreturn_row", "mfg_bom_parent", 
                        "mfg_bom_child", "mfg_product_set", "mfg_product_set_child", 
                        "sys_product_label_itemgroup_list", "sal_product_set_child_label" };

                    if (AlreadyUsed(fromItemCode, exceptTables))
                    {
                        // The prompt's default button is No (Button2), so pressing Enter leaves
                        // the data unchanged and makes the method return false.
                        if (MessageBox.Show(
                            this.GetAlreadyUsedMessagesString() + Environment.NewLine + Environment.NewLine +
                            "* แน่ใจหรือไม่ว่าต้องการเปลี่ยนรหัสสินค้าจาก '" + fromItemCode + "' เป็น '" + toItemCode + "' ?" + Environment.NewLine +
                            "     ตอบ Yes - โปรแกรมจะทำการเปลี่ยนรหัสสินค้าให้ในทุก ๆ ตารางข้อมูลที่เกี่ยวข้องเพื่อให้คงความสอดคล้องกัน" + Environment.NewLine +
                            "     ตอบ No  - โปรแกรมจะไม่ทำการเปลี่ยนแปลงใด ๆ",
                            "คำเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            cancelFlag = false;
                            i = false;
                        }
                    }
                }

                if (cancelFlag)
                {
                    // change id from all related tables.
                    form_Progress formProgress = null;
                    try
                    {
                        // activate form 'Progress'.
                        formProgress = new form_Progress();
                        formProgress.Text = "เปลี่ยนรหัสสินค้า";
                        formProgress.ProgressMessage = "กำลังทำการปรับแก้รหัสสินค้าในฐานข้อมูล...";
                        // A step of 10 with a Maximum of 200 gives 20 steps: one for each of the
                        // 19 related tables below and one for the final inv_item update, so the
                        // bar ends exactly full.
                        formProgress.Value = 0;
                        formProgress.Step = 10;
                        formProgress.Maximum = 200;
                        formProgress.Show();
                        formProgress.Refresh();

                        // Related tables are rewritten before the inv_item row itself, so the item
                        // row keeps the old code until every reference has moved. Each call hands
                        // ChangeId the table name, its key column and the old and new codes.
                        string tableName = "inv_history";
                        string[] keyFields = new string[] { "item_code" };
                        this.ChangeId(tableName, keyFields, fromItemCode, toItemCode);
                        formProgress.PerformStep(); formProgress.RefreshProgressBar();

                        tableName = "inv_item_label";
                        keyFields = new string[] { "item_code" };
                        this.ChangeId(tableName, keyFields, fromItemCode, toItemCode);
                        formProgress.PerformStep(); formProgress.RefreshProgressBar();

                        tableName = "inv_item_unit_conv";
                        keyFields = new string[] { "item_code" };
                        this.ChangeId(tableName, keyFields, fromItemCode, toItemCode);
                        formProgress.PerformStep(); formProgress.RefreshProgressBar();

                        tableName = "inv_item_unit_data";
                        keyFields = new string[] { "item_code" };
                        this.ChangeId(tableName, keyFields, fromItemCode, toItemCode);
                        formProgress.PerformStep(); formProgress.RefreshProgressBar();

                        tableName = "inv_item_unit_price";
                        keyFields = new string[] { "item_code" };
                        this.ChangeId(tableName, keyFields, fromItemCode, toItemCode);
                        formProgress.PerformStep(); formProgress.RefreshProgressBar();

                        tableName = "inv_item_level_price";
                        keyFields = new string[] { "item_code" };
                        this.ChangeId(tableName, keyFields, fromItemCode, toItemCode);
                        formProgress.PerformStep(); formProgress.RefreshProgressBar();

                        tableName = "inv_loc_onhand";
                        keyFields = new string[] { "item_code" };
                        this.ChangeId(tableName, keyFields, fromItemCode, toItemCode);
                        formProgress.PerformStep(); formProgress.RefreshProgressBar();

                        tableName = "inv_lot";
                        keyFields = new string[] { "item_code" };
                        this.ChangeId(tableName, keyFields, fromItemCode, toItemCode);
                        formProgress.PerformStep(); formProgress.RefreshProgressBar();

                        tableName = "pur_order_detail";
                        keyFields = new string[] { "item_code" };
                        this.ChangeId(tableName, keyFields, fromItemCode, toItemCode);
                        formProgress.PerformStep(); formProgress.RefreshProgressBar();

                        tableName = "pur_reject_detail";
                        keyFields = new string[] { "item_code" };
                        this.ChangeId(tableName, keyFields, fromItemCode, toItemCode);
                        formProgress.PerformStep(); formProgress.RefreshProgressBar();

                        tableName = "pur_item_receipt";
                        keyFields = new string[] { "item_code" };
                        this.ChangeId(tableName, keyFields, fromItemCode, toItemCode);
                        formProgress.PerformStep(); formProgress.RefreshProgressBar();

                        tableName = "sal_invoice_detail";
                        keyFields = new string[] { "item_code" };
                        this.ChangeId(tableName, keyFields, fromItemCode, toItemCode);
                        formProgress.PerformStep(); formProgress.RefreshProgressBar();

                        tableName = "sal_goodsreturn_row";
                        keyFields = new string[] { "item_code" };
                        this.ChangeId(tableName, keyFields, fromItemCode, toItemCode);
                        formProgress.PerformStep(); formProgress.RefreshProgressBar();

                        // Manufacturing tables store the item as parent_code or child_code, so
                        // those column names are passed instead of item_code.
                        tableName = "mfg_bom_parent";
                        keyFields = new string[] { "parent_code" };
                        this.ChangeId(tableName, keyFields, fromItemCode, toItemCode);
                        formProgress.PerformStep(); formProgress.RefreshProgressBar();

                        tableName = "mfg_bom_child";
                        keyFields = new string[] { "child_code" };
                        this.ChangeId(tableName, keyFields, fromItemCode, toItemCode);
                        formProgress.PerformStep(); formProgress.RefreshProgressBar();

                        tableName = "mfg_product_set";
                        keyFields = new string[] { "parent_code" };
                        this.ChangeId(tableName, keyFields, fromItemCode, toItemCode);
                        formProgress.PerformStep(); formProgress.RefreshProgressBar();

                        tableName = "mfg_product_set_child";
                        keyFields = new string[] { "child_code" };
                        this.ChangeId(tableName, keyFields, fromItemCode, toItemCode);
                        formProgress.PerformStep(); formProgress.RefreshProgressBar();

                        tableName = "sys_product_label_itemgroup_list";
                        keyFields = new string[] { "item_code" };
                        this.ChangeId(tableName, keyFields, fromItemCode, toItemCode);
                        formProgress.PerformStep(); formProgress.RefreshProgressBar();

                        // This label table is keyed by child_code, like the manufacturing child
                        // tables.
                        tableName = "sal_product_set_child_label";
                        keyFields = new string[] { "child_code" };
                        this.ChangeId(tableName, keyFields, fromItemCode, toItemCode);
                        formProgress.PerformStep(); formProgress.RefreshProgressBar();

                        // change photo filename.
                        string fromPhotoFileName = dtoItem.GetPhotoFileName(fromItemCode);
                        // The new photo name is toItemCode, a dot and whatever GetFileExt returns
                        // for the old name. The file stays in APP_Config.Directory_ImageProduct;
                        // only its name changes.
                        string photoExt = UTIL_File.GetFileExt(fromPhotoFileName);
                        string toPhotoFileName = toItemCode + "." + photoExt;
                        string fromPhotoPath = APP_Config.Directory_ImageProduct + fromPhotoFileName;
                        string toPhotoPath = APP_Config.Directory_ImageProduct + toPhotoFileName;

                        // The file is renamed and photo_filename is rewritten only when the old
                        // file exists on disk. Otherwise the stored file name is left as it was.
                        if (File.Exists(fromPhotoPath))
                        {
                            UTIL_File.FileRename(fromPhotoPath, toPhotoPath);
                            dtoItem.SetValue("photo_filename", toPhotoFileName);
                        }

                        // item_code and, when set, photo_filename are both staged on dtoItem
                        // before this single Update, whose condition still uses the old code, so
                        // both columns change in one statement.
                        dtoItem.SetValue("item_code", toItemCode);
                        dtoItem.Update("item_code='" + sql_text(fromItemCode) + "'");
                        formProgress.PerformStep(); formProgress.RefreshProgressBar();

                        // The progress form is closed here on success. The catch block closes it
                        // on failure, which is why formProgress is declared outside the try.
                        formProgress.Close();
                        formProgress.Dispose();
                    }
                    catch (Exception ex)
                    {
                        // Any failure returns false; the progress form is closed and the error is
                        // shown when messages are enabled.
                        i = false;
                        if (formProgress != null)
                        {
                            formProgress.Close();
                            formProgress.Dispose();
                        }
                        if (showAlertMessages)
                        {
                            MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }

            return i;
        }

        /// <summary>
        /// Codes that could not be deleted during a batch started by StartDeleteItems. It grows by
        /// one slot per failure and is never shrunk except by StartDeleteItems.
        /// </summary>
        private string[] cannotDeleteItems = new string[] { };

        /// <summary>
        /// Start on begin of delete items such as BEGIN...END process.
        /// </summary>
        public void StartDeleteItems()
        {
            // Empties the list before a batch of SafeDeleteItem calls, so CannotDeleteItems
            // afterwards reports only that batch.
            Array.Resize(ref cannotDeleteItems, 0);
        }

        /// <summary>
        /// Safe delete ITME
        /// </summary>
        /// <param name="ItemCode">รหัสสินค้า</param>
        /// <param name="AlreadyUsedAlert">Show alert message when the item is already used.</param>
        /// <returns>ส่งค่ากลับเป็น True=ถ้าสามารถลบข้อมูลได้สำเร็จ</returns>
        public bool SafeDeleteItem(string ItemCode, bool AlreadyUsedAlert)
        {
            // Deletes an item only when no blocking table references it. It first removes the
            // item's unit conversion, unit data, unit price, level price and label group rows, and
            // then the inv_item row. Usage in those five tables does not block deletion, because
            // they are deleted together with the item.
            bool i = true;

            if (!this.CheckItemExists(ItemCode, true)) i = false;

            if (i)
            {
                if (this.AlreadyUsed(ItemCode, new string[] {
                    "inv_item_unit_conv", "inv_item_unit_data", "inv_item_unit_price", "inv_item_level_price", 
                    "sys_product_label_itemgroup_list" }))
                {
                    // The code is listed in CannotDeleteItems whether or not the alert is shown.
                    // Only with AlreadyUsedAlert true does the method also return false and show
                    // the collected messages. With false it returns true although nothing was
                    // deleted, and the listing is then the only sign of the failure.
                    int n = cannotDeleteItems.Length;
                    Array.Resize(ref cannotDeleteItems, n + 1);
                    cannotDeleteItems[n] = ItemCode;
                    if (AlreadyUsedAlert)
                    {
                        i = false;
                        MessageBox.Show(GetAlreadyUsedMessagesString() + Environment.NewLine + Environment.NewLine +
                            "(ไม่สามารถลบรายการสินค้าได้ กรุณาใช้วิธีระงับการใช้แทนการลบ)",
                            APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Question);
                    }
                }
                else
                {
                    // delete subordinate datas
                    try
                    {
                        // Subordinate rows are removed before the item row, so no row is left
                        // pointing at a deleted item. These deletes and DeleteItem are not given
                        // the shared Transaction, and nothing here undoes deletes that already ran
                        // if a later one throws.
                        DTO_ItemUnitConv dtoItemUnitConv = new DTO_ItemUnitConv();
                        dtoItemUnitConv.Connection = Connection;
                        dtoItemUnitConv.Delete("item_code='" + sql_text(ItemCode) + "'");

                        DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
                        dtoItemUnitData.Connection = Connection;
                        dtoItemUnitData.Delete("item_code='" + sql_text(ItemCode) + "'");

                        DTO_ItemUnitPrice dtoItemUnitPrice = new DTO_ItemUnitPrice();
                        dtoItemUnitPrice.Connection = Connection;
                        dtoItemUnitPrice.Delete("item_code='" + sql_text(ItemCode) + "'");

                        DTO_ItemLevelPrice dtoItemLevelPrice = new DTO_ItemLevelPrice();
                        dtoItemLevelPrice.Connection = Connection;
                        dtoItemLevelPrice.Delete("item_code='" + sql_text(ItemCode) + "'");

                        DTO_Sys_ProductLabelItemGroupList dtoSys_ProductLabelItemGroupList = new DTO_Sys_ProductLabelItemGroupList();
                        dtoSys_ProductLabelItemGroupList.Connection = Connection;
                        dtoSys_ProductLabelItemGroupList.Delete("item_code='" + sql_text(ItemCode) + "'");

                        DTO_Item dtoItem = new DTO_Item();
                        dtoItem.Connection = Connection;
                        // The method's result is DeleteItem's result once the subordinate deletes
                        // have completed without an exception.
                        i = dtoItem.DeleteItem(ItemCode);
                    }
                    catch (Exception ex)
                    {
                        // On any exception the code is listed as not deleted, and the error text
                        // is always shown, independent of AlreadyUsedAlert.
                        i = false;

                        int n = cannotDeleteItems.Length;
                        Array.Resize(ref cannotDeleteItems, n + 1);
                        cannotDeleteItems[n] = ItemCode;

                        MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            return i;
        }

        /// <summary>
        /// Safe delete ITEM. The odd behavior on error situation (refer to SafeDeleteItem(ItemCode, true) also).
        /// In this situation, always add code into CannotDeleteItems list.
        /// </summary>
        /// <param name="ItemCode">Item code.</param>
        /// <returns>Return true if success.</returns>
        public bool SafeDeleteItem(string ItemCode)
        {
            // Always alerts, so an item in use yields false together with the listing in
            // CannotDeleteItems.
            return SafeDeleteItem(ItemCode, true);
        }

        #endregion

        #region retriving methods

        /// <summary>
        /// An extended method for retrive both item data and several referenced properties.
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <returns>Return ItemAttributes type that custom define.</returns>
        public ItemAttributes GetItemAttributes(string itemCode)
        {
            // Reads every column of the inv_item row for the code and copies selected ones into an
            // ItemAttributes value. When no row matches, the value is returned as it was
            // constructed, with ItemCode not set. The generic-name lookup then adds GenericName.
            ItemAttributes iA = new ItemAttributes();

            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = Connection;
            if (useTransaction) dtoItem.SetTransaction(Transaction);
            string[] fields = new string[] { "*" };
            DataTable dataTable = dtoItem.GetDataTable(fields, "item_code='" + sql_text(itemCode) + "'");
            if (dataTable.Rows.Count > 0)
            {
                iA.ItemCode = itemCode;
                iA.TradeName = dataTable.Rows[0]["trade_name"].ToString();
                iA.GenericNameId = UTIL_Data.ToInt32(dataTable.Rows[0]["generic_name_id"]);
                iA.BarCode = dataTable.Rows[0]["barcode"].ToString();
                iA.MedTypeId = dataTable.Rows[0]["med_type_id"].ToString();
                iA.IsLotControl = Convert.ToBoolean(dataTable.Rows[0]["is_lot_control"]);
                iA.PurUnitId = dataTable.Rows[0]["pur_unit_id"].ToString();
                iA.SalUnitId = dataTable.Rows[0]["sal_unit_id"].ToString();
                iA.DaysLeadTime = Convert.ToInt32(dataTable.Rows[0]["days_lead_time"]);
                iA.PhotoFileName = dataTable.Rows[0]["photo_filename"].ToString();
                iA.IsSuppress = Convert.ToBoolean(dataTable.Rows[0]["is_suppress"]);
                iA.CreateBy = dataTable.Rows[0]["create_by"].ToString();
                iA.CreateDate = UTIL_Data.ToDateTime(dataTable.Rows[0]["create_date"]);
                iA.LastDate = UTIL_Data.ToDateTime(dataTable.Rows[0]["last_date"]);
            }

            // The generic name is looked up only for a positive id that also exists in the
            // generic-name table; otherwise GenericName keeps whatever ItemAttributes starts with.
            if (iA.GenericNameId > 0)
            {
                DTO_GenName dtoGenName = new DTO_GenName();
                dtoGenName.Connection = Connection;
                if (useTransaction) dtoGenName.SetTransaction(Transaction);
                if (dtoGenName.GenericNameIdExists(iA.GenericNameId))
                {
                    iA.GenericName = dtoGenName.GetGenericName(iA.GenericNameId);
                }
            }

            return iA;
        }

        /// <summary>
        /// A method for retrive item unit data on the 'inv_item_unit_data' table.
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <param name="unitId">Unit id.</param>
        /// <returns>Return ItemUnitData type that custom define.</returns>
        public ItemUnitData GetItemUnitData(string itemCode, string unitId)
        {
            // Returns onhand, lot size, reorder point, cost and two price columns for one item and
            // unit from inv_item_unit_data. When no row matches, the returned value is left as
            // constructed, with ItemCode and UnitId unset.
            ItemUnitData iUD = new ItemUnitData();

            DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
            dtoItemUnitData.Connection = Connection;
            if (useTransaction) dtoItemUnitData.SetTransaction(Transaction);
            string[] fields = new string[] { "*" };
            DataTable dataTable = dtoItemUnitData.GetDataTable(fields, "item_code='" + sql_text(itemCode) + "' AND unit_id='" + sql_text(unitId) + "'");
            if (dataTable.Rows.Count > 0)
            {
                iUD.ItemCode = itemCode;
                iUD.UnitId = unitId;
                iUD.ItemOnhand = Convert.ToDecimal(dataTable.Rows[0]["item_onhand"]);
                iUD.LotSize = Convert.ToDecimal(dataTable.Rows[0]["lot_size"]);
                iUD.ReorderPoint = Convert.ToDecimal(dataTable.Rows[0]["reorder_point"]);
                iUD.ItemUnitCost = Convert.ToDecimal(dataTable.Rows[0]["item_unit_cost"]);
                // The columns ending in r and w are read into the retail and wholesale price
                // fields respectively.
                iUD.ItemUnitPriceRetail = Convert.ToDecimal(dataTable.Rows[0]["item_unit_pricer"]);
                iUD.ItemUnitPriceWholesale = Convert.ToDecimal(dataTable.Rows[0]["item_unit_pricew"]);
            }

            return iUD;
        }

        /// <summary>
        /// A method for retrive lot unit data on the 'inv_lot_unit_data' table.
        /// </summary>
        /// <param name="lotNo">Lot number.</param>
        /// <param name="unitId">Unit id.</param>
        /// <returns>Return LotUnitData type that custom define.</returns>
        public LotUnitData GetLotUnitData(string lotNo, string unitId)
        {
            // Same pattern as GetItemUnitData, but keyed by lot number and unit in the lot unit
            // data table. A missing row leaves the returned value as constructed.
            LotUnitData lUD = new LotUnitData();

            DTO_LotUnitData dtoLotUnitData = new DTO_LotUnitData();
            dtoLotUnitData.Connection = Connection;
            if (useTransaction) dtoLotUnitData.SetTransaction(Transaction);
            string[] fields = new string[] { "*" };
            DataTable dataTable = dtoLotUnitData.GetDataTable(fields, "lot_no='" + sql_text(lotNo) + "' AND unit_id='" + sql_text(unitId) + "'");
            if (dataTable.Rows.Count > 0)
            {
                lUD.LotNo = lotNo;
                lUD.UnitId = unitId;
                lUD.LotOnhand = Convert.ToDecimal(dataTable.Rows[0]["lot_onhand"]);
                lUD.LotUnitCost = Convert.ToDecimal(dataTable.Rows[0]["lot_unit_cost"]);
                lUD.LotUnitPriceRetail = Convert.ToDecimal(dataTable.Rows[0]["lot_unit_pricer"]);
                lUD.LotUnitPriceWholesale = Convert.ToDecimal(dataTable.Rows[0]["lot_unit_pricew"]);
            }

            return lUD;
        }

        /// <summary>
        /// Get available (on hand) items array into the store.
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <returns>Return ItemAvailableInfo type array.</returns>
        public ItemAvailableInfo[] GetItemAvailable(string itemCode)
        {
            // Lists stock for one item summed per unit and location, with the unit's local
            // description. Rows whose loc_onhand is zero are left out. Example: two lot rows of 5
            // and 3 in the same unit and location give one entry with Qty 8.
            ItemAvailableInfo[] iAI = new ItemAvailableInfo[] { };

            DTO_LocOnhand dtoLocOnhand = new DTO_LocOnhand();
            dtoLocOnhand.Connection = Connection;
            if (useTransaction) dtoLocOnhand.SetTransaction(Transaction);
            // Grouping by unit, unit description and location collapses lots and owners, so
            // per-lot detail is not visible in the result.
            dtoLocOnhand.GroupByFields = new string[] { "a.unit_id", "b.unit_desc_local", "a.loc_id" };
            string[] tables = new string[] { "inv_unit" };
            string[] joinFields = new string[] { "a.unit_id", "b.unit_id" };
            JoinType[] joins = new JoinType[] { JoinType.Join };
            string[] fields = new string[] { "SUM(a.loc_onhand) AS sum_of_qty", "a.unit_id", "b.unit_desc_local AS unit_desc", "a.loc_id" };
            string where = "a.item_code='" + sql_text(itemCode) + "' AND a.loc_onhand<>0";
            // Results are ordered by location and then by unit description, so all units of one
            // location appear together.
            DataTable dataTable = dtoLocOnhand.GetJoinDataTable(tables, joinFields, joins, fields, where, 
                new string[] { "a.loc_id", "b.unit_desc_local" });
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                // The result array grows by one slot per row through Array.Resize, which copies
                // the existing entries each time; the new slot is then filled field by field.
                int n = iAI.Length;
                Array.Resize(ref iAI, n + 1);
                iAI[n].Qty = UTIL_Data.ToDecimal(dataTable.Rows[i]["sum_of_qty"]);
                iAI[n].UnitId = dataTable.Rows[i]["unit_id"].ToString();
                iAI[n].UnitDesc = dataTable.Rows[i]["unit_desc"].ToString();
                iAI[n].LocationId = dataTable.Rows[i]["loc_id"].ToString();
            }

            return iAI;
        }

        /// <summary>
        /// Get most frequent used location Id.
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <returns>Return Store location Id string.</returns>
        public string GetMostFrequentLocId(string itemCode)
        {
            // Returns the location that holds the most loc_onhand rows with positive stock for the
            // item, or an empty string when the item has none.
            string locId = string.Empty;

            DTO_LocOnhand dtoLocOnhand = new DTO_LocOnhand();
            dtoLocOnhand.Connection = Connection;
            if (useTransaction) dtoLocOnhand.SetTransaction(Transaction);

            string[] fields = new string[] { "loc_id", "COUNT(loc_id) AS loc_id_count" };
            string wherePart = "item_code='" + sql_text(itemCode) + "' AND loc_onhand>0";
            // GROUP BY is appended to the where text so it follows the condition in the generated
            // SQL. The count tallies rows, not quantities: a location with three positive lot rows
            // counts 3 even if each holds one unit, and beats a location with one row of 100.
            string orderGroupPart = " GROUP BY loc_id";

            string[] orderFields = new string[] { "loc_id_count" };
            // Only one row comes back after ordering by the count, and its loc_id is the result.
            dtoLocOnhand.SetLimit(1);
            DataTable dataTable = dtoLocOnhand.GetDataTable(fields, wherePart + orderGroupPart, orderFields, true);
            if (dataTable.Rows.Count > 0)
            {
                locId = dataTable.Rows[0]["loc_id"].ToString();
            }

            return locId;
        }

        /// <summary>
        /// Get appropriate reorder point with an absolute unit.
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <returns>Return quantity and unit name in a type of QuantitativeData.</returns>
        public QuantitativeData GetAppropriateReorderPoint(string itemCode)
        {
            // Finds a reorder point for the item from unit data rows whose reorder_point is
            // positive. With exactly one such row, that row's value and unit are returned. With
            // several, the value is restated in the unit that the scale_order 1 conversion row
            // converts into. The result is zero with empty unit fields when nothing qualifies.
            QuantitativeData qD = new QuantitativeData();
            qD.Quantity = 0;
            qD.UnitId = string.Empty;
            qD.UnitDesc = string.Empty;

            DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
            dtoItemUnitData.Connection = Connection;
            string[] tables = new string[] { "inv_unit" };
            string[] joinFields = new string[] { "unit_id", "unit_id" };
            JoinType[] joins = new JoinType[] { JoinType.Join };
            string[] fields = new string[] { "a.unit_id", "a.reorder_point", "b.unit_desc_local AS unit_desc" };
            string where = "a.item_code='" + sql_text(itemCode) + "' AND a.reorder_point>0";
            DataTable dataTable = dtoItemUnitData.GetJoinDataTable(tables, joinFields, joins, fields, where);
            if (dataTable.Rows.Count > 0)
            {
                // With several units carrying reorder points, the value comes from
                // VO_Unit.GetAbsoluteReorderPoint for the to_unit_id of the item's scale_order 1
                // conversion row. If that row is missing, the defaults stay.
                if (dataTable.Rows.Count > 1)
                {
                    DTO_ItemUnitConv dtoItemUnitConv = new DTO_ItemUnitConv();
                    dtoItemUnitConv.Connection = Connection;
                    VO_Unit vUnit = new VO_Unit();
                    vUnit.Connection = Connection;
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        // find absolute item
                        tables = new string[] { "inv_unit" };
                        joinFields = new string[] { "to_unit_id", "unit_id" };
                        joins = new JoinType[] { JoinType.Join };
                        fields = new string[] { "a.item_code", "a.to_unit_id", "b.unit_desc_local AS to_unit_desc" };
                        where = "a.item_code='" + sql_text(itemCode) + "' AND a.scale_order=1";
                        DataTable unitConvTable = dtoItemUnitConv.GetJoinDataTable(tables, joinFields, joins, fields, where);
                        if (unitConvTable.Rows.Count > 0)
                        {
                            decimal reorderPoint = vUnit.GetAbsoluteReorderPoint(unitConvTable.Rows[0]["item_code"].ToString(), 
                                unitConvTable.Rows[0]["to_unit_id"].ToString());
                            // Math.Round on a decimal rounds midpoints to even. Example: 2.345
                            // with QtyDecimal 2 gives 2.34.
                            qD.Quantity = Math.Round(reorderPoint, APP_Config.QtyDecimal);
                            qD.UnitId = unitConvTable.Rows[0]["to_unit_id"].ToString();
                            qD.UnitDesc = unitConvTable.Rows[0]["to_unit_desc"].ToString();
                        }
                    }
                }
                else
                {
                    // Single-row case: the stored reorder point is returned in its own unit,
                    // rounded to APP_Config.QtyDecimal.
                    qD.Quantity = Math.Round(UTIL_Data.ToDecimal(dataTable.Rows[0]["reorder_point"]), APP_Config.QtyDecimal);
                    qD.UnitId = dataTable.Rows[0]["unit_id"].ToString();
                    qD.UnitDesc = dataTable.Rows[0]["unit_desc"].ToString();
                }
            }

            return qD;
        }

        /// <summary>
        /// Get purchasing unit Id lot size.
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <returns>Return lot size.</returns>
        public decimal GetPurchasingUnitLotSize(string itemCode)
        {
            // Runs two lookups: the item's purchase unit from inv_item, then that unit's lot size
            // from unit data. Neither lookup joins the shared Transaction.
            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = Connection;
            DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
            dtoItemUnitData.Connection = Connection;
            string purUnitId = dtoItem.GetPurchaseUnitId(itemCode);
            return dtoItemUnitData.GetLotSize(itemCode, purUnitId);
        }

        /// <summary>
        /// Get Item unit price for sale unit specifing in Item attribute,
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <param name="customerTypeNumber">Number of customer types.</param>
        /// <param name="customerTypes">Array of customer types id.</param>
        /// <returns>Return item unit prices, one for each customer type.</returns>
        public decimal[] GetItemUnitPriceForSaleUnit(string itemCode, int customerTypeNumber, string[] customerTypes)
        {
            // One price per customer type slot, always customerTypeNumber long. A negative
            // customerTypeNumber makes the array allocation throw OverflowException.
            decimal[] prices = new decimal[customerTypeNumber];

            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = Connection;
            string unitId = dtoItem.GetSaleUnitId(itemCode);
            DTO_ItemUnitPrice dtoItemUnitPrice = new DTO_ItemUnitPrice();
            dtoItemUnitPrice.Connection = Connection;
            // Slots past the end of customerTypes, or holding an empty id, stay 0. Example:
            // customerTypeNumber 3 with types {"R", ""} gives the R price followed by 0 and 0.
            for (int i = 0; i < customerTypeNumber; i++)
            {
                prices[i] = 0;
                if (i < customerTypes.Length)
                {
                    if (customerTypes[i] != string.Empty)
                    {
                        prices[i] = dtoItemUnitPrice.GetItemUnitPrice(itemCode, unitId, customerTypes[i]);
                    }
                }
            }

            return prices;
        }

        /// <summary>
        /// Get Item unit price for sale unit specifing in Item attribute,
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <param name="customerTypeNumber">Number of customer types.</param>
        /// <returns>Return item unit prices, one for each customer type.</returns>
        public decimal[] GetItemUnitPriceForSaleUnit(string itemCode, int customerTypeNumber)
        {
            // Loads the customer type ids from DTO_CustomerType and uses them, in the order
            // returned, as the price slots.
            DTO_CustomerType dtoCustomerType = new DTO_CustomerType();
            dtoCustomerType.Connection = Connection;
            string[] customerTypes = dtoCustomerType.GetCustomerTypes();

            return GetItemUnitPriceForSaleUnit(itemCode, customerTypeNumber, customerTypes);
        }

        /// <summary>
        /// Get Item level price List.
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <returns>Retuen list of price type.</returns>
        public ItemLevelPriceInfo[] GetItemLevelPriceForSaleUnit(string itemCode)
        {
            // Returns the quantity-break prices of the item's sale unit ordered by min_qty, or an
            // empty array when none exist. Each entry pairs a minimum quantity with its amount.
            ItemLevelPriceInfo[] itemLevelPrice = new ItemLevelPriceInfo[] { };

            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = Connection;
            string unitId = dtoItem.GetSaleUnitId(itemCode);
            DTO_ItemLevelPrice dtoItemLevelPrice = new DTO_ItemLevelPrice();
            dtoItemLevelPrice.Connection = Connection;
            string[] fields = new string[] { "min_qty", "item_level_amount" };
            string where = "item_code='" + sql_text(itemCode) + "' AND unit_id='" + sql_text(unitId) + "'";
            string[] orderFields = new string[] { "min_qty" };
            DataTable dataTable = dtoItemLevelPrice.GetDataTable(fields, where, orderFields);
            if (dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    int n = itemLevelPrice.Length;
                    Array.Resize(ref itemLevelPrice, n + 1);
                    itemLevelPrice[n].MinQty = UTIL_Data.ToDecimal(dataTable.Rows[i]["min_qty"]);
                    itemLevelPrice[n].ItemLevelAmount = UTIL_Data.ToDecimal(dataTable.Rows[i]["item_level_amount"]);
                }
            }

            return itemLevelPrice;
        }

        /// <summary>
        /// Linear search by unit id. It returns the index of the first match, or -1 when the unit
        /// is not yet in the list.
        /// </summary>
        private int find_item_unit_conversion(ref ItemUnitConversion[] itemUnitConversions, string unitId)
        {
            int i = -1;

            for (int n = 0; n < itemUnitConversions.Length; n++)
            {
                if (itemUnitConversions[n].UnitId == unitId)
                {
                    i = n;
                    break;
                }
            }

            return i;
        }

        /// <summary>
        /// Get smallest unit id value.
        /// </summary>
        /// <returns>Return unit id.</returns>
        public string GetSmallestUnitId()
        {
            // Uses the instance's itemCode, which SetTransactionItemInfo or the constructor may
            // have set.
            return GetSmallestUnitId(itemCode);
        }

        /// <summary>
        /// Get smallest unit id value.
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <returns>Return unit id.</returns>
        public string GetSmallestUnitId(string itemCode)
        {
            // The smallest unit is taken to be the to_unit_id of the scale_order 1 conversion row.
            // Without conversion rows, the first unit data row's unit is used, and with neither
            // the result is an empty string.
            string unitId = string.Empty;

            DTO_ItemUnitConv dtoItemUnitConv = new DTO_ItemUnitConv();
            dtoItemUnitConv.Connection = Connection;
            if (useTransaction) dtoItemUnitConv.SetTransaction(Transaction);
            string[] fields = new string[] { "to_unit_id" };
            string where = "item_code='" + sql_text(itemCode) + "' AND scale_order=1";
            DataTable dataTable = dtoItemUnitConv.GetDataTable(fields, where);
            if (dataTable.Rows.Count > 0)
            {
                unitId = dataTable.Rows[0]["to_unit_id"].ToString();
            }
            else
            {
                DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
                dtoItemUnitData.Connection = Connection;
                if (useTransaction) dtoItemUnitData.SetTransaction(Transaction);
                fields = new string[] { "unit_id" };
                where = "item_code='" + sql_text(itemCode) + "'";
                DataTable unitDataTable = dtoItemUnitData.GetDataTable(fields, where);
                if (unitDataTable.Rows.Count > 0)
                {
                    unitId = unitDataTable.Rows[0]["unit_id"].ToString();
                }
            }

            return unitId;
        }

        /// <summary>
        /// Get link uinit conversions; retrive from unit conversion, if not found retrive from unit data.
        /// </summary>
        /// <returns>Returns array of custom type ItemUnitConversion.</returns>
        public ItemUnitConversion[] GetItemUnitConversions()
        {
            return GetItemUnitConversions(itemCode);
        }

        /// <summary>
        /// Get link uinit conversions; retrive from unit conversion, if not found retrive from unit data.
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <returns>Returns array of custom type ItemUnitConversion.</returns>
        public ItemUnitConversion[] GetItemUnitConversions(string itemCode)
        {
            // Builds a flat list of the item's units, each with an order number and a factor
            // relative to the first unit listed. Conversion rows are read in scale_order order.
            // Without conversion rows, the single unit data unit is returned with factor 1, and
            // with no data at all the array is empty.
            ItemUnitConversion[] itemUnitConversions = new ItemUnitConversion[] { };

            DTO_ItemUnitConv dtoItemUnitConv = new DTO_ItemUnitConv();
            dtoItemUnitConv.Connection = Connection;
            if (useTransaction) dtoItemUnitConv.SetTransaction(Transaction);
            string[] fields = new string[] { "*" };
            string where = "item_code='" + sql_text(itemCode) + "'";
            string[] orderFields = new string[] { "scale_order" };
            DataTable dataTable = dtoItemUnitConv.GetDataTable(fields, where, orderFields);
            if (dataTable.Rows.Count > 0)
            {
                // sort unit and rebuild factor
                int n = 0;
                // Each row links from_unit_id to to_unit_id by factor. A to_unit not yet listed
                // starts a chain with factor 1 and is followed by its from_unit. A listed to_unit
                // only adds the from_unit, whose factor is multiplied by the factor already stored
                // for the to_unit. Example: PCS from BOX 10, then BOX from CASE 12, gives PCS 1,
                // BOX 10, CASE 120, with orders 1 to 3.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    int r = find_item_unit_conversion(ref itemUnitConversions, dataTable.Rows[i]["to_unit_id"].ToString());
                    if (r < 0)
                    {
                        int x = itemUnitConversions.Length;
                        Array.Resize(ref itemUnitConversions, x + 1);
                        n++;
                        itemUnitConversions[x].UnitId = dataTable.Rows[i]["to_unit_id"].ToString();
                        itemUnitConversions[x].Order = n;
                        itemUnitConversions[x].Factor = 1;
                        x = itemUnitConversions.Length;
                        Array.Resize(ref itemUnitConversions, x + 1);
                        n++;
                        itemUnitConversions[x].UnitId = dataTable.Rows[i]["from_unit_id"].ToString();
                        itemUnitConversions[x].Order = n;
                        itemUnitConversions[x].Factor = UTIL_Data.ToDecimal(dataTable.Rows[i]["factor"]);
                    }
                    else
                    {
                        int x = itemUnitConversions.Length;
                        Array.Resize(ref itemUnitConversions, x + 1);
                        n++;
                        itemUnitConversions[x].UnitId = dataTable.Rows[i]["from_unit_id"].ToString();
                        itemUnitConversions[x].Order = n;
                        itemUnitConversions[x].Factor = UTIL_Data.ToDecimal(dataTable.Rows[i]["factor"]) * 
                            itemUnitConversions[r].Factor;
                    }
                }
            }
            else
            {
                // Fallback for items with no conversion rows: the first unit data unit becomes the
                // only entry, with order 1 and factor 1.
                DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
                dtoItemUnitData.Connection = Connection;
                if (useTransaction) dtoItemUnitData.SetTransaction(Transaction);
                fields = new string[] { "unit_id" };
                where = "item_code='" + sql_text(itemCode) + "'";
                DataTable unitDataTable = dtoItemUnitData.GetDataTable(fields, where);
                if (unitDataTable.Rows.Count > 0)
                {
                    int n = itemUnitConversions.Length;
                    Array.Resize(ref itemUnitConversions, n + 1);
                    itemUnitConversions[n].Order = 1;
                    itemUnitConversions[n].UnitId = unitDataTable.Rows[0]["unit_id"].ToString();
                    itemUnitConversions[n].Factor = 1;
                }
            }

            return itemUnitConversions;
        }

        /// <summary>
        /// Reset item barcode minimum and maximum length application settings.
        /// </summary>
        public void ResetItemBarcodeMinAndMaxLength()
        {
            // Recomputes the shortest and longest non-empty barcode lengths in item unit data and
            // stores them in APP_Config, where other code reads the bounds.
            DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
            dtoItemUnitData.Connection = Connection;
            if (useTransaction) dtoItemUnitData.SetTransaction(Transaction);

            DataTable minLengthTable;
            // Only non-empty barcodes are measured, and char_length counts characters. Each bound
            // falls back to 0 only when the query returns no row.
            minLengthTable = dtoItemUnitData.GetDataTable(new string[] { "min(char_length(barcode)) AS key_field_min_length" }, "barcode<>''");
            if (minLengthTable.Rows.Count > 0)
            {
                APP_Config.ItemBarcodeMinLength = UTIL_Data.ToInt32(minLengthTable.Rows[0]["key_field_min_length"]);
            }
            else
            {
                APP_Config.ItemBarcodeMinLength = 0;
            }
            DataTable maxLengthTable;
            maxLengthTable = dtoItemUnitData.GetDataTable(new string[] { "max(char_length(barcode)) AS key_field_max_length" }, "barcode<>''");
            if (maxLengthTable.Rows.Count > 0)
            {
                APP_Config.ItemBarcodeMaxLength = UTIL_Data.ToInt32(maxLengthTable.Rows[0]["key_field_max_length"]);
            }
            else
            {
                APP_Config.ItemBarcodeMaxLength = 0;
            }
        }

        #endregion

        #region transaction method block

        /// <summary>
        /// Current cost of one vTr_unitId unit of the transaction item. Lot-controlled items use
        /// the cost of vTr_lotNo and others use the item-level cost, so SetTransactionItemInfo must
        /// have run first.
        /// </summary>
        private decimal get_unit_cost()
        {
            decimal unitCost = new decimal(0);

            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = Connection;
            if (useTransaction) dtoItem.SetTransaction(Transaction);

            if (dtoItem.GetIsLotControl(ItemCode))
            {
                unitCost = GetLotUnitCost(vTr_lotNo, vTr_unitId);
            }
            else
            {
                unitCost = GetItemUnitCost(ItemCode, vTr_unitId);
            }

            return unitCost;
        }

        private string get_new_lotno(string itemCode, string transactionType)
        {
            return get_new_lotno(itemCode, transactionType, DateTime.Today);
        }

        /// <summary>
        /// Builds the next lot number for a transaction type and date as a letter, six date digits,
        /// a hyphen and a four-digit counter. The search does not filter by itemCode, so the
        /// counter runs across all items that share the prefix.
        /// </summary>
        private string get_new_lotno(string itemCode, string transactionType, DateTime transactionDateTime)
        {
            int cNo = 4;    // A digit number of counter value

            // search for max number
            int lNo = 0;
            string lotNo = string.Empty;
            string lotPart = string.Empty;

            // PUR, RC, ADJ, CONSG and SET map to P, R, A, C and S. Any other type gets no letter.
            switch (transactionType)
            {
                case "PUR":
                    lotPart = "P";
                    break;
                case "RC":
                    lotPart = "R";
                    break;
                case "ADJ":
                    lotPart = "A";
                    break;
                case "CONSG":
                    lotPart = "C";
                    break;
                case "SET":
                    lotPart = "S";
                    break;
            }
            // The date is formatted with a fixed culture, so the year digits do not depend on the
            // calendar of the machine's current culture.
            lotPart += transactionDateTime.ToString("yyMMdd", new System.Globalization.CultureInfo("en-GB")) + "-";

            lNo = 0;
            DTO_Lot dtoLot = new DTO_Lot();
            dtoLot.Connection = Connection;
            if (useTransaction) dtoLot.SetTransaction(Transaction);
            string[] fields = new string[] { "lot_no" };
            string[] orderFields = new string[] { "lot_no" };
            dtoLot.SetLimit(1);
            // Lots whose number starts with the prefix are ordered by lot_no and limited to one
            // row, and that row is taken as holding the latest counter.
            DataTable dataTable = dtoLot.GetDataTable(fields, "lot_no LIKE '" + lotPart + "%'", orderFields, true);
            if (dataTable.Rows.Count > 0)
            {
                string lotLastNo = dataTable.Rows[0]["lot_no"].ToString();

                if (lotLastNo != string.Empty)
                {
                    // With a one-letter prefix, the letter, six digits and hyphen take eight
                    // characters, so the counter starts at index 8. Example: a last lot ending in
                    // -0041 gives lNo 41.
                    string lotCounter = lotLastNo.Substring(8, cNo);
                    lNo = UTIL_Data.StringToInt(lotCounter);
                }
            }
            // The counter is one past the highest found, or 1 when no lot with the prefix exists.
            // The new number is lotPart followed by ZeroLeadingNumber(lNo, cNo).
            lNo += 1;

            lotNo = lotPart + UTIL_Data.ZeroLeadingNumber(lNo, cNo);

            return lotNo;
        }

        /// <summary>
        /// Ensures the inv_lot row for vTr_lotNo exists and belongs to the transaction's item and
        /// owner. An existing lot is never modified. A new lot is inserted with receive and create
        /// dates, and with the vendor for purchases.
        /// </summary>
        private bool record_lot()
        {
            bool i = true;

            DTO_Lot dtoLot = new DTO_Lot();
            dtoLot.Connection = Connection;
            if (useTransaction) dtoLot.SetTransaction(Transaction);
            string[] fields = new string[] { "lot_no", "item_code", "owner_id" };
            DataTable dataTable = dtoLot.GetDataTable(fields, "lot_no='" + sql_text(vTr_lotNo) + "'");
            // An existing lot must match both item code and owner. Each mismatch adds a line to
            // the error, and any mismatch shows the message and returns false.
            if (dataTable.Rows.Count > 0)
            {
                string errMsg = string.Empty;

                if (dataTable.Rows[0]["item_code"].ToString() != ItemCode)
                {
                    errMsg = errMsg + "พบรายการสินค้าล็อต '" + vTr_lotNo + "' เป็นสินค้ารหัส '" + dataTable.Rows[0]["item_code"].ToString() +
                        "' ซึ่งไม่สอดคล้องกับรหัสสินค้า '" + ItemCode + "' !";
                    i = false;
                }

                if (dataTable.Rows[0]["owner_id"].ToString() != vTr_ownerId)
                {
                    errMsg = errMsg + (errMsg != string.Empty ? Environment.NewLine : "") + "พบว่าสินค้าล็อต '" + vTr_lotNo +
                        "' เป็นของเจ้าของรหัส '" + dataTable.Rows[0]["owner_id"].ToString() + "' ซึ่งไม่สอดคล้องกับรหัสเจ้าของ '" + vTr_ownerId + "' !";
                    i = false;
                }

                if (!i)
                {
                    MessageBox.Show(errMsg, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // A new lot takes its receive date from the set transaction date, or the current
                // time when none was set; its create date is always the current time.
                dtoLot.SetValue("lot_no", vTr_lotNo);
                dtoLot.SetValue("item_code", ItemCode);
                dtoLot.SetValue("owner_id", vTr_ownerId);
                if (vTr_type == "PUR") dtoLot.SetValue("vendor_id", vTr_relatedPersonId);
                dtoLot.SetValue("lot_receive_date", isSetTransactionDateTime ? vTr_DateTime : DateTime.Now);
                dtoLot.SetValue("lot_create_date", DateTime.Now);
                if (dtoLot.Insert() <= 0) i = false;
            }

            return i;
        }

        /// <summary>
        /// Adds a signed quantity to the onhand row for the item, lot, owner, location and unit,
        /// inserting the row when none exists. It returns the Update or Insert result, and callers
        /// treat 0 or less as failure. No check stops the balance from going negative here;
        /// IsAvailable is a separate query.
        /// </summary>
        private int record_loc_onhand(bool isLotControl, string locationId, string unitId, decimal quantity)
        {
            int r = 0, locOnhandId = 0;
            decimal locOnhand = new decimal(0);

            DTO_LocOnhand dtoLocOnhand = new DTO_LocOnhand();
            dtoLocOnhand.Connection = Connection;
            if (useTransaction) dtoLocOnhand.SetTransaction(Transaction);

            // The row key includes lot and owner, so each lot and owner keeps its own row per
            // location and unit. A positive id means the row exists.
            locOnhandId = dtoLocOnhand.RowExists(ItemCode, vTr_lotNo, vTr_ownerId, locationId, unitId);

            // The audit values are staged before branching, so both the update and the insert
            // record the time and the user.
            dtoLocOnhand.SetValue("last_datetime", DateTime.Now);
            dtoLocOnhand.SetValue("last_update_by", APP_Config.UserId);
            if (locOnhandId > 0)
            {
                locOnhand = dtoLocOnhand.GetLocationOnhand(locOnhandId);
                // The new balance is the stored one plus quantity. Example: 10 onhand and a
                // quantity of -3 leaves 7.
                dtoLocOnhand.SetValue("loc_onhand", locOnhand + quantity);
                r = dtoLocOnhand.Update(locOnhandId);
            }
            else
            {
                dtoLocOnhand.SetValue("item_code", ItemCode);
                // Non-lot items are inserted without a lot_no value, while RowExists is still
                // queried with vTr_lotNo, which SetTransactionItemInfo lets stay empty for them.
                if (isLotControl) dtoLocOnhand.SetValue("lot_no", vTr_lotNo);
                dtoLocOnhand.SetValue("owner_id", vTr_ownerId);
                dtoLocOnhand.SetValue("loc_id", locationId);
                dtoLocOnhand.SetValue("unit_id", unitId);
                dtoLocOnhand.SetValue("loc_onhand", quantity);
                r = dtoLocOnhand.Insert();
            }

            return r;
        }

        /// <summary>
        /// Used by PUR, RC and ADJ. It refreshes the item's onhand for the transaction unit and the
        /// average unit cost for every unit of the item. Onhand and cost are read back from lot
        /// unit data rather than computed from the arguments, so for lot-controlled items
        /// transaction_process writes lot unit data before calling this.
        /// </summary>
        private int record_item_unit_data(decimal plusQuantity, decimal plusAmount)
        {
            int r = 0;

            DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
            dtoItemUnitData.Connection = Connection;
            if (useTransaction) dtoItemUnitData.SetTransaction(Transaction);

            DTO_LotUnitData dtoLotUnitData = new DTO_LotUnitData();
            dtoLotUnitData.Connection = Connection;
            if (useTransaction) dtoLotUnitData.SetTransaction(Transaction);

            VO_Unit vUnit = new VO_Unit();
            vUnit.Connection = Connection;
            if (useTransaction) vUnit.SetTransaction(Transaction);

            // get current item quantity
            decimal itemOnhand = dtoLotUnitData.GetItemOnhand(itemCode, vTr_unitId);
            decimal totalItemQty = vUnit.GetAbsoluteItemOnhand_from_LotUnitData(itemCode, vTr_unitId, false);
            decimal totalItemAmount = dtoLotUnitData.GetTotalItemAmount(itemCode);
            // Average cost is the total lot amount over the absolute item quantity, rounded to
            // CurrencyDecimal, and 0 when the quantity is zero. Example: 1000 over 30 with 2
            // decimals gives 33.33.
            decimal itemAvgPrice = (totalItemQty != 0 ? Math.Round(totalItemAmount / totalItemQty, APP_Config.CurrencyDecimal) : 0);

            // find item unit price
            DataTable dataTable = dtoItemUnitData.GetDataTable(new string[] { "unit_id" }, "item_code='" + sql_text(itemCode) + "'");
            if (dataTable.Rows.Count > 0) // found so update
            {
                // Every unit row of the item is updated. item_onhand changes only on the row of
                // the transaction unit, while item_unit_cost is restated for each row through
                // GetConversionUnitCost. ClearValues keeps one row's values from leaking into the
                // next update.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    if (dataTable.Rows[i]["unit_id"].ToString() == vTr_unitId)
                    {
                        dtoItemUnitData.SetValue("item_onhand", itemOnhand);
                    }
                    dtoItemUnitData.SetValue("item_unit_cost", vUnit.GetConversionUnitCost(itemCode, itemAvgPrice, vTr_unitId, dataTable.Rows[i]["unit_id"].ToString())); 
                    r = r + dtoItemUnitData.Update("item_code='" + sql_text(itemCode) + "' AND unit_id='" + sql_text(dataTable.Rows[i]["unit_id"].ToString()) + "'");
                    dtoItemUnitData.ClearValues();
                }
            }
            else
            {
                MessageBox.Show("ไม่พบข้อมูลสินค้ารหัส '" + ItemCode + "' ที่มีรหัสหน่วยนับ '" + vTr_unitId + "'" + Environment.NewLine +
                    "...ไม่สามารถดำเนินการต่อได้",
                    APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return r;
        }

        /// <summary>
        /// Used for outgoing ISS, SAL and CNV postings and for the incoming side of a CNV. It adds
        /// a signed quantity to one unit's item_onhand and, for CNV only, recalculates that unit's
        /// cost. It returns 0 and shows a warning when the item has no row for the unit.
        /// </summary>
        private int record_item_unit_data(decimal plusQuantity, string unitId)
        {
            int r = 0;
            decimal reduceOnhand = 0;

            DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
            dtoItemUnitData.Connection = Connection;
            if (useTransaction) dtoItemUnitData.SetTransaction(Transaction);

            if (dtoItemUnitData.ItemUnitDataExists(ItemCode, unitId))
            {
                decimal itemOnhand = dtoItemUnitData.GetItemOnhand(ItemCode, unitId);
                decimal lastCost = dtoItemUnitData.GetItemUnitCost(ItemCode, unitId);
                decimal lastAmount = Math.Round(itemOnhand * lastCost, APP_Config.CurrencyDecimal);
                // reduceOnhand is the new balance, and plusQuantity is negative for outgoing
                // stock. Example: 12 onhand with -5 gives 7.
                reduceOnhand = itemOnhand + plusQuantity;

                // for recalculate cost when unit convert
                if (vTr_type == "CNV")
                {
                    // The outgoing call stores the removed value, and the incoming call blends it
                    // with the target's existing value. Example: 2 BOX at cost 5 leave, so the
                    // memory holds 10. The target PCS row has 20 at 0.40, giving a lastAmount of
                    // 8; adding 20 makes 40 onhand, and the new cost is (10 + 8) / 40 = 0.45.
                    if (plusQuantity < 0)
                    {
                        Tr_memConvItemAmount = dtoItemUnitData.GetItemUnitCost(ItemCode, unitId) * (plusQuantity * -1);
                    }
                    else
                    {
                        decimal itemCost1 = Tr_memConvItemAmount + lastAmount;
                        decimal itemCost2 = (reduceOnhand != 0 ? Math.Round(itemCost1 / reduceOnhand, APP_Config.CurrencyDecimal) : 0);
                        dtoItemUnitData.SetValue("item_unit_cost", itemCost2);
                        Tr_memConvItemAmount = 0;
                    }
                }

                dtoItemUnitData.SetValue("item_onhand", reduceOnhand);
                // Outside CNV only item_onhand is written, so ISS and SAL leave the unit cost
                // unchanged.
                r = dtoItemUnitData.Update(ItemCode, unitId);
            }
            else
            {
                MessageBox.Show("ไม่พบรายการข้อมูลสินค้ารหัส '" + ItemCode + "' ที่มีหน่วยนับรหัส '" + unitId + "' ...ไม่สามารถดำเนินการต่อได้",
                    APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return r;
        }

        /// <summary>
        /// Used for lot-controlled PUR, RC and ADJ postings. It updates or inserts the lot's row
        /// for the transaction unit and restates the lot's average cost for all of its unit rows.
        /// When IsOriginalLotRow was ever set, that flag is then applied to the row. It returns the
        /// summed number of rows written.
        /// </summary>
        private int record_lot_unit_data(decimal plusQuantity, decimal plusAmount)
        {
            int r = 0;

            DTO_LotUnitData dtoLotUnitData = new DTO_LotUnitData();
            dtoLotUnitData.Connection = Connection;
            if (useTransaction) dtoLotUnitData.SetTransaction(Transaction);

            VO_Unit vUnit = new VO_Unit();
            vUnit.Connection = Connection;
            if (useTransaction) vUnit.SetTransaction(Transaction);

            decimal lotOnhand = dtoLotUnitData.GetLotOnhand(vTr_lotNo, vTr_unitId) + plusQuantity;
            decimal totalLotQty = vUnit.GetAbsoluteLotOnhand(vTr_lotNo, vTr_unitId, false);
            decimal totalLotAmount = dtoLotUnitData.GetTotalLotAmount(vTr_lotNo);
            decimal totalLotQty2 = totalLotQty + plusQuantity;
            decimal totalLotAmount2 = totalLotAmount + plusAmount;
            // The average is the new total amount over the new total quantity, without rounding.
            // Example: 10 units worth 100, plus 5 received for 60, gives 160 / 15 = 10.666…
            decimal lotAvgCost = (totalLotQty2 != 0 ? totalLotAmount2 / totalLotQty2 : 0);

            DataTable dataTable = dtoLotUnitData.GetDataTable(new string[] { "unit_id" }, "lot_no='" + sql_text(vTr_lotNo) + "'");
            if (dataTable.Rows.Count > 0)
            {
                // Three cases follow: the lot already has a row for this unit, the lot has rows
                // only in other units, or the lot has no rows at all.
                if (dtoLotUnitData.LotUnitDataExists(vTr_lotNo, vTr_unitId))
                {
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        if (dataTable.Rows[i]["unit_id"].ToString() == vTr_unitId)
                        {
                            dtoLotUnitData.SetValue("lot_onhand", lotOnhand);
                        }
                        // When the unit's new onhand is zero, the stored costs are kept, so an
                        // emptied lot still reports its last cost.
                        if (lotOnhand != 0)
                        {
                            dtoLotUnitData.SetValue("lot_unit_cost", vUnit.GetConversionUnitCost(itemCode, lotAvgCost, vTr_unitId, dataTable.Rows[i]["unit_id"].ToString()));
                        }
                        r = r + dtoLotUnitData.Update("lot_no='" + sql_text(vTr_lotNo) + "' AND unit_id='" + sql_text(dataTable.Rows[i]["unit_id"].ToString()) + "'");
                        dtoLotUnitData.ClearValues();
                    }
                }
                else
                {
                    // The lot has rows in other units but not this one. Those rows get the new
                    // average converted to their units, and then a row for the transaction unit is
                    // inserted holding plusQuantity and the average.
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        if (dataTable.Rows[i]["unit_id"].ToString() != vTr_unitId)
                        {
                            dtoLotUnitData.SetValue("lot_unit_cost", vUnit.GetConversionUnitCost(itemCode, lotAvgCost, vTr_unitId, dataTable.Rows[i]["unit_id"].ToString()));
                            r = r + dtoLotUnitData.Update("lot_no='" + sql_text(vTr_lotNo) + "' AND unit_id='" + sql_text(dataTable.Rows[i]["unit_id"].ToString()) + "'");
                            dtoLotUnitData.ClearValues();
                        }
                    }

                    dtoLotUnitData.SetValue("lot_no", vTr_lotNo);
                    dtoLotUnitData.SetValue("unit_id", vTr_unitId);
                    dtoLotUnitData.SetValue("lot_onhand", plusQuantity);
                    dtoLotUnitData.SetValue("lot_unit_cost", lotAvgCost);
                    r = r + dtoLotUnitData.Insert();
                }
            }
            else
            {
                // A lot with no unit rows yet gets its first row here, with plusQuantity as onhand
                // and the average as cost.
                dtoLotUnitData.SetValue("lot_no", vTr_lotNo);
                dtoLotUnitData.SetValue("unit_id", vTr_unitId);
                dtoLotUnitData.SetValue("lot_onhand", plusQuantity);
                dtoLotUnitData.SetValue("lot_unit_cost", lotAvgCost);
                r = r + dtoLotUnitData.Insert();
            }

            // set original lot row (if use initializeLotItemBalance)
            if (originalLotRowIsSet)
            {
                // Runs after whichever write happened above, so the flag is applied to the row
                // that now exists for the lot and unit.
                dtoLotUnitData.SetIsOriginalLotRow(vTr_lotNo, vTr_unitId, isOriginalLotRow);
            }

            return r;
        }

        /// <summary>
        /// Lot-level counterpart of record_item_unit_data(decimal, string). It adds a signed
        /// quantity to one lot unit row and, for CNV, carries cost through Tr_memConvLotAmount.
        /// Only CNV may create a missing target row; the other types show a warning and return 0.
        /// </summary>
        private int record_lot_unit_data(decimal plusQuantity, string unitId)
        {
            int r = 0;
            decimal reduceOnhand = 0;

            DTO_LotUnitData dtoLotUnitData = new DTO_LotUnitData();
            dtoLotUnitData.Connection = Connection;
            if (useTransaction) dtoLotUnitData.SetTransaction(Transaction);

            if (dtoLotUnitData.LotUnitDataExists(vTr_lotNo, unitId))
            {
                decimal lotOnhand = dtoLotUnitData.GetLotOnhand(vTr_lotNo, unitId);
                decimal lastCost = dtoLotUnitData.GetLotUnitCost(vTr_lotNo, unitId);
                decimal lastAmount = Math.Round(lotOnhand * lastCost, APP_Config.CurrencyDecimal);
                reduceOnhand = lotOnhand + plusQuantity;

                // for recalculate cost when unit convert
                if (vTr_type == "CNV")
                {
                    // Same blend as the item-level version. The outgoing side remembers cost times
                    // the removed quantity, and the incoming side divides that plus the existing
                    // value by the new onhand, rounded to CurrencyDecimal.
                    if (plusQuantity < 0)
                    {
                        Tr_memConvLotAmount = dtoLotUnitData.GetLotUnitCost(vTr_lotNo, unitId) * (plusQuantity * -1);
                    }
                    else
                    {
                        decimal lotCost1 = Tr_memConvLotAmount + lastAmount;
                        decimal lotCost2 = (reduceOnhand != 0 ? Math.Round(lotCost1 / reduceOnhand, APP_Config.CurrencyDecimal) : 0);
                        dtoLotUnitData.SetValue("lot_unit_cost", lotCost2);
                        Tr_memConvLotAmount = 0;
                    }
                }

                dtoLotUnitData.SetValue("lot_onhand", reduceOnhand);
                r = dtoLotUnitData.Update(vTr_lotNo, unitId);
            }
            else
            {
                // A CNV into a unit the lot has never held inserts that row. Its cost is the
                // remembered value spread over the incoming quantity. Example: a memory of 10 with
                // 20 incoming gives 0.50.
                if (vTr_type == "CNV")
                {
                    // special recoder for unit convert
                    reduceOnhand = plusQuantity;
                    // An outgoing quantity inserts a row with cost 0 and leaves the memory
                    // untouched, because only the incoming side consumes it.
                    decimal lastAmount1 = (plusQuantity > 0 ? Tr_memConvLotAmount : 0);
                    decimal lastAmount2 = (reduceOnhand != 0 ? Math.Round(lastAmount1 / reduceOnhand, APP_Config.CurrencyDecimal) : 0);
                    dtoLotUnitData.SetValue("lot_no", vTr_lotNo);
                    dtoLotUnitData.SetValue("unit_id", unitId);
                    dtoLotUnitData.SetValue("lot_onhand", reduceOnhand);
                    dtoLotUnitData.SetValue("lot_unit_cost", lastAmount2);
                    r = dtoLotUnitData.Insert();

                    // rest memory value
                    if (plusQuantity > 0) Tr_memConvLotAmount = 0;
                }
                else
                {
                    MessageBox.Show("ไม่พบรายการข้อมูลสินค้าล็อต '" + vTr_lotNo + "' ที่มีหน่วยนับรหัส '" + unitId + "' ...ไม่สามารถดำเนินการต่อได้",
                        APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            return r;
        }

        /// <summary>
        /// Posts the transaction described by the vTr_ fields. The flag i tracks success and b
        /// marks a no-op. Each stage runs only while both are true, so the first failure skips all
        /// later stages; any message is shown once at the end. Writes made before a failure or
        /// exception are not undone here.
        /// </summary>
        private bool transaction_process()
        {
            bool i = true;
            bool b = true;

            string errMsg = string.Empty;

            // get ShelfLife and IsLotControl
            ItemAttributes item = new ItemAttributes();
            // Item attributes are loaded only after SetTransactionItemInfo has succeeded. Their
            // IsLotControl value decides every lot-related stage below.
            if (isSetTransactionItemInfo)
            {
                item = this.GetItemAttributes(itemCode);
            }
            else
            {
                i = false;
                errMsg += "ยังไม่มีการการกำหนดค่าไอเท็มสำหรับการทำรายการ (SetTransactionItemInfo()) ไม่สามารถประมวลผลได้";
            }

            // Both preconditions are checked before anything is computed, so either failure alone
            // prevents all database writes.
            if (!isClearTransactionInfo)
            {
                i = false;
                errMsg += "ยังไม่ทำการล้างข้อมูลการทำรายการ (ClearTransactionInfo()) ไม่สามารถประมวลผลได้";
            }

            #region local variables

            // The history timestamp is the date set through SetTransactionDateTime, or the current
            // time when none was set.
            DateTime enterDateTime = isSetTransactionDateTime ? vTr_DateTime : DateTime.Now;

            decimal tr_Qty = 0;
            decimal tr_UnitValue = 0;
            decimal tr_Amount = 0;
            decimal tr_ToQty = 0;

            string tr_ToLocId = string.Empty;

            string tr_LotNo = string.Empty;
            string tr_ToUnitId = string.Empty;

            decimal tr_ItemUnitValue = 0;
            decimal tr_LotUnitValue = 0;
            decimal tr_ItemTotalAmount = 0;

            #endregion

            #region process quantitative & amount

            try
            {
                if (i)
                {
                    // Each case turns the raw quantity and amount into signed history values.
                    // Incoming types keep the sign; outgoing types negate the quantity. TRN and
                    // CNV also prepare the destination side in tr_ToQty, tr_ItemUnitValue and
                    // tr_ItemTotalAmount.
                    switch (vTr_type)
                    {
                        case "PUR":         // Purchase
                        case "RC":          // Receive
                        case "ADJ":         // Adjust
                            tr_Qty = vTr_qty;
                            tr_Amount = vTr_amount;
                            if (tr_Qty != 0)
                            {
                                // Unit value is the amount over the quantity, rounded to
                                // CurrencyDecimal. Example: 12 units for 100 gives 8.33 with 2
                                // decimals; a zero quantity gives 0.
                                tr_UnitValue = Math.Round(vTr_amount / vTr_qty, APP_Config.CurrencyDecimal);
                            }
                            else
                            {
                                tr_UnitValue = 0;
                            }
                            break;
                        case "TRN":         // Transfer
                            // A transfer leaves the source at current cost, so the source amount
                            // is negative. The destination receives the same positive quantity and
                            // value.
                            tr_Qty = vTr_qty * -1;
                            tr_UnitValue = get_unit_cost();
                            tr_Amount = tr_Qty * tr_UnitValue;

                            tr_ToQty = vTr_qty;
                            tr_ToLocId = vTr_toLocId;
                            tr_ItemUnitValue = tr_UnitValue;
                            tr_ItemTotalAmount = tr_Amount * -1;
                            // Transferring to the same location clears b, so no history or stock
                            // row is written, yet the method still returns true.
                            if (vTr_toLocId == vTr_locId) b = false;
                            break;
                        case "CNV":         // Unit convert
                            // The source unit goes out at current cost, and the target quantity
                            // comes from the conversion factor, rounded to QtyDecimal. Example: 2
                            // BOX at 50 gives an amount of -100; with a factor of 10 the target
                            // gets 20 PCS valued at 100, or 5 each.
                            tr_Qty = vTr_qty * -1;
                            tr_UnitValue = get_unit_cost();
                            tr_Amount = tr_Qty * tr_UnitValue;

                            VO_Unit vUnit = new VO_Unit();
                            vUnit.Connection = Connection;
                            if (useTransaction) vUnit.SetTransaction(Transaction);
                            decimal factor = vUnit.GetConversionFactor(ItemCode, vTr_unitId, vTr_toUnitId);
                            tr_ToQty = Math.Round(vTr_qty * factor, APP_Config.QtyDecimal);
                            tr_ToUnitId = vTr_toUnitId;
                            tr_ItemTotalAmount = tr_Amount * -1;
                            tr_ItemUnitValue = tr_ToQty != 0 ? Math.Round(tr_ItemTotalAmount / tr_ToQty, APP_Config.CurrencyDecimal): 0;
                            // Converting into the same unit clears b, so nothing is written and
                            // the method returns true.
                            if (vTr_toUnitId == vTr_unitId) b = false;
                            break;
                        case "ISS":         // Issue
                            // An issue is valued at current cost, not at a passed amount.
                            tr_Qty = vTr_qty * -1;
                            tr_UnitValue = get_unit_cost();
                            tr_Amount = tr_Qty * tr_UnitValue;
                            break;
                        case "SAL":         // Sale
                            // A sale records the sale amount negated, so its unit value is the
                            // sale price per unit rather than the cost.
                            tr_Qty = vTr_qty * -1;
                            tr_Amount = vTr_amount * -1;
                            if (tr_Qty != 0)
                            {
                                tr_UnitValue = Math.Round(vTr_amount / vTr_qty, APP_Config.CurrencyDecimal);
                            }
                            else
                            {
                                tr_UnitValue = 0;
                            }
                            break;
                        case "OPB":         // Open balance
                            // An opening balance enters a positive quantity valued at the current
                            // unit cost.
                            tr_Qty = vTr_qty;
                            tr_UnitValue = get_unit_cost();
                            tr_Amount = tr_Qty * tr_UnitValue;
                            break;
                    }
                }

                // record DTO_History
                if (i && b)
                {
                    // History is written before any stock table, and the result of Insert is not
                    // checked.
                    DTO_History dhs = new DTO_History();
                    dhs.Connection = Connection;
                    if (useTransaction) dhs.SetTransaction(Transaction);
                    dhs.SetValue("ref_no", vTr_refNo);
                    dhs.SetValue("item_code", ItemCode);
                    // Non-lot items are recorded without a lot number in history, matching
                    // record_loc_onhand.
                    if (item.IsLotControl) dhs.SetValue("lot_no", vTr_lotNo);
                    dhs.SetValue("owner_id", vTr_ownerId);
                    dhs.SetValue("t_datetime", enterDateTime);
                    dhs.SetValue("t_type", vTr_type);
                    dhs.SetValue("t_loc_id", vTr_locId);
                    dhs.SetValue("t_to_loc_id", tr_ToLocId);
                    dhs.SetValue("t_unit_id", vTr_unitId);
                    dhs.SetValue("t_to_unit_id", tr_ToUnitId);
                    dhs.SetValue("t_qty", tr_Qty);
                    dhs.SetValue("t_unit_value", tr_UnitValue);
                    dhs.SetValue("t_amount", tr_Amount);
                    dhs.SetValue("reason_id", vTr_reasonId);
                    dhs.SetValue("t_date_enter", DateTime.Now);
                    dhs.SetValue("t_enter_by", APP_Config.UserId);
                    dhs.Insert();
                    // TRN and CNV add a second history row for the receiving side. ClearValues
                    // drops the first row's to-location, to-unit and reason, so the second row
                    // carries none of those.
                    if (vTr_type == "TRN" || vTr_type == "CNV")
                    {
                        dhs.ClearValues();
                        dhs.SetValue("ref_no", vTr_refNo);
                        dhs.SetValue("item_code", ItemCode);
                        if (item.IsLotControl) dhs.SetValue("lot_no", vTr_lotNo);
                        dhs.SetValue("owner_id", vTr_ownerId);
                        dhs.SetValue("t_datetime", enterDateTime);
                        dhs.SetValue("t_type", vTr_type);
                        // For CNV the second row stays at the same location in the target unit;
                        // for TRN it is at the destination location in the same unit.
                        dhs.SetValue("t_loc_id", vTr_type == "CNV" ? vTr_locId : tr_ToLocId);
                        dhs.SetValue("t_unit_id", vTr_type == "TRN" ? vTr_unitId : tr_ToUnitId);
                        dhs.SetValue("t_qty", tr_ToQty);
                        dhs.SetValue("t_unit_value", tr_ItemUnitValue);
                        dhs.SetValue("t_amount", tr_ItemTotalAmount);
                        dhs.SetValue("t_date_enter", DateTime.Now);
                        dhs.SetValue("t_enter_by", APP_Config.UserId);
                        dhs.Insert();
                    }
                }

                // record Loc_Onhand
                if (vTr_type == "OPB") b = false; // special case for OPENING BALANCE
                // b was cleared for OPB just above, so an opening balance writes only its history
                // row; no stock, lot or unit data changes, and the method returns true.
                if (i && b)
                {
                    // The source row receives the signed tr_Qty, which is negative for outgoing
                    // types.
                    if (record_loc_onhand(item.IsLotControl, vTr_locId, vTr_unitId, tr_Qty) <= 0)
                    {
                        i = false;
                        errMsg += "ไม่สามารถปรับปรุงยอดสินค้าคงคลังได้ กรุณาตรวจสอบข้อมูล";
                    }
                    if (i)
                    {
                        // TRN adds tr_ToQty at the destination location in the same unit. CNV adds
                        // it at the same location in the target unit.
                        if (vTr_type == "TRN" || vTr_type == "CNV")
                        {
                            // for destination
                            string destLocId = (vTr_type == "TRN" ? tr_ToLocId : vTr_locId);
                            string destUnitId = (vTr_type == "CNV" ? tr_ToUnitId : vTr_unitId);
                            if (record_loc_onhand(item.IsLotControl, destLocId, destUnitId, tr_ToQty) <= 0)
                            {
                                i = false;
                                errMsg += "ไม่สามารถปรับปรุงยอดสินค้าคงคลังปลายทาง " + (vTr_type == "CNV" ? "(จากการแปลงหน่วย)" : "(จากการโอนย้าย)") + " ได้ กรุณาตรวจสอบข้อมูล";
                            }
                        }
                    }
                }

                // record lot
                if (i && b)
                {
                    // The lot row is checked or created after the onhand rows. A lot whose item or
                    // owner does not match fails the whole posting here.
                    if (item.IsLotControl)
                    {
                        if (!record_lot())
                        {
                            i = false;
                            errMsg += "ไม่สามารถปรับปรุงตารางหลักของล็อตได้ กรุณาตรวจสอบข้อมูล";
                        }
                    }
                }

                // calculate and record Item_Unit_Data
                if (i && b)
                {
                    // TRN is absent from this switch because moving between locations does not
                    // change the item's or the lot's total per unit.
                    switch (vTr_type)
                    {
                        case "PUR":         // Purchase
                        case "RC":          // Receive
                        case "ADJ":         // Adjust
                            if (item.IsLotControl)
                            {
                                // Lot data is written before item data, because
                                // record_item_unit_data(decimal, decimal) reads its figures back
                                // from lot unit data.
                                if (record_lot_unit_data(tr_Qty, tr_Amount) <= 0) i = false;
                            }
                            if (record_item_unit_data(tr_Qty, tr_Amount) <= 0) i = false;
                            break;
                        // Outgoing types reduce the source unit. For CNV this call also stores the
                        // removed value in the Tr_mem fields for the destination step below.
                        case "ISS":         // Issue
                        case "SAL":         // Sale
                        case "CNV":         // Unit convert
                            if (item.IsLotControl)
                            {
                                if (record_lot_unit_data(tr_Qty, vTr_unitId) <= 0) i = false;
                            }
                            if (record_item_unit_data(tr_Qty, vTr_unitId) <= 0) i = false;
                            break;
                    }
                }

                // destination unit recorder for unit convert
                if (i && b)
                {
                    // The destination unit is posted only after the source, so the Tr_mem amounts
                    // already hold the value that was removed.
                    if (vTr_type == "CNV")
                    {
                        if (item.IsLotControl)
                        {
                            if (record_lot_unit_data(tr_ToQty, tr_ToUnitId) <= 0) i = false;
                        }
                        if (record_item_unit_data(tr_ToQty, tr_ToUnitId) <= 0) i = false;
                    }
                }

                // update last sell/purchase at main table
                if (i && b)
                {
                    // The last purchase or sale date is stamped with the current time, not the
                    // transaction date.
                    if (vTr_type == "PUR" || vTr_type == "SAL") // PurReceipt or SaleInvoice
                    {
                        DTO_Item dtoItem = new DTO_Item();
                        dtoItem.Connection = Connection;
                        if (useTransaction) dtoItem.SetTransaction(Transaction);
                        switch (vTr_type)
                        {
                            case "PUR":     // PurReceipt, Purchase
                                dtoItem.SetValue("last_pur_date", DateTime.Now);
                                break;
                            case "SAL":     // SaleInvoice, Sale
                                dtoItem.SetValue("last_sell_date", DateTime.Now);
                                break;
                        }
                        dtoItem.Update("item_code='" + sql_text(ItemCode) + "'");
                    }
                }

                // set reach reorder point flag
                if (i && b)
                {
                    DTO_LotUnitData dtoLotUnitData = new DTO_LotUnitData();
                    dtoLotUnitData.Connection = Connection;
                    if (useTransaction) dtoLotUnitData.SetTransaction(Transaction);
                    DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
                    dtoItemUnitData.Connection = Connection;
                    if (useTransaction) dtoItemUnitData.SetTransaction(Transaction);

                    if (i)
                    {
                        // The reorder flag is recalculated for stock-changing types other than
                        // TRN, CNV and OPB, after all quantities have been written.
                        if (vTr_type == "PUR" || vTr_type == "ISS" || vTr_type == "RC" || vTr_type == "SAL" || vTr_type == "ADJ")
                        {
                            DTO_Item dtoItem = new DTO_Item();
                            dtoItem.Connection = Connection;
                            if (useTransaction) dtoItem.SetTransaction(Transaction);
                            dtoItem.SetReachReorderPoint(ItemCode, dtoItem.IsReachReorderPoint(ItemCode));
                        }
                    }

                    // update lot expired status
                    if (i)
                    {
                        if (vTr_type == "PUR" || vTr_type == "ISS" || vTr_type == "RC" || vTr_type == "SAL" || vTr_type == "ADJ")
                        {
                            DTO_Lot dtoLot = new DTO_Lot();
                            dtoLot.Connection = Connection;
                            if (useTransaction) dtoLot.SetTransaction(Transaction);
                            // The expiry status is reset for vTr_lotNo, which is empty for non-lot
                            // items.
                            dtoLot.ResetIsExpired(vTr_lotNo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is appended in parentheses, on a new line when earlier
                // messages exist.
                i = false;
                errMsg += (errMsg != string.Empty ? Environment.NewLine + "(" : "(") + ex.ToString() + ")";
            }

            #endregion

            // One message box gathers every error that was collected, including precondition
            // failures and exceptions.
            if (!i)
            {
                MessageBox.Show(errMsg, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return i;
        }

        /// <summary>
        /// Get Item unit cost.
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <param name="unitId">Unit id.</param>
        /// <returns>Returns Item unit cost.</returns>
        public decimal GetItemUnitCost(string itemCode, string unitId)
        {
            // Thin wrapper that get_unit_cost uses for non-lot items. It joins the shared
            // Transaction when useTransaction is set.
            DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
            dtoItemUnitData.Connection = Connection;
            if (useTransaction) dtoItemUnitData.SetTransaction(Transaction);
            return dtoItemUnitData.GetItemUnitCost(itemCode, unitId);
        }

        /// <summary>
        /// Get Lot unit cost.
        /// </summary>
        /// <param name="lotNo">Lot number.</param>
        /// <param name="unitId">Unit id.</param>
        /// <returns>Returns Lot unit cost.</returns>
        public decimal GetLotUnitCost(string lotNo, string unitId)
        {
            // Lot counterpart used by get_unit_cost for lot-controlled items.
            DTO_LotUnitData dtoLotUnitData = new DTO_LotUnitData();
            dtoLotUnitData.Connection = Connection;
            if (useTransaction) dtoLotUnitData.SetTransaction(Transaction);
            return dtoLotUnitData.GetLotUnitCost(lotNo, unitId);
        }

        /// <summary>
        /// Get a new Lot number for 'ADJ'.
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <returns>Return a new Lot number string.</returns>
        public string GetNewLotNo_AdjustType(string itemCode)
        {
            // Overloads without a date build the date part from DateTime.Today.
            return get_new_lotno(itemCode, "ADJ");
        }

        /// <summary>
        /// Get a new Lot number for 'ADJ'.
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <param name="transactionDateTime">Transaction date and time.</param>
        /// <returns>Return a new Lot number string.</returns>
        public string GetNewLotNo_AdjustType(string itemCode, DateTime transactionDateTime)
        {
            // The date part comes from transactionDateTime, so back-dated entries get lot numbers
            // for their own day.
            return get_new_lotno(itemCode, "ADJ", transactionDateTime);
        }

        /// <summary>
        /// Get a new Lot number for 'PUR'.
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <returns>Return a new Lot number string.</returns>
        public string GetNewLotNo_PurchaseType(string itemCode)
        {
            // Prefix P, counter shared by all items numbered on the same day.
            return get_new_lotno(itemCode, "PUR");
        }

        /// <summary>
        /// Get a new Lot number for 'PUR'.
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <param name="transactionDateTime">Transaction date and time.</param>
        /// <returns>Return a new Lot number string.</returns>
        public string GetNewLotNo_PurchaseType(string itemCode, DateTime transactionDateTime)
        {
            return get_new_lotno(itemCode, "PUR", transactionDateTime);
        }

        /// <summary>
        /// Get a new Lot number for 'RC'.
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <returns>Return a new Lot number string.</returns>
        public string GetNewLotNo_ReceiveType(string itemCode)
        {
            // Prefix R.
            return get_new_lotno(itemCode, "RC");
        }

        /// <summary>
        /// Get a new Lot number for 'RC'.
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <param name="transactionDateTime">Transaction date and time.</param>
        /// <returns>Return a new Lot number string.</returns>
        public string GetNewLotNo_ReceiveType(string itemCode, DateTime transactionDateTime)
        {
            return get_new_lotno(itemCode, "RC", transactionDateTime);
        }

        /// <summary>
        /// Get a new Lot number for 'CONSG'.
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <returns>Return a new Lot number string.</returns>
        public string GetNewLotNo_ConsignMentType(string itemCode)
        {
            // Prefix C.
            return get_new_lotno(itemCode, "CONSG");
        }

        /// <summary>
        /// Get a new Lot number for 'CONSG'.
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <param name="transactionDateTime">Transaction date and time.</param>
        /// <returns>Return a new Lot number string.</returns>
        public string GetNewLotNo_ConsignMentType(string itemCode, DateTime transactionDateTime)
        {
            return get_new_lotno(itemCode, "CONSG", transactionDateTime);
        }

        /// <summary>
        /// Check if the specify item, lot, store and unit are is stock.
        /// </summary>
        /// <param name="transactionType">Transaction type.</param>
        /// <param name="itemCode">Item code.</param>
        /// <param name="lotNo">Lot number.</param>
        /// <param name="locationId">Stored location id.</param>
        /// <param name="unitId">Unit id.</param>
        /// <param name="quantity">Quantity.</param>
        /// <returns>Return true if has available item.</returns>
        public bool IsAvailable(TransactionType transactionType, string itemCode, string lotNo, string locationId, string unitId, decimal quantity)
        {
            // Checks one onhand row for item, lot, location and unit, without filtering by owner,
            // and reports whether the requested movement would keep it at zero or above. A missing
            // row gives false even for incoming types.
            bool i = false;

            DTO_LocOnhand dtoLocOnhand = new DTO_LocOnhand();
            dtoLocOnhand.Connection = Connection;
            string[] fields = new string[] { "loc_onhand" };
            string where = "item_code='" + sql_text(itemCode) + "' AND lot_no='" + sql_text(lotNo) + "' AND loc_id='" + sql_text(locationId) + "' AND unit_id='" + sql_text(unitId) + "'";
            DataTable dataTable = dtoLocOnhand.GetDataTable(fields, where);
            if (dataTable.Rows.Count > 0)
            {
                decimal locOnhand = UTIL_Data.ToDecimal(dataTable.Rows[0]["loc_onhand"]);
                if (transactionType == TransactionType.Issue ||
                    transactionType == TransactionType.Sale ||
                    transactionType == TransactionType.Transfer)
                {
                    // Issue, Sale and Transfer take stock out, so their quantity is negated before
                    // the test.
                    quantity = quantity * -1;
                }
                // Example: 5 onhand with an Issue of 7 gives -2, so the result is false; an Issue
                // of 5 leaves 0 and is allowed.
                if (locOnhand + quantity >= 0) i = true;
            }

            return i;
        }

        /// <summary>
        /// Clear transaction information on the last time transaction.
        /// </summary>
        public void ClearTransactionInfo()
        {
            // Resets the transaction fields and flags. It does not touch itemCode, the Tr_mem
            // amounts or the original-lot-row flags.
            vTr_type = string.Empty;
            vTr_locId = string.Empty;
            vTr_toLocId = string.Empty;
            vTr_refNo = string.Empty;
            vTr_reasonId = string.Empty;
            vTr_lotNo = string.Empty;
            vTr_ownerId = string.Empty;
            vTr_DateTime = DateTime.Now;
            vTr_qty = 0.0m;
            vTr_unitId = string.Empty;
            vTr_toUnitId = string.Empty;
            vTr_amount = 0.0m;
            vTr_relatedPersonId = string.Empty;

            // Clearing the item-info and date flags forces SetTransactionItemInfo, and
            // SetTransactionDateTime if wanted, to be called again before the next Tr* call can
            // post.
            isClearTransactionInfo = true;
            isSetTransactionItemInfo = false;
            isSetTransactionDateTime = false;
        }

        /// <summary>
        /// Preconditions that transaction_process checks, plus the switch between the set
        /// transaction date and the current time.
        /// </summary>
        private bool isClearTransactionInfo = true;
        private bool isSetTransactionItemInfo = false;
        private bool isSetTransactionDateTime = false;

        /// <summary>
        /// A method for specify item info will use for a new transaction.
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <param name="ownerId">Owner id.</param>
        /// <param name="lotNo">Lot number.</param>
        /// <param name="unitId">Unit id.</param>
        /// <returns>Return true if success.</returns>
        public bool SetTransactionItemInfo(string itemCode, string ownerId, string lotNo, string unitId)
        {
            // Validates and stores the item, owner, lot and unit for the next transaction. All
            // basic errors are collected into one message. On failure nothing is stored, and any
            // earlier item info and flag stay as they were.
            bool r = true;
            string errMsg = string.Empty;

            // pre-process
            ItemAttributes itemAtrbts = new ItemAttributes();
            // Attributes are loaded before the checks because the lot requirement depends on
            // IsLotControl.
            itemAtrbts = GetItemAttributes(itemCode);
            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = Connection;
            if (useTransaction) dtoItem.SetTransaction(Transaction);

            // The empty-value checks do not stop each other, so one call can report a missing
            // item, owner and unit together.
            if (itemCode == string.Empty)
            {
                r = false;
                errMsg += "ไม่สามารถประมวลผลรหัสสินค้าที่เป็นค่าว่างได้ กรุณาตรวจสอบ";
            }

            if (ownerId == string.Empty)
            {
                r = false;
                errMsg += "ไม่มีการระบุรหัสเจ้าของ ไม่สามารถประมวลผลได้ กรุณาตรวจสอบ";
            }

            if (unitId == string.Empty)
            {
                r = false;
                errMsg += "ไม่มีการระบุหน่วยนับที่ใช้ ไม่สามารถประมวลผลได้ กรุณาตรวจสอบ";
            }

            if (r)
            {
                // A lot-controlled item must name a lot. Non-lot items may leave it empty.
                if (lotNo == string.Empty && itemAtrbts.IsLotControl)
                {
                    r = false;
                    errMsg += "สินค้ารหัส " + itemCode + " จะต้องมีการระบุหมายเลขล็อตด้วยเสมอ กรุณาตรวจสอบ";
                }
            }

            if (r)
            {
                DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
                dtoItemUnitData.Connection = Connection;
                if (useTransaction) dtoItemUnitData.SetTransaction(Transaction);
                // The unit must already have an item unit data row, because later stages update
                // that row and fail when it is missing.
                if (!dtoItemUnitData.ItemUnitDataExists(itemCode, unitId))
                {
                    r = false;
                    errMsg = errMsg + "ไม่พบว่าสินค้ารหัส " + itemCode + " มีการใช้หน่วยนับ " + unitId + " กรุณาตรวจสอบ";
                }
            }

            if (r)
            {
                // Goes through ItemCode, so the parameterless lookups and the transaction stages
                // use this item from here on.
                ItemCode = itemCode;
                vTr_ownerId = ownerId;
                vTr_lotNo = lotNo;
                vTr_unitId = unitId;
                isSetTransactionItemInfo = true;
            }
            else
            {
                MessageBox.Show(errMsg, APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return r;
        }

        /// <summary>
        /// A metohod for specify item info will use for a new transaction.
        /// </summary>
        /// <param name="itemCode">Item code.</param>
        /// <param name="ownerId">Owner id.</param>
        /// <param name="unitId">Unit id.</param>
        /// <returns>Return true if success.</returns>
        public bool SetTransactionItemInfo(string itemCode, string ownerId, string unitId)
        {
            // Passes an empty lot, which fails validation for lot-controlled items.
            return SetTransactionItemInfo(itemCode, ownerId, string.Empty, unitId);
        }


        /// <summary>
        /// Set a transaction date and time.
        /// </summary>
        /// <param name="transactionDateTime">Transaction date and time.</param>
        public void SetTransactionDateTime(DateTime transactionDateTime)
        {
            // Marks the date as chosen, so history and new lots use it instead of the current
            // time.
            vTr_DateTime = transactionDateTime;
            isSetTransactionDateTime = true;
        }

        /// <summary>
        /// Set a transaction reference number.
        /// </summary>
        /// <param name="referenceNumber">Transaction reference number.</param>
        public void SetReferenceNumber(string referenceNumber)
        {
            // Copied to ref_no on every history row of the next posting.
            vTr_refNo = referenceNumber;
        }

        /// <summary>
        /// Set a transaction reason id.
        /// </summary>
        /// <param name="reasonId">Transaction reason id.</param>
        public void SetReasonId(string reasonId)
        {
            // Copied to reason_id on the first history row only; the second TRN or CNV row is
            // written without it.
            vTr_reasonId = reasonId;
        }

        /// <summary>
        /// Transaction 'receive from Purchase Order' (PUR)
        /// </summary>
        /// <returns>Return true if complete.</returns>
        public bool TrPurchase(string locationId, decimal quantity, decimal amount, string vendorId)
        {
            // Receipt against a purchase: quantity and amount enter stock as given, and a new lot
            // records vendorId as its vendor.
            vTr_type = "PUR";
            vTr_locId = locationId;
            vTr_qty = quantity;
            vTr_amount = amount;
            vTr_relatedPersonId = vendorId;

            return transaction_process();
        }

        /// <summary>
        /// Transaction 'Transfer' (TRN)
        /// </summary>
        /// <param name="fromLocationId">From Location id.</param>
        /// <param name="toLocationId">To Location id.</param>
        /// <param name="quantity">Quantity.</param>
        /// <returns>Return true if complete.</returns>
        public bool TrTransfer(string fromLocationId, string toLocationId, decimal quantity)
        {
            // Moves stock from one location to another at current cost. The same location on both
            // sides is a no-op that returns true.
            vTr_type = "TRN";
            vTr_locId = fromLocationId;
            vTr_toLocId = toLocationId;
            vTr_qty = quantity;

            return transaction_process();
        }

        /// <summary>
        /// Transaction 'Issue' (ISS)
        /// </summary>
        /// <param name="locationId">Stored location id.</param>
        /// <param name="quantity">Quantity.</param>
        /// <returns>Return true if complete.</returns>
        public bool TrIssue(string locationId, decimal quantity)
        {
            // Takes stock out at current cost and reduces unit data for the transaction unit.
            vTr_type = "ISS";
            vTr_locId = locationId;
            vTr_qty = quantity;

            return transaction_process();
        }

        /// <summary>
        /// Transaction 'Receive' (RC)
        /// </summary>
        /// <param name="locationId">Stored location id.</param>
        /// <param name="quantity">Quantity.</param>
        /// <param name="amount">Amount.</param>
        /// <returns>Return true if complete.</returns>
        public bool TrReceive(string locationId, decimal quantity, decimal amount)
        {
            // Same stock effect as TrPurchase, but the lot gets no vendor and inv_item gets no
            // last purchase date.
            vTr_type = "RC";
            vTr_locId = locationId;
            vTr_qty = quantity;
            vTr_amount = amount;
            
            return transaction_process();
        }

        /// <summary>
        /// Transaction 'Issue for Sale' (SAL)
        /// </summary>
        /// <param name="locationId">Stored location id.</param>
        /// <param name="quantity">Quantity.</param>
        /// <param name="amount">Amount.</param>
        /// <param name="customerId">Customer id.</param>
        /// <returns>Return true if complete.</returns>
        public bool TrSale(string locationId, decimal quantity, decimal amount, string customerId)
        {
            // Takes stock out and records the sale amount. customerId is stored in
            // vTr_relatedPersonId, which record_lot reads only for PUR.
            vTr_type = "SAL";
            vTr_locId = locationId;
            vTr_qty = quantity;
            vTr_amount = amount;
            vTr_relatedPersonId = customerId;
            
            return transaction_process();
        }

        /// <summary>
        /// Transaction 'Adjust' (ADJ)
        /// </summary>
        /// <param name="locationId">Stored location id.</param>
        /// <param name="quantity">Quantity.</param>
        /// <param name="amount">Amount.</param>
        /// <returns>Return true if complete.</returns>
        public bool TrAdjust(string locationId, decimal quantity, decimal amount)
        {
            // Adds the signed quantity and amount, like a receipt. A negative quantity therefore
            // lowers stock.
            vTr_type = "ADJ";
            vTr_locId = locationId;
            vTr_qty = quantity;
            vTr_amount = amount;
            
            return transaction_process();
        }

        /// <summary>
        /// Transaction 'Convert' (CNV)
        /// </summary>
        /// <param name="locationId">Stored location id.</param>
        /// <param name="quantity">Quantity.</param>
        /// <param name="toUnitId">Target unit id.</param>
        /// <returns>Return true if complete.</returns>
        public bool TrConvert(string locationId, decimal quantity, string toUnitId)
        {
            // Moves quantity from the transaction unit to toUnitId within one location, using the
            // item's conversion factor and carrying cost across. Converting into the same unit is
            // a no-op.
            vTr_type = "CNV";
            vTr_locId = locationId;
            vTr_qty = quantity;
            vTr_toUnitId = toUnitId;
            
            return transaction_process();
        }

        /// <summary>
        /// Transaction 'OpenBalance', Set up old onhand quantity (OPB)
        /// </summary>
        /// <param name="locationId">Stored location id.</param>
        /// <param name="quantity">Quantity.</param>
        /// <returns>Return true if complete.</returns>
        public bool TrOpenBalance(string locationId, decimal quantity)
        {
            // Writes only a history row valued at current cost; stock and unit data are not
            // changed.
            vTr_type = "OPB";
            vTr_locId = locationId;
            vTr_qty = quantity;

            return transaction_process();
        }

        #endregion
    }
}
