/*
 * Wraps an embedded Crystal Reports layout as a typed report class that runs through the
 * CrystalDecisions ReportClass engine. The resource name properties point the engine at the .rpt
 * stored in the assembly. The section properties give typed access to that layout's sections by
 * their position.
 */
namespace BradeLix
{
	using System.ComponentModel;
	using CrystalDecisions.CrystalReports.Engine;

	public class CR_PurDetailDaily_ByItem : ReportClass
	{
		
		public CR_PurDetailDaily_ByItem() : base()
		{
		}
		
	 
		/// <summary>
		/// This setter, and the setters of the other overridden properties, ignore the assigned
		/// value, so the resource names and the generator flag stay fixed whatever a caller or the
		/// designer writes.
		/// </summary>
		public override string ResourceName 
		{
			get
			{
				return "CR_PurDetailDaily_ByItem.rpt";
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
		
		public override string FullResourceName 
		{
			get
			{
				return "BradeLix.CR_PurDetailDaily_ByItem.rpt";
			}
			set
			{
				// do nothing
			}
		}
		
		
    /// <summary>
    /// Each section property returns the section at a fixed index of ReportDefinition.Sections,
    /// from 0 to 6 in order, so these indices must follow the section order inside the .rpt. If the
    /// layout gains, loses or reorders sections, a property returns a different section or an index
    /// out of range. The attributes keep these properties out of the property grid and out of
    /// designer-generated code.
    /// </summary>
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section1
    {
      get
      {
        return ReportDefinition.Sections[0];
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section2
    {
      get
      {
        return ReportDefinition.Sections[1];
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public CrystalDecisions.CrystalReports.Engine.Section GroupHeaderSection1
    {
      get
      {
        return ReportDefinition.Sections[2];
      }
    }


    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public CrystalDecisions.CrystalReports.Engine.Section Section3
    {
      get
      {
        return ReportDefinition.Sections[3];
      }
    }


    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public CrystalDecisions.CrystalReports.Engine.Section GroupFooterSection1
    {
      get
      {
        return ReportDefinition.Sections[4];
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section4
    {
      get
      {
        return ReportDefinition.Sections[5];
      }
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public CrystalDecisions.CrystalReports.Engine.Section Section5
    {
      get
      {
        return ReportDefinition.Sections[6];
      }
    }
  }
}
