namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// Payment operations.
    /// </summary>
    public partial interface IPayment
    {
        /// <summary>
        /// Retrieves the invoices and payment history associated with the member.
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<BrarafenContractsPortalModelInvoiceCollection>> OpenInvoicesWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns the balance summaries associated with member invoices
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<BrarafenContractsPortalModelPaymentSummaryCollection>> GetPaymentSummariesWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns the open invoice summaries.
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<IList<BrarafenContractsPortalModelInvoiceSummary>>> OpenInvoicesSummeriesWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns a billing information summary
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<BrarafenContractsPortalModelBillingInformation>> GetPaymentDetailWithHttpMessagesAsync(int billingInformationId, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Bill the payment detail and charge the appropriate amount. Creates an invoice
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<BrarafenContractsPortalModelPaymentResponse>> PayWithHttpMessagesAsync(BrarafenContractsPortalModelPaymentDetail paymentDetail, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Bill the invoice and charge the appropriate amount. Pays a single invoice
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<BrarafenContractsPortalModelPaymentResponse>> PayInvoiceWithHttpMessagesAsync(BrarafenContractsPortalModelPaymentDetailSingleInvoice paymentDetail, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Bill the payment detail and charge the appropriate amount. Creates an invoice
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<BrarafenContractsPortalModelPaymentResponse>> PayOneTimeWithHttpMessagesAsync(BrarafenContractsPortalModelPaymentDetail paymentDetail, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Returns a newly created inactive invoice for the current month. Only creates the invoice, it will be dated non paid.
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<BrarafenContractsPortalModelInvoice>> CreateNextInvoiceWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Pays an invoice with a traditional credit card
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<BrarafenContractsPortalModelPaymentResponse>> PayInvoiceOneTimeWithHttpMessagesAsync(BrarafenContractsPortalModelPaymentDetailSingleInvoice paymentDetail, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
