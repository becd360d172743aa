/*
 * A component that lets a cache-aware Crystal Reports host create CR_FinVatSale reports and cache
 * them. CreateReport builds a new report and passes this component's Site on to it. The fixed
 * properties mark the report as cacheable with the default timeout and no shared logon info.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedCR_FinVatSale : Component, ICachedReport
	{
		
		public CachedCR_FinVatSale()
		{
		}
		
		/// <summary>
		/// The setters on these three properties discard any assigned value, so the getters always
		/// return their fixed result.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable {
			get { return true; }
			set {}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool ShareDBLogonInfo {
			get { return false; }
			set {}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut {
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set {}
		}
		
		public virtual ReportDocument CreateReport()
		{
			CR_FinVatSale rpt = new CR_FinVatSale();
			rpt.Site = Site;
			return rpt;
		}
		
		/// <summary>
		/// Always returns null, so no request-specific cache key is supplied.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;
			return key;
		}
	}
	
}
