/*
 * Event handlers for the item form's areas marked by the MED_, MTM_ and GEN_ prefixes, plus the
 * DMT_ combo boxes they refresh. Each handler that reads or writes data opens its own connection
 * through NewDbConnection, works through a DTO_ or VO_ object, and closes it after the grid or
 * controls are updated. Switch fields such as MED_SwitchOn_mccManufacImporter_TextChanged let code
 * change a control's text without running its text-changed logic again. MED_isFoundManufacImporter
 * and MED_manufacImporterIdSelectedValue carry the result of the manufacturer/importer lookup from
 * the text-changed handler to the Enter key and radio-button handlers. A button toggles the delete
 * menu panel, and most other clicks hide it; its three entries delete the selected item, all
 * suppressed items, or all items marked for deletion.
 */
using System;
using System.Windows.Forms;
namespace BradeLix
{
	public partial class FormItem : UI_Screen
	{
		
		 /// <summary>
		 /// Hides the created-info panel as soon as the pointer leaves its picture box.
		 /// </summary>
		 private void MED_pbxShowCreatedInfo_MouseLeave(object sender, EventArgs e)
		{
			MED_panelShowCreatedInfo.Visible = false;
		}
		
		private void MED_mccManufacImporter_Click(object sender, EventArgs e)
		{
			// When the box still shows the list's first-row text, a click selects all of it, so
			// the next keystroke replaces that text instead of appending to it.
			if (MED_mccManufacImporter.Text == MED_mcc_listManufacImporter.FirstRowText)
			{
				MED_mccManufacImporter.SelectAll();
			}
		}
		
		/// <summary>
		/// Escape closes the suggestion list. Enter does nothing on empty text. If the typed name
		/// matched no record and is not the first-row text, the user confirms creation and the name
		/// is saved. Otherwise focus moves to the next control.
		/// </summary>
		private void MED_mccManufacImporter_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Escape:
					MED_mcc_listManufacImporter.Off();
					break;
				case Keys.Enter:
					if (MED_mccManufacImporter.Text != string.Empty)
					{
						if (!MED_isFoundManufacImporter)
						{
							if (MED_mccManufacImporter.Text != MED_mcc_listManufacImporter.FirstRowText)
							{
								if (MessageBox.Show("สร้างชื่อผู้ผลิต/ผู้นำเข้ารายนี้หรือไม่ ? กรุณายืนยัน", APP_Config.CaptionPleaseConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
								{
									MED_mcc_listManufacImporter.Off();
									MED_SaveNewManufacImporter();
								}
							}
							else
							{
								SelectNextControl((Control)sender, true, true, true, true);
							}
						}
						else
						{
							// Select next Control
							SelectNextControl((Control)sender, true, true, true, true);
						}
					}
					break;
			}
		}
		
		private void MED_mccManufacImporter_KeyPress(object sender, KeyPressEventArgs e)
		{
			// The Enter character is marked handled, so the key, already acted on in KeyDown, is
			// not passed on to the control as text input.
			if (e.KeyChar == '\r')
			{
				e.Handled = true;
			}
			
		}
		
