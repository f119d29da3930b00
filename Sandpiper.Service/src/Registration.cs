namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// Registration operations. Each one sends its request through the client's
    /// shared pipeline (see PortalClient.SendOperationAsync).
    /// </summary>
    public partial class Registration : IServiceOperations<PortalClient>, IRegistration
    {
        /// <summary>
        /// Initializes a new instance of the Registration class.
        /// </summary>
        public Registration(PortalClient client)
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

        public Task<HttpOperationResponse<BrarafenContractsPortalModelCreateUserResponse>> RegisterForPortalWithHttpMessagesAsync(BrarafenContractsPortalModelCreateUserRequest user, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelCreateUserResponse>("POST", "api/Registration", null, user, apiVersion, authToken, customHeaders, cancellationToken);
        }
    }
}
