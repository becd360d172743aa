/*
 * Cache-aware factory component through which the Crystal Reports caching layer obtains
 * CR_FORM_Sale_A5_Min instances. It marks the report cacheable, does not share database logon info
 * and uses the library's default timeout. Every setter ignores the assigned value.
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
	public class CachedCR_FORM_Sale_A5_Min : Component, ICachedReport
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
		/// Builds a new report object on each call and passes on this component's Site.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			ReportDocument reportDocument = new CR_FORM_Sale_A5_Min();
			reportDocument.Site = base.Site;
			return reportDocument;
		}

		/// <summary>
		/// Returns null for every request, so no request-specific cache key is supplied.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			return null;
		}
	}
}