		private void MED_mccManufacImporter_TextChanged(object sender, EventArgs e)
		{
			
			// While this switch is off, text changes made by code skip the lookup below.
			if (MED_SwitchOn_mccManufacImporter_TextChanged)
			{
				// Empty text and the first-row text both count as no selection: panels, highlight
				// and go-to button are hidden and the stored id is reset to 0.
				if (MED_mccManufacImporter.Text == string.Empty || MED_mccManufacImporter.Text == MED_mcc_listManufacImporter.FirstRowText)
				{
					MED_lbIsManufacImporter.Visible = false;
					MED_panelManufacImporter.Visible = false;
					MED_set_format_mccManufacImporter(false);
					MED_panelManufacImporter.Visible = false;
					MED_manufacImporterIdSelectedValue = 0;
					MED_isFoundManufacImporter = false;
					MED_imbGotoManufacImporter.Visible = false;
				}
				else
				{
					MED_lbIsManufacImporter.Visible = true;
					MED_panelManufacImporter.Visible = true;
					if (MED_cbxManufacImporterTitleCase.Checked)
					{
						// The switch is turned off before Text is reassigned, because that
						// assignment raises TextChanged again and would re-enter this branch. The
						// caret is then placed after the last character so typing continues at the
						// end.
						MED_SwitchOn_mccManufacImporter_TextChanged = false;
						MED_mccManufacImporter.Text = UTIL_Data.ToTitleCase(MED_mccManufacImporter.Text);
						MED_mcc_listManufacImporter.Off();
						MED_mccManufacImporter.Select(MED_mccManufacImporter.Text.Length, 0);
						MED_SwitchOn_mccManufacImporter_TextChanged = true;
					}
					MED_panelManufacImporter.Visible = true;
					// Each text change runs one lookup by the exact current text, on a connection
					// opened and closed here.
					DTO_ManufacImporter _ManufacImporter = new DTO_ManufacImporter();
					_ManufacImporter.Connection = NewDbConnection();
					_ManufacImporter.dbOpen();
					int _manufacImporterId = _ManufacImporter.GetManufacImporterId(MED_mccManufacImporter.Text);
					_ManufacImporter.dbClose();
					
					// A positive id means a matching record exists: its id is stored, the text
					// turns blue and the go-to button appears.
					if (_manufacImporterId > 0)
					{
						MED_isFoundManufacImporter = true;
						MED_set_format_mccManufacImporter(false);
						MED_manufacImporterIdSelectedValue = _manufacImporterId;
						MED_mccManufacImporter.ForeColor = System.Drawing.Color.Blue;
						MED_imbGotoManufacImporter.Visible = true;
					}
					else
					{
						// The found flag is cleared before the radio button below is checked, so
						// the radio's CheckedChanged handler sees no match and does not call
						// MAI_SetType.
						MED_isFoundManufacImporter = false;
						if (MED_mccManufacImporter.Text != MED_mcc_listManufacImporter.FirstRowText)
						{
							// The wait-for-Enter flag applies the manufacturer default once and is
							// then cleared. Later unmatched text leaves the radio choice alone.
							if (MED_isWaitForEnterManufacImporter)
							{
								MED_radIsManufac.Checked = true;
								MED_isWaitForEnterManufacImporter = false;
							}
							MED_set_format_mccManufacImporter(true);
							MED_mccManufacImporter.ForeColor = System.Drawing.Color.Red;
						}
						else
						{
							MED_set_format_mccManufacImporter(false);
						}
						MED_manufacImporterIdSelectedValue = 0;
						MED_imbGotoManufacImporter.Visible = false;
					}
				}
			}
		}
		
		/// <summary>
		/// Creates the new manufacturer/importer the same way as Enter does, but without the
		/// confirmation dialog.
		/// </summary>
		private void MED_imbCreateNewManufacImporter_ImageButtonMouseClick()
		{
			MED_mcc_listManufacImporter.Off();
			MED_SaveNewManufacImporter();
		}
		
		private void MED_pbxILinkSyncItem_Click(object sender, EventArgs e)
		{
			// The license flag picks the master or the slave sync dialog. Either is shown modally
			// and disposed when it closes.
			if (APP_Config.iService_IsMasterLicense)
			{
				form_iLink_ItemSync_Master frm = new form_iLink_ItemSync_Master();
				frm.ShowDialog();
				frm.Dispose();
			}
			else
			{
				form_iLink_ItemSync_Slave frm = new form_iLink_ItemSync_Slave();
				frm.ShowDialog();
				frm.Dispose();
			}
		}
		
		/// <summary>
		/// Closes the generic name suggestion list when the go-to button gets focus.
		/// </summary>
		private void MED_imbGotoGenericName_Enter(object sender, EventArgs e)
		{
			MED_mcc_listGenericName.Off();
		}
		
		/// <summary>
		/// Switches to the generic name tab, looks up the id for the exact text in the box, and
		/// seeks the grid row whose genNameId matches. The connection stays open until after the
		/// seek.
		/// </summary>
		private void MED_imbGotoGenericName_ImageButtonMouseClick()
		{
			SelectTabGenericName();
			DTO_GenName _GenName = new DTO_GenName();
			_GenName.Connection = NewDbConnection();
			_GenName.dbOpen();
			int _genericNameId = _GenName.GetGenericNameId(MED_mccGenericName.Text);
			UTIL_DataGridViewHelper.SeekRow(ref GEN_dgvGenNameList, "genNameId", _genericNameId.ToString(), "genName");
			_GenName.dbClose();
		}
		
		private void MED_imbReload_ImageButtonMouseClick()
		{
			MED_reload_dgvItemList();
		}
		
		private void MED_radIsManufac_CheckedChanged(object sender, EventArgs e)
		{
			// The type is written only when the current name matched a record. "I" is sent when
			// the importer radio is checked, otherwise "M".
			if (MED_isFoundManufacImporter)
			{
				string _sType = MED_radIsImporter.Checked ? "I" : "M";
				MAI_SetType(MED_manufacImporterIdSelectedValue, _sType);
			}
		}
		
		private void MED_radIsImporter_CheckedChanged(object sender, EventArgs e)
		{
			// Same rule as the manufacturer radio handler: no write unless a record matched, and
			// the value comes from the importer radio's state.
			if (MED_isFoundManufacImporter)
			{
				string _sType = MED_radIsImporter.Checked ? "I" : "M";
				MAI_SetType(MED_manufacImporterIdSelectedValue, _sType);
			}
		}
		
