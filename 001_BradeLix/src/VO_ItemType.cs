/*
 * Item category operations on inv_item_type: an existence check, detecting items that use a
 * category, renaming a category together with the items that use it, and deleting an unused
 * category. Every data access object created here shares this object's Connection and is given its
 * Transaction when useTransaction is set, and AlreadyUsed adds the messages that the rename and
 * delete paths read back through GetAlreadyUsedMessagesString.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Has no access modifier, so it is internal and visible only inside this assembly.
    /// </summary>
    class VO_ItemType : VO_BASE
    {
        public VO_ItemType()
        {
            TableName = "inv_item_type"; // set TableName Always
        }

        private static String EscapeSqlValue(String value)
        {
            return (value ?? String.Empty).Replace("'", "''");
        }

        public Boolean TestItemTypeExists(String itemType, Boolean showAlertMessage)
        {
            Boolean blnReturn = true;

            DTO_ItemType objItemType = new DTO_ItemType();
            objItemType.Connection = this.Connection;
            if (this.useTransaction) objItemType.SetTransaction(this.Transaction);

            if (! objItemType.ItemTypeExists(itemType))
            {
                blnReturn = false;
                if (showAlertMessage)
                {
                    MessageBox.Show("ไม่พบหมวดสินค้า '" + itemType + "' ในฐานข้อมูล.", "คำเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }

            return blnReturn;
        }

        /// <summary>
        /// Only the item table is checked, limited to one row; a hit adds one message and returns
        /// true.
        /// </summary>
        public Boolean AlreadyUsed(String itemType)
        {
            Boolean blnReturn = false;

            DTO_Item objItem = new DTO_Item();
            objItem.Connection = this.Connection;
            if (this.useTransaction) objItem.SetTransaction(this.Transaction);

            String[] selectFieldNames = new String[] { "item_code" };

            objItem.SetLimit(1);
            DataTable dtt = objItem.GetDataTable(selectFieldNames, "item_type='" + EscapeSqlValue(itemType) + "'");
            if (dtt.Rows.Count > 0)
            {
                blnReturn = true;
                add_already_used_message("พบว่ามีการใช้หมวด '" + itemType + "' ในตารางข้อมูลรายการสินค้าหลักแล้ว.");
            }

            return blnReturn;
        }

        /// <summary>
        /// The source check always alerts, and the usage confirmation appears only when
        /// showAlertMessages is true; with alerts off, a category in use is renamed without asking.
        /// </summary>
        public Boolean ChangeItemType(String fromItemType, String toItemType, Boolean showAlertMessages)
        {
            Boolean blnReturn = true;

            DTO_ItemType objItemType = new DTO_ItemType();
            objItemType.Connection = this.Connection;
            if (this.useTransaction) objItemType.SetTransaction(this.Transaction);

            if (!TestItemTypeExists(fromItemType, true)) blnReturn = false;
            if (objItemType.ItemTypeExists(toItemType))
            {
                blnReturn = false;
                if (showAlertMessages)
                {
                    MessageBox.Show("พบว่ามีหมวดสินค้า '" + toItemType + "' อยู่แล้ว ไม่สามารถเปลี่ยนรหัสได้", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }

            if (blnReturn)
            {
                Boolean ConfirmSave = true;

                if (showAlertMessages)
                {
                    if (AlreadyUsed(fromItemType))
                    {
                        if (MessageBox.Show(GetAlreadyUsedMessagesString() + "\n * คุณแน่ใจหรือไม่ว่าต้องการแก้ไขหมวดสินค้าจาก '" + fromItemType + "' เป็น '" + toItemType + "' ?" +
                            "\n       ตอบ Yes - โปรแกรมจะทำการแก้ไขหมวดสินค้าให้ในทุก ๆ ตารางข้อมูลที่เกี่ยวข้องเพื่อให้คงความสอดคล้องกัน" +
                            "\n       ตอบ No  - โปรแกรมจะไม่ทำการเปลี่ยนแปลงใด ๆ",
                            "คำเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        {
                            ConfirmSave = false;
                            blnReturn = false;
                        }
                    }
                }

                if (ConfirmSave)
                {
                    try
                    {
                        // The category row is renamed first, then every item whose item_type
                        // matches the old value; if the item update throws, the result is false,
                        // but the category rename already made here is not undone.
                        objItemType.SetValue("item_type", toItemType);
                        objItemType.Update("item_type='" + EscapeSqlValue(fromItemType) + "'");

                        DTO_Item objItem = new DTO_Item();
                        objItem.Connection = this.Connection;
                        if (this.useTransaction) objItem.SetTransaction(this.Transaction);

                        objItem.SetValue("item_type", toItemType);
                        objItem.Update("item_type='" + EscapeSqlValue(fromItemType) + "'");
                    }
                    catch
                    {
                        blnReturn = false;
                    }
                }
            }
            return blnReturn;
        }

        /// <summary>
        /// Deletion is refused, with the added usage messages shown, when any item still uses the
        /// category.
        /// </summary>
        public Boolean SafeDeleteItemType(String itemType)
        {
            Boolean blnReturn = true;

            if (!TestItemTypeExists(itemType, true)) blnReturn = false;
            if (blnReturn)
            {
                if (AlreadyUsed(itemType))
                {
                    blnReturn = false;
                    MessageBox.Show(GetAlreadyUsedMessagesString() + Environment.NewLine + "ไม่สามารถทำการลบได้ ! เนื่องจากถูกใช้อยู่ในสินค้าบางรายการแล้ว", 
                        APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    try
                    {
                        DTO_ItemType objItemType = new DTO_ItemType();
                        objItemType.Connection = this.Connection;
                        if (this.useTransaction) objItemType.SetTransaction(this.Transaction);

                        // The return value is whatever DeleteItemType reports; exceptions become
                        // false and are shown in a message box.
                        blnReturn = objItemType.DeleteItemType(itemType);
                    }
                    catch (Exception e)
                    {
                        blnReturn = false;
                        MessageBox.Show(e.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            return blnReturn;
        }
    }
}
