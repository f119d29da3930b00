using Microsoft.Rest;
using Sandpiper.Service.Models;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Sandpiper.Service
{
    /// <summary>
    /// Extension methods for Vet.
    /// </summary>
    public static class VetExtensions
    {
            /// <summary>
            /// Returns the entire vet list, you should only use this if you have the
            /// ability to preload at startup a list of one thousand veterinarians
            /// </summary>
            /// <remarks>
            /// This was created to allow other teams to take the dynamic response
            /// from this call and create an XML or JSON item or static web page they can
            /// call that doesn't need to enumerable over one thousand plus records
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static IList<BrarafenContractsPortalModelVet> GetFullVetList(this IVet operations, string apiVersion = "1.0", string authToken = null)
            {
                // The synchronous wrapper starts the async call on the default thread pool
                // scheduler instead of awaiting it inline, so the continuation does not need the
                // caller's synchronization context. Blocking with GetResult on a UI or request
                // context thread would otherwise risk a deadlock. Unwrap flattens the Task of
                // Task, and GetAwaiter().GetResult() rethrows the original exception rather than
                // an AggregateException. The operations object is passed as state so the lambda
                // does not capture it.
                return Task.Factory.StartNew(s => ((IVet)s).GetFullVetListAsync(apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Returns the entire vet list, you should only use this if you have the
            /// ability to preload at startup a list of one thousand veterinarians
            /// </summary>
            /// <remarks>
            /// This was created to allow other teams to take the dynamic response
            /// from this call and create an XML or JSON item or static web page they can
            /// call that doesn't need to enumerable over one thousand plus records
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<BrarafenContractsPortalModelVet>> GetFullVetListAsync(this IVet operations, string apiVersion = "1.0", string authToken = null, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response wrapper is disposed when the using block exits, which releases the
                // underlying HTTP request and response. Only the deserialized Body escapes, so
                // callers never see status codes or headers. Passing null for custom headers means
                // no extra headers are sent. Failures surface as exceptions from the
                // WithHttpMessages call, not as a null return.
                using (var _result = await operations.GetFullVetListWithHttpMessagesAsync(apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is read before disposal, and the returned list is a deserialized object
                    // that does not depend on the disposed response. It can be null if the service
                    // returns no content.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Searches for vets who offer CareCredit in the network of
            /// clinics provided in the request Accepts a search type of 1 (find vets
            /// providing care credit in provided zip code) or 3 (find vets names that
            /// match the provided name) and returns 20 results per page
            /// </summary>
            /// <remarks>
            /// This method has been deprecated as of 7/2018 and should no longer be
            /// called, it will be removed permanentely in December 2018, please call
            /// search for any vets/apa search needs
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='searchType'>
            /// Valid options are SearchByName or SearchByZipCode
            /// </param>
            /// <param name='searchInput'>
            /// If searchType is SearchByName this will search vet names, if
            /// searchType is  SearchByZipCode this will search Vet and PracticeGroup
            /// zipcodes
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull Search(this IVet operations, string searchType, string searchInput, string apiVersion = "1.0", string authToken = null)
            {
                // This wrapper follows the same pattern as the full list wrapper: it runs on the
                // default scheduler, unwraps the inner task and blocks. CancellationToken.None is
                // used both for starting the task and for the request, so a synchronous search
                // cannot be cancelled. Use SearchAsync when cancellation is needed.
                return Task.Factory.StartNew(s => ((IVet)s).SearchAsync(searchType, searchInput, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Searches for vets who offer CareCredit in the network of
            /// clinics provided in the request Accepts a search type of 1 (find vets
            /// providing care credit in provided zip code) or 3 (find vets names that
            /// match the provided name) and returns 20 results per page
            /// </summary>
            /// <remarks>
            /// This method has been deprecated as of 7/2018 and should no longer be
            /// called, it will be removed permanentely in December 2018, please call
            /// search for any vets/apa search needs
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='searchType'>
            /// Valid options are SearchByName or SearchByZipCode
            /// </param>
            /// <param name='searchInput'>
            /// If searchType is SearchByName this will search vet names, if
            /// searchType is  SearchByZipCode this will search Vet and PracticeGroup
            /// zipcodes
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull> SearchAsync(this IVet operations, string searchType, string searchInput, string apiVersion = "1.0", string authToken = null, CancellationToken cancellationToken = default(CancellationToken))
            {
                // searchType and searchInput are forwarded unchanged. Any check of the search type
                // values happens in the operations implementation or on the service, not here.
                using (var _result = await operations.SearchWithHttpMessagesAsync(searchType, searchInput, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The paged result is returned as deserialized. Page size and page position
                    // come from the service response.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Searches for all vets
            /// within a group or APA
            /// </summary>
            /// <remarks>
            /// use this call to search on name and zipcode
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='name'>
            /// name should be more than 3 letters but less than 255 characters, can
            /// have first and last name separated by a space or contain other vetname
            /// valid chars
            /// </param>
            /// <param name='zipcode'>
            /// zipcode should be must be maximum 5 digits, no other criteria is
            /// applied
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull SearchForVets(this IVet operations, string name = default(string), string zipcode = default(string), string apiVersion = "1.0", string authToken = null)
            {
                // Both name and zipcode default to null and are forwarded as given. This wrapper
                // applies no length or digit check, so limits on name or zipcode length are left
                // to the operations layer or the service.
                return Task.Factory.StartNew(s => ((IVet)s).SearchForVetsAsync(name, zipcode, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Searches for all vets
            /// within a group or APA
            /// </summary>
            /// <remarks>
            /// use this call to search on name and zipcode
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='name'>
            /// name should be more than 3 letters but less than 255 characters, can
            /// have first and last name separated by a space or contain other vetname
            /// valid chars
            /// </param>
            /// <param name='zipcode'>
            /// zipcode should be must be maximum 5 digits, no other criteria is
            /// applied
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull> SearchForVetsAsync(this IVet operations, string name = default(string), string zipcode = default(string), string apiVersion = "1.0", string authToken = null, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The token passed by the caller flows into the HTTP call. Cancelling it aborts
                // the request and throws instead of returning a partial page.
                using (var _result = await operations.SearchForVetsWithHttpMessagesAsync(name, zipcode, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Use this endpoint to get a page of vets
            /// </summary>
            /// <remarks>
            /// Only call this endpoint to return all vets in the database
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='rowLimit'>
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull GetVets(this IVet operations, int? pageNumber = 1, int? rowLimit = 20, string apiVersion = "1.0", string authToken = null)
            {
                // The defaults request page 1 with 20 rows. These are nullable ints, so passing
                // null explicitly overrides the default, and whether the parameter is then left
                // out is decided by the operations implementation.
                return Task.Factory.StartNew(s => ((IVet)s).GetVetsAsync(pageNumber, rowLimit, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Use this endpoint to get a page of vets
            /// </summary>
            /// <remarks>
            /// Only call this endpoint to return all vets in the database
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='rowLimit'>
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull> GetVetsAsync(this IVet operations, int? pageNumber = 1, int? rowLimit = 20, string apiVersion = "1.0", string authToken = null, CancellationToken cancellationToken = default(CancellationToken))
            {
                // pageNumber and rowLimit are forwarded without range checks. Zero or negative
                // values reach the operations layer unchanged.
                using (var _result = await operations.GetVetsWithHttpMessagesAsync(pageNumber, rowLimit, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Used to add a new veterinary hospital to the system
            /// </summary>
            /// <remarks>
            /// Add a new veterinary healthcare provider to the system
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addVet'>
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static BrarafenContractsPortalModelVet AddVet(this IVet operations, BrarafenContractsPortalModelPostVet addVet, string apiVersion = "1.0", string authToken = null)
            {
                // The synchronous add blocks until the service responds. Because the request is
                // not cancellable here, a hung call holds the calling thread until the HTTP
                // client's own timeout.
                return Task.Factory.StartNew(s => ((IVet)s).AddVetAsync(addVet, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Used to add a new veterinary hospital to the system
            /// </summary>
            /// <remarks>
            /// Add a new veterinary healthcare provider to the system
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='addVet'>
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelVet> AddVetAsync(this IVet operations, BrarafenContractsPortalModelPostVet addVet, string apiVersion = "1.0", string authToken = null, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The created vet returned by the service is the result, so fields assigned by the
                // service appear only on this returned object and not on addVet.
                using (var _result = await operations.AddVetWithHttpMessagesAsync(addVet, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Remove a veterinary hospital data item from the
            /// system
            /// </summary>
            /// <remarks>
            /// Remove a veterinary hospital from the system, if the vet is currently
            /// flagged as active it will attempt to remove the record and return a 201
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='removeVet'>
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static object RemoveVet(this IVet operations, BrarafenContractsPortalModelPostVet removeVet, string apiVersion = "1.0", string authToken = null)
            {
                // The result is typed as object because the operation declares no specific
                // response model. Callers must inspect its runtime type themselves.
                return Task.Factory.StartNew(s => ((IVet)s).RemoveVetAsync(removeVet, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Remove a veterinary hospital data item from the
            /// system
            /// </summary>
            /// <remarks>
            /// Remove a veterinary hospital from the system, if the vet is currently
            /// flagged as active it will attempt to remove the record and return a 201
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='removeVet'>
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> RemoveVetAsync(this IVet operations, BrarafenContractsPortalModelPostVet removeVet, string apiVersion = "1.0", string authToken = null, CancellationToken cancellationToken = default(CancellationToken))
            {
                // The removal request sends the same post model type used for adding a vet, and
                // Body may be null when the service returns no content.
                using (var _result = await operations.RemoveVetWithHttpMessagesAsync(removeVet, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Applies a credit to a vet and returns the updated vet
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vetCredit'>
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static BrarafenContractsPortalModelVet GiveVetCredit(this IVet operations, BrarafenContractsPortalModelVetCredit vetCredit, string apiVersion = "1.0", string authToken = null)
            {
                // This wrapper blocks on the async credit call and uses the same scheduler pattern
                // as the other synchronous wrappers.
                return Task.Factory.StartNew(s => ((IVet)s).GiveVetCreditAsync(vetCredit, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Applies a credit to a vet and returns the updated vet
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='vetCredit'>
            /// </param>
            /// <param name='apiVersion'>
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelVet> GiveVetCreditAsync(this IVet operations, BrarafenContractsPortalModelVetCredit vetCredit, string apiVersion = "1.0", string authToken = null, CancellationToken cancellationToken = default(CancellationToken))
            {
                using (var _result = await operations.GiveVetCreditWithHttpMessagesAsync(vetCredit, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The updated vet is returned as the service reports it after the credit is
                    // applied, not as a local copy of the vet with the credit added.
                    return _result.Body;
                }
            }

    }
}
