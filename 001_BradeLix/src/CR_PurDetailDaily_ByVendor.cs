/*
 * Wraps the embedded Crystal Reports layout CR_PurDetailDaily_ByVendor.rpt as a typed ReportClass.
 * Code can then create the report with new and reach its sections by name instead of by index. The
 * resource name properties tell the engine where to load the layout, and their setters do nothing.
 * Each section property returns a fixed position in ReportDefinition.Sections, so the properties
 * stay correct only while the layout keeps its seven sections in this order.
 */
using System.ComponentModel;
using System.Drawing.Printing;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace BradeLix
{	
	/// <summary>
	/// Summary description for CR_PurDetailDaily_ByVendor.
	/// </summary>
	public class CR_PurDetailDaily_ByVendor : ReportClass
	{
		public CR_PurDetailDaily_ByVendor()
		{
		}
		public override string ResourceName
		{
			get { return "CR_PurDetailDaily_ByVendor.rpt";}
			set { }
		}
		public override bool NewGenerator
		{
			get { return true;}
			set { }
		}
		public override string FullResourceName
		{
			// Namespace-qualified form of ResourceName; both name the same .rpt.
			get { return "BradeLix.CR_PurDetailDaily_ByVendor.rpt";}
			set { }
		}

		#region Available Sections

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			// Index 0 is the first section of the layout; the properties below step through
			// indexes 1 to 6.
			get { return ReportDefinition.Sections[0]; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
				public Section Section2
		{
			get { return ReportDefinition.Sections[1]; }
		}
	
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
				public Section GroupHeaderSection1
		{
			get { return ReportDefinition.Sections[2]; }
		}
	
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
				public Section Section3
		{
			get { return ReportDefinition.Sections[3]; }
		}
	
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
				public Section GroupFooterSection1
		{
			get { return ReportDefinition.Sections[4]; }
		}
	
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
				public Section Section4
		{
			get { return ReportDefinition.Sections[5]; }
		}
	
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
				public Section Section5
		{
			get { return ReportDefinition.Sections[6]; }
		}
		#endregion

	}
}
