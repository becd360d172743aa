/*
 * Empty base class that UTIL_BASE_DB and UTIL_Validate derive from.
 */
namespace BradeLix
{
    public class UTIL_BASE
    {
        #region Constructor
        public UTIL_BASE() {
        }
        #endregion
    }
}
