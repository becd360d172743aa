/*
 * Checks that a vendor id exists, finds whether any purchase order uses it, renames it across the
 * vendor, person and purchase-order tables, and deletes it when it is unused. Each method creates
 * its own DTOs on the inherited Connection and joins the inherited Transaction when useTransaction
 * is set. Each returns a bool, where false means the operation stopped or failed, and shows Thai
 * message boxes along the way. ChangeVendorId and SafeDeleteVendor run CheckVendorExists and
 * AlreadyUsed before any write. AlreadyUsed also adds text to the base class's message list, which
 * ChangeVendorId reads back through GetAlreadyUsedMessagesString.
 */
using System;
using System.Windows.Forms;

namespace BradeLix 
{
    /// <summary>
    /// Relies on the base class for TableName, Connection, Transaction, useTransaction and the
    /// already-used message helpers; nothing here keeps state between calls except what those hold.
    /// </summary>
    public class VO_Vendor : VO_BASE
    {
        public VO_Vendor()
        {
            // Points the inherited TableName at the vendor table; the DTO calls below still build
            // their own vendor_id conditions.
            TableName = "pur_vendor";
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside the '...' literals built below,
        /// e.g. O'Hara becomes O''Hara; null stays null, and string concatenation then turns it
        /// into an empty literal ''.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns true when DTO_Vendor finds vendorId and false otherwise; the Thai warning
        /// appears only on a miss and only when showAlertMessage is true.
        /// </summary>
        public bool CheckVendorExists(string vendorId, bool showAlertMessage)
        {
            bool myResult = true;

            DTO_Vendor dto = new DTO_Vendor();
            dto.Connection = Connection;
            // With useTransaction set, the DTO runs inside the inherited Transaction as well as on
            // the shared Connection.
            if (useTransaction)
                dto.SetTransaction(Transaction);

            if (!dto.VendorExists(vendorId))
            {
                myResult = false;
                if (showAlertMessage)
                {
                    MessageBox.Show("ไม่พบรหัสผู้ขาย '" + vendorId + "' ในฐานข้อมูล."
                    , "คำเตือน", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }

            return myResult;
        }

        /// <summary>
        /// Reads only the po_no column of purchase orders whose vendor_id matches; one row is
        /// enough to count the id as used and to record a Thai message in the inherited list.
        /// </summary>
        public bool AlreadyUsed(string vendorId)
        {
            bool myResult = false;
            DTO_Pur_Order dto = new DTO_Pur_Order();
            dto.Connection = Connection;
            if (useTransaction)
                dto.SetTransaction(Transaction);

            string[] columns = new string[1];
            columns[0] = "po_no";
            string condition = "vendor_id='" + SqlQuote(vendorId) + "'";
            System.Data.DataTable myTable = dto.GetDataTable(columns, condition);
            if (myTable.Rows.Count > 0)
            {
                myResult = true;
                add_already_used_message("พบว่ามีการใช้รหัสผู้ขาย '" + vendorId + "' ในตารางใบสั่งซื้อแล้ว");
            }

            return myResult;
        }

        /// <summary>
        /// Renames a vendor id in three steps, in order: the vendor row, the person row, then every
        /// purchase order with the old id. Returns false without writing if the old id is missing,
        /// the new id already exists, or the user answers No. Returns false after an exception in
        /// any write.
        /// </summary>
        public bool ChangeVendorId(string fromVendorId, string toVendorId, bool showAlertMessages)
        {
            bool myResult = true;

            //ตรวจสอบดูว่ารหัสผู้ขายเดิม ยังมีอยู่หรือไม่
            DTO_Vendor dto = new DTO_Vendor();
            dto.Connection = Connection;
            if (useTransaction)
                dto.SetTransaction(Transaction);

            // This call always passes true for its alert, so a missing old id is reported even
            // when showAlertMessages is false; the new-id check below still runs.
            if (!CheckVendorExists(fromVendorId, true))
                myResult = false;

            //ตรวจสอบรหัสผู้ขายใหม่ (to) ว่ามีอยู่แล้วหรือไม่
            if (dto.VendorExists(toVendorId))
            {//พบว่ามีการใช้รหัสนี้แล้ว ไม่สามารถเปลี่ยนแปลงต่อไปได้
                // A new id that already exists blocks the rename even when the old id was found.
                myResult = false;
                if (showAlertMessages)
                {
                    MessageBox.Show("พบว่ามีรหัสผู้ขาย '" + toVendorId + "' อยู่แล้ว ไม่สามารถเปลี่ยนรหัสได้"
                    , APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            //ทดสอบได้ว่าข้อมูลเดิมมีอยู่ สามารถดำเนินการเปลี่ยนปลงต่อไปได้
            if (myResult)
            {
                bool myProceed = true;
                DTO_Person dtoPerson;
                DTO_Pur_Order dtoPurOrder;
                
                //แจ้งเตือนผู้ใช้เล็กน้อย ว่าคุณแน่ใจหรือไม่ว่าจะเปลี่ยนแปลงรหัสผู้ขาย
                if (showAlertMessages)
                {
                    // The usage check and the Yes/No prompt run only when alerts are on; with
                    // alerts off the rename goes ahead without asking.
                    if (AlreadyUsed(fromVendorId))
                    {
                        // Button2 makes No the default answer, so pressing Enter cancels.
                        if (MessageBox.Show(GetAlreadyUsedMessagesString() +
                        "\n * คุณแน่ใจหรือไม่ว่าต้องการเปลี่ยนรหัสผู้ขายจาก '" + fromVendorId + "' เป็น '" + toVendorId + "' ?" +
                        "\n       ตอบ Yes - โปรแกรมจะทำการเปลี่ยนรหัสผู้ขายให้ในทุก ๆ ตารางข้อมูลที่เกี่ยวข้องเพื่อให้คงความสอดคล้องกัน" +
                        "\n       ตอบ No  - โปรแกรมจะไม่ทำการเปลี่ยนแปลงใด ๆ"
                        , "คำเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2
                        ) == DialogResult.No)
                        {
                            myProceed = false;
                            myResult = false;
                        }
                    }
                }

                if (myProceed)
                {
                    try
                    {
                        //(1) แก้ไขรหัสผู้ขาย ในตาราง pur_vendor
                        dto.SetValue("vendor_id", toVendorId);
                        // dto still carries the vendor_id set on the line before, so Update writes
                        // the new id into the rows that match the quoted old id.
                        dto.Update("vendor_id='" + SqlQuote(fromVendorId) + "'");

                        //(2) แก้ไขรหัสผู้ขาย ในตาราง pos_person
                        dtoPerson = new DTO_Person();
                        dtoPerson.Connection = Connection;
                        if(useTransaction)
                            dtoPerson.SetTransaction(Transaction);

                        // Both values are set before the branch so the same DTO serves either an
                        // update of the existing person row or an insert with type V.
                        dtoPerson.SetValue("person_id", toVendorId);
                        dtoPerson.SetValue("person_type_id", "V");
                        if(dtoPerson.PersonExists(fromVendorId))
                        {
                            dtoPerson.Update("person_id='" + SqlQuote(fromVendorId) + "'");
                        }
                        else
                        {
                            // When no person row has the old id, a new one is inserted under the
                            // new id, so the vendor ends up with a person row either way.
                            dtoPerson.Insert();
                        }
                        
                        //(3) แก้ไขรหัสผู้ขาย ในตาราง pur_order
                        dtoPurOrder = new DTO_Pur_Order();
                        dtoPurOrder.Connection = Connection;
                        if (useTransaction)
                            dtoPurOrder.SetTransaction(Transaction);

                        dtoPurOrder.SetValue("vendor_id", toVendorId);
                        // Every purchase order with the old id moves to the new one, so
                        // AlreadyUsed on the new id afterwards finds those orders.
                        dtoPurOrder.Update("vendor_id='" + SqlQuote(fromVendorId) + "'");
                        
                    }
                    catch
                    {
                        // Any exception from the three writes is caught and reported only as
                        // false, with no message.
                        myResult = false;
                    }

                }

            }

            return myResult;
        }

        /// <summary>
        /// Deletes a vendor and its person row only when the vendor exists and no purchase order
        /// uses it. The vendor DTO runs on the passed conn and transaction, while the person DTO
        /// uses the inherited Connection and Transaction.
        /// </summary>
        public bool SafeDeleteVendor(Npgsql.NpgsqlConnection conn, Npgsql.NpgsqlTransaction transaction, string vendorId)
        {
            bool myResult = true;

            if (!CheckVendorExists(vendorId, true))
                myResult = false;

            if (myResult)
            {
                if (AlreadyUsed(vendorId))
                {
                    myResult = false;
                    MessageBox.Show("ผู้ขายรหัส '" + vendorId + "' มีความเคลื่อนไหวเกิดขึ้นแล้ว ไม่สามารถทำการลบได้\n(ควรใช้วิธีการ 'ระงับการใช้' แทน)"
                    , APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    try
                    {
                        DTO_Vendor myDto = new DTO_Vendor();
                        myDto.SetConnection(conn, transaction);
                        myResult = myDto.DeleteVendor(vendorId);
                        if (myResult)
                        {
                            DTO_Person myDtoPerson = new DTO_Person();
                            myDtoPerson.Connection = Connection;
                            if (useTransaction)
                                myDtoPerson.SetTransaction(Transaction);

                            // The person row is deleted only after DeleteVendor reports success,
                            // and that delete's result becomes the method's result.
                            myResult = myDtoPerson.DeletePerson(vendorId);
                        }
                        // CloseConnection gets the transaction and runs after both deletes, but it
                        // is skipped if either call throws.
                        myDto.CloseConnection(transaction);
                    }
                    catch (Exception ex)
                    {
                        myResult = false;
                        // The full exception text, including the stack trace, is shown to the
                        // user.
                        MessageBox.Show(ex.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

            return myResult;
        }
    }
}
