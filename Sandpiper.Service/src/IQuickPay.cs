namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// QuickPay operations.
    /// </summary>
    public partial interface IQuickPay
    {
        /// <summary>
        /// Return available QuickPay options
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<IList<SelreTiaClientClaimAutomationWellnessOptions>>> GetQuickPayOptionsWithHttpMessagesAsync(int petId, System.DateTime treatmentDate, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Save QuickPay Options
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<object>> SaveQuickPayOptionsWithHttpMessagesAsync(int claimId, SelreTiaClientClaimAutomationSubmittedWellnessOptions wellnessOptions, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