		private void MED_imbDeleteItems_ImageButtonMouseClick()
		{
			// Each click flips the delete menu panel between shown and hidden.
			MED_panelItemsDelete.Visible = ! MED_panelItemsDelete.Visible;
		}
		
		private void tabPageMED_Click(object sender, EventArgs e)
		{
			// A click on the tab page closes the delete menu.
			MED_panelItemsDelete.Visible = false;
		}
		
		/// <summary>
		/// All three labels are first reset to white on navy, then only the chosen one is
		/// highlighted. Any number other than 1, 2 or 3 leaves none highlighted.
		/// </summary>
		private void MED_Highlight_ItemsDeleteMenu(int commandNumber)
		{
			MED_lbItemsDelete1.BackColor = System.Drawing.Color.White;
			MED_lbItemsDelete2.BackColor = System.Drawing.Color.White;
			MED_lbItemsDelete3.BackColor = System.Drawing.Color.White;
			MED_lbItemsDelete1.ForeColor = System.Drawing.Color.Navy;
			MED_lbItemsDelete2.ForeColor = System.Drawing.Color.Navy;
			MED_lbItemsDelete3.ForeColor = System.Drawing.Color.Navy;
			switch (commandNumber)
			{
				case 1:
					MED_lbItemsDelete1.BackColor = System.Drawing.SystemColors.Highlight;
					MED_lbItemsDelete1.ForeColor = System.Drawing.Color.White;
					break;
				case 2:
					MED_lbItemsDelete2.BackColor = System.Drawing.SystemColors.Highlight;
					MED_lbItemsDelete2.ForeColor = System.Drawing.Color.White;
					break;
				case 3:
					MED_lbItemsDelete3.BackColor = System.Drawing.SystemColors.Highlight;
					MED_lbItemsDelete3.ForeColor = System.Drawing.Color.White;
					break;
			}
		}
		
		private void MED_lbItemsDelete1_MouseHover(object sender, EventArgs e)
		{
			MED_Highlight_ItemsDeleteMenu(1);
		}
		
		private void MED_lbItemsDelete2_MouseHover(object sender, EventArgs e)
		{
			MED_Highlight_ItemsDeleteMenu(2);
		}
		
		private void MED_lbItemsDelete3_MouseHover(object sender, EventArgs e)
		{
			MED_Highlight_ItemsDeleteMenu(3);
		}
		
