/*
 * Maps a ZIP code to its default city and state, giving the state both as a numeric id and as an
 * abbreviation, all serialized by Newtonsoft.Json under the property names.
 */
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Brarafen.Contracts.Portal.Model.Zipcode
    /// </summary>
    public class BrarafenContractsPortalModelZipcode
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelZipcode class.
        /// </summary>
        public BrarafenContractsPortalModelZipcode()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelZipcode class.
        /// </summary>
        public BrarafenContractsPortalModelZipcode(string zIPCode = default(string), int? defaultStateID = default(int?), string defaultCity = default(string), string defaultStateAbbreviation = default(string))
        {
            // The code is held as a string, so leading zeros, as in 02134, are kept rather than
            // dropped.
            ZIPCode = zIPCode;
            DefaultStateID = defaultStateID;
            DefaultCity = defaultCity;
            DefaultStateAbbreviation = defaultStateAbbreviation;
        }

        [JsonProperty(PropertyName = "ZIPCode")]
        public string ZIPCode { get; set; }

        /// <summary>
        /// DefaultStateID and DefaultStateAbbreviation are set independently; nothing here checks
        /// that they name the same state.
        /// </summary>
        [JsonProperty(PropertyName = "DefaultStateID")]
        public int? DefaultStateID { get; set; }

        [JsonProperty(PropertyName = "DefaultCity")]
        public string DefaultCity { get; set; }

        [JsonProperty(PropertyName = "DefaultStateAbbreviation")]
        public string DefaultStateAbbreviation { get; set; }

    }
}
