using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Brarafen.Contracts.Portal.Model.WellnessNames
    /// </summary>
    public class BrarafenContractsPortalModelWellnessNames
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelWellnessNames class.
        /// </summary>
        public BrarafenContractsPortalModelWellnessNames()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelWellnessNames class.
        /// </summary>
        public BrarafenContractsPortalModelWellnessNames(string low = default(string), string medium = default(string), string high = default(string))
        {
            // Exactly three fixed tiers; a fourth tier from the service would be ignored on
            // deserialization.
            Low = low;
            Medium = medium;
            High = high;
        }

        [JsonProperty(PropertyName = "Low")]
        public string Low { get; set; }

        [JsonProperty(PropertyName = "Medium")]
        public string Medium { get; set; }

        [JsonProperty(PropertyName = "High")]
        public string High { get; set; }

    }
}
