/*
 * Declares an internal class with no state and only an empty parameterless constructor.
 */
using Npgsql;

namespace Database_Upgrade_to_4_0_7
{
    class Collection_Delegate
    {
        #region Constructor

        public Collection_Delegate()
        {
        }

        #endregion
    }
}
