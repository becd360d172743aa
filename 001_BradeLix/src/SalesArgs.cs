/*
 * Event data classes for sales-side notifications; each derives from EventArgs and copies its
 * constructor arguments into public fields that handlers can read or overwrite.
 */
using System;

namespace BradeLix
{
    public class VatConditionChangedArgs : EventArgs
    {
        public PriceWithVatCondition VatCondition;

        public VatConditionChangedArgs(PriceWithVatCondition vatCondition)
        {
            this.VatCondition = vatCondition;
        }
    }

    public class TransactionPostedArgs : EventArgs
    {
        public string ItemCode;

        public TransactionPostedArgs(string itemCode)
        {
            this.ItemCode = itemCode;
        }
    }

    public class ItemUnitsChangedArgs : EventArgs
    {
        public string ItemCode;

        public ItemUnitsChangedArgs(string itemCode)
        {
            this.ItemCode = itemCode;
        }
    }

    public class PriceSourceChangedArgs : EventArgs
    {
        public string CustomerId;
        public PriceSource PriceSource;

        /// <summary>
        /// Carries a customer id and a PriceSource value together in one notification.
        /// </summary>
        public PriceSourceChangedArgs(string customerId, PriceSource priceSource)
        {
            this.CustomerId = customerId;
            this.PriceSource = priceSource;
        }
    }

    public class BarcodeOfCustomerMayChangedArgs : EventArgs
    {
        public int BarcodeLength;

        /// <summary>
        /// Only a length is passed; no barcode text travels with this event.
        /// </summary>
        public BarcodeOfCustomerMayChangedArgs(int barcodeLength)
        {
            this.BarcodeLength = barcodeLength;
        }
    }
}
