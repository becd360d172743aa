/*
 * Declares enums for transaction type, language, era and month.
 */
using CrystalDecisions.CrystalReports.Engine;
using Npgsql;
using NpgsqlTypes;
using System;

namespace BradeLix
{
    #region Enum

    public enum TransactionType        { Adjust, Convert, Issue, Purchase, Receive, Sale, Transfer }
    public enum Language               { Thai, English }
    public enum Era                    { BuddhistEra = 1, ChristianEra = 2 }
    /// <summary>
    /// January is 1, so (Month)3 is March and a DateTime's Month value converts directly.
    /// </summary>
    public enum Month                  { January = 1, February, March, April, May, June, July, August, September, October, November, December }

    #endregion
}
