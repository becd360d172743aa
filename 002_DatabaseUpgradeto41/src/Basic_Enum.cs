/*
 * Shared enumerations for edition, item-defining method, language, access result, backup or
 * restore, database engine, join kind and column type, plus a Field struct that holds a name,
 * value and data type.
 */
namespace Database_Upgrade_to_4_1
{
    public enum ApplicationEdition
    {
        Standard,
        Client
    }

    public enum ItemDefiningMethod
    {
        DescriptionPrefix,
        Number,
        ItemTypePrefix
    }

    public enum Language
    {
        Thai,
        English
    }

    public enum DatabaseAccessResult
    {
        Success,
        Unsuccess
    }

    public enum DatabaseAction
    {
        Backup,
        Restore
    }

    public enum DatabaseSystemName 
    {
        PostgreSQL,
        MySQL
    };

    public enum JoinType
    {
        Inner,
        Left,
        Right
    }

    public enum ColumnDataType
    {
        Character,
        String,
        SmallInteger,
        Integer,
        Decimal,
        TimeStamp,
        Date,
        Time,
        Boolean
    }

    /// <summary>
    /// DataType is a plain string, so nothing ties it to the ColumnDataType values.
    /// </summary>
    public struct Field
    {
        public string FieldName;
        public string Value;
        public string DataType;
    }
}
