namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// Vet operations.
    /// </summary>
    public partial interface IVet
    {
        /// <summary>
        /// Returns the entire vet list, you should only use this if you have the ability to preload at startup a list of one thousand veterinarians
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<IList<BrarafenContractsPortalModelVet>>> GetFullVetListWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Searches for vets who offer CareCredit in the network of clinics provided in the request Accepts a search type of 1 (find vets providing care credit in provided zip code) or 3 (find vets names that match the provided name) and returns 20 results per page
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull>> SearchWithHttpMessagesAsync(string searchType, string searchInput, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Searches for all vets within a group or APA
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull>> SearchForVetsWithHttpMessagesAsync(string name = default(string), string zipcode = default(string), string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Use this endpoint to get a page of vets
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull>> GetVetsWithHttpMessagesAsync(int? pageNumber = 1, int? rowLimit = 20, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Used to add a new veterinary hospital to the system
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<BrarafenContractsPortalModelVet>> AddVetWithHttpMessagesAsync(BrarafenContractsPortalModelPostVet addVet, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Remove a veterinary hospital data item from the system
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<object>> RemoveVetWithHttpMessagesAsync(BrarafenContractsPortalModelPostVet removeVet, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));

        /// <summary>
        /// Applies a credit to a vet and returns the updated vet
        /// </summary>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        Task<HttpOperationResponse<BrarafenContractsPortalModelVet>> GiveVetCreditWithHttpMessagesAsync(BrarafenContractsPortalModelVetCredit vetCredit, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken));
    }
}
