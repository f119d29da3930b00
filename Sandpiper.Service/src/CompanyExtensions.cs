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
    /// Blocking and asynchronous wrappers over ICompany that hand back only the response body,
    /// dropping headers and status.
    /// </summary>
    public static class CompanyExtensions
    {
        /// <summary> 
        /// Returns info about the brand 
        /// </summary> 
        /// <param='operations'> 
        /// The operations group for this extension method. 
        /// </param> 
        /// <param='brandName'> 
        /// Name of the brand to fetch 
        /// </param> 
        /// <param='authToken'> 
        /// User's auth token 
        /// </param> 
        /// <param name='apiVersion'> 
        /// Version of API to be used 
        /// </param> 
        public static BrarafenContractsPortalModelBrandModel GetBrandInformation(this ICompany operations, string brandName, string apiVersion = "1.0", string authToken = null) 
        {

            // Starting the async call on the default scheduler and waiting there keeps the await
            // off the caller's synchronization context, so a blocking call from a UI or request
            // thread does not deadlock. GetResult rethrows the original exception rather than an
            // AggregateException.
            return Task.Factory.StartNew(s => ((ICompany)s).GetBrandInformationAsync(brandName, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }

        /// <summary> 
        /// Returns info about the brand 
        /// </summary> 
        /// <param='operations'> 
        /// The operations group for this extension method. 
        /// </param> 
        /// <param='brandName'> 
        /// Name of the brand to fetch 
        /// </param> 
        /// <param='authToken'> 
        /// User's auth token 
        /// </param> 
        /// <param name='apiVersion'> 
        /// Version of API to be used 
        /// </param> 
        /// <param name='cancellationToken'> 
        /// The cancellation token. 
        /// </param> 
        public static async System.Threading.Tasks.Task<BrarafenContractsPortalModelBrandModel> GetBrandInformationAsync(this ICompany operations, string brandName, string apiVersion = "1.0", string authToken = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The null passes no custom headers. Disposing the response frees the HTTP message
            // once the body has been read.
            using (var _result = await operations.GetBrandInformationWithHttpMessagesAsync(brandName, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }
    }
}
