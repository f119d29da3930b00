/*
 * Exposes the portal's payment endpoints as thin async calls on a PortalClient. Each method passes
 * an HTTP verb, a path under api/Payment, an optional parameter dictionary and an optional request
 * body to Client.SendOperationAsync. It also passes along the caller's apiVersion, authToken,
 * custom headers and cancellation token, and returns the resulting task without awaiting it. The
 * GET methods read open invoices, payment summaries and billing details. The POST methods submit
 * payments or create the next invoice. The only state is the client captured at construction,
 * which every call shares.
 */
namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// Payment operations. Each one sends its request through the client's
    /// shared pipeline (see PortalClient.SendOperationAsync).
    /// </summary>
    public partial class Payment : IServiceOperations<PortalClient>, IPayment
    {
        /// <summary>
        /// Initializes a new instance of the Payment class.
        /// </summary>
        public Payment(PortalClient client)
        {
            // Rejecting a null client here lets every operation below use Client without its own
            // check. Because Client has a private setter, the client given here stays the same for
            // the life of the instance.
            if (client == null)
            {
                throw new System.ArgumentNullException("client");
            }
            this.Client = client;
        }

        /// <summary>
        /// Gets a reference to the PortalClient
        /// </summary>
        public PortalClient Client { get; private set; }

        /// <summary>
        /// Sends null for both the parameter dictionary and the body, so the request consists of
        /// the path plus the version, token, headers and cancellation token passed through.
        /// </summary>
        public Task<HttpOperationResponse<BrarafenContractsPortalModelInvoiceCollection>> OpenInvoicesWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelInvoiceCollection>("GET", "api/Payment/OpenInvoices", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Same shape as OpenInvoices: no parameters and no body. Only the path and the response
        /// type, a payment summary collection, differ.
        /// </summary>
        public Task<HttpOperationResponse<BrarafenContractsPortalModelPaymentSummaryCollection>> GetPaymentSummariesWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelPaymentSummaryCollection>("GET", "api/Payment/Summaries", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Targets OpenInvoices/Summaries, a sub-path of the OpenInvoices call above. It expects a
        /// bare list of invoice summaries rather than the invoice collection type that call
        /// returns.
        /// </summary>
        public Task<HttpOperationResponse<IList<BrarafenContractsPortalModelInvoiceSummary>>> OpenInvoicesSummeriesWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<IList<BrarafenContractsPortalModelInvoiceSummary>>("GET", "api/Payment/OpenInvoices/Summaries", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// The dictionary key billingInformationId matches the {billingInformationId} placeholder
        /// in the path template, so renaming only one of them breaks the pairing. For example, an
        /// id of 42 travels with the template api/Payment/Detail/{billingInformationId}.
        /// </summary>
        public Task<HttpOperationResponse<BrarafenContractsPortalModelBillingInformation>> GetPaymentDetailWithHttpMessagesAsync(int billingInformationId, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelBillingInformation>("GET", "api/Payment/Detail/{billingInformationId}", new Dictionary<string, object> { { "billingInformationId", billingInformationId } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Pay and PayOneTime take the same paymentDetail type and return the same response type;
        /// the path is the only difference. The detail is sent as the body, with no parameter
        /// dictionary.
        /// </summary>
        public Task<HttpOperationResponse<BrarafenContractsPortalModelPaymentResponse>> PayWithHttpMessagesAsync(BrarafenContractsPortalModelPaymentDetail paymentDetail, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelPaymentResponse>("POST", "api/Payment/Pay", null, paymentDetail, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// PayInvoice and PayInvoiceOneTime pair up the same way around the single-invoice detail
        /// type. Choosing the method is what selects the path.
        /// </summary>
        public Task<HttpOperationResponse<BrarafenContractsPortalModelPaymentResponse>> PayInvoiceWithHttpMessagesAsync(BrarafenContractsPortalModelPaymentDetailSingleInvoice paymentDetail, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelPaymentResponse>("POST", "api/Payment/PayInvoice", null, paymentDetail, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelPaymentResponse>> PayOneTimeWithHttpMessagesAsync(BrarafenContractsPortalModelPaymentDetail paymentDetail, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelPaymentResponse>("POST", "api/Payment/PayOneTime", null, paymentDetail, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// A POST with neither parameters nor body, so the request carries only the path,
        /// apiVersion, authToken and customHeaders. The response is typed as a single invoice.
        /// </summary>
        public Task<HttpOperationResponse<BrarafenContractsPortalModelInvoice>> CreateNextInvoiceWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelInvoice>("POST", "api/Payment/NextInvoice", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// One-time counterpart of PayInvoice. It uses the same single-invoice detail body and
        /// response type but posts to PayInvoiceOneTime.
        /// </summary>
        public Task<HttpOperationResponse<BrarafenContractsPortalModelPaymentResponse>> PayInvoiceOneTimeWithHttpMessagesAsync(BrarafenContractsPortalModelPaymentDetailSingleInvoice paymentDetail, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelPaymentResponse>("POST", "api/Payment/PayInvoiceOneTime", null, paymentDetail, apiVersion, authToken, customHeaders, cancellationToken);
        }
    }
}
