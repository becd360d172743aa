/*
 * Names an embedded Crystal report for the ReportClass base through constant, non-settable
 * resource-name overrides; the class holds no state and adds no section accessors.
 */
#pragma warning disable 1591

namespace BradeLix
{
	/// <summary>
	/// Crystal Report CR_SaleDetailDailyExtend_IncVat.
	/// </summary>
	public class CR_SaleDetailDailyExtend_IncVat : global::CrystalDecisions.CrystalReports.Engine.ReportClass
	{
		public CR_SaleDetailDailyExtend_IncVat()
		{
		}

		public override string ResourceName
		{
			get
			{
				return "CR_SaleDetailDailyExtend_IncVat.rpt";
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
				return "BradeLix.CR_SaleDetailDailyExtend_IncVat.rpt";
			}
			set
			{
			}
		}
	}
}
