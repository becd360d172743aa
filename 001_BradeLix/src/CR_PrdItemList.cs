/*
 * Gives typed access to a Crystal Reports definition. The ReportClass base uses ResourceName and
 * FullResourceName to find the .rpt resource, and the five Section properties return sections of
 * the loaded definition by position. Every setter here is empty, so assigning any of these
 * properties has no effect.
 */
using System.ComponentModel;
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
	public class CR_PrdItemList : ReportClass
	{
		public override string ResourceName
		{
			get
			{
				// Bare file name of the report; FullResourceName below adds the BradeLix namespace
				// prefix to the same name.
				return "CR_PrdItemList.rpt";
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

		public override string FullResourceName
		{
			get
			{
				return "BradeLix.CR_PrdItemList.rpt";
			}
			set
			{
			}
		}

		/// <summary>
		/// Browsable(false) and Hidden keep these section accessors out of the property grid and
		/// out of designer-generated code; Section1 to Section5 map to indexes 0 to 4.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return base.ReportDefinition.Sections[0];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return base.ReportDefinition.Sections[1];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return base.ReportDefinition.Sections[2];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return base.ReportDefinition.Sections[3];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5
		{
			get
			{
				return base.ReportDefinition.Sections[4];
			}
		}

		public CR_PrdItemList()
		{
		}
	}
}
