/*
 * Returns a card owner's name from fin_card_owner, reading card_name_en for English and card_name
 * for any other language.
 */
using Npgsql;
using NpgsqlTypes;

namespace BradeLix
{
    class DTO_Fin_CardOwner : DTO_BASE
    {
        public DTO_Fin_CardOwner()
        {
            TableName = "fin_card_owner";
        }

        public string GetCardName(string cardOwnerCode, Language language)
        {
            string engExt = language == Language.English ? "_en" : "";
            return get_field_value_string("card_name" + engExt, "card_owner_code", cardOwnerCode);
        }
    }
}
