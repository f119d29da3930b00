/*
 * Exposes the account endpoints as thin wrappers. Each method hands an HTTP verb, a relative path,
 * an optional name-to-value parameter map and an optional body to the PortalClient given at
 * construction. It also passes along the caller's apiVersion, authToken, custom headers and
 * cancellation token, and returns that call's task without awaiting it. The class holds nothing
 * but that client, so every wrapper built on one client sends through the same pipeline.
 */
namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// Account operations. Each one sends its request through the client's
    /// shared pipeline (see PortalClient.SendOperationAsync).
    /// </summary>
    public partial class AccountService : IServiceOperations<PortalClient>, IAccount
    {
        /// <summary>
        /// Initializes a new instance of the AccountService class.
        /// </summary>
        public AccountService(PortalClient client)
        {
            // Rejecting null here lets every operation below call Client without its own check,
            // since the constructor never stores a null client.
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

        public Task<HttpOperationResponse<BrarafenContractsPortalModelAccount>> AccountWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This sends a GET to api/Account with no parameter map and no body, so which account
            // comes back depends only on the apiVersion, authToken and custom headers supplied.
            return Client.SendOperationAsync<BrarafenContractsPortalModelAccount>("GET", "api/Account", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelBrandModel>> GetBrandForAccountWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelBrandModel>("GET", "api/Account/Brand", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelAccountBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull>> AccountSearchWithHttpMessagesAsync(string firstName = default(string), string lastName = default(string), string accountNumber = default(string), string emailAddress = default(string), System.Nullable<int> pageNumber = 1, System.Nullable<int> rowLimit = 10, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // All six search fields go into the map even when they are null. For example, a call
            // that sets only lastName gives a map whose other three text entries are null, with
            // pageNumber 1 and rowLimit 10 from the defaults. Both paging values are nullable, so
            // an explicit null from the caller replaces the default and is stored as a null entry.
            return Client.SendOperationAsync<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelAccountBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull>("GET", "api/Account/Search", new Dictionary<string, object> { { "firstName", firstName }, { "lastName", lastName }, { "accountNumber", accountNumber }, { "emailAddress", emailAddress }, { "pageNumber", pageNumber }, { "rowLimit", rowLimit } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }
    }
}