		private void MED_lbItemsDelete1_Click(object sender, EventArgs e)
		{
			// With no selected row there is nothing to delete, so the menu just closes.
			if (MED_dgvItemList.SelectedRows.Count == 0)
			{
				MED_panelItemsDelete.Visible = false;
				return;
			}
			// Only the first selected row is used. An empty item code skips straight to closing
			// the menu.
			string _itemCodeDelete = MED_dgvItemList.SelectedRows[0].Cells["itemCode"].Value.ToString();
			if (_itemCodeDelete != string.Empty)
			{
				// The No button is the default, so pressing Enter on the dialog does not delete.
				if (MessageBox.Show("แน่ใจว่าต้องการลบรหัสสินค้า '" + _itemCodeDelete + "' หรือไม่ ?", APP_Config.CaptionPleaseConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					VO_Item _Item = new VO_Item();
					_Item.Connection = NewDbConnection();
					_Item.dbOpen();
					// The row index is read before deletion so the grid row can be removed without
					// reloading the whole list.
					int _rowIndex = MED_dgvItemList.SelectedRows[0].Index;
					bool _result = _Item.SafeDeleteItem(_itemCodeDelete);
					_Item.dbClose();
					if (_result)
					{
						MED_dgvItemList.Rows.RemoveAt(_rowIndex);
						// Selection moves to the row that took the deleted row's place, or to the
						// new last row. Example: with 5 rows, deleting index 2 selects the former
						// index 3 (now 2); deleting index 4 leaves 4 rows and selects index 3. If
						// the grid is now empty, nothing is selected.
						if (_rowIndex < MED_dgvItemList.Rows.Count)
						{
							MED_dgvItemList.Rows[_rowIndex].Selected = true;
						}
						else if (MED_dgvItemList.Rows.Count > 0)
						{
							MED_dgvItemList.Rows[_rowIndex - 1].Selected = true;
						}
						// The reload delegate is invoked only when something is attached to it.
						if (IM_ReloadItemList != null)
							IM_ReloadItemList();
					}
				}
			}
			MED_panelItemsDelete.Visible = false;
		}
		
		private void MED_lbItemsDelete2_Click(object sender, EventArgs e)
		{
			// This first connection counts the rows, lists their codes and later looks up trade
			// names, so it stays open until the end of the method.
			DTO_Item _Item = new DTO_Item();
			_Item.Connection = NewDbConnection();
			_Item.dbOpen();
			int _itemCount = _Item.GetItemCount(IncludeRow.SuppressedItem);
			if (_itemCount > 0)
			{
				if (MessageBox.Show("แน่ใจว่าต้องการลบรายการสินค้าที่สั่งระงับไว้ทั้งหมด (" + _itemCount.ToString() + " รายการ) หรือไม่ ?", APP_Config.CaptionPleaseConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					this.Cursor = Cursors.WaitCursor;
					// Deletions run on a second VO_Item connection. StartDeleteItems is called
					// once before the loop, and CannotDeleteItems is read only after it.
					VO_Item _Item2 = new VO_Item();
					_Item2.Connection = NewDbConnection();
					_Item2.dbOpen();
					_Item2.StartDeleteItems();
					string[] _strFields;
					// Reads the item_code of each row chosen by the is_suppress argument.
					System.Data.DataTable _dtItems = _Item.GetDataTable((_strFields = new string[] {"item_code"}), "is_suppress", (_strFields = new string[] {"item_code"}));
					
					for (int i = 0; i < _dtItems.Rows.Count; i++)
					{
						// The false argument is passed for each code. Individual results are not
						// checked here; refused codes are reported afterwards from
						// CannotDeleteItems.
						bool _result = _Item2.SafeDeleteItem(_dtItems.Rows[i]["item_code"].ToString(), false);
					}
					_Item2.dbClose();
					if (_Item2.CannotDeleteItems.Length > 0)
					{
						// The message starts with a header line, then lists each refused code,
						// indented, with its trade name in brackets.
						string _message = Environment.NewLine + "รายการสินค้าต่อไปนี้ มีความเคลื่อนไหว (รับ/จ่าย/ปรับยอด) เกิดขึ้นแล้ว ไม่สามารถลบได้" + Environment.NewLine;
						for (int i = 0; i < _Item2.CannotDeleteItems.Length; i++)
						{
							_message += Environment.NewLine + "     " + _Item2.CannotDeleteItems[i];
							_message += "  (" + _Item.GetTradeName(_Item2.CannotDeleteItems[i]) + ")";
						}
						form_MessageBox cannotDeleteMessage = new form_MessageBox(_message);
						cannotDeleteMessage.ShowDialog();
						cannotDeleteMessage.Dispose();
					}
					// The grid is reloaded once after the whole batch, not after each row.
					MED_reload_dgvItemList();
					this.Cursor = Cursors.Default;
				}
			}
			else
			{
				// A zero count shows a warning instead of the confirmation.
				MessageBox.Show("ยังไม่มีรายการที่ถูกระงับ กรุณาเลือกระงับสินค้าก่อนแล้วจึงใช้คำสั่งนี้ !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			_Item.dbClose();
			MED_panelItemsDelete.Visible = false;
		}
		
		/// <summary>
		/// Follows the same flow as the suppressed-items delete, but picks rows with the is_delete
		/// argument and counts items marked for deletion.
		/// </summary>
		private void MED_lbItemsDelete3_Click(object sender, EventArgs e)
		{
			DTO_Item _Item = new DTO_Item();
			_Item.Connection = NewDbConnection();
			_Item.dbOpen();
			int _itemCount = _Item.GetItemCount(IncludeRow.MarkToDeleteItem);
			if (_itemCount > 0)
			{
				if (MessageBox.Show("แน่ใจว่าต้องการลบรายการสินค้าที่เลือกลบไว้ทั้งหมด (" + _itemCount.ToString() + " รายการ) หรือไม่ ?", APP_Config.CaptionPleaseConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					this.Cursor = Cursors.WaitCursor;
					VO_Item _Item2 = new VO_Item();
					_Item2.Connection = NewDbConnection();
					_Item2.dbOpen();
					_Item2.StartDeleteItems();
					string[] _strFields;
					// Reads the item_code of each row chosen by the is_delete argument.
					System.Data.DataTable _dtItems = _Item.GetDataTable((_strFields = new string[] {"item_code"}), "is_delete", (_strFields = new string[] {"item_code"}));
					
					for (int i = 0; i < _dtItems.Rows.Count; i++)
					{
						bool _result = _Item2.SafeDeleteItem(_dtItems.Rows[i]["item_code"].ToString(), false);
					}
					_Item2.dbClose();
					if (_Item2.CannotDeleteItems.Length > 0)
					{
						string _message = Environment.NewLine + "รายการสินค้าต่อไปนี้ มีความเคลื่อนไหว (รับ/จ่าย/ปรับยอด) เกิดขึ้นแล้ว ไม่สามารถลบได้" + Environment.NewLine;
						for (int i = 0; i < _Item2.CannotDeleteItems.Length; i++)
						{
							_message += Environment.NewLine + "     " + _Item2.CannotDeleteItems[i];
							_message += "  (" + _Item.GetTradeName(_Item2.CannotDeleteItems[i]) + ")";
						}
						form_MessageBox cannotDeleteMessage = new form_MessageBox(_message);
						cannotDeleteMessage.ShowDialog();
						cannotDeleteMessage.Dispose();
					}
					MED_reload_dgvItemList();
					this.Cursor = Cursors.Default;
				}
			}
			else
			{
				MessageBox.Show("ยังไม่มีรายการที่ถูกทำเครื่องหมายเตรียมการลบ กรุณาเลือกระงับสินค้าก่อนแล้วจึงใช้คำสั่งนี้ !", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			_Item.dbClose();
			MED_panelItemsDelete.Visible = false;
		}
		
		private void MED_dgvItemList_Click(object sender, EventArgs e)
		{
			// Any click on the item grid closes an open delete menu.
			if (MED_panelItemsDelete.Visible)
				MED_panelItemsDelete.Visible = false;
		}
		
		private void MTM_dgvMedTypeList_SelectionChanged(object sender, EventArgs e)
		{
			// Copying the selected id into the text box raises MTM_tbxMedTypeId_TextChanged, which
			// loads that record. The switch lets code change the selection without doing this.
			if (MTM_SwitchOn_dgvMedTypeList_SelectionChanged)
			{
				if (MTM_dgvMedTypeList.SelectedRows.Count > 0)
				{
					MTM_tbxMedTypeId.Text = MTM_dgvMedTypeList.SelectedRows[0].Cells["medTypeId"].Value.ToString();
				}
			}
		}
		
		private void MTM_dgvMedTypeList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			string TextAlign = "L";
			UTIL_DataGridViewHelper _GridHelper = new UTIL_DataGridViewHelper();
			// Re-applies row formatting, keyed on the isSuppress and medTypeAttr columns with left
			// alignment, after each header click.
			_GridHelper.SetFormatRows(ref MTM_dgvMedTypeList, true, "isSuppress", "medTypeAttr", TextAlign);
		}
		
		private void MTM_tbxMedTypeId_TextChanged(object sender, EventArgs e)
		{
			// Both buttons start disabled and are enabled only for an existing id with a valid
			// code whose attribute is not "L", compared in upper case.
			MTM_imbChangeId.Enabled = false;
			MTM_imbDelete.Enabled = false;
			if (MTM_tbxMedTypeId.Text != string.Empty)
			{
				CodeValidation _CodeValidation = UTIL_Validate.IsValidCode(MTM_tbxMedTypeId.Text);
				IdValidView(ref MTM_tbxMedTypeId, true);
				// An invalid code shows a warning, but the existence lookup below still runs.
				if (! _CodeValidation.IsValid)
				{
					MessageBox.Show(_CodeValidation.InvalidMessage, APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				DTO_MedType _MedType = new DTO_MedType();
				_MedType.Connection = NewDbConnection();
				_MedType.dbOpen();
				if (_MedType.MedTypeExists(MTM_tbxMedTypeId.Text))
				{
					MTM_ctlRecordMode.SetModeEdit();
					MTM_retrieve_data(MTM_tbxMedTypeId.Text);
					UTIL_DataGridViewHelper.SeekRow(ref MTM_dgvMedTypeList, "medTypeId", MTM_tbxMedTypeId.Text, "medTypeId");
					if (_CodeValidation.IsValid)
					{
						if (_MedType.MedTypeAttr(MTM_tbxMedTypeId.Text).ToUpper() != "L")
						{
							MTM_imbChangeId.Enabled = true;
							MTM_imbDelete.Enabled = true;
						}
					}
				}
				else if (MTM_ctlRecordMode.IsModeEdit())
				{
					MTM_ctlRecordMode.SetModeNew();
					MTM_dgvMedTypeList.ClearSelection();
					MTM_reset_form();
				}
				_MedType.dbClose();
			}
			else if (MTM_ctlRecordMode.IsModeEdit())
			{
				MTM_ctlRecordMode.SetModeNew();
				MTM_reset_form();
			}
		}
		
		private void MTM_imbSave_ImageButtonMouseClick()
		{
			MTM_Save();
		}
		
		private void MTM_imbChangeId_ImageButtonMouseClick()
		{
			// Opens the change-id dialog for the first selected grid row and subscribes to its
			// completion event before showing it.
			frmMedicine_ChangeMedTypeId _frm = new frmMedicine_ChangeMedTypeId(MTM_dgvMedTypeList.SelectedRows[0].Cells["medTypeId"].Value.ToString());
			_frm.MedTypeChangeComplete += frmChangeMedTypeId_MedTypeChangeComplete;
			_frm.ShowDialog();
			_frm.Dispose();
		}
		
		private void frmChangeMedTypeId_MedTypeChangeComplete(MedTypeChangeCompletedArgs e)
		{
			// Writing the new id into the text box raises its TextChanged handler, which reloads
			// the record under the new id.
			MTM_dgvMedTypeList.SelectedRows[0].Cells["medTypeId"].Value = e.NewMedType;
			MTM_tbxMedTypeId.Text = e.NewMedType;
			DTO_MedType _MedType = new DTO_MedType();
			_MedType.Connection = NewDbConnection();
			_MedType.dbOpen();
			// The source and target selections are read before the combos are rebuilt, so the
			// previous values can be searched for afterwards. Each grid is reloaded only when its
			// old value can no longer be found.
			string _sourceValue = DMT_cboSourceMedTypeValues[DMT_cboSourceMedType.SelectedIndex];
			string _targetValue = DMT_cboTargetMedTypeValues[DMT_cboTargetMedType.SelectedIndex];
			DMT_rebuild_cboMedTypes();
			if (! _MedType.CustomComboBox_Find(ref DMT_cboSourceMedType, DMT_cboSourceMedTypeValues, _sourceValue))
			{
				DMT_reload_dgvSource();
			}
			if (! _MedType.CustomComboBox_Find(ref DMT_cboTargetMedType, DMT_cboTargetMedTypeValues, _targetValue))
			{
				DMT_reload_dgvTarget();
			}
			_MedType.dbClose();
		}
		
		private void MTM_imbDelete_ImageButtonMouseClick()
		{
			VO_MedType _VO_MedType = new VO_MedType();
			_VO_MedType.Connection = NewDbConnection();
			_VO_MedType.dbOpen();
			
			// Deletion goes ahead only if the type exists. A type already in use is refused with
			// the list of its uses.
			if (_VO_MedType.CheckMedTypeExists(MTM_tbxMedTypeId.Text, true))
			{
				if (_VO_MedType.AlreadyUsed(MTM_tbxMedTypeId.Text))
				{
					MessageBox.Show(_VO_MedType.GetAlreadyUsedMessagesString() + Environment.NewLine + "ไม่สามารถทำการลบได้ (ควรใช้วิธีการ 'ระงับการใช้' แทน)", APP_Config.CaptionWarning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else
				{
					// OK/Cancel with Cancel as the default button.
					if (MessageBox.Show("คุณแน่ใจหรือไม่ว่าต้องการลบข้อมูลประเภทยา '" + MTM_tbxMedTypeId.Text + "' ?", "คำเตือน", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.OK)
					{
						if (_VO_MedType.SafeDeleteMedType(MTM_tbxMedTypeId.Text))
						{
							MTM_reload_dgvMedTypeList();
							// Clearing the id raises TextChanged. In edit mode this switches to
							// new mode and resets the form.
							MTM_tbxMedTypeId.Text = string.Empty;
							MTM_tbxMedTypeId.Focus();
							// The MED combo and the current item are refreshed because the deleted
							// type may be the one they show.
							MED_rebuild_cboMedType();
							MED_retrieve_data(MED_tbxItemCode.Text);
							DTO_MedType _MedType = new DTO_MedType();
							_MedType.Connection = NewDbConnection();
							_MedType.dbOpen();
							// Same step as after an id change: the source and target values are
							// kept, the combos are rebuilt, and only a grid whose old value has
							// gone is reloaded.
							string _sourceValue = DMT_cboSourceMedTypeValues[DMT_cboSourceMedType.SelectedIndex];
							string _targetValue = DMT_cboTargetMedTypeValues[DMT_cboTargetMedType.SelectedIndex];
							DMT_rebuild_cboMedTypes();
							if (! _MedType.CustomComboBox_Find(ref DMT_cboSourceMedType, DMT_cboSourceMedTypeValues, _sourceValue))
							{
								DMT_reload_dgvSource();
							}
							if (! _MedType.CustomComboBox_Find(ref DMT_cboTargetMedType, DMT_cboTargetMedTypeValues, _targetValue))
							{
								DMT_reload_dgvTarget();
							}
							_MedType.dbClose();
						}
					}
				}
			}
			_VO_MedType.dbClose();
		}
		
		private void MTM_btNew_MouseHover(object sender, EventArgs e)
		{
			// Swaps the button image by pointer state: the up image on hover, the down image while
			// pressed, and the normal image on release or leave.
			MTM_btNew.Image = BradeLix.Properties.Resources.pic_bt_new_up;
		}
		
		private void MTM_btNew_MouseDown(object sender, MouseEventArgs e)
		{
			MTM_btNew.Image = BradeLix.Properties.Resources.pic_bt_new_dn;
		}
		
		private void MTM_btNew_MouseUp(object sender, MouseEventArgs e)
		{
			MTM_btNew.Image = BradeLix.Properties.Resources.pic_bt_new;
		}
		
		private void MTM_btNew_MouseLeave(object sender, EventArgs e)
		{
			MTM_btNew.Image = BradeLix.Properties.Resources.pic_bt_new;
		}
		
		private void MTM_btNew_Click(object sender, EventArgs e)
		{
			// The grid selection is cleared before the id is emptied, so the selection handler
			// does not put the old id back. Emptying the text then resets the form through
			// TextChanged.
			MTM_dgvMedTypeList.ClearSelection();
			MTM_tbxMedTypeId.Text = string.Empty;
			MTM_tbxMedTypeId.Focus();
		}
		
		private void MTM_tbxMedTypeId_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
					// Enter moves focus to the next control in tab order.
					SelectNextControl((Control)sender, true, true, true, true);
					break;
			}
		}
		
		private void MTM_tbxMedTypeDesc_KeyDown(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Return:
					// Enter moves focus to the next control in tab order.
					SelectNextControl((Control)sender, true, true, true, true);
					break;
			}
		}
		
		private void MTM_imbReload_ImageButtonMouseClick()
		{
			// Reloads the med type list on request.
			MTM_reload_dgvMedTypeList();
		}
		
		private void GEN_dgv_genNameList_SelectionChanged(object sender, EventArgs e)
		{
			// While the switch is off, code can change the selection without loading a record.
			if (GEN_SwitchOn_dgvGenNameList_SelectionChanged)
			{
				if (GEN_dgvGenNameList.SelectedRows.Count > 0)
				{
					DTO_GenName _GenName = new DTO_GenName();
					_GenName.Connection = NewDbConnection();
					_GenName.dbOpen();
					int _genericNameId = GEN_get_dgvGenNameList_selected_genericNameId();
					// An existing id loads its record and enables the save, delete and set-label
					// buttons. A missing id switches to new mode and resets the form.
					if (_GenName.GenericNameIdExists(_genericNameId))
					{
						GEN_ctlRecordMode.SetModeEdit();
						GEN_retrieve_data(_genericNameId);
						GEN_imbDelete.Enabled = true;
						GEN_imbSave.Enabled = true;
						GEN_btSetLabel.Enabled = true;
					}
					else
					{
						GEN_ctlRecordMode.SetModeNew();
						GEN_reset_form();
					}
					_GenName.dbClose();
					// Runs after the connection is closed and in both cases, so the set-label
					// button always reflects the selected id.
					GEN_set_setLabel_button(_genericNameId);
				}
			}
		}
		
		private void GEN_dgv_genNameList_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Header clicks arrive with row index -1 and are ignored. Only the isSuppress column
			// toggles suppression.
			if (e.RowIndex < 0) return;
			if (GEN_dgvGenNameList.Columns[e.ColumnIndex].Name == "isSuppress")
			{
				GEN_process_suppress_item_on_grid(e.RowIndex);
			}
		}
		
		private void GEN_dgv_genNameList_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Space toggles suppression for every selected row. The generic name suggestion list
			// is then limited to names that are not suppressed.
			if (e.KeyChar == ' ')
			{
				for (int _i = 0; _i < GEN_dgvGenNameList.SelectedRows.Count; _i++)
					GEN_process_suppress_item_on_grid(GEN_dgvGenNameList.SelectedRows[_i].Index);
				MED_mcc_listGenericName.SqlWhereText = "NOT is_suppress";
			}
		}
		
		private void GEN_dgv_genNameList_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			UTIL_DataGridViewHelper _GridHelper = new UTIL_DataGridViewHelper();
			// Re-applies row formatting keyed on isSuppress after each header click.
			_GridHelper.SetFormatRows(ref GEN_dgvGenNameList, "isSuppress");
		}
		
		private void GEN_imbSave_ImageButtonMouseClick()
		{
			GEN_Save();
		}
		
		private void GEN_imbDelete_ImageButtonMouseClick()
		{
			VO_GenName _GenName = new VO_GenName();
			_GenName.Connection = NewDbConnection();
			_GenName.dbOpen();
			bool _chkContinue = true;
			int _genericNameId = GEN_get_dgvGenNameList_selected_genericNameId();
			string _genericName = GEN_get_dgvGenNameList_selected_genericName();
			bool _alreadyUsed = _GenName.AlreadyUsed(_genericNameId);
			// Deleting a name that is already in use needs an extra Yes/No warning first.
			// Answering No stops before the final confirmation.
			if (_alreadyUsed)
			{
				if (MessageBox.Show(_GenName.GetAlreadyUsedMessagesString() + Environment.NewLine + "หากต้องการงดใช้เป็นการชั่วคราว ควรใช้วิธี 'ระงับการใช้'" + Environment.NewLine + Environment.NewLine + "ต้องการยืนยันที่จะลบ '" + _genericName + "' หรือไม่", APP_Config.CaptionWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
				{
					_chkContinue = false;
				}
			}
			if (_chkContinue)
			{
				// The final confirmation defaults to No. On success the list is reloaded and the
				// form returns to new mode with focus on the name box.
				if (MessageBox.Show("แน่ใจว่าต้องการลบชื่อสามัญทางยา '" + _genericName + "' หรือไม่ ?", "คำเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
				{
					if (_GenName.DeleteGenericNameCompletely(_genericNameId))
					{
						GEN_reload_dgvGenNameList();
						GEN_ctlRecordMode.SetModeNew();
						GEN_reset_form();
						GEN_rtxGenName.Focus();
					}
					else
					{
						MessageBox.Show("ไม่สามารถลบชื่อสามัญทางยา '" + _genericName + "' ได้ !", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
			_GenName.dbClose();
		}
		
		/// <summary>
		/// Maps each of the five sub-account letters to its fixed description text. Any other
		/// value, including an empty string, returns an empty string.
		/// </summary>
		private string GEN_get_sub_account_description(string subAccount)
		{
			string result = string.Empty;
			switch (subAccount)
			{
				case "ก":
					result = "รายการยาที่มีความจำเป็นสำหรับสถานพยาบาลทุกระดับ";
					break;
				case "ข":
					result = "รายการยาที่อาจจำเป็นต้องใช้ในสถานพยาบาลบางระดับ หรือจำกัดข้อบ่งใช้สำหรับอาการหรือโรคบางชนิดที่ใช้ยาในบัญชี ก.ไม่ได้หรือไม่ได้ผล หรือเป็นยาที่ใช้แทนยาในบัญชี ก.ชั่วคราวในกรณีที่จัดหายาในบัญชี ก.นั้นไม่ได้";
					break;
				case "ค":
					result = "รายการยาที่ต้องใช้โดยผู้เชี่ยวชาญที่ได้รับมอบหมายจากผู้อำนวยการของสถานพยาบาลนั้น ๆ เนื่องจากเป็นยาที่มีอันตราย ถ้าใช้ไม่ถูกต้องอาจเกิดพิษหรือเป็นอันตรายต่อผู้ป่วย หรือเป็นสาเหตุให้เกิดเชื้อดื้อยาได้ง่าย";
					break;
				case "ง":
					result = "รายการยาที่อาจมีความจำเป็นต้องใช้สำหรับช่วยชีวิตผู้ป่วยบางราย แต่อาจทำให้เกิดอันตรายต่อ ผู้ป่วย หรือก่อปัญหาเชื้อดื้อยาที่ร้ายแรง และ/หรือมีราคาแพงมาก การสั่งใช้ยาซึ่งต้องให้สมเหตุผล เกิดความคุ้มค่าสมประโยชน์จะต้องอาศัยการตรวจวินิจฉัยและพิจารณาโดยผู้เชี่ยวชาญที่ได้รับการฝึกอบรม ฉะนั้น ยาในบัญชีดังกล่าวจะสั่งใช้ได้โดยผู้เชี่ยวชาญเฉพาะโรคที่ได้รับการฝึกอบรมในสาขาวิชาที่เกี่ยวข้องจากสถานฝึกอบรม หรือได้รับวุฒิบัตรหรือหนังสืออนุมัติจากแพทยสภาหรือทันตแพทยสภาเท่านั้น และโรงพยาบาลจะต้องมีระบบการกำกับประเมิน และตรวจสอบการใช้ยา (ระบบ Drug Utilization Evaluation) โดยมีการเก็บข้อมูลการใช้เพื่อตรวจสอบในภายหลังได้";
					break;
				case "จ":
					result = "รายการยาสำหรับใช้เฉพาะโครงการพิเศษของกระทรวง ทบวง กรม หรือเทียบเท่า ที่ได้รับความเห็นชอบจากคณะอนุกรรมการพัฒนาบัญชียาหลักแห่งชาติ";
					break;
			}
			return result;
		}
		
		private void GEN_radA_CheckedChanged(object sender, EventArgs e)
		{
			// The note is set only when this radio becomes checked, so the unchecking event of
			// another radio does not overwrite it.
			if (GEN_radA.Checked)
			{
				GEN_tbxSubAccNote.Text = GEN_get_sub_account_description("ก");
			}
		}
		
		private void GEN_radB_CheckedChanged(object sender, EventArgs e)
		{
			// The note is set only when this radio becomes checked, so the unchecking event of
			// another radio does not overwrite it.
			if (GEN_radB.Checked)
			{
				GEN_tbxSubAccNote.Text = GEN_get_sub_account_description("ข");
			}
		}
	}
	
}
