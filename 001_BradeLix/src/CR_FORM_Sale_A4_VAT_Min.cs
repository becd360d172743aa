#pragma warning disable 1591

namespace BradeLix
{
	/// <summary>
	/// Crystal Report CR_FORM_Sale_A4_VAT_Min.
	/// </summary>
	public class CR_FORM_Sale_A4_VAT_Min : global::CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public CR_FORM_Sale_A4_VAT_Min()
		{
		}

		public override string ResourceName
		{
			get
			{
				return "CR_FORM_Sale_A4_VAT_Min.rpt";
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
				return "BradeLix.CR_FORM_Sale_A4_VAT_Min.rpt";
			}
			set
			{
			}
		}

		/// <summary>
		/// Only one section is exposed: Section2 reads index 1, and every other section is
		/// reachable only through ReportDefinition.Sections directly.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section2
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}
	}
}
