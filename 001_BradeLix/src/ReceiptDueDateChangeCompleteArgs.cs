using System;

namespace BradeLix
{
    /// <summary>
    /// Carries the receipt due date chosen on the credit sale form.
    /// </summary>
    public class ReceiptDueDateChangeCompleteArgs : EventArgs
    {
        public DateTime ReceiptDueDateValue;

        public ReceiptDueDateChangeCompleteArgs(DateTime receiptDueDateValue)
        {
            this.ReceiptDueDateValue = receiptDueDateValue;
        }
    }
}
