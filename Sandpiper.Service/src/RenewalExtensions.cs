namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using Models;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// RenewalExtensions operations.
    /// </summary>
    public static class RenewalExtensions
    {
        /// <summary>
        /// This endpoint is used to get details about an account that is canceled and can
        /// be renewed. - working
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='accountId'>
        /// The account id to reinstate
        /// </param>
        /// <param name='apiVersion'>
        /// The requested API version.
        /// </param>
        /// <param name='authToken'>
        /// Azure AD authentication token.
        /// </param>
        public static BrarafenContractsPortalModelRenewalSummary GetRenewalSummary(this IRenewal operations, int accountId, string apiVersion = "1.0", string authToken = default(string))
        {
            // Runs the async call on the default thread-pool scheduler, so its continuations never
            // need the caller's synchronization context. Blocking directly on the async method
            // from a UI or classic ASP.NET thread could deadlock. Unwrap turns the Task<Task<T>>
            // from StartNew into the inner task. GetAwaiter().GetResult() rethrows the original
            // exception instead of wrapping it in an AggregateException.
            return Task.Factory.StartNew(s => ((IRenewal)s).GetRenewalSummaryAsync(accountId, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// This endpoint is used to get details about an account that is canceled and can
        /// be renewed. - working
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='accountId'>
        /// The account id to reinstate
        /// </param>
        /// <param name='apiVersion'>
        /// The requested API version.
        /// </param>
        /// <param name='authToken'>
        /// Azure AD authentication token.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<BrarafenContractsPortalModelRenewalSummary> GetRenewalSummaryAsync(this IRenewal operations, int accountId, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Passing null for the custom headers means only the default request headers are sent.
            // ConfigureAwait(false) keeps the continuation off the caller's context, which the
            // blocking wrapper above relies on to avoid deadlocks.
            using (var _result = await operations.GetRenewalSummaryWithHttpMessagesAsync(accountId, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
            {
                // Only the deserialized body is returned. The using block disposes the HTTP
                // response wrapper, so the status code and headers are discarded, and callers that
                // need them must call the WithHttpMessages method directly.
                return _result.Body;
            }
        }

        /// <summary>
        /// This endpoint is used to get a renewal rating policy’s available options.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='accountId'>
        /// The account id to reinstate
        /// </param>
        /// <param name='apiVersion'>
        /// The requested API version.
        /// </param>
        /// <param name='authToken'>
        /// Azure AD authentication token.
        /// </param>
        public static BrarafenContractsQuotingModelsRatingPolicyOptions GetRenewalOptions(this IRenewal operations, int accountId, string apiVersion = "1.0", string authToken = default(string))
        {
            // Same blocking pattern as GetRenewalSummary. The call runs on the default scheduler,
            // and any failure surfaces as the original exception type.
            return Task.Factory.StartNew(s => ((IRenewal)s).GetRenewalOptionsAsync(accountId, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// This endpoint is used to get a renewal rating policy’s available options.
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='accountId'>
        /// The account id to reinstate
        /// </param>
        /// <param name='apiVersion'>
        /// The requested API version.
        /// </param>
        /// <param name='authToken'>
        /// Azure AD authentication token.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<BrarafenContractsQuotingModelsRatingPolicyOptions> GetRenewalOptionsAsync(this IRenewal operations, int accountId, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Null custom headers and ConfigureAwait(false) follow the same rules as the summary
            // call. The response wrapper is disposed once the body is read.
            using (var _result = await operations.GetRenewalOptionsWithHttpMessagesAsync(accountId, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary>
        /// This endpoint is used to check if an account rating policy is eligible for
        /// renewal(only if they are not responders).
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='accountId'>
        /// The account id to be checked
        /// </param>
        /// <param name='apiVersion'>
        /// The requested API version.
        /// </param>
        /// <param name='authToken'>
        /// Azure AD authentication token.
        /// </param>
        public static bool? GetEligibility(this IRenewal operations, int accountId, string apiVersion = "1.0", string authToken = default(string))
        {
            // Same blocking pattern as the other synchronous wrappers. The nullable result is
            // passed through unchanged.
            return Task.Factory.StartNew(s => ((IRenewal)s).GetEligibilityAsync(accountId, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// This endpoint is used to check if an account rating policy is eligible for
        /// renewal(only if they are not responders).
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='accountId'>
        /// The account id to be checked
        /// </param>
        /// <param name='apiVersion'>
        /// The requested API version.
        /// </param>
        /// <param name='authToken'>
        /// Azure AD authentication token.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<bool?> GetEligibilityAsync(this IRenewal operations, int accountId, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The result is a nullable bool, so callers must treat null as a third outcome
            // distinct from true and false.
            using (var _result = await operations.GetEligibilityWithHttpMessagesAsync(accountId, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
            {
                // A null body is returned as null, not converted to false, so eligibility checks
                // should compare against true explicitly.
                return _result.Body;
            }
        }

        /// <summary>
        /// This endpoint is used to process an account renewal
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='upgradeDowngradeRequest'>
        /// </param>
        /// <param name='code'>
        /// Renewal promotion code
        /// </param>
        /// <param name='apiVersion'>
        /// The requested API version.
        /// </param>
        /// <param name='authToken'>
        /// Azure AD authentication token.
        /// </param>
        public static BrarafenContractsQuotingModelsAccountCoverageSummary ProcessRenewal(this IRenewal operations, BrarafenContractsQuotingModelsQuotesUpgradeDowngradeRequest upgradeDowngradeRequest, string code, string apiVersion = "1.0", string authToken = default(string))
        {
            // Same blocking pattern as the other wrappers. Both the request object and the
            // promotion code are captured by the lambda and forwarded unchanged to the async call.
            return Task.Factory.StartNew(s => ((IRenewal)s).ProcessRenewalAsync(upgradeDowngradeRequest, code, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary>
        /// This endpoint is used to process an account renewal
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='upgradeDowngradeRequest'>
        /// </param>
        /// <param name='code'>
        /// Renewal promotion code
        /// </param>
        /// <param name='apiVersion'>
        /// The requested API version.
        /// </param>
        /// <param name='authToken'>
        /// Azure AD authentication token.
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<BrarafenContractsQuotingModelsAccountCoverageSummary> ProcessRenewalAsync(this IRenewal operations, BrarafenContractsQuotingModelsQuotesUpgradeDowngradeRequest upgradeDowngradeRequest, string code, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The request and promotion code go straight to the HTTP layer without being checked
            // here. Null custom headers mean only default headers are sent, and
            // ConfigureAwait(false) keeps the continuation off the caller's context for the
            // blocking wrapper.
            using (var _result = await operations.ProcessRenewalWithHttpMessagesAsync(upgradeDowngradeRequest, code, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
            {
                // Only the coverage summary body is returned. The status code and headers are
                // dropped when the response wrapper is disposed.
                return _result.Body;
            }
        }
    }
}
