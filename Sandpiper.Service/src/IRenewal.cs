namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// Renewal operations.
    /// </summary>
    public partial interface IRenewal
    {
        /// <summary>
        /// This endpoint is used to get details about an account that is canceled and can be renewed. - working
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<BrarafenContractsPortalModelRenewalSummary>> GetRenewalSummaryWithHttpMessagesAsync(int accountId, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// This endpoint is used to get a renewal rating policy’s available options.
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<BrarafenContractsQuotingModelsRatingPolicyOptions>> GetRenewalOptionsWithHttpMessagesAsync(int accountId, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// This endpoint is used to check if an account rating policy is eligible for renewal(only if they are not responders).
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<bool?>> GetEligibilityWithHttpMessagesAsync(int accountId, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// This endpoint is used to process an account renewal
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<BrarafenContractsQuotingModelsAccountCoverageSummary>> ProcessRenewalWithHttpMessagesAsync(BrarafenContractsQuotingModelsQuotesUpgradeDowngradeRequest upgradeDowngradeRequest, string code, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
