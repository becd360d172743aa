/*
 * Wraps an embedded Crystal Reports definition as a typed report class, plus a component that
 * hands out new instances of it for caching. CR_PrdItemUnitDataList points the report engine at
 * its .rpt resource through ResourceName and FullResourceName. It also exposes the first five
 * sections of the definition by position. CachedCR_PrdItemUnitDataList implements ICachedReport:
 * CreateReport builds a fresh report that shares the component's Site, while its cache properties
 * return fixed values and ignore assignments.
 */
using System.Drawing;
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;

namespace BradeLix
{
using System;
using System.Drawing;public class CR_PrdItemUnitDataList : CrystalDecisions.CrystalReports.Engine.ReportClass
{
	public CR_PrdItemUnitDataList()
	{
	}
	
	#region overriden properties
	/// <summary>
	/// The setter is empty and the getter returns a constant, so assigning a different resource
	/// name has no effect.
	/// </summary>
	public override string ResourceName
	{
		get
		{
			return "CR_PrdItemUnitDataList.rpt";
		}
		set
		{
			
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
			
		}
	}
	
	/// <summary>
	/// This is the namespace-qualified name the engine uses to find the embedded .rpt, so it has to
	/// change if the namespace or file name changes.
	/// </summary>
	public override string FullResourceName
	{
		get
		{
			return "BradeLix.CR_PrdItemUnitDataList.rpt";
		}
		set
		{
			
		}
	}
	#endregion
	
	#region Section 相關屬性/方法
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.CrystalReports.Engine.Section Section1
	{
		get
		{
			
			// Section1 to Section5 map to positions 0 to 4 of the report's section collection, so
			// they depend on the section order saved in the .rpt file, not on section names.
			return this.ReportDefinition.Sections[0];
		}
	}
	
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.CrystalReports.Engine.Section Section2
	{
		get
		{
			
			return this.ReportDefinition.Sections[1];
		}
	}
	
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.CrystalReports.Engine.Section Section3
	{
		get
		{
			
			return this.ReportDefinition.Sections[2];
		}
	}
	
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.CrystalReports.Engine.Section Section4
	{
		get
		{
			
			return this.ReportDefinition.Sections[3];
		}
	}
	
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	public CrystalDecisions.CrystalReports.Engine.Section Section5
	{
		get
		{
			
			return this.ReportDefinition.Sections[4];
		}
	}
	#endregion
}
[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
public class CachedCR_PrdItemUnitDataList : System.ComponentModel.Component, ICachedReport
{
	#region Constructor
	public CachedCR_PrdItemUnitDataList()
	{
	}
	#endregion
	
	#region ICachedReport Members
	
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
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
	
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
	public virtual bool ShareDBLogonInfo
	{
		get
		{
			// Reports made by this component always declare that they do not share database logon
			// info; setting the property does nothing.
			return false;
		}
		set
		{
			
		}
	}
	
	[System.ComponentModel.Browsable(false)]
	[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
	public virtual System.TimeSpan CacheTimeOut
	{
		get
		{
			// The timeout is always the library's default constant; the empty setter discards any
			// other value.
			return CachedReportConstants.DEFAULT_TIMEOUT;
		}
		set
		{
			
		}
	}
	
	public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
	{
		CR_PrdItemUnitDataList rpt = new CR_PrdItemUnitDataList();
		// Passing on the Site puts the new report in the same container as this component.
		rpt.Site = this.Site;
		return rpt;
	}


	public virtual string GetCustomizedCacheKey(RequestContext request)
	{
		// No request-specific cache key is built; the method always returns null.
		string key = null;
		
		return key;
	}
	#endregion
}

}
