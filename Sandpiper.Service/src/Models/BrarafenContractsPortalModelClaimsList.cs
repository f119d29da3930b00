/*
 * Carries one page of claim summaries as JSON: a total row count, a page number and the list of
 * results.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsPortalModelClaimsList
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelClaimsList class.
        /// </summary>
        public BrarafenContractsPortalModelClaimsList()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelClaimsList class.
        /// </summary>
        public BrarafenContractsPortalModelClaimsList(int? totalRows = default(int?), int? pageNumber = default(int?), IList<BrarafenContractsPortalModelClaimSummary> results = default(IList<BrarafenContractsPortalModelClaimSummary>))
        {
            TotalRows = totalRows;
            PageNumber = pageNumber;
            Results = results;
        }

        /// <summary>
        /// TotalRows is stored as given and is never compared with Results.Count.
        /// </summary>
        [JsonProperty(PropertyName = "TotalRows")]
        public int? TotalRows { get; set; }

        [JsonProperty(PropertyName = "PageNumber")]
        public int? PageNumber { get; set; }

        /// <summary>
        /// Results holds the list reference passed in, not a copy. Null and empty are distinct, so
        /// code that iterates the list must check for null.
        /// </summary>
        [JsonProperty(PropertyName = "Results")]
        public IList<BrarafenContractsPortalModelClaimSummary> Results { get; set; }
    }
}
