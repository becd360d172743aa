/*
 * Lists the stock lots of one product-set item and lets the user break a selected lot back into
 * its component items. On Load the grids get their columns and the parent grid is filled with
 * location stock rows above zero. Each change of selection rebuilds the child grid and re-checks
 * whether extracting is allowed. Child quantities are scaled from the set's recorded quantity to
 * the lot's current on-hand, and extract_set posts those grid values. All postings of one
 * extraction share one connection and transaction, committed only when every step reports success.
 */
namespace BradeLix {
	using System;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using Npgsql;

	public class form_ExtractProduct : UI_FORM_BASE_DB {

		//INSTANCE
		private Button btExtractSet;
		private Label lbParentTradeName;
		private Label lbParentItemCode;
		private Label label2;
		private Label label3;
		private Label label1;
		private DataGridView dgvParentLotList;
		private DataGridView dgvChildList;
		private Button btClose;
		private Label label7;
		/// <summary>
		/// Item code of the set being extracted, given to the constructor; the lot query, the
		/// confirm text and every posting refer to it, and the lot query treats null as empty.
		/// </summary>
		private string parentItemCode = String.Empty;
		
		//INIT INSTANCE
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Only the designer controls exist after this; grid columns and rows are added later, when
		/// Load fires.
		/// </summary>
		public form_ExtractProduct(string parentItemCode) {
			InitializeComponent();
			this.parentItemCode = parentItemCode; //from dgv [item code]
		}

		/// <summary>
		/// The trade-name lookup uses its own short-lived connection, closed before the grids are
		/// built.
		/// </summary>
		private void form_ExtractProduct_Load(object sender, EventArgs e) {
			DTO_Item tbItem = new DTO_Item();
			tbItem.Connection = this.NewDbConnection();
			tbItem.dbOpen();

			//ชุดสินค้า
			lbParentItemCode.Text = this.parentItemCode;
			lbParentTradeName.Text = tbItem.GetTradeName(this.parentItemCode);
			
			tbItem.dbClose();
			
			//จัดรูปแบบตาราง
			set_dgvParentLotList();
			set_dgvChildList();

			//โหลดข้อมูลลงตาราง
			reload_dgvParentLotList();
		}

		/// <summary>
		/// Escape closes the form, but the key is still handed to the base class, so its result is
		/// returned in every case.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message message, Keys keys) {
			switch(keys) {
				case Keys.Escape:
					this.Close(); //ปิดหน้าต่าง
					break;
				default:
					break;
			}
			return base.ProcessCmdKey(ref message, keys);
		}

		/// <summary>
		/// Returns an empty string when HasRowSelected is false; callers such as
		/// get_selected_parent_setId pass that empty lot number on unchanged.
		/// </summary>
		private string get_selected_parent_lotNo() {
			string a = string.Empty;
			if (UTIL_DataGridViewHelper.HasRowSelected(ref dgvParentLotList, "lotNo")) {
				a = dgvParentLotList.SelectedRows[0].Cells["lotNo"].Value.ToString();
			}
			return a;
		}

		/// <summary>
		/// Opens and closes its own connection on each call, outside any transaction; callers treat
		/// only a result above zero as a set to show or extract.
		/// </summary>
		private int get_selected_parent_setId() { //แม่ SetId
			int a = 0;

			DTO_Mfg_productSet tbSet = new DTO_Mfg_productSet();
			tbSet.Connection = this.NewDbConnection();
			tbSet.dbOpen();
			a = tbSet.GetSetId(this.get_selected_parent_lotNo());
			tbSet.dbClose();

			return a;
		}

		private string get_selected_parent_locId() {
			string a = string.Empty;
			if (UTIL_DataGridViewHelper.HasRowSelected(ref dgvParentLotList, "locId")) {
				a = dgvParentLotList.SelectedRows[0].Cells["locId"].Value.ToString();
			}
			return a;
		}

