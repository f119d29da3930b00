using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// BrarafenContractsPortalModelPasswordChangeRequest
    /// </summary>
    public partial class BrarafenContractsPortalModelPasswordChangeRequest
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPasswordChangeRequest class.
        /// </summary>
        public BrarafenContractsPortalModelPasswordChangeRequest()
        {
            // Both password fields stay null until set; no validation runs on the client side.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPasswordChangeRequest class.
        /// </summary>
        public BrarafenContractsPortalModelPasswordChangeRequest(string password = default(string), string newPassword = default(string))
        {
            Password = password;
            NewPassword = newPassword;
            // Password goes before NewPassword in the parameter list, so calls that pass them by
            // position must keep this order.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Password holds the current password, and NewPassword holds the replacement.
        /// </summary>
        [JsonProperty(PropertyName = "Password")]
        public string Password { get; set; }

        [JsonProperty(PropertyName = "NewPassword")]
        public string NewPassword { get; set; }

    }
}
