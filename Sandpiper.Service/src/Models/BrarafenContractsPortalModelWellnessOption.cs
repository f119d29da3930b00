/*
 * Describes one wellness option with an amount, code, description and integer level, as a
 * Newtonsoft.Json model whose JSON keys match the property names.
 */
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Brarafen.Contracts.Portal.Model.WellnessOption
    /// </summary>
    public class BrarafenContractsPortalModelWellnessOption
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelWellnessOption class.
        /// </summary>
        public BrarafenContractsPortalModelWellnessOption()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelWellnessOption class.
        /// </summary>
        public BrarafenContractsPortalModelWellnessOption(double? amount = default(double?), string code = default(string), string description = default(string), int? level = default(int?))
        {
            // Values are kept as passed; Amount is a double, so money values carry binary
            // floating-point rounding, for example 0.1 is not stored exactly.
            Amount = amount;
            Code = code;
            Description = description;
            Level = level;
        }

        [JsonProperty(PropertyName = "Amount")]
        public double? Amount { get; set; }

        [JsonProperty(PropertyName = "Code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "Description")]
        public string Description { get; set; }

        /// <summary>
        /// Level is an integer here, unlike the string Level in the selected-plan model.
        /// </summary>
        [JsonProperty(PropertyName = "Level")]
        public int? Level { get; set; }

    }
}
