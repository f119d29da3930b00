/*
 * Carries bank account details as JSON: a routing number, an account number, a name on the
 * account, a claim payment id and a flag. Every member is a string or a nullable type, so any JSON
 * key left out stays null after deserialization.
 */
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsPortalModelACHDetails
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelACHDetails class.
        /// </summary>
        public BrarafenContractsPortalModelACHDetails()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelACHDetails class.
        /// </summary>
        public BrarafenContractsPortalModelACHDetails(string routingNumber = default(string), string accountNumber = default(string), string nameOnAccount = default(string), int? claimEPaymentId = default(int?), bool? useCurrentAchAccount = default(bool?))
        {
            RoutingNumber = routingNumber;
            AccountNumber = accountNumber;
            NameOnAccount = nameOnAccount;
            ClaimEPaymentId = claimEPaymentId;
            UseCurrentAchAccount = useCurrentAchAccount;
        }

        [JsonProperty(PropertyName = "RoutingNumber")]
        public string RoutingNumber { get; set; }

        [JsonProperty(PropertyName = "AccountNumber")]
        public string AccountNumber { get; set; }

        [JsonProperty(PropertyName = "NameOnAccount")]
        public string NameOnAccount { get; set; }

        /// <summary>
        /// Nullable int, so a JSON null or an absent key stays null rather than becoming zero.
        /// </summary>
        [JsonProperty(PropertyName = "ClaimEPaymentId")]
        public int? ClaimEPaymentId { get; set; }

        /// <summary>
        /// Nullable bool, so null stays distinct from false, and callers must handle all three
        /// states.
        /// </summary>
        [JsonProperty(PropertyName = "UseCurrentAchAccount")]
        public bool? UseCurrentAchAccount { get; set; }
    }
}
