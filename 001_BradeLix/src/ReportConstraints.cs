/*
 * Lists standard date ranges where the tens digit marks days, weeks, months or years and the ones
 * digit gives the count, e.g. SixMonths is 26.
 */
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace BradeLix
{
    public enum StandardDateRangeList
    {
        OneDay = 1
        , OneWeeks = 11, TwoWeeks = 12
        , OneMonths = 21, TwoMonths = 22, ThreeMonths = 23, SixMonths = 26
        , OneYears = 31, TwoYears = 32
    }

    public delegate void ReportTreeviewListChangedHandler(ReportTreeviewListChangedArg e);
}
