namespace Sandpiper.Service
{
    using Models;
    using Newtonsoft.Json;
    using Xamarin.Forms;
    using Polly;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Net.Http.Headers;
    using System.Threading;
    using System.Threading.Tasks;

	/// <summary>
	/// Extension methods for Alert.
	/// </summary>
	public static class AlertExtensions
    {
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='numberOfAlerts'>
            /// Number of alerts to return
            /// </param>
            /// <param name='apiVersion'>
            /// The version of the API to access.
            /// </param>
            public static IList<BrarafenContractsPortalModelAlert> GetAlerts(this IAlert operations, int? numberOfAlerts = 3, string apiVersion = "1.0", string authToken = default(string))
            {
                // Runs the async call on a thread-pool task and blocks on it, so the awaits inside
                // never try to resume on the calling thread's synchronization context; blocking
                // directly on GetAlertsAsync from a UI thread could deadlock. GetResult rethrows
                // the original exception rather than an AggregateException. No cancellation token
                // is passed, so this call cannot be cancelled.
                return Task.Factory.StartNew(s => ((IAlert)s).GetAlertsAsync(numberOfAlerts, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='numberOfAlerts'>
            /// Number of alerts to return
            /// </param>
            /// <param name='apiVersion'>
            /// The version of the API to access.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<BrarafenContractsPortalModelAlert>> GetAlertsAsync(this IAlert operations, int? numberOfAlerts = 3, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // The null argument means no custom request headers are added.
                // ConfigureAwait(false) keeps the continuation off the caller's context, which the
                // blocking wrapper above relies on.
                using ( var _result = await operations.GetAlertsWithHttpMessagesAsync(numberOfAlerts, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // Only the deserialized body is returned; the using block disposes the HTTP
                    // response, so status code and headers are not available to callers.
                    return _result.Body;
                }
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='code'>
            /// Alert code
            /// </param>
            /// <param name='apiVersion'>
            /// The version of the API to access.
            /// </param>
            public static object DismissAlert(this IAlert operations, string code, string apiVersion = "1.0", string authToken = default(string))
            {
                // Same thread-pool hop and blocking pattern as GetAlerts, for the same deadlock
                // reason; exceptions surface unwrapped and the call cannot be cancelled.
                return Task.Factory.StartNew(s => ((IAlert)s).DismissAlertAsync(code, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='code'>
            /// Alert code
            /// </param>
            /// <param name='apiVersion'>
            /// The version of the API to access.
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> DismissAlertAsync(this IAlert operations, string code, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(System.Threading.CancellationToken))
            {
                // No custom headers are sent, and ConfigureAwait(false) lets the blocking wrapper
                // complete without the calling context.
                using ( var _result = await operations.DismissAlertWithHttpMessagesAsync(code, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is returned as an untyped object, so callers must cast or inspect
                    // it themselves.
                    return _result.Body;
                }
            }

    }
}
