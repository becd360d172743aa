/*
 * Cache-aware factory component through which the Crystal Reports caching layer obtains
 * CR_Sale2556Ky10 instances. It marks the report cacheable, does not share database logon info and
 * uses the library's default timeout. Every setter ignores the assigned value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace BradeLix
{
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedCR_Sale2556Ky10 : Component, ICachedReport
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
			get
			{
				return false;
			}
			set
			{
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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
		/// Creates a fresh report on every call and gives it the same Site as this component.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			ReportDocument reportDocument = new CR_Sale2556Ky10();
			reportDocument.Site = base.Site;
			return reportDocument;
		}

		/// <summary>
		/// Returns null whatever the request, so no request-specific cache key is supplied.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			return null;
		}
	}
}
