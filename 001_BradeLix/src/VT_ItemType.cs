/*
 * Plain holder for one item type's values (code, description, prefix and a drug-type flag), with
 * each property reading and writing its private field without checks.
 */
namespace BradeLix
{
	class VT_ItemType
	{
		private string _item_type;
		public string item_type
		{
			get { return this._item_type; }
			set { this._item_type = value; }
		}

		private string _item_type_desc;
		public string item_type_desc
		{
			get { return this._item_type_desc; }
			set { this._item_type_desc = value; }
		}

		private string _item_prefix;
		public string item_prefix
		{
			get { return this._item_prefix; }
			set { this._item_prefix = value; }
		}

		private bool _is_drug_type;
		public bool is_drug_type
		{
			get { return this._is_drug_type; }
			set { this._is_drug_type = value; }
		}
	}
}
