/*
 * Describes one coverage choice: a level, deductible and co-pay as whole numbers, a double Amount,
 * a list of wellness options, and two nullable flags, each under a fixed JSON key. The class ranks
 * and validates nothing: ordering options or matching a level to its price is not done here.
 */
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// BrarafenContractsPortalModelPolicyOption
    /// </summary>
    public partial class BrarafenContractsPortalModelPolicyOption
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPolicyOption class.
        /// </summary>
        public BrarafenContractsPortalModelPolicyOption()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPolicyOption class.
        /// </summary>
        public BrarafenContractsPortalModelPolicyOption(int? level = default(int?), int? deductible = default(int?), int? coPay = default(int?), double? amount = default(double?), IList<BrarafenContractsPortalModelWellnessOption> wellnessOptions = default(IList<BrarafenContractsPortalModelWellnessOption>), bool? hasCCE = default(bool?), bool? hasCHE = default(bool?))
        {
            Level = level;
            Deductible = deductible;
            CoPay = coPay;
            Amount = amount;
            // The wellness list is stored by reference and may be null or empty; neither case is
            // turned into the other.
            WellnessOptions = wellnessOptions;
            HasCCE = hasCCE;
            HasCHE = hasCHE;
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "Level")]
        public int? Level { get; set; }

        /// <summary>
        /// Level, Deductible and CoPay are ints here, while the policy summary model holds
        /// Deductible and Level as strings.
        /// </summary>
        [JsonProperty(PropertyName = "Deductible")]
        public int? Deductible { get; set; }

        [JsonProperty(PropertyName = "CoPay")]
        public int? CoPay { get; set; }

        [JsonProperty(PropertyName = "Amount")]
        public double? Amount { get; set; }

        [JsonProperty(PropertyName = "WellnessOptions")]
        public IList<BrarafenContractsPortalModelWellnessOption> WellnessOptions { get; set; }

        /// <summary>
        /// HasCCE and HasCHE have three states: null when absent, which is distinct from an
        /// explicit false.
        /// </summary>
        [JsonProperty(PropertyName = "HasCCE")]
        public bool? HasCCE { get; set; }

        [JsonProperty(PropertyName = "HasCHE")]
        public bool? HasCHE { get; set; }

    }
}