		/// <summary>
		/// The onhand cell holds text made by ToProperText in reload_dgvParentLotList, so the
		/// number read back is the displayed quantity rounded to APP_Config.QtyDecimal places, or 0
		/// with no selection.
		/// </summary>
		private decimal get_selected_parent_onhand() {
			decimal a = 0;
			if (UTIL_DataGridViewHelper.HasRowSelected(ref dgvParentLotList, "onhand")) {
				a = UTIL_Data.ToDecimal(dgvParentLotList.SelectedRows[0].Cells["onhand"].Value);
			}
			return a;
		}

		private string get_selected_parent_unitDesc() {
			string a = string.Empty;
			if (UTIL_DataGridViewHelper.HasRowSelected(ref dgvParentLotList, "unitDesc")) {
				a = dgvParentLotList.SelectedRows[0].Cells["unitDesc"].Value.ToString();
			}
			return a;
		}

		/// <summary>
		/// Reads the hidden unitId column; extract_set uses it as the parent unit for the cost
		/// lookup and the receive posting.
		/// </summary>
		private string get_selected_parent_unitId() {
			string a = string.Empty;
			if (UTIL_DataGridViewHelper.HasRowSelected(ref dgvParentLotList, "unitId")) {
				a = dgvParentLotList.SelectedRows[0].Cells["unitId"].Value.ToString();
			}
			return a;
		}
		
		//---------- dgvParentLotList
		private void set_dgvParentLotList() {
			// Columns are named for the getters to use, and AutoGenerateColumns is off, so
			// reload_dgvParentLotList fills every cell by hand.
			UTIL_DataGridViewHelper aa = new UTIL_DataGridViewHelper();
			
			dgvParentLotList.AutoGenerateColumns = false;
			dgvParentLotList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill; //ขยายตารางตามความกว้าง
			
			dgvParentLotList.EnableHeadersVisualStyles = false; //ห้ามใช้สไตล์หะน้าตาราง
			dgvParentLotList.ColumnHeadersDefaultCellStyle.BackColor = Color.Lavender; //สีพื้น header
			dgvParentLotList.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dgvParentLotList.RowHeadersVisible = false; //hide header กำหนดหมายเหตุ row
			
			dgvParentLotList.BorderStyle = BorderStyle.Fixed3D;
			dgvParentLotList.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
			
			dgvParentLotList.AllowUserToAddRows = false;
			dgvParentLotList.AllowUserToDeleteRows = false;
			dgvParentLotList.AllowUserToOrderColumns = false;
			dgvParentLotList.AllowUserToResizeRows = false;
			
			//อนุญาติเลือกหลายแถว
			dgvParentLotList.MultiSelect = false; //false = อนุญาติเลือกแถวเดียว
			dgvParentLotList.SelectionMode = DataGridViewSelectionMode.FullRowSelect; //เลือก full row
			
			//----
			DataGridViewTextBoxColumn aa_lotNo = aa.CreateDgvTextBoxColumn("lotNo", "lot_no", "หมายเลขล็อต");
			aa_lotNo.FillWeight = 100; //ความกว้างเป็นเปอร์เซ็น
			aa_lotNo.ReadOnly = true; 
			
			DataGridViewTextBoxColumn aa_locId = aa.CreateDgvTextBoxColumn("locId", "loc_id", "ที่เก็บ");
			aa_locId.FillWeight = 100; //ความกว้างเป็นเปอร์เซ็น
			aa_locId.ReadOnly = true;
			aa_locId.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			
			// No data property name is given because the value is written as formatted text, not
			// bound from a column.
			DataGridViewTextBoxColumn aa_onhand = aa.CreateDgvTextBoxColumn("onhand", String.Empty, "คงเหลือ");
			aa_onhand.FillWeight = 100; //ความกว้างเป็นเปอร์เซ็น
			aa_onhand.ReadOnly = true;
			aa_onhand.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			
			DataGridViewTextBoxColumn aa_unitDesc = aa.CreateDgvTextBoxColumn("unitDesc", "unit_desc", "หน่วยนับ");
			aa_unitDesc.FillWeight = 100; //ความกว้างเป็นเปอร์เซ็น
			aa_unitDesc.ReadOnly = true;
			aa_unitDesc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			
			DataGridViewTextBoxColumn aa_unitId = aa.CreateDgvTextBoxColumn("unitId", "unit_id", String.Empty);  //ล่องหน
			// Kept hidden so the unit id travels with each row for postings without being shown.
			aa_unitId.Visible = false;
			
			//----
			dgvParentLotList.Columns.Add(aa_lotNo);
			dgvParentLotList.Columns.Add(aa_locId);
			dgvParentLotList.Columns.Add(aa_onhand);
			dgvParentLotList.Columns.Add(aa_unitDesc);
			dgvParentLotList.Columns.Add(aa_unitId);
		}

