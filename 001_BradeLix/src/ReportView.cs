/*
 * Shows one Crystal Reports report in the form's viewer, picking the report class from a name
 * stored for the current program item id. A caller builds the form with an id, or sets
 * ProgramItemId, which reads the item's description through DTO_Sys_ReportItem and puts it in the
 * title bar. The caller then sets the parameter properties that report reads and shows the form.
 * When the form loads, ReportView_Load asks DTO_Sys_ReportItem for the report name of the same id.
 * A long run of string tests then picks the matching RPE_ class, copies the stored parameters into
 * it and hands its GetReportSource result to the viewer, so every parameter must be set before
 * Load fires. DirectReportName is a second selector, used by two alert reports and tested after
 * the looked-up name.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;


using CrystalDecisions.Shared;
using Npgsql;

namespace BradeLix
{
	public partial class ReportView : UI_FORM_BASE_DB
	{		
		/// <summary>
		/// Holds the description read for the current program item id, which becomes the window
		/// title. It stays empty until the id-taking constructor or the ProgramItemId setter has
		/// run a lookup.
		/// </summary>
		private string programItemDesc = string.Empty;
        
        /// <summary>
        /// Runs no database lookup, so the title and programItemDesc keep their defaults. Callers
        /// that use this constructor must set ProgramItemId, or DirectReportName for the alert
        /// reports, before the form is shown, or Load finds nothing to display.
        /// </summary>
        public ReportView()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Reads the item description while the form is being built, so a database connection must
        /// be reachable at construction time and not only when the form is shown.
        /// </summary>
        public ReportView(string programItemId)
		{					
			InitializeComponent();
			// Writes the backing field, not the ProgramItemId property, because the property
			// setter would run the same lookup again. Going through the property here would open
			// and close a second connection for the same description.
			this.programItemId = programItemId;            
            // Each lookup uses its own DTO instance with a fresh connection from NewDbConnection.
            // The connection is opened only around the single GetItemDesc call and closed right
            // after it, and nothing is kept open for the form's lifetime.
            DTO_Sys_ReportItem processSysReportItem = new DTO_Sys_ReportItem();
            processSysReportItem.Connection = NewDbConnection();
            processSysReportItem.dbOpen();
            programItemDesc = processSysReportItem.GetItemDesc(this.programItemId);
            processSysReportItem.dbClose();
            // The window caption is the stored description of the program item, not a fixed text
            // from the designer.
            this.Text = programItemDesc;
		}
        
        /// <summary>
        /// Lets Escape close the report window from anywhere in the form, including while the
        /// viewer control has focus, because command keys reach this override before the focused
        /// control handles them.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            // keys holds the key code together with any modifier flags, so only a bare Escape
            // equals Keys.Escape. For example, Shift+Escape arrives as Keys.Escape | Keys.Shift,
            // matches no case and leaves the form open.
            switch (keys)
            {
                case Keys.Escape:
                    Close(); 
                    break;
            }
            // The key is still passed to the base class after Close, and the base result is
            // returned. Escape is therefore not marked as handled by this override itself.
            return base.ProcessCmdKey(ref message, keys);
        }

        /// <summary>
        /// Chooses a report by name without the program item lookup. Load compares it only against
        /// the two alert report names at the end. It starts empty, and the empty string matches
        /// neither of those names.
        /// </summary>
        private string directReportName = string.Empty;		
		public string DirectReportName
		{
			get
			{
				return this.directReportName;
			}
			set
			{
				this.directReportName = value;
			}
		}
		
        private string programItemId = string.Empty;
		/// <summary>
		/// The id is the key for both the window title and the report that Load builds. Setting it
		/// runs the same description lookup as the id-taking constructor.
		/// </summary>
		public string ProgramItemId
		{
			get
			{
				return this.programItemId;
			}
			// Every assignment, even of an unchanged id, opens a new connection, reads the
			// description again and overwrites the window caption. Assign it once, before the form
			// is shown.
			set
			{
				this.programItemId = value;
                DTO_Sys_ReportItem processSysReportItem = new DTO_Sys_ReportItem();
                processSysReportItem.Connection = NewDbConnection();
                processSysReportItem.dbOpen();                              
                // This reads the backing field through the property name. The field was assigned
                // on the line above, so the lookup uses the new value.
                programItemDesc = processSysReportItem.GetItemDesc(programItemId);
                processSysReportItem.dbClose();
                this.Text = programItemDesc;
			}
		}

        private PaperSize paperSize;
        public PaperSize PaperSize
        {
            get
            {
                return this.paperSize;
            }
            set
            {
                this.paperSize = value;
            }
        }        
        private PaperOrientation paperOrientation;
        public PaperOrientation PaperOrientation
        {
            get
            {
                return this.paperOrientation;
            }
            set
            {
                this.paperOrientation = value;
            }
        }
        
        /// <summary>
        /// The cut-off date for the on-hand inventory reports. Eight blocks in Load pass it, and
        /// these reports take no date range. If a caller never sets it, the reports receive
        /// default(DateTime).
        /// </summary>
        private DateTime atEndOfDate;
        public DateTime AtEndOfDate
        {
            get
            {
                return this.atEndOfDate;
            }
            set
            {
                this.atEndOfDate = value;
            }
        }
		
        /// <summary>
        /// Start of the date range for most sale, purchase, inventory-history and finance reports.
        /// Some reports read only this value and take no end date: the daily money slips,
        /// RPE_PurSummaryAccumulate, RPE_PrdNoSale and RPE_PrdTopProfit.
        /// </summary>
        private DateTime fromDateTime;
        public DateTime FromDateTime
        {
            get
            {
                return this.fromDateTime;
            }
            set
            {
                this.fromDateTime = value;
            }
        }
		
        /// <summary>
        /// End of the date range, paired with fromDateTime in the range reports.
        /// RPE_PrdExpireNearly reads only this value, through the ToDateTime property, and takes no
        /// start date.
        /// </summary>
        private DateTime toDateTime;
        public DateTime ToDateTime
        {
            get
            {
                return this.toDateTime;
            }
            set
            {
                this.toDateTime = value;
            }
        }		
		
        /// <summary>
        /// Most sale reports and the two RPE_PurXDetailDaily reports receive this flag as a
        /// property. For RPE_SaleSumMoneyDaily it is never passed on; Load instead uses it to
        /// choose between the _withProfit classes and the plain classes.
        /// </summary>
        private bool showProfit = false;
		public bool ShowProfit
		{
			get
			{
				return this.showProfit;
			}
			set
			{
				this.showProfit = value;
			}
		}
        
        /// <summary>
        /// Starts as an empty array rather than null, so the getter returns a usable zero-length
        /// array before anything is assigned.
        /// </summary>
        private bool[] selectedOptions = new bool[] { };
        public bool[] SelectedOptions
        {
            get
            {
                return this.selectedOptions;
            }
            set
            {
                // Array.Resize swaps in a new internal array of the new length, and the loop
                // copies each element into it. The form therefore keeps its own copy: changes to
                // the caller's array after assignment are not seen. For example, assigning {true,
                // false, true} resizes from length 0 to 3 and copies the three values. Assigning
                // null throws at value.Length.
                Array.Resize<bool>(ref this.selectedOptions, value.Length);
                for (int i = 0; i < value.Length; i++)
                {
                    this.selectedOptions[i] = value[i];
                }
            }
        }
        
        /// <summary>
        /// Document number for the four document forms: purchase order, receipt, reject and remote
        /// transfer order. No other report in Load reads it.
        /// </summary>
        private string docNumber;
        public string DocNumber
        {
            get
            {
                return this.docNumber;
            }
            set
            {
                this.docNumber = value;
            }
        }
        
        /// <summary>
        /// Unlike SelectedOptions, this keeps the caller's array reference, so changes the caller
        /// makes to the elements before Load are seen by the report. It is null until set, and many
        /// reports in Load receive it unchanged.
        /// </summary>
        private string[] selectedIds;
        public string[] SelectedIds
        {
            get
            {
                return this.selectedIds;
            }
            set
            {
                this.selectedIds = value;
            }
        }
        
        /// <summary>
        /// Passed only to the two by-owner on-hand inventory reports, together with
        /// IsSelectedAllOwners and SelectedIds.
        /// </summary>
        private bool isSelectedShopItems = false;
        public bool IsSelectedShopItems
        {
            get
            {
                return this.isSelectedShopItems;
            }
            set
            {
                this.isSelectedShopItems = value;
            }
        }
        
        /// <summary>
        /// Used together with isSelectedShopItems, and likewise read only by the two by-owner
        /// on-hand reports.
        /// </summary>
        private bool isSelectedAllOwners = false;  
        public bool IsSelectedAllOwners
        {
            get
            {
                return this.isSelectedAllOwners;
            }
            set
            {
                this.isSelectedAllOwners = value;
            }
        }
        
        private string fromItemCode;  
		public string FromItemCode
		{
			get
			{
				return this.fromItemCode;
			}
			// Setting either item-code bound switches itemRangeBy to "I". The item-range reports
			// in Load then receive the item-code pair and ignore any trade names that were set.
			set
			{
				this.fromItemCode = value;
				this.itemRangeBy = "I";
			}
		}		
        private string toItemCode; 
		public string ToItemCode
		{
			get
			{
				return this.toItemCode;
			}
			set
			{
				this.toItemCode = value;
				this.itemRangeBy = "I";
			}
		}		
        private string fromTradeName; 
		public string FromTradeName
		{
			get
			{
				return this.fromTradeName;
			}
			// Setting either trade-name bound switches itemRangeBy to "T", so the last range
			// setter called decides which pair Load sends. For example, setting FromTradeName and
			// then ToItemCode leaves "I", and the trade name is dropped.
			set
			{
				this.fromTradeName = value;
				this.itemRangeBy = "T";
			}
		}		
        private string toTradeName;  
		public string ToTradeName
		{
			get
			{
				return this.toTradeName;
			}
			set
			{
				this.toTradeName = value;
				this.itemRangeBy = "T";
			}
		}
        /// <summary>
        /// Decides which pair of bounds Load sends to an item-range report, and starts at "I". Load
        /// only tests for "I": every other value, including "T" or any unexpected letter, takes the
        /// trade-name branch.
        /// </summary>
        protected string itemRangeBy = "I";
		public string ItemRangeBy
		{
			get
			{
				return this.itemRangeBy;
			}
			set
			{
				// The value is upper-cased, so "i" still selects item codes and "t" selects trade
				// names. A null value throws at ToUpper.
				this.itemRangeBy = value.ToUpper();
			}
		}
        
        /// <summary>
        /// Sort order for the reports that accept one: the item-range sale, purchase and inventory
        /// reports and the two product lists. The value is copied as it stands; this form neither
        /// checks nor converts it.
        /// </summary>
        private OrderBy reportOrderBy; 
		public OrderBy ReportOrderBy
		{
			get
			{
				return this.reportOrderBy;
			}
			set
			{
				this.reportOrderBy = value;
			}
		}
        
        /// <summary>
        /// Read only by RPE_PrdItemList and RPE_PrdItemUnitDataList.
        /// </summary>
        private bool isShowSuppressItems; 
		public bool IsShowSuppressItems
		{
			get
			{
				return this.isShowSuppressItems;
			}
			set
			{
				this.isShowSuppressItems = value;
			}
		}
        
        /// <summary>
        /// The item count for RPE_PrdTopProfit, the only report in Load that reads it. It defaults
        /// to 0 if never set.
        /// </summary>
        private int numberOfItems;
        public int NumberOfItems
        {
            get
            {
                return this.numberOfItems;
            }
            set
            {
                this.numberOfItems = value;
            }
        }
        
        /// <summary>
        /// Month for the two VAT reports, RPE_FinVatPur and RPE_FinVatSale, sent together with
        /// yearOf. The form applies no range check, so the report receives whatever the caller set.
        /// </summary>
        private int monthOf;  
        public int MonthOf
        {
            get
            {
                return this.monthOf;
            }
            set
            {
                this.monthOf = value;
            }
        }
        
        /// <summary>
        /// Year for the same two VAT reports. It is passed as given, with no conversion.
        /// </summary>
        private int yearOf;  
        public int YearOf
        {
            get
            {
                return this.yearOf;
            }
            set
            {
                this.yearOf = value;
            }
        }

        /// <summary>
        /// Used only in the RPE_SaleSumMoneyDaily branch. There the strings "SLIP", "A5" and "A4"
        /// pick the page layout, and the match is case-sensitive. Any other value, including null
        /// or "a4", matches no case, so no report source is assigned.
        /// </summary>
        private string printType;
        public string PrintType
        {
            get
            {
                return printType;
            }
            set
            {
                printType = value;
            }
        }

		/// <summary>
		/// Bound to the form's Load event by the designer, so it runs once, when the form is first
		/// shown. It reads whatever the properties hold at that moment.
		/// </summary>
		private void ReportView_Load(object sender, System.EventArgs e)
		{		    
            // Reads the report name for the current id through its own short-lived connection,
            // which is closed before any report object is built. The same lookup runs even when
            // only DirectReportName was set.
            DTO_Sys_ReportItem processSysReportItem = new DTO_Sys_ReportItem();
			processSysReportItem.Connection = NewDbConnection();
			processSysReportItem.dbOpen();
            string rpeName = processSysReportItem.GetRpeName(this.programItemId);
			processSysReportItem.dbClose();

            // The tests are separate ifs rather than else-ifs. Since the names differ, at most one
            // rpeName block runs, and each block ends by replacing the viewer's ReportSource.
            // Blocks that do not touch the group-tree settings leave the viewer as the designer
            // set it.
            if (rpeName == "RPE_FORM_PurOrder")
			{
                // Each document form takes only the program item id and the document number. No
                // dates, ranges or flags are passed.
                RPE_FORM_PurOrder rptRptPurOrder = new RPE_FORM_PurOrder();
                rptRptPurOrder.ProgramItemId = this.programItemId;
                rptRptPurOrder.DocNumber = this.DocNumber;
                this.crViewer1.ReportSource = rptRptPurOrder.GetReportSource();
			}
            
            if (rpeName == "RPE_FORM_PurReceipt")
			{
                RPE_FORM_PurReceipt rptRptPurRc = new RPE_FORM_PurReceipt();
                rptRptPurRc.ProgramItemId = this.programItemId;
                rptRptPurRc.DocNumber = this.DocNumber;
                this.crViewer1.ReportSource = rptRptPurRc.GetReportSource();
			}
            
            if (rpeName == "RPE_FORM_PurReject")
			{
                RPE_FORM_PurReject rptRptPurRj = new RPE_FORM_PurReject();
                rptRptPurRj.ProgramItemId = this.programItemId;
                rptRptPurRj.DocNumber = this.DocNumber;
                this.crViewer1.ReportSource = rptRptPurRj.GetReportSource();
			}
            
            if (rpeName == "RPE_FORM_RemoteTransferOrder")
			{
                RPE_FORM_RemoteTransferOrder rptRptTrRm = new RPE_FORM_RemoteTransferOrder();
                rptRptTrRm.ProgramItemId = this.programItemId;
                rptRptTrRm.DocNumber = this.DocNumber;
                this.crViewer1.ReportSource = rptRptTrRm.GetReportSource();
			}
            
            // A daily money summary with twelve variant classes, chosen by three axes: print
            // layout, client count and profit column.
            if (rpeName == "RPE_SaleSumMoneyDaily")
			{                
                // Reads the client row count through a separate connection to decide whether
                // client-grouped layouts are needed.
                DTO_Sys_Client processSysClient = new DTO_Sys_Client();
                processSysClient.Connection = NewDbConnection();
                processSysClient.dbOpen();
                // More than one client row selects the client-grouped classes; one or zero rows
                // select the _noClient classes. For example, a count of 1 gives false, so an A4
                // print without profit builds RPE_SaleSumMoneyDailyA4_noClient.
                bool isAllClients = processSysClient.GetRowsCount() > 1;
                processSysClient.dbClose();

                // The group tree and its button are hidden for every variant of this summary,
                // whichever class the switch below builds.
                this.crViewer1.DisplayGroupTree = false;
                this.crViewer1.ShowGroupTreeButton = false;
                // Within each layout case, isAllClients is tested first and showProfit second.
                // Every variant receives only the id and fromDateTime, so a single day is reported
                // and toDateTime is ignored.
                switch (printType)
                {
                    case "SLIP":
                        if (isAllClients)
                        {
                            if (this.showProfit)
                            {
                                RPE_SaleSumMoneyDailySlip_withProfit rptSaleMnSlip_wP = new RPE_SaleSumMoneyDailySlip_withProfit();
                                rptSaleMnSlip_wP.ProgramItemId = this.programItemId;
                                rptSaleMnSlip_wP.FromDateTime = this.fromDateTime;
                                this.crViewer1.ReportSource = rptSaleMnSlip_wP.GetReportSource();
                            }
                            else
                            {
                                RPE_SaleSumMoneyDailySlip rptSaleMnSlip = new RPE_SaleSumMoneyDailySlip();
                                rptSaleMnSlip.ProgramItemId = this.programItemId;
                                rptSaleMnSlip.FromDateTime = this.fromDateTime;
                                this.crViewer1.ReportSource = rptSaleMnSlip.GetReportSource();
                            }
                        }
                        else
                        {
                            if (this.showProfit)
                            {
                                RPE_SaleSumMoneyDailySlip_withProfit_noClient rptSaleMnSlip_wP_nc = new RPE_SaleSumMoneyDailySlip_withProfit_noClient();
                                rptSaleMnSlip_wP_nc.ProgramItemId = this.programItemId;
                                rptSaleMnSlip_wP_nc.FromDateTime = this.fromDateTime;
                                this.crViewer1.ReportSource = rptSaleMnSlip_wP_nc.GetReportSource();
                            }
                            else
                            {
                                RPE_SaleSumMoneyDailySlip_noClient rptSaleMnSlip_nc = new RPE_SaleSumMoneyDailySlip_noClient();
                                rptSaleMnSlip_nc.ProgramItemId = this.programItemId;
                                rptSaleMnSlip_nc.FromDateTime = this.fromDateTime;
                                this.crViewer1.ReportSource = rptSaleMnSlip_nc.GetReportSource();
                            }
                        }
                        break;
                    case "A5":
                        if (isAllClients)
                        {
                            if (this.showProfit)
                            {
                                RPE_SaleSumMoneyDailyA5_withProfit rptSaleMnA5_wP = new RPE_SaleSumMoneyDailyA5_withProfit();
                                rptSaleMnA5_wP.ProgramItemId = this.programItemId;
                                rptSaleMnA5_wP.FromDateTime = this.fromDateTime;
                                this.crViewer1.ReportSource = rptSaleMnA5_wP.GetReportSource();
                            }
                            else
                            {
                                RPE_SaleSumMoneyDailyA5 rptSaleMnA5 = new RPE_SaleSumMoneyDailyA5();
                                rptSaleMnA5.ProgramItemId = this.programItemId;
                                rptSaleMnA5.FromDateTime = this.fromDateTime;
                                this.crViewer1.ReportSource = rptSaleMnA5.GetReportSource();
                            }
                        }
                        else
                        {
                            if (this.showProfit)
                            {
                                RPE_SaleSumMoneyDailyA5_withProfit_noClient rptSaleMnA5_wP_nc = new RPE_SaleSumMoneyDailyA5_withProfit_noClient();
                                rptSaleMnA5_wP_nc.ProgramItemId = this.programItemId;
                                rptSaleMnA5_wP_nc.FromDateTime = this.fromDateTime;
                                this.crViewer1.ReportSource = rptSaleMnA5_wP_nc.GetReportSource();
                            }
                            else
                            {
                                RPE_SaleSumMoneyDailyA5_noClient rptSaleMnA5_nc = new RPE_SaleSumMoneyDailyA5_noClient();
                                rptSaleMnA5_nc.ProgramItemId = this.programItemId;
                                rptSaleMnA5_nc.FromDateTime = this.fromDateTime;
                                this.crViewer1.ReportSource = rptSaleMnA5_nc.GetReportSource();
                            }
                        }
                        break;
                    case "A4":
                        if (isAllClients)
                        {
                            if (this.showProfit)
                            {
                                RPE_SaleSumMoneyDailyA4_withProfit rptSaleMnA4_wP = new RPE_SaleSumMoneyDailyA4_withProfit();
                                rptSaleMnA4_wP.ProgramItemId = this.programItemId;
                                rptSaleMnA4_wP.FromDateTime = this.fromDateTime;
                                this.crViewer1.ReportSource = rptSaleMnA4_wP.GetReportSource();
                            }
                            else
                            {
                                RPE_SaleSumMoneyDailyA4 rptSaleMnA4 = new RPE_SaleSumMoneyDailyA4();
                                rptSaleMnA4.ProgramItemId = this.programItemId;
                                rptSaleMnA4.FromDateTime = this.fromDateTime;
                                this.crViewer1.ReportSource = rptSaleMnA4.GetReportSource();
                            }
                        }
                        else
                        {
                            if (this.showProfit)
                            {
                                RPE_SaleSumMoneyDailyA4_withProfit_noClient rptSaleMnA4_wP_nc = new RPE_SaleSumMoneyDailyA4_withProfit_noClient();
                                rptSaleMnA4_wP_nc.ProgramItemId = this.programItemId;
                                rptSaleMnA4_wP_nc.FromDateTime = this.fromDateTime;
                                this.crViewer1.ReportSource = rptSaleMnA4_wP_nc.GetReportSource();
                            }
                            else
                            {
                                RPE_SaleSumMoneyDailyA4_noClient rptSaleMnA4_nc = new RPE_SaleSumMoneyDailyA4_noClient();
                                rptSaleMnA4_nc.ProgramItemId = this.programItemId;
                                rptSaleMnA4_nc.FromDateTime = this.fromDateTime;
                                this.crViewer1.ReportSource = rptSaleMnA4_nc.GetReportSource();
                            }
                        }
                        break;
                }
			}
            
            // The detail and summary sale reports turn on both the group tree and its button so
            // the user can move between groups. Each one receives the id and the full date range,
            // and most also receive showProfit.
            if (rpeName == "RPE_SaleDetailDaily")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_SaleDetailDaily rptSaleDtDay = new RPE_SaleDetailDaily();
                rptSaleDtDay.ProgramItemId = this.programItemId;
                rptSaleDtDay.FromDateTime = this.fromDateTime;
                rptSaleDtDay.ToDateTime = this.toDateTime;
                rptSaleDtDay.ShowProfit = this.showProfit;
                this.crViewer1.ReportSource = rptSaleDtDay.GetReportSource();    
			}
            
            if (rpeName == "RPE_SaleDetailDaily_IncVat")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_SaleDetailDaily_IncVat rptSaleDtDy_VT = new RPE_SaleDetailDaily_IncVat();
                rptSaleDtDy_VT.ProgramItemId = this.programItemId;
                rptSaleDtDy_VT.FromDateTime = this.fromDateTime;
                rptSaleDtDy_VT.ToDateTime = this.toDateTime;
                rptSaleDtDy_VT.ShowProfit = this.showProfit;
                this.crViewer1.ReportSource = rptSaleDtDy_VT.GetReportSource();   
			}
            
            if (rpeName == "RPE_SaleDetailDailyExtend")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_SaleDetailDailyExtend rptSaleDtDyExd = new RPE_SaleDetailDailyExtend();
                rptSaleDtDyExd.ProgramItemId = this.programItemId;
                rptSaleDtDyExd.FromDateTime = this.fromDateTime;
                rptSaleDtDyExd.ToDateTime = this.toDateTime;
                rptSaleDtDyExd.ShowProfit = this.showProfit;
                this.crViewer1.ReportSource = rptSaleDtDyExd.GetReportSource();
			}
            
            if (rpeName == "RPE_SaleDetailDailyExtend_IncVat")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_SaleDetailDailyExtend_IncVat rptSaleDtDyExd_VT = new RPE_SaleDetailDailyExtend_IncVat();
                rptSaleDtDyExd_VT.ProgramItemId = this.programItemId;
                rptSaleDtDyExd_VT.FromDateTime = this.fromDateTime;
                rptSaleDtDyExd_VT.ToDateTime = this.toDateTime;
                rptSaleDtDyExd_VT.ShowProfit = this.showProfit;
                this.crViewer1.ReportSource = rptSaleDtDyExd_VT.GetReportSource();
			}            
            
            if (rpeName == "RPE_SaleDetailDaily_ByInvoice")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_SaleDetailDaily_ByInvoice rptSaleDtByIns = new RPE_SaleDetailDaily_ByInvoice();
                rptSaleDtByIns.ProgramItemId = this.programItemId;
                rptSaleDtByIns.FromDateTime = this.fromDateTime;
                rptSaleDtByIns.ToDateTime = this.toDateTime;
                rptSaleDtByIns.ShowProfit = this.showProfit;
                this.crViewer1.ReportSource = rptSaleDtByIns.GetReportSource();
			}
            
            if (rpeName == "RPE_SaleDetailDaily_ByItem")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // The first of the item-range reports. It also takes the sort order and the profit
                // flag along with the date range.
                RPE_SaleDetailDaily_ByItem rptSaleDtDy_ItID_OnH = new RPE_SaleDetailDaily_ByItem();
                rptSaleDtDy_ItID_OnH.ProgramItemId = this.programItemId;
                // Sends one pair of bounds only, chosen by itemRangeBy. The other pair's
                // properties on the report are never assigned, so a stale trade-name range cannot
                // mix with an item-code range. The same branch repeats in every item-range block
                // below.
                if (itemRangeBy == "I")
                {
                    rptSaleDtDy_ItID_OnH.FromItemCode = this.FromItemCode;
                    rptSaleDtDy_ItID_OnH.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rptSaleDtDy_ItID_OnH.FromTradeName = this.FromTradeName;
                    rptSaleDtDy_ItID_OnH.ToTradeName = this.ToTradeName;
                }
                rptSaleDtDy_ItID_OnH.FromDateTime = this.fromDateTime;
                rptSaleDtDy_ItID_OnH.ToDateTime = this.toDateTime;
                rptSaleDtDy_ItID_OnH.ShowProfit = this.showProfit;
                rptSaleDtDy_ItID_OnH.ReportOrderBy = this.reportOrderBy;
                this.crViewer1.ReportSource = rptSaleDtDy_ItID_OnH.GetReportSource();
			}
            
			if (rpeName == "RPE_SaleDetailDaily_ByItemType")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // The grouped-by reports (item type, customer, customer type, unit, user) each
                // take SelectedIds to limit the groups, in addition to the date range and profit
                // flag.
                RPE_SaleDetailDaily_ByItemType rptSaleDtDy_ItTp = new RPE_SaleDetailDaily_ByItemType();
                rptSaleDtDy_ItTp.ProgramItemId = this.programItemId;        
                rptSaleDtDy_ItTp.SelectedIds = selectedIds;
                rptSaleDtDy_ItTp.FromDateTime = this.fromDateTime;
                rptSaleDtDy_ItTp.ToDateTime = this.toDateTime;
                rptSaleDtDy_ItTp.ShowProfit = this.showProfit;
                this.crViewer1.ReportSource = rptSaleDtDy_ItTp.GetReportSource();
			}
            
            if (rpeName == "RPE_SaleDetailDaily_ByCustomer")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_SaleDetailDaily_ByCustomer rptSaleDtDy_CsOnH = new RPE_SaleDetailDaily_ByCustomer();
                rptSaleDtDy_CsOnH.ProgramItemId = this.programItemId;                
                rptSaleDtDy_CsOnH.SelectedIds = selectedIds;
                rptSaleDtDy_CsOnH.FromDateTime = this.fromDateTime;
                rptSaleDtDy_CsOnH.ToDateTime = this.toDateTime;
                rptSaleDtDy_CsOnH.ShowProfit = this.showProfit;
                this.crViewer1.ReportSource = rptSaleDtDy_CsOnH.GetReportSource();
			}
            
			if (rpeName == "RPE_SaleDetailDaily_ByCustomerType")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_SaleDetailDaily_ByCustomerType rptSaleDtDy_CsTp = new RPE_SaleDetailDaily_ByCustomerType();
                rptSaleDtDy_CsTp.ProgramItemId = this.programItemId;        
                rptSaleDtDy_CsTp.SelectedIds = selectedIds;
                rptSaleDtDy_CsTp.FromDateTime = this.fromDateTime;
                rptSaleDtDy_CsTp.ToDateTime = this.toDateTime;
                rptSaleDtDy_CsTp.ShowProfit = this.showProfit;
                this.crViewer1.ReportSource = rptSaleDtDy_CsTp.GetReportSource();
			}

            if (rpeName == "RPE_SaleDetailDaily_ByUnit")
            {
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_SaleDetailDaily_ByUnit rptSaleDtDy_Unt = new RPE_SaleDetailDaily_ByUnit();
                rptSaleDtDy_Unt.ProgramItemId = this.programItemId;
                rptSaleDtDy_Unt.SelectedIds = selectedIds;
                rptSaleDtDy_Unt.FromDateTime = this.fromDateTime;
                rptSaleDtDy_Unt.ToDateTime = this.toDateTime;
                rptSaleDtDy_Unt.ShowProfit = this.showProfit;
                this.crViewer1.ReportSource = rptSaleDtDy_Unt.GetReportSource();                
            }
            
            if (rpeName == "RPE_SaleDetailDaily_ByUser")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_SaleDetailDaily_ByUser rptSaleDtDy_User = new RPE_SaleDetailDaily_ByUser();
                rptSaleDtDy_User.ProgramItemId = this.programItemId;        
                rptSaleDtDy_User.SelectedIds = selectedIds;
                rptSaleDtDy_User.FromDateTime = this.fromDateTime;
                rptSaleDtDy_User.ToDateTime = this.toDateTime;
                rptSaleDtDy_User.ShowProfit = this.showProfit;
                this.crViewer1.ReportSource = rptSaleDtDy_User.GetReportSource();
			}
            
            // Unlike the other sale detail reports, the reject report receives no showProfit flag.
            if (rpeName == "RPE_SaleDetailReject")
            {
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_SaleDetailReject rptSaleDtRj = new RPE_SaleDetailReject();
                rptSaleDtRj.ProgramItemId = this.programItemId;
                rptSaleDtRj.FromDateTime = this.fromDateTime;
                rptSaleDtRj.ToDateTime = this.toDateTime;
                this.crViewer1.ReportSource = rptSaleDtRj.GetReportSource();                
            }
            
			// The date-range summaries follow the detail pattern. The _ByCustomer, _ByUser and
			// _ByItemType variants also take SelectedIds.
			if (rpeName == "RPE_SaleSummaryDateRange")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_SaleSummaryDateRange rptSaleSumDtRg = new RPE_SaleSummaryDateRange();
                rptSaleSumDtRg.ProgramItemId = this.programItemId;
                rptSaleSumDtRg.FromDateTime = this.fromDateTime;
                rptSaleSumDtRg.ToDateTime = this.toDateTime;
                rptSaleSumDtRg.ShowProfit = this.showProfit;
                this.crViewer1.ReportSource = rptSaleSumDtRg.GetReportSource();
			}

            if (rpeName == "RPE_SaleSummaryDateRange_ByCustomer")
            {
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_SaleSummaryDateRange_ByCustomer rptSumMD_ByMem = new RPE_SaleSummaryDateRange_ByCustomer();
                rptSumMD_ByMem.ProgramItemId = this.programItemId;
                rptSumMD_ByMem.SelectedIds = selectedIds;
                rptSumMD_ByMem.FromDateTime = this.fromDateTime;
                rptSumMD_ByMem.ToDateTime = this.toDateTime;
                rptSumMD_ByMem.ShowProfit = this.showProfit;
                this.crViewer1.ReportSource = rptSumMD_ByMem.GetReportSource();
            }
            
			if (rpeName == "RPE_SaleSummaryDateRange_ByUser")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_SaleSummaryDateRange_ByUser rptSaleSumDtRg_ByUs = new RPE_SaleSummaryDateRange_ByUser();
                rptSaleSumDtRg_ByUs.ProgramItemId = this.programItemId;
                rptSaleSumDtRg_ByUs.SelectedIds = selectedIds;
                rptSaleSumDtRg_ByUs.FromDateTime = this.fromDateTime;
                rptSaleSumDtRg_ByUs.ToDateTime = this.toDateTime;
                rptSaleSumDtRg_ByUs.ShowProfit = this.showProfit;
                this.crViewer1.ReportSource = rptSaleSumDtRg_ByUs.GetReportSource();
			}
            
			if (rpeName == "RPE_SaleSummaryDateRange_ByItemType")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_SaleSummaryDateRange_ByItemType rptSaleSumDtRg_ByItTp = new RPE_SaleSummaryDateRange_ByItemType();
                rptSaleSumDtRg_ByItTp.ProgramItemId = this.programItemId;
                rptSaleSumDtRg_ByItTp.SelectedIds = selectedIds;
                rptSaleSumDtRg_ByItTp.FromDateTime = this.fromDateTime;
                rptSaleSumDtRg_ByItTp.ToDateTime = this.toDateTime;
                rptSaleSumDtRg_ByItTp.ShowProfit = this.showProfit;
                this.crViewer1.ReportSource = rptSaleSumDtRg_ByItTp.GetReportSource();
			}
            
			// The fixed-form sale reports hide the group tree. They take the date range and profit
			// flag but no SelectedIds.
			if (rpeName == "RPE_SaleKy7")
			{
                this.crViewer1.DisplayGroupTree = false;
                this.crViewer1.ShowGroupTreeButton = false;

                RPE_SaleKy7 rptMtSale7 = new RPE_SaleKy7();
                rptMtSale7.ProgramItemId = this.programItemId;
                rptMtSale7.FromDateTime = this.fromDateTime;
                rptMtSale7.ToDateTime = this.toDateTime;
                rptMtSale7.ShowProfit = this.showProfit;
                this.crViewer1.ReportSource = rptMtSale7.GetReportSource();
			}
            
            if (rpeName == "RPE_Sale2556Ky10")
            {
                this.crViewer1.DisplayGroupTree = false;
                this.crViewer1.ShowGroupTreeButton = false;

                // These fixed-form reports also take an item range, chosen by itemRangeBy as
                // above. They receive no sort order.
                RPE_Sale2556Ky10 rpt2556Sale10 = new RPE_Sale2556Ky10();
                rpt2556Sale10.ProgramItemId = this.programItemId;
                if (itemRangeBy == "I")
                {
                    rpt2556Sale10.FromItemCode = this.FromItemCode;
                    rpt2556Sale10.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rpt2556Sale10.FromTradeName = this.FromTradeName;
                    rpt2556Sale10.ToTradeName = this.ToTradeName;
                }
                rpt2556Sale10.FromDateTime = this.fromDateTime;
                rpt2556Sale10.ToDateTime = this.toDateTime;
                rpt2556Sale10.ShowProfit = this.showProfit;
                this.crViewer1.ReportSource = rpt2556Sale10.GetReportSource();
			}

			if (rpeName == "RPE_Sale2556Ky11")
			{
                this.crViewer1.DisplayGroupTree = false;
                this.crViewer1.ShowGroupTreeButton = false;

                RPE_Sale2556Ky11 rpt2556Sale11 = new RPE_Sale2556Ky11();
                rpt2556Sale11.ProgramItemId = this.programItemId;
                if (itemRangeBy == "I")
                {
                    rpt2556Sale11.FromItemCode = this.FromItemCode;
                    rpt2556Sale11.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rpt2556Sale11.FromTradeName = this.FromTradeName;
                    rpt2556Sale11.ToTradeName = this.ToTradeName;
                }
                rpt2556Sale11.FromDateTime = this.fromDateTime;
                rpt2556Sale11.ToDateTime = this.toDateTime;
                rpt2556Sale11.ShowProfit = this.showProfit;
                this.crViewer1.ReportSource = rpt2556Sale11.GetReportSource();
			}
            
			if (rpeName == "RPE_SaleKy9")
			{
                this.crViewer1.DisplayGroupTree = false;
                this.crViewer1.ShowGroupTreeButton = false;

                RPE_SaleKy9 rptMtSale9 = new RPE_SaleKy9();
                rptMtSale9.ProgramItemId = this.programItemId;
                rptMtSale9.FromDateTime = this.fromDateTime;
                rptMtSale9.ToDateTime = this.toDateTime;
                rptMtSale9.ShowProfit = this.showProfit;
                this.crViewer1.ReportSource = rptMtSale9.GetReportSource();
			}

            if (rpeName == "RPE_Sale2556Ky12")
            {
                this.crViewer1.DisplayGroupTree = false;
                this.crViewer1.ShowGroupTreeButton = false;

                // Takes only the date range and profit flag, with no item range.
                RPE_Sale2556Ky12 rpt2556Sale8 = new RPE_Sale2556Ky12();
                rpt2556Sale8.ProgramItemId = this.programItemId;
                rpt2556Sale8.FromDateTime = this.fromDateTime;
                rpt2556Sale8.ToDateTime = this.toDateTime;
                rpt2556Sale8.ShowProfit = this.showProfit;
                this.crViewer1.ReportSource = rpt2556Sale8.GetReportSource();
			}

            if (rpeName == "RPE_Sale2556Ky13")
            {
                this.crViewer1.DisplayGroupTree = false;
                this.crViewer1.ShowGroupTreeButton = false;

                RPE_Sale2556Ky13 rptMtSale8 = new RPE_Sale2556Ky13();
                rptMtSale8.ProgramItemId = this.programItemId;
                if (itemRangeBy == "I")
                {
                    rptMtSale8.FromItemCode = this.FromItemCode;
                    rptMtSale8.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rptMtSale8.FromTradeName = this.FromTradeName;
                    rptMtSale8.ToTradeName = this.ToTradeName;
                }
                rptMtSale8.FromDateTime = this.fromDateTime;
                rptMtSale8.ToDateTime = this.toDateTime;
                rptMtSale8.ShowProfit = this.showProfit;
                this.crViewer1.ReportSource = rptMtSale8.GetReportSource();
			}
            
            // Purchase detail by item: it takes the item range, sort order and date range, but no
            // profit flag.
            if (rpeName == "RPE_PurDetailDaily_ByItem")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_PurDetailDaily_ByItem rptPurDtDy_ItID = new RPE_PurDetailDaily_ByItem();
                rptPurDtDy_ItID.ProgramItemId = this.programItemId;
                if (itemRangeBy == "I")
                {
                    rptPurDtDy_ItID.FromItemCode = this.FromItemCode;
                    rptPurDtDy_ItID.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rptPurDtDy_ItID.FromTradeName = this.FromTradeName;
                    rptPurDtDy_ItID.ToTradeName = this.ToTradeName;
                }
                rptPurDtDy_ItID.ReportOrderBy = this.reportOrderBy;
                rptPurDtDy_ItID.FromDateTime = this.fromDateTime;
                rptPurDtDy_ItID.ToDateTime = this.toDateTime;
                this.crViewer1.ReportSource = rptPurDtDy_ItID.GetReportSource(); ;
			}
            
            // Takes only the id and date range, grouped in the viewer's tree.
            if (rpeName == "RPE_PurDetailDaily_ByOrder")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_PurDetailDaily_ByOrder rptPurDtDyOd = new RPE_PurDetailDaily_ByOrder();
                rptPurDtDyOd.ProgramItemId = this.programItemId;
                rptPurDtDyOd.FromDateTime = this.fromDateTime;
                rptPurDtDyOd.ToDateTime = this.toDateTime;
                this.crViewer1.ReportSource = rptPurDtDyOd.GetReportSource();
			}
            
            if (rpeName == "RPE_PurDetailDaily_ByVendor")
            {
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // By-vendor purchase detail: SelectedIds carries the chosen vendors along with the
                // date range.
                RPE_PurDetailDaily_ByVendor rptPurDtDyVd = new RPE_PurDetailDaily_ByVendor();
                rptPurDtDyVd.ProgramItemId = this.programItemId;
                rptPurDtDyVd.SelectedIds = selectedIds;
                rptPurDtDyVd.FromDateTime = this.fromDateTime;
                rptPurDtDyVd.ToDateTime = this.toDateTime;
                this.crViewer1.ReportSource = rptPurDtDyVd.GetReportSource(); ;
            }
            
            if (rpeName == "RPE_PurDetailDailyRc_ByVendorItem")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // Receipt detail by vendor and item. It combines the item range, sort order,
                // SelectedIds and date range, so all four must be set before the form is shown.
                RPE_PurDetailDailyRc_ByVendorItem rptPurDtDyRc_SpIt = new RPE_PurDetailDailyRc_ByVendorItem();
                rptPurDtDyRc_SpIt.ProgramItemId = this.programItemId;
                if (itemRangeBy == "I")
                {
                    rptPurDtDyRc_SpIt.FromItemCode = this.FromItemCode;
                    rptPurDtDyRc_SpIt.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rptPurDtDyRc_SpIt.FromTradeName = this.FromTradeName;
                    rptPurDtDyRc_SpIt.ToTradeName = this.ToTradeName;
                }
                rptPurDtDyRc_SpIt.ReportOrderBy = this.reportOrderBy;
                rptPurDtDyRc_SpIt.SelectedIds = selectedIds;
                rptPurDtDyRc_SpIt.FromDateTime = this.fromDateTime;
                rptPurDtDyRc_SpIt.ToDateTime = this.toDateTime;
                this.crViewer1.ReportSource = rptPurDtDyRc_SpIt.GetReportSource(); ;
			}
            
            if (rpeName == "RPE_PurSummaryDateRangeRc_ByVendorItem")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // The summary form of the previous report, taking the same four kinds of input.
                RPE_PurSummaryDateRangeRc_ByVendorItem rptPurSumMVdIt = new RPE_PurSummaryDateRangeRc_ByVendorItem();
                rptPurSumMVdIt.ProgramItemId = this.programItemId;
                if (itemRangeBy == "I")
                {
                    rptPurSumMVdIt.FromItemCode = this.FromItemCode;
                    rptPurSumMVdIt.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rptPurSumMVdIt.FromTradeName = this.FromTradeName;
                    rptPurSumMVdIt.ToTradeName = this.ToTradeName;
                }
                rptPurSumMVdIt.ReportOrderBy = this.reportOrderBy;
                rptPurSumMVdIt.SelectedIds = selectedIds;
                rptPurSumMVdIt.FromDateTime = this.fromDateTime;
                rptPurSumMVdIt.ToDateTime = this.toDateTime;
                this.crViewer1.ReportSource = rptPurSumMVdIt.GetReportSource(); ;
            }
            
            if (rpeName == "RPE_PurDetailReject")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // Purchase rejects take SelectedIds and the date range, with no item range or sort
                // order.
                RPE_PurDetailReject rptPurDtRj = new RPE_PurDetailReject();
                rptPurDtRj.ProgramItemId = this.programItemId;
                rptPurDtRj.SelectedIds = selectedIds;
                rptPurDtRj.FromDateTime = this.fromDateTime;
                rptPurDtRj.ToDateTime = this.toDateTime;
                this.crViewer1.ReportSource = rptPurDtRj.GetReportSource();                
            }
            
            if (rpeName == "RPE_PurSummaryDateRange")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // Purchase summary over a date range with no filter beyond the dates.
                RPE_PurSummaryDateRange rptPurSumD = new RPE_PurSummaryDateRange();
                rptPurSumD.ProgramItemId = this.programItemId;
                rptPurSumD.FromDateTime = this.fromDateTime;
                rptPurSumD.ToDateTime = this.toDateTime;
                this.crViewer1.ReportSource = rptPurSumD.GetReportSource();
			}

            if (rpeName == "RPE_PurSummaryDateRange_ByVendor")
            {
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_PurSummaryDateRange_ByVendor rptPurSumD_ByMem = new RPE_PurSummaryDateRange_ByVendor();
                rptPurSumD_ByMem.ProgramItemId = this.programItemId;
                rptPurSumD_ByMem.SelectedIds = selectedIds;
                rptPurSumD_ByMem.FromDateTime = this.fromDateTime;
                rptPurSumD_ByMem.ToDateTime = this.toDateTime;
                this.crViewer1.ReportSource = rptPurSumD_ByMem.GetReportSource();
            }
            
            if (rpeName == "RPE_PurSummaryAccumulate")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // Accumulated purchase summary, limited by SelectedIds. It receives only
                // fromDateTime, with no end date.
                RPE_PurSummaryAccumulate rptPurSumAc = new RPE_PurSummaryAccumulate();
                rptPurSumAc.ProgramItemId = this.programItemId;
                rptPurSumAc.SelectedIds = selectedIds;
                rptPurSumAc.FromDateTime = this.fromDateTime;
                this.crViewer1.ReportSource = rptPurSumAc.GetReportSource();
			}
            
			if (rpeName == "RPE_PurXDetailDaily")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;            

                // Takes the item range, date range, profit flag and sort order. Along with the
                // next block, these are the only purchase reports here that receive showProfit.
                RPE_PurXDetailDaily rptPurXDtDy = new RPE_PurXDetailDaily();
                rptPurXDtDy.ProgramItemId = this.programItemId;
                if (itemRangeBy == "I")
                {
                    rptPurXDtDy.FromItemCode = this.FromItemCode;
                    rptPurXDtDy.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rptPurXDtDy.FromTradeName = this.FromTradeName;
                    rptPurXDtDy.ToTradeName = this.ToTradeName;
                }
                rptPurXDtDy.FromDateTime = this.fromDateTime;
                rptPurXDtDy.ToDateTime = this.toDateTime;
                rptPurXDtDy.ShowProfit = this.showProfit;
                rptPurXDtDy.ReportOrderBy = this.reportOrderBy;                                
                this.crViewer1.ReportSource = rptPurXDtDy.GetReportSource();
			}
            
            if (rpeName == "RPE_PurXDetailDaily_ByItem")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_PurXDetailDaily_ByItem rptPurXDtDyIt = new RPE_PurXDetailDaily_ByItem();
                rptPurXDtDyIt.ProgramItemId = this.programItemId;
                if (itemRangeBy == "I")
                {
                    rptPurXDtDyIt.FromItemCode = this.FromItemCode;
                    rptPurXDtDyIt.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rptPurXDtDyIt.FromTradeName = this.FromTradeName;
                    rptPurXDtDyIt.ToTradeName = this.ToTradeName;
                }
                rptPurXDtDyIt.FromDateTime = this.fromDateTime;
                rptPurXDtDyIt.ToDateTime = this.toDateTime;
                rptPurXDtDyIt.ShowProfit = this.showProfit;
                rptPurXDtDyIt.ReportOrderBy = this.reportOrderBy;
                this.crViewer1.ReportSource = rptPurXDtDyIt.GetReportSource();
			}
            
            if (rpeName == "RPE_PurXDetailDaily_ByVendor")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // By-vendor variant: SelectedIds and the date range only.
                RPE_PurXDetailDaily_ByVendor rptPurXDtDyVd = new RPE_PurXDetailDaily_ByVendor();
                rptPurXDtDyVd.ProgramItemId = this.programItemId;
                rptPurXDtDyVd.SelectedIds = selectedIds;
                rptPurXDtDyVd.FromDateTime = this.fromDateTime;
                rptPurXDtDyVd.ToDateTime = this.toDateTime;
                this.crViewer1.ReportSource = rptPurXDtDyVd.GetReportSource();
			}
            
            if (rpeName == "RPE_PurXDetailDaily_ByVendorItem")
            {
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // Vendor-and-item variant: item range, sort order, SelectedIds and date range,
                // with no profit flag.
                RPE_PurXDetailDaily_ByVendorItem rptPurXDtDyVdIt = new RPE_PurXDetailDaily_ByVendorItem();
                rptPurXDtDyVdIt.ProgramItemId = this.programItemId;
                if (itemRangeBy == "I")
                {
                    rptPurXDtDyVdIt.FromItemCode = this.FromItemCode;
                    rptPurXDtDyVdIt.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rptPurXDtDyVdIt.FromTradeName = this.FromTradeName;
                    rptPurXDtDyVdIt.ToTradeName = this.ToTradeName;
                }
                rptPurXDtDyVdIt.ReportOrderBy = this.reportOrderBy;
                rptPurXDtDyVdIt.SelectedIds = selectedIds;
                rptPurXDtDyVdIt.FromDateTime = this.fromDateTime;
                rptPurXDtDyVdIt.ToDateTime = this.toDateTime;
                this.crViewer1.ReportSource = rptPurXDtDyVdIt.GetReportSource();
            }
            
            if (rpeName == "RPE_PurXSummary_ByItem")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // Summary by item: item range, sort order and date range, but no SelectedIds.
                RPE_PurXSummary_ByItem rptPurXSmIt = new RPE_PurXSummary_ByItem();
                rptPurXSmIt.ProgramItemId = this.programItemId;
                if (itemRangeBy == "I")
                {
                    rptPurXSmIt.FromItemCode = this.FromItemCode;
                    rptPurXSmIt.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rptPurXSmIt.FromTradeName = this.FromTradeName;
                    rptPurXSmIt.ToTradeName = this.ToTradeName;
                }                
                rptPurXSmIt.ReportOrderBy = this.reportOrderBy;
                rptPurXSmIt.FromDateTime = this.fromDateTime;
                rptPurXSmIt.ToDateTime = this.toDateTime;
                this.crViewer1.ReportSource = rptPurXSmIt.GetReportSource();
			}
            
            if (rpeName == "RPE_PurXSummary_ByVendor")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // Summary by vendor: SelectedIds and the date range.
                RPE_PurXSummary_ByVendor rptPurXSmVd = new RPE_PurXSummary_ByVendor();
                rptPurXSmVd.ProgramItemId = this.programItemId;
                rptPurXSmVd.SelectedIds = selectedIds;
                rptPurXSmVd.FromDateTime = this.fromDateTime;
                rptPurXSmVd.ToDateTime = this.toDateTime;
                this.crViewer1.ReportSource = rptPurXSmVd.GetReportSource();
			}
            
            if (rpeName == "RPE_PurXSummary_ByVendorItem")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // Summary by vendor and item: the same four inputs as the detail variant above.
                RPE_PurXSummary_ByVendorItem rptPurXSmVdIt = new RPE_PurXSummary_ByVendorItem();
                rptPurXSmVdIt.ProgramItemId = this.programItemId;
                if (itemRangeBy == "I")
                {
                    rptPurXSmVdIt.FromItemCode = this.FromItemCode;
                    rptPurXSmVdIt.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rptPurXSmVdIt.FromTradeName = this.FromTradeName;
                    rptPurXSmVdIt.ToTradeName = this.ToTradeName;
                }
                rptPurXSmVdIt.ReportOrderBy = this.reportOrderBy;                
                rptPurXSmVdIt.SelectedIds = selectedIds;
                rptPurXSmVdIt.FromDateTime = this.fromDateTime;
                rptPurXSmVdIt.ToDateTime = this.toDateTime;
                this.crViewer1.ReportSource = rptPurXSmVdIt.GetReportSource();
			}
            
            // The fixed-form purchase reports hide the group tree and take the date range plus
            // selectedOptions. These two blocks are the only readers of the options array.
            if (rpeName == "RPE_PurKy10")
			{
                this.crViewer1.DisplayGroupTree = false;
                this.crViewer1.ShowGroupTreeButton = false;

                RPE_PurKy10 rptMtPur6 = new RPE_PurKy10();
                rptMtPur6.ProgramItemId = this.programItemId;
                rptMtPur6.FromDateTime = this.fromDateTime;
                rptMtPur6.ToDateTime = this.toDateTime;
                // Passes the form's own array, the copy made by the SelectedOptions setter, rather
                // than the array the caller assigned.
                rptMtPur6.SelectedOptions = this.selectedOptions;                
                this.crViewer1.ReportSource = rptMtPur6.GetReportSource();
			}
            
            if (rpeName == "RPE_Pur2556Ky9")
			{
                this.crViewer1.DisplayGroupTree = false;
                this.crViewer1.ShowGroupTreeButton = false;

                RPE_Pur2556Ky9 rpt2556Pur7 = new RPE_Pur2556Ky9();
                rpt2556Pur7.ProgramItemId = this.programItemId;
                rpt2556Pur7.FromDateTime = this.fromDateTime;
                rpt2556Pur7.ToDateTime = this.toDateTime;
                rpt2556Pur7.SelectedOptions = this.selectedOptions;
                this.crViewer1.ReportSource = rpt2556Pur7.GetReportSource(); ;
            }
            
            // On-hand inventory reports take atEndOfDate instead of a date range. This one, and
            // the item and with-cost variants, also take an item range and sort order.
            if (rpeName == "RPE_InvDetailOnhand")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_InvDetailOnhand rptInvDtOnH = new RPE_InvDetailOnhand();
                rptInvDtOnH.ProgramItemId = this.programItemId;
                if (itemRangeBy == "I")
                {
                    rptInvDtOnH.FromItemCode = this.FromItemCode;
                    rptInvDtOnH.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rptInvDtOnH.FromTradeName = this.FromTradeName;
                    rptInvDtOnH.ToTradeName = this.ToTradeName;
                }                
                rptInvDtOnH.AtEndOfDate = this.atEndOfDate;
                rptInvDtOnH.ReportOrderBy = this.reportOrderBy;
                this.crViewer1.ReportSource = rptInvDtOnH.GetReportSource();
			}

			if (rpeName == "RPE_InvDetailOnhand_ByItemType")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // By item type: SelectedIds chooses the types and atEndOfDate sets the cut-off,
                // with no item range.
                RPE_InvDetailOnhand_ByItemType rptInvDtOnH_ByItTp = new RPE_InvDetailOnhand_ByItemType();
                rptInvDtOnH_ByItTp.ProgramItemId = this.programItemId;
                rptInvDtOnH_ByItTp.SelectedIds = selectedIds;
                rptInvDtOnH_ByItTp.AtEndOfDate = this.atEndOfDate;
                this.crViewer1.ReportSource = rptInvDtOnH_ByItTp.GetReportSource();
			}
            
            if (rpeName == "RPE_InvDetailOnhand_ByItem")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_InvDetailOnhand_ByItem rptInvDtOnH_ID = new RPE_InvDetailOnhand_ByItem();
                rptInvDtOnH_ID.ProgramItemId = this.programItemId;
                if (itemRangeBy == "I")
                {
                    rptInvDtOnH_ID.FromItemCode = this.FromItemCode;
                    rptInvDtOnH_ID.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rptInvDtOnH_ID.FromTradeName = this.FromTradeName;
                    rptInvDtOnH_ID.ToTradeName = this.ToTradeName;
                }
                rptInvDtOnH_ID.AtEndOfDate = this.atEndOfDate;
                rptInvDtOnH_ID.ReportOrderBy = this.reportOrderBy;
                this.crViewer1.ReportSource = rptInvDtOnH_ID.GetReportSource();
			}
            
            if (rpeName == "RPE_InvDetailOnhand_ByOwner")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // By owner: the two owner flags travel with SelectedIds and the cut-off date. The
                // with-cost by-owner block further down takes the same four values.
                RPE_InvDetailOnhand_ByOwner rptInvDtOnHVd = new RPE_InvDetailOnhand_ByOwner();
                rptInvDtOnHVd.ProgramItemId = this.programItemId;
                rptInvDtOnHVd.IsSelectedShopItems = this.isSelectedShopItems;
                rptInvDtOnHVd.IsSelectedAllOwners = this.isSelectedAllOwners;
                rptInvDtOnHVd.SelectedIds = selectedIds;
                rptInvDtOnHVd.AtEndOfDate = this.atEndOfDate;
                this.crViewer1.ReportSource = rptInvDtOnHVd.GetReportSource();                
			}
            
            if (rpeName == "RPE_InvDetailOnhand_ByLoc")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // By location: SelectedIds and the cut-off date only.
                RPE_InvDetailOnhand_ByLoc rptInvDtOnHLc = new RPE_InvDetailOnhand_ByLoc();
                rptInvDtOnHLc.ProgramItemId = this.programItemId;
                rptInvDtOnHLc.SelectedIds = selectedIds;
                rptInvDtOnHLc.AtEndOfDate = this.atEndOfDate;
                this.crViewer1.ReportSource = rptInvDtOnHLc.GetReportSource();                
			}
            
			if (rpeName == "RPE_InvDetailOnhand_WithCost")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // The with-cost variants mirror the plain on-hand reports: item range, cut-off
                // date and sort order.
                RPE_InvDetailOnhand_WithCost rptInvDtOnH_wC = new RPE_InvDetailOnhand_WithCost();
                rptInvDtOnH_wC.ProgramItemId = this.programItemId;
                if (itemRangeBy == "I")
                {
                    rptInvDtOnH_wC.FromItemCode = this.FromItemCode;
                    rptInvDtOnH_wC.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rptInvDtOnH_wC.FromTradeName = this.FromTradeName;
                    rptInvDtOnH_wC.ToTradeName = this.ToTradeName;
                }
                rptInvDtOnH_wC.AtEndOfDate = this.atEndOfDate;
                rptInvDtOnH_wC.ReportOrderBy = this.reportOrderBy;
                this.crViewer1.ReportSource = rptInvDtOnH_wC.GetReportSource();
			}
            
            if (rpeName == "RPE_InvDetailOnhand_WithCost_ByItem")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_InvDetailOnhand_WithCost_ByItem rptInvDtOnH_wC_ID = new RPE_InvDetailOnhand_WithCost_ByItem();
                rptInvDtOnH_wC_ID.ProgramItemId = this.programItemId;
                if (itemRangeBy == "I")
                {
                    rptInvDtOnH_wC_ID.FromItemCode = this.FromItemCode;
                    rptInvDtOnH_wC_ID.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rptInvDtOnH_wC_ID.FromTradeName = this.FromTradeName;
                    rptInvDtOnH_wC_ID.ToTradeName = this.ToTradeName;
                }
                rptInvDtOnH_wC_ID.AtEndOfDate = this.atEndOfDate;
                rptInvDtOnH_wC_ID.ReportOrderBy = this.reportOrderBy;
                this.crViewer1.ReportSource = rptInvDtOnH_wC_ID.GetReportSource();
			}

            if (rpeName == "RPE_InvDetailOnhand_WithCost_ByOwner")
            {
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_InvDetailOnhand_WithCost_ByOwner rptInvDtOnH_wC_OW = new RPE_InvDetailOnhand_WithCost_ByOwner();
                rptInvDtOnH_wC_OW.ProgramItemId = this.programItemId;
                rptInvDtOnH_wC_OW.IsSelectedShopItems = this.isSelectedShopItems;
                rptInvDtOnH_wC_OW.IsSelectedAllOwners = this.isSelectedAllOwners;
                rptInvDtOnH_wC_OW.SelectedIds = selectedIds;
                rptInvDtOnH_wC_OW.AtEndOfDate = this.atEndOfDate;
                this.crViewer1.ReportSource = rptInvDtOnH_wC_OW.GetReportSource();
            }

            if (rpeName == "RPE_InvDetailHistory")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // Inventory history uses a from/to date range rather than a cut-off date, plus the
                // item range. The detail history reports receive no sort order.
                RPE_InvDetailHistory rptInvDtHs = new RPE_InvDetailHistory();
                rptInvDtHs.ProgramItemId = this.programItemId;
                if (itemRangeBy == "I")
                {
                    rptInvDtHs.FromItemCode = this.FromItemCode;
                    rptInvDtHs.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rptInvDtHs.FromTradeName = this.FromTradeName;
                    rptInvDtHs.ToTradeName = this.ToTradeName;
                }                
                rptInvDtHs.FromDateTime = this.fromDateTime;
                rptInvDtHs.ToDateTime = this.toDateTime;
                this.crViewer1.ReportSource = rptInvDtHs.GetReportSource();
			}
            
            if (rpeName == "RPE_InvDetailHistory_ByItem")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_InvDetailHistory_ByItem rptInvDtHs_ID = new RPE_InvDetailHistory_ByItem();
                rptInvDtHs_ID.ProgramItemId = this.programItemId;
                if (itemRangeBy == "I")
                {
                    rptInvDtHs_ID.FromItemCode = this.FromItemCode;
                    rptInvDtHs_ID.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rptInvDtHs_ID.FromTradeName = this.FromTradeName;
                    rptInvDtHs_ID.ToTradeName = this.ToTradeName;
                }                
                rptInvDtHs_ID.FromDateTime = this.fromDateTime;
                rptInvDtHs_ID.ToDateTime = this.toDateTime;
                this.crViewer1.ReportSource = rptInvDtHs_ID.GetReportSource(); ;
			}

            if (rpeName == "RPE_InvDetailHistory_ByLoc")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // History grouped by location still filters by item range, not by SelectedIds.
                RPE_InvDetailHistory_ByLoc rptInvDtHs_ByLc = new RPE_InvDetailHistory_ByLoc();
                rptInvDtHs_ByLc.ProgramItemId = this.programItemId;
                if (itemRangeBy == "I")
                {
                    rptInvDtHs_ByLc.FromItemCode = this.FromItemCode;
                    rptInvDtHs_ByLc.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rptInvDtHs_ByLc.FromTradeName = this.FromTradeName;
                    rptInvDtHs_ByLc.ToTradeName = this.ToTradeName;
                }                
                rptInvDtHs_ByLc.FromDateTime = this.fromDateTime;
                rptInvDtHs_ByLc.ToDateTime = this.toDateTime;
                this.crViewer1.ReportSource = rptInvDtHs_ByLc.GetReportSource();
			}
            
            if (rpeName == "RPE_InvSummaryHistory")
			{
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // The history summary is the only history report here that also receives the sort
                // order.
                RPE_InvSummaryHistory rptInvSmHs = new RPE_InvSummaryHistory();
                rptInvSmHs.ProgramItemId = this.programItemId;
                if (itemRangeBy == "I")
                {
                    rptInvSmHs.FromItemCode = this.FromItemCode;
                    rptInvSmHs.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rptInvSmHs.FromTradeName = this.FromTradeName;
                    rptInvSmHs.ToTradeName = this.ToTradeName;
                }                
                rptInvSmHs.FromDateTime = this.fromDateTime;
                rptInvSmHs.ToDateTime = this.toDateTime;
                rptInvSmHs.ReportOrderBy = this.reportOrderBy;
                this.crViewer1.ReportSource = rptInvSmHs.GetReportSource(); ;
			}
            
			if (rpeName == "RPE_PrdItemList")
			{
                // The product list reports set no group-tree options, so the viewer keeps the
                // designer state. They take the item range, the suppressed-items flag and the sort
                // order.
                RPE_PrdItemList rptMtnItemList = new RPE_PrdItemList();
                rptMtnItemList.ProgramItemId = this.programItemId;
                if (itemRangeBy == "I")
                {
                    rptMtnItemList.FromItemCode = this.FromItemCode;
                    rptMtnItemList.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rptMtnItemList.FromTradeName = this.FromTradeName;
                    rptMtnItemList.ToTradeName = this.ToTradeName;
                }
                rptMtnItemList.IsShowSuppressItems = this.isShowSuppressItems;
                rptMtnItemList.ReportOrderBy = this.reportOrderBy;                
                this.crViewer1.ReportSource = rptMtnItemList.GetReportSource();
			}
            
			if (rpeName == "RPE_PrdItemUnitDataList")
			{
                RPE_PrdItemUnitDataList rptMtnItemUnit = new RPE_PrdItemUnitDataList();
                rptMtnItemUnit.ProgramItemId = this.programItemId;
                if (itemRangeBy == "I")
                {
                    rptMtnItemUnit.FromItemCode = this.FromItemCode;
                    rptMtnItemUnit.ToItemCode = this.ToItemCode;
                }
                else
                {
                    rptMtnItemUnit.FromTradeName = this.FromTradeName;
                    rptMtnItemUnit.ToTradeName = this.ToTradeName;
                }
                rptMtnItemUnit.IsShowSuppressItems = this.isShowSuppressItems;
                rptMtnItemUnit.ReportOrderBy = this.reportOrderBy;
                this.crViewer1.ReportSource = rptMtnItemUnit.GetReportSource();
			}
            
			if (rpeName == "RPE_PrdExpire")
			{
                // Takes only the program item id, with no date or filter.
                RPE_PrdExpire rptMtnPrExp = new RPE_PrdExpire();
                rptMtnPrExp.ProgramItemId = this.programItemId;
                this.crViewer1.ReportSource = rptMtnPrExp.GetReportSource();
			}
            
            if (rpeName == "RPE_PrdExpireNearly")
			{
                // Reads the value through the ToDateTime property, which returns the same
                // toDateTime field the other reports use.
                RPE_PrdExpireNearly rptMtnPrExpNy = new RPE_PrdExpireNearly();
                rptMtnPrExpNy.ProgramItemId = this.programItemId;
                rptMtnPrExpNy.ToDateTime = this.ToDateTime;
                this.crViewer1.ReportSource = rptMtnPrExpNy.GetReportSource();
			}
            
            if (rpeName == "RPE_PrdItem_ByGenericName")
            {
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // Shows the group tree and limits the list by SelectedIds.
                RPE_PrdItem_ByGenericName rptMtnPrd_ByGen = new RPE_PrdItem_ByGenericName();
                rptMtnPrd_ByGen.ProgramItemId = this.programItemId;
                rptMtnPrd_ByGen.SelectedIds = selectedIds;
                this.crViewer1.ReportSource = rptMtnPrd_ByGen.GetReportSource();
            }
            
			if (rpeName == "RPE_PrdReorder")
			{
                RPE_PrdReorder rptMtnPrdR = new RPE_PrdReorder();
                rptMtnPrdR.ProgramItemId = this.programItemId;
                this.crViewer1.ReportSource = rptMtnPrdR.GetReportSource();
			}
            
            if (rpeName == "RPE_PrdNoSale")
			{
                // Takes a single start date, fromDateTime, and no end date.
                RPE_PrdNoSale rptMtnPrdNoSl = new RPE_PrdNoSale();
			    rptMtnPrdNoSl.ProgramItemId = this.programItemId;
				rptMtnPrdNoSl.FromDateTime = this.fromDateTime;
				this.crViewer1.ReportSource = rptMtnPrdNoSl.GetReportSource();
			}
            
            if (rpeName == "RPE_PrdTopProfit")
			{
                // Combines the start date with numberOfItems, which is 0 if never set.
                RPE_PrdTopProfit rptMtnPrdTpPft = new RPE_PrdTopProfit();
			    rptMtnPrdTpPft.ProgramItemId = this.programItemId;
				rptMtnPrdTpPft.FromDateTime = this.fromDateTime;
                rptMtnPrdTpPft.NumberOfItems = this.numberOfItems;
				this.crViewer1.ReportSource = rptMtnPrdTpPft.GetReportSource();
            }
            
            if (rpeName == "RPE_FinDetailCreditor")
            {
                // The creditor and debtor reports take only the program item id.
                RPE_FinDetailCreditor rptFinDtCd = new RPE_FinDetailCreditor();
                rptFinDtCd.ProgramItemId = this.programItemId;
                this.crViewer1.ReportSource = rptFinDtCd.GetReportSource();
            }
            
            if (rpeName == "RPE_FinSummaryCreditor")
            {
                RPE_FinSummaryCreditor rptFinSumCd = new RPE_FinSummaryCreditor();
                rptFinSumCd.ProgramItemId = this.programItemId;
                this.crViewer1.ReportSource = rptFinSumCd.GetReportSource();
            }
            
            if (rpeName == "RPE_FinDetailDebtor")
            {
                RPE_FinDetailDebtor rptFinDtDb = new RPE_FinDetailDebtor();
                rptFinDtDb.ProgramItemId = this.programItemId;
                this.crViewer1.ReportSource = rptFinDtDb.GetReportSource();
            }
            
            if (rpeName == "RPE_FinSummaryDebtor")
            {
                RPE_FinSummaryDebtor rptFinSumDb = new RPE_FinSummaryDebtor();
                rptFinSumDb.ProgramItemId = this.programItemId;
                this.crViewer1.ReportSource = rptFinSumDb.GetReportSource();
            }
            
            if (rpeName == "RPE_FinDetailPay")
            {
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // Payment and receipt details show the group tree and take SelectedIds with the
                // date range.
                RPE_FinDetailPay rptFinDtPyb = new RPE_FinDetailPay();
                rptFinDtPyb.ProgramItemId = this.programItemId;
                rptFinDtPyb.SelectedIds = selectedIds;
                rptFinDtPyb.FromDateTime = this.fromDateTime;
                rptFinDtPyb.ToDateTime = this.toDateTime;
                this.crViewer1.ReportSource = rptFinDtPyb.GetReportSource();
            }
            
            if (rpeName == "RPE_FinDetailReceipt")
            {
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                RPE_FinDetailReceipt rptFinDtRc = new RPE_FinDetailReceipt();
                rptFinDtRc.ProgramItemId = this.programItemId;
                rptFinDtRc.SelectedIds = selectedIds;
                rptFinDtRc.FromDateTime = this.fromDateTime;
                rptFinDtRc.ToDateTime = this.toDateTime;
                this.crViewer1.ReportSource = rptFinDtRc.GetReportSource();
            }
            
            if (rpeName == "RPE_FinVatPur")
            {
                // The VAT reports take month and year instead of DateTime values.
                RPE_FinVatPur rptFinVtPur = new RPE_FinVatPur();
                rptFinVtPur.ProgramItemId = this.programItemId;
                rptFinVtPur.MonthOf = this.monthOf;
                rptFinVtPur.YearOf = this.yearOf;
                this.crViewer1.ReportSource = rptFinVtPur.GetReportSource();
            }
            
            if (rpeName == "RPE_FinVatSale")
            {
                RPE_FinVatSale rptFinVtSal = new RPE_FinVatSale();
                rptFinVtSal.ProgramItemId = this.programItemId;
                rptFinVtSal.MonthOf = this.monthOf;
                rptFinVtSal.YearOf = this.yearOf;
                this.crViewer1.ReportSource = rptFinVtSal.GetReportSource();
            }
            
            if (rpeName == "RPE_FinDetailCashDraw")
            {
                this.crViewer1.DisplayGroupTree = true;
                this.crViewer1.ShowGroupTreeButton = true;

                // Cash-draw detail follows the payment pattern: SelectedIds plus the date range,
                // with the group tree shown.
                RPE_FinDetailCashDraw rptFinCashDwDt = new RPE_FinDetailCashDraw();
                rptFinCashDwDt.ProgramItemId = this.programItemId;
                rptFinCashDwDt.SelectedIds = selectedIds;
                rptFinCashDwDt.FromDateTime = this.fromDateTime;
                rptFinCashDwDt.ToDateTime = this.toDateTime;
                this.crViewer1.ReportSource = rptFinCashDwDt.GetReportSource();
            }
            
			// Tested against directReportName, not rpeName, and after all rpeName blocks. If both
			// a name lookup and a direct name match, this later assignment replaces the earlier
			// source. These reports receive no program item id or parameters.
			if(directReportName == "RPE_InfoAlertPrdExpire")
			{
                RPE_InfoAlertPrdExpire rptInfoAlrPrExp = new RPE_InfoAlertPrdExpire();
                this.crViewer1.ReportSource = rptInfoAlrPrExp.GetReportSource();
			}
            
			// The second direct report follows the same rule: built with no inputs, and it
			// replaces any source set above when the name matches.
			if(directReportName == "RPE_InfoAlertReorder")
			{
                RPE_InfoAlertReorder rptInfoAlrReOd = new RPE_InfoAlertReorder();
                this.crViewer1.ReportSource = rptInfoAlrReOd.GetReportSource();
			}
		}
    }
}
