/*
 * Exposes CR_PurDetailDaily_ByItem to a Crystal Reports cache via ICachedReport, with fixed
 * settings: cacheable, no shared database logon, and the default timeout from
 * CachedReportConstants. The property setters do nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace BradeLix
{
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedCR_PurDetailDaily_ByItem : Component, ICachedReport
	{
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			set
			{
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
            // Always false; logon information is not shared, and the empty setter cannot change
            // that.
            get { return false; }
			set
			{
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{
			}
		}

		/// <summary>
		/// Returns a fresh report instance on each call, sharing this component's Site.
		/// </summary>
		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			CR_PurDetailDaily_ByItem report = new CR_PurDetailDaily_ByItem();
			((Component)report).Site = base.Site;
			return report;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string result = null;
			return result;
		}

		public CachedCR_PurDetailDaily_ByItem()
		{
		}
	}
}
