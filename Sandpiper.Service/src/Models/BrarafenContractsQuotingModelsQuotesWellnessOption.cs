/*
 * Describes one wellness option for quoting: an integer level, a marketing name, a price and a
 * code, mapped by Newtonsoft.Json to JSON keys equal to the property names.
 */
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Brarafen.Contracts.Quoting.Models.Quotes.WellnessOption
    /// </summary>
    public class BrarafenContractsQuotingModelsQuotesWellnessOption
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsQuotingModelsQuotesWellnessOption class.
        /// </summary>
        public BrarafenContractsQuotingModelsQuotesWellnessOption()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsQuotingModelsQuotesWellnessOption class.
        /// </summary>
        public BrarafenContractsQuotingModelsQuotesWellnessOption(int? level = default(int?), string marketingName = default(string), double? price = default(double?), string code = default(string))
        {
            // All four values are stored as passed, with null for any argument left out.
            Level = level;
            MarketingName = marketingName;
            Price = price;
            Code = code;
        }

        /// <summary>
        /// An integer level, where the portal selected-plan model carries its wellness level as a
        /// string.
        /// </summary>
        [JsonProperty(PropertyName = "Level")]
        public int? Level { get; set; }

        [JsonProperty(PropertyName = "MarketingName")]
        public string MarketingName { get; set; }

        /// <summary>
        /// Price is a double, so amounts such as 0.1 are held only approximately.
        /// </summary>
        [JsonProperty(PropertyName = "Price")]
        public double? Price { get; set; }

        [JsonProperty(PropertyName = "Code")]
        public string Code { get; set; }

    }
}
