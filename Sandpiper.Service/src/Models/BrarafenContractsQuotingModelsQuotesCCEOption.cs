/*
 * Describes one option pairing a copay and a deductible with a price and a code, serialized by
 * Newtonsoft.Json under the property names.
 */
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Brarafen.Contracts.Quoting.Models.Quotes.CCEOption
    /// </summary>
    public class BrarafenContractsQuotingModelsQuotesCCEOption
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsQuotingModelsQuotesCCEOption class.
        /// </summary>
        public BrarafenContractsQuotingModelsQuotesCCEOption()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsQuotingModelsQuotesCCEOption class.
        /// </summary>
        public BrarafenContractsQuotingModelsQuotesCCEOption(int? copay = default(int?), int? deductible = default(int?), double? price = default(double?), string code = default(string))
        {
            // Copay and Deductible are whole numbers, while Price is a double that can hold
            // fractions such as 12.5.
            Copay = copay;
            Deductible = deductible;
            Price = price;
            Code = code;
        }

        [JsonProperty(PropertyName = "Copay")]
        public int? Copay { get; set; }

        [JsonProperty(PropertyName = "Deductible")]
        public int? Deductible { get; set; }

        [JsonProperty(PropertyName = "Price")]
        public double? Price { get; set; }

        /// <summary>
        /// The code is a free string; this class does not check it against any list.
        /// </summary>
        [JsonProperty(PropertyName = "Code")]
        public string Code { get; set; }

    }
}
