/*
 * Saves the shop-information settings on the configuration form inside a single database
 * transaction. When the shop is a VAT registrant and the price-includes-VAT choice differs from
 * the stored one, a Yes/No/Cancel prompt lets the user recalculate every item, lot and level
 * price, save without recalculating, or abandon the save. After a successful commit it notifies
 * listeners of VAT and receipt-setting changes, and may open the price-rounding dialog. On any
 * failure the transaction is rolled back and a failure status is shown.
 */
using System;
using System.Windows.Forms;

namespace BradeLix
{
    public partial class FormConfig : UI_Screen
    {
        /// <summary>
        /// Returns true when all writes succeeded and the transaction was committed, including
        /// after Cancel, where nothing is written. Returns false after a rollback.
        /// </summary>
        private Boolean SIF_save()
        {
            // Any failing step clears this flag, and it alone decides commit or rollback. Later
            // steps are not skipped, except the shop-info save in the Yes branch.
            Boolean b_all_ok = true;
            // Cleared only by Cancel, so an abandoned save shows no "saved" message.
            Boolean b_show_statustext = true;
            // Set only by the Yes branch. It triggers the rounding check after commit.
            Boolean change_posted = false;

            // One connection and one transaction are shared by every DTO below, so price
            // recalculation and the shop-info save commit or roll back together.
            Npgsql.NpgsqlConnection cn = NewDbConnection();
            cn.Open();
            Npgsql.NpgsqlTransaction tr = cn.BeginTransaction();

            DTO_Shop dtoShop = new DTO_Shop();
            dtoShop.Connection = cn;
            dtoShop.SetTransaction(tr);

            DTO_Sys_Config dtoConfig = new DTO_Sys_Config();
            dtoConfig.Connection = cn;
            dtoConfig.SetTransaction(tr);
            //-----------------------------------------------
            DTO_ItemUnitPrice dtoItemUnitPrice = new DTO_ItemUnitPrice();
            dtoItemUnitPrice.Connection = cn;
            dtoItemUnitPrice.SetTransaction(tr);
            //-----------------------------------------------
            DTO_LotUnitPrice dtoLotUnitPrice = new DTO_LotUnitPrice();
            dtoLotUnitPrice.Connection = cn;
            dtoLotUnitPrice.SetTransaction(tr);
            //-----------------------------------------------
            DTO_ItemLevelPrice dtoItemLevelPrice = new DTO_ItemLevelPrice();
            dtoItemLevelPrice.Connection = cn;
            dtoItemLevelPrice.SetTransaction(tr);
            
            Boolean bVatRegistrant_changed = false;

            // Read before SIF_save_shopInfo writes the new values, so it still holds the stored
            // setting. It is used both to detect the change and to restore the controls.
            Boolean b_oldPriceIncludeVat = dtoShop.IsPriceIncludeVat();

            // Compares the stored flag with the checkbox before saving. The VatRegistrantChanged
            // event is raised only after commit.
            if (dtoShop.IsVatRegistrant() != SIF_cbxIsVatRegistrant.Checked)
            {
                bVatRegistrant_changed = true;
            }

            Boolean b_oldSalePostBeforePrintReceipt = dtoConfig.GetSystemConfigBoolean(DTO_Sys_Config.sysConfigId_salePostBeforePrintReceipt);
            // True when the stored value and the checkbox differ. For example, stored false and
            // checked true gives true.
            Boolean b_salePostBeforePrintReceipt_changed = (!(b_oldSalePostBeforePrintReceipt == SIF_cbxSalePostBeforePrintReceipt.Checked));
                        
            if (SIF_cbxIsVatRegistrant.Checked == true)
            {
                // A prompt appears only when the shop is a registrant and the pricing mode
                // actually changes. Otherwise the settings are saved directly below.
                if (b_oldPriceIncludeVat != SIF_radPriceIncludeVAT.Checked)
                {                    
                    decimal d_vat_rate = UTIL_Data.ToDecimal(SIF_tbxVatRate.Text);
                    string s_priceIncludeVat = "ราคาที่รวม VAT แล้ว";
                    string s_priceExcludeVat = "ราคาที่ยังไม่รวม VAT";

                    // From and To are always the two opposite texts. For example, an old
                    // include-VAT setting gives "include" to "exclude".
                    string s_change_from = b_oldPriceIncludeVat ? s_priceIncludeVat : s_priceExcludeVat;
                    string s_change_to = b_oldPriceIncludeVat ? s_priceExcludeVat : s_priceIncludeVat;

                    string s_recalc_description = b_oldPriceIncludeVat ? "กลับไปเป็นราคาที่ยังไม่รวม VAT โดยหักส่วนที่เป็นภาษีมูลค่าเพิ่มออกจากราคาขาย" : "ไปเป็นราคาที่รวม VAT แล้ว โดยการเพิ่มภาษีมูลค่าเพิ่มเข้าในราคาขาย";

                    DialogResult res = MessageBox.Show(
                        "คุณกำลังจะเปลี่ยนวิธีการกำหนดราคาขาย จาก" + s_change_from + " เป็น" + s_change_to + "!"
                        + Environment.NewLine + Environment.NewLine
                        + "   - คลิกปุ่ม Yes โปรแกรมจะทำการคำนวณและเปลี่ยนราคาขาย" + s_recalc_description + Environment.NewLine
                        + "   - คลิกปุ่ม No จะบันทึกโดยไม่คำนวณแก้ไขราคาขาย" + Environment.NewLine
                        + "   - คลิกปุ่ม Cancel จะไม่ทำการบันทึกใด ๆ"
                        , APP_Config.CaptionWarning, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                    switch (res)
                    {
                        // Yes converts stored prices to the new mode using the rate typed in the
                        // form, not a stored rate.
                        case DialogResult.Yes:
                            //-----------------------------------------                        
                            if (SIF_radPriceIncludeVAT.Checked)
                            {
                                if (!dtoItemUnitPrice.AddVatToAllPrice(d_vat_rate))
                                    b_all_ok = false;
                                if (!dtoLotUnitPrice.AddVatToAllPrice(d_vat_rate))
                                    b_all_ok = false;
                                if (!dtoItemLevelPrice.AddVatToAllPrice(d_vat_rate))
                                    b_all_ok = false;
                            }
                            else
                            {
                                if (!dtoItemUnitPrice.ExtractVatFromAllPrice(d_vat_rate))
                                    b_all_ok = false;
                                if (!dtoLotUnitPrice.ExtractVatFromAllPrice(d_vat_rate))
                                    b_all_ok = false;
                                if (!dtoItemLevelPrice.ExtractVatFromAllPrice(d_vat_rate))
                                    b_all_ok = false;
                            }
                            //-----------------------------------------
                            if (b_all_ok)
                            {
                                if (!SIF_save_shopInfo(cn, tr)) b_all_ok = false;
                            }
                            // Set even when a step failed, but it is read only inside the commit
                            // branch.
                            change_posted = true;
                            break;
                        //######################################################################
                        case DialogResult.No:
                            // No saves the new pricing mode while leaving every stored price
                            // unchanged.
                            if (!SIF_save_shopInfo(cn, tr)) b_all_ok = false;
                            break;
                        //######################################################################
                        case DialogResult.Cancel:
                            // Cancel puts the radio buttons back to the stored mode and writes
                            // nothing. The flag stays true, so the empty transaction is committed
                            // and the events below still fire.
                            SIF_setPriceIncludeVat_controls(b_oldPriceIncludeVat);
                            b_show_statustext = false;
                            break;
                    }
                }
                else
                {
                    if (!SIF_save_shopInfo(cn, tr)) b_all_ok = false;
                }
            }
            else
            {
                // A non-registrant cannot change the pricing mode. The controls are reset to the
                // stored value so that the save below keeps it.
                if (b_oldPriceIncludeVat != SIF_radPriceIncludeVAT.Checked)
                {
                    //------------------
                    SIF_setPriceIncludeVat_controls(b_oldPriceIncludeVat);
                    //------------------
                }
                if (!SIF_save_shopInfo(cn, tr)) b_all_ok = false;
            }
            
            //---------------------------------------------
            if (b_all_ok == true)
            {
                // Commit happens before any event or dialog, so listeners and the rounding form
                // see the saved data.
                tr.Commit();

                if (b_show_statustext)
                {
                    SIF_ctlStatusBox.StatusText = "...ข้อมูลได้รับการบันทึกแล้ว";
                    SIF_ctlStatusBox.ShowText();
                }
                // Raised only after a successful commit and only when the registrant flag changed.
                if (bVatRegistrant_changed)
                {
                    if (VatRegistrantChanged != null)
                        VatRegistrantChanged();
                }

                if (change_posted)
                {
                    Boolean b_roundPrices_checked = false;
                    // Each DTO is asked in turn. If any of the three reports a need, the rounding
                    // dialog is shown once.
                    if (dtoItemUnitPrice.NeedToRoundPrices()) b_roundPrices_checked = true;
                    if (dtoLotUnitPrice.NeedToRoundPrices()) b_roundPrices_checked = true;
                    if (dtoItemLevelPrice.NeedToRoundPrices()) b_roundPrices_checked = true;

                    if (b_roundPrices_checked)
                    {
                        // Shown modally and disposed immediately after it closes.
                        form_RoundPrice x = new form_RoundPrice();
                        x.ShowDialog();
                        x.Dispose();
                    }
                }

                //------------------------------------------------------------------
                PriceWithVatCondition condition = PriceWithVatCondition.NotVatRegistrant;
                // The condition is derived from the controls after Cancel or a reset may have
                // restored them. An unchecked registrant box always yields NotVatRegistrant.
                if (SIF_cbxIsVatRegistrant.Checked == true)
                {
                    if (SIF_radPriceExcludeVAT.Checked)
                    {
                        condition = PriceWithVatCondition.PriceExcludeVat;
                    }
                    else
                    {
                        condition = PriceWithVatCondition.PriceIncludeVat;
                    }
                }
                //------------------------------------------------------------------
                VatConditionChangedArgs e = new VatConditionChangedArgs(condition);
                // Raised after every successful commit, whether or not the VAT condition changed.
                VatConditionChanged(e);
                //------------------------------------------------------------------                
                //------------------------------------------------------------------
                if (b_all_ok)
                {
                    if (b_salePostBeforePrintReceipt_changed)
                    {
                        // Listeners hear of the post-before-print setting only when it differs
                        // from the value read before saving.
                        if (SalePostBeforePrintReceiptSettingChanged != null)                        
                            SalePostBeforePrintReceiptSettingChanged();                    
                    }
                }
                //------------------------------------------------------------------            
            }
            else
            {
                // Undoes every price recalculation and shop-info write made through the shared
                // transaction.
                tr.Rollback();

                SIF_ctlStatusBox.StatusText = "...การบันทึกล้มเหลว !";
                SIF_ctlStatusBox.ShowText();
            }
            //---------------------------------------------
            cn.Close();
            //---------------------------------------------
            return b_all_ok;

        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the form's component container only on an explicit dispose, then lets the
            // base screen release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
