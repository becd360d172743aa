/*
 * Maps the rtrn_receive table onto the DTO_BASE data-access helpers.
 */
namespace BradeLix
{
    using System.Data.OleDb;

    public class DTO_RtrnReceive : DTO_BASE
    {
        public DTO_RtrnReceive()
        {
            base.TableName = "rtrn_receive";
        }
    }
}
