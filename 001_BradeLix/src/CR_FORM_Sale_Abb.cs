/*
 * Typed Crystal Reports wrapper for the embedded CR_FORM_Sale_Abb layout. Its constant resource
 * names let the ReportClass base locate the layout, and three properties expose selected sections
 * by position.
 */
#pragma warning disable 1591

namespace BradeLix
{
	/// <summary>
	/// Crystal Report CR_FORM_Sale_Abb.
	/// </summary>
	public class CR_FORM_Sale_Abb : global::CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public CR_FORM_Sale_Abb()
		{
		}

		/// <summary>
		/// The getter is constant and the empty setter ignores assignment, so this always names
		/// this one .rpt.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "CR_FORM_Sale_Abb.rpt";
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
		/// Must match the manifest name of the embedded .rpt exactly, namespace prefix included.
		/// </summary>
		public override string FullResourceName
		{
			get
			{
				return "BradeLix.CR_FORM_Sale_Abb.rpt";
			}
			set
			{
			}
		}

		/// <summary>
		/// Names and indices do not line up one to one: Section1 reads index 0, Section3 index 2
		/// and Section4 index 3, and no accessor reads index 1.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section1
		{
			get
			{
				return this.ReportDefinition.Sections[0];
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section3
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}

		[System.ComponentModel.Browsable(false)]
		[System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
		public global::CrystalDecisions.CrystalReports.Engine.Section Section4
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}
	}
}
