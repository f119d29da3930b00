namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// Correspondence operations.
    /// </summary>
    public partial interface ICorrespondence
    {
        /// <summary>
        /// Retrieves the file content of a correspondence
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<string>> GetCorrespondenceFileByIdWithHttpMessagesAsync(int corrrespondenceId, string authToken, string apiVersion = "1.0", string authToken1 = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Gets the URL to send/receive correspondence
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<string>> GetCorrespondenceURLWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Uploads a correspondence to the portal.
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<int?>> UploadCorrespondenceWithHttpMessagesAsync(string filename, int petId, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
