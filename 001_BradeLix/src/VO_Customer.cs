/*
 * Customer operations on the sal_customer table: existence checks, finding references in other
 * tables, renaming a customer id across related tables, deleting an unused customer, and
 * refreshing the global barcode length bounds. Every data access object created here shares this
 * object's Connection and is given its Transaction when useTransaction is set. AlreadyUsed adds
 * the messages that ChangeCustomerId reads back through GetAlreadyUsedMessagesString. Several
 * methods show message boxes directly rather than returning error details.
 */
using System;
using System.Windows.Forms;
using System.Data;

namespace BradeLix
{
    public class VO_Customer : VO_BASE
    {
        public VO_Customer()
        {
            TableName = "sal_customer"; // set TableName Always
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. A'1
        /// becomes A''1; null becomes an empty string.
        /// </summary>
        private static String EscapeSqlValue(String value)
        {
            return (value ?? String.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Returns true when the customer row exists; on false it shows a warning naming the id
        /// only if showAlertMessage is set.
        /// </summary>
        public Boolean CheckCustomerExists(String customerId, Boolean showAlertMessage)
        {
            Boolean blnReturn = true;

            DTO_Customer objCustomer = new DTO_Customer();
            objCustomer.Connection = this.Connection;
            if (this.useTransaction) objCustomer.SetTransaction(this.Transaction);

            if (!objCustomer.CustomerExists(customerId))
            {
                blnReturn = false;
                if (showAlertMessage)
                {
                    MessageBox.Show("ไม่พบรหัสลูกค้า '" + customerId + "' ในฐานข้อมูล.", "คำเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }

            return blnReturn;
        }

        /// <summary>
        /// Checks invoices, goods returns, customer appointments and cards in turn, each limited to
        /// one row because only presence matters. Every table is checked even after a hit, so one
        /// message is added for each table that references the id, and the result is true if any of
        /// them did.
        /// </summary>
        public Boolean AlreadyUsed(String customerId)
        {
            Boolean blnReturn = false;

            DTO_Sal_Invoice objInvoice = new DTO_Sal_Invoice();
            objInvoice.Connection = this.Connection;
            if (this.useTransaction) objInvoice.SetTransaction(this.Transaction);

            objInvoice.SetLimit(1);
            {
                String[] selectFieldNames = new String[] { "invoice_no" };

                // The id is escaped for the filter string, while the added message keeps the raw
                // id for display.
                DataTable dtt = objInvoice.GetDataTable(selectFieldNames, "customer_id='" + EscapeSqlValue(customerId) + "'");
                if (dtt.Rows.Count > 0)
                {
                    blnReturn = true;
                    add_already_used_message("พบว่ามีการใช้รหัสลูกค้า '" + customerId + "' ในตารางข้อมูลใบเสร็จแล้ว");
                }
            }
            {
                DTO_GoodsReturn objGoodsReturn = new DTO_GoodsReturn();
                objGoodsReturn.Connection = this.Connection;
                if (this.useTransaction) objGoodsReturn.SetTransaction(this.Transaction);

                objGoodsReturn.SetLimit(1);
                String[] selectFieldNames = new String[] { "gr_no" };

                DataTable dtt = objGoodsReturn.GetDataTable(selectFieldNames, "customer_id='" + EscapeSqlValue(customerId) + "'");
                if (dtt.Rows.Count > 0)
                {
                    blnReturn = true;
                    add_already_used_message("พบว่ามีการใช้รหัสลูกค้า '" + customerId + "' ในตารางข้อมูลรับคืนสินค้า แล้ว");
                }
            }
            {
                DTO_CustomerAppoint objCustomerAppoint = new DTO_CustomerAppoint();
                objCustomerAppoint.Connection = this.Connection;
                if (this.useTransaction) objCustomerAppoint.SetTransaction(this.Transaction);

                objCustomerAppoint.SetLimit(1);
                String[] selectFieldNames = new String[] { "customer_appoint_id" };

                DataTable dtt = objCustomerAppoint.GetDataTable(selectFieldNames, "customer_id='" + EscapeSqlValue(customerId) + "'");
                if (dtt.Rows.Count > 0)
                {
                    blnReturn = true;
                    add_already_used_message("พบว่ามีการใช้รหัสลูกค้า '" + customerId + "' ในตารางข้อมูลบันทึกนัดลูกค้าแล้ว");
                }
            }
             {
                DTO_Fin_Card objCustomerCreditCard = new DTO_Fin_Card();
                objCustomerCreditCard.Connection = this.Connection;
                if (this.useTransaction) objCustomerCreditCard.SetTransaction(this.Transaction);

                objCustomerCreditCard.SetLimit(1);
                String[] selectFieldNames = new String[] { "card_no" };

                DataTable dtt = objCustomerCreditCard.GetDataTable(selectFieldNames, "customer_id='" + EscapeSqlValue(customerId) + "'");
                if (dtt.Rows.Count > 0)
                {
                    blnReturn = true;
                    add_already_used_message("พบว่ามีการใช้รหัสลูกค้า '" + customerId + "' ในตารางข้อมูลบัตรเครดิตลูกค้าแล้ว");
                }
            }

            return blnReturn;
        }

        /// <summary>
        /// Returns true only when the source exists, the target id is free, the user did not
        /// decline, and no step threw. The source check always shows its own alert whatever
        /// showAlertMessages is, and both checks run even when the first one fails.
        /// </summary>
        public Boolean ChangeCustomerId(String fromCustomerId, String toCustomerId, Boolean showAlertMessages)
        {
            Boolean blnReturn = true;

            DTO_Customer objCustomer = new DTO_Customer();
            objCustomer.Connection = this.Connection;
            if (this.useTransaction) objCustomer.SetTransaction(this.Transaction);

            if (!CheckCustomerExists(fromCustomerId, true)) blnReturn = false;
            if (objCustomer.CustomerExists(toCustomerId))
            {
                blnReturn = false;
                if (showAlertMessages)
                {
                    MessageBox.Show("พบว่ามีรหัสลูกค้า '" + toCustomerId + "' อยู่แล้ว ไม่สามารถเปลี่ยนรหัสได้", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }


            if (blnReturn)
            {
                Boolean ConfirmSave = true;

                if (showAlertMessages)
                {
                    // The usage check and confirmation happen only when alerts are on; with alerts
                    // off the rename goes ahead without them. Answering No changes nothing and
                    // returns false.
                    if (AlreadyUsed(fromCustomerId))
                    {
                        if (MessageBox.Show(GetAlreadyUsedMessagesString() + "\n * คุณแน่ใจหรือไม่ว่าต้องการเปลี่ยนรหัสลูกค้าจาก '" + fromCustomerId + "' เป็น '" + toCustomerId + "' ?" +
                            "\n       ตอบ Yes - โปรแกรมจะทำการเปลี่ยนรหัสลูกค้าให้ในทุก ๆ ตารางข้อมูลที่เกี่ยวข้องเพื่อให้คงความสอดคล้องกัน" +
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
                        form_Progress progressForm = new form_Progress();

                        progressForm.Text = "เปลี่ยนรหัสลูกค้า";
                        progressForm.ProgressMessage = "กำลังทำการปรับแก้รหัสลูกค้าในฐานข้อมูล...";
                        progressForm.Value = 0;
                        progressForm.Step = 10;
                        // Step 10 against Maximum 60; five PerformStep calls follow, one after
                        // each ChangeId update.
                        progressForm.Maximum = 60;

                        progressForm.Show();
                        progressForm.Refresh();

                        {
                            // The referencing tables are updated through ChangeId before the
                            // customer row itself, and sys_person is updated last, after the
                            // customer row.
                            String tableName = "crm_customer_appoint";
                            String[] keyFields = new String[] { "customer_id" };
                            ChangeId(tableName, keyFields, fromCustomerId, toCustomerId);
                        }
                        progressForm.PerformStep();
                        progressForm.RefreshProgressBar();

                        {
                            String tableName = "fin_card";
                            String[] keyFields = new String[] { "customer_id" };
                            ChangeId(tableName, keyFields, fromCustomerId, toCustomerId);
                        }
                        progressForm.PerformStep();
                        progressForm.RefreshProgressBar();

                        {
                            String tableName = "sal_invoice";
                            String[] keyFields = new String[] { "customer_id" };
                            ChangeId(tableName, keyFields, fromCustomerId, toCustomerId);
                        }
                        progressForm.PerformStep();
                        progressForm.RefreshProgressBar();

                        {
                            String tableName = "sal_goodsreturn";
                            String[] keyFields = new String[] { "customer_id" };
                            ChangeId(tableName, keyFields, fromCustomerId, toCustomerId);
                        }
                        progressForm.PerformStep();
                        progressForm.RefreshProgressBar();

                        {
                            // The photo keeps its extension and takes the new id as its base name,
                            // so "C001.jpg" moved to id "C900" becomes "C900.jpg". The file is
                            // moved only if it exists in the customer image directory, and
                            // photo_filename is set only in that case.
                            String fileName = objCustomer.GetPhotoFileName(fromCustomerId);
                            String fileExt = UTIL_File.GetFileExt(fileName);
                            String newFileName = toCustomerId + "." + fileExt;
                            String oldPathFileName = APP_Config.Directory_ImageCustomer + fileName;
                            String newPathFileName = APP_Config.Directory_ImageCustomer + newFileName;

                            if (System.IO.File.Exists(oldPathFileName))
                            {
                                UTIL_File.FileRename(oldPathFileName, newPathFileName);
                                objCustomer.SetValue("photo_filename", newFileName);
                            }
                        }

                        // This runs after the photo block so that a photo_filename set there goes
                        // out in the same update as the new id; the filter still uses the old id
                        // because the row has not been changed yet.
                        objCustomer.SetValue("customer_id", toCustomerId);
                        objCustomer.Update("customer_id='" + EscapeSqlValue(fromCustomerId) + "'");

                        {
                            String tableName = "sys_person";
                            String[] keyFields = new String[] { "person_id" };
                            ChangeId(tableName, keyFields, fromCustomerId, toCustomerId);
                        }
                        progressForm.PerformStep();
                        progressForm.RefreshProgressBar();

                        progressForm.Close();
                        progressForm.Dispose();
                    }
                    catch
                    {
                        // Any exception only turns the result to false; updates already made
                        // earlier in this method are not undone here.
                        blnReturn = false;
                    }

                }
            }
            return blnReturn;
        }

        /// <summary>
        /// Deletes only a customer that exists and is referenced by none of the four tables
        /// AlreadyUsed checks; otherwise it shows a warning and returns false.
        /// </summary>
        public Boolean SafeDeleteCustomer(String customerId)
        {
            Boolean blnReturn = true;

            if (!CheckCustomerExists(customerId, true)) blnReturn = false;

            if (blnReturn)
            {
                if (AlreadyUsed(customerId))
                {
                    blnReturn = false;
                    MessageBox.Show("ลูกค้ารหัส '" + customerId + "' มีความเคลื่อนไหวเกิดขึ้นแล้ว ไม่สามารถทำการลบได้\n(ควรใช้วิธีการ 'ระงับการใช้' แทน)", 
                                    APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else
                {
                    try
                    {
                        DTO_Customer objCustomer = new DTO_Customer();
                        objCustomer.Connection = this.Connection;
                        if (this.useTransaction) objCustomer.SetTransaction(this.Transaction);

                        blnReturn = objCustomer.DeleteCustomer(customerId);

                        if (blnReturn)
                        {
                            DTO_Person objPerson = new DTO_Person();
                            objPerson.Connection = this.Connection;
                            if (this.useTransaction) objPerson.SetTransaction(this.Transaction);

                            // The person row with the same id is deleted only after the customer
                            // delete reports success, and its result becomes the return value.
                            blnReturn = objPerson.DeletePerson(customerId);
                        }
                    }
                    catch (Exception e)
                    {
                        blnReturn = false;
                        // Exceptions are shown with their full text and turned into false rather
                        // than rethrown.
                        MessageBox.Show(e.ToString(), APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            return blnReturn;
        }

        /// <summary>
        /// Stores the shortest and longest barcode lengths among person rows of type 'C' with a
        /// non-empty barcode into APP_Config, using two aggregate queries on the same object;
        /// barcodes "12345" and "1234567" give 5 and 7. Either bound is set to 0 when its query
        /// returns no row.
        /// </summary>
        public void ResetCustomerBarcodeMinAndMaxLength()
        {
            DTO_Person objPerson = new DTO_Person();
            objPerson.Connection = this.Connection;
            if (this.useTransaction) objPerson.SetTransaction(this.Transaction);

            {
                String[] selectFieldNames = new String[] { "min(char_length(barcode)) AS key_field_min_length" };

                DataTable originalTable = objPerson.GetDataTable(selectFieldNames,
                    "person_type_id='C' AND barcode<>''");
                if (originalTable.Rows.Count > 0)
                {
                    APP_Config.CustomerBarcodeMinLength = UTIL_Data.ToInt32(originalTable.Rows[0]["key_field_min_length"]);
                }
                else
                {
                    APP_Config.CustomerBarcodeMinLength = 0;
                }
            }

            {
                String[] selectFieldNames = new String[] { "max(char_length(barcode)) AS key_field_max_length" };

                DataTable originalTable = objPerson.GetDataTable(selectFieldNames,
                    "person_type_id='C' AND barcode<>''");
                if (originalTable.Rows.Count > 0)
                {
                    APP_Config.CustomerBarcodeMaxLength = UTIL_Data.ToInt32(originalTable.Rows[0]["key_field_max_length"]);
                }
                else
                {
                    APP_Config.CustomerBarcodeMaxLength = 0;
                }
            }
        }

    }
}
