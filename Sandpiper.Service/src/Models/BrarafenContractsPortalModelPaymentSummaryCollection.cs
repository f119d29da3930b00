using System.Collections;
using System.Collections.Generic;
using Microsoft.Rest;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Sandpiper.Service.Models
{
    /// <summary>
    /// BrarafenContractsPortalModelPaymentSummaryCollection
    /// </summary>
    public partial class BrarafenContractsPortalModelPaymentSummaryCollection
    {
        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPaymentSummaryCollection class.
        /// </summary>
        public BrarafenContractsPortalModelPaymentSummaryCollection()
        {
            // PaymentSummaries stays null here, so check for null before you iterate.
            CustomInit();
        }

        /// <summary>
        /// Initializes a new instance of the
        /// BrarafenContractsPortalModelPaymentSummaryCollection class.
        /// </summary>
        public BrarafenContractsPortalModelPaymentSummaryCollection(IList<BrarafenContractsPortalModelPaymentSummary> paymentSummaries = default(IList<BrarafenContractsPortalModelPaymentSummary>))
        {
            PaymentSummaries = paymentSummaries;
            // The caller's list is stored by reference.
            CustomInit();
        }

        /// <summary>
        /// An initialization method that performs custom operations like setting defaults
        /// </summary>
        partial void CustomInit();

        /// <summary>
        /// A missing field leaves this null; an empty JSON array gives an empty list.
        /// </summary>
        [JsonProperty(PropertyName = "PaymentSummaries")]
        public IList<BrarafenContractsPortalModelPaymentSummary> PaymentSummaries { get; set; }

    }
}
