/*
 * Computes preview balances, validates user input and posts stock transactions for a
 * transaction-entry control: the adjust, purchase, transfer and convert panels feed their text
 * boxes into `test_btSave`. `test_btSave` enables the save button only when every check passes.
 * `do_transaction` then writes the chosen operation through data objects that share one Npgsql
 * connection and transaction. Many handlers turn a `SwitchOn_*` flag off before setting a control
 * and back on afterwards, so that the matching event handler does not re-run its recalculation.
 * Lot selection in the stock grid, the lot-number box and the unit combo box keep each other in
 * step. Expiry dates are shown in Buddhist or Christian era, depending on `expireDateEra`.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;

namespace BradeLix
{
    public partial class CTL_UI_Transaction : CTL_BASE_DB
    {
        #region OTHERS
        /// <summary>
        /// Fills the convert panel's preview fields from the source quantity the user typed. The
        /// target quantity is the source quantity times the unit conversion factor, rounded to
        /// `QtyDecimal` places. The source balance is the on-hand quantity minus the source
        /// quantity. The target balance is what already sits in the target unit at this item, lot
        /// and location, plus the converted amount. Example: ohQty 10, source 4, factor 12,
        /// existing target 5 gives target 48, source balance 6 and target balance 53.
        /// </summary>
        private void Cnv_calcResult()
        {
            // Two separate connections are opened, one for location on-hand and one for unit
            // conversion; both are closed before the results are written to the form.
            DTO_LocOnhand DB_loc = new DTO_LocOnhand();
            DB_loc.Connection = NewDbConnection();
            DB_loc.dbOpen();
            VO_Unit vo = new VO_Unit();
            vo.Connection = NewDbConnection();
            vo.dbOpen();

            decimal sourceQty = UTIL_Data.ToDecimal(Cnv_tbxSourceQty.Text);
            decimal sourceBalanceQty = ohQty - sourceQty;
            // Factor for turning one unit of the current unit id into the selected target unit for
            // this item.
            decimal cnvFactor = vo.GetConversionFactor(get_item_code(), get_unit_id(), get_cnv_targetUnitId());
            // Current on-hand quantity of the same item, lot and location expressed in the target
            // unit; the converted quantity is added to it below.
            decimal max_target_ohQty = DB_loc.GetLocationOnhand(get_item_code(), get_lot_no(), get_loc_id(), get_cnv_targetUnitId());
            vo.dbClose();
            DB_loc.dbClose();

            // `Math.Round` on a decimal with no mode uses round-half-to-even, so a product such as
            // 2.5 at zero decimals becomes 2, not 3.
            decimal targetQty = Math.Round(sourceQty * cnvFactor, APP_Config.QtyDecimal);
            decimal targetBalanceQty = max_target_ohQty + targetQty;

            Cnv_tbxTargetQty.Text = UTIL_Data.ToProperText(targetQty, APP_Config.QtyDecimal);
            Cnv_tbxSourceQtyBalance.Text = UTIL_Data.ToProperText(sourceBalanceQty, APP_Config.QtyDecimal);
            Cnv_tbxTargetQtyBalance.Text = UTIL_Data.ToProperText(targetBalanceQty, APP_Config.QtyDecimal);
            Cnv_lbFactor.Text = UTIL_Data.ToProperText(cnvFactor, APP_Config.ConvFactorDecimal);
        }

        /// <summary>
        /// Updates the transfer panel's balances from the typed quantity. The source side loses the
        /// quantity and the target location gains it. Example: ohQty 20, qty 5 and 3 already at the
        /// target gives a source balance of 15 and a target balance of 8. A negative result is
        /// caught later by `test_btSave`.
        /// </summary>
        private void Trn_calcResult()
        {
            decimal qty = UTIL_Data.ToDecimal(Trn_tbxQty.Text);

            decimal balance1 = ohQty - qty;
            Trn_tbxQtyBalanceSource.Text = UTIL_Data.ToProperText(balance1, APP_Config.QtyDecimal);

            DTO_LocOnhand dto = new DTO_LocOnhand();
            dto.Connection = NewDbConnection();
            dto.dbOpen();
            // On-hand for this lot at the chosen target location, in the unit held in the `unitId`
            // field.
            decimal locOnhand = dto.GetLocationOnhand(get_lot_no(), get_trn_targetLocId(), unitId);
            decimal balance2 = locOnhand + qty;
            Trn_tbxQtyBalanceTarget.Text = UTIL_Data.ToProperText(balance2, APP_Config.QtyDecimal);
            dto.dbClose();
        }

        /// <summary>
        /// Runs every input check for the current transaction type, collecting one message per
        /// failed check. When all checks pass, the save button is enabled and the warning icon is
        /// hidden. Otherwise the button is disabled and the collected text becomes the icon's
        /// tooltip. All checks run even after one fails, so the tooltip can list several problems
        /// separated by new lines.
        /// </summary>
        private void test_btSave()
        {
            bool ok = true;
            string txt = String.Empty;

            DTO_Item dtoItem = new DTO_Item();
            dtoItem.Connection = NewDbConnection();
            dtoItem.dbOpen();
            DTO_Location dtoLocation = new DTO_Location();
            dtoLocation.Connection = NewDbConnection();
            dtoLocation.dbOpen();
            DTO_Unit dtoUnit = new DTO_Unit();
            dtoUnit.Connection = NewDbConnection();
            dtoUnit.dbOpen();

            // An empty item code skips the existence lookup; a non-empty code must exist in the
            // item table.
            if (get_item_code() == String.Empty)
            {
                ok = false;
                txt += "ยังไม่มีการป้อนรหัสสินค้าที่ต้องการทำรายการ !";
            }
            else
            {
                if (!dtoItem.ItemExists(get_item_code()))
                {
                    ok = false;
                    // The conditional prefix adds a line break only when earlier messages exist,
                    // so the joined text never starts with an empty line.
                    txt += (txt != String.Empty ? Environment.NewLine : "") + "รหัสสินค้าไม่ถูกต้อง !";
                }
            }
            // When units are not picked from a list, the typed unit description must resolve to a
            // unit id; an empty description is its own error.
            if (!isUnitListMode)
            {
                if (tbxUnitDesc.Text != String.Empty)
                {
                    if (dtoUnit.GetUnitId(tbxUnitDesc.Text) == String.Empty)
                    {
                        ok = false;
                        txt += (txt != String.Empty ? Environment.NewLine : "") + "หน่วยนับไม่ถูกต้อง !";
                    }
                }
                else
                {
                    ok = false;
                    txt += (txt != String.Empty ? Environment.NewLine : "") + "ยังไม่มีการระบุหน่วยนับ !";
                }
            }

            // When the unit combo box is shown, its selected value must be a known unit; no
            // selection is reported as a missing unit.
            if (cboUnitId.Visible)
            {
                if (cboUnitId.SelectedValue != null)
                {
                    if (!dtoUnit.UnitExists(cboUnitId.SelectedValue.ToString()))
                    {
                        ok = false;
                        txt += (txt != String.Empty ? Environment.NewLine : "") + "หน่วยนับไม่ถูกต้อง !";
                    }
                }
                else
                {
                    ok = false;
                    txt += (txt != String.Empty ? Environment.NewLine : "") + "ยังไม่มีการระบุหน่วยนับ !";
                }
            }
            // Item and unit lookups are finished here; the location lookup stays open because the
            // transfer checks below still use it.
            dtoUnit.dbClose();
            dtoItem.dbClose();

            switch (tType)
            {
                case TransactionType.Adjust:
                    // Adjust checks use the raw text of the adjustment and balance boxes, so an
                    // unparsable value is treated as whatever `UTIL_Data.ToDecimal` returns for
                    // it.
                    decimal qty = UTIL_Data.ToDecimal(Adj_tbxQty.Text);
                    decimal amount = UTIL_Data.ToDecimal(Adj_tbxAmount.Text);

                    // At least one of quantity or amount must be non-zero; a change to only one of
                    // them is allowed.
                    if (qty == 0 && amount == 0)
                    {
                        ok = false;
                        txt += (txt != String.Empty ? Environment.NewLine : "") + "ไม่มีการระบุทั้งจำนวนและมูลค่า";
                    }

                    decimal qtyBalance = UTIL_Data.ToDecimal(Adj_tbxQtyBalance.Text);
                    decimal amountBalance = UTIL_Data.ToDecimal(Adj_tbxAmountBalance.Text);

                    // Rejects a result that would leave value on the books with zero quantity,
                    // e.g. a quantity balance of 0 with an amount balance of 150.
                    if ((qtyBalance == 0) && (amountBalance != 0))
                    {
                        ok = false;
                        txt += (txt != String.Empty ? Environment.NewLine : "") + "หลังการปรับยอดจะมีมูลค่าคงเหลือขณะที่ไม่มีสินค้าคงเหลือ ! กรุณาตรวจสอบ";
                    }

                    if (get_adj_targetLocId() == String.Empty)
                    {
                        ok = false;
                        txt += (txt != String.Empty ? Environment.NewLine : "") + "ยังไม่มีการระบุที่เก็บปลายทาง !";
                    }

                    // The vendor is required only when the vendor group is visible and the second
                    // owner option is selected.
                    if (AdjPur_gbxDefineVendor.Visible)
                    {
                        if (AdjPur_radOwner2.Checked)
                        {
                            if (AdjPur_mccVendorId.Text == String.Empty)
                            {
                                ok = false;
                                txt += (txt != String.Empty ? Environment.NewLine : "") + "ยังไม่มีการระบุผู้ฝากขาย";
                            }
                        }
                    }
                    break;

                case TransactionType.Purchase:
                    // Purchase reads its quantity and amount through getters, while the adjust
                    // checks parse the text boxes directly.
                    decimal qty2 = get_pur_qty();
                    decimal amount2 = get_pur_amount();

                    if (qty2 == 0 && amount2 == 0)
                    {
                        ok = false;
                        txt += (txt != String.Empty ? Environment.NewLine : "") + "ไม่มีการระบุทั้งจำนวนและมูลค่า";
                    }

                    if (get_pur_targetLocId() == String.Empty)
                    {
                        ok = false;
                        txt += (txt != String.Empty ? Environment.NewLine : "") + "ยังไม่มีการระบุที่เก็บปลายทาง !";
                    }

                    // For purchases, a visible vendor group always requires a vendor id, whichever
                    // owner option is set.
                    if (AdjPur_gbxDefineVendor.Visible)
                    {
                        if (AdjPur_mccVendorId.Text == String.Empty)
                        {
                            ok = false;
                            txt += (txt != String.Empty ? Environment.NewLine : "") + "ยังไม่มีการระบุผู้จำหน่ายหรือฝากขาย";
                        }
                    }
                    break;

                case TransactionType.Transfer:
                    // Transfer checks rely on the balances already computed by `Trn_calcResult`,
                    // so that method must have run for the current quantity.
                    decimal qty5 = UTIL_Data.ToDecimal(Trn_tbxQty.Text);
                    decimal balance1 = UTIL_Data.ToDecimal(Trn_tbxQtyBalanceSource.Text);
                    decimal balance2 = UTIL_Data.ToDecimal(Trn_tbxQtyBalanceTarget.Text);

                    // Zero and negative quantities are separate checks; a quantity of 0 triggers
                    // only the first.
                    if (qty5 == 0)
                    {
                        ok = false;
                        txt += (txt != String.Empty ? Environment.NewLine : "") + "ไม่มีการระบุจำนวนที่จะโอนย้าย";
                    }
                    if (qty5 < 0)
                    {
                        ok = false;
                        txt += (txt != String.Empty ? Environment.NewLine : "") + "ไม่สามารถโอนย้ายเป็นจำนวนติดลบได้";
                    }
                    if (balance1 < 0)
                    {
                        ok = false;
                        txt += (txt != String.Empty ? Environment.NewLine : "") + "จำนวนคงเหลือต้นทางมีค่าติดลบ";
                    }
                    if (balance2 < 0)
                    {
                        ok = false;
                        txt += (txt != String.Empty ? Environment.NewLine : "") + "จำนวนคงเหลือปลายทางมีค่าติดลบ";
                    }

                    if (get_trn_targetLocId() == String.Empty)
                    {
                        ok = false;
                        txt += (txt != String.Empty ? Environment.NewLine : "") + "ยังไม่มีการระบุที่เก็บปลายทาง !";
                    }
                    else
                    {
                        // The target must exist and must differ from the filter location, which is
                        // the source of the transfer. The same-place check runs only once
                        // existence is confirmed.
                        if (!dtoLocation.LocationExists(get_trn_targetLocId()))
                        {
                            ok = false;
                            txt += (txt != String.Empty ? Environment.NewLine : "") + "ที่เก็บปลายทางไม่ถูกต้อง !";
                        }
                        else if (get_trn_targetLocId() == get_filterLocId())
                        {
                            ok = false;
                            txt += (txt != String.Empty ? Environment.NewLine : "") + "ที่เก็บปลายทางและต้นทางเป็นที่เดียวกัน ไม่สามารถโอนย้ายได้ !";
                        }
                    }
                    break;

                case TransactionType.Convert:
                    // Convert checks read the balances filled in by `Cnv_calcResult`, and the unit
                    // descriptions from the panel labels.
                    decimal sourceQty = UTIL_Data.ToDecimal(Cnv_tbxSourceQty.Text);
                    decimal sourceBalanceQty = UTIL_Data.ToDecimal(Cnv_tbxSourceQtyBalance.Text);
                    decimal targetBalanceQty = UTIL_Data.ToDecimal(Cnv_tbxTargetQtyBalance.Text);

                    if (sourceQty == 0)
                    {
                        ok = false;
                        txt += (txt != String.Empty ? Environment.NewLine : "") + "ไม่มีการระบุจำนวนที่จะทำการแปลงหน่วย";
                    }
                    if (sourceQty < 0)
                    {
                        ok = false;
                        txt += (txt != String.Empty ? Environment.NewLine : "") + "ไม่สามารถแปลงหน่วยเป็นจำนวนติดลบได้";
                    }
                    if (sourceBalanceQty < 0)
                    {
                        ok = false;
                        txt += (txt != String.Empty ? Environment.NewLine : "") + "จำนวนคงเหลือในหน่วย " + Cnv_lbSourceUnitDesc2.Text + " มีค่าติดลบ";
                    }
                    if (targetBalanceQty < 0)
                    {
                        ok = false;
                        txt += (txt != String.Empty ? Environment.NewLine : "") + "จำนวนคงเหลือในหน่วย " + Cnv_lbTargetUnitDesc2.Text + " มีค่าติดลบ";
                    }

                    if (get_cnv_targetUnitId() == String.Empty)
                    {
                        ok = false;
                        txt += (txt != String.Empty ? Environment.NewLine : "") + "ยังไม่มีการระบุหน่วยนับปลายทาง";
                    }

                    // If both the target unit and the current unit are empty, this check fails
                    // together with the missing-target-unit check above.
                    if (get_cnv_targetUnitId() == get_unit_id())
                    {
                        ok = false;
                        txt += (txt != String.Empty ? Environment.NewLine : "") + "หน่วยนับปลายทางและต้นทางเป็นหน่วยเดียวกัน ไม่สามารถดำเนินการได้ !";
                    }
                    break;
            }

            dtoLocation.dbClose();

            if (ok)
            {
                btSave.Enabled = true;
                toolTip1.SetToolTip(pbxMsg, String.Empty);
                pbxMsg.Visible = false;
            }
            else
            {
                btSave.Enabled = false;
                pbxMsg.Visible = true;
                toolTip1.SetToolTip(pbxMsg, txt);
            }
        }

        /// <summary>
        /// Gives the stock direction for the current type: -1 for Convert, Issue, Sale and
        /// Transfer, and 1 for every other type, including Adjust, Purchase and Receive.
        /// </summary>
        private int get_factor()
        {
            int i = 1;
            switch (tType)
            {
                case TransactionType.Convert:
                case TransactionType.Issue:
                case TransactionType.Sale:
                case TransactionType.Transfer:
                    {
                        i = -1;
                        break;
                    }
            }
            return i;
        }

        /// <summary>
        /// Posts the current transaction. The first step collects a soft warning for Adjust or
        /// Purchase and asks the user to confirm it. The second opens one connection and
        /// transaction shared by every data object, performs the type-specific write, and commits
        /// only if every step reported success; otherwise it rolls back. Returns false when the
        /// user declines, a step fails or an exception is caught. Issue, Receive and Sale reach the
        /// commit without writing anything in this method.
        /// </summary>
        private bool do_transaction()
        {
            bool ok = true;
            bool doit;
            bool refreshParentData = false;
            bool warning = false;
            string warnMsg = String.Empty;

            switch (tType)
            {
                case TransactionType.Adjust:
                    decimal qty = UTIL_Data.ToDecimal(Adj_tbxQty.Text);
                    decimal amount = UTIL_Data.ToDecimal(Adj_tbxAmount.Text);

                    // These warning checks run in sequence and each overwrites `warnMsg`, so only
                    // the last matching condition's message is shown; the sign-mismatch and
                    // negative-balance checks come last.
                    if (qty == 0)
                    {
                        warning = true;
                        warnMsg = "ไม่มีการระบุจำนวน... ต้องการให้ดำเนินการต่อหรือไม่ ?";
                    }

                    if (amount == 0)
                    {
                        warning = true;
                        warnMsg = "ไม่มีการระบุจำนวนเงิน (มูลค่า)... ต้องการให้ดำเนินการต่อหรือไม่ ?";
                    }

                    // `&&` binds tighter than `||`, so this reads as (qty positive and amount
                    // negative) or (qty negative and amount positive); e.g. qty 3 with amount -50
                    // triggers it, qty 0 with any amount does not.
                    if (qty > 0 && amount < 0 || qty < 0 && amount > 0)
                    {
                        warning = true;
                        warnMsg = "จำนวนสินค้าและจำนวนเงินไม่สอดคล้องกัน... ต้องการให้ดำเนินการต่อหรือไม่ ?";
                    }

                    decimal qtyBalance = UTIL_Data.ToDecimal(Adj_tbxQtyBalance.Text);
                    decimal amountBalance = UTIL_Data.ToDecimal(Adj_tbxAmountBalance.Text);

                    // Both-negative is tested first so that a single combined message replaces the
                    // two individual ones.
                    if (qtyBalance < 0 && amountBalance < 0)
                    {
                        warning = true;
                        warnMsg = "จำนวนสินค้าและจำนวนเงินคงเหลือหลังการปรับยอด มีค่าน้อยกว่า ศูนย์... ต้องการให้ดำเนินการต่อหรือไม่ ?";
                    }
                    else if (qtyBalance < 0)
                    {
                        warning = true;
                        warnMsg = "จำนวนสินค้าหลังการปรับยอด มีค่าน้อยกว่า ศูนย์... ต้องการให้ดำเนินการต่อหรือไม่ ?";
                    }
                    else if (amountBalance < 0)
                    {
                        warning = true;
                        warnMsg = "จำนวนเงินคงเหลือหลังการปรับยอด มีค่าน้อยกว่า ศูนย์... ต้องการให้ดำเนินการต่อหรือไม่ ?";
                    }
                    break;

                case TransactionType.Purchase:
                    decimal qty2 = UTIL_Data.ToDecimal(Pur_tbxQty.Text);
                    decimal amount2 = UTIL_Data.ToDecimal(Pur_tbxAmount.Text);

                    if (qty2 == 0)
                    {
                        warning = true;
                        warnMsg = "ไม่มีการระบุจำนวน... ต้องการให้ดำเนินการต่อหรือไม่ ?";
                    }

                    if (amount2 == 0)
                    {
                        warning = true;
                        warnMsg = "ไม่มีการระบุจำนวนเงิน (มูลค่า)... ต้องการให้ดำเนินการต่อหรือไม่ ?";
                    }

                    if (qty2 > 0 && amount2 < 0 || qty2 < 0 && amount2 > 0)
                    {
                        warning = true;
                        warnMsg = "จำนวนสินค้าและจำนวนเงินไม่สอดคล้องกัน... ต้องการให้ดำเนินการต่อหรือไม่ ?";
                    }
                    break;
            }

            if (warning)
            {
                // The second button, No, is the default, so pressing Enter on the warning cancels
                // the posting.
                DialogResult ret = MessageBox.Show(warnMsg, "คำเตือน", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
                if (ret != DialogResult.Yes)
                {
                    doit = false;
                    ok = false;
                }
                else
                {
                    doit = true;
                }
            }
            else
            {
                doit = true;
            }

            if (doit)
            {
                //'find the datetime from GUI
                DateTime vDate = dtpTDate.Value.Date + dtpTTime.Value.TimeOfDay;

                NpgsqlConnection conn = NewDbConnection();
                conn.Open();
                // Every data object below is given this same connection and transaction, so the
                // item movement, receipt row, lot updates and expiry date all commit or roll back
                // together.
                NpgsqlTransaction currTrans = conn.BeginTransaction();                
                DTO_Item itemDTO = new DTO_Item();
                itemDTO.Connection = conn;
                itemDTO.SetTransaction(currTrans);
                // Read inside the transaction, before the `try`, to decide whether a lot number is
                // passed to the item posting.
                bool itemIsLotControl = itemDTO.GetIsLotControl(get_item_code());
                DTO_Lot lotDTO = new DTO_Lot();
                lotDTO.Connection = conn;
                lotDTO.SetTransaction(currTrans);
                VO_Item voItem = new VO_Item();
                voItem.Connection = conn;
                voItem.SetTransaction(currTrans);

                // In edit mode the owner comes from the existing lot; for a new Adjust or Purchase
                // it comes from the owner choice on the form. For other types it stays empty.
                string ownerId = String.Empty;
                if (ctlRecordMode.IsModeEdit())
                 {
                     ownerId = lotDTO.GetOwnerId(get_lot_no());
                 }
                 else
                 {
                     switch (tType)
                     {
                         case TransactionType.Adjust:
                             ownerId = get_adj_pur_owner_id();
                             break;
                         case TransactionType.Purchase:
                             ownerId = get_adj_pur_owner_id();
                             break;
                         case TransactionType.Receive:
                             break;
                     }
                 }

                try
                {
                    // Loads item, owner, lot (only for lot-controlled items) and unit into
                    // `voItem`; every `Tr*` call below depends on this context, so a failure here
                    // skips all writes.
                    if (!voItem.SetTransactionItemInfo(get_item_code(), ownerId, (itemIsLotControl ? get_lot_no() : String.Empty), get_unit_id()))
                    {
                        ok = false;
                    }

                    if (ok)
                    {
                        if (tbxRefNo.Text != String.Empty)
                        {
                            // A reference number is set only when one was typed; the transaction
                            // time is always set.
                            voItem.SetReferenceNumber(tbxRefNo.Text);
                        }
                        voItem.SetTransactionDateTime(vDate);

                        switch (tType)
                        {
                            case TransactionType.Adjust:
                                if (!voItem.TrAdjust(get_adj_targetLocId(), get_adj_qty(), get_adj_amount())) ok = false;
                                if (ok)
                                {
                                    // A negative selected location-onhand id means the grid row is
                                    // the new-lot placeholder, so only then does an adjustment
                                    // also store the manufacturer lot number and expiry date.
                                    if (get_selected_lo_id() < 0)       //full insert
                                    {
                                        if (tbxMfgLotNo.Text != String.Empty)
                                        {
                                            lotDTO.SetMfgLotNo(get_lot_no(), tbxMfgLotNo.Text);
                                        }

                                        // The expiry is written only when the masked box differs
                                        // from its blank text; it is parsed as day/month/year in
                                        // the culture of the current era, so a Buddhist-era year
                                        // is read with the Buddhist calendar.
                                        if (mtbExpireDate.Text != expireDateBlankText)
                                        {
                                            System.Globalization.CultureInfo ci =
                                                    (expireDateEra == Era.BuddhistEra ? APP_Config.BuddhistCultureInfo : APP_Config.ChristianCultureInfo);
                                            DateTime d;
                                            DateTime.TryParseExact(mtbExpireDate.Text, "dd/MM/yyyy", ci, System.Globalization.DateTimeStyles.None, out d);
                                            set_expire_date(conn, currTrans, tbxLotNo.Text, d);
                                        }
                                    }
                                    refreshParentData = true;    //to refresh LOT_DETAIL's tab parent    
                                }
                                break;

                            case TransactionType.Convert:
                                if (!voItem.TrConvert(get_cnv_sourceLocId(), get_cnv_sourceQty(), get_cnv_targetUnitId())) ok = false;
                                break;

                            case TransactionType.Issue:
                                break;

                            case TransactionType.Purchase:
                                // The value passed to the posting is the gross amount for a VAT
                                // registrant and the net amount otherwise, while the receipt row
                                // below stores amount, VAT and net separately.
                                if (!voItem.TrPurchase(get_pur_targetLocId(), get_pur_qty(), (isVatRegistrant() ? get_pur_amount() : get_pur_net_amount()), get_pur_vendor_id())) ok = false;
                                if (ok)
                                {
                                    // After a successful purchase posting, a receipt row is
                                    // inserted on the same transaction, holding vendor, order
                                    // type, item, lot, location, unit, quantity, prices, VAT, and
                                    // the current user.
                                    DTO_Pur_ItemReceipt purRecDTO = new DTO_Pur_ItemReceipt();
                                    purRecDTO.Connection = conn;
                                    purRecDTO.SetTransaction(currTrans);

                                    purRecDTO.SetValue("vendor_id", get_pur_vendor_id());
                                    purRecDTO.SetValue("order_type", get_pur_order_type());
                                    purRecDTO.SetValue("received_date", vDate);
                                    purRecDTO.SetValue("item_code", get_item_code());
                                    purRecDTO.SetValue("lot_no", get_lot_no());
                                    purRecDTO.SetValue("loc_id", get_loc_id());
                                    purRecDTO.SetValue("unit_id", get_unit_id());
                                    purRecDTO.SetValue("qty", get_pur_qty());
                                    purRecDTO.SetValue("unit_price", get_pur_unitCost());
                                    purRecDTO.SetValue("amount", get_pur_amount());
                                    purRecDTO.SetValue("vat_rate", get_pur_vat_rate());
                                    purRecDTO.SetValue("vat_amount", get_pur_vat_amount());
                                    purRecDTO.SetValue("net_amount", get_pur_net_amount());
                                    purRecDTO.SetValue("user_id", APP_Config.UserId);

                                    // An insert count of zero or less marks the whole posting as
                                    // failed, which leads to rollback.
                                    if (!(purRecDTO.Insert() > 0)) ok = false;

                                    //set the vendor of the specific LotNo to be purchased Vendor
                                    if (ok)
                                    {
                                        // The lot's vendor is set to the purchasing vendor, and
                                        // the manufacturer lot number is stored when one was
                                        // entered.
                                        lotDTO.SetVendorId(get_lot_no(), get_pur_vendor_id());
                                        if (tbxMfgLotNo.Text != String.Empty)
                                        {
                                            lotDTO.SetMfgLotNo(get_lot_no(), tbxMfgLotNo.Text);
                                        }
                                    }

                                    if (ok)
                                    {
                                        if (mtbExpireDate.Text != expireDateBlankText)
                                        {
                                            System.Globalization.CultureInfo ci =
                                                (expireDateEra == Era.BuddhistEra ? APP_Config.BuddhistCultureInfo : APP_Config.ChristianCultureInfo);
                                            DateTime d;
                                            DateTime.TryParseExact(mtbExpireDate.Text, "dd/MM/yyyy", ci, System.Globalization.DateTimeStyles.None, out d);
                                            set_expire_date(conn, currTrans, tbxLotNo.Text, d);
                                        }
                                        // The parent-refresh flag is set only on this fully
                                        // successful purchase path or the successful adjust path.
                                        refreshParentData = true;    //to refresh LOT_DETAIL's tab parent    
                                    }
                                }
                                break;

                            case TransactionType.Receive:
                                break;

                            case TransactionType.Sale:
                                break;

                            case TransactionType.Transfer:
                                if (!voItem.TrTransfer(get_trn_sourceLocId(), get_trn_targetLocId(), get_trn_qty())) ok = false;
                                break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the posting steps shows the full exception text and
                    // forces a rollback below.
                    ok = false;
                    MessageBox.Show("ไม่สามารถทำรายการได้ (" + ex.ToString() + ")", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (ok)
                {
                    currTrans.Commit();
                }
                else
                {
                    currTrans.Rollback();
                }
                // The connection is closed after commit or rollback, so each call to this method
                // uses a fresh connection.
                conn.Close();
            }

            if (refreshParentData)
            {
                // Raised only when subscribers exist and an adjust or purchase set the refresh
                // flag.
                if (InfoAlert_ConditionChanged != null) InfoAlert_ConditionChanged();
            }
            return ok;
        }

        private void frmPresalePendingAlert_BuyPresalePending(BuyPresalePendingArgs e)
        {
        }
    
        /// <summary>
        /// Resets the adjust panel. The balance boxes are set to the current on-hand quantity,
        /// amount and unit cost, and the adjustment boxes are set to zero with the unit cost copied
        /// from the balance. Each group's TextChanged switch is off while it is written, so no
        /// recalculation runs. The save button state is then revalidated.
        /// </summary>
        private void resetAdjustInfo()
        {
            SwitchOn_Adj_tbxQtyBalance_TextChanged = false;
            SwitchOn_Adj_tbxAmountBalance_TextChanged = false;
            SwitchOn_Adj_tbxUnitCostBalance_TextChanged = false;
            
            Adj_tbxQtyBalance.Text = UTIL_Data.ToProperText(ohQty, APP_Config.QtyDecimal);
            Adj_tbxAmountBalance.Text = UTIL_Data.ToProperText(ohAmount, APP_Config.CurrencyDecimal);
            Adj_tbxUnitCostBalance.Text = UTIL_Data.ToProperText(ohUnitCost, APP_Config.CurrencyDecimal);

            SwitchOn_Adj_tbxQtyBalance_TextChanged = true;
            SwitchOn_Adj_tbxAmountBalance_TextChanged = true;
            SwitchOn_Adj_tbxUnitCostBalance_TextChanged = true;
            SwitchOn_Adj_tbxQty_TextChanged = false;
            SwitchOn_Adj_tbxAmount_TextChanged = false;
            SwitchOn_Adj_tbxUnitCost_TextChanged = false;
            
            Adj_tbxQty.Text = "0";
            Adj_tbxAmount.Text = "0";
            // Copied from the balance box rather than `ohUnitCost`, so both show the same
            // formatted text.
            Adj_tbxUnitCost.Text = Adj_tbxUnitCostBalance.Text;

            SwitchOn_Adj_tbxQty_TextChanged = true;
            SwitchOn_Adj_tbxAmount_TextChanged = true;
            SwitchOn_Adj_tbxUnitCost_TextChanged = true;

            // Revalidating here disables save again, because quantity and amount are now both
            // zero.
            test_btSave();
        }

        /// <summary>
        /// Save <see cref="Era"/> to database.
        /// </summary>
        private bool saveExpireDateEra(Era era)
        {
            // The era field is updated before the database write, so the form uses the new era
            // even if saving the setting fails.
            bool ok = true;

            expireDateEra = era;

            DTO_Sys_Config sysConfigDto = new DTO_Sys_Config();
            sysConfigDto.Connection = NewDbConnection();
            sysConfigDto.dbOpen();
            // Stored in system config as "BE" for Buddhist era and "AD" for any other value.
            string val = (era == Era.BuddhistEra ? "BE" : "AD");
            ok = sysConfigDto.SetSystemConfig(DTO_Sys_Config.sysConfigId_expireDateEra, val);
            sysConfigDto.dbClose();

            return ok;
        }

        /// <summary>
        /// Set to color scheme according to the current <seealso cref="Era"/>.
        /// </summary>
        private void set_expiredate_color()
        {
            // Green text marks a Buddhist-era date and medium blue a Christian-era one, so the
            // user can tell which year scale the box expects.
            if (expireDateEra == Era.BuddhistEra)
                mtbExpireDate.ForeColor = Color.Green;
            else
                mtbExpireDate.ForeColor = Color.MediumBlue;
        }

        private void clear_expiredate_color()
        {
            // Used when no lot is entered, so no era colour is shown.
            mtbExpireDate.ForeColor = Color.Black;
        }
        
        /// <summary>
        /// Writes the expiry date for a lot on the caller's connection and transaction and clears
        /// its expired flag. Both updates are attempted even if the first fails; the result is
        /// false if either fails.
        /// </summary>
        private bool set_expire_date(NpgsqlConnection conn, NpgsqlTransaction transaction, string lotNo, DateTime expireDate)
        {
            bool ok = true;

            DTO_Lot lotDTO = new DTO_Lot();
            lotDTO.Connection = conn;
            lotDTO.SetTransaction(transaction);

            if (!lotDTO.SetExpireDate(lotNo, expireDate)) ok = false;
            if (!lotDTO.ResetIsExpired(lotNo)) ok=false;   // when adjust the new expire date, this lot expire status will become normal (not expired)

            return ok;
        }

        /// <summary>
        /// Refills the expiry box from the database for the entered lot, formatted in the current
        /// era. Call this after the era changes so the displayed year matches the new scale. With
        /// no lot entered, only the text colour is reset and the box text is left as it is.
        /// </summary>
        public void ReloadEraReferDate()
        {
            //read date from database and put it back in
            if (tbxLotNo.Text != String.Empty)
            {
                DTO_Lot lotDTO = new DTO_Lot();
                lotDTO.Connection = NewDbConnection();
                lotDTO.dbOpen();
                DateTime? expireDate = lotDTO.GetExpireDate(tbxLotNo.Text);
                lotDTO.dbClose();

                //surpress the tb's event handler
                string cultureStr = (expireDateEra == Era.BuddhistEra ? "th-TH" : "en-GB");
                System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(cultureStr);     //to support Thai yearnn
                // Validation is switched off while the text is set programmatically, then switched
                // on again.
                SwitchOn_mtbExpireDate_Validating = false;
                if (expireDate.HasValue)
                {
                    mtbExpireDate.Text = expireDate.Value.ToString("dd/MM/yyyy", ci);
                }
                else
                {
                    // A lot with no stored expiry shows the blank mask text, which the posting
                    // code treats as "no expiry".
                    mtbExpireDate.Text = expireDateBlankText;
                }
                SwitchOn_mtbExpireDate_Validating = true;


                set_expiredate_color();
            }
            else
            {
                clear_expiredate_color();
            }
        }

        /// <summary>
        /// Turns barcode autocomplete suppression on, then focuses the barcode box with its text
        /// selected so the next input replaces it.
        /// </summary>
        private void radBarcodeUsed_CheckedChanged(object sender, EventArgs e)
        {
            ctl_atcBarcode.SuppressAutoComplete = true;
            atcBarcode.Focus();
            atcBarcode.SelectAll();
        }

        /// <summary>
        /// Turns barcode autocomplete suppression off, with the same focus and select-all behaviour
        /// as the other option.
        /// </summary>
        private void radBarcodeNoUsed_CheckedChanged(object sender, EventArgs e)
        {
            ctl_atcBarcode.SuppressAutoComplete = false;
            atcBarcode.Focus();
            atcBarcode.SelectAll();
        }

        private void mccFilterLoc_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter closes the location filter picker and moves focus on to the reference number
            // box.
            if (e.KeyCode == Keys.Return)
            {
                ctl_mccFilterLoc.Off();
                ctl_mccFilterLoc.Visible = false;
                tbxRefNo.Focus();
            }
        }

        private void timerTransactionDateTime_Tick(object sender, EventArgs e)
        {
            // Only the time picker follows the clock; the date picker is left as it is.
            if (mnuItem_AutoTime.Checked)
            {
                dtpTTime.Value = DateTime.Now;
            }
        }

        private void mnuItem_SetCurrentDateAndTime_Click(object sender, EventArgs e)
        {
            dtpTDate.Value = DateTime.Now;
            dtpTTime.Value = DateTime.Now;
        }

        private void mnuItem_SetCurrentDate_Click(object sender, EventArgs e)
        {
            dtpTDate.Value = DateTime.Now;
        }

        private void mnuItem_SetCurrentTime_Click(object sender, EventArgs e)
        {
            dtpTTime.Value = DateTime.Now;
        }

        private void mnuItem_AutoTime_Click(object sender, EventArgs e)
        {
            // Each click flips the flag that the timer checks before updating the time.
            mnuItem_AutoTime.Checked = !mnuItem_AutoTime.Checked;
        }
        #endregion

        #region EVENT HANDLERS
        private void dgvStockList_SelectionChanged(object sender, EventArgs e)
        {
            // Ignored while the flag is off, which other handlers use when they select a row
            // themselves.
            if (SwitchOn_dgvStockList_SelectionChanged)
            {
                if (dgvStockList_isSelected())
                {
                    // A row id of -1 or less is the new-lot row, which gets a freshly generated
                    // lot number instead of loading stored data.
                    if (get_selected_lo_id() > -1)
                    {
                        load_data_by_locOnhandId(null, null, get_selected_lo_id());
                    }
                    else
                    {
                        set_new_lot_no();
                    }
                }
                else
                {
                    // With no row selected, both the on-hand fields and the lot details are
                    // cleared.
                    clear_locOnhand_data();
                    clear_lotInfo();
                }
            }
        }

        private void tbxLotNo_TextChanged(object sender, EventArgs e)
        {
            if (SwitchOn_tbxLotNo_TextChanged)
            {
                // Further work happens only when the validator accepts the text; it receives the
                // previous lot number by reference.
                if (UTIL_ControlHelper.TextBoxLotNumberValidate(ref tbxLotNo, ref vPrevLotNo))
                {
                    //1. search for the current displayed LOT_NO within DataGridView
                    int rowIndex = -1;
                    if (tbxLotNo.Text != String.Empty)
                    {
                        // Looks for a grid row whose lot matches; selecting it fires the selection
                        // handler, which loads that row's data.
                        for (int i = 0; i < dgvStockList.Rows.Count; i++)
                        {
                            if (dgvStockList["lotNo", i].Value != null)
                            {
                                if (dgvStockList["lotNo", i].Value.ToString() == get_lot_no())
                                {
                                    rowIndex = i;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // An empty lot number clears the on-hand fields and still falls through to
                        // the database lookup below, because no row index is found.
                        clear_locOnhand_data();
                    }

                    //2. select the existing row if found or set it to new data
                    if (rowIndex > -1)
                    {
                        dgvStockList.Rows[rowIndex].Selected = true;
                    }
                    else
                    {
                        DTO_Lot lotDTO = new DTO_Lot();
                        lotDTO.Connection = NewDbConnection();
                        lotDTO.dbOpen();
                        // An empty item code means the lot is unknown, so the form switches to
                        // entering a new lot.
                        string enteredItemCode = lotDTO.GetItemCode(get_lot_no());
                        if (enteredItemCode == String.Empty)
                        {
                            //set it to blank
                            SwitchOn_dgvStockList_SelectionChanged = false;
                            // Row 0 is selected with the selection handler off, so the placeholder
                            // is selected without generating a new lot number.
                            dgvStockList.Rows[0].Selected = true;
                            SwitchOn_dgvStockList_SelectionChanged = true;
                            clear_locOnhand_data();

                            switch (tType)
                            {
                                case TransactionType.Adjust:
                                    Adj_ctl_mccTargetLoc.ShowControl();
                                    // Adjust makes the vendor group visible; Purchase enables it.
                                    // Each also shows its target-location picker.
                                    AdjPur_gbxDefineVendor.Visible = true;    //the vendor field must always be visible, otherwise it would cause problem when choosing the other vendor and add new (the user would never be able to reset this option anymore)
                                    break;
                                case TransactionType.Purchase:
                                    Pur_ctl_mccTargetLoc.ShowControl();
                                    AdjPur_gbxDefineVendor.Enabled = true;
                                    break;
                            }

                            ctlRecordMode.SetModeNew();
                        }
                        else
                        {
                            // A known lot belonging to a different item switches the whole form to
                            // that item; a lot of the current item needs no change here.
                            if (enteredItemCode != atcItemCode.Text)
                            {
                                //1. check if there is any lot stock still with quantity other than 0 then put the tick on HIDE 0 ONHAND otherwise leave it be
                                DTO_Item itemDTO = new DTO_Item();
                                itemDTO.Connection = NewDbConnection();
                                itemDTO.dbOpen();

                                DTO_LocOnhand locOnhandDTO = new DTO_LocOnhand();
                                locOnhandDTO.Connection = NewDbConnection();
                                locOnhandDTO.dbOpen();

                                string[] fi = { "loc_onhand" };  //to be used by getDataTable function
                                // Single quotes in the lot number are doubled before it is placed
                                // in the filter text, so a lot such as O'1 becomes O''1.
                                string wh = "lot_no='" + get_lot_no().Replace("'", "''") + "' AND loc_onhand<>0";
                                DataTable dt = locOnhandDTO.GetDataTable(fi, wh);
                                // The hide-zero box is ticked when the lot still has a non-zero
                                // balance anywhere, and unticked otherwise; its handler is
                                // suppressed both times.
                                if (dt.Rows.Count > 0)
                                {
                                    Switch_cbxHideZeroOnhand_CheckedChanged = false;
                                    cbxHideZeroOnhand.Checked = true;
                                    Switch_cbxHideZeroOnhand_CheckedChanged = true;
                                }
                                else
                                {
                                    Switch_cbxHideZeroOnhand_CheckedChanged = false;
                                    cbxHideZeroOnhand.Checked = false;
                                    Switch_cbxHideZeroOnhand_CheckedChanged = true;
                                }

                                //2. search for the existing item in the system
                                atcItemCode.Text = enteredItemCode;
                                ctl_atcItemCode.Off();
                                atcTradeName.Text = itemDTO.GetTradeName(enteredItemCode);
                                ctl_atcTradeName.Off();
                                atcGenericName.Text = itemDTO.GetGenericName(enteredItemCode);
                                ctl_atcGenericName.Off();
                                atcBarcode.Text = itemDTO.GetBarcode(enteredItemCode);
                                ctl_atcBarcode.Off();

                                // `select_item` is given the lot number, and focus then returns to
                                // the lot box.
                                select_item(tbxLotNo.Text);

                                //set focus back the the textbox
                                tbxLotNo.Focus();

                                locOnhandDTO.dbClose();
                                itemDTO.dbClose();
                            }
                        }

                        lotDTO.dbClose();
                    }
                }
            }
        }

        private void cboUnitId_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs only while the flag is on.
            if (SwitchOn_cboUnitId_SelectedIndexChanged)
            {
                // For an existing lot, the grid row with the same lot and the chosen unit
                // description is searched for.
                if (get_selected_lo_id() > -1)
                {
                    //search for the specific row in stock list
                    int rowIndex = -1;
                    for (int i = 0; i < dgvStockList.Rows.Count; i++)
                    {
                        if (dgvStockList["lotNo", i].Value != null && dgvStockList["unitDesc", i].Value != null)
                        {
                            if (dgvStockList["lotNo", i].Value.ToString() == get_lot_no() && dgvStockList["unitDesc", i].Value.ToString() == cboUnitId.Text)
                            {
                                rowIndex = i;
                                break;
                            }
                        }
                    }

                    if (rowIndex > -1)
                    {
                        // The row is selected with the selection handler off, and the data is then
                        // loaded directly, so it loads only once.
                        SwitchOn_dgvStockList_SelectionChanged = false;
                        dgvStockList.Rows[rowIndex].Selected = true;
                        SwitchOn_dgvStockList_SelectionChanged = true;
                        load_data_by_locOnhandId(null, null, get_selected_lo_id());
                    }
                    else
                    {
                        // No row exists for this lot in the chosen unit, so on-hand data is
                        // cleared and only the unit description and the cached unit id change.
                        clear_locOnhand_data();
                        change_unitDesc(cboUnitId.Text);
                        unitId = get_unit_id();
                    }
                }
                else
                {
                    // For a new lot row, only the unit description and the cached unit id are
                    // updated.
                    change_unitDesc(cboUnitId.Text);
                    unitId = get_unit_id();
                }

                // Focus moves to the next field to fill: for Adjust it is the quantity or balance
                // box, depending on the selected mode; for Purchase it is the quantity box.
                switch (tType)
                {
                    case TransactionType.Adjust:
                        if (Adj_radAdjust.Checked) Adj_tbxQty.Focus();
                        if (Adj_radBalance.Checked) Adj_tbxQtyBalance.Focus();
                        break;
                    case TransactionType.Purchase:
                        Pur_tbxQty.Focus();
                        break;
                    case TransactionType.Receive:
                        break;
                }
            }
        }
        #endregion
    }
}
