namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using Models;
    using System.Threading;
    using System.Threading.Tasks;
    
    
    /// <summary>
    /// Extension methods for Account.
    /// </summary>
    public static class AccountExtensions
    {
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='apiVersion'>
        /// Requested API version
        /// </param>
        public static BrarafenContractsPortalModelAccount Account(this IAccount operations, string apiVersion = "1.0", string authToken = default(string))
        {
            // Runs the async call on the default scheduler and blocks for its result, so the
            // awaits inside never need the caller's synchronization context. Blocking the UI
            // thread here still freezes the UI until the response arrives.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAccount)s).AccountAsync(apiVersion, authToken), operations, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.None, System.Threading.Tasks.TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='apiVersion'>
        /// Requested API version
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<BrarafenContractsPortalModelAccount> AccountAsync(this IAccount operations, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Disposing the operation response releases the HTTP request and response; the body
            // was already deserialized, so returning it after disposal is fine.
            using (var _result = await operations.AccountWithHttpMessagesAsync(apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }
        
        /// <summary>
        /// Retrieves the default brand for an account
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='apiVersion'>
        /// Requested API version
        /// </param>
        public static BrarafenContractsPortalModelBrandModel GetBrandForAccount(this IAccount operations, string apiVersion = "1.0", string authToken = default(string))
        {
            // Synchronous wrapper that blocks the calling thread until the brand request
            // completes; exceptions surface unwrapped through GetAwaiter rather than as an
            // AggregateException.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAccount)s).GetBrandForAccountAsync(apiVersion, authToken), operations, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.None, System.Threading.Tasks.TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        
        /// <summary>
        /// Retrieves the default brand for an account
        /// </summary>
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='apiVersion'>
        /// Requested API version
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<BrarafenContractsPortalModelBrandModel> GetBrandForAccountAsync(this IAccount operations, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // The wrapper is disposed once the body is read, so callers get only the model, never
            // status codes or headers.
            using (var _result = await operations.GetBrandForAccountWithHttpMessagesAsync(apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }
        
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='apiVersion'>
        /// Requested API version
        /// </param>
        public static BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelAccountBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull AccountSearch(this IAccount operations, string firstName = default(string), string lastName = default(string), string accountNumber = default(string), string emailAddress = default(string), System.Nullable<int> pageNumber = 1, System.Nullable<int> rowLimit = 10, string apiVersion = "1.0", string authToken = default(string))
        {
            // Synchronous form of the search; cancellation is not possible because
            // CancellationToken.None is always passed.
            return System.Threading.Tasks.Task.Factory.StartNew(s => ((IAccount)s).AccountSearchAsync(firstName, lastName, accountNumber, emailAddress, pageNumber, rowLimit, apiVersion, authToken), operations, System.Threading.CancellationToken.None, System.Threading.Tasks.TaskCreationOptions.None, System.Threading.Tasks.TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
        }
        
        /// <param name='operations'>
        /// The operations group for this extension method.
        /// </param>
        /// <param name='apiVersion'>
        /// Requested API version
        /// </param>
        /// <param name='cancellationToken'>
        /// The cancellation token.
        /// </param>
        public static async Task<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelAccountBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull> AccountSearchAsync(this IAccount operations, string firstName = default(string), string lastName = default(string), string accountNumber = default(string), string emailAddress = default(string), System.Nullable<int> pageNumber = 1, System.Nullable<int> rowLimit = 10, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
        {
            // Every search filter defaults to null and is forwarded unchanged, so which filters
            // are required or combined is left to the service. Paging defaults to page 1 with 10
            // rows, for example page 3 covers rows 21 to 30 if pages start at 1; explicit nulls
            // are passed through rather than replaced by these defaults.
            using (var _result = await operations.AccountSearchWithHttpMessagesAsync(firstName, lastName, accountNumber, emailAddress, pageNumber, rowLimit, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
            {
                return _result.Body;
            }
        }
    }
}
