/*
 * Runs the credit-card setup views: one grid of card owners and one of card types, each filled
 * from its own table through a DTO on a new database connection. Column setup has to run before
 * each reload, because the reload writes cells by column name. While rows are added, the matching
 * SelectionChanged switch flag is cleared, and it is set again after. The selected owner code and
 * type id, or empty strings when nothing is selected, feed a preview of the card note in Thai and
 * English.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using CrystalDecisions.Shared;
using BradeLix.Properties;

namespace BradeLix
{
    public partial class FormPOS : UI_Screen
    {
        private void CRC_startup_view()
        {
            // Each record-mode control is placed 16 pixels above the code textbox in its own split
            // panel.
            CRC_ctlRecordMode1.Location = new Point(CRC_tbxCardOwnerCode.Left, CRC_tbxCardOwnerCode.Top - 16);
            splitContainer1.Panel1.Controls.Add(CRC_ctlRecordMode1);

            CRC_ctlRecordMode2.Location = new Point(CRC_tbxCardTypeId.Left, CRC_tbxCardTypeId.Top - 16);
            splitContainer1.Panel2.Controls.Add(CRC_ctlRecordMode2);

            CRC_set_dgvCardOwner();
            CRC_reload_dgvCardOwner();

            CRC_set_dgvCardType();
            CRC_reload_dgvCardType();
        }

        private void CRC_set_dgvCardOwner()
        {
            UTIL_DataGridViewHelper helper = new UTIL_DataGridViewHelper();
            helper.RemoveAllColumns(ref CRC_dgvCardOwner);
            helper.SetDefaultPropertiesType1(ref CRC_dgvCardOwner);

            // The column names "cardOwnerCode" and the others are the keys that the reload and the
            // selection getter use for cell access.
            DataGridViewTextBoxColumn dgvTbxCol_cardOwnerCode = helper.CreateDgvTextBoxColumn("cardOwnerCode", "card_owner_code", "รหัส");
            // Fill weights are relative: 70, 170, 135 and 25 across the four columns.
            dgvTbxCol_cardOwnerCode.FillWeight = 70;
            dgvTbxCol_cardOwnerCode.ReadOnly = true;

            DataGridViewTextBoxColumn dgvTbxCol_cardOwnerName = helper.CreateDgvTextBoxColumn("cardOwnerName", "card_owner_name", "สถาบันการเงินผู้ออกบัตร");
            dgvTbxCol_cardOwnerName.FillWeight = 170;
            dgvTbxCol_cardOwnerName.ReadOnly = true;

            DataGridViewTextBoxColumn dgvTbxCol_cardOwnerName_en = helper.CreateDgvTextBoxColumn("cardName", "card_name", "ชื่อบัตร");
            dgvTbxCol_cardOwnerName_en.FillWeight = 135;
            dgvTbxCol_cardOwnerName_en.ReadOnly = true;

            DataGridViewCheckBoxColumn dgvCbxCol_isSuppress = helper.CreateDgvCheckBoxColumn("isSuppress", "is_suppress", "ระงับ");
            dgvCbxCol_isSuppress.FillWeight = 25;

            CRC_dgvCardOwner.Columns.Add(dgvTbxCol_cardOwnerCode);
            CRC_dgvCardOwner.Columns.Add(dgvTbxCol_cardOwnerName);
            CRC_dgvCardOwner.Columns.Add(dgvTbxCol_cardOwnerName_en);
            CRC_dgvCardOwner.Columns.Add(dgvCbxCol_isSuppress);
        }

        private void CRC_reload_dgvCardOwner()
        {
            // Existing rows are removed first, so a reload replaces the grid rather than adding to
            // it.
            CRC_dgvCardOwner.Rows.Clear();

            DTO_Fin_CardOwner DTO_CardOwner = new DTO_Fin_CardOwner();
            DTO_CardOwner.Connection = NewDbConnection();
            DTO_CardOwner.dbOpen();

            // Reads every column with no filter, ordered by card_owner_code.
            DataTable resultset = DTO_CardOwner.GetDataTable(new string[] { "*" }, "", new string[] { "card_owner_code" });

            CRC_switchOn_dgvCardOwner_SelectionChanged = false;

            int i = -1;
            for (int cnt = 0; cnt < resultset.Rows.Count; cnt++)
            {
                i = CRC_dgvCardOwner.Rows.Add();
                CRC_dgvCardOwner["cardOwnerCode", i].Value = resultset.Rows[cnt]["card_owner_code"].ToString();
                CRC_dgvCardOwner["cardOwnerName", i].Value = resultset.Rows[cnt]["card_owner_name"].ToString();
                // The English name is shown only as the cell tooltip; the card name below does the
                // same.
                CRC_dgvCardOwner["cardOwnerName", i].ToolTipText = resultset.Rows[cnt]["card_owner_name_en"].ToString();
                CRC_dgvCardOwner["cardName", i].Value = resultset.Rows[cnt]["card_name"].ToString();
                CRC_dgvCardOwner["cardName", i].ToolTipText = resultset.Rows[cnt]["card_name_en"].ToString();
                // Converted to a bool so the checkbox column gets a boolean value.
                CRC_dgvCardOwner["isSuppress", i].Value = UTIL_Data.ToBoolean(resultset.Rows[cnt]["is_suppress"]);
            }

            DTO_CardOwner.dbClose();

            CRC_switchOn_dgvCardOwner_SelectionChanged = true;
        }

        /// <summary>
        /// Reloads, then selects the row whose column 0 (the owner code) matches the given value.
        /// </summary>
        private void CRC_reload_dgvCardOwner(string cardOwnerCode)
        {
            CRC_reload_dgvCardOwner();
            UTIL_DataGridViewHelper.SelectDataGridRow(ref CRC_dgvCardOwner, cardOwnerCode, 0);
        }

        private void CRC_set_dgvCardType()
        {
            UTIL_DataGridViewHelper helper = new UTIL_DataGridViewHelper();
            helper.RemoveAllColumns(ref CRC_dgvCardType);
            helper.SetDefaultPropertiesType1(ref CRC_dgvCardType);

            DataGridViewTextBoxColumn dgvTbxCol_cardTypeId = helper.CreateDgvTextBoxColumn("cardTypeId", "card_type_id", "รหัส");
            dgvTbxCol_cardTypeId.FillWeight = 70;
            dgvTbxCol_cardTypeId.ReadOnly = true;

            DataGridViewTextBoxColumn dgvTbxCol_cardTypeDesc = helper.CreateDgvTextBoxColumn("cardTypeDesc", "card_type_desc", "ชนิดบัตร");
            dgvTbxCol_cardTypeDesc.FillWeight = 170;
            dgvTbxCol_cardTypeDesc.ReadOnly = true;

            CRC_dgvCardType.Columns.Add(dgvTbxCol_cardTypeId);
            CRC_dgvCardType.Columns.Add(dgvTbxCol_cardTypeDesc);
        }

        private void CRC_reload_dgvCardType()
        {
            CRC_dgvCardType.Rows.Clear();

            DTO_Fin_CardType DTO_CardType = new DTO_Fin_CardType();
            DTO_CardType.Connection = NewDbConnection();
            DTO_CardType.dbOpen();

            // Reads every column with no filter, ordered by card_type_id.
            DataTable resultset = DTO_CardType.GetDataTable(new string[] { "*" }, "", new string[] { "card_type_id" });

            CRC_switchOn_dgvCardType_SelectionChanged = false;

            int i = -1;
            for (int cnt = 0; cnt < resultset.Rows.Count; cnt++)
            {
                i = CRC_dgvCardType.Rows.Add();
                CRC_dgvCardType["cardTypeId", i].Value = resultset.Rows[cnt]["card_type_id"].ToString();
                CRC_dgvCardType["cardTypeDesc", i].Value = resultset.Rows[cnt]["card_type_desc"].ToString();
            }

            DTO_CardType.dbClose();

            CRC_switchOn_dgvCardType_SelectionChanged = true;
        }

        private void CRC_reload_dgvCardType(string cardType)
        {
            CRC_reload_dgvCardType();
            // Reloads, then selects the row whose column 0 (the type id) matches the given value.
            UTIL_DataGridViewHelper.SelectDataGridRow(ref CRC_dgvCardType, cardType, 0);
        }

        private void CRC_clearForm_cardOwner()
        {
            CRC_tbxCardOwnerCode.Text = string.Empty;
            CRC_tbxCardOwnerName.Text = string.Empty;
            CRC_tbxCardOwnerNameEn.Text = string.Empty;
            CRC_tbxCardName.Text = string.Empty;
            CRC_tbxCardNameEn.Text = string.Empty;
            CRC_cbxSuppress.Checked = false;
        }

        private void CRC_clearForm_cardType()
        {
            CRC_tbxCardTypeId.Text = string.Empty;
            CRC_tbxCardTypeDesc.Text = string.Empty;
        }

        private string CRC_get_selected_cardOwnerCode()
        {
            string selectedId = string.Empty;

            // foundRow is -1 when no row is selected, and then the method returns an empty string.
            int foundRow = UTIL_DataGridViewHelper.HasSelectedRow(ref CRC_dgvCardOwner, "cardOwnerCode");

            if (foundRow > -1)
            {
                selectedId = CRC_dgvCardOwner["cardOwnerCode", foundRow].Value.ToString();
            }
            return selectedId;
        }

        private string CRC_get_selected_cardTypeId()
        {
            string selectedId = string.Empty;

            int foundRow = UTIL_DataGridViewHelper.HasSelectedRow(ref CRC_dgvCardType, "cardTypeId");

            if (foundRow > -1)
            {
                selectedId = CRC_dgvCardType["cardTypeId", foundRow].Value.ToString();
            }
            return selectedId;
        }

        private void CRC_showSample()
        {
            VO_CreditCard voCreditCard = new VO_CreditCard();
            voCreditCard.Connection = NewDbConnection();
            voCreditCard.dbOpen();

            // Both note texts are built from the same selected owner and type pair over one open
            // connection; either id may be empty when its grid has no selection.
            CRC_lbSampleTh.Text = voCreditCard.GetCreditCardNote(CRC_get_selected_cardOwnerCode(), CRC_get_selected_cardTypeId(), Language.Thai);
            CRC_lbSampleEn.Text = voCreditCard.GetCreditCardNote(CRC_get_selected_cardOwnerCode(), CRC_get_selected_cardTypeId(), Language.English);

            voCreditCard.dbClose();
        }
    }
}
