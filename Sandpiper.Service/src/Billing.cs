/*
 * Reads and replaces billing information through the single path api/Billing, using GET and PUT.
 * Each call is handed to the shared PortalClient and its task returned directly. Both operations
 * use the same model type, so a value read by the first can be edited and passed to the second.
 */
namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// Billing operations. Each one sends its request through the client's
    /// shared pipeline (see PortalClient.SendOperationAsync).
    /// </summary>
    public partial class Billing : IServiceOperations<PortalClient>, IBilling
    {
        /// <summary>
        /// Initializes a new instance of the Billing class.
        /// </summary>
        public Billing(PortalClient client)
        {
            // Refusing a null client here is what lets both billing operations use Client without
            // checking it.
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

        public Task<HttpOperationResponse<BrarafenContractsPortalModelBillingInformation>> GetBillingInformationWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelBillingInformation>("GET", "api/Billing", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<object>> UpdateBillingInformationWithHttpMessagesAsync(BrarafenContractsPortalModelBillingInformation updatedBillingInformation, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The whole BillingInformation object is the PUT body and no parameter map is sent.
            // The result is typed as object.
            return Client.SendOperationAsync<object>("PUT", "api/Billing", null, updatedBillingInformation, apiVersion, authToken, customHeaders, cancellationToken);
        }
    }
}
