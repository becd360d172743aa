using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Data access for the sal_invoice_label table: the drug label texts written for one sale
    /// invoice row (invoice_detail_id, instruction, when_to_use, use_for, warning, add_text).
    /// The label texts of the parts of a product set sold are in DTO_Sal_ProductSetChildLabel.
    /// </summary>
    public class DTO_InvoiceLabel : DTO_BASE
    {
        public DTO_InvoiceLabel()
        {
            TableName = "sal_invoice_label";
        }

        public bool IsInvoiceLabelExists(int invoiceDetailId)
        {
            return IsDataExists("invoice_detail_id", invoiceDetailId.ToString());
        }

        public string GetInstruction(int invoiceDetailId)
        {
            return get_field_value_string("instruction", "invoice_detail_id", invoiceDetailId);
        }

        public string GetWhenToUse(int invoiceDetailId)
        {
            return get_field_value_string("when_to_use", "invoice_detail_id", invoiceDetailId);
        }

        public string GetUseFor(int invoiceDetailId)
        {
            return get_field_value_string("use_for", "invoice_detail_id", invoiceDetailId);
        }

        public string GetWarning(int invoiceDetailId)
        {
            return get_field_value_string("warning", "invoice_detail_id", invoiceDetailId);
        }

        public string GetAddText(int invoiceDetailId)
        {
            return get_field_value_string("add_text", "invoice_detail_id", invoiceDetailId);
        }
    }
}
