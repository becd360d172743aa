/*
 * Declares the delegate types that pages and controls use for their events, grouped by the page
 * they serve. It also declares a few value types: drug label text, the source of that text, and
 * the results of iService licence and authentication calls. Each handler either carries one Args
 * object holding the event's data or takes nothing, in which case the receiver must read any state
 * it needs on its own. None of the delegates returns a value, so a page that raises an event gets
 * nothing back from its subscribers.
 */
using System;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;
using BradeLix;
using CrystalDecisions.Shared;

namespace BradeLix
{
    // ... page ALL
    public delegate void ItemChangeCompletedHandler(ItemChangeCompletedArgs e);
    /// <summary>
    /// Each change-completed handler takes an Args type of its own, so a method written for one
    /// kind of change cannot be attached to another.
    /// </summary>
    public delegate void MedTypeChangeCompletedHandler(MedTypeChangeCompletedArgs e);
    public delegate void ItemTypeChangeCompletedHandler(ItemTypeChangeCompletedArgs e);
    public delegate void CustomerTypeChangeCompletedHandler(CustomerTypeChangeCompletedArgs e);
    public delegate void CustomerIdChangeCompletedHandler(CustomerIdChangeCompletedArgs e);
    public delegate void LocationIdChangeCompletedHandler(LocationIdChangeCompletedArgs e);
    public delegate void UnitIdChangeCompletedHandler(UnitIdChangeCompletedArgs e);
    public delegate void ReceiptDueDateChangeCompleteHandler(ReceiptDueDateChangeCompleteArgs e);
    public delegate void LocationIdChangedHandler(LocationIdChangedArgs e);
    public delegate void LocationIdDeletedHandler(LocationIdDeletedArgs e);
    public delegate void ItemUnitsChangedHandler(ItemUnitsChangedArgs e);
    public delegate void TransactionPostedHandler(TransactionPostedArgs e);
    public delegate void BarcodeOfItemMayChangedHandler(BarcodeOfItemMayChangedArgs e);
    public delegate void BarcodeOfCustomerMayChangedHandler(BarcodeOfCustomerMayChangedArgs e);
    public delegate void RoundAmountComfirmedHandler(RoundAmountComfirmedArgs e);

    // ... Page FORM	...........................................................
    public delegate void SelectMenuBarItemHandler(SelectMenuBarItemArgs e);

    // ... Page POS		...........................................................
    public delegate void ItemListChangedHadler();
    /// <summary>
    /// CreatedNewCustomer carries an Args object while CancelledCreatingNewCustomer carries
    /// nothing, so a cancel is known only by which event fires.
    /// </summary>
    public delegate void CreatedNewCustomerHandler(CreatedNewCustomerArgs e);
    public delegate void CancelledCreatingNewCustomerHandler();
    public delegate void EditCustomerDataHandler(EditCustomerDataArgs e);
    public delegate void GotoCustomerHandler(GotoCustomerArgs e);
    public delegate void SearchMatchHandler();
    public delegate void SearchNotMatchHandler();
    /// <summary>
    /// The three invoice-posted handlers take no arguments; which kind of invoice was posted is
    /// known only from which event was raised.
    /// </summary>
    public delegate void CashInvoicePostedHandler();
    public delegate void CreditCardInvoicePostedHandler();
    public delegate void CreditInvoicePostedHandler();
    public delegate void CustomerAppointmentNoteUpdatedHandler(CustomerAppointmentNoteUpdatedArgs e);
    public delegate void GenericNameListChangedHadler();
    public delegate void SalePostBeforePrintReceiptSettingChangedHandler();
    public delegate void SAL_SellByMinusQtyHandler();
    public delegate void SAL_OpenPageGoodsReturnHandler();
    public delegate void ReceiveAlertAcceptHandler();
    public delegate void ReceiveAlertCancelHandler();
    public delegate void InfoAlert_ConditionChangedHandler();
    public delegate void InvoiceRowDrugLabelStatusChangedHandler(InvoiceRowDrugLabelStatusChangedArgs e);
    public delegate void PriceSourceChangedHandler(PriceSourceChangedArgs e);
    public delegate void ProductSettedHandler();
    public delegate void ReceiptAdditionalTextChangedHandler();

    /// <summary>
    /// As with any struct, a default DrugLabelInfo has IsAvailable false and all four texts null.
    /// Because it is a struct it is copied on assignment, so changing a copy leaves the original
    /// unchanged.
    /// </summary>
    public struct DrugLabelInfo
    {
        public string Instruction;
        public string WhenToUse;
        public string UseFor;
        public string Warning;
        public bool IsAvailable;
    }

    /// <summary>
    /// Values start at 1, so a default DrugLabelSource of 0 is neither Item nor GenericName.
    /// </summary>
    public enum DrugLabelSource { Item = 1, GenericName = 2 }

