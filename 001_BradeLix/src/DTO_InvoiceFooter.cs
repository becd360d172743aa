using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// The receipt footer texts (sal_invoice_footer: footer_text_id serial, seq_no,
    /// footer_text_local, footer_text_en) as the settings screen keeps them. The table's class
    /// is DTO_Sal_InvoiceFooter (SaleReportsAndDTOs.cs), which the bills read; this adds what the
    /// settings screen does with it.
    /// </summary>
    public class DTO_InvoiceFooter : DTO_Sal_InvoiceFooter
    {
        public DTO_InvoiceFooter()
        {
            SerialFieldName = "footer_text_id";
        }

        public bool RowExists(int footerTextId)
        {
            return IsDataExists("footer_text_id", footerTextId.ToString());
        }

        public string GetFooterTextLocal(int footerTextId)
        {
            return GetFooterText(footerTextId, Language.Thai);
        }

        public string GetFooterTextEn(int footerTextId)
        {
            return GetFooterText(footerTextId, Language.English);
        }

        /// <summary>
        /// The sequence number after the last one.
        /// </summary>
        public int GetNewSeqNo()
        {
            return UTIL_Data.ToInt32(UTIL_DbCommand.GetScalar(Connection, Transaction,
                "SELECT COALESCE(MAX(seq_no), 0) + 1 FROM sal_invoice_footer"));
        }

        public bool SetSeqNo(int footerTextId, int seqNo)
        {
            return set_field_value_int32("seq_no", seqNo, "footer_text_id", footerTextId.ToString());
        }

        public bool Delete(int footerTextId)
        {
            return UTIL_DbCommand.Execute(Connection, Transaction,
                "DELETE FROM sal_invoice_footer WHERE footer_text_id=@footer_text_id",
                UTIL_DbCommand.Param("footer_text_id", footerTextId)) > 0;
        }
    }
}
