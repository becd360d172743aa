/*
 * Start-up checks that tell the application whether to guide the user to set something up: a shop
 * name, stock, vendors, open purchase orders, or a backup location off the system drive. Each
 * check opens its own connection through a data object, asks one question, closes the connection
 * and returns true when guidance is advised.
 */
using System;
using System.IO;

namespace BradeLix
{
    public class GuideToInit : UTIL_BASE_DB
    {
        /// <summary>
        /// ใช้สำหรับตรวจสอบว่าร้านค้าได้กำหนดชื่อร้านค้าไว้แล้วหรือยัง
        /// </summary>        
        /// <returns>true = แนะนำให้กำหนดข้อมูลร้านค้า, false = กำหนดข้อมูลร้านค้าแล้ว</returns>
        public bool IsGuideToInitShop()
        {
            bool ret = false;

            DTO_Shop dtoShop = new DTO_Shop();
            dtoShop.Connection = this.NewDbConnection();
            dtoShop.dbOpen();
            // Only the Thai shop name is checked; an empty Thai name advises guidance even if
            // other names exist.
            if (dtoShop.GetShopName(Language.Thai) == string.Empty)
            {
                ret = true;
            }
            dtoShop.dbClose();

            return ret;
        }

        public bool IsGuideToInitSale()
        {
            bool ret = false;

            DTO_ItemUnitData dtoItemUnitData = new DTO_ItemUnitData();
            dtoItemUnitData.Connection = this.NewDbConnection();
            dtoItemUnitData.dbOpen();
            // True when the stock check reports no stock.
            if (dtoItemUnitData.IsEmptyStock())
            {
                ret = true;
            }
            dtoItemUnitData.dbClose();

            return ret;
        }

        public bool IsGuideToInitPurOrder()
        {
            bool ret = false;

            DTO_Vendor dtoVendor = new DTO_Vendor();
            dtoVendor.Connection = this.NewDbConnection();
            dtoVendor.dbOpen();
            // True when no vendors are recorded.
            if (dtoVendor.IsEmptyVendor())
            {
                ret = true;
            }
            dtoVendor.dbClose();

            return ret;
        }

        public bool IsGuideToInitOrderReceipt()
        {
            bool ret = false;

            DTO_Pur_OrderDetail dtoPoDt = new DTO_Pur_OrderDetail();
            dtoPoDt.Connection = this.NewDbConnection();
            dtoPoDt.dbOpen();
            // True when the order-detail check reports no open purchase order.
            if (dtoPoDt.hasNoOpennedOrder())
            {
                ret = true;
            }
            dtoPoDt.dbClose();

            return ret;
        }

        public bool IsGuideToSafeAutoBackup()
        {
            bool ret = false;

            DTO_Sys_Config dtoSysConfig = new DTO_Sys_Config();
            dtoSysConfig.Connection = this.NewDbConnection();
            dtoSysConfig.dbOpen();
            // Compares path roots case-insensitively, so "c:\" and "C:\" match.
            // Mono on Linux has no system directory (empty): there the root is the system drive.
            string systemDrive = System.IO.Path.GetPathRoot(Environment.SystemDirectory != string.Empty ? Environment.SystemDirectory : "/");
            string backupDirectory = BradeLix.UTIL_Database.DirectoryStringDecode(dtoSysConfig.GetSystemConfigString(DTO_Sys_Config.sysConfigId_autoBackupDirectory));
            // An empty stored directory gives an empty root, which never equals the system root,
            // so the result is false.
            string backupDrive = string.IsNullOrEmpty(backupDirectory) ? string.Empty : System.IO.Path.GetPathRoot(backupDirectory);
            this.SafeAutoBackup_systemDrive = systemDrive;
            dtoSysConfig.dbClose();

            // A backup directory of c:\backup has the root c:\, which matches a system root of
            // C:\, so the result is true because the backup shares the system drive.
            if (backupDrive.ToUpper() == systemDrive.ToUpper())
                ret = true;
            
            return ret;
        }
        
        /// <summary>
        /// Set by IsGuideToSafeAutoBackup for the caller to read afterwards; it stays empty until
        /// that method has run.
        /// </summary>
        public string SafeAutoBackup_systemDrive = string.Empty;
    }
}
