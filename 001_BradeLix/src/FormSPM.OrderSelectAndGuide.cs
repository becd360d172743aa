/*
 * Loads a purchase order's line items into the order grid, switches the order editor between edit
 * and new mode by whether a typed order number exists, and opens the purchase order setup guide
 * when the database calls for it. Each database step makes its own DTO object, gives it a fresh
 * connection from NewDbConnection, opens it, queries and closes it. The grid reload reads the
 * order number from ORD_get_po_no and fills one grid row per result row through
 * ORD_dgvOrderItems_set_row. The guide's vendor-page event is routed to SelectTabVendor.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BradeLix
{
	public partial class FormSPM : UI_Screen
	{
        private void ORD_reload_dgvOrderItems()
        {
            // Clears old rows first, so a reload never adds to rows from an earlier order.
            ORD_dgvOrderItems.Rows.Clear();
            ORD_dgvOrderItems.Columns["quoteVatAmount"].HeaderCell.Style.BackColor = Color.NavajoWhite;
            ORD_dgvOrderItems.Columns["quoteNetAmountIncVat"].HeaderCell.Style.BackColor = Color.NavajoWhite;
            ORD_dgvOrderItems.Columns["quoteNetUnitPriceIncVat"].HeaderCell.Style.BackColor = Color.NavajoWhite;
            DTO_Pur_OrderDetail purOrderDetail = new DTO_Pur_OrderDetail();
            purOrderDetail.Connection = NewDbConnection();
            purOrderDetail.dbOpen();

            // inv_unit is joined twice, once for the ordered unit and once for the premium unit,
            // each read under its own alias.
            string[] tableForJoin = {
				"inv_item",
				"inv_unit",
				"inv_unit"
			};

            string[] tableColumnForOnStatement = {
                "a.item_code",
                "b.item_code",
                "a.order_unit_id",
                "c.unit_id",
                "a.order_premium_unit_id",
                "d.unit_id"
            };

            // Only the premium unit join is Left; the other two take the enum's default value.
            JoinType[] joinType = { default(JoinType), default(JoinType), JoinType.Left };

            string[] column = {
                "a.po_detail_id",
                "a.item_code",
                "a.order_unit_id",
                "a.order_qty",
                "c.unit_desc_local AS unit_desc",
                "a.order_premium_qty",
                "a.order_premium_unit_id",
                "d.unit_desc_local AS premium_unit_desc",
                "a.quote_amount",
                "a.quote_discount_amount",
                "a.quote_net_amount_exc_vat",
                "a.quote_vat_amount",
                "a.quote_net_amount_inc_vat",
                "b.trade_name",
                "a.row_status"
            };

            string[] orderBy = { "a.item_code" };

            string poNo = ORD_get_po_no();
            // Single quotes in the order number are doubled so they stay inside the SQL literal; a
            // null number becomes an empty literal.
            System.Data.DataTable tableSource = purOrderDetail.GetJoinDataTable(tableForJoin, tableColumnForOnStatement, joinType, column, "a.po_no='" + 
                                                                                (poNo ?? string.Empty).Replace("'", "''") + "'", orderBy);
            if (tableSource.Rows.Count > 0)
            {
                for (int i = 0; i < tableSource.Rows.Count; i++)
                {
                    // Rows.Add() returns the index of the new empty row, which is then filled from
                    // the matching result row.
                    int inRow = ORD_dgvOrderItems.Rows.Add();
                    ORD_dgvOrderItems_set_row(inRow, tableSource.Rows[i]);
                }
            }
            purOrderDetail.dbClose();
        }

		public void ORD_SelectPurchaseOrder(string purchaseOrderNumber)
		{
            // A null number is not equal to string.Empty, so it goes on to the lookup branch.
            if (purchaseOrderNumber != string.Empty)
            {
                DTO_Pur_Order purOrder = new DTO_Pur_Order();
                purOrder.Connection = NewDbConnection();
                purOrder.dbOpen();
                // A known order is shown in dark blue and opened for editing; an unknown one turns
                // red and the grid is emptied for a new order.
                if (purOrder.PurchaseOrderExists(purchaseOrderNumber))
                {
                    ORD_mccPONo.Text = purchaseOrderNumber;
                    ORD_mcc_listPONo.Off();
                    ORD_mccPONo.ForeColor = Color.DarkBlue;
                    ORD_switch_order_to_mode_edit();
                }
                else
                {
                    ORD_mccPONo.ForeColor = Color.Red;
                    ORD_switch_order_to_mode_new();
                    ORD_remove_dgvOrderItems_all_rows();
                }
                purOrder.dbClose();
            }
            else
            {
                ORD_mccPONo.ForeColor = Color.Red;
                ORD_switch_order_to_mode_new();
                ORD_remove_dgvOrderItems_all_rows();
            }
		}

        public void GuideToInitPurOrder()
        { 
            GuideToInit guideDb = new GuideToInit();
            guideDb.Connection = NewDbConnection();
            guideDb.dbOpen();
            // ShowDialog is modal, so the guide database connection stays open until the dialog
            // closes.
            if (guideDb.IsGuideToInitPurOrder())
            {
                GuideInitPurOrder guide = new GuideInitPurOrder();
                guide.SPM_OpenPageVendor += new SPM_OpenPageVendorHandler(guideInitPurOrder_SPM_OpenPageVendor);
                guide.ShowDialog();
            }
            guideDb.dbClose();
        }

        private void guideInitPurOrder_SPM_OpenPageVendor()
        {
            SelectTabVendor();
        }
	}
}
