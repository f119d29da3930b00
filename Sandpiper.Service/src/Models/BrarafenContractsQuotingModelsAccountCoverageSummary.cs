/*
 * Gathers an account policy period's coverage lines and rating factors into one JSON object,
 * together with the pet and policy names and the effective and expiration dates. It nests a
 * previous summary of its own type in OldCoverageSummary, so a chain of summaries can be
 * serialized. The lists and the nested summary are taken as passed and may be null.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Brarafen.Contracts.Quoting.Models.Account.CoverageSummary
    /// </summary>
    public class BrarafenContractsQuotingModelsAccountCoverageSummary
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsQuotingModelsAccountCoverageSummary class.
        /// </summary>
        public BrarafenContractsQuotingModelsAccountCoverageSummary()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsQuotingModelsAccountCoverageSummary class.
        /// </summary>
        public BrarafenContractsQuotingModelsAccountCoverageSummary(int? accountId = default(int?), int? accountPolicyPeriodId = default(int?), string petName = default(string), string policyName = default(string), IList<BrarafenContractsQuotingModelsAccountAccountCoverageDetail> coverages = default(IList<BrarafenContractsQuotingModelsAccountAccountCoverageDetail>), IList<BrarafenContractsQuotingModelsAccountAccountRatingFactorDetail> factors = default(IList<BrarafenContractsQuotingModelsAccountAccountRatingFactorDetail>), System.DateTime? effectiveDate = default(System.DateTime?), System.DateTime? expirationDate = default(System.DateTime?), BrarafenContractsQuotingModelsAccountCoverageSummary oldCoverageSummary = default(BrarafenContractsQuotingModelsAccountCoverageSummary))
        {
            AccountId = accountId;
            AccountPolicyPeriodId = accountPolicyPeriodId;
            PetName = petName;
            PolicyName = policyName;
            // Coverages and Factors default to null rather than empty lists, so readers must
            // handle null as well as empty.
            Coverages = coverages;
            Factors = factors;
            EffectiveDate = effectiveDate;
            ExpirationDate = expirationDate;
            // Setting this to the object itself would form a cycle, which Newtonsoft.Json rejects
            // under its default settings with a self-referencing loop error.
            OldCoverageSummary = oldCoverageSummary;
        }

        [JsonProperty(PropertyName = "AccountId")]
        public int? AccountId { get; set; }

        [JsonProperty(PropertyName = "AccountPolicyPeriodId")]
        public int? AccountPolicyPeriodId { get; set; }

        [JsonProperty(PropertyName = "PetName")]
        public string PetName { get; set; }

        [JsonProperty(PropertyName = "PolicyName")]
        public string PolicyName { get; set; }

        /// <summary>
        /// Each entry is a coverage detail whose own AccountPolicyPeriodId can repeat this
        /// summary's, though nothing here keeps the two in step.
        /// </summary>
        [JsonProperty(PropertyName = "Coverages")]
        public IList<BrarafenContractsQuotingModelsAccountAccountCoverageDetail> Coverages { get; set; }

        [JsonProperty(PropertyName = "Factors")]
        public IList<BrarafenContractsQuotingModelsAccountAccountRatingFactorDetail> Factors { get; set; }

        [JsonProperty(PropertyName = "EffectiveDate")]
        public System.DateTime? EffectiveDate { get; set; }

        [JsonProperty(PropertyName = "ExpirationDate")]
        public System.DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// Depth is unbounded: each nested summary can carry its own OldCoverageSummary, and
        /// serialization walks the whole chain.
        /// </summary>
        [JsonProperty(PropertyName = "OldCoverageSummary")]
        public BrarafenContractsQuotingModelsAccountCoverageSummary OldCoverageSummary { get; set; }

    }
}
