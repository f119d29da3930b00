/*
 * Holds invoice totals alongside the invoice list, serialized under fixed JSON keys. Nullable
 * amounts stay null when their key is missing. Nothing here sums Invoices or checks the totals
 * against each other, so the figures are only as consistent as the values supplied.
 */
using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// BrarafenContractsPortalModelInvoiceCollection
    /// </summary>
    public partial class BrarafenContractsPortalModelInvoiceCollection
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelInvoiceCollection class.
        /// </summary>
        public BrarafenContractsPortalModelInvoiceCollection()
        {
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelInvoiceCollection class.
        /// </summary>
        public BrarafenContractsPortalModelInvoiceCollection(double? totalDue = default(double?), double? totalPaid = default(double?), double? uncollectable = default(double?), double? totalRemaining = default(double?), IList<BrarafenContractsPortalModelInvoice> invoices = default(IList<BrarafenContractsPortalModelInvoice>))
        {
            TotalDue = totalDue;
            TotalPaid = totalPaid;
            Uncollectable = uncollectable;
            TotalRemaining = totalRemaining;
            Invoices = invoices;
            // CustomInit runs after every assignment, so it sees the constructor arguments, and
            // anything it sets replaces them.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        [JsonProperty(PropertyName = "TotalDue")]
        public double? TotalDue { get; set; }

        [JsonProperty(PropertyName = "TotalPaid")]
        public double? TotalPaid { get; set; }

        [JsonProperty(PropertyName = "Uncollectable")]
        public double? Uncollectable { get; set; }

        /// <summary>
        /// TotalRemaining is not computed here. With TotalDue 100 and TotalPaid 40 it stays null
        /// unless a value is supplied; it does not become 60.
        /// </summary>
        [JsonProperty(PropertyName = "TotalRemaining")]
        public double? TotalRemaining { get; set; }

        [JsonProperty(PropertyName = "Invoices")]
        public IList<BrarafenContractsPortalModelInvoice> Invoices { get; set; }

    }
}
