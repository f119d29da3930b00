/*
 * Holds one benefit line as JSON: a print group and three amounts. All four values are strings
 * rather than numbers.
 */
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsPortalModelBenefit
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelBenefit class.
        /// </summary>
        public BrarafenContractsPortalModelBenefit()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelBenefit class.
        /// </summary>
        public BrarafenContractsPortalModelBenefit(string printGroup = default(string), string benefitAmount = default(string), string amountPaid = default(string), string amountRemaining = default(string))
        {
            // The constructor copies the four strings unchanged, and any argument left out is
            // null.
            PrintGroup = printGroup;
            BenefitAmount = benefitAmount;
            AmountPaid = amountPaid;
            AmountRemaining = amountRemaining;
        }

        [JsonProperty(PropertyName = "PrintGroup")]
        public string PrintGroup { get; set; }

        /// <summary>
        /// The amounts are strings, so nothing here does arithmetic or range checks.
        /// AmountRemaining is stored as given and is not computed from BenefitAmount and
        /// AmountPaid.
        /// </summary>
        [JsonProperty(PropertyName = "BenefitAmount")]
        public string BenefitAmount { get; set; }

        [JsonProperty(PropertyName = "AmountPaid")]
        public string AmountPaid { get; set; }

        [JsonProperty(PropertyName = "AmountRemaining")]
        public string AmountRemaining { get; set; }

    }
}
