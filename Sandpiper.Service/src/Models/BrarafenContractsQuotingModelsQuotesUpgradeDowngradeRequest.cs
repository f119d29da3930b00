/*
 * Carries a request to change an account's coverage on a given date: the account and pet owner
 * ids, the date, the selected policy, an integer action, optional wellness and annual limit
 * choices, extra key-value data and two boolean flags. All members are nullable and assigned
 * straight from the constructor, and Newtonsoft.Json maps each to a JSON key of the same name.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Brarafen.Contracts.Quoting.Models.Quotes.UpgradeDowngradeRequest
    /// </summary>
    public class BrarafenContractsQuotingModelsQuotesUpgradeDowngradeRequest
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsQuotingModelsQuotesUpgradeDowngradeRequest class.
        /// </summary>
        public BrarafenContractsQuotingModelsQuotesUpgradeDowngradeRequest()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsQuotingModelsQuotesUpgradeDowngradeRequest class.
        /// </summary>
        public BrarafenContractsQuotingModelsQuotesUpgradeDowngradeRequest(int? accountId = default(int?), int? petOwnerId = default(int?), System.DateTime? upgradeDowngradeDate = default(System.DateTime?), BrarafenContractsQuotingModelsRatingPolicy selectedPolicy = default(BrarafenContractsQuotingModelsRatingPolicy), int? action = default(int?), BrarafenContractsQuotingModelsQuotesWellnessOption wellnessOption = default(BrarafenContractsQuotingModelsQuotesWellnessOption), BrarafenContractsClientQuotingModelsRatingAnnualLimitOption annualLimitOption = default(BrarafenContractsClientQuotingModelsRatingAnnualLimitOption), IDictionary<string, object> externalInformation = default(IDictionary<string, object>), bool? overrideMidtermRoleRequired = default(bool?), bool? lmBeforeInception = default(bool?))
        {
            // Each argument defaults to null, so a request built from a subset of values leaves
            // the rest unset for the receiver to handle.
            AccountId = accountId;
            PetOwnerId = petOwnerId;
            UpgradeDowngradeDate = upgradeDowngradeDate;
            SelectedPolicy = selectedPolicy;
            Action = action;
            WellnessOption = wellnessOption;
            AnnualLimitOption = annualLimitOption;
            ExternalInformation = externalInformation;
            OverrideMidtermRoleRequired = overrideMidtermRoleRequired;
            LmBeforeInception = lmBeforeInception;
        }

        [JsonProperty(PropertyName = "AccountId")]
        public int? AccountId { get; set; }

        [JsonProperty(PropertyName = "PetOwnerId")]
        public int? PetOwnerId { get; set; }

        /// <summary>
        /// A date with no time zone offset of its own; its Kind after reading depends on the
        /// serializer settings.
        /// </summary>
        [JsonProperty(PropertyName = "UpgradeDowngradeDate")]
        public System.DateTime? UpgradeDowngradeDate { get; set; }

        [JsonProperty(PropertyName = "SelectedPolicy")]
        public BrarafenContractsQuotingModelsRatingPolicy SelectedPolicy { get; set; }

        /// <summary>
        /// Action is an integer code; this class defines no names or range for it.
        /// </summary>
        [JsonProperty(PropertyName = "Action")]
        public int? Action { get; set; }

        [JsonProperty(PropertyName = "WellnessOption")]
        public BrarafenContractsQuotingModelsQuotesWellnessOption WellnessOption { get; set; }

        [JsonProperty(PropertyName = "AnnualLimitOption")]
        public BrarafenContractsClientQuotingModelsRatingAnnualLimitOption AnnualLimitOption { get; set; }

        /// <summary>
        /// Values are typed object, so Newtonsoft.Json fills them with whatever it reads, such as
        /// JObject for nested objects and long for whole numbers.
        /// </summary>
        [JsonProperty(PropertyName = "ExternalInformation")]
        public IDictionary<string, object> ExternalInformation { get; set; }

        /// <summary>
        /// Nullable flags let an omitted key stay null instead of reading as false.
        /// </summary>
        [JsonProperty(PropertyName = "OverrideMidtermRoleRequired")]
        public bool? OverrideMidtermRoleRequired { get; set; }

        [JsonProperty(PropertyName = "LmBeforeInception")]
        public bool? LmBeforeInception { get; set; }

    }
}
