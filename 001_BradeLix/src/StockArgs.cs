/*
 * Event data classes for stock, item, customer, vendor, unit and location notifications. Each
 * derives from EventArgs, and each constructor copies its arguments into matching public fields,
 * so handlers receive plain values and can also overwrite them. Most carry a single id or code; a
 * few carry a pair, such as old and new values or an id with a row index.
 */
using System;

namespace BradeLix
{
    public class SPM_OpenPurchaseOrderArgs : EventArgs
    {
        public string PurchaseOrderNumber;

        public SPM_OpenPurchaseOrderArgs(string purchaseOrderNumber)
        {
            this.PurchaseOrderNumber = purchaseOrderNumber;
        }
    }

    public class IM_OpenLotInfoArgs : EventArgs
    {
        public string ItemCode;
        public string LotNo;

        public IM_OpenLotInfoArgs(string itemCode, string lotNo)
        {
            this.ItemCode = itemCode;
            this.LotNo = lotNo;
        }
    }

    public class IM_PriceChangedArgs : EventArgs
    {
        public string ItemCode;

        public IM_PriceChangedArgs(string itemCode)
        {
            this.ItemCode = itemCode;
        }
    }

    /// <summary>
    /// Carries both the previous and the new unit id, so a handler can compare them without
    /// tracking the earlier state itself.
    /// </summary>
    public class UsedUnitChangedArgs : EventArgs
    {
        public string ItemCode;
        public string OldUnitId;
        public string NewUnitId;

        public UsedUnitChangedArgs(string itemCode, string oldUnitId, string newUnitId)
        {
            this.ItemCode = itemCode;
            this.OldUnitId = oldUnitId;
            this.NewUnitId = newUnitId;
        }
    }

    public class EditCustomerDataArgs : EventArgs
    {
        public string CustomerId;

        public EditCustomerDataArgs(string customerId)
        {
            this.CustomerId = customerId;
        }
    }

    /// <summary>
    /// Pairs the appointment id with a row index; both are plain ints with no range check.
    /// </summary>
    public class CustomerAppointmentNoteUpdatedArgs : EventArgs
    {
        public int CustomerAppointId;
        public int RowIndex;

        public CustomerAppointmentNoteUpdatedArgs(int customerAppointId, int rowIndex)
        {
            CustomerAppointId = customerAppointId;
            RowIndex = rowIndex;
        }
    }

    /// <summary>
    /// This class and the other ChangeCompletedArgs classes below each carry only the new value,
    /// not the old one.
    /// </summary>
    public class CustomerTypeChangeCompletedArgs : EventArgs
    {
        public string NewCustomerType;

        public CustomerTypeChangeCompletedArgs(string newCustomerType)
        {
            this.NewCustomerType = newCustomerType;
        }
    }

    public class CustomerIdChangeCompletedArgs : EventArgs
    {
        public string NewCustomerId;

        public CustomerIdChangeCompletedArgs(string newCustomerId)
        {
            this.NewCustomerId = newCustomerId;
        }
    }

    public class ItemChangeCompletedArgs : EventArgs
    {
        public string NewItemCode;

        public ItemChangeCompletedArgs(string newItemCode)
        {
            this.NewItemCode = newItemCode;
        }
    }

    public class ItemTypeChangeCompletedArgs : EventArgs
    {
        public string NewItemType;

        public ItemTypeChangeCompletedArgs(string newItemType)
        {
            this.NewItemType = newItemType;
        }
    }

    public class MedTypeChangeCompletedArgs : EventArgs
    {
        public string NewMedType;

        public MedTypeChangeCompletedArgs(string newMedType)
        {
            this.NewMedType = newMedType;
        }
    }

    public class VendorIdChangeCompletedArgs : EventArgs
    {
        public string NewVendorId;

        public VendorIdChangeCompletedArgs(string newVendorId)
        {
            this.NewVendorId = newVendorId;
        }
    }

    public class UnitIdChangeCompletedArgs : EventArgs
    {
        public string NewUnitId;

        public UnitIdChangeCompletedArgs(string newUnitId)
        {
            this.NewUnitId = newUnitId;
        }
    }