    // ... Page ITEM	...........................................................
    public delegate void GridViewLeavedHandler();
    /// <summary>
    /// Login, switch-user and auto-backup outcomes each have a separate parameterless handler, one
    /// per outcome, rather than a single handler with a result argument.
    /// </summary>
    public delegate void LoginValidHandler();
    public delegate void LoginInvalidHandler();
    public delegate void RowsNumberChangedHandler();
    public delegate void SwitchUserValidHandler();
    public delegate void SwitchUserInValidHandler();
    /// <summary>
    /// A single page right change carries PageAuthorityChangedArgs, while ManyAuthorityChanged
    /// carries no data.
    /// </summary>
    public delegate void PageAuthorityChangedHandler(PageAuthorityChangedArgs e);
    public delegate void ManyAuthorityChangedHandler();
    public delegate void AutoBackupOpenConfigPageHandler();
    public delegate void AutoBackupSettingHandler();
    public delegate void AutoBackupExecutedHandler();
    public delegate void AutoBackupSuccessHandler();
    public delegate void AutoBackupFailedHandler();
    public delegate void AutoBackupInvalidDirectoryHandler();
    public delegate void AutoCompleteSelectedHandler();

    // ... Page POS CUSTOMER	...........................................................
    public delegate void PriceSelectedHandler(PriceSelectedArgs e);

    // ... Page SUPPLY CHAIN	..............................................
    // page purchase order
    public delegate void SPM_OpenPagePurchaseOrderHandler(SPM_OpenPurchaseOrderArgs e);
    public delegate void SPM_OpenPageVendorHandler();
    // page item receive
    public delegate void PresaleHandler();
    public delegate void BuyPresalePendingHandler(BuyPresalePendingArgs e);

    // ... Page INVENTORY	..............................................
    public delegate void  IM_ReloadItemListHandler();
    /// <summary>
    /// Among the inventory handlers, only the price change and the lot-info page opener carry
    /// arguments.
    /// </summary>
    public delegate void IM_PriceChangedHandler(IM_PriceChangedArgs e);
    public delegate void  IM_OpenPageAdjustHandler();
    public delegate void  IM_OpenPageLotInfoHandler(IM_OpenLotInfoArgs e);
    public delegate void  IM_SelectSaleLocationMethodChangedHandler();

    // ... Page CONFIG	............................................
    public delegate void Config_OpenPageShopInfoHandler();
    /// <summary>
    /// The format created and edited handlers carry their own Arg types, while the rename handlers
    /// and the printer change carry nothing.
    /// </summary>
    public delegate void Cmd_OpenPageProductLabelFormatSettingHandler(Cmd_OpenPageProductLabelFormatSettingArg e);
    public delegate void Cmd_Rebuild_Item_PBL_cboProductLabelFormatHandler(Cmd_Rebuild_Item_PBL_cboProductLabelFormatArg e);
    public delegate void ProductLabelFormatCreatedHandler(ProductLabelFormatCreatedArg e);
    public delegate void ProductLabelFormatEditedHandler(ProductLabelFormatChangedArg e);
    public delegate void ProductLabelFormatRenamedHandler();
    public delegate void ProductLabelItemGroupCreatedHandler(ProductLabelItemGroupCreatedArg e);
    public delegate void ProductLabelItemGroupRenamedHandler();
    public delegate void ProductLabelPrinterChangedHandler();

    // ... Page BACKUP	............................................

    // ... Page HELP	................................................
    public delegate void GuideClosedHandler();

    // ... Register	................................................
    public delegate void RegisterCloseHandler();
    public delegate void RegisterValidHandler();
    public delegate void DbConnectionInfo_ChangeSuccessHandler();
    /// <summary>
    /// Values start at 1, so 0 names no service.
    /// </summary>
    public enum IService { iLink = 1, iView = 2 }
    /// <summary>
    /// Result of an authentication call to an IService, with any extra text in Attribute.
    /// </summary>
    public struct IServiceAuthentication
    {
        /// <summary>
        /// When no value is set, this field holds NotConnected, the first member of
        /// IServiceAuthenticationResult.
        /// </summary>
        public IServiceAuthenticationResult iServiceAuthenticationResult;
        public string Attribute;
    }
    /// <summary>
    /// Pairs a licence check result with extra text in Attribute, in the same shape as
    /// IServiceAuthentication.
    /// </summary>
    public struct IServiceCheckLicense
    {
        public IServiceCheckLicenseResult iServiceCheckLicenseResult;
        public string Attribute;
    }

    /// <summary>
    /// InvalidConnection is the first member, so a default IServiceTestLicenseResult of 0 reads as
    /// an invalid connection.
    /// </summary>
    public enum IServiceTestLicenseResult { InvalidConnection, Active, Cancel, NoRegistered }

    public enum IServiceAuthenticationResult { NotConnected, Allow, NotAllow, Invalid }

    /// <summary>
    /// NotConnected comes first, so a default-initialised result reads as not connected.
    /// </summary>
    public enum IServiceCheckLicenseResult { NotConnected, Active, Expired, NoRegistered, NoLicense }
}
