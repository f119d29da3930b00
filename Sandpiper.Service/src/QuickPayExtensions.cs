using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Sandpiper.Service.Models;

namespace Sandpiper.Service
{
    /// <summary>
    /// Extension methods for QuickPay.
    /// </summary>
    public static partial class QuickPayExtensions
    {
            /// <summary>
            /// Return available QuickPay options
            /// </summary>
            /// <remarks>
            /// FOR CLIENTS: Return QuickPay options available for this pet.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='petId'>
            /// Pet identifier
            /// </param>
            /// <param name='treatmentDate'>
            /// The treatment date
            /// </param>
            /// <param name='apiVersion'>
            /// The API version to use for this operation.
            /// </param>
            /// <param name='authToken'>
            /// Authorization token
            /// </param>
            public static IList<SelreTiaClientClaimAutomationWellnessOptions> GetQuickPayOptions(this IQuickPay operations, int petId, System.DateTime treatmentDate, string apiVersion = "1.0", string authToken = default(string))
            {
                // The async call starts on the default scheduler with no captured context, and
                // then the thread blocks until it finishes. This avoids a deadlock when it is
                // called from a thread that has a synchronization context, such as a UI thread.
                // Unwrap turns the nested task into one task, so GetResult rethrows the real
                // service exception and not an AggregateException.
                return Task.Factory.StartNew(s => ((IQuickPay)s).GetQuickPayOptionsAsync(petId, treatmentDate, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Return available QuickPay options
            /// </summary>
            /// <remarks>
            /// FOR CLIENTS: Return QuickPay options available for this pet.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='petId'>
            /// Pet identifier
            /// </param>
            /// <param name='treatmentDate'>
            /// The treatment date
            /// </param>
            /// <param name='apiVersion'>
            /// The API version to use for this operation.
            /// </param>
            /// <param name='authToken'>
            /// Authorization token
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<SelreTiaClientClaimAutomationWellnessOptions>> GetQuickPayOptionsAsync(this IQuickPay operations, int petId, System.DateTime treatmentDate, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The HTTP response is disposed when the block exits, so only the deserialized
                // body leaves this method. Passing null means no custom headers are added to the
                // request.
                using (var _result = await operations.GetQuickPayOptionsWithHttpMessagesAsync(petId, treatmentDate, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body can be null if the service returns no content, so callers should
                    // not assume the list is present.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Save QuickPay Options
            /// </summary>
            /// <remarks>
            /// FOR CLIENTS: Client submits chosen quickpay options.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='claimId'>
            /// Claim ID
            /// </param>
            /// <param name='wellnessOptions'>
            /// QuickPay options selected
            /// </param>
            /// <param name='apiVersion'>
            /// The API version to use for this operation.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static object SaveQuickPayOptions(this IQuickPay operations, int claimId, SelreTiaClientClaimAutomationSubmittedWellnessOptions wellnessOptions, string apiVersion = "1.0", string authToken = default(string))
            {
                // This is a blocking wrapper like GetQuickPayOptions. It runs on the default
                // scheduler so that waiting from a thread with a synchronization context does not
                // deadlock, and it rethrows the inner exception without wrapping it.
                return Task.Factory.StartNew(s => ((IQuickPay)s).SaveQuickPayOptionsAsync(claimId, wellnessOptions, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Save QuickPay Options
            /// </summary>
            /// <remarks>
            /// FOR CLIENTS: Client submits chosen quickpay options.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='claimId'>
            /// Claim ID
            /// </param>
            /// <param name='wellnessOptions'>
            /// QuickPay options selected
            /// </param>
            /// <param name='apiVersion'>
            /// The API version to use for this operation.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> SaveQuickPayOptionsAsync(this IQuickPay operations, int claimId, SelreTiaClientClaimAutomationSubmittedWellnessOptions wellnessOptions, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response object is disposed after its body is read. The result is typed as
                // object because the operation declares no specific response model.
                using (var _result = await operations.SaveQuickPayOptionsWithHttpMessagesAsync(claimId, wellnessOptions, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

    }
}
