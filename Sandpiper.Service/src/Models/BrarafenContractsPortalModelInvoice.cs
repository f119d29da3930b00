/*
 * Shapes an invoice from the service for display by adding formatted invoice-number and due-date
 * text. Remaining and Color carry no JSON name and are not set by the constructor.
 */
using System;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace Sandpiper.Service.Models
{
    public class BrarafenContractsPortalModelInvoice
    {
        public double Remaining { get; set; }
        public string InvoiceNumber {
            get
            {
                // An ID of 42 gives "Invoice #42". A null ID still gives the prefix alone,
                // "Invoice #".
                return string.Format("Invoice #{0}", ID.HasValue ? ID.Value.ToString() : string.Empty);
            }
        }
        public object Color { get; set; }
        public string DueDateFormatted
        {
            get
            {
                // Uses the full month name in the current culture with no comma, as in "March 05
                // 2024". No due date gives empty text.
                return DueDate.HasValue ? ((DateTime)DueDate).ToString("MMMM dd yyyy") : string.Empty;
            }
        }

        public BrarafenContractsPortalModelInvoice()
        {
        }

        public BrarafenContractsPortalModelInvoice(int? id = default(int?), double? totalDue = default(double?), double? totalPaid = default(double?), DateTime? dueDate = default(DateTime?), string invoiceStatus = default(string))
        {
            ID = id;
            TotalDue = totalDue;
            TotalPaid = totalPaid;
            DueDate = dueDate;
            InvoiceStatus = invoiceStatus;
        }


        [JsonProperty(PropertyName = "ID")]
        public int? ID { get; set; }

        [JsonProperty(PropertyName = "TotalDue")]
        public double? TotalDue { get; set; }

        [JsonProperty(PropertyName = "TotalPaid")]
        public double? TotalPaid { get; set; }

        [JsonProperty(PropertyName = "DueDate")]
        public DateTime? DueDate { get; set; }

        [JsonProperty(PropertyName = "InvoiceStatus")]
        public string InvoiceStatus { get; set; }

    }
}
