/*
 * Loads the drug label settings into the configuration form's controls and saves them back one
 * value at a time, using the common settings store keyed by APP_Config.ClientId. Each method
 * creates its own settings object, gives it a fresh connection from NewDbConnection, opens it,
 * does its reads or its single write, and closes it, so no connection is shared between calls.
 * Both loaders set the matching DLS_SwitchOn flags to false before they assign stored values to
 * controls and set them back to true afterwards. Any code that reads those flags therefore sees
 * false while a load is filling the controls, and true once it is done.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using NpgsqlTypes;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
namespace BradeLix
{
	public partial class FormConfig : UI_Screen
	{

        /// <summary>
        /// Copies the four stored margin strings straight into the margin text boxes, with no
        /// parsing or range check on the way in.
        /// </summary>
        private void DLS_load_margins()
        {
            DTO_Sys_ComSetting DLS_ComSetting = new DTO_Sys_ComSetting();

            // open DB
            DLS_ComSetting.Connection = NewDbConnection();
            DLS_ComSetting.dbOpen();

            // All four flags are cleared before any Text assignment and set again only after all
            // four boxes are filled, so none of them reads true partway through the load.
            DLS_SwitchOn_mtbMarginLeft_TextChanged = false;
            DLS_SwitchOn_mtbMarginRight_TextChanged = false;
            DLS_SwitchOn_mtbMarginTop_TextChanged = false;
            DLS_SwitchOn_mtbMarginBottom_TextChanged = false;

            DLS_mtbMarginLeft.Text = DLS_ComSetting.GetComSettingString(APP_Config.ClientId, ComSetting.DlsMarginLeft);
            DLS_mtbMarginRight.Text = DLS_ComSetting.GetComSettingString(APP_Config.ClientId, ComSetting.DlsMarginRight);
            DLS_mtbMarginTop.Text = DLS_ComSetting.GetComSettingString(APP_Config.ClientId, ComSetting.DlsMarginTop);
            DLS_mtbMarginBottom.Text = DLS_ComSetting.GetComSettingString(APP_Config.ClientId, ComSetting.DlsMarginBottom);

            DLS_SwitchOn_mtbMarginLeft_TextChanged = true;
            DLS_SwitchOn_mtbMarginRight_TextChanged = true;
            DLS_SwitchOn_mtbMarginTop_TextChanged = true;
            DLS_SwitchOn_mtbMarginBottom_TextChanged = true;

            // close DB
            DLS_ComSetting.dbClose();
        }

        /// <summary>
        /// Fills the logo, shop name, shop address and content check boxes, heights and alignment
        /// from the store, then fills the phone number box, taking it from the shop record when no
        /// label phone number is stored.
        /// </summary>
        private void DLS_load_showInfo()
        {
            string phoneNumber;

            DTO_Sys_ComSetting DLS_ComSetting = new DTO_Sys_ComSetting();

            // open DB
            DLS_ComSetting.Connection = NewDbConnection();
            DLS_ComSetting.dbOpen();

            DLS_SwitchOn_cbxShowLogo_CheckedChanged = false;
            DLS_SwitchOn_nudLogoHeight_ValueChanged = false;
            DLS_SwitchOn_cboLogoAlignment_SelectedIndexChanged = false;
            DLS_SwitchOn_cbxShowShopName_CheckedChanged = false;
            DLS_SwitchOn_nudShopNameHeight_ValueChanged = false;
            DLS_SwitchOn_cbxShowShopAddress_CheckedChanged = false;
            DLS_SwitchOn_cboShopAddressFontSize_SelectedIndexChanged = false;
            DLS_SwitchOn_cbxShowCustomerName_CheckedChanged = false;
            DLS_SwitchOn_cbxShowPhoneNumber_CheckedChanged = false;
            DLS_SwitchOn_cbxShowInstruction_CheckedChanged = false;
            DLS_SwitchOn_cbxShowWhenToUse_CheckedChanged = false;
            DLS_SwitchOn_cbxShowUseFor_CheckedChanged = false;
            DLS_SwitchOn_cbxShowWarning_CheckedChanged = false;
            DLS_SwitchOn_cbxShowTradeName_CheckedChanged = false;
            DLS_SwitchOn_cbxShowGenName_CheckedChanged = false;
            DLS_SwitchOn_cbxShowQty_CheckedChanged = false;
            DLS_SwitchOn_cbxShowExpiredDate_CheckedChanged = false;
            DLS_SwitchOn_cbxEmphasizeCustomerName_CheckedChanged = false;
            DLS_SwitchOn_cbxEmphasizeWarning_CheckedChanged = false;

            DLS_cbxShowLogo.Checked = DLS_ComSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowLogo);
            // The stored integer goes into a NumericUpDown, which throws
            // ArgumentOutOfRangeException if the value is outside the control's Minimum and
            // Maximum.
            DLS_nudLogoHeight.Value = DLS_ComSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.DlsLogoHeight);
            // The alignment is stored as a short code: "C" selects index 1 and "R" selects index
            // 2. Any other stored value falls to the default branch and selects index 0, so an
            // unknown code still leaves a valid selection.
            string logoAlignment = DLS_ComSetting.GetComSettingString(APP_Config.ClientId, ComSetting.DlsLogoAlignment);
            switch (logoAlignment)
            {
                case "C":
                    DLS_cboLogoAlignment.SelectedIndex = 1;
                    break;
                case "R":
                    DLS_cboLogoAlignment.SelectedIndex = 2;
                    break;
                default:
                    DLS_cboLogoAlignment.SelectedIndex = 0;
                    break;
            }

            DLS_cbxShowShopName.Checked = DLS_ComSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowShopName);
            DLS_nudShopNameHeight.Value = DLS_ComSetting.GetComSettingInteger(APP_Config.ClientId, ComSetting.DlsShopNameHeight);

            DLS_cbxShowShopAddress.Checked = DLS_ComSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowShopAddress);
            // The font size is matched through the combo box's Text rather than an index, so the
            // stored string is shown as it is.
            DLS_cboShopAddressFontSize.Text = DLS_ComSetting.GetComSettingString(APP_Config.ClientId, ComSetting.DlsShopAddressFontSize);

            DLS_cbxShowCustomerName.Checked = DLS_ComSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowCustomerName);
            DLS_cbxShowPhoneNumber.Checked = DLS_ComSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowPhoneNumber);
            DLS_cbxShowInstruction.Checked = DLS_ComSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowInstruction);
            DLS_cbxShowWhenToUse.Checked = DLS_ComSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowWhenToUse);
            DLS_cbxShowUseFor.Checked = DLS_ComSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowUseFor);
            DLS_cbxShowWarning.Checked = DLS_ComSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowWarning);
            DLS_cbxShowTradeName.Checked = DLS_ComSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowTradeName);
            DLS_cbxShowGenName.Checked = DLS_ComSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowGenericName);
            DLS_cbxShowQty.Checked = DLS_ComSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowQty);
            DLS_cbxShowExpiredDate.Checked = DLS_ComSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsShowExpiredDate);
            DLS_cbxEmphasizeCustomerName.Checked = DLS_ComSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsEmphasizeCustomerName);
            DLS_cbxEmphasizeWarning.Checked = DLS_ComSetting.GetComSettingBoolean(APP_Config.ClientId, ComSetting.DlsEmphasizeWarning);

            // The flags are switched back on before the phone number is read, and the phone number
            // box has no flag of its own in this method.
            DLS_SwitchOn_cbxShowLogo_CheckedChanged = true;
            DLS_SwitchOn_nudLogoHeight_ValueChanged = true;
            DLS_SwitchOn_cboLogoAlignment_SelectedIndexChanged = true;

            DLS_SwitchOn_cbxShowShopName_CheckedChanged = true;
            DLS_SwitchOn_nudShopNameHeight_ValueChanged = true;

            DLS_SwitchOn_cbxShowShopAddress_CheckedChanged = true;
            DLS_SwitchOn_cboShopAddressFontSize_SelectedIndexChanged = true;

            DLS_SwitchOn_cbxShowCustomerName_CheckedChanged = true;
            DLS_SwitchOn_cbxShowPhoneNumber_CheckedChanged = true;
            DLS_SwitchOn_cbxShowInstruction_CheckedChanged = true;
            DLS_SwitchOn_cbxShowWhenToUse_CheckedChanged = true;
            DLS_SwitchOn_cbxShowUseFor_CheckedChanged = true;
            DLS_SwitchOn_cbxShowWarning_CheckedChanged = true;
            DLS_SwitchOn_cbxShowTradeName_CheckedChanged = true;
            DLS_SwitchOn_cbxShowGenName_CheckedChanged = true;
            DLS_SwitchOn_cbxShowQty_CheckedChanged = true;
            DLS_SwitchOn_cbxShowExpiredDate_CheckedChanged = true;
            DLS_SwitchOn_cbxEmphasizeCustomerName_CheckedChanged = true;
            DLS_SwitchOn_cbxEmphasizeWarning_CheckedChanged = true;

            // This read must come before dbClose, because it uses the same settings connection
            // that the control reads above use.
            phoneNumber = DLS_ComSetting.GetComSettingString(APP_Config.ClientId, ComSetting.DlsPhoneNumber);

            // close DB
            DLS_ComSetting.dbClose();

            // Only an exactly empty stored phone number triggers the fallback. In that case a
            // second, separate connection is opened to fetch the shop's phone number and is closed
            // right after.
            if (phoneNumber == string.Empty)
            {
                DTO_Shop shop = new DTO_Shop();

                shop.Connection = NewDbConnection();
                shop.dbOpen();

                phoneNumber = shop.GetPhoneNumber();

                shop.dbClose();
            }

            DLS_tbxPhoneNumber.Text = phoneNumber;
        }

        /// <summary>
        /// Writes a single setting for the current client. Callers pass the value already turned
        /// into a string, and each call opens and closes its own connection.
        /// </summary>
        private void DLS_saveComSetting(ComSetting comSetting, string value)
        {
            DTO_Sys_ComSetting DLS_ComSetting = new DTO_Sys_ComSetting();

            // open DB
            DLS_ComSetting.Connection = NewDbConnection();
            DLS_ComSetting.dbOpen();

            // No DLS_SwitchOn flags are changed here, and the form's controls are not touched.
            // Only the store is updated.
            DLS_ComSetting.SetComSetting(APP_Config.ClientId, comSetting, value);

            // close DB
            DLS_ComSetting.dbClose();
        }
	}
}
