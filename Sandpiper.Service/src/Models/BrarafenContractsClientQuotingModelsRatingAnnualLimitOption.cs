/*
 * Holds one annual limit choice as a JSON-mapped object: a limit, a price difference and a display
 * string, each nullable, so a JSON key that is absent or null stays null.
 */
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsClientQuotingModelsRatingAnnualLimitOption
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsClientQuotingModelsRatingAnnualLimitOption class.
        /// </summary>
        public BrarafenContractsClientQuotingModelsRatingAnnualLimitOption()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsClientQuotingModelsRatingAnnualLimitOption class.
        /// </summary>
        public BrarafenContractsClientQuotingModelsRatingAnnualLimitOption(int? limit = default(int?), double? priceDifference = default(double?), string limitFormatted = default(string))
        {
            Limit = limit;
            PriceDifference = priceDifference;
            LimitFormatted = limitFormatted;
        }

        [JsonProperty(PropertyName = "Limit")]
        public int? Limit { get; set; }

        [JsonProperty(PropertyName = "PriceDifference")]
        public double? PriceDifference { get; set; }

        /// <summary>
        /// The setter is private, so other code sets this only through the constructor. Json.NET
        /// still fills it during deserialization because the property carries JsonProperty.
        /// </summary>
        [JsonProperty(PropertyName = "LimitFormatted")]
        public string LimitFormatted { get; private set; }

    }
}
