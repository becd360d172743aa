namespace BradeLix
{
    public partial class FormPOS : UI_Screen
    {
        // Receipt terms remembered per bill (SAL_fvmReceiptCondition), as set by the radio buttons.
        private const int c_ReceiptCondition_Cash = 1;
        private const int c_ReceiptCondition_CreditCard = 2;
        private const int c_ReceiptCondition_Credit = 3;

        // Lot list filters remembered per bill (SAL_fvmShowLotCondition), as set by the radio buttons.
        private const int c_ShowLotCondition_InStock = 1;
        private const int c_ShowLotCondition_ZeroStock = 0;
        private const int c_ShowLotCondition_AllLots = -1;

        // Detail input mode of a bill that is not editing a row (SAL_detailInputMode, 0 = ON_NEW).
        private const int c_sal_DIM_SaleByInvoiceScan = 0;
    }

    /// <summary>
    /// Invoice input mode held in SAL_invoiceInputMode: 0 is a new invoice whose number and time
    /// are given automatically (1 is an invoice already saved).
    /// </summary>
    public static class POS_InvoiceInputMode
    {
        public const int AutoInvoice = 0;
    }

    /// <summary>
    /// Price mode handed back by the price list (PriceSelectedArgs.SelectedPriceMode): 0 is the
    /// normal price of the customer type; other modes are special prices.
    /// </summary>
    public static class SpecialPriceModeType
    {
        public const int NormalPrice = 0;
    }
}
