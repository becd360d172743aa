/*
 * Data access object bound to rtrn_receive_detail; ItemExists asks the base class whether any row
 * carries the given item_code.
 */
namespace BradeLix
{
	public class DTO_RtrnReceiveDetail : DTO_BASE
	{
		public DTO_RtrnReceiveDetail()
		{
			this.TableName = "rtrn_receive_detail";
		}

		public bool ItemExists(string itemCode)
		{
			return base.IsDataExists("item_code", itemCode, false, string.Empty);
		}
	}
}
