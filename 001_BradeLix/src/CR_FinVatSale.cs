/*
 * Wraps an embedded Crystal Reports definition as a typed report class. The resource-name
 * overrides point the engine at the "BradeLix.CR_FinVatSale.rpt" resource, and Section1 to
 * Section5 give typed access to its sections by position. Every setter is empty, so any value
 * assigned to these properties is ignored.
 */
using System.ComponentModel;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

namespace BradeLix
{
    public class CR_FinVatSale : ReportClass
    {
		public CR_FinVatSale() {}
		public override string ResourceName {
			get { return "CR_FinVatSale.rpt"; }
			set {}
		}

		public override bool NewGenerator {
			get { return true; }
			set {}
		}

		public override string FullResourceName {
			get { return "BradeLix.CR_FinVatSale.rpt"; }
			set {}
		}

		/// <summary>
		/// Section1 to Section5 map to ReportDefinition.Sections indexes 0 to 4 in order. They are
		/// hidden from the designer's property grid and from designer serialization.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section1 {
			get { return this.ReportDefinition.Sections[0]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section2 {
			get { return this.ReportDefinition.Sections[1]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section3 {
			get { return this.ReportDefinition.Sections[2]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section4 {
			get { return this.ReportDefinition.Sections[3]; }
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Section Section5 {
			get { return this.ReportDefinition.Sections[4]; }
		}
		
    }
}
