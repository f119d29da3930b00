/*
 * Exposes the renewal endpoints for one account as calls on a shared PortalClient. Three GETs put
 * accountId into the path, and one POST sends a request body with a code in the query. Only a 200
 * answer returns; any other status throws from the client.
 */
namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// Renewal operations. Each one sends its request through the client's
    /// shared pipeline (see PortalClient.SendOperationAsync).
    /// </summary>
    public partial class Renewal : IServiceOperations<PortalClient>, IRenewal
    {
        /// <summary>
        /// Initializes a new instance of the Renewal class.
        /// </summary>
        public Renewal(PortalClient client)
        {
            // Guards every operation, since each one dereferences Client.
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

        public Task<HttpOperationResponse<BrarafenContractsPortalModelRenewalSummary>> GetRenewalSummaryWithHttpMessagesAsync(int accountId, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // For example, accountId 42 with the default version requests
            // api/Renewal/42/Summary?api-version=1.0.
            return Client.SendOperationAsync<BrarafenContractsPortalModelRenewalSummary>("GET", "api/Renewal/{accountId}/Summary", new Dictionary<string, object> { { "accountId", accountId } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsQuotingModelsRatingPolicyOptions>> GetRenewalOptionsWithHttpMessagesAsync(int accountId, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Same path shape as the summary call but ending in Options; the answer is
            // deserialized into the options model.
            return Client.SendOperationAsync<BrarafenContractsQuotingModelsRatingPolicyOptions>("GET", "api/Renewal/{accountId}/Options", new Dictionary<string, object> { { "accountId", accountId } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<bool?>> GetEligibilityWithHttpMessagesAsync(int accountId, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Read as bool? so that an empty answer gives null, distinct from a JSON false.
            return Client.SendOperationAsync<bool?>("GET", "api/Renewal/{accountId}/Eligibility", new Dictionary<string, object> { { "accountId", accountId } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsQuotingModelsAccountCoverageSummary>> ProcessRenewalWithHttpMessagesAsync(BrarafenContractsQuotingModelsQuotesUpgradeDowngradeRequest upgradeDowngradeRequest, string code, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // code has no path slot, so it becomes a query value, or is left out entirely when
            // null. The upgrade or downgrade request travels as the JSON body.
            return Client.SendOperationAsync<BrarafenContractsQuotingModelsAccountCoverageSummary>("POST", "api/Renewal", new Dictionary<string, object> { { "code", code } }, upgradeDowngradeRequest, apiVersion, authToken, customHeaders, cancellationToken);
        }
    }
}