		/// <summary>
		/// Styles only visible cells of one row: activeRow true gives black on white, false gives
		/// gray on light gray; reload passes HasChild for the row's lot, so lots without children
		/// appear greyed.
		/// </summary>
		private void set_dgvParentLotList_row_format(int rowIndex, bool activeRow) {
			//สีแถวให้เป็น row ปกติ
			for (int i=0; i < dgvParentLotList.Columns.Count; i++) {
				if (dgvParentLotList[i, rowIndex].Visible) {
					dgvParentLotList[i, rowIndex].Style.ForeColor = (activeRow) ? Color.Black: Color.Gray;
					dgvParentLotList[i, rowIndex].Style.BackColor = (activeRow) ? Color.White: Color.LightGray;
				}
			}
		}

		/// <summary>
		/// Two connections are open during the loop, one for the stock query and one for the
		/// HasChild check of each row; both are closed before selection is touched.
		/// </summary>
		private void reload_dgvParentLotList() {
			dgvParentLotList.Rows.Clear();
			
			DTO_LocOnhand tbLocOnhand = new DTO_LocOnhand();
			tbLocOnhand.Connection = this.NewDbConnection();
			tbLocOnhand.dbOpen();

			DTO_Mfg_productSet tbSet = new DTO_Mfg_productSet();
			tbSet.Connection = this.NewDbConnection();
			tbSet.dbOpen();

			//กำหนดตารางที่จะอ่าน
			string[] table = { "inv_unit" };
			// Join columns come in pairs, left then right, with one JoinType per joined table;
			// here a.unit_id is matched to inv_unit's b.unit_id.
			string[] joinOn = { "a.unit_id", "b.unit_id" };
			JoinType[] joinType = { JoinType.Inner };
			string[] column = {
				"a.*",
				"b.unit_desc_local AS unit_desc"
			};
			// Single quotes are doubled, so an item code A'B becomes A''B inside the SQL literal;
			// loc_onhand>0 keeps only locations that still hold stock.
			string where = String.Format(@"item_code='{0}' AND loc_onhand>0",
										(this.parentItemCode ?? String.Empty).Replace("'", "''"));
			string[] orderBy = { "a.lot_no", "a.loc_id", "b.unit_desc_local" };
			DataTable tbl = tbLocOnhand.GetJoinDataTable(table, joinOn, joinType, column, where, orderBy);

			if (tbl.Rows.Count > 0) {
				int handle = -1;
				for (int i=0; i < tbl.Rows.Count; i++) {
					// Rows.Add returns the new row's index, used as the row key for the cell
					// writes and the row formatting below.
					handle = dgvParentLotList.Rows.Add();
					
					dgvParentLotList["lotNo", handle].Value = tbl.Rows[i]["lot_no"].ToString();
					dgvParentLotList["locId", handle].Value = tbl.Rows[i]["loc_id"].ToString();
					dgvParentLotList["onhand", handle].Value = UTIL_Data.ToProperText(tbl.Rows[i]["loc_onhand"], APP_Config.QtyDecimal);
					dgvParentLotList["unitDesc", handle].Value = tbl.Rows[i]["unit_desc"].ToString();
					dgvParentLotList["unitId", handle].Value = tbl.Rows[i]["unit_id"].ToString();

					//ตรวจสอบหาสินค้าผลิตใหม่
					this.set_dgvParentLotList_row_format(handle, tbSet.HasChild(tbl.Rows[i]["lot_no"].ToString()));
				}
			}
			
			tbSet.dbClose();
			tbLocOnhand.dbClose();
			
			//โหลดไปใน grid ใหม่
			if (UTIL_DataGridViewHelper.SelectFirstRow(ref dgvParentLotList) == DataGridViewSelectFirstRowResult.FirstRowAlreadySelected) {
				// When the first row was already selected no selection change follows, so the
				// child grid and button state are refreshed directly here.
				this.reload_dgvChildList();
				this.test_btExtractSet();
			}
		}

