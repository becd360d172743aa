/*
 * Maps menu and page ids to the MenuItems and PageItems enums and reads, grants and revokes page
 * rights, which are stored as (user_id, auth_page_id) rows of sys_page_auth. Menu rights are not
 * stored: IsMenuAuthorized derives them by joining the user's granted pages to sys_page and
 * looking for any page whose menu_id matches. Page ids are compared without regard to case in
 * every query, while user ids must match exactly. SetPageAuthorized checks IsPageAuthorized before
 * inserting, so granting the same right twice leaves one row.
 */
using System;
using System.Data;

namespace BradeLix
{
    /// <summary>
    /// Data access for the sys_page_auth table: one row (user_id, auth_page_id) per page a user
    /// may open. A menu counts as authorised when the user holds at least one of its pages.
    /// </summary>
    public class DTO_Sys_PageAuth : DTO_BASE
    {
        public DTO_Sys_PageAuth()
        {
            // Names the table for the inherited DTO_BASE members.
            TableName = "sys_page_auth";
        }

        /// <summary>
        /// The menu_id of sys_menu/sys_page for each menu of the main menu, upper-cased.
        /// </summary>
        private static string get_menu_id(MenuItems menuItem)
        {
            // Every menu except DATA_MANAGER uses its enum name as its id, so those names must
            // stay upper-case to match upper(b.menu_id) in IsMenuAuthorized. DATA_MANAGER maps to
            // BACKUP, which is the reverse of the BACKUP case in GetMenuItem.
            return menuItem == MenuItems.DATA_MANAGER ? "BACKUP" : menuItem.ToString();
        }

        public MenuItems GetMenuItem(string menuId)
        {
            // A null id becomes empty and the id is upper-cased, so "pos" and "POS" both give
            // MenuItems.POS; any unknown id, including an empty one, gives NONE.
            switch ((menuId ?? string.Empty).ToUpper())
            {
                case "POS": return MenuItems.POS;
                case "CRM": return MenuItems.CRM;
                case "ITEM": return MenuItems.ITEM;
                case "SPM": return MenuItems.SPM;
                case "IM": return MenuItems.IM;
                case "REPORT": return MenuItems.REPORT;
                case "CONFIG": return MenuItems.CONFIG;
                case "BACKUP": return MenuItems.DATA_MANAGER;
                case "HELP": return MenuItems.HELP;
                default: return MenuItems.NONE;
            }
        }

        /// <summary>
        /// The page of each page id the screens test (ResetPagesAuthority); both purchasing
        /// receive pages, SPM-RCP and SPM-IRC, are SPM_ItemReceive. Other ids give NONE.
        /// </summary>
        public PageItems GetPageItem(string pageId)
        {
            // Upper-cased as in GetMenuItem, so the lookup ignores case. Because two ids both give
            // SPM_ItemReceive, a PageItems value cannot be mapped back to a single page id.
            switch ((pageId ?? string.Empty).ToUpper())
            {
                case "POS-CIF": return PageItems.POS_CustomerInformation;
                case "POS-SAL": return PageItems.POS_Sale;
                case "POS-GRT": return PageItems.POS_GoodsReturn;
                case "POS-TIV": return PageItems.POS_TaxInvoice;
                case "POS-CRC": return PageItems.POS_CreditCard;
                case "CRM-CTP": return PageItems.CRM_CustomerType;
                case "CRM-CUS": return PageItems.CRM_Customer;
                case "CRM-RCP": return PageItems.CRM_Receive;
                case "ITEM-MED": return PageItems.Item_Product;
                case "ITEM-ITT": return PageItems.Item_ItemType;
                case "ITEM-GEN": return PageItems.Item_GenericName;
                case "ITEM-MAI": return PageItems.Item_ManufacImporter;
                case "ITEM-MTM": return PageItems.Item_MedicalType;
                case "ITEM-DMT": return PageItems.Item_DefineMedicalType;
                case "ITEM-PBL": return PageItems.Item_ProductLabel;
                case "SPM-VND": return PageItems.SPM_Vendor;
                case "SPM-ORD": return PageItems.SPM_PurchaseOrder;
                case "SPM-RCP": return PageItems.SPM_ItemReceive;
                case "SPM-IRC": return PageItems.SPM_ItemReceive;
                case "SPM-PAY": return PageItems.SPM_Payment;
                case "SPM-RJC": return PageItems.SPM_Reject;
                case "IM-LIF": return PageItems.IM_LotInformation;
                case "IM-LOC": return PageItems.IM_Location;
                case "IM-UNT": return PageItems.IM_Unit;
                case "IM-CNV": return PageItems.IM_Conversion;
                case "IM-TRN": return PageItems.IM_Transfer;
                case "IM-ADJ": return PageItems.IM_Adjust;
                case "IM-PSM": return PageItems.IM_PresaleMaintenance;
                case "REPORT-SAL": return PageItems.Report_Sales;
                case "REPORT-PUR": return PageItems.Report_Purchasing;
                case "REPORT-INV": return PageItems.Report_Inventory;
                case "REPORT-PRD": return PageItems.Report_Product;
                case "REPORT-FIN": return PageItems.Report_Financial;
                case "CONFIG-SIF": return PageItems.Config_ShopInformation;
                case "CONFIG-UAC": return PageItems.Config_UserAccount;
                case "CONFIG-DOC": return PageItems.Config_Document;
                case "CONFIG-DEV": return PageItems.Config_DeviceIntegration;
                case "CONFIG-PRS": return PageItems.Config_ReceiptPrintSetting;
                case "CONFIG-DLS": return PageItems.Config_DrugLabelSetting;
                case "CONFIG-PLS": return PageItems.Config_ProductLabelSetting;
                case "CONFIG-NET": return PageItems.Config_NetworkSetting;
                case "CONFIG-PMC": return PageItems.Config_PosMachineConfig;
                case "BACKUP-BCK": return PageItems.Backup_Backup;
                case "BACKUP-CFG": return PageItems.Backup_AutoBackupSetting;
                case "BACKUP-EXI": return PageItems.Backup_ExportImport;
                case "HELP-HLP": return PageItems.Help_Help;
                default: return PageItems.NONE;
            }
        }

