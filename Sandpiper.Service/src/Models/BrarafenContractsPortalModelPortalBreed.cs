using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// BrarafenContractsPortalModelPortalBreed
    /// </summary>
    public partial class BrarafenContractsPortalModelPortalBreed
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPortalBreed class.
        /// </summary>
        public BrarafenContractsPortalModelPortalBreed()
        {
            // Alias stays null until set.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPortalBreed class.
        /// </summary>
        public BrarafenContractsPortalModelPortalBreed(string pureBreed = default(string), string name = default(string), string breedCode = default(string), BrarafenContractsQuotingValueTypesBreedAliasDescriptor alias = default(BrarafenContractsQuotingValueTypesBreedAliasDescriptor), int? maxAge = default(int?))
        {
            PureBreed = pureBreed;
            Name = name;
            BreedCode = breedCode;
            Alias = alias;
            MaxAge = maxAge;
            // CustomInit runs after all five fields are assigned.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// PureBreed is a string, while PolicyOptionsRequest uses a bool named IsPureBred; convert
        /// between them on purpose.
        /// </summary>
        [JsonProperty(PropertyName = "PureBreed")]
        public string PureBreed { get; set; }

        [JsonProperty(PropertyName = "Name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "BreedCode")]
        public string BreedCode { get; set; }

        [JsonProperty(PropertyName = "Alias")]
        public BrarafenContractsQuotingValueTypesBreedAliasDescriptor Alias { get; set; }

        /// <summary>
        /// MaxAge is nullable, so a missing value is null rather than zero.
        /// </summary>
        [JsonProperty(PropertyName = "MaxAge")]
        public int? MaxAge { get; set; }

    }
}
