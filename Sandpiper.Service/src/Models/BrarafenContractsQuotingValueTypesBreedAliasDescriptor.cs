using Newtonsoft.Json;
using System.Net.Http;

namespace Sandpiper.Service.Models
{
    public partial class BrarafenContractsQuotingValueTypesBreedAliasDescriptor
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsQuotingValueTypesBreedAliasDescriptor class.
        /// </summary>
        public BrarafenContractsQuotingValueTypesBreedAliasDescriptor() { }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsQuotingValueTypesBreedAliasDescriptor class.
        /// </summary>
        public BrarafenContractsQuotingValueTypesBreedAliasDescriptor(int? breedId = default(int?), string breedCode = default(string), string alias = default(string))
        {
            // The constructor stores all three values as they are, with no checks.
            BreedId = breedId;
            // BreedCode carries its source as a prefix in the form {source}-{code}. Comparing it
            // with a bare breed code needs that prefix taken into account, and splitting it should
            // use the first hyphen only in case the code itself contains one.
            BreedCode = breedCode;
            // Alias is the name this breed has in one client's quoting. The same BreedId can
            // therefore have a different alias for each client.
            Alias = alias;
        }

        /// <summary>
        /// Gets or sets breed id
        /// </summary>
        [JsonProperty(PropertyName = "BreedId")]
        public int? BreedId { get; set; }

        /// <summary>
        /// Gets breed code with underwriting code source prefixed as
        /// {source}-{code}
        /// </summary>
        [JsonProperty(PropertyName = "BreedCode")]
        public string BreedCode { get; set; }

        /// <summary>
        /// Gets or sets alias of this breed in specific client's quoting
        /// </summary>
        [JsonProperty(PropertyName = "Alias")]
        public string Alias { get; set; }

    }
}
