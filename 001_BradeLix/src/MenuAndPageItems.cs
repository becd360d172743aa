/*
 * Numbers the main menus and their pages, and records a receipt printer's model, drawer codes and
 * cutter codes.
 */
using Microsoft.Win32;
using System.Windows.Forms;

namespace BradeLix
{
    /// <summary>
    /// NONE is -2 and LOGOUT is -1, so MAINFORM is 0 and the default, and HELP is 9.
    /// </summary>
    public enum MenuItems
    { NONE = -2, LOGOUT = -1, MAINFORM, POS, CRM, ITEM, SPM, IM, REPORT, CONFIG, DATA_MANAGER, HELP }

    /// <summary>
    /// Each menu's pages start at a set base and count up by one. POS at 11 gives POS_Sale 12, and
    /// IM runs from 50 to IM_RemoteReceive at 59. Adding two more Config pages after 79 would reach
    /// 81, which Backup_Backup already holds, and duplicates compile without warning.
    /// </summary>
    public enum PageItems
    {
        NONE = -1, All_Pages = 0
        , POS_CustomerInformation = 11, POS_Sale, POS_GoodsReturn, POS_TaxInvoice, POS_CreditDebitNote, POS_CreditCard
        , CRM_CustomerType = 21, CRM_Customer, CRM_Receive
        , Item_Product = 31, Item_ItemType, Item_GenericName, Item_ManufacImporter, Item_MedicalType, Item_DefineMedicalType, Item_ProductLabel
        , SPM_Vendor = 41, SPM_PurchaseOrder, SPM_ItemReceive, SPM_Payment, SPM_Reject
        , IM_LotInformation = 50, IM_Location, IM_Unit, IM_Conversion, IM_Transfer, IM_Adjust, IM_PresaleMaintenance, IM_RemoteRequisition, IM_RemoteTransfer, IM_RemoteReceive
        , Report_Sales = 61, Report_Purchasing, Report_Inventory, Report_Product, Report_Financial
        , Config_ShopInformation = 71, Config_UserAccount, Config_Document, Config_DeviceIntegration, Config_ReceiptPrintSetting, Config_DrugLabelSetting, Config_ProductLabelSetting, Config_NetworkSetting, Config_PosMachineConfig
        , Backup_Backup = 81, Backup_AutoBackupSetting, Backup_ExportImport
        , Help_Help = 91
    }

    // Receipt
    public struct POS_ReceiptPrinter
    {
        public string Model;
        public string DrawerCodes;
        public string CutterCodes;
    }
}
