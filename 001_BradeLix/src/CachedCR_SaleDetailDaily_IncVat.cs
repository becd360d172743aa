/*
 * Supplies CR_SaleDetailDaily_IncVat reports to a report cache through ICachedReport. Caching is
 * on, database logon sharing is off, and the cache timeout is the library default. The property
 * setters are empty, so these settings cannot be changed at run time.
 */
namespace BradeLix {
    using System;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    using CrystalDecisions.CrystalReports.Engine;
    using System.ComponentModel;
    using System.Drawing;
    
    
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCR_SaleDetailDaily_IncVat : System.ComponentModel.Component, CrystalDecisions.ReportSource.ICachedReport {
	public CachedCR_SaleDetailDaily_IncVat() {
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
	/// A new report object is created on each call rather than reused. It is given this component's
	/// Site, so it shares the same container context.
	/// </summary>
	public virtual ReportDocument CreateReport() {
	    CR_SaleDetailDaily_IncVat rpt = new CR_SaleDetailDaily_IncVat();
	    rpt.Site = this.Site;
	    return rpt;
	}
	
	/// <summary>
	/// The request is not examined. Null is always returned, so no per-request key is added by this
	/// class.
	/// </summary>
	public virtual string GetCustomizedCacheKey(RequestContext request) {
	    string key = null;
	    return key;
	}
    }
}
