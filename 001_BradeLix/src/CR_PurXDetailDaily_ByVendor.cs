/*
 * Binds an embedded Crystal report to a typed ReportClass through three fixed resource-name
 * overrides; every setter is empty, so the getters always return their constants.
 */
#pragma warning disable 1591

namespace BradeLix
{
	/// <summary>
	/// Crystal Report CR_PurXDetailDaily_ByVendor.
	/// </summary>
	public class CR_PurXDetailDaily_ByVendor : global::CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public CR_PurXDetailDaily_ByVendor()
		{
		}

		public override string ResourceName
		{
			get
			{
				return "CR_PurXDetailDaily_ByVendor.rpt";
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
				return "BradeLix.CR_PurXDetailDaily_ByVendor.rpt";
			}
			set
			{
			}
		}
	}
}