		//---------- dgvChildList
		private void set_dgvChildList() {
			// Same look and selection rules as the parent grid; the visible FillWeights add to
			// 500, so for example the trade name takes 160/500, about 32% of the width.
			UTIL_DataGridViewHelper aa = new UTIL_DataGridViewHelper();
			
			dgvChildList.AutoGenerateColumns = false;
			dgvChildList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill; //ขยายตารางตามความกว้าง
			
			dgvChildList.EnableHeadersVisualStyles = false; //ห้ามใช้สไตล์หะน้าตาราง
			dgvChildList.ColumnHeadersDefaultCellStyle.BackColor = Color.Lavender; //สีพื้น header
			dgvChildList.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dgvChildList.RowHeadersVisible = false; //hide header กำหนดหมายเหตุ row
			
			dgvChildList.BorderStyle = BorderStyle.Fixed3D;
			dgvChildList.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
			
			dgvChildList.AllowUserToAddRows = false;
			dgvChildList.AllowUserToDeleteRows = false;
			dgvChildList.AllowUserToOrderColumns = false;
			dgvChildList.AllowUserToResizeRows = false;
			
			//อนุญาติเลือกหลายแถว
			dgvChildList.MultiSelect = false; //false = อนุญาติเลือกแถวเดียว
			dgvChildList.SelectionMode = DataGridViewSelectionMode.FullRowSelect; //เลือก full row
			
			//----
			DataGridViewTextBoxColumn aa_itemCode = aa.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสสินค้า");
			aa_itemCode.FillWeight = 90; //ความกว้างเป็นเปอร์เซ็น
			aa_itemCode.ReadOnly = true; //ข้อมูลที่มีผล !!!
			
			DataGridViewTextBoxColumn aa_tradeName = aa.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อสินค้า");
			aa_tradeName.FillWeight = 160; //ความกว้างเป็นเปอร์เซ็น
			aa_tradeName.ReadOnly = true;
			
			DataGridViewTextBoxColumn aa_lotNo = aa.CreateDgvTextBoxColumn("lotNo", "lot_no", "หมายเลขล็อต");
			aa_lotNo.FillWeight = 100; //ความกว้างเป็นเปอร์เซ็น
			aa_lotNo.ReadOnly = true;
			
			DataGridViewTextBoxColumn aa_qty = aa.CreateDgvTextBoxColumn("qty", "qty", "จำนวน");
			aa_qty.FillWeight = 70; //ความกว้างเป็นเปอร์เซ็น
			aa_qty.ReadOnly = true;
			aa_qty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			
			DataGridViewTextBoxColumn aa_unitDesc = aa.CreateDgvTextBoxColumn("unitDesc", "unit_desc", "หน่วยนับ");
			aa_unitDesc.FillWeight = 80; //ความกว้างเป็นเปอร์เซ็น
			aa_unitDesc.ReadOnly = true;
			aa_unitDesc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			
			DataGridViewTextBoxColumn aa_unitId = aa.CreateDgvTextBoxColumn("unitId", "unit_id", string.Empty);  //ล่องหน
			aa_unitId.Visible = false;
			
			//----
			dgvChildList.Columns.Add(aa_itemCode);
			dgvChildList.Columns.Add(aa_tradeName);
			dgvChildList.Columns.Add(aa_lotNo);
			dgvChildList.Columns.Add(aa_qty);
			dgvChildList.Columns.Add(aa_unitDesc);
			dgvChildList.Columns.Add(aa_unitId);
		}

