/*
 * Points the ReportClass base at one embedded Crystal report using constant resource-name
 * overrides whose empty setters ignore assignment; the class offers no section accessors.
 */
#pragma warning disable 1591

namespace BradeLix
{
	/// <summary>
	/// Crystal Report CR_SaleDetailDaily_ByItem.
	/// </summary>
	public class CR_SaleDetailDaily_ByItem : global::CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public CR_SaleDetailDaily_ByItem()
		{
		}

		public override string ResourceName
		{
			get
			{
				return "CR_SaleDetailDaily_ByItem.rpt";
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
				return "BradeLix.CR_SaleDetailDaily_ByItem.rpt";
			}
			set
			{
			}
		}
	}
}
