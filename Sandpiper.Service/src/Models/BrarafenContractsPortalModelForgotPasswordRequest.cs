using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// BrarafenContractsPortalModelForgotPasswordRequest
    /// </summary>
    public partial class BrarafenContractsPortalModelForgotPasswordRequest
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelForgotPasswordRequest class.
        /// </summary>
        public BrarafenContractsPortalModelForgotPasswordRequest()
        {
            // Same pattern as every model here: CustomInit is the only hook for defaults, and it
            // does nothing unless another partial file implements it.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelForgotPasswordRequest class.
        /// </summary>
        public BrarafenContractsPortalModelForgotPasswordRequest(string loginEmail = default(string))
        {
            LoginEmail = loginEmail;

            // No check on the email runs here; a null or empty LoginEmail is passed through and
            // any rejection comes from the service.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// The wire name is LoginEmail, not Email.
        /// </summary>
        [JsonProperty(PropertyName = "LoginEmail")]
        public string LoginEmail { get; set; }

    }
}
