/*
 * Fetches a correspondence file by id or a correspondence URL, and uploads correspondence for a
 * pet. Each method passes a verb, path, parameter map and the caller's settings to the shared
 * PortalClient. The file fetch uses the path "Correspondence" without the "api/" prefix that the
 * other two paths carry.
 */
namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// Correspondence operations. Each one sends its request through the client's
    /// shared pipeline (see PortalClient.SendOperationAsync).
    /// </summary>
    public partial class Correspondence : IServiceOperations<PortalClient>, ICorrespondence
    {
        /// <summary>
        /// Initializes a new instance of the Correspondence class.
        /// </summary>
        public Correspondence(PortalClient client)
        {
            // A null client is rejected before it is stored, so the three operations can use
            // Client directly.
            if (client == null)
            {
                throw new System.ArgumentNullException("client");
            }
            this.Client = client;
        }

        /// <summary>
        /// Gets a reference to the PortalClient
        /// </summary>
        public PortalClient Client { get; private set; }

        public Task<HttpOperationResponse<string>> GetCorrespondenceFileByIdWithHttpMessagesAsync(int corrrespondenceId, string authToken, string apiVersion = "1.0", string authToken1 = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Two tokens are in play here. The required authToken is sent as a named map entry
            // alongside corrrespondenceId. The optional authToken1 is the value handed to the
            // client in its authToken argument. Swapping the two would move the required token out
            // of the map and into the client's authToken argument.
            return Client.SendOperationAsync<string>("GET", "Correspondence", new Dictionary<string, object> { { "corrrespondenceId", corrrespondenceId }, { "authToken", authToken } }, null, apiVersion, authToken1, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<string>> GetCorrespondenceURLWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<string>("GET", "api/Correspondence/URL", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<int?>> UploadCorrespondenceWithHttpMessagesAsync(string filename, int petId, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // filename and petId go in the parameter map rather than a body, even though this is a
            // POST. The result is a nullable int.
            return Client.SendOperationAsync<int?>("POST", "api/Correspondence", new Dictionary<string, object> { { "filename", filename }, { "petId", petId } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }
    }
}
