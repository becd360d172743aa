/*
 * Static table of bill labels, each an InternationalText built with the Thai text first and the
 * English text second. The fields are static readonly, so every printout shares the same
 * instances, created once when the class is first used, and none can be reassigned. Labels with
 * the same wording are still separate fields for each bill kind, so changing one bill's wording
 * never affects another.
 */
namespace BradeLix
{
    /// <summary>
    /// The Thai and English labels printed on the bills: the short receipt (AbbInv...), the full
    /// receipt and delivery order (FullInv...) and the full tax invoice (FullTaxInv...).
    /// </summary>
    public static class LanguageCollector
    {
        // Short receipt
        public static readonly InternationalText AbbInvLabelPhoneNumber = new InternationalText("โทร.", "Tel.");
        /// <summary>
        /// Heads the item column of the short receipt; the full receipt uses
        /// FullInvItemLabelDescription with the same texts.
        /// </summary>
        public static readonly InternationalText AbbInvLabelDescription = new InternationalText("รายการ", "Description");
        public static readonly InternationalText AbbInvLabelQty = new InternationalText("จำนวน", "Qty");
        public static readonly InternationalText AbbInvLabelAmount = new InternationalText("จำนวนเงิน", "Amount");
        public static readonly InternationalText AbbInvLabelSubTotal = new InternationalText("รวมเงิน", "Sub total");
        public static readonly InternationalText AbbInvLabelDiscount = new InternationalText("ส่วนลด", "Discount");
        /// <summary>
        /// The short receipt repeats the sub total, discount, net, VAT and total labels of the full
        /// receipt word for word, each as its own field.
        /// </summary>
        public static readonly InternationalText AbbInvLabelNetAmountExcVAT = new InternationalText("มูลค่าสินค้าไม่รวมภาษี", "Amount excl. VAT");
        public static readonly InternationalText AbbInvLabelVAT = new InternationalText("ภาษีมูลค่าเพิ่ม", "VAT");
        public static readonly InternationalText AbbInvLabelTotalAmount = new InternationalText("รวมทั้งสิ้น", "Total");
        /// <summary>
        /// Cash, Change and Credit label the payment lines; Credit carries the Thai for a sale on
        /// credit.
        /// </summary>
        public static readonly InternationalText AbbInvLabelCash = new InternationalText("รับเงิน", "Cash");
        public static readonly InternationalText AbbInvLabelChange = new InternationalText("เงินทอน", "Change");
        public static readonly InternationalText AbbInvLabelCredit = new InternationalText("ขายเชื่อ", "Credit");
        public static readonly InternationalText AbbInvLabelCustomerNo = new InternationalText("รหัสลูกค้า", "Customer no.");
        /// <summary>
        /// The English text reads Cashier, as does FullInvLabelReceiptCashier, though their Thai
        /// texts differ (staff member versus payment receiver).
        /// </summary>
        public static readonly InternationalText AbbInvLabelCashier = new InternationalText("พนักงาน", "Cashier");

