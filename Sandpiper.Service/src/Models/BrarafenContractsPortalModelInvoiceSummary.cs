/*
 * Summarizes a whole invoice with its line items and display text for the number, due date and
 * balance. The balance comes from this invoice's own totals, not from summing Items.
 */
using System;
using System.Collections.Generic;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsPortalModelInvoiceSummary
    {
        public string InvoiceNumber
        {
            get
            {
                // A null InvoiceId still yields "Invoice #" with nothing after it.
                return string.Format("Invoice #{0}", InvoiceId.HasValue ? InvoiceId.Value.ToString() : string.Empty);
            }
        }
        public decimal TotalRemaining
        {
            get
            {
                // Follows the same rule as the item balance: all three totals must be set. For
                // example, 120 due, 20 paid and 0 uncollectable give 100.
                return (decimal)(TotalDue.Value -  TotalPaid.Value - TotalUncollectable.Value);
            }
        }

        public string DueDateFormatted
        {
            get
            {
                // Adds a "Due Date " prefix, as in "Due Date March 05 2024". A missing date gives
                // empty text with no prefix.
                return DueDate.HasValue ? string.Format("Due Date {0}",((DateTime)DueDate).ToString("MMMM dd yyyy")):string.Empty;
            }
        }

        public BrarafenContractsPortalModelInvoiceSummary()
        {
        }

        public BrarafenContractsPortalModelInvoiceSummary(int? invoiceId = default(int?), DateTime? dueDate = default(DateTime?), double? totalDue = default(double?), double? totalPaid = default(double?), double? totalUncollectable = default(double?), IList<BrarafenContractsPortalModelInvoiceItemSummary> items = default(IList<BrarafenContractsPortalModelInvoiceItemSummary>))
        {
            InvoiceId = invoiceId;
            DueDate = dueDate;
            TotalDue = totalDue;
            TotalPaid = totalPaid;
            TotalUncollectable = totalUncollectable;
            Items = items;
        }



        [JsonProperty(PropertyName = "InvoiceId")]
        public int? InvoiceId { get; set; }

        [JsonProperty(PropertyName = "DueDate")]
        public DateTime? DueDate { get; set; }

        [JsonProperty(PropertyName = "TotalDue")]
        public double? TotalDue { get; set; }

        [JsonProperty(PropertyName = "TotalPaid")]
        public double? TotalPaid { get; set; }

        [JsonProperty(PropertyName = "TotalUncollectable")]
        public double? TotalUncollectable { get; set; }

        /// <summary>
        /// Each item carries its own totals, and nothing here checks that they add up to this
        /// invoice's totals.
        /// </summary>
        [JsonProperty(PropertyName = "Items")]
        public IList<BrarafenContractsPortalModelInvoiceItemSummary> Items { get; set; }
    }
}
