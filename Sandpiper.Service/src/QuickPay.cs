/*
 * Exposes the two QuickPay endpoints as calls on a shared PortalClient, which does all of the
 * building, sending and reading. The constructor requires a non-null client and keeps it in
 * Client, and each method only names its verb, path template, parameters and body.
 */
namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// QuickPay operations. Each one sends its request through the client's
    /// shared pipeline (see PortalClient.SendOperationAsync).
    /// </summary>
    public partial class QuickPay : IServiceOperations<PortalClient>, IQuickPay
    {
        /// <summary>
        /// Initializes a new instance of the QuickPay class.
        /// </summary>
        public QuickPay(PortalClient client)
        {
            // A client is required, because every operation sends through it.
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

        public Task<HttpOperationResponse<IList<SelreTiaClientClaimAutomationWellnessOptions>>> GetQuickPayOptionsWithHttpMessagesAsync(int petId, System.DateTime treatmentDate, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // petId fills the {petId} slot in the path. treatmentDate has no slot, so it goes into
            // the query as the date text produced by the client's serialization settings.
            return Client.SendOperationAsync<IList<SelreTiaClientClaimAutomationWellnessOptions>>("GET", "api/QuickPay/{petId}", new Dictionary<string, object> { { "petId", petId }, { "treatmentDate", treatmentDate } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<object>> SaveQuickPayOptionsWithHttpMessagesAsync(int claimId, SelreTiaClientClaimAutomationSubmittedWellnessOptions wellnessOptions, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // claimId fills the path, and wellnessOptions is sent as the JSON body. The answer is
            // read as object, so Body holds whatever shape the JSON parses into, or null when the
            // answer is empty.
            return Client.SendOperationAsync<object>("POST", "api/QuickPay/{claimId}", new Dictionary<string, object> { { "claimId", claimId } }, wellnessOptions, apiVersion, authToken, customHeaders, cancellationToken);
        }
    }
}
