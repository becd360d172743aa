/*
 * Saves the medicine item on the MED tab, updating the row for its item code in edit mode or
 * inserting a new row otherwise. It first reads the stored med type and suppress flag. After the
 * save, a change to either value is passed to MED_sync_DMT with both the old and new values. A
 * global expired-alert-days value is written only when it differs from the stored one. The search
 * box is then trimmed to the saved item with its change handlers switched off, and the item list
 * is reloaded.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace BradeLix {
  public partial class FormItem : UI_Screen {
    #region MED------------------------------
    private void MED_save() {
      MED_mcc_listRegGroup.Off();
      this.tabPageMED.Cursor = Cursors.WaitCursor;
      string itemCode = MED_tbxItemCode.Text;
      // Doubled single quotes let the code sit inside the quoted SQL literals in the filters
      // below, while the raw itemCode is kept for the insert value and the list reload.
      string itemCodeSql = itemCode.Replace("'", "''");
      string medType1 = string.Empty;
      string medType2 = MED_cboMedTypeValues[MED_cboMedType.SelectedIndex];
      bool isSuppress1 = false;
      bool isSuppress2 = this.MED_cbxSuppress.Checked;

      DTO_Item item = new DTO_Item();
      item.Connection = NewDbConnection();
      item.dbOpen();
      string[] fields = { "med_type_id", "is_suppress", };
      // When no row matches, as for a new item, medType1 stays empty and isSuppress1 stays false.
      // A new item with a type or with suppress checked will therefore trigger the sync at the
      // end.
      DataTable dt = item.GetDataTable(fields, "item_code='" + itemCodeSql + "'");
      if (dt.Rows.Count > 0) {
        medType1 = dt.Rows[0]["med_type_id"].ToString();
        isSuppress1 = Convert.ToBoolean(dt.Rows[0]["is_suppress"]);
      }

      // Clears the values left from the read so that only the fields set below are written.
      item.ClearValues();
      item.SetValue("item_type", MED_cboItemTypeValues[MED_cboItemType.SelectedIndex]);
      item.SetValue("trade_name", this.MED_tbxTradeName.Text);
      item.SetValue("generic_name_id", this.MED_genericNameIdSelectedValue);
      item.SetValue("mi_id", this.MED_manufacImporterIdSelectedValue);
      item.SetValue("med_type_id", MED_cboMedTypeValues[MED_cboMedType.SelectedIndex]);
      item.SetValue("packaging", this.MED_tbxPackaging.Text);
      item.SetValue("is_ky11", this.MED_cbxDrug_in_KY11.Checked);
      item.SetValue("is_ky13", this.MED_cbxDrug_in_KY13.Checked);
      item.SetValue("reg_group_no", this.MED_mccRegGroupNo.Text);
      item.SetValue("reg_no", this.MED_tbxRegNo.Text);
      item.SetValue("is_item_expired_alert", this.MED_radExpiredAlert1.Checked);
      item.SetValue("item_note", this.MED_tbxItemNote.Text);
      item.SetValue("expired_alert_days", UTIL_Data.ToInt32(this.MED_nudExpiredAlertDays1.Value));
      item.SetValue("vat_excempt", this.MED_cbxVatExcempt.Checked);
      // The first row of the location list stands for no default location and is saved as an empty
      // string.
      if (MED_mccLocation.Text == MED_mcc_listLocation.FirstRowText)
        item.SetValue("default_loc_id", string.Empty);
      else
        item.SetValue("default_loc_id", MED_mccLocation.Text);
      item.SetValue("is_suppress", isSuppress2);
      item.SetValue("last_date", DateTime.Now);

      if (MED_ctlRecordMode.IsModeEdit()) {
        item.Update("item_code='" + itemCodeSql + "'");
      } else {
        item.SetValue("item_code", itemCode);
        item.SetValue("create_by", APP_Config.UserId);
        item.SetValue("create_date", DateTime.Now);
        // The follow-up steps run only when Insert reports more than zero rows.
        if (item.Insert() > 0) {
          // ad item successfuly
          MED_tbxItemCode.ForeColor = Color.Navy;
          MED_imbChangeId.Enabled = true;

          // Switching to edit mode makes the next save update this row instead of inserting it
          // again.
          MED_ctlRecordMode.SetModeEdit();
          // Send data to each screen
          MED_set_unitdata_button(MED_tbxItemCode.Text);
          MED_set_setBom_button(MED_tbxItemCode.Text);
          MED_set_setLabel_button(MED_tbxItemCode.Text);
        }
      }
      item.dbClose();

      // Save global expired alert days
      int day = UTIL_Data.ToInt32(MED_nudExpiredAlertDays2.Value);
      if (MED_get_global_expired_alert_days() != day) {
        MED_save_global_expired_alert_days(day);
      }

      // display this have been updated or update status box
      MED_ctlStatusBox.StatusText = "...ข้อมูลได้รับการบันทึกแล้ว";
      MED_ctlStatusBox.ShowText();

      // The handler flags are cleared while the search text is changed here, so the handlers skip
      // these edits made by the code itself.
      MED_SwitchOn_tbxTextSearch_TextChanged = false;
      if (MED_radSearchItemCode.Checked && MED_tbxTextSearch.Text != string.Empty) {
        MED_SwitchOn_radSearchItemCode_CheckedChanged = false;

        if (MED_tbxItemCode.Text != string.Empty) {
          // The match ignores case. For code "ABC123" and search "c12", n is 2. With
          // MED_cbxSearchCond unchecked, only a match at position 0 keeps the text, so it is
          // cleared. With the box checked, any match keeps it.
          int n = MED_tbxItemCode.Text.ToUpper().IndexOf(MED_tbxTextSearch.Text.ToUpper());
          if (n > -1) {
            if (!this.MED_cbxSearchCond.Checked) {
              // start condition
              if (n > 0) {
                MED_tbxTextSearch.Text = string.Empty;
              }
            }
          } else {
            MED_tbxTextSearch.Text = string.Empty;
          }
        } else {
          MED_tbxTextSearch.Text = string.Empty;
        }
        MED_SwitchOn_radSearchItemCode_CheckedChanged = true;
      }

      // Applies the same rule to the trade name when that search mode is selected.
      if (MED_radSearchTradeName.Checked && MED_tbxTextSearch.Text != string.Empty) {
        MED_SwitchOn_radSearchTradeName_CheckedChanged = false;

        if (MED_tbxTradeName.Text != string.Empty) {
          int n = MED_tbxTradeName.Text.ToUpper().IndexOf(MED_tbxTextSearch.Text.ToUpper());
          if (n > -1) {
            if (!this.MED_cbxSearchCond.Checked) {
              // start condition
              if (n > 0) {
                MED_tbxTextSearch.Text = string.Empty;
              }
            }
          } else {
            MED_tbxTextSearch.Text = string.Empty;
          }
        } else {
          MED_tbxTextSearch.Text = string.Empty;
        }
        MED_SwitchOn_radSearchTradeName_CheckedChanged = true;
      }

      MED_SwitchOn_tbxTextSearch_TextChanged = true;

      MED_reload_dgvItemList(itemCode);
      this.tabPageMED.Cursor = Cursors.Default;

      // check is change medtype 
      if (medType2 != medType1 || isSuppress2 != isSuppress1) {
        MED_sync_DMT(medType1, medType2, isSuppress1, isSuppress2);
      }

      // The callback is optional and is invoked only when one is set.
      if (IM_ReloadItemList != null) IM_ReloadItemList.Invoke();
    }
    
    /// <summary>
    /// Enables the iLink sync image only when the license check returns Active; any other result
    /// disables it.
    /// </summary>
    public void MED_Retest_iLinkItems() {
      IServiceCheckLicense verify = UTIL_iService.iServiceCheckLicense(IService.iLink, true);
      MED_pbxILinkSyncItem.Enabled = (verify.iServiceCheckLicenseResult == IServiceCheckLicenseResult.Active);
    }    
    #endregion ------------------------------
  }
}
