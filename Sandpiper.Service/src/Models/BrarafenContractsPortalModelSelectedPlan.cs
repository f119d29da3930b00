/*
 * Describes a chosen plan as Newtonsoft.Json-mapped properties: deductible, co-pay, level and
 * wellness level carried as strings, and annual limit as a nullable integer.
 */
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Brarafen.Contracts.Portal.Model.SelectedPlan
    /// </summary>
    public class BrarafenContractsPortalModelSelectedPlan
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelSelectedPlan class.
        /// </summary>
        public BrarafenContractsPortalModelSelectedPlan()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelSelectedPlan class.
        /// </summary>
        public BrarafenContractsPortalModelSelectedPlan(string deductible = default(string), string coPay = default(string), string level = default(string), string wellnessLevel = default(string), int? annualLimit = default(int?))
        {
            // Values are stored unchanged; numeric-looking fields such as Deductible stay strings,
            // so any parsing falls to the code that reads them.
            Deductible = deductible;
            CoPay = coPay;
            Level = level;
            WellnessLevel = wellnessLevel;
            AnnualLimit = annualLimit;
        }

        [JsonProperty(PropertyName = "Deductible")]
        public string Deductible { get; set; }

        [JsonProperty(PropertyName = "CoPay")]
        public string CoPay { get; set; }

        [JsonProperty(PropertyName = "Level")]
        public string Level { get; set; }

        [JsonProperty(PropertyName = "WellnessLevel")]
        public string WellnessLevel { get; set; }

        /// <summary>
        /// Unlike the other fields this one is numeric; a missing or null JSON value leaves it null
        /// rather than zero.
        /// </summary>
        [JsonProperty(PropertyName = "AnnualLimit")]
        public int? AnnualLimit { get; set; }

    }
}
