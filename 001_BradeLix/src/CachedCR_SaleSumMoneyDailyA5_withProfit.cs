using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace BradeLix
{
	/// <summary>
	/// Cached wrapper for the daily A5 sales money report with profit.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedCR_SaleSumMoneyDailyA5_withProfit : Component, ICachedReport
	{
		public CachedCR_SaleSumMoneyDailyA5_withProfit()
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
				// Each report instance keeps its own database logon instead of sharing one.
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
			// The new report gets the component's Site so it is hosted in the same design
			// container.
			CR_SaleSumMoneyDailyA5_withProfit report = new CR_SaleSumMoneyDailyA5_withProfit();
			report.Site = this.Site;

			return report;
		}
		
		/// <summary>
		/// A null key makes the cache use its default key for each request.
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
