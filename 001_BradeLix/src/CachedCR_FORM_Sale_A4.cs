/*
 * Lets a report cache build CR_FORM_Sale_A4 documents on request. It does this by implementing
 * ICachedReport as a component: caching is allowed, database logon details are not shared between
 * instances, and the default cache timeout applies. Each property setter ignores its value.
 */
namespace BradeLix {
    using System;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using System.Drawing;
    
    
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCR_FORM_Sale_A4 : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
	public CachedCR_FORM_Sale_A4() {
	}
	
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool IsCacheable {
	    get {
		return true;
	    }
	    set {
	    }
	}
	
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual bool ShareDBLogonInfo {
	    get {
		return false;
	    }
	    set {
	    }
	}
	
	[Browsable(false)]
	[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public virtual System.TimeSpan CacheTimeOut {
	    get {
		return CachedReportConstants.DEFAULT_TIMEOUT;
	    }
	    set {
	    }
	}
	
	/// <summary>
	/// Every call returns a fresh report instance. The component's Site is copied onto it, so the
	/// report sits in the same designer container as this component.
	/// </summary>
	public virtual ReportDocument CreateReport() {
	    CR_FORM_Sale_A4 rpt = new CR_FORM_Sale_A4();
	    rpt.Site = this.Site;
	    return rpt;
	}
	
	/// <summary>
	/// Returns null for every request, so this class supplies no custom cache key of its own.
	/// </summary>
	public virtual string GetCustomizedCacheKey(RequestContext request) {
	    string key = null;
	    return key;
	}
    }
}
