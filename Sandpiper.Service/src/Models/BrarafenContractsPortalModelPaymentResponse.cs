using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// BrarafenContractsPortalModelPaymentResponse
    /// </summary>
    public partial class BrarafenContractsPortalModelPaymentResponse
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPaymentResponse class.
        /// </summary>
        public BrarafenContractsPortalModelPaymentResponse()
        {
            // IsSuccess stays null until the response fills it, so a missing field is not the same
            // as a failure.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPaymentResponse class.
        /// </summary>
        public BrarafenContractsPortalModelPaymentResponse(bool? isSuccess = default(bool?), string message = default(string))
        {
            IsSuccess = isSuccess;
            Message = message;
            // CustomInit runs after both fields are set.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// Read this as IsSuccess == true so that a null value is not taken as success.
        /// </summary>
        [JsonProperty(PropertyName = "IsSuccess")]
        public bool? IsSuccess { get; set; }

        /// <summary>
        /// Message is free text from the service and may be null whatever IsSuccess says.
        /// </summary>
        [JsonProperty(PropertyName = "Message")]
        public string Message { get; set; }

    }
}
