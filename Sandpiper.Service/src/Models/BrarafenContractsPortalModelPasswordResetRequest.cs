using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// BrarafenContractsPortalModelPasswordResetRequest
    /// </summary>
    public partial class BrarafenContractsPortalModelPasswordResetRequest
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPasswordResetRequest class.
        /// </summary>
        public BrarafenContractsPortalModelPasswordResetRequest()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPasswordResetRequest class.
        /// </summary>
        public BrarafenContractsPortalModelPasswordResetRequest(string password = default(string), string passwordToken = default(string))
        {
            // PasswordToken holds the reset token and is sent as the PasswordToken field alongside
            // the new Password.
            Password = password;
            PasswordToken = passwordToken;
            // CustomInit runs last, after both values are assigned.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "Password")]
        public string Password { get; set; }

        /// <summary>
        /// The token is passed through as given, with no check on its format or length.
        /// </summary>
        [JsonProperty(PropertyName = "PasswordToken")]
        public string PasswordToken { get; set; }

    }
}
