/*
 * Holds tip texts for three autocomplete states and numbers two icon kinds from 1, leaving 0
 * unnamed.
 */
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;

namespace BradeLix
{
    public struct AutoCompleteDisplayIconTip
    {
        public string Correct;
        public string Warning;
        public string Cancelled;
    }

    public enum AutoCompleteIcon
    {
        Correct = 1,
        Warning = 2
    }
}
