using Microsoft.Rest;
using Sandpiper.Service.Models;
using System;
using System.Net.Http;
using System.Runtime;
using System.Threading;
using Newtonsoft.Json;
using Microsoft.Rest.Serialization;
using System.Threading.Tasks;

namespace Sandpiper.Service
{
    /// <summary>
    /// Each method pairs a blocking form, which runs the async form on the default task scheduler,
    /// with an async form that returns only the deserialized body of the HTTP response.
    /// </summary>
    public static class CorrespondenceExtensions
    {

        /// <summary> 
        /// Retrieves the file content of a correspondence 
        /// </summary> 
        /// <param='operations'> 
        /// The operations group for this extension method. 
        /// </param> 
        /// <param='corrrespondenceId'> 
        /// Id of correspondence to download 
        /// </param> 
        /// <param='authToken'> 
        /// User's auth token 
        /// </param> 
        /// <param name='apiVersion'> 
        /// Api request version 
        /// </param> 
        public static string GetCorrespondenceFileById(this ICorrespondence operations, int corrrespondenceId, string authToken, string apiVersion = "1.0", string authToken1 = null)
        {

            // authToken is required and passed first, while authToken1 is optional and passed
            // after apiVersion. Both go through in the same order as the async overload's
            // signature, so reordering either parameter list silently swaps values.
            return Task.Factory.StartNew(s => ((ICorrespondence)s).GetCorrespondenceFileByIdAsync(corrrespondenceId, authToken, apiVersion, authToken1), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary> 
        /// Retrieves the file content of a correspondence 
        /// </summary> 
        /// <param='operations'> 
        /// The operations group for this extension method. 
        /// </param> 
        /// <param='corrrespondenceId'> 
        /// Id of correspondence to download 
        /// </param> 
        /// <param='authToken'> 
        /// User's auth token 
        /// </param> 
        /// <param name='apiVersion'> 
        /// Api request version 
        /// </param> 
        /// <param name='cancellationToken'> 
        /// The cancellation token. 
        /// </param> 
        public static async System.Threading.Tasks.Task<string> GetCorrespondenceFileByIdAsync(this ICorrespondence operations, int corrrespondenceId, string authToken, string apiVersion = "1.0", string authToken1 = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The body is read before the using block ends, since disposing the response releases
            // its HTTP content.
            using (var _result = await operations.GetCorrespondenceFileByIdWithHttpMessagesAsync(corrrespondenceId, authToken, apiVersion, authToken1, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary> 
        /// Gets the URL to send/receive correspondence 
        /// </summary> 
        /// <param='operations'> 
        /// The operations group for this extension method. 
        /// </param> 
        /// <param='authToken'> 
        /// User's auth token 
        /// </param> 
        /// <param name='apiVersion'> 
        /// Api request version 
        /// </param> 
        public static string GetCorrespondenceURL(this ICorrespondence operations, string apiVersion = "1.0", string authToken = null)
        {

            // apiVersion comes before authToken here, unlike GetCorrespondenceFileById, so
            // positional callers must follow each method's own order.
            return Task.Factory.StartNew(s => ((ICorrespondence)s).GetCorrespondenceURLAsync(apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary> 
        /// Gets the URL to send/receive correspondence 
        /// </summary> 
        /// <param='operations'> 
        /// The operations group for this extension method. 
        /// </param> 
        /// <param='authToken'> 
        /// User's auth token 
        /// </param> 
        /// <param name='apiVersion'> 
        /// Api request version 
        /// </param> 
        /// <param name='cancellationToken'> 
        /// The cancellation token. 
        /// </param> 
        public static async System.Threading.Tasks.Task<string> GetCorrespondenceURLAsync(this ICorrespondence operations, string apiVersion = "1.0", string authToken = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var _result = await operations.GetCorrespondenceURLWithHttpMessagesAsync(apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

        /// <summary> 
        /// Uploads a correspondence to the portal. 
        /// </summary> 
        /// <param='operations'> 
        /// The operations group for this extension method. 
        /// </param> 
        /// <param name='filename'> 
        /// Filename 
        /// </param> 
        /// <param name='petId'> 
        /// Pet id 
        /// </param> 
        /// <param='authToken'> 
        /// User's auth token 
        /// </param> 
        /// <param name='apiVersion'> 
        /// Api request version 
        /// </param> 
        public static int? UploadCorrespondence(this ICorrespondence operations, string filename, int petId, string apiVersion = "1.0", string authToken = null)
        {
            // The call runs on the thread pool so a caller with a synchronization context can
            // block without deadlocking. Cancellation is not available in this blocking form.
            return Task.Factory.StartNew(s => ((ICorrespondence)s).UploadCorrespondenceAsync(filename, petId, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary> 
        /// Uploads a correspondence to the portal. 
        /// </summary> 
        /// <param='operations'> 
        /// The operations group for this extension method. 
        /// </param> 
        /// <param name='filename'> 
        /// Filename 
        /// </param> 
        /// <param name='petId'> 
        /// Pet id 
        /// </param> 
        /// <param='authToken'> 
        /// User's auth token 
        /// </param> 
        /// <param name='apiVersion'> 
        /// Api request version 
        /// </param> 
        /// <param name='cancellationToken'> 
        /// The cancellation token. 
        /// </param> 
        public static async System.Threading.Tasks.Task<int?> UploadCorrespondenceAsync(this ICorrespondence operations, string filename, int petId, string apiVersion = "1.0", string authToken = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The body is nullable, so a response with no integer body comes back as null rather
            // than zero. Callers must check for null before using the value.
            using (var _result = await operations.UploadCorrespondenceWithHttpMessagesAsync(filename, petId, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }

    }
}
