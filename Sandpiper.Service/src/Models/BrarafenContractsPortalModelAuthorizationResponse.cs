/*
 * Carries the result of a sign-in as JSON: an authorized flag, a token string and a user name. The
 * class enforces no link between these values.
 */
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsPortalModelAuthorizationResponse
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelAuthorizationResponse class.
        /// </summary>
        public BrarafenContractsPortalModelAuthorizationResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelAuthorizationResponse class.
        /// </summary>
        public BrarafenContractsPortalModelAuthorizationResponse(bool? authorized = default(bool?), string authToken = default(string), string username = default(string))
        {
            Authorized = authorized;
            AuthToken = authToken;
            Username = username;
        }

        /// <summary>
        /// Nullable bool, so null, false and true are three separate states. A check for true must
        /// not treat null as success.
        /// </summary>
        [JsonProperty(PropertyName = "Authorized")]
        public bool? Authorized { get; set; }

        /// <summary>
        /// Can be null whatever the value of Authorized, because nothing here ties the two
        /// together.
        /// </summary>
        [JsonProperty(PropertyName = "AuthToken")]
        public string AuthToken { get; set; }

        [JsonProperty(PropertyName = "Username")]
        public string Username { get; set; }

    }
}
