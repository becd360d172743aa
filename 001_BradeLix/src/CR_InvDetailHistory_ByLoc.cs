/*
 * Binds the embedded layout CR_InvDetailHistory_ByLoc.rpt to a typed Crystal Reports document and
 * exposes its seven sections by position. CachedCR_InvDetailHistory_ByLoc lets a caching report
 * host use it through ICachedReport. CreateReport builds a fresh report that carries the
 * component's Site, and fixed getters declare it cacheable, with the shared default timeout and no
 * shared database logon. Every overridden setter discards its value, so assignment cannot change
 * any of these settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.Shared;   
using CrystalDecisions.ReportSource;   
using CrystalDecisions.CrystalReports.Engine;   
            
namespace BradeLix {
/// <summary>
///	Summary description for CR_InvDetailHistory_ByLoc.
/// </summary>
public class CR_InvDetailHistory_ByLoc : CrystalDecisions.CrystalReports.Engine.ReportClass
{
    public CR_InvDetailHistory_ByLoc() {
    }
    
    /// <summary>
    /// Short name of the embedded .rpt layout; the empty setter keeps it fixed.
    /// </summary>
    public override string ResourceName
    {
        get
        {
            return "CR_InvDetailHistory_ByLoc.rpt";
        }
        set
        {
            // do nothing
        }
    }
    
    public override bool NewGenerator
    {
        get
        {
            return true;
        }
        set
        {
            // do nothing
        }
    }

    /// <summary>
    /// Namespace-qualified form of ResourceName. If the .rpt file or the BradeLix namespace is
    /// renamed, both strings must change together.
    /// </summary>
    public override string FullResourceName
    {
        get
        {
            return "BradeLix.CR_InvDetailHistory_ByLoc.rpt";
        }
        set
        {
            // do nothing
        }
    }

    /// <summary>
    /// Each accessor reads ReportDefinition.Sections by index: Section1 is 0, GroupHeaderSection1
    /// is 2 and GroupFooterSection1 is 4. Adding, removing or reordering sections in the .rpt
    /// changes what each property returns.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section1 {
        get { return this.ReportDefinition.Sections[0]; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section2 {
        get { return this.ReportDefinition.Sections[1]; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1 {
        get { return this.ReportDefinition.Sections[2]; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section3 {
        get { return this.ReportDefinition.Sections[3]; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1 {
        get { return this.ReportDefinition.Sections[4]; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section4 {
        // Section4 and Section5 use indexes 5 and 6, so the layout must hold at least seven
        // sections for every accessor to resolve.
        get { return this.ReportDefinition.Sections[5]; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section5 {
        get { return this.ReportDefinition.Sections[6]; }
    }

}
 
/// <summary>
///	Summary description for CachedCR_InvDetailHistory_ByLoc.
/// </summary>
[System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
public class CachedCR_InvDetailHistory_ByLoc : Component, ICachedReport
{
    public CachedCR_InvDetailHistory_ByLoc() 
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
        set
        {}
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
        {}
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual TimeSpan CacheTimeOut
    {
        get
        {
            // Uses the shared CachedReportConstants.DEFAULT_TIMEOUT rather than a value specific
            // to this report.
            return CachedReportConstants.DEFAULT_TIMEOUT;
        }
        set
        {}
    }

    public virtual ReportDocument CreateReport()
    {
        CR_InvDetailHistory_ByLoc rpt = new CR_InvDetailHistory_ByLoc();
        // Copying Site puts the new report in the same container as this component; every call
        // returns a separate instance.
        rpt.Site = this.Site;
        return rpt;
    }

    public virtual string GetCustomizedCacheKey(RequestContext request)
    {
        // A null key means no request-specific cache key is supplied.
        string key = null;
        return key;
    }
}
}
