/*
 * Holds the input for creating a portal user as JSON: a logon name, a password, an owner id, an
 * account number, a zip code, the Last4DigitsOnAccountInfo string and a source string. The
 * constructor copies all seven arguments unchanged, and each defaults to null.
 */
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsPortalModelCreateUserRequest
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelCreateUserRequest class.
        /// </summary>
        public BrarafenContractsPortalModelCreateUserRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelCreateUserRequest class.
        /// </summary>
        public BrarafenContractsPortalModelCreateUserRequest(string logonName = default(string), string password = default(string), int? petOwnerId = default(int?), string accountNumber = default(string), string zipcode = default(string), string last4DigitsOnAccountInfo = default(string), string sentFrom = default(string))
        {
            LogonName = logonName;
            Password = password;
            PetOwnerId = petOwnerId;
            AccountNumber = accountNumber;
            Zipcode = zipcode;
            // Not trimmed or checked for length here, so a string of any length is sent as given.
            Last4DigitsOnAccountInfo = last4DigitsOnAccountInfo;
            SentFrom = sentFrom;
        }

        [JsonProperty(PropertyName = "LogonName")]
        public string LogonName { get; set; }

        [JsonProperty(PropertyName = "Password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "PetOwnerId")]
        public int? PetOwnerId { get; set; }

        [JsonProperty(PropertyName = "AccountNumber")]
        public string AccountNumber { get; set; }

        /// <summary>
        /// The key is Zipcode, matching the brand model's spelling rather than the account model's
        /// ZipCode.
        /// </summary>
        [JsonProperty(PropertyName = "Zipcode")]
        public string Zipcode { get; set; }

        [JsonProperty(PropertyName = "Last4DigitsOnAccountInfo")]
        public string Last4DigitsOnAccountInfo { get; set; }

        /// <summary>
        /// Free text, with no fixed set of values enforced here.
        /// </summary>
        [JsonProperty(PropertyName = "SentFrom")]
        public string SentFrom { get; set; }
    }
}