		/// <summary>
		/// The grid is cleared first, so a lot with no set id (0) leaves it empty, which in turn
		/// disables the extract button.
		/// </summary>
		private void reload_dgvChildList() {
			dgvChildList.Rows.Clear();
			
			string parentLotNo = this.get_selected_parent_lotNo();
			int parentSetId = this.get_selected_parent_setId();
			
			if (parentSetId > 0) {
				VO_Unit vo = new VO_Unit();
				vo.Connection = this.NewDbConnection();
				vo.dbOpen();
				
				DTO_Mfg_productSet tbSet = new DTO_Mfg_productSet();
				tbSet.Connection = this.NewDbConnection();
				tbSet.dbOpen();
				// The set's recorded quantity and unit are the base that every child quantity is
				// scaled from.
				decimal parentQty = tbSet.GetSetQty(parentSetId);
				string parentUnitId = tbSet.GetSetUnitId(parentSetId);
				
				decimal parentOnhand = vo.GetAbsoluteLotOnhand_from_locOnhand(this.get_selected_parent_lotNo(),
																				parentUnitId,
																				this.get_selected_parent_locId(),
																				true, true); //ตรวจสอบถ้าไม่มีหน่วยนับนี้ในล็อต จะแปลงจากหน่วยนับอื่นแทน
				
				//เริ่มโหลดชิ้นส่วนลงตาราง
				DTO_Mfg_productSetChild tbChild = new DTO_Mfg_productSetChild();
				tbChild.Connection = this.NewDbConnection();
				tbChild.dbOpen();
				
				//กำหนดตารางที่จะอ่าน
				string[] table = { "inv_item", "inv_unit" };
				// Two pairs for two joined tables: child_code to inv_item's item_code (b), and
				// unit_id to inv_unit's unit_id (c).
				string[] joinOn = { "a.child_code", "b.item_code", "a.unit_id", "c.unit_id" };
				JoinType[] joinType = { JoinType.Inner, JoinType.Inner };
				string[] columns = {
					"a.child_code",
					"b.trade_name",
					"a.lot_no",
					"a.qty",
					"a.unit_id",
					"c.unit_desc_local AS unit_desc"
				};
				// The set id is an int, so it is formatted straight into the filter with no
				// quoting.
				string where = String.Format(@"a.set_id={0}",
											parentSetId.ToString());
				string[] orderBy = { "a.child_code", "a.lot_no", "c.unit_desc_local" };
				DataTable tbl = tbChild.GetJoinDataTable(table, joinOn, joinType, columns, where, orderBy);
				
				if (tbl.Rows.Count > 0) {
					int handle = -1;
					for (int i=0; i < tbl.Rows.Count; i++) {
						//หา on hand ของ "ลูก"
						string childUnitId = tbl.Rows[i]["unit_id"].ToString();
						decimal childQty = UTIL_Data.ToDecimal(tbl.Rows[i]["qty"]);

						// Scales the set recipe to current stock: a set recorded as 2 units
						// containing 6 of a child, with 5 units on hand, shows 6 * (5 / 2) = 15 of
						// that child.
						decimal onhand = childQty * (parentOnhand / parentQty);

						handle = dgvChildList.Rows.Add();
						dgvChildList["itemCode", handle].Value = tbl.Rows[i]["child_code"].ToString();
						dgvChildList["tradeName", handle].Value = tbl.Rows[i]["trade_name"].ToString();
						dgvChildList["lotNo", handle].Value = tbl.Rows[i]["lot_no"].ToString();
						// This formatted text is what extract_set later reads back as the quantity
						// to post for the child.
						dgvChildList["qty", handle].Value = UTIL_Data.ToProperText(onhand, APP_Config.QtyDecimal);
						dgvChildList["unitDesc", handle].Value = tbl.Rows[i]["unit_desc"].ToString();
						dgvChildList["unitId", handle].Value = tbl.Rows[i]["unit_id"].ToString();
					}
				}
				
				tbChild.dbClose();
				tbSet.dbClose();
				vo.dbClose();
			}
		}

