/*
 * Declares value-type records for purchasing, receiving and presale data, plus enums for order and
 * document kinds. Each struct is a plain bag of fields with no behaviour, so assigning one copies
 * every field. Money and quantity fields are decimal, which keeps base-10 amounts exact.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;

namespace BradeLix
{
    public enum OrderType { Purchase, Consignment }

    /// <summary>
    /// None comes first, so an unset DocumentType field defaults to None rather than to a real
    /// document.
    /// </summary>
    public enum DocumentType { None, SaleInvoice, PurchaseOrder, PurchaseReceipt, PurchaseReject }

    public struct QuantitativeData
    {
        public decimal Quantity;
        public string UnitId;
        public string UnitDesc;
    }

    // Purchase/Receive
    public struct ProductPurchaseInfo
    {
        public int PoDetailId;
        public int RcId;
        public string ItemCode;
        public string LotNo;
        public string VendorId;
        public string VendorName;
        public decimal Qty;
        public string UnitId;
        public string UnitDesc;
        public decimal UnitPrice;
        public decimal Amount;
        public DateTime Date;
    }

    /// <summary>
    /// Holds several price-derived figures side by side. Nothing here derives one from another, so
    /// each figure holds only what its producer stored.
    /// </summary>
    public struct ProductReceiptInformation
    {
        public int Id;
        public string Source;
        public string ItemCode;
        public string RefNo;
        public string LotNo;
        public string LocId;
        public string VendorId;
        public string VendorName;
        public decimal Qty;
        public string UnitId;
        public string UnitDesc;
        public decimal UnitPrice;
        public decimal PremiumQty;
        public string PremiumUnitId;
        public string PremiumUnitDesc;
        public decimal Amount;
        public decimal DiscountAmount;
        public decimal NetAmountExcVat;
        public decimal VatAmount;
        public decimal NetAmountIncVat;
        public decimal NetUnitPriceExcVat;
        public decimal NetUnitPriceExcVatWithPremium;
        public decimal NetUnitPriceIncVat;
        public decimal NetUnitPriceIncVatWithPremium;
        public DateTime ReceiptDate;
    }

    /// <summary>
    /// The purchase part and the premium part each carry their own quantity, unit and amount.
    /// </summary>
    public struct ProductReceiptInformation2
    {
        public bool ProcessComplete;
        public bool SeparateTransactionOfPremium;
        public int PoDetailId;
        public string PurchaseOrderNumber;
        public string ItemCode;
        public string LotNo;
        public string LocId;
        public string ownerId;
        public decimal Qty;
        public string UnitId;
        public decimal PremiumQty;
        public string PremiumUnitId;
        public decimal PurchaseAmount;
        public decimal PremiumAmount;
        public DateTime TransactionDateTime;
    }

    public struct PresaleInfo
    {
        public int PoDetailId;
        /// <summary>
        /// Arrays are references, so copying a PresaleInfo shares these arrays rather than
        /// duplicating them. In a default instance both arrays are null, and nothing here ties
        /// their lengths together.
        /// </summary>
        public int[] InvoiceDetailIds;
        public decimal[] ReplaceQtys;
    }

}
