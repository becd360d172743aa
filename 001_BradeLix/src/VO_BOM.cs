/*
 * Issues or converts a quantity of a child item taken from a given lot and location. Each helper
 * builds a VO_Item and a DTO_Lot on this object's connection and transaction, finds the lot's
 * owner, and prepares the item's transaction info for that owner, lot and unit. It then sets a
 * reference number and performs the movement, returning false if the preparation or the movement
 * fails.
 */
namespace BradeLix
{
    public class VO_BOM : VO_BASE
    {
        public VO_BOM()
        {

        }

        /// <summary>
        /// Removes qty of the child item, counted in unitId, from locId. When
        /// SetTransactionItemInfo fails, the issue is never attempted and false is returned.
        /// </summary>
        private bool issue_child_item(string childItemCode, string lotNo, string locId, decimal qty, string unitId, string refNo)
        {
            bool r = true;

            VO_Item qItem = new VO_Item();
            qItem.Connection = Connection;
            // When useTransaction is set, the helpers join the current transaction, so the owner
            // lookup and the issue run in the same transaction as the caller's other work.
            if (useTransaction) qItem.SetTransaction(Transaction);
            DTO_Lot qLot = new DTO_Lot();
            qLot.Connection = Connection;
            if (useTransaction) qLot.SetTransaction(Transaction);
            string ownerId = qLot.GetOwnerId(lotNo);
            if (!qItem.SetTransactionItemInfo(childItemCode, ownerId, lotNo, unitId))
                r = false;
            if (r)
            {
                // References longer than 50 characters keep only their first 50, so a 60-character
                // reference loses its last 10.
                if (refNo.Length > 50) refNo = refNo.Substring(0, 50);
                qItem.SetReferenceNumber(refNo);
                if (!qItem.TrIssue(locId, qty))
                {
                    r = false;
                }
            }

            return r;
        }

        /// <summary>
        /// Same preparation as issue_child_item, but the item info is set for fromUnitId, the unit
        /// being converted away from.
        /// </summary>
        private bool conv_child_item(string childItemCode, string lotNo, string locId, decimal convQty, string fromUnitId, string toUnitId, string refNo)
        {
            bool r = true;

            VO_Item qItem = new VO_Item();
            qItem.Connection = Connection;
            if (useTransaction) qItem.SetTransaction(Transaction);
            DTO_Lot qLot = new DTO_Lot();
            qLot.Connection = Connection;
            if (useTransaction) qLot.SetTransaction(Transaction);
            string ownerId = qLot.GetOwnerId(lotNo);
            if (!qItem.SetTransactionItemInfo(childItemCode, ownerId, lotNo, fromUnitId))
                r = false;
            if (r)
            {
                if (refNo.Length > 50) refNo = refNo.Substring(0, 50);
                qItem.SetReferenceNumber(refNo);
                // Converts convQty of the child item from fromUnitId into toUnitId at locId.
                if (!qItem.TrConvert(locId, convQty, toUnitId))
                {
                    r = false;
                }
            }

            return r;
        }
    }
}
