/*
 * Groups wellness usage for one service as JSON: a service name, an annual benefit amount and a
 * list of detail entries. Each entry carries an amount used, a service date, a claim id and a
 * correspondence id.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    public class SelreTiaClientClaimAutomationUsedWellnessOptions
    {
        /// <summary>
        /// Initializes a new instance of the
        /// SelreTiaClientClaimAutomationUsedWellnessOptions class.
        /// </summary>
        public SelreTiaClientClaimAutomationUsedWellnessOptions()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// SelreTiaClientClaimAutomationUsedWellnessOptions class.
        /// </summary>
        public SelreTiaClientClaimAutomationUsedWellnessOptions(string serviceName = default(string), double? annualBenefit = default(double?), IList<SelreTiaClientClaimAutomationUsedWellnessDetails> usedWellnessDetails = default(IList<SelreTiaClientClaimAutomationUsedWellnessDetails>))
        {
            ServiceName = serviceName;
            AnnualBenefit = annualBenefit;
            UsedWellnessDetails = usedWellnessDetails;
        }

        /// <summary>
        /// These keys are camelCase, unlike the PascalCase keys of the portal models, so the two
        /// groups expect different JSON names.
        /// </summary>
        [JsonProperty(PropertyName = "serviceName")]
        public string ServiceName { get; set; }

        /// <summary>
        /// AnnualBenefit is stored as given and is not compared with the sum of amounts in
        /// UsedWellnessDetails.
        /// </summary>
        [JsonProperty(PropertyName = "annualBenefit")]
        public double? AnnualBenefit { get; set; }

        [JsonProperty(PropertyName = "usedWellnessDetails")]
        public IList<SelreTiaClientClaimAutomationUsedWellnessDetails> UsedWellnessDetails { get; set; }
    }
}
