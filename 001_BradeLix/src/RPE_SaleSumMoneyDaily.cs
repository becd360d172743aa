namespace BradeLix
{
    /// <summary>
    /// The A4 daily sale money summary with the takings of each client (POS machine), for the single day in fromDateTime.
    /// </summary>
    public class RPE_SaleSumMoneyDailyA4 : RPE_BASE
    {
        public RPE_SaleSumMoneyDailyA4()
        {
        }

        public CR_SaleSumMoneyDailyA4 GetReportSource()
        {
            CR_SaleSumMoneyDailyA4 report = new CR_SaleSumMoneyDailyA4();
            FillDailySaleSummary(report);
            return report;
        }
    }

    /// <summary>
    /// The A4 daily sale money summary with profit, by client, for the single day in fromDateTime.
    /// </summary>
    public class RPE_SaleSumMoneyDailyA4_withProfit : RPE_BASE
    {
        public RPE_SaleSumMoneyDailyA4_withProfit()
        {
        }

        public CR_SaleSumMoneyDailyA4_withProfit GetReportSource()
        {
            CR_SaleSumMoneyDailyA4_withProfit report = new CR_SaleSumMoneyDailyA4_withProfit();
            FillDailySaleSummary(report);
            return report;
        }
    }

    /// <summary>
    /// The A5 daily sale money summary, by client, for the single day in fromDateTime.
    /// </summary>
    public class RPE_SaleSumMoneyDailyA5 : RPE_BASE
    {
        public RPE_SaleSumMoneyDailyA5()
        {
        }

        public CR_SaleSumMoneyDailyA5 GetReportSource()
        {
            CR_SaleSumMoneyDailyA5 report = new CR_SaleSumMoneyDailyA5();
            FillDailySaleSummary(report);
            return report;
        }
    }

    /// <summary>
    /// The A5 daily sale money summary for the shop as a whole, for the single day in fromDateTime.
    /// </summary>
    public class RPE_SaleSumMoneyDailyA5_noClient : RPE_BASE
    {
        public RPE_SaleSumMoneyDailyA5_noClient()
        {
        }

        public CR_SaleSumMoneyDailyA5_noClient GetReportSource()
        {
            CR_SaleSumMoneyDailyA5_noClient report = new CR_SaleSumMoneyDailyA5_noClient();
            FillDailySaleSummary(report);
            return report;
        }
    }

    /// <summary>
    /// The A5 daily sale money summary with profit, by client, for the single day in fromDateTime.
    /// </summary>
    public class RPE_SaleSumMoneyDailyA5_withProfit : RPE_BASE
    {
        public RPE_SaleSumMoneyDailyA5_withProfit()
        {
        }

        public CR_SaleSumMoneyDailyA5_withProfit GetReportSource()
        {
            CR_SaleSumMoneyDailyA5_withProfit report = new CR_SaleSumMoneyDailyA5_withProfit();
            FillDailySaleSummary(report);
            return report;
        }
    }

    /// <summary>
    /// The slip-printer daily sale money summary, by client, for the single day in fromDateTime.
    /// </summary>
    public class RPE_SaleSumMoneyDailySlip : RPE_BASE
    {
        public RPE_SaleSumMoneyDailySlip()
        {
        }

        public CR_SaleSumMoneyDailySlip GetReportSource()
        {
            CR_SaleSumMoneyDailySlip report = new CR_SaleSumMoneyDailySlip();
            FillDailySaleSummary(report);
            return report;
        }
    }

    /// <summary>
    /// The slip-printer daily sale money summary with profit, for the shop as a whole, for the single day in fromDateTime.
    /// </summary>
    public class RPE_SaleSumMoneyDailySlip_withProfit_noClient : RPE_BASE
    {
        public RPE_SaleSumMoneyDailySlip_withProfit_noClient()
        {
        }

        public CR_SaleSumMoneyDailySlip_withProfit_noClient GetReportSource()
        {
            CR_SaleSumMoneyDailySlip_withProfit_noClient report = new CR_SaleSumMoneyDailySlip_withProfit_noClient();
            FillDailySaleSummary(report);
            return report;
        }
    }
}
