/*
 * Holds one rating factor applied within an account policy period: ids for the period, the factor
 * record and the policy coverage, an integer factor type, names, an amount as a nullable double,
 * and start, end and modified dates. Each constructor argument goes straight into the matching
 * property, and Newtonsoft.Json maps each property to a JSON key of the same name.
 */
using System;
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Brarafen.Contracts.Quoting.Models.Account.AccountRatingFactorDetail
    /// </summary>
    public class BrarafenContractsQuotingModelsAccountAccountRatingFactorDetail
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsQuotingModelsAccountAccountRatingFactorDetail
        /// class.
        /// </summary>
        public BrarafenContractsQuotingModelsAccountAccountRatingFactorDetail()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsQuotingModelsAccountAccountRatingFactorDetail
        /// class.
        /// </summary>
        public BrarafenContractsQuotingModelsAccountAccountRatingFactorDetail(int? accountPolicyPeriodId = default(int?), int? accountPolicyRatingFactorId = default(int?), int? policyCoverageId = default(int?), int? ratingFactorType = default(int?), string name = default(string), string coverageName = default(string), double? amount = default(double?), System.DateTime? startDate = default(System.DateTime?), System.DateTime? endDate = default(System.DateTime?), System.DateTime? dateModified = default(System.DateTime?))
        {
            // Every parameter defaults to null, so callers may set any subset; the order of
            // assignments has no effect.
            AccountPolicyPeriodId = accountPolicyPeriodId;
            AccountPolicyRatingFactorId = accountPolicyRatingFactorId;
            PolicyCoverageId = policyCoverageId;
            RatingFactorType = ratingFactorType;
            Name = name;
            CoverageName = coverageName;
            Amount = amount;
            StartDate = startDate;
            EndDate = endDate;
            DateModified = dateModified;
        }

        [JsonProperty(PropertyName = "AccountPolicyPeriodId")]
        public int? AccountPolicyPeriodId { get; set; }

        [JsonProperty(PropertyName = "AccountPolicyRatingFactorId")]
        public int? AccountPolicyRatingFactorId { get; set; }

        [JsonProperty(PropertyName = "PolicyCoverageId")]
        public int? PolicyCoverageId { get; set; }

        /// <summary>
        /// The factor type is an integer code; this class gives no names for its values.
        /// </summary>
        [JsonProperty(PropertyName = "RatingFactorType")]
        public int? RatingFactorType { get; set; }

        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "CoverageName")]
        public string CoverageName { get; set; }

        /// <summary>
        /// No range or sign is enforced, and as a double the value is subject to binary rounding.
        /// </summary>
        [JsonProperty(PropertyName = "Amount")]
        public double? Amount { get; set; }

        /// <summary>
        /// StartDate and EndDate are independent; nothing checks that the end falls after the
        /// start.
        /// </summary>
        [JsonProperty(PropertyName = "StartDate")]
        public System.DateTime? StartDate { get; set; }

        [JsonProperty(PropertyName = "EndDate")]
        public System.DateTime? EndDate { get; set; }

        [JsonProperty(PropertyName = "DateModified")]
        public System.DateTime? DateModified { get; set; }

    }
}
