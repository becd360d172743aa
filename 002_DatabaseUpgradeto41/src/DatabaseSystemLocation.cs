/*
 * Holds the base and bin directories of a database system and whether they were found.
 */
namespace Database_Upgrade_to_4_1
{
    public struct DatabaseSystemLocation
    {
        public string DirectoryBase;
        public string DirectoryBin;
        public bool Found;
    }
}
