/*
 * Carries one page of account results with the overall row count and the page number, under fixed
 * JSON keys. Nothing here checks TotalRows or PageNumber against Results. No page size is carried,
 * so the number of pages cannot be worked out from this object alone.
 */
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelAccountBrarafenC
    /// </summary>
    public partial class BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelAccountBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelAccountBrarafenC
        /// class.
        /// </summary>
        public BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelAccountBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelAccountBrarafenC
        /// class.
        /// </summary>
        public BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelAccountBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull(int? totalRows = default(int?), int? pageNumber = default(int?), IList<BrarafenContractsPortalModelAccount> results = default(IList<BrarafenContractsPortalModelAccount>))
        {
            TotalRows = totalRows;
            PageNumber = pageNumber;
            Results = results;
            // new(totalRows: 45, pageNumber: 2, results: a list of 20) stores all three as given:
            // Results.Count stays 20 and TotalRows stays 45, with no cross-check.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "TotalRows")]
        public int? TotalRows { get; set; }

        /// <summary>
        /// Whether the first page is numbered 0 or 1 is not fixed here; the number is passed
        /// through untouched.
        /// </summary>
        [JsonProperty(PropertyName = "PageNumber")]
        public int? PageNumber { get; set; }

        [JsonProperty(PropertyName = "Results")]
        public IList<BrarafenContractsPortalModelAccount> Results { get; set; }
    }
}
