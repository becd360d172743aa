/*
 * A window that lists on-hand stock, by lot and by location, for each component of one
 * bill-of-materials parent item. On load it first defines the grid's columns and then fills its
 * rows. Rows are filled by reading the parent's child codes and then each child's location stock.
 * A row whose lot expires today or earlier is struck through and its expiry cell is marked in red.
 * Pressing Escape closes the window.
 */
namespace BradeLix
{
	public class form_pos_productSetAvail: UI_FORM_BASE_DB
	{
		private System.Windows.Forms.DataGridView dgvChildAvail;
		/// <summary>
		/// Frees the designer's component container before the base form releases its own
		/// resources.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.dgvChildAvail = new System.Windows.Forms.DataGridView();
			((System.ComponentModel.ISupportInitialize)(this.dgvChildAvail)).BeginInit();
			this.SuspendLayout();
			// 
			// dgvChildAvail
			// 
			this.dgvChildAvail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvChildAvail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvChildAvail.Location = new System.Drawing.Point(0, 0);
			this.dgvChildAvail.Name = "dgvChildAvail";
			this.dgvChildAvail.RowTemplate.Height = 23;
			this.dgvChildAvail.Size = new System.Drawing.Size(822, 336);
			this.dgvChildAvail.TabIndex = 1;
			// 
			// form_pos_productSetAvail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(822, 336);
			this.Controls.Add(this.dgvChildAvail);
			this.Font = new System.Drawing.Font("Tahoma", 9F);
			this.Location = new System.Drawing.Point(50, 100);
			this.Name = "form_pos_productSetAvail";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "form_pos_productSetAvail";
			this.Load += new System.EventHandler(this.form_pos_productSetAvail_Load);
			((System.ComponentModel.ISupportInitialize)(this.dgvChildAvail)).EndInit();
			this.ResumeLayout(false);

		}
		
		// REQUIRED by the Designer
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Parent item code given to the constructor; it sets the window title and selects which
		/// bill of materials is loaded.
		/// </summary>
		string parentItemCode = string.Empty;
		
		public form_pos_productSetAvail(string parentItemCode)
		{
			// REQUIRED by the Designer
			InitializeComponent();
			
			this.parentItemCode = parentItemCode;
			this.Text = "รายการสินค้าคงเหลือสำหรับประกอบเป็นชุดสินค้า " + this.parentItemCode; 
		}
		
		
		private void form_pos_productSetAvail_Load(object sender, System.EventArgs e) {
			set_dgvChildAvail();
			reload_dgvChildAvail();
		}
		
		/// <summary>
		/// Escape closes the form, but the key is still passed to the base handler.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message message, System.Windows.Forms.Keys keys) {
			switch (keys) {
				case System.Windows.Forms.Keys.Escape:
					this.Close();
					break;
			}
			
