using System.Collections.Generic;
using Newtonsoft.Json;
using System.Net.Http;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Policy options after applied discount, addOn and policy information
    /// to be rated
    /// </summary>
    public partial class BrarafenContractsQuotingModelsRatingPolicyOptions
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsQuotingModelsRatingPolicyOptions class.
        /// </summary>
        public BrarafenContractsQuotingModelsRatingPolicyOptions() { }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsQuotingModelsRatingPolicyOptions class.
        /// </summary>
        public BrarafenContractsQuotingModelsRatingPolicyOptions(IList<BrarafenContractsQuotingModelsRatingPolicy> policies = default(IList<BrarafenContractsQuotingModelsRatingPolicy>), bool? userCanEdit = default(bool?))
        {
            // The Policies list is kept by reference, so edits made through it reach the caller's
            // list.
            Policies = policies;
            // UserCanEdit is nullable. A missing value gives null, which is neither true nor
            // false, so callers have to pick a default themselves.
            UserCanEdit = userCanEdit;
        }

        /// <summary>
        /// Gets or sets policy information
        /// </summary>
        [JsonProperty(PropertyName = "Policies")]
        public IList<BrarafenContractsQuotingModelsRatingPolicy> Policies { get; set; }

        /// <summary>
        /// Gets or sets userCanEdit
        /// </summary>
        [JsonProperty(PropertyName = "UserCanEdit")]
        public bool? UserCanEdit { get; set; }

    }
}