        /// <summary>
        /// For the signed-in user (APP_Config.UserId).
        /// </summary>
        public bool IsMenuAuthorized(MenuItems menuItem)
        {
            // The INNER JOIN drops granted ids that have no sys_page row, so such a right never
            // makes a menu count as authorised. LIMIT 1 is used because only the existence of a
            // row matters. For DATA_MANAGER the menu_id compared is BACKUP.
            DataTable dt = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT a.auth_page_id FROM sys_page_auth AS a INNER JOIN sys_page AS b ON b.page_id=a.auth_page_id"
                + " WHERE a.user_id=@user_id AND upper(b.menu_id)=@menu_id LIMIT 1",
                UTIL_DbCommand.Param("user_id", APP_Config.UserId), UTIL_DbCommand.Param("menu_id", get_menu_id(menuItem)));
            return dt.Rows.Count > 0;
        }

        public bool IsPageAuthorized(string userId, string pageId)
        {
            // Because upper() is applied on both sides, "spm-rcp" matches a stored "SPM-RCP";
            // user_id, by contrast, is compared exactly.
            DataTable dt = UTIL_DbCommand.GetDataTable(Connection, Transaction,
                "SELECT auth_page_id FROM sys_page_auth WHERE user_id=@user_id AND upper(auth_page_id)=upper(@page_id) LIMIT 1",
                UTIL_DbCommand.Param("user_id", userId), UTIL_DbCommand.Param("page_id", pageId));
            return dt.Rows.Count > 0;
        }

        /// <summary>
        /// For the signed-in user (APP_Config.UserId).
        /// </summary>
        public bool IsPageAuthorized(string pageId)
        {
            return IsPageAuthorized(APP_Config.UserId, pageId);
        }

        /// <summary>
        /// Adds the right unless the user holds it already; false only when the insert fails.
        /// </summary>
        public bool SetPageAuthorized(string userId, string pageId)
        {
            // Because the check ignores case, asking for "pos-sal" when "POS-SAL" is already held
            // returns true without inserting. A new row keeps pageId exactly as given, and true
            // requires the insert to report at least one row.
            if (IsPageAuthorized(userId, pageId)) return true;
            return UTIL_DbCommand.Execute(Connection, Transaction,
                "INSERT INTO sys_page_auth (user_id, auth_page_id) VALUES (@user_id, @page_id)",
                UTIL_DbCommand.Param("user_id", userId), UTIL_DbCommand.Param("page_id", pageId)) > 0;
        }

        public bool ClearPageAuthorized(string userId, string pageId)
        {
            // Removes every row of the user whose page id matches in any case. The result is true
            // even when no row existed, since only a negative count gives false.
            return UTIL_DbCommand.Execute(Connection, Transaction,
                "DELETE FROM sys_page_auth WHERE user_id=@user_id AND upper(auth_page_id)=upper(@page_id)",
                UTIL_DbCommand.Param("user_id", userId), UTIL_DbCommand.Param("page_id", pageId)) >= 0;
        }
    }
}
