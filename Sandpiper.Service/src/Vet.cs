/*
 * Exposes the vet endpoints, listing, searching, paging, adding, removing and crediting, as calls
 * on a shared PortalClient. GETs carry their inputs in the query, where null values are dropped;
 * POSTs carry a JSON body and no query values beyond api-version. Each method only names its verb,
 * path, parameters and body, leaving formatting, status checking and deserialization to the
 * client.
 */
namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// Vet operations. Each one sends its request through the client's
    /// shared pipeline (see PortalClient.SendOperationAsync).
    /// </summary>
    public partial class Vet : IServiceOperations<PortalClient>, IVet
    {
        /// <summary>
        /// Initializes a new instance of the Vet class.
        /// </summary>
        public Vet(PortalClient client)
        {
            // The client is required, because all operations send through it.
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

        public Task<HttpOperationResponse<IList<BrarafenContractsPortalModelVet>>> GetFullVetListWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Takes no parameters and no body, so the query holds only api-version.
            return Client.SendOperationAsync<IList<BrarafenContractsPortalModelVet>>("GET", "api/Vet/All", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull>> SearchWithHttpMessagesAsync(string searchType, string searchInput, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Neither value has a path slot, so both go into the query; a null value is left out
            // rather than sent empty.
            return Client.SendOperationAsync<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull>("GET", "api/Vet/Search", new Dictionary<string, object> { { "searchType", searchType }, { "searchInput", searchInput } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull>> SearchForVetsWithHttpMessagesAsync(string name = default(string), string zipcode = default(string), string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Both filters are optional. For example, name null and zipcode "12345" yield a query
            // with zipcode=12345 and api-version=1.0 and no name at all.
            return Client.SendOperationAsync<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull>("GET", "api/Vet/SearchForVets", new Dictionary<string, object> { { "name", name }, { "zipcode", zipcode } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull>> GetVetsWithHttpMessagesAsync(int? pageNumber = 1, int? rowLimit = 20, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The defaults send pageNumber=1 and rowLimit=20. Passing null for either boxes to
            // null, so that parameter is left out of the query.
            return Client.SendOperationAsync<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull>("GET", "api/Vet", new Dictionary<string, object> { { "pageNumber", pageNumber }, { "rowLimit", rowLimit } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelVet>> AddVetWithHttpMessagesAsync(BrarafenContractsPortalModelPostVet addVet, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The new vet is sent as the JSON body, and the answer is read into the vet model.
            return Client.SendOperationAsync<BrarafenContractsPortalModelVet>("POST", "api/Vet", null, addVet, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<object>> RemoveVetWithHttpMessagesAsync(BrarafenContractsPortalModelPostVet removeVet, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Removal is a POST to its own path with the vet as the body. The answer is read as
            // object, so Body is whatever the JSON parses into, or null when empty.
            return Client.SendOperationAsync<object>("POST", "api/Vet/Remove", null, removeVet, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelVet>> GiveVetCreditWithHttpMessagesAsync(BrarafenContractsPortalModelVetCredit vetCredit, string apiVersion = "1.0", string authToken = null, Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The credit is sent as the JSON body, and the answer is read into the vet model.
            return Client.SendOperationAsync<BrarafenContractsPortalModelVet>("POST", "api/Vet/Credit", null, vetCredit, apiVersion, authToken, customHeaders, cancellationToken);
        }
    }
}
