/*
 * Holds card details as JSON: the name on the account, the account number, an expiration date and
 * a card type code.
 */
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsPortalModelCreditCardDetails
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelCreditCardDetails class.
        /// </summary>
        public BrarafenContractsPortalModelCreditCardDetails()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelCreditCardDetails class.
        /// </summary>
        public BrarafenContractsPortalModelCreditCardDetails(string nameOnAccount = default(string), string accountNumber = default(string), string expirationDate = default(string), int? cardType = default(int?))
        {
            NameOnAccount = nameOnAccount;
            AccountNumber = accountNumber;
            ExpirationDate = expirationDate;
            CardType = cardType;
        }

        [JsonProperty(PropertyName = "NameOnAccount")]
        public string NameOnAccount { get; set; }

        [JsonProperty(PropertyName = "AccountNumber")]
        public string AccountNumber { get; set; }

        /// <summary>
        /// ExpirationDate is a string, so nothing here parses a date or checks expiry, and any
        /// format is kept as sent.
        /// </summary>
        [JsonProperty(PropertyName = "ExpirationDate")]
        public string ExpirationDate { get; set; }

        /// <summary>
        /// CardType is a nullable int with no enum or range applied, so any integer or null is
        /// accepted.
        /// </summary>
        [JsonProperty(PropertyName = "CardType")]
        public int? CardType { get; set; }
    }
}
