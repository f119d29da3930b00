/*
 * Holds a policy's terms. Deductible, reimbursement, annual limit, amount, wellness text and the
 * effective and expiration dates are all strings, while the wellness flag and two ids keep their
 * types. Because those values are text, nothing here parses, formats or compares them: an
 * effective date after the expiration date, or an amount with no digits, is stored just the same.
 */
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// BrarafenContractsPortalModelPolicySummary
    /// </summary>
    public partial class BrarafenContractsPortalModelPolicySummary
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPolicySummary class.
        /// </summary>
        public BrarafenContractsPortalModelPolicySummary()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPolicySummary class.
        /// </summary>
        public BrarafenContractsPortalModelPolicySummary(string deductible = default(string), string reimbursement = default(string), string annualLimit = default(string), string amount = default(string), bool? hasWellness = default(bool?), string wellness = default(string), int? correspondenceId = default(int?), string effectiveDate = default(string), string expirationDate = default(string), int? versionId = default(int?), string level = default(string))
        {
            Deductible = deductible;
            Reimbursement = reimbursement;
            AnnualLimit = annualLimit;
            Amount = amount;
            // HasWellness and Wellness are set independently, so HasWellness false with non-null
            // Wellness text is kept as given.
            HasWellness = hasWellness;
            Wellness = wellness;
            CorrespondenceId = correspondenceId;
            EffectiveDate = effectiveDate;
            ExpirationDate = expirationDate;
            VersionId = versionId;
            Level = level;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "Deductible")]
        public string Deductible { get; set; }

        [JsonProperty(PropertyName = "Reimbursement")]
        public string Reimbursement { get; set; }

        [JsonProperty(PropertyName = "AnnualLimit")]
        public string AnnualLimit { get; set; }

        [JsonProperty(PropertyName = "Amount")]
        public string Amount { get; set; }

        [JsonProperty(PropertyName = "HasWellness")]
        public bool? HasWellness { get; set; }

        [JsonProperty(PropertyName = "Wellness")]
        public string Wellness { get; set; }

        [JsonProperty(PropertyName = "CorrespondenceId")]
        public int? CorrespondenceId { get; set; }

        /// <summary>
        /// Both dates stay as text in whatever format the JSON supplied. Sorting them as strings
        /// orders them by characters, not by calendar.
        /// </summary>
        [JsonProperty(PropertyName = "EffectiveDate")]
        public string EffectiveDate { get; set; }

        [JsonProperty(PropertyName = "ExpirationDate")]
        public string ExpirationDate { get; set; }

        [JsonProperty(PropertyName = "VersionId")]
        public int? VersionId { get; set; }

        /// <summary>
        /// Level is a string here but an int in the policy option model, so matching the two needs
        /// a conversion.
        /// </summary>
        [JsonProperty(PropertyName = "Level")]
        public string Level { get; set; }

    }
}
