namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// Invoice operations.
    /// </summary>
    public partial interface IInvoice
    {
        /// <summary> Get invoices by filter condition from portal.
        /// </summary>
        /// <remarks>
        /// For Incurred Cost Reimbursement invoice, it is a type of bill
        /// that created for a policy in a period, this discription should
        /// minimun provide these data PolicyId <br /> All
        /// filter conditions should support multiple value in one condition
        /// in same time.
        /// </remarks>
        /// <exception cref="Microsoft.Rest.HttpOperationException">
        /// Thrown when the operation returned an invalid status code
        /// </exception>
        /// <exception cref="Microsoft.Rest.SerializationException">
        /// Thrown when unable to deserialize the response
        /// </exception>
        /// <return>
        /// A response object containing the response body and response
        /// headers.
        /// </return>
        System.Threading.Tasks.Task<Microsoft.Rest.HttpOperationResponse<Sandpiper.Service.Models.BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelInvoiceBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull>> GetInvoicesWithHttpMessagesAsync(int? pageNumber = 1, int? rowLimit = 10, string apiVersion = "1.0", string authToken = default(string), System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>> customHeaders = null, System.Threading.CancellationToken cancellationToken = default(System.Threading.CancellationToken));
    }
}
