/*
 * Represents one line of an invoice, tied to an invoice, an account and a pet, with a computed
 * balance and a fee flag.
 */
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsPortalModelInvoiceItemSummary
    {
        public decimal TotalRemaining
        {
            get
            {
                // Subtracts in double and then converts to decimal, so 100.0 due, 40.0 paid and
                // 10.0 uncollectable give 50. All three totals must be set, since .Value on a null
                // nullable throws InvalidOperationException.
                return (decimal)(TotalDue.Value - TotalPaid.Value - TotalUncollectable.Value);
            }
        }
        public bool Fee
        {
            get
            {
                // The match is exact and case-sensitive; "fee" or a null type gives false.
                return InvoiceItemType == "Fee";
            }
        }
        public BrarafenContractsPortalModelInvoiceItemSummary()
        {
        }

        /// <summary>
        /// The totals default to null here, so TotalRemaining cannot be read until all three have
        /// been assigned.
        /// </summary>
        public BrarafenContractsPortalModelInvoiceItemSummary(int? invoiceId = default(int?), int? accountId = default(int?), string petName = default(string), string invoiceItemType = default(string), double? totalDue = default(double?), double? totalPaid = default(double?), double? totalUncollectable = default(double?))
        {
            InvoiceId = invoiceId;
            AccountId = accountId;
            PetName = petName;
            InvoiceItemType = invoiceItemType;
            TotalDue = totalDue;
            TotalPaid = totalPaid;
            TotalUncollectable = totalUncollectable;
        }


        [JsonProperty(PropertyName = "InvoiceId")]
        public int? InvoiceId { get; set; }

        [JsonProperty(PropertyName = "AccountId")]
        public int? AccountId { get; set; }

        [JsonProperty(PropertyName = "PetName")]
        public string PetName { get; set; }

        [JsonProperty(PropertyName = "InvoiceItemType")]
        public string InvoiceItemType { get; set; }

        [JsonProperty(PropertyName = "TotalDue")]
        public double? TotalDue { get; set; }

        [JsonProperty(PropertyName = "TotalPaid")]
        public double? TotalPaid { get; set; }

        [JsonProperty(PropertyName = "TotalUncollectable")]
        public double? TotalUncollectable { get; set; }
    }
}
