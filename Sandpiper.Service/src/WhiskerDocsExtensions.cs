using Microsoft.Rest;
using Sandpiper.Service.Models;
using System.Threading;
using System.Threading.Tasks;

namespace Sandpiper.Service
{
    /// <summary>
    /// Extension methods for WhiskerDocs.
    /// </summary>
    public static class WhiskerDocsExtensions
    {
            /// <summary>
            /// Retrieves the glovia url for chat
            /// </summary>
            /// <remarks>
            /// used to retrieve a url for chat
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static string GetWhiskerDocsChatUrl(this IWhiskerDocs operations, string apiVersion = "1.0", string authToken = null)
            {
                // The call runs on the default scheduler and then blocks, which avoids deadlocking
                // on a captured synchronization context. GetResult rethrows the service exception
                // directly.
                return Task.Factory.StartNew(s => ((IWhiskerDocs)s).GetWhiskerDocsChatUrlAsync(apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Retrieves the glovia url for chat
            /// </summary>
            /// <remarks>
            /// used to retrieve a url for chat
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<string> GetWhiskerDocsChatUrlAsync(this IWhiskerDocs operations, string apiVersion = "1.0", string authToken = null, CancellationToken cancellationToken = default(CancellationToken))
            {
                using (var _result = await operations.GetWhiskerDocsChatUrlWithHttpMessagesAsync(apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returns the chat url string from the response body. It can be null if the
                    // body is empty, and the response is disposed once the using block exits.
                    return _result.Body;
                }
            }

    }
}