        // Full receipt and delivery order
        public static readonly InternationalText FullInvTitleReceipt = new InternationalText("ใบเสร็จรับเงิน", "Receipt");
        public static readonly InternationalText FullInvTitleInvoice = new InternationalText("ใบแจ้งหนี้", "Invoice");
        public static readonly InternationalText FullInvTitleDeliveryOrder = new InternationalText("ใบส่งสินค้า", "Delivery Order");
        /// <summary>
        /// Despite the field name, both texts title a combined receipt and delivery order, not an
        /// invoice.
        /// </summary>
        public static readonly InternationalText FullInvTitleReceiptAndInvoice = new InternationalText("ใบเสร็จรับเงิน/ใบส่งสินค้า", "Receipt / Delivery Order");
        /// <summary>
        /// FullInvLabelNumber and FullInvItemLabelSequence both print No. in English, so an English
        /// bill uses the same word for the document number and the row number; only the Thai
        /// differs.
        /// </summary>
        public static readonly InternationalText FullInvLabelNumber = new InternationalText("เลขที่", "No.");
        public static readonly InternationalText FullInvLabelDate = new InternationalText("วันที่", "Date");
        public static readonly InternationalText FullInvLabelDueDate = new InternationalText("วันครบกำหนดชำระ", "Due date");
        public static readonly InternationalText FullInvLabelCustomerNoAndName = new InternationalText("ลูกค้า", "Customer");
        public static readonly InternationalText FullInvLabelAddress = new InternationalText("ที่อยู่", "Address");
        /// <summary>
        /// Same texts as FullInvLabelTaxId; because they are separate fields, either can be
        /// reworded alone.
        /// </summary>
        public static readonly InternationalText FullInvLabelCustomerTIN = new InternationalText("เลขประจำตัวผู้เสียภาษีอากร", "Tax ID");
        public static readonly InternationalText FullInvLabelTaxId = new InternationalText("เลขประจำตัวผู้เสียภาษีอากร", "Tax ID");
        /// <summary>
        /// Labels a company registration number, an identifier separate from the tax ID above.
        /// </summary>
        public static readonly InternationalText FullInvLabelCRN = new InternationalText("ทะเบียนนิติบุคคลเลขที่", "Company reg. no.");
        public static readonly InternationalText FullInvLabelSubTotal = new InternationalText("รวมเงิน", "Sub total");
        public static readonly InternationalText FullInvLabelDiscount = new InternationalText("ส่วนลด", "Discount");
        public static readonly InternationalText FullInvLabelNetAmountExcVAT = new InternationalText("มูลค่าสินค้าไม่รวมภาษี", "Amount excl. VAT");
        public static readonly InternationalText FullInvLabelVAT = new InternationalText("ภาษีมูลค่าเพิ่ม", "VAT");
        public static readonly InternationalText FullInvLabelTotalAmount = new InternationalText("รวมทั้งสิ้น", "Total");
        public static readonly InternationalText FullInvLabelReceivedBy = new InternationalText("ผู้รับสินค้า", "Received by");
        public static readonly InternationalText FullInvLabelDeliveryBy = new InternationalText("ผู้ส่งสินค้า", "Delivered by");
        public static readonly InternationalText FullInvLabelAuthorizedSign = new InternationalText("ผู้มีอำนาจลงนาม", "Authorized signature");
        public static readonly InternationalText FullInvLabelReceiptCashier = new InternationalText("ผู้รับเงิน", "Cashier");
        public static readonly InternationalText FullInvItemLabelSequence = new InternationalText("ลำดับ", "No.");
        public static readonly InternationalText FullInvItemLabelItemCode = new InternationalText("รหัสสินค้า", "Item code");
        public static readonly InternationalText FullInvItemLabelDescription = new InternationalText("รายการ", "Description");
        /// <summary>
        /// FullInvItemLabelLotNo and FullInvItemLabelMfgLotNo are distinct labels; the Thai of the
        /// second refers to a production number, the first only to a lot.
        /// </summary>
        public static readonly InternationalText FullInvItemLabelLotNo = new InternationalText("ล็อต", "Lot");
        public static readonly InternationalText FullInvItemLabelMfgLotNo = new InternationalText("เลขที่ผลิต", "Mfg. lot");
        public static readonly InternationalText FullInvItemLabelExpireDate = new InternationalText("วันหมดอายุ", "Exp. date");
        public static readonly InternationalText FullInvItemLabelQty = new InternationalText("จำนวน", "Qty");
        public static readonly InternationalText FullInvItemLabelUnitOfMeasure = new InternationalText("หน่วย", "Unit");
        public static readonly InternationalText FullInvItemLabelUnitPrice = new InternationalText("ราคาต่อหน่วย", "Unit price");
        /// <summary>
        /// The item-line Discount and Amount reuse the texts of the short-receipt Discount and
        /// Amount labels.
        /// </summary>
        public static readonly InternationalText FullInvItemLabelDiscount = new InternationalText("ส่วนลด", "Discount");
        public static readonly InternationalText FullInvItemLabelAmount = new InternationalText("จำนวนเงิน", "Amount");
        /// <summary>
        /// Both texts begin with an asterisk, the mark this notice explains for VAT-exempt items.
        /// </summary>
        public static readonly InternationalText FullInvItemLabelVatExcemptNotice = new InternationalText("* สินค้าที่ได้รับการยกเว้นภาษีมูลค่าเพิ่ม", "* VAT-exempt item");

        // Full tax invoice
        public static readonly InternationalText FullTaxInvTitleTaxInvoice = new InternationalText("ใบกำกับภาษี", "Tax Invoice");
        public static readonly InternationalText FullTaxInvTitleReceiptAndTaxInvoice = new InternationalText("ใบเสร็จรับเงิน/ใบกำกับภาษี", "Receipt / Tax Invoice");
        /// <summary>
        /// Original and Copy distinguish the printed copies of one tax invoice.
        /// </summary>
        public static readonly InternationalText FullTaxInvPrintTypeOriginal = new InternationalText("ต้นฉบับ", "Original");
        public static readonly InternationalText FullTaxInvPrintTypeCopy = new InternationalText("สำเนา", "Copy");
        /// <summary>
        /// Same texts as FullInvLabelDate and FullInvLabelDueDate, kept as separate fields for the
        /// tax invoice.
        /// </summary>
        public static readonly InternationalText FullTaxInvLabelDate = new InternationalText("วันที่", "Date");
        public static readonly InternationalText FullTaxInvLabelDueDate = new InternationalText("วันครบกำหนดชำระ", "Due date");
        /// <summary>
        /// Both texts refer to a delivery order number, not an invoice number, whatever the field
        /// name says.
        /// </summary>
        public static readonly InternationalText FullTaxInvRefInvoiceNo = new InternationalText("อ้างอิงใบส่งสินค้าเลขที่", "Ref. delivery order no.");
    }
}
