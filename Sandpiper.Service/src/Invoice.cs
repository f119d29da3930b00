namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// Invoice operations. Each one sends its request through the client's
    /// shared pipeline (see PortalClient.SendOperationAsync).
    /// </summary>
    public partial class Invoice : IServiceOperations<PortalClient>, IInvoice
    {
        /// <summary>
        /// Initializes a new instance of the Invoice class.
        /// </summary>
        public Invoice(PortalClient client)
        {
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

        public Task<HttpOperationResponse<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelInvoiceBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull>> GetInvoicesWithHttpMessagesAsync(int? pageNumber = 1, int? rowLimit = 10, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelInvoiceBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull>("GET", "api/Invoice", new Dictionary<string, object> { { "pageNumber", pageNumber }, { "rowLimit", rowLimit } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }
    }
}
