/*
 * Covers contact details, state and zip code lookups, and GoFetch registration, each forwarded to
 * the shared PortalClient with a fixed verb and a path under api/CustomerService. Reads send no
 * body, the contact update sends its model as the body, and the single-state and zip code lookups
 * send one-entry maps whose key matches a placeholder in the path. The class keeps nothing beyond
 * the client it was given.
 */
namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// CustomerService operations. Each one sends its request through the client's
    /// shared pipeline (see PortalClient.SendOperationAsync).
    /// </summary>
    public partial class CustomerService : IServiceOperations<PortalClient>, ICustomerService
    {
        /// <summary>
        /// Initializes a new instance of the CustomerService class.
        /// </summary>
        public CustomerService(PortalClient client)
        {
            // Every operation below uses Client unchecked, so the constructor refuses a null
            // client up front.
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

        public Task<HttpOperationResponse<BrarafenContractsPortalModelContact>> ReadContactWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A GET with no map or body, so whose contact comes back depends on the authToken and
            // headers supplied.
            return Client.SendOperationAsync<BrarafenContractsPortalModelContact>("GET", "api/CustomerService/Contact", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelContact>> UpdateContactWithHttpMessagesAsync(BrarafenContractsPortalModelPostContact updatedContact, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The body is a PostContact, but the result is a Contact, the same type ReadContact
            // returns.
            return Client.SendOperationAsync<BrarafenContractsPortalModelContact>("PUT", "api/CustomerService/Contact", null, updatedContact, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<System.Collections.Generic.IList<BrarafenContractsPortalModelState>>> GetStatesWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The result is a list of states, while GetState below returns a single State for one
            // name.
            return Client.SendOperationAsync<System.Collections.Generic.IList<BrarafenContractsPortalModelState>>("GET", "api/CustomerService/States", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelStateVersion>> GetStateVersionWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A GET with no parameters that returns a StateVersion model rather than a list;
            // "Version" is a literal path segment, not a placeholder.
            return Client.SendOperationAsync<BrarafenContractsPortalModelStateVersion>("GET", "api/CustomerService/States/Version", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelZipcode>> GetZipcodeWithHttpMessagesAsync(string zipcode, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // zipcode is a string and goes into the map under the key that matches the {zipcode}
            // placeholder. A null value is not rejected at this point.
            return Client.SendOperationAsync<BrarafenContractsPortalModelZipcode>("GET", "api/CustomerService/Zipcode/{zipcode}", new Dictionary<string, object> { { "zipcode", zipcode } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelState>> GetStateWithHttpMessagesAsync(string state, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The "state" key matches the {state} placeholder, so this path differs from the list
            // and version paths only by that segment.
            return Client.SendOperationAsync<BrarafenContractsPortalModelState>("GET", "api/CustomerService/States/{state}", new Dictionary<string, object> { { "state", state } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<bool?>> RegisterForGoFetchWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A POST with no map and no body. The nullable bool result means callers must handle
            // null as well as true and false.
            return Client.SendOperationAsync<bool?>("POST", "api/CustomerService/GoFetch", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }
    }
}