		//---------- 
		private bool test_btExtractSet() {
			// The button is enabled only while the child grid has at least one row.
			bool result = true;
			
			if (this.dgvChildList.Rows.Count <= 0) result = false;
			this.btExtractSet.Enabled = result;
			
			return result;
		}
		
		private bool extract_set() {
			/*
			 1) ตัดสต๊อก "แม่" ด้วยจำนวน "ติดลบ" จะได้ lotNo ออกมา
			 2) เพิ่มสต๊อก parent ใน loc เดิม ด้วยค่า lotCost และ lotNo ที่ได้ในข้อ 1)
			 3) เพิ่ม/หัก สต๊อก "ลูก" ทีละรายการ ตาม lotNo ที่กำหนดในตาราง "ลูก"
			  */
			
			bool isComplete = true;
			
			// The set id lookup runs on its own connection, before the transaction below starts.
			string selectedLotNo = this.get_selected_parent_lotNo();
			int selectedSetId = this.get_selected_parent_setId();
			
			if (selectedSetId > 0) {
				DateTime trDate = DateTime.Now;
				
				//------------------------------
				NpgsqlConnection conn = this.NewDbConnection();
				conn.Open();
				NpgsqlTransaction trans = conn.BeginTransaction();
				
				VO_Item vo = new VO_Item();
				vo.Connection = conn;
				vo.SetTransaction(trans);

				DTO_Lot tbLot = new DTO_Lot();
				tbLot.Connection = conn;
				tbLot.SetTransaction(trans);

				DTO_LocOnhand tbLocOnhand = new DTO_LocOnhand();
				tbLocOnhand.Connection = conn;
				tbLocOnhand.SetTransaction(trans);
				//------------------------------

				//---------- ยก "ลูก"
				for (int i=0; i < this.dgvChildList.Rows.Count; i++) {
					string childItemCode = this.dgvChildList["itemCode", i].Value.ToString();
					string childLotNo = this.dgvChildList["lotNo", i].Value.ToString();
					decimal childQty = UTIL_Data.ToDecimal(this.dgvChildList["qty", i].Value);
					string childUnitId = this.dgvChildList["unitId", i].Value.ToString();
					
					//ปรับยอด
					string refNo = this.parentItemCode + ":" + selectedLotNo;
					// The reference is the item code, a colon and the lot number, cut to 50
					// characters; a 30-character code with a 25-character lot gives 56 and is cut
					// to 50.
					if (refNo.Length > 50) refNo = refNo.Substring(0, 50);
					// Cleared per row so item details from the previous child row are not carried
					// into the next posting.
					vo.ClearTransactionInfo();
					vo.SetReferenceNumber(refNo);
					vo.SetTransactionDateTime(trDate);
					// Once the flag turns false it stays false, so later rows still set their item
					// info but skip TrIssue.
					if (!vo.SetTransactionItemInfo(childItemCode, tbLot.GetOwnerId(childLotNo), childLotNo, childUnitId)) isComplete = false;
					if (isComplete) {
						if (!vo.TrIssue(this.get_selected_parent_locId(), (childQty * -1))) {
							isComplete = false;
						}
					}
				}
				
				if (isComplete) {
					//ยก "แม่"
					vo.SetReferenceNumber(String.Empty);
					vo.SetTransactionDateTime(trDate);
					
					if (!vo.SetTransactionItemInfo(this.parentItemCode, tbLot.GetOwnerId(selectedLotNo), selectedLotNo, this.get_selected_parent_unitId())) isComplete = false;
					if (isComplete) {
						//เรียกข้อมูล lotCost เดิม
						decimal lotCost = tbLocOnhand.GetRowCost(selectedLotNo, this.get_selected_parent_locId(), this.get_selected_parent_unitId());

						// Receives the negated displayed on-hand of the selected row and the
						// negated row cost from GetRowCost for the same lot, location and unit.
						if (!vo.TrReceive(this.get_selected_parent_locId(), (this.get_selected_parent_onhand() * -1), (tbLocOnhand.GetRowCost(selectedLotNo, this.get_selected_parent_locId(), this.get_selected_parent_unitId()) * -1))) {
							isComplete=false;
						}
					}
				}

				//------------------------------	
				if (isComplete) {
					// Commit only when every child and the parent posting reported success; any
					// failure rolls back all of them.
					trans.Commit();
				} else {
					trans.Rollback();
				}

				// The connection is closed after either commit or rollback.
				conn.Close();
				//------------------------------
			}
			
			// When no set id is found nothing is posted and the initial true is returned.
			return isComplete;
		}

