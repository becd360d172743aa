namespace BradeLix
{
    /// <summary>
    /// Names of the sys_person table and its key, for queries that join it (the data class is
    /// DTO_Person).
    /// </summary>
    public class DTO_SysPerson
    {
        public const string TABLE_NAME = "sys_person";
        public const string PERSON_ID = "person_id";
    }
}