			return base.ProcessCmdKey(ref message, keys);
		}
		
		
		private void set_dgvChildAvail() {
			UTIL_DataGridViewHelper dgvHelper = new UTIL_DataGridViewHelper();
			
			// Turning auto-generation off keeps only the seven columns added below. The reload
			// code finds cells by these column names, so the names must match.
			dgvChildAvail.AutoGenerateColumns = false;
			dgvChildAvail.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			
			dgvChildAvail.EnableHeadersVisualStyles = false;
			dgvChildAvail.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.Lavender;
			dgvChildAvail.ColumnHeadersDefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dgvChildAvail.RowHeadersVisible = false;
			dgvChildAvail.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dgvChildAvail.AllowUserToAddRows = false;
			dgvChildAvail.AllowUserToDeleteRows = false;
			dgvChildAvail.AllowUserToOrderColumns = false;
			dgvChildAvail.AllowUserToResizeRows = false;
			dgvChildAvail.MultiSelect = false;
			dgvChildAvail.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			
			System.Windows.Forms.DataGridViewTextBoxColumn itemCode = dgvHelper.CreateDgvTextBoxColumn("itemCode", "item_code", "รหัสสินค้า");
			itemCode.FillWeight = 95;
			itemCode.ReadOnly = true;
			
			System.Windows.Forms.DataGridViewTextBoxColumn tradeName = dgvHelper.CreateDgvTextBoxColumn("tradeName", "trade_name", "ชื่อสินค้า");
			tradeName.FillWeight = 160;
			tradeName.ReadOnly = true;

			System.Windows.Forms.DataGridViewTextBoxColumn lotNo = dgvHelper.CreateDgvTextBoxColumn("lotNo", "lot_no", "หมายเลขล็อต");
			lotNo.FillWeight = 100;
			lotNo.ReadOnly = true;
			
			System.Windows.Forms.DataGridViewTextBoxColumn lotExpireDate = dgvHelper.CreateDgvTextBoxColumn("lotExpireDate", "lot_expire_date", "วันหมดอายุ");
			lotExpireDate.FillWeight = 100;
			lotExpireDate.ReadOnly = true;
			lotExpireDate.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

			System.Windows.Forms.DataGridViewTextBoxColumn locId = dgvHelper.CreateDgvTextBoxColumn("locId", "loc_id", "ที่เก็บ");
			locId.FillWeight = 95;
			locId.ReadOnly = true;
			locId.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			
			System.Windows.Forms.DataGridViewTextBoxColumn onhand = dgvHelper.CreateDgvTextBoxColumn("onhand", "onhand", "คงเหลือ");
			onhand.FillWeight = 70;
			onhand.ReadOnly = true;
			onhand.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			
			System.Windows.Forms.DataGridViewTextBoxColumn unitDesc = dgvHelper.CreateDgvTextBoxColumn("unitDesc", "unit_desc", "หน่วยนับ");
			unitDesc.FillWeight = 80;
			unitDesc.ReadOnly = true;
			unitDesc.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;

			dgvChildAvail.Columns.Add(itemCode);
			dgvChildAvail.Columns.Add(tradeName);
			dgvChildAvail.Columns.Add(lotNo);
			dgvChildAvail.Columns.Add(lotExpireDate);
			dgvChildAvail.Columns.Add(locId);
			dgvChildAvail.Columns.Add(onhand);
			dgvChildAvail.Columns.Add(unitDesc);
		}
		
		/// <summary>
		/// Rebuilds every row from scratch. It opens one connection per data object and closes them
		/// all at the end. If the code is not a parent item, no rows are added and the grid stays
		/// empty.
		/// </summary>
		private void reload_dgvChildAvail() {
			// The font is captured before any row gets a struck-through style, so each new font is
			// derived from the grid's default.
			System.Drawing.Font defaultFont = dgvChildAvail.DefaultCellStyle.Font;
			dgvChildAvail.Rows.Clear();
			
			DTO_Mfg_Bom_Parent dtoParent = new DTO_Mfg_Bom_Parent();
			dtoParent.Connection = this.NewDbConnection();
			dtoParent.dbOpen();

			DTO_Mfg_Bom_Child dtoChild = new DTO_Mfg_Bom_Child();
			dtoChild.Connection = this.NewDbConnection();
			dtoChild.dbOpen();

			DTO_LocOnhand dtoLocOnhand = new DTO_LocOnhand();
			dtoLocOnhand.Connection = this.NewDbConnection();
			dtoLocOnhand.dbOpen();

			DTO_Lot dtoLot = new DTO_Lot();
			dtoLot.Connection = this.NewDbConnection();
			dtoLot.dbOpen();
			
			if (dtoParent.IsParentItem(parentItemCode)) {
				int bomParentId = dtoParent.GetBomParentId(parentItemCode);
				
				// Remember to Close me at the end of every execution part
				VO_Unit vo = new VO_Unit();
				vo.Connection = this.NewDbConnection();
				vo.dbOpen();
				
				// Remember to Close me at the end of every execution part
				DTO_Mfg_Bom_Child dtoMfgBomChild = dtoChild;

				// The query condition is built from the integer id. For example, id 12 gives
				// bom_parent_id=12.
				System.Data.DataTable dt = dtoMfgBomChild.GetDataTable(new string[] {"*"}, "bom_parent_id=" + bomParentId.ToString(), new string[] {"child_code"});
				if (dt.Rows.Count > 0) {
					// The value -1 is never read; each pass overwrites it with the index that
					// Rows.Add returns.
					int i = -1;
					for (int r = 0; r < dt.Rows.Count; r++) {
						string childCode = dt.Rows[r]["child_code"].ToString();
						
						// Each child may yield several location/lot entries, and each entry
						// becomes one grid row. A child with no entries adds no row.
						LocOnhandInfo[] locs = dtoLocOnhand.GetLocationOnhandByItem(childCode);
						
						for (int l = 0; l < locs.Length; l++) {
							// Despite its name, this flag is set for any expiry on or before
							// today's date. For example, a lot that expired yesterday is flagged
							// too.
							bool expireDateIsToday = false;
							string lotExpireDateText = string.Empty;
							System.DateTime? expireDate = dtoLot.GetExpireDate(locs[l].LotNo);
							// A lot with no expiry date leaves the cell blank and is never struck
							// through.
							if (expireDate != null) {
								System.DateTime value = (System.DateTime)expireDate;
								if (value <= System.DateTime.Now.Date)
									expireDateIsToday = true;
								// The date is printed day/month/year using the configured
								// Christian-calendar culture.
								lotExpireDateText = value.ToString("dd/MM/yyyy", APP_Config.ChristianCultureInfo);
							}
							
							i = dgvChildAvail.Rows.Add();
							dgvChildAvail["itemCode", i].Value = childCode;
							dgvChildAvail["tradeName", i].Value = locs[l].TradeName;
							dgvChildAvail["lotNo", i].Value = locs[l].LotNo;
							dgvChildAvail["lotExpireDate", i].Value = lotExpireDateText;
							dgvChildAvail["locId", i].Value = locs[l].LocationId;
							// The quantity is rendered with the configured number of quantity
							// decimals.
							dgvChildAvail["onhand", i].Value = UTIL_Data.ToProperText(locs[l].LocationOnhand, APP_Config.QtyDecimal);
							dgvChildAvail["unitDesc", i].Value = locs[l].UnitDesc;
							
							if (expireDateIsToday) {
								// The strike-through is applied to every cell of the row, not only
								// to the expiry cell.
								for (int c = 0; c < dgvChildAvail.Columns.Count; c++) {
									dgvChildAvail[c, i].Style.Font = new System.Drawing.Font(defaultFont, System.Drawing.FontStyle.Strikeout);
								}
								
								dgvChildAvail["lotExpireDate", i].Style.ForeColor = System.Drawing.Color.Red;
								dgvChildAvail["lotExpireDate", i].ToolTipText = "สินค้าหมดอายุแล้ว";
							} else {
								// Non-expired rows get an explicitly empty tooltip.
								dgvChildAvail["lotExpireDate", i].ToolTipText = "";
							}
						}
					}
				}
				vo.dbClose();
			}
			
			// The connections are closed in the reverse order of opening.
			dtoLot.dbClose();
			dtoLocOnhand.dbClose();
			dtoChild.dbClose();
			dtoParent.dbClose();
		}
	}
}
