namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// Company operations.
    /// </summary>
    public partial interface ICompany
    {
        /// <summary>
        /// Returns info about the brand
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<BrarafenContractsPortalModelBrandModel>> GetBrandInformationWithHttpMessagesAsync(string brandName, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
