/*
 * Wraps an embedded Crystal Reports layout as a typed ReportClass and provides a cached component
 * that builds it on demand. The report class fixes the embedded resource name and exposes the
 * layout's seven sections by position, so callers can reach them without looking them up by name.
 * The cached wrapper implements ICachedReport, and the report engine gets a fresh report instance
 * from it through CreateReport, which copies the component's designer site onto the new document.
 * Caching is always on with the library's default timeout, and no custom cache key is produced.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;

namespace BradeLix
{
	public class CR_InvDetailOnhand_WithCost_ByItem : ReportClass
	{
		public CR_InvDetailOnhand_WithCost_ByItem() {}

		/// <summary>
		/// The setters on these overrides throw away whatever is assigned, so the embedded resource
		/// identity cannot change at run time.
		/// </summary>
		public override string ResourceName
		{
			get { return "CR_InvDetailOnhand_WithCost_ByItem.rpt"; }
			set { /* Do nothing */ }
		}

		public override bool NewGenerator
		{
			get { return true; }
			set { /* Do nothing */ }
		}

		public override string FullResourceName
		{
			// This namespace-qualified name has to match the manifest name of the embedded .rpt
			// resource for the layout to load.
			get { return "BradeLix.CR_InvDetailOnhand_WithCost_ByItem.rpt"; }
			set { /* Do nothing */ }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			// The section properties index by position, so reordering sections in the layout
			// changes what each property returns without any error.
			get { return ReportDefinition.Sections[0]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2
		{
			get { return ReportDefinition.Sections[1]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupHeaderSection1
		{
			get { return ReportDefinition.Sections[2]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3
		{
			get { return ReportDefinition.Sections[3]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section GroupFooterSection1
		{
			get { return ReportDefinition.Sections[4]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get { return ReportDefinition.Sections[5]; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5
		{
			get { return ReportDefinition.Sections[6]; }
		}
	}

	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedCR_InvDetailOnhand_WithCost_ByItem : Component, CrystalDecisions.ReportSource.ICachedReport
	{
		public CachedCR_InvDetailOnhand_WithCost_ByItem() {}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get { return true; }
			set { /* Do nothing */ }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			// Returning false means each report built from this cache entry keeps its own database
			// logon information instead of sharing it.
			get { return false; }
			set { /* Do nothing */ }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get { return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT; }
			set { /* Do nothing */ }
		}

		public virtual ReportDocument CreateReport()
		{
			CR_InvDetailOnhand_WithCost_ByItem rpt = new CR_InvDetailOnhand_WithCost_ByItem();
			rpt.Site = this.Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// A null key leaves the cache key to the report engine, so nothing from the request is
			// added to it.
			string key = null;
			return key;
		}
	}

}
