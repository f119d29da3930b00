/*
 * Carries the result of a breed search as a JSON-serializable object: the string that was searched
 * and the list of matching breed records, each mapped by Newtonsoft.Json to a key of the same
 * name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// Brarafen.Contracts.Portal.Model.PortalBreedSearchResponse
    /// </summary>
    public class BrarafenContractsPortalModelPortalBreedSearchResponse
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPortalBreedSearchResponse class.
        /// </summary>
        public BrarafenContractsPortalModelPortalBreedSearchResponse()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPortalBreedSearchResponse class.
        /// </summary>
        public BrarafenContractsPortalModelPortalBreedSearchResponse(string searchedString = default(string), IList<BrarafenContractsPortalModelPortalBreed> portalBreeds = default(IList<BrarafenContractsPortalModelPortalBreed>))
        {
            // A null argument is stored as null; the constructor does no checks or trimming.
            SearchedString = searchedString;
            PortalBreeds = portalBreeds;
        }

        [JsonProperty(PropertyName = "SearchedString")]
        public string SearchedString { get; set; }

        /// <summary>
        /// Defaults to null, not an empty list, when omitted from JSON or the constructor, so
        /// callers should check for null before iterating.
        /// </summary>
        [JsonProperty(PropertyName = "PortalBreeds")]
        public IList<BrarafenContractsPortalModelPortalBreed> PortalBreeds { get; set; }

    }
}
