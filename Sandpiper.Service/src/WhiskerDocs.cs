namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// WhiskerDocs operations. Each one sends its request through the client's
    /// shared pipeline (see PortalClient.SendOperationAsync).
    /// </summary>
    public partial class WhiskerDocs : IServiceOperations<PortalClient>, IWhiskerDocs
    {
        /// <summary>
        /// Initializes a new instance of the WhiskerDocs class.
        /// </summary>
        public WhiskerDocs(PortalClient client)
        {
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

        public Task<HttpOperationResponse<string>> GetWhiskerDocsChatUrlWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<string>("GET", "api/WhiskerDocs/ChatUrl", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }
    }
}
