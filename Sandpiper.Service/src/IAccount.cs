namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// Account operations.
    /// </summary>
    public partial interface IAccount
    {
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<BrarafenContractsPortalModelAccount>> AccountWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Retrieves the default brand for an account
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<BrarafenContractsPortalModelBrandModel>> GetBrandForAccountWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelAccountBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull>> AccountSearchWithHttpMessagesAsync(string firstName = default(string), string lastName = default(string), string accountNumber = default(string), string emailAddress = default(string), System.Nullable<int> pageNumber = 1, System.Nullable<int> rowLimit = 10, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
