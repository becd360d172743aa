/*
 * Implements ICachedReport so the Crystal Reports cache can create
 * CR_SaleSummaryDateRange_ByCustomer reports on demand. Caching is switched on, database logon
 * info is not shared, and the timeout is CachedReportConstants.DEFAULT_TIMEOUT. These values are
 * hard-coded, and the setters drop anything written to them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

using CrystalDecisions;
using CrystalDecisions.CrystalReports;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace BradeLix
{
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedCR_SaleSummaryDateRange_ByCustomer : System.ComponentModel.Component, ICachedReport
	{
		#region  Constructors.
		
		public CachedCR_SaleSummaryDateRange_ByCustomer()
		{
		}
		#endregion  Constructors.
		
	
		#region  ICachedReport Members

		[Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable { get { return true; } set { return; } }

		[Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo { get { return false; } set { return; } }

		[Browsable(false), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut { get { return CachedReportConstants.DEFAULT_TIMEOUT; } set { return; } }

		public virtual ReportDocument CreateReport() 
		{
		    // Each call returns a separate report object carrying this component's Site.
		    CR_SaleSummaryDateRange_ByCustomer rpt = new CR_SaleSummaryDateRange_ByCustomer();

            rpt.Site = this.Site;
            return rpt;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// Whatever the request holds, the returned key is null.
			string key = null;
			return key;
		}

		#endregion
	}
}
