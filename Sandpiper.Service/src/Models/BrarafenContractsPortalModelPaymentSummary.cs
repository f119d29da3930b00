using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// BrarafenContractsPortalModelPaymentSummary
    /// </summary>
    public partial class BrarafenContractsPortalModelPaymentSummary
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPaymentSummary class.
        /// </summary>
        public BrarafenContractsPortalModelPaymentSummary()
        {
            // All fields stay null until deserialization or the other constructor assigns them.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPaymentSummary class.
        /// </summary>
        public BrarafenContractsPortalModelPaymentSummary(int? billingInformationId = default(int?), string billingType = default(string), string description = default(string), bool? isDefault = default(bool?))
        {
            BillingInformationId = billingInformationId;
            BillingType = billingType;
            Description = description;
            IsDefault = isDefault;
            // CustomInit runs last and may override the values passed in.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "BillingInformationId")]
        public int? BillingInformationId { get; set; }

        /// <summary>
        /// BillingType is a string here but an int in the payment request models, so the value
        /// cannot be copied across directly.
        /// </summary>
        [JsonProperty(PropertyName = "BillingType")]
        public string BillingType { get; set; }

        [JsonProperty(PropertyName = "Description")]
        public string Description { get; set; }

        /// <summary>
        /// Nothing here stops more than one summary in a list from having IsDefault true, or none
        /// at all.
        /// </summary>
        [JsonProperty(PropertyName = "IsDefault")]
        public bool? IsDefault { get; set; }

    }
}
