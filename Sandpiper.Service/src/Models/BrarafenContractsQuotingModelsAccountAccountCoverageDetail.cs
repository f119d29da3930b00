/*
 * Holds one coverage line of an account policy period as a flat Newtonsoft.Json model: ids tying
 * it to the account, period, coverage and state, money figures as nullable doubles, policy and
 * coverage names, period and coverage dates, level, annual limit and policy version numbers. Every
 * field is nullable and the constructor copies each argument into the property of the same name,
 * so an object built with no arguments has all fields null. Lists of these objects sit in the
 * coverage summary model alongside rating factor details.
 */
using System;
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Brarafen.Contracts.Quoting.Models.Account.AccountCoverageDetail
    /// </summary>
    public class BrarafenContractsQuotingModelsAccountAccountCoverageDetail
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsQuotingModelsAccountAccountCoverageDetail class.
        /// </summary>
        public BrarafenContractsQuotingModelsAccountAccountCoverageDetail()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsQuotingModelsAccountAccountCoverageDetail class.
        /// </summary>
        public BrarafenContractsQuotingModelsAccountAccountCoverageDetail(int? accountId = default(int?), int? accountPolicyPeriodId = default(int?), int? accountPolicyCoverageId = default(int?), int? accountPolicyPeriodVersion = default(int?), int? coverageGroupId = default(int?), int? coverageTypeId = default(int?), double? deductibleAmount = default(double?), double? copayPercent = default(double?), double? deductiblePaid = default(double?), double? claimsPaid = default(double?), double? amount = default(double?), string policyName = default(string), string coverageName = default(string), System.DateTime? inceptionDate = default(System.DateTime?), System.DateTime? accountPolicyPeriodEffectiveDate = default(System.DateTime?), System.DateTime? accountPolicyPeriodExpirationDate = default(System.DateTime?), int? stateId = default(int?), int? policyCoverageId = default(int?), System.DateTime? startDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), int? level = default(int?), int? annualLimit = default(int?), int? policyMajorVersion = default(int?), int? policyMinorVersion = default(int?), System.DateTime? dateModified = default(System.DateTime?))
        {
            // Assignments run in parameter order and do not depend on each other; missing
            // arguments leave the matching property null.
            AccountId = accountId;
            AccountPolicyPeriodId = accountPolicyPeriodId;
            AccountPolicyCoverageId = accountPolicyCoverageId;
            AccountPolicyPeriodVersion = accountPolicyPeriodVersion;
            CoverageGroupId = coverageGroupId;
            CoverageTypeId = coverageTypeId;
            // DeductibleAmount, CopayPercent, DeductiblePaid, ClaimsPaid and Amount are doubles,
            // so adding 0.1 and 0.2 gives 0.30000000000000004 rather than 0.3.
            DeductibleAmount = deductibleAmount;
            CopayPercent = copayPercent;
            DeductiblePaid = deductiblePaid;
            ClaimsPaid = claimsPaid;
            Amount = amount;
            PolicyName = policyName;
            CoverageName = coverageName;
            // Three period-level dates follow, inception and the period's effective and expiration
            // dates, kept separate from the StartDate and EndDate set below.
            InceptionDate = inceptionDate;
            AccountPolicyPeriodEffectiveDate = accountPolicyPeriodEffectiveDate;
            AccountPolicyPeriodExpirationDate = accountPolicyPeriodExpirationDate;
            StateId = stateId;
            PolicyCoverageId = policyCoverageId;
            StartDate = startDate;
            EndDate = endDate;
            Level = level;
            AnnualLimit = annualLimit;
            // The policy version is split into two nullable integers, set independently.
            PolicyMajorVersion = policyMajorVersion;
            PolicyMinorVersion = policyMinorVersion;
            DateModified = dateModified;
        }

        /// <summary>
        /// Serialized under the key AccountId; the attribute fixes each JSON key to the property
        /// name, so renames do not change the wire format.
        /// </summary>
        [JsonProperty(PropertyName = "AccountId")]
        public int? AccountId { get; set; }

        [JsonProperty(PropertyName = "AccountPolicyPeriodId")]
        public int? AccountPolicyPeriodId { get; set; }

        [JsonProperty(PropertyName = "AccountPolicyCoverageId")]
        public int? AccountPolicyCoverageId { get; set; }

        /// <summary>
        /// An integer period version, distinct from PolicyMajorVersion and PolicyMinorVersion
        /// below.
        /// </summary>
        [JsonProperty(PropertyName = "AccountPolicyPeriodVersion")]
        public int? AccountPolicyPeriodVersion { get; set; }

        [JsonProperty(PropertyName = "CoverageGroupId")]
        public int? CoverageGroupId { get; set; }

        [JsonProperty(PropertyName = "CoverageTypeId")]
        public int? CoverageTypeId { get; set; }

        [JsonProperty(PropertyName = "DeductibleAmount")]
        public double? DeductibleAmount { get; set; }

        /// <summary>
        /// No range is enforced here, so any double, including a negative one, is accepted.
        /// </summary>
        [JsonProperty(PropertyName = "CopayPercent")]
        public double? CopayPercent { get; set; }

        [JsonProperty(PropertyName = "DeductiblePaid")]
        public double? DeductiblePaid { get; set; }

        [JsonProperty(PropertyName = "ClaimsPaid")]
        public double? ClaimsPaid { get; set; }

        [JsonProperty(PropertyName = "Amount")]
        public double? Amount { get; set; }

        [JsonProperty(PropertyName = "PolicyName")]
        public string PolicyName { get; set; }

        [JsonProperty(PropertyName = "CoverageName")]
        public string CoverageName { get; set; }

        /// <summary>
        /// DateTime values carry no time zone offset of their own; how Newtonsoft.Json reads them
        /// depends on the serializer settings in use.
        /// </summary>
        [JsonProperty(PropertyName = "InceptionDate")]
        public System.DateTime? InceptionDate { get; set; }

        [JsonProperty(PropertyName = "AccountPolicyPeriodEffectiveDate")]
        public System.DateTime? AccountPolicyPeriodEffectiveDate { get; set; }

        [JsonProperty(PropertyName = "AccountPolicyPeriodExpirationDate")]
        public System.DateTime? AccountPolicyPeriodExpirationDate { get; set; }

        [JsonProperty(PropertyName = "StateId")]
        public int? StateId { get; set; }

        [JsonProperty(PropertyName = "PolicyCoverageId")]
        public int? PolicyCoverageId { get; set; }

        /// <summary>
        /// StartDate and EndDate are not checked against each other, so an EndDate before StartDate
        /// is accepted as is.
        /// </summary>
        [JsonProperty(PropertyName = "StartDate")]
        public System.DateTime? StartDate { get; set; }

        [JsonProperty(PropertyName = "EndDate")]
        public System.DateTime? EndDate { get; set; }

        [JsonProperty(PropertyName = "Level")]
        public int? Level { get; set; }

        /// <summary>
        /// A whole-number limit, unlike the double money fields above.
        /// </summary>
        [JsonProperty(PropertyName = "AnnualLimit")]
        public int? AnnualLimit { get; set; }

        [JsonProperty(PropertyName = "PolicyMajorVersion")]
        public int? PolicyMajorVersion { get; set; }

        [JsonProperty(PropertyName = "PolicyMinorVersion")]
        public int? PolicyMinorVersion { get; set; }

        /// <summary>
        /// Plain data; nothing in this class updates it when another property changes.
        /// </summary>
        [JsonProperty(PropertyName = "DateModified")]
        public System.DateTime? DateModified { get; set; }

    }
}