    public class LocationIdChangeCompletedArgs : EventArgs
    {
        public string NewLocationId;

        public LocationIdChangeCompletedArgs(string newLocationId)
        {
            this.NewLocationId = newLocationId;
        }
    }

    /// <summary>
    /// Unlike LocationIdChangeCompletedArgs, this carries both the id changed from and the id
    /// changed to.
    /// </summary>
    public class LocationIdChangedArgs : EventArgs
    {
        public string ChangeFromLocationId;
        public string ChangeToLocationId;

        public LocationIdChangedArgs(string changeFromLocationId, string changeToLocationId)
        {
            this.ChangeFromLocationId = changeFromLocationId;
            this.ChangeToLocationId = changeToLocationId;
        }
    }

    public class LocationIdDeletedArgs : EventArgs
    {
        public string DeletedLocationId;

        public LocationIdDeletedArgs(string deletedLocationId)
        {
            this.DeletedLocationId = deletedLocationId;
        }
    }

    /// <summary>
    /// Bundles one chosen price entry: an int mode, a customer type, a minimum quantity and a unit
    /// price, with the amounts held as decimal so base-10 values stay exact.
    /// </summary>
    public class PriceSelectedArgs : EventArgs
    {
        public int SelectedPriceMode;
        public string SelectedCustomerType;
        public decimal SelectedMinQty;
        public decimal SelectedUnitPrice;

        public PriceSelectedArgs(int selectedPriceMode,
            string selectedCustomerType, decimal selectedMinQty,
            decimal selectedUnitPrice)
        {
            this.SelectedPriceMode = selectedPriceMode;
            this.SelectedCustomerType = selectedCustomerType;
            this.SelectedMinQty = selectedMinQty;
            this.SelectedUnitPrice = selectedUnitPrice;
        }
    }

    public class InvoiceRowDrugLabelStatusChangedArgs : EventArgs
    {
        public int InvoiceDetailId;
        public int RowIndex;
        public bool HasDrugLabel;
        public string ItemCode;
        public string UnitId;

        /// <summary>
        /// Short form: ItemCode and UnitId stay null, so handlers that read them need the
        /// five-argument constructor.
        /// </summary>
        public InvoiceRowDrugLabelStatusChangedArgs(int invoiceDetailId, int rowIndex, bool hasDrugLabel)
        {
            this.InvoiceDetailId = invoiceDetailId;
            this.RowIndex = rowIndex;
            this.HasDrugLabel = hasDrugLabel;
        }

        /// <summary>
        /// Full form, which also takes the item code and unit id; its argument order differs from
        /// the short form, with rowIndex placed after them.
        /// </summary>
        public InvoiceRowDrugLabelStatusChangedArgs(int invoiceDetailId, string itemCode,
            string unitId, int rowIndex, bool hasDrugLabel)
        {
            this.InvoiceDetailId = invoiceDetailId;
            this.ItemCode = itemCode;
            this.UnitId = unitId;
            this.RowIndex = rowIndex;
            this.HasDrugLabel = hasDrugLabel;
        }
    }

    public class RoundAmountComfirmedArgs : EventArgs
    {
        /// <summary>
        /// The amount travels as text, so any parsing into a number is left to the handler.
        /// </summary>
        public string SelectedAmountText;

        public RoundAmountComfirmedArgs(string selectedAmountText)
        {
            this.SelectedAmountText = selectedAmountText;
        }
    }

    public class CreatedNewCustomerArgs : EventArgs
    {
        /// <summary>
        /// The constructor overwrites the string.Empty initializer, so passing null still leaves
        /// CustomerId null.
        /// </summary>
        public string CustomerId = string.Empty;

        public CreatedNewCustomerArgs(string customerId)
        {
            this.CustomerId = customerId;
        }
    }

    public class GotoCustomerArgs : EventArgs
    {
        /// <summary>
        /// As in CreatedNewCustomerArgs, the constructor's value replaces the empty default,
        /// including when that value is null.
        /// </summary>
        public string CustomerId = string.Empty;

        public GotoCustomerArgs(string customerId)
        {
            this.CustomerId = customerId;
        }
    }
}
