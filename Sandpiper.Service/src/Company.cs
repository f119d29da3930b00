namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// Company operations. Each one sends its request through the client's
    /// shared pipeline (see PortalClient.SendOperationAsync).
    /// </summary>
    public partial class Company : IServiceOperations<PortalClient>, ICompany
    {
        /// <summary>
        /// Initializes a new instance of the Company class.
        /// </summary>
        public Company(PortalClient client)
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

        public Task<HttpOperationResponse<BrarafenContractsPortalModelBrandModel>> GetBrandInformationWithHttpMessagesAsync(string brandName, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelBrandModel>("GET", "api/Company/Brand/{brandName}", new Dictionary<string, object> { { "brandName", brandName } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }
    }
}
