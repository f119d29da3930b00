/*
 * Holds sign-in input as JSON: a user name, a password and a brand name. All three are plain
 * strings, filled by the constructor or set directly.
 */
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsPortalModelAuthorizationRequest
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelAuthorizationRequest class.
        /// </summary>
        public BrarafenContractsPortalModelAuthorizationRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelAuthorizationRequest class.
        /// </summary>
        public BrarafenContractsPortalModelAuthorizationRequest(string username = default(string), string password = default(string), string brandName = default(string))
        {
            Username = username;
            Password = password;
            BrandName = brandName;
        }

        [JsonProperty(PropertyName = "Username")]
        public string Username { get; set; }

        /// <summary>
        /// Kept as a plain string and written to JSON under the key Password exactly as given.
        /// Nothing here hashes or masks the value.
        /// </summary>
        [JsonProperty(PropertyName = "Password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "BrandName")]
        public string BrandName { get; set; }
    }
}
