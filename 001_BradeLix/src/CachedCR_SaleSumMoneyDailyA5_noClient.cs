using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace BradeLix
{
	/// <summary>
	/// Cached wrapper for the daily A5 sales money report without client data.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedCR_SaleSumMoneyDailyA5_noClient : Component, ICachedReport
	{
		public CachedCR_SaleSumMoneyDailyA5_noClient()
		{
		}
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set{}
		}
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				// Database logon is not shared between cached instances.
				return false;
			}
			set{}
		}
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set{}
		}
		public virtual ReportDocument CreateReport()
		{
			// The report takes this component's Site so it joins the same container.
			CR_SaleSumMoneyDailyA5_noClient report = new CR_SaleSumMoneyDailyA5_noClient();
			report.Site = this.Site;

			return report;
		}
		
		/// <summary>
		/// Returning null keeps the cache's default key; a custom key would split cached copies per
		/// request.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string key = null;            

			// The key is defaulted to null that indicates that the report request does not use any customized cache key.
			// Users should override this method when they want to use their own customized cache key.
			return key;
		}
	}
}
