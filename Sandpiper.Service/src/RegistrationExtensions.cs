using System;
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
    /// Extension methods for Registration.
    /// </summary>
    public static partial class RegistrationExtensions
    {
            /// <summary>
            /// RegisterForPortal
            /// </summary>
            /// <remarks>
            /// Creates a new user, in the Portal system.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='user'>
            /// Parameter supplied to the RegisterForPortal operation.
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static BrarafenContractsPortalModelCreateUserResponse RegisterForPortal(this IRegistration operations, BrarafenContractsPortalModelCreateUserRequest user, string apiVersion = "1.0", string authToken = default(string))
            {
                // This is a blocking wrapper around RegisterForPortalAsync. It starts the call on
                // the thread pool before waiting, so that a caller's synchronization context
                // cannot deadlock the continuation. Failures surface as the original exception
                // type.
                return Task.Factory.StartNew(s => ((IRegistration)s).RegisterForPortalAsync(user, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// RegisterForPortal
            /// </summary>
            /// <remarks>
            /// Creates a new user, in the Portal system.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='user'>
            /// Parameter supplied to the RegisterForPortal operation.
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelCreateUserResponse> RegisterForPortalAsync(this IRegistration operations, BrarafenContractsPortalModelCreateUserRequest user, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // No custom headers are sent. The HTTP response is disposed once the create-user
                // body has been taken from it, so callers that need status codes or headers must
                // call RegisterForPortalWithHttpMessagesAsync directly.
                using (var _result = await operations.RegisterForPortalWithHttpMessagesAsync(user, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

    }
}
