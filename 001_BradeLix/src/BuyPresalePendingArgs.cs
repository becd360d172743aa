/*
 * Event data bundling one detail id with an array of invoice detail ids and an array of decimal
 * quantities.
 */
using System;

namespace BradeLix
{
    public class BuyPresalePendingArgs : EventArgs
    {
        public int PoDetailId;
        public int[] InvoiceDetailIds;
        public decimal[] ReplaceQtys;

        /// <summary>
        /// The arrays are stored by reference, not copied, so later changes by the caller show
        /// through to handlers.
        /// </summary>
        public BuyPresalePendingArgs(int poDeatailId, int[] invoiceDetailIds, decimal[] replaceQtys)
        {
            this.PoDetailId = poDeatailId;
            this.InvoiceDetailIds = invoiceDetailIds;
            this.ReplaceQtys = replaceQtys;
        }
    }
}
