/*
 * Builds a short display note for a card from its owner's card name and its type id. Both are read
 * through data objects that share this object's Connection and, when useTransaction is set, its
 * Transaction.
 */
using System;
using System.Windows.Forms;

namespace BradeLix
{
    public class VO_CreditCard : VO_BASE
    {
        #region "--- Constructor ---"

        public VO_CreditCard()
            : base()
        {
        }

        #endregion

        #region "--- Public Methods ---"

        /// <summary>
        /// Either value is dropped when it is empty or starts with @, and the two parts are joined
        /// with a hyphen only when both remain. So owner name N and type T give N-T, type alone
        /// gives T, and neither gives an empty string.
        /// </summary>
        public string GetCreditCardNote(string cardOwnerCode, string cardTypeId, Language language)
        {
            String result = String.Empty;

            DTO_Fin_CardOwner dtoBank = new DTO_Fin_CardOwner();
            dtoBank.Connection = Connection;

            if (useTransaction)
                dtoBank.SetTransaction(Transaction);

            String bankCardName = String.Empty;
            if (cardOwnerCode != String.Empty)
            {
                // The empty check before it keeps Substring from throwing.
                if (cardOwnerCode.Substring(0, 1) != "@")
                {
                    bankCardName = dtoBank.GetCardName(cardOwnerCode, language);
                }
            }
            String cardMask = String.Empty;
            if (cardTypeId != String.Empty)
            {
                if (cardTypeId.Substring(0, 1) != "@")
                {
                    cardMask = cardTypeId;
                }
            }

            result = bankCardName;
            if (bankCardName != String.Empty && cardMask != String.Empty)
                result += "-";
            result += cardMask;

            return result;
        }

        /// <summary>
        /// Looks up the owner code and type id by card number, then formats them with the other
        /// overload.
        /// </summary>
        public string GetCreditCardNote(string cardNo, Language language)
        {
            DTO_Fin_Card dtoCard = new DTO_Fin_Card();
            dtoCard.Connection = Connection;

            if (useTransaction)
                dtoCard.SetTransaction(Transaction);

            string cardOwnerCode = dtoCard.GetCardOwnerCode(cardNo);
            string cardTypeId = dtoCard.GetCardTypeId(cardNo);

            return GetCreditCardNote(cardOwnerCode, cardTypeId, language);
        }

        #endregion
    }
}
