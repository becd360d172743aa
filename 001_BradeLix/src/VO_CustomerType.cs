/*
 * Applies the rules for the customer types kept in sal_customer_type. It can check that a type
 * exists, check whether item prices, lot prices or customers use it, rename it across those
 * tables, and delete it only when it is unused. Every helper DTO shares this object's connection
 * and joins its transaction when one is set. Results come back as bools, and problems are reported
 * to the user through MessageBox dialogs.
 */
using System;
using System.Windows.Forms;

namespace BradeLix {
    public class VO_CustomerType : VO_BASE {
        public VO_CustomerType() {
            TableName = "sal_customer_type";
        }

        /// <summary>
        /// TEST CUSTOMER_TYPE EXISTS
        /// </summary>
        /// <param name="customerType">Customer type.</param>
        /// <param name="showAlertMessage">If set to <c>true</c> show alert message.</param>
        public bool TestCustomerTypeExists(string customerType, bool showAlertMessage) {
            bool success = true;

            var dtoCustomerType = new DTO_CustomerType();
            dtoCustomerType.Connection = Connection;
            if (useTransaction) dtoCustomerType.SetTransaction(Transaction);

            // A missing type gives false. The warning dialog appears only when showAlertMessage is
            // true.
            if (!dtoCustomerType.CustomerTypeExists(customerType)) {
                success = false;
                if (showAlertMessage) {
                    MessageBox.Show("ไม่พบประเภทลูกค้า '"+customerType+"' ในฐานข้อมูล.",
                        "คำเตือน", MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                }
            }
            return success;
        }

        /// <summary>
        /// ALREADY USED
        /// </summary>
        /// <param name="customerType">Customer type.</param>
        public bool AlreadyUsed(string customerType) {
            // All three tables are checked even after a hit, so one message is appended for each
            // table that uses the type. Messages add to the base list, which this method does not
            // clear.
            bool alreadyUsed = false;

            //item
            var dtoItemUnitPrice = new DTO_ItemUnitPrice();
            dtoItemUnitPrice.Connection = Connection;
            if (useTransaction) dtoItemUnitPrice.SetTransaction(Transaction);
            dtoItemUnitPrice.SetLimit(1);

            // Only Rows.Count > 0 is tested, so a single matching row is enough to mark the type
            // as used.
            var dt = dtoItemUnitPrice.GetDataTable(new[] {"item_code"}, "customer_type='" + EscapeSql(customerType) + "'");
            if (dt.Rows.Count > 0) {
                alreadyUsed = true;
                add_already_used_message("พบว่ามีการใช้ประเภทลูกค้า '"+customerType+"' ในตารางข้อมูลราคาขายของสินค้าแล้ว");
            }
            dtoItemUnitPrice = null;

            //lot
            var dtoLotUnitPrice = new DTO_LotUnitPrice();
            dtoLotUnitPrice.Connection = Connection;
            if (useTransaction) dtoLotUnitPrice.SetTransaction(Transaction);
            dtoLotUnitPrice.SetLimit(1);

            // Same test against lot prices.
            var dt1 = dtoLotUnitPrice.GetDataTable(new[] {"lot_no"}, "customer_type='" + EscapeSql(customerType) + "'");
            if (dt1.Rows.Count > 0) {
                alreadyUsed = true;
                add_already_used_message("พบว่ามีการใช้ประเภทลูกค้า '"+customerType+"' ในตารางข้อมูลราคาขายของล็อตแล้ว");
            }
            dtoLotUnitPrice = null;

            //customer
            var dtoCustomer = new DTO_Customer();
            dtoCustomer.Connection = Connection;
            if (useTransaction) dtoCustomer.SetTransaction(Transaction);
            dtoCustomer.SetLimit(1);
                
            // Same test against customers.
            var dt2 = dtoCustomer.GetDataTable(new []{ "customer_id"},"customer_type='"+EscapeSql(customerType)+"'");
            if (dt2.Rows.Count > 0) {
                alreadyUsed = true;
                add_already_used_message("พบว่ามีการใช้ประเภทลูกค้า '"+customerType+"' ในตารางข้อมูลลูกค้าแล้ว");
            }
            dtoCustomer = null;

            return alreadyUsed;
        }

        /// <summary>
        /// CHANGE CUSTOMER TYPE
        /// </summary>
        /// <param name="fromCustomerType">From customer type.</param>
        /// <param name="toCusomerType">To cusomer type.</param>
        /// <param name="showAlertMessages">If set to <c>true</c> show alert messages.</param>
        public bool ChangeCustomerType(string fromCustomerType, string toCusomerType, bool showAlertMessages) {
            bool success = true;

            //มีประเภทลูกค้าเดิมหรือไม่
            var dtoCustomerType = new DTO_CustomerType();
            dtoCustomerType.Connection = Connection;
            if (useTransaction) dtoCustomerType.SetTransaction(Transaction);

            // This warning shows even when showAlertMessages is false, while the target-exists
            // warning below respects the flag.
            if (!dtoCustomerType.CustomerTypeExists(fromCustomerType)) {
                MessageBox.Show("ไม่พบประเภทลูกค้า '"+fromCustomerType+"' ในฐานข้อมูล",
                    "คำเตือน", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                success = false;
            }
           
            //ทดสอบว่ามีประเภทที่ต้องการเปลี่ยนอยู่แล้วหรือไม่
            if(dtoCustomerType.CustomerTypeExists(toCusomerType)) {
                if (showAlertMessages) {
                    MessageBox.Show("พบว่ามีการใช้ประเภทลูกค้า '"+toCusomerType+"' อยู่แล้ว ไม่สามารถเปลี่ยนรหัสได้",
                        APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                success = false;
            }
           
            if (success) {
                bool okToChange = true;

                // When showAlertMessages is false, usage is not checked and the rename runs
                // without confirmation.
                if (showAlertMessages) {
                    //ถามการแจ้งเตือน
                    if (AlreadyUsed(fromCustomerType)) {
                        // The second button, No, is the default, so pressing Enter cancels the
                        // change and returns false.
                        if (MessageBox.Show(GetAlreadyUsedMessagesString() + 
                            "\n * คุณแน่ใจว่าต้องการเปลี่ยนประเภทลูกค้าจาก '" + fromCustomerType + "' เป็น '" + toCusomerType +
                            "' หรือไม่ ?" +
                            "\n       ตอบ Yes - ให้โปรแกรมเปลี่ยนประเภทลูกค้าในทุก ๆ ตารางข้อมูลที่เกี่ยวข้องเพื่อให้คงความสอดคล้องกัน" +
                            "\n       ตอบ No  - ไม่ทำการเปลี่ยนแปลงใด ๆ", 
                            "คำเตือน", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) 
                            == DialogResult.No) {
                            //user ยืนยัน ไม่ต้องการเปลี่ยนแปลง
                            okToChange = false;
                            success = false;
                        }
                    }
                }

                //เปลี่ยนประเภทลูกค้า
                if (okToChange) {
                    try {
                        // Step 10 with Maximum 40 gives four steps, one per updated table.
                        var frmp = new form_Progress();
                        frmp.Text = "เปลี่ยนประเภทลูกค้า";
                        frmp.ProgressMessage = "กำลังทำการปรับแก้ประเภทลูกค้าในฐานข้อมูล...";
                        frmp.Value = 0;
                        frmp.Step = 10;
                        frmp.Maximum = 40;
                        frmp.Show();
                        frmp.Refresh();
                        //inv_item_unit_price                 
                        if (!ChangeId("inv_item_unit_price", new []{"customer_type"}, fromCustomerType, toCusomerType)) success = false;
                        frmp.PerformStep();
                        frmp.RefreshProgressBar();
                        //inv_lot_unit_price
                        if (!ChangeId("inv_lot_unit_price", new[] { "customer_type" }, fromCustomerType , toCusomerType)) success = false;
                        frmp.PerformStep();
                        frmp.RefreshProgressBar();
                        //sal_customer
                        if (!ChangeId("sal_customer", new[] { "customer_type" }, fromCustomerType, toCusomerType)) success = false;
                        frmp.PerformStep();
                        frmp.RefreshProgressBar();                      
                        //sal_customer_type
                        dtoCustomerType.SetValue("customer_type", toCusomerType);
                        // Matches on the old code, and only a negative result counts as failure.
                        if (dtoCustomerType.Update("customer_type='"+EscapeSql(fromCustomerType)+"'") < 0) success = false;
                        frmp.PerformStep();
                        frmp.RefreshProgressBar();
                        frmp.Close();
                        frmp.Dispose();
                    }
                    catch {
                        success = false;
                    }
                }
            }
           
            return success;
        }

        /// <summary>
        /// SAFE DELETE CUSTOMER TYPE
        /// </summary>
        /// <param name="customerType">Customer type.</param>
        public bool SafeDeleteCustomerType(string customerType) {
            bool success = true;
            //มีข้อมูลอยู่จริงหรือไม่
            if(!TestCustomerTypeExists(customerType, true)) success = false; 

            if (success) { 
                //ถูกเรียกใช้งานหรือยัง
                if (AlreadyUsed(customerType)) { 
                    success = false;

                    MessageBox.Show(GetAlreadyUsedMessagesString() + Environment.NewLine +
                        "ไม่สามารถทำการลบได้ (ควรใช้วิธีการ 'ระงับการใช้' แทน)",
                        APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                else {
                    try {
                        var dtoCustomerType = new DTO_CustomerType();
                        dtoCustomerType.Connection = Connection;
                        if (useTransaction) dtoCustomerType.SetTransaction(Transaction);
                        // The result of DeleteCustomerType becomes the result, and an exception is
                        // shown in full and gives false.
                        success = dtoCustomerType.DeleteCustomerType(customerType);
                    }
                    catch (Exception ex) {
                        success = false;
                        MessageBox.Show(ex.ToString(),
                            APP_Config.CaptionError, MessageBoxButtons.OK,
                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
            }
            return success;
        }


    }
}
