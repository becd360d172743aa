/*
 * Typed Crystal Reports wrapper for the embedded report CR_Sale2556Ky10.rpt, exposing its seven
 * sections as named properties. The resource-name and generator properties return fixed values,
 * and their setters discard whatever is assigned. Each section property reads
 * ReportDefinition.Sections by position, so the names are only right while the .rpt keeps its
 * section order.
 */
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
	public class CR_Sale2556Ky10 : ReportClass
	{
		public CR_Sale2556Ky10()
		{
		}

		public override string ResourceName
		{
			get
			{
				return "CR_Sale2556Ky10.rpt";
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
				return "BradeLix.CR_Sale2556Ky10.rpt";
			}
			set
			{
			}
		}

		/// <summary>
		/// Index 0 of the report's section list; the getters below continue up to index 6, so
		/// GroupHeaderSection1 is index 2, Section3 is index 3 and GroupFooterSection1 is index 4.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section1
		{
			get
			{
				return this.ReportDefinition.Sections[0];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section GroupHeaderSection1
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section GroupFooterSection1
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[5];
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public Section Section5
		{
			get
			{
				return this.ReportDefinition.Sections[6];
			}
		}
	}
}
