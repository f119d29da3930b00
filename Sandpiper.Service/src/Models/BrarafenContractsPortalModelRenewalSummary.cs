/*
 * Pairs two policy summaries of the same type, one under CurrentPolicy and one under
 * RenewalPolicy, so both can be serialized side by side in one JSON object.
 */
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Brarafen.Contracts.Portal.Model.RenewalSummary
    /// </summary>
    public class BrarafenContractsPortalModelRenewalSummary
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelRenewalSummary class.
        /// </summary>
        public BrarafenContractsPortalModelRenewalSummary()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelRenewalSummary class.
        /// </summary>
        public BrarafenContractsPortalModelRenewalSummary(BrarafenContractsPortalModelPolicySummary currentPolicy = default(BrarafenContractsPortalModelPolicySummary), BrarafenContractsPortalModelPolicySummary renewalPolicy = default(BrarafenContractsPortalModelPolicySummary))
        {
            // Either argument may be null; the parameterless constructor and omitted JSON keys
            // both leave these properties unset.
            CurrentPolicy = currentPolicy;
            RenewalPolicy = renewalPolicy;
        }

        [JsonProperty(PropertyName = "CurrentPolicy")]
        public BrarafenContractsPortalModelPolicySummary CurrentPolicy { get; set; }

        /// <summary>
        /// Serialized under the key RenewalPolicy; renaming the property does not change the JSON
        /// key because the attribute fixes it.
        /// </summary>
        [JsonProperty(PropertyName = "RenewalPolicy")]
        public BrarafenContractsPortalModelPolicySummary RenewalPolicy { get; set; }

    }
}