		//Event section
		private void dgvParentLotList_SelectionChanged(object sender, EventArgs e) {
			// Selection changes that leave no row with a lotNo, such as those fired while
			// Rows.Clear runs, are ignored.
			if (UTIL_DataGridViewHelper.HasRowSelected(ref dgvParentLotList, "lotNo")) {
				this.reload_dgvChildList();
				this.test_btExtractSet();
			}
		}

		private void btClose_Click(object sender, EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// The confirm box defaults to No (Button2); on success the parent grid is reloaded, which
		/// re-queries stock and refreshes the child grid and the button.
		/// </summary>
		private void btExtractSet_Click(object sender, EventArgs e) {
			//ถามผู้ใช้
			string msg = "คุณต้องการแยกชุดสินค้า " + this.parentItemCode + " ล็อต " + this.get_selected_parent_lotNo() + " จำนวน " + UTIL_Data.ToProperText(this.get_selected_parent_onhand(), APP_Config.QtyDecimal) + " " + this.get_selected_parent_unitDesc() + " ใช่หรือไม่";
			if (MessageBox.Show(msg, APP_Config.CaptionPleaseConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
				//แยกชุดสินค้า
				if (extract_set()) {
					this.reload_dgvParentLotList();
					MessageBox.Show("บันทึกการแยกชุดสินค้าเสร็จสมบูรณ์", "แยกชุดสินค้า", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				} else { //กรณีติด error
					MessageBox.Show("ไม่สามารถทำรายกาารแยกชุดสินค้าได้ !", APP_Config.CaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		
		/// <summary>
		/// Releases the designer component container when disposing, then lets the base form
		/// dispose its own resources.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout; btExtractSet starts disabled and is enabled only by test_btExtractSet
		/// once the child grid has rows.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(form_ExtractProduct));
			this.btExtractSet = new System.Windows.Forms.Button();
			this.lbParentTradeName = new System.Windows.Forms.Label();
			this.lbParentItemCode = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dgvParentLotList = new System.Windows.Forms.DataGridView();
			this.dgvChildList = new System.Windows.Forms.DataGridView();
			this.btClose = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.dgvParentLotList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvChildList)).BeginInit();
			this.SuspendLayout();
			// 
			// btExtractSet
			// 
			this.btExtractSet.Enabled = false;
			this.btExtractSet.ForeColor = System.Drawing.Color.MediumBlue;
			this.btExtractSet.Image = global::BradeLix.Properties.Resources.bt_icon_save3;
			this.btExtractSet.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btExtractSet.Location = new System.Drawing.Point(456, 540);
			this.btExtractSet.Name = "btExtractSet";
			this.btExtractSet.Size = new System.Drawing.Size(164, 34);
			this.btExtractSet.TabIndex = 8;
			this.btExtractSet.Text = "บันทึกการแยกชุดสินค้า";
			this.btExtractSet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btExtractSet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btExtractSet.UseVisualStyleBackColor = true;
			this.btExtractSet.Click += new System.EventHandler(this.btExtractSet_Click);
			// 
			// lbParentTradeName
			// 
			this.lbParentTradeName.AutoSize = true;
			this.lbParentTradeName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbParentTradeName.ForeColor = System.Drawing.Color.MistyRose;
			this.lbParentTradeName.Location = new System.Drawing.Point(27, 90);
			this.lbParentTradeName.Name = "lbParentTradeName";
			this.lbParentTradeName.Size = new System.Drawing.Size(59, 19);
			this.lbParentTradeName.TabIndex = 3;
			this.lbParentTradeName.Text = "label5";
			// 
			// lbParentItemCode
			// 
			this.lbParentItemCode.AutoSize = true;
			this.lbParentItemCode.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.lbParentItemCode.ForeColor = System.Drawing.Color.Yellow;
			this.lbParentItemCode.Location = new System.Drawing.Point(127, 50);
			this.lbParentItemCode.Name = "lbParentItemCode";
			this.lbParentItemCode.Size = new System.Drawing.Size(68, 23);
			this.lbParentItemCode.TabIndex = 2;
			this.lbParentItemCode.Text = "label5";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Cordia New", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label2.ForeColor = System.Drawing.Color.Gainsboro;
			this.label2.Location = new System.Drawing.Point(26, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(84, 24);
			this.label2.TabIndex = 1;
			this.label2.Text = "รหัสชุดสินค้า";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label3.ForeColor = System.Drawing.Color.Yellow;
			this.label3.Image = global::BradeLix.Properties.Resources.caption_bar_black_long1;
			this.label3.Location = new System.Drawing.Point(30, 129);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(590, 22);
			this.label3.TabIndex = 4;
			this.label3.Text = "สินค้าที่ถูกจัดชุดไว้แล้ว";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
			this.label1.ForeColor = System.Drawing.Color.LemonChiffon;
			this.label1.Image = global::BradeLix.Properties.Resources.caption_bar_black_long1;
			this.label1.Location = new System.Drawing.Point(30, 323);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(590, 22);
			this.label1.TabIndex = 6;
			this.label1.Text = "เมื่อแยกชุดแล้วจะได้สินค้าลูกต่อไปนี้...";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dgvParentLotList
			// 
			this.dgvParentLotList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvParentLotList.Location = new System.Drawing.Point(30, 151);
			this.dgvParentLotList.Name = "dgvParentLotList";
			this.dgvParentLotList.RowTemplate.Height = 23;
			this.dgvParentLotList.Size = new System.Drawing.Size(590, 157);
			this.dgvParentLotList.TabIndex = 5;
			this.dgvParentLotList.SelectionChanged += new System.EventHandler(this.dgvParentLotList_SelectionChanged);
			// 
			// dgvChildList
			// 
			this.dgvChildList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvChildList.Location = new System.Drawing.Point(30, 341);
			this.dgvChildList.Name = "dgvChildList";
			this.dgvChildList.RowTemplate.Height = 23;
			this.dgvChildList.Size = new System.Drawing.Size(590, 188);
			this.dgvChildList.TabIndex = 7;
			// 
			// btClose
			// 
			this.btClose.Image = global::BradeLix.Properties.Resources.ico_sign_cross01;
			this.btClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btClose.Location = new System.Drawing.Point(30, 540);
			this.btClose.Name = "btClose";
			this.btClose.Size = new System.Drawing.Size(145, 34);
			this.btClose.TabIndex = 9;
			this.btClose.Text = "ปิด";
			this.btClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btClose.UseVisualStyleBackColor = true;
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.WhiteSmoke;
			this.label7.Dock = System.Windows.Forms.DockStyle.Top;
			this.label7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.label7.ForeColor = System.Drawing.Color.MediumBlue;
			this.label7.Location = new System.Drawing.Point(0, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(649, 32);
			this.label7.TabIndex = 0;
			this.label7.Text = "แยกชุดสินค้ากลับคืนเป็นสินค้าแต่ละชนิด";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// form_ExtractProduct
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.SlateGray;
			this.ClientSize = new System.Drawing.Size(649, 587);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.dgvParentLotList);
			this.Controls.Add(this.dgvChildList);
			this.Controls.Add(this.lbParentTradeName);
			this.Controls.Add(this.lbParentItemCode);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.btExtractSet);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "form_ExtractProduct";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "แยกชุดสินค้า";
			this.Load += new System.EventHandler(this.form_ExtractProduct_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvParentLotList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dgvChildList)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
