/*
 * Looks up, lists and deletes rows of the inv_item_type table by their item_type key, passing SQL
 * condition text to the inherited DTO_BASE query and delete helpers.
 */
using System.Data;

namespace BradeLix
{
	public class DTO_ItemType : DTO_BASE
	{
		// Class for Item Type Table Management


		public DTO_ItemType() : base()
		{
			this.TableName = "inv_item_type";
		}
		public bool ItemTypeExists(string itemType)
		{
			bool myExists = false;


			string[] myFields = { "item_type" };
			// The key goes into quoted raw SQL, so it is escaped with SqlLiteral.Escape first.
			string myConditionSQL = "item_type='" + SqlLiteral.Escape(itemType) + "'";
			DataTable dt = GetDataTable(myFields, myConditionSQL);

			if (dt.Rows.Count > 0) {
				myExists = true;
			}

			return myExists;
		}

		public string GetItemTypeDescription(string itemType)
		{
			return base.get_field_value_string("item_type_desc", "item_type", itemType);
		}

		public string GetItemPrefix(string itemType)
		{
			return base.get_field_value_string("item_prefix", "item_type", itemType);
		}

		public bool GetIsDrugType(string itemType)
		{
			return get_field_value_boolean("is_drug_type", "item_type", itemType);
		}

		public bool HasIsDrugTypeRow()
		{
			bool myExists = false;
			string[] myFields = {"is_drug_type"};
			// A bare boolean column as the condition keeps only rows where is_drug_type is true;
			// false or null rows are left out.
			string myConditionalSQL = "is_drug_type";
			DataTable dt = GetDataTable(myFields, myConditionalSQL);

			if (dt.Rows.Count > 0)
				myExists = true;
			return myExists;
		}

		public DataTable GetItemTypeDataTable()
		{ // Returns as DataTable with all columns ordered by item_type_desc

			DataTable itemTypeDataTable;

			string[] myFields = { "*" };
			// The empty condition applies no filter, so every item type is returned.
			string myConditionalSQL = "";
			string[] myOrderingFields = { "item_type_desc" };

			itemTypeDataTable = GetDataTable(myFields, myConditionalSQL, myOrderingFields);

			return itemTypeDataTable;
		} // End of function GetItemTypeDataTable

		public bool DeleteItemType(string itemType)
		{  // Delete by ItemType key

			bool status;

			// True only when Delete reports more than zero rows removed; an unknown type gives
			// false.
			status = (Delete("item_type='" + SqlLiteral.Escape(itemType) + "'") > 0);

			return status;
		} // End of function DeleteItemType

	} // End of class DTO_ItemType
	// END_CLASS_DEF DTO_ItemType
}
