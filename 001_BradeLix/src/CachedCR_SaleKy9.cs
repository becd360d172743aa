/*
 * Implements ICachedReport for CR_SaleKy9: CreateReport builds a new report carrying this
 * component's Site, and the fixed properties mark it cacheable, with unshared logon and the
 * default timeout. The empty setters ignore any assignment to those properties.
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
	public class CachedCR_SaleKy9 : Component, ICachedReport
	{
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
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

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool ShareDBLogonInfo
		{
            get { return false; }
			set
			{
			}
		}

		/// <summary>
		/// The timeout comes from CachedReportConstants.DEFAULT_TIMEOUT, the same value each of the
		/// cached report wrappers above returns.
		/// </summary>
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

		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
		{
			CR_SaleKy9 report = new CR_SaleKy9();
			((Component)report).Site = base.Site;
			return report;
		}

		/// <summary>
		/// No per-request cache key: this always returns null.
		/// </summary>
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			string result = null;
			return result;
		}

		public CachedCR_SaleKy9()
		{
		}
	}
}
