/*
 * Binds a DTO_BASE data object to the fin_card_type table.
 */
namespace BradeLix
{
    internal class DTO_Fin_CardType : DTO_BASE
    {
        public DTO_Fin_CardType()
        {
            this.TableName = "fin_card_type";
        }
    }
}
