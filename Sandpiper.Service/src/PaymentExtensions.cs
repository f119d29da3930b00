using Microsoft.Rest;
using Sandpiper.Service.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Sandpiper.Service
{
    /// <summary>
    /// Extension methods for Payment.
    /// </summary>
    public static class PaymentExtensions
    {
            /// <summary>
            /// Retrieves the invoices and payment history associated with the member.
            /// </summary>
            /// <remarks>
            /// Returns a list of open and paid invoices. There are two
            /// summaries containing the total owed by the member across all
            /// open invoices as well as the total payments applied to the
            /// invoices.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. Current
            /// version is 1.0
            /// </param>
            /// <param name='authToken'>
            /// The access token from https://login.microsoftonline.com/{tenant}
            /// </param>
            public static BrarafenContractsPortalModelInvoiceCollection OpenInvoices(this IPayment operations, string apiVersion = "1.0", string authToken = null)
            {
                // Blocking form of OpenInvoicesAsync. The async call is started on the default
                // thread pool scheduler, not on the caller's synchronization context. Waiting on
                // it from a UI or classic ASP.NET thread would otherwise deadlock, because the
                // continuation would need that same blocked thread. The operations object is
                // passed as task state rather than captured. Unwrap is needed because the lambda
                // returns a Task, so StartNew yields a Task of a Task. GetAwaiter().GetResult()
                // rethrows the original exception instead of an AggregateException.
                // CancellationToken.None means this blocking form cannot be cancelled once
                // started.
                return Task.Factory.StartNew(s => ((IPayment)s).OpenInvoicesAsync(apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Retrieves the invoices and payment history associated with the member.
            /// </summary>
            /// <remarks>
            /// Returns a list of open and paid invoices. There are two
            /// summaries containing the total owed by the member across all
            /// open invoices as well as the total payments applied to the
            /// invoices.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. Current
            /// version is 1.0
            /// </param>
            /// <param name='authToken'>
            /// The access token from https://login.microsoftonline.com/{tenant}
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelInvoiceCollection> OpenInvoicesAsync(this IPayment operations, string apiVersion = "1.0", string authToken = null, CancellationToken cancellationToken = default(CancellationToken))
            {
                // ConfigureAwait(false) keeps the continuation off the caller's context, which is
                // what lets the blocking wrapper above wait without deadlocking. The null argument
                // sends no custom request headers. The using block disposes the response wrapper
                // and its HTTP messages when the method returns.
                using (var _result = await operations.OpenInvoicesWithHttpMessagesAsync(apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the deserialized body leaves the method. Status code and headers are
                    // dropped with the disposed response. Callers that need them must call
                    // OpenInvoicesWithHttpMessagesAsync directly and dispose the result
                    // themselves.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Returns the balance summaries associated with member invoices
            /// </summary>
            /// <remarks>
            /// Returns a list of member balances.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. Current
            /// version is 1.0
            /// </param>
            /// <param name='authToken'>
            /// The access token from https://login.microsoftonline.com/{tenant}
            /// </param>
            public static BrarafenContractsPortalModelPaymentSummaryCollection GetPaymentSummaries(this IPayment operations, string apiVersion = "1.0", string authToken = null)
            {
                // Same pattern as OpenInvoices. The call runs on TaskScheduler.Default so a
                // blocked synchronization context is never needed to finish it. Unwrap flattens
                // the nested task, and GetResult surfaces the first exception unwrapped. Keep
                // these steps together if this is edited, because removing any one of them brings
                // back either deadlocks or AggregateException wrapping.
                return Task.Factory.StartNew(s => ((IPayment)s).GetPaymentSummariesAsync(apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns the balance summaries associated with member invoices
            /// </summary>
            /// <remarks>
            /// Returns a list of member balances.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. Current
            /// version is 1.0
            /// </param>
            /// <param name='authToken'>
            /// The access token from https://login.microsoftonline.com/{tenant}
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelPaymentSummaryCollection> GetPaymentSummariesAsync(this IPayment operations, string apiVersion = "1.0", string authToken = null, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed on return, so nothing from it other than Body may
                // escape this block. No custom headers are sent.
                using (var _result = await operations.GetPaymentSummariesWithHttpMessagesAsync(apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The summary collection is returned as deserialized. No filtering or
                    // totalling is done on the client side.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Returns the open invoice summaries.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. Current
            /// version is 1.0
            /// </param>
            /// <param name='authToken'>
            /// The access token from https://login.microsoftonline.com/{tenant}
            /// </param>
            public static IList<BrarafenContractsPortalModelInvoiceSummary> OpenInvoicesSummeries(this IPayment operations, string apiVersion = "1.0", string authToken = null)
            {
                // Blocking form with no cancellation. The operations instance travels as the state
                // argument and is cast back to IPayment inside the lambda. apiVersion and
                // authToken are still captured by the closure.
                return Task.Factory.StartNew(s => ((IPayment)s).OpenInvoicesSummeriesAsync(apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns the open invoice summaries.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. Current
            /// version is 1.0
            /// </param>
            /// <param name='authToken'>
            /// The access token from https://login.microsoftonline.com/{tenant}
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<BrarafenContractsPortalModelInvoiceSummary>> OpenInvoicesSummeriesAsync(this IPayment operations, string apiVersion = "1.0", string authToken = null, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The same dispose-after-read rule applies here. The list in Body is already
                // materialized by deserialization, so it stays usable after the response is
                // disposed.
                using (var _result = await operations.OpenInvoicesSummeriesWithHttpMessagesAsync(apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The result is exposed as IList rather than a wrapping collection model,
                    // unlike the other summary call.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Returns a billing information summary
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. Current
            /// version is 1.0
            /// </param>
            /// <param name='authToken'>
            /// The access token from https://login.microsoftonline.com/{tenant}
            /// </param>
            public static BrarafenContractsPortalModelBillingInformation GetPaymentDetail(this IPayment operations, int billingInformationId, string apiVersion = "1.0", string authToken = null)
            {
                // billingInformationId is forwarded unchanged. This layer does no range or
                // existence check, so any rejection comes from the service call itself.
                return Task.Factory.StartNew(s => ((IPayment)s).GetPaymentDetailAsync(billingInformationId, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns a billing information summary
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. Current
            /// version is 1.0
            /// </param>
            /// <param name='authToken'>
            /// The access token from https://login.microsoftonline.com/{tenant}
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelBillingInformation> GetPaymentDetailAsync(this IPayment operations, int billingInformationId, string apiVersion = "1.0", string authToken = null, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The id is passed first, ahead of apiVersion and authToken, matching the
                // WithHttpMessages signature order. Do not reorder these arguments, because int
                // and string parameters would not catch a swap between the two strings.
                using (var _result = await operations.GetPaymentDetailWithHttpMessagesAsync(billingInformationId, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The billing information model comes back as deserialized. The HTTP details
                    // are discarded with the disposed response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Bill the payment detail and charge the appropriate amount. Creates
            /// an invoice
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='paymentDetail'>
            /// Reg Fee invoice for the users parking plan and payment information.
            /// This payment info is tited to the user.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. Current
            /// version is 1.0
            /// </param>
            /// <param name='authToken'>
            /// The access token from https://login.microsoftonline.com/{tenant}
            /// </param>
            public static BrarafenContractsPortalModelPaymentResponse Pay(this IPayment operations, BrarafenContractsPortalModelPaymentDetail paymentDetail, string apiVersion = "1.0", string authToken = null)
            {
                // This blocking call charges a payment and creates an invoice. Because
                // CancellationToken.None is passed, the caller cannot abort it midway. Retrying
                // after a thrown exception may repeat the charge unless the outcome is checked
                // first.
                return Task.Factory.StartNew(s => ((IPayment)s).PayAsync(paymentDetail, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Bill the payment detail and charge the appropriate amount. Creates
            /// an invoice
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='paymentDetail'>
            /// Reg Fee invoice for the users parking plan and payment information.
            /// This payment info is tited to the user.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. Current
            /// version is 1.0
            /// </param>
            /// <param name='authToken'>
            /// The access token from https://login.microsoftonline.com/{tenant}
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelPaymentResponse> PayAsync(this IPayment operations, BrarafenContractsPortalModelPaymentDetail paymentDetail, string apiVersion = "1.0", string authToken = null, CancellationToken cancellationToken = default(CancellationToken))
            {
                // Passing cancellationToken here can stop the client from waiting. It does not
                // prove the charge was not applied on the server side.
                using (var _result = await operations.PayWithHttpMessagesAsync(paymentDetail, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Bill the invoice and charge the appropriate amount. Pays a single
            /// invoice
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='paymentDetail'>
            /// Invoice info
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. Current
            /// version is 1.0
            /// </param>
            /// <param name='authToken'>
            /// The access token from https://login.microsoftonline.com/{tenant}
            /// </param>
            public static BrarafenContractsPortalModelPaymentResponse PayInvoice(this IPayment operations, BrarafenContractsPortalModelPaymentDetailSingleInvoice paymentDetail, string apiVersion = "1.0", string authToken = null)
            {
                // Blocking form for paying one saved-detail invoice. It uses the single-invoice
                // model, unlike Pay, and has the same scheduler and exception behaviour as the
                // other blocking wrappers.
                return Task.Factory.StartNew(s => ((IPayment)s).PayInvoiceAsync(paymentDetail, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Bill the invoice and charge the appropriate amount. Pays a single
            /// invoice
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='paymentDetail'>
            /// Invoice info
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. Current
            /// version is 1.0
            /// </param>
            /// <param name='authToken'>
            /// The access token from https://login.microsoftonline.com/{tenant}
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelPaymentResponse> PayInvoiceAsync(this IPayment operations, BrarafenContractsPortalModelPaymentDetailSingleInvoice paymentDetail, string apiVersion = "1.0", string authToken = null, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The single-invoice detail object is forwarded as given. No validation happens at
                // this layer.
                using (var _result = await operations.PayInvoiceWithHttpMessagesAsync(paymentDetail, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Bill the payment detail and charge the appropriate amount. Creates
            /// an invoice
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='paymentDetail'>
            /// One time invoice for the users parking plan and payment
            /// information. This payment info is not tied to the user.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. Current
            /// version is 1.0
            /// </param>
            /// <param name='authToken'>
            /// The access token from https://login.microsoftonline.com/{tenant}
            /// </param>
            public static BrarafenContractsPortalModelPaymentResponse PayOneTime(this IPayment operations, BrarafenContractsPortalModelPaymentDetail paymentDetail, string apiVersion = "1.0", string authToken = null)
            {
                // PayOneTime takes the same model type as Pay. Only the called endpoint differs,
                // so swapping Pay and PayOneTime compiles without error but changes whether the
                // payment info is tied to the user.
                return Task.Factory.StartNew(s => ((IPayment)s).PayOneTimeAsync(paymentDetail, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Bill the payment detail and charge the appropriate amount. Creates
            /// an invoice
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='paymentDetail'>
            /// One time invoice for the users parking plan and payment
            /// information. This payment info is not tied to the user.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. Current
            /// version is 1.0
            /// </param>
            /// <param name='authToken'>
            /// The access token from https://login.microsoftonline.com/{tenant}
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelPaymentResponse> PayOneTimeAsync(this IPayment operations, BrarafenContractsPortalModelPaymentDetail paymentDetail, string apiVersion = "1.0", string authToken = null, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response is disposed once Body is read. The payment response model is the
                // only result that survives.
                using (var _result = await operations.PayOneTimeWithHttpMessagesAsync(paymentDetail, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Returns a newly created inactive invoice for the current month. Only
            /// creates the invoice, it will be dated non paid.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. Current
            /// version is 1.0
            /// </param>
            /// <param name='authToken'>
            /// The access token from https://login.microsoftonline.com/{tenant}
            /// </param>
            public static BrarafenContractsPortalModelInvoice CreateNextInvoice(this IPayment operations, string apiVersion = "1.0", string authToken = null)
            {
                // Each call creates a new unpaid invoice. Calling it twice is not guarded against
                // here.
                return Task.Factory.StartNew(s => ((IPayment)s).CreateNextInvoiceAsync(apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns a newly created inactive invoice for the current month. Only
            /// creates the invoice, it will be dated non paid.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. Current
            /// version is 1.0
            /// </param>
            /// <param name='authToken'>
            /// The access token from https://login.microsoftonline.com/{tenant}
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelInvoice> CreateNextInvoiceAsync(this IPayment operations, string apiVersion = "1.0", string authToken = null, CancellationToken cancellationToken = default(CancellationToken))
            {
                // No request body is sent. The service decides the month and amount from the
                // caller's token.
                using (var _result = await operations.CreateNextInvoiceWithHttpMessagesAsync(apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Pays an invoice with a traditional credit card
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='paymentDetail'>
            /// Single invoice payment and credit card
            /// detail.&lt;ctt&gt;BrarafenContractsPortalModelPaymentMethod&lt;/ctt&gt;
            /// is a required object
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. Current
            /// version is 1.0
            /// </param>
            /// <param name='authToken'>
            /// The access token from https://login.microsoftonline.com/{tenant}
            /// </param>
            public static BrarafenContractsPortalModelPaymentResponse PayInvoiceOneTime(this IPayment operations, BrarafenContractsPortalModelPaymentDetailSingleInvoice paymentDetail, string apiVersion = "1.0", string authToken = null)
            {
                // Blocking form of the one-time card payment for a single invoice. The doc comment
                // requires the payment method object, but this wrapper does not check for it.
                return Task.Factory.StartNew(s => ((IPayment)s).PayInvoiceOneTimeAsync(paymentDetail, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Pays an invoice with a traditional credit card
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='paymentDetail'>
            /// Single invoice payment and credit card
            /// detail.&lt;ctt&gt;BrarafenContractsPortalModelPaymentMethod&lt;/ctt&gt;
            /// is a required object
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. Current
            /// version is 1.0
            /// </param>
            /// <param name='authToken'>
            /// The access token from https://login.microsoftonline.com/{tenant}
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelPaymentResponse> PayInvoiceOneTimeAsync(this IPayment operations, BrarafenContractsPortalModelPaymentDetailSingleInvoice paymentDetail, string apiVersion = "1.0", string authToken = null, CancellationToken cancellationToken = default(CancellationToken))
            {
                // PayInvoiceOneTime and PayInvoice share a parameter type. The choice of endpoint
                // alone decides whether saved or supplied card details are used.
                using (var _result = await operations.PayInvoiceOneTimeWithHttpMessagesAsync(paymentDetail, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }
    }
}
