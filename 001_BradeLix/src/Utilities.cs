/*
 * Pairs a location with whether it came from the user or from the item.
 */
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;

namespace BradeLix
{
    public enum LocationSource { UserDefined, ByItem }

    public struct ProperLocation
    {
        public string Location;
        public LocationSource LocationSource;
    }
}
