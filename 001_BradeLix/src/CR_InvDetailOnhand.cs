/*
 * Binds the embedded layout CR_InvDetailOnhand.rpt to a typed Crystal Reports document and exposes
 * its five sections as Section1 to Section5. CachedCR_InvDetailOnhand implements ICachedReport for
 * a caching host. CreateReport builds a new CR_InvDetailOnhand and passes on the component's Site,
 * while fixed getters report it as cacheable, with no shared database logon and the default
 * timeout. Assignments to the overridden properties are ignored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.Shared;   
using CrystalDecisions.ReportSource;   
using CrystalDecisions.CrystalReports.Engine;   
            
namespace BradeLix {
/// <summary>
///	Summary description for CR_InvDetailOnhand.
/// </summary>
public class CR_InvDetailOnhand : CrystalDecisions.CrystalReports.Engine.ReportClass
{
    public CR_InvDetailOnhand() {
    }
    
    /// <summary>
    /// The empty setter keeps the embedded .rpt name constant whatever a caller assigns.
    /// </summary>
    public override string ResourceName
    {
        get
        {
            return "CR_InvDetailOnhand.rpt";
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
    /// This is the namespace-qualified form of the same .rpt name, so it must stay in step with
    /// ResourceName and the BradeLix namespace.
    /// </summary>
    public override string FullResourceName
    {
        get
        {
            return "BradeLix.CR_InvDetailOnhand.rpt";
        }
        set
        {
            // do nothing
        }
    }

    /// <summary>
    /// Sections are fetched by position, from Section1 at index 0 through Section5 at index 4. A
    /// layout with a different section order or count changes these mappings.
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
    public CrystalDecisions.CrystalReports.Engine.Section Section3 {
        get { return this.ReportDefinition.Sections[2]; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section4 {
        get { return this.ReportDefinition.Sections[3]; }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section5 {
        get { return this.ReportDefinition.Sections[4]; }
    }

}
 
/// <summary>
///	Summary description for CachedCR_InvDetailOnhand.
/// </summary>
[System.Drawing.ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
public class CachedCR_InvDetailOnhand : Component, ICachedReport
{
    public CachedCR_InvDetailOnhand() 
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
            // False is returned whatever is assigned, so database logon information is not shared.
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
            return CachedReportConstants.DEFAULT_TIMEOUT;
        }
        set
        {}
    }

    public virtual ReportDocument CreateReport()
    {
        CR_InvDetailOnhand rpt = new CR_InvDetailOnhand();
        // Hands the component's Site to the new report so it lives in the same container; each
        // call yields a new instance.
        rpt.Site = this.Site;
        return rpt;
    }

    public virtual string GetCustomizedCacheKey(RequestContext request)
    {
        // Returns null, so no custom key is supplied for the request.
        string key = null;
        return key;
    }
}
}
