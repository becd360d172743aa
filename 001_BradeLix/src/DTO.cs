/*
 * Integer code tables used as plain constants across the program, plus an abstract base for data
 * objects that return a database row by primary key and take field values from a hashtable; none
 * of these classes hold shared state beyond per-instance arrays.
 */
using System.Collections;

public abstract class DTO
{
	/// <summary>
	/// Derived classes return the row whose primary key equals the given string value.
	/// </summary>
	abstract public System.Data.DataRow GetDataRow(string primaryKeyVal);

    /// <summary>
    /// Receives field values keyed in a Hashtable; derived classes decide how each key maps onto
    /// their fields.
    /// </summary>
    abstract protected void SetFields(System.Collections.Hashtable fields); 
}

public class DTO_ArrearsPayStatus
{
    public const int Advance = 0;
    public const int Partial = 1;
    public const int Full = 2;
}

public class DTO_UserPrivileges
{
    public const int NoPrivilege = 0;
    public const int ViewOnly = 1;
    public const int AddRows = 2;
    public const int ModifyOwn = 3;
    public const int DeleteOwn = 4;
    public const int ModifyAll = 5;
    public const int DeleteAll = 6;
    public const int ModifyDbManOwn = 7;
    public const int DeleteDbManOwn = 8;
    public const int ModifyDbManAll = 9;
    public const int DeleteDbManAll = 10;

    /// <summary>
    /// Holds the eleven privilege constants in ascending order from 0 to 10, so each entry's
    /// position equals its value.
    /// </summary>
    public int[] UserPrivilegeSetup = { NoPrivilege, ViewOnly, AddRows, ModifyOwn, DeleteOwn,
                                        ModifyAll, DeleteAll, ModifyDbManOwn, DeleteDbManOwn, 
                                        ModifyDbManAll, DeleteDbManAll };
}

public class DTO_Person
{
    public const int male = 0;
    public const int female = 1;

    /// <summary>
    /// Position 7 is null, and DTO_Customer.cusPreName_none points at that slot to mean no title.
    /// </summary>
    public string[] PreName = { "นาย", "นาง", "น.ส.", "น.", 
                                "Mr.", "Mrs.", "Ms.", null, 
                                "ร้อยตรี", "ร้อยโท", "ร้อยเอก", "พันตรี", 
                                "พันโท", "พันเอก", "พลตรี", "พลโท", 
                                "พลเอก", "Cpt.", "Major.", "Lt.Col.", 
                                "Col.", "BG.", "MG.", "LG.", "General",
                                "พระ", "พญา", "ดร.", "นพ.", "พญ.", "ผศ.",
                                "รศ.", "ศ.", "ทพ.", "ทญ."};
}

public class DTO_Customer
{
    /// <summary>
    /// Indexes the null entry of DTO_Person.PreName.
    /// </summary>
    public const int cusPreName_none = 7;
}

public class DTO_Item_Barcode_SearchMethod
{
    public const int none = 0;
    public const int FullMatch = 1;
    public const int SearchFromLast10Digit = 2;
    public const int SearchFromLast13Digit = 3;
    public const int FormatBarcode = 4;
}

public class DTO_Item_SearchMethod
{
    public const int none = 0;
    public const int ItemCode = 1;
    public const int TradeName = 2;
    public const int GenericName = 3;
    public const int Barcode = 4;
}
