namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using Models;
    using System.Collections;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Extension methods for Claims.
    /// </summary>
    public static class ClaimsExtensions
    {
            /// <summary>
            /// Get Customer's ACH Payment Account
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static BrarafenContractsPortalModelACHDetails GetACHPaymentAccount(this IClaims operations, string apiVersion = "1.0", string authToken = default(string))
            {
                // Blocking on the async call directly could deadlock when this runs on the
                // Xamarin.Forms UI thread, because the awaited work might try to resume on that
                // same thread. StartNew with TaskScheduler.Default runs the async call on a
                // thread-pool thread, so its continuations never need the caller's synchronization
                // context. StartNew returns a task whose result is another task, and Unwrap
                // flattens it so GetResult waits for the HTTP call itself rather than for the call
                // to start. GetAwaiter().GetResult() rethrows the original exception instead of an
                // AggregateException. The calling thread is still blocked until the request
                // finishes. Every synchronous wrapper below follows this same pattern.
                return Task.Factory.StartNew(s => ((IClaims)s).GetACHPaymentAccountAsync(apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get Customer's ACH Payment Account
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<BrarafenContractsPortalModelACHDetails> GetACHPaymentAccountAsync(this IClaims operations, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // ConfigureAwait(false) lets the continuation run on any thread instead of the UI
                // context. This is what keeps the blocking wrappers from deadlocking. The using
                // disposes the whole operation response, including the HTTP request and response
                // messages, when the block exits. Only the deserialized Body leaves the block, so
                // callers never see headers or the status code. Passing null for the
                // custom-headers argument means no extra headers are sent.
                using (var _result = await operations.GetACHPaymentAccountWithHttpMessagesAsync(apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is read inside the using block, before disposal. It is a deserialized
                    // object, so it stays usable after the messages are released.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Add Customer ACH Payment Account
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='achRequestDetails'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static BrarafenContractsPortalModelACHDetailsResponse AddACHPaymentAccount(this IClaims operations, BrarafenContractsPortalModelACHDetails achRequestDetails, string apiVersion = "1.0", string authToken = default(string))
            {
                // The request object is captured by the lambda and sent as given. Nothing here
                // copies or validates it first.
                return Task.Factory.StartNew(s => ((IClaims)s).AddACHPaymentAccountAsync(achRequestDetails, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Add Customer ACH Payment Account
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='achRequestDetails'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<BrarafenContractsPortalModelACHDetailsResponse> AddACHPaymentAccountAsync(this IClaims operations, BrarafenContractsPortalModelACHDetails achRequestDetails, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response type differs from the request type, so the returned object is a
                // separate result, not the request filled in.
                using (var _result = await operations.AddACHPaymentAccountWithHttpMessagesAsync(achRequestDetails, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Remove Customer ACH Payment Account
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static void RemoveACHPaymentAccount(this IClaims operations, string apiVersion = "1.0", string authToken = default(string))
            {
                // Because the async method returns a plain Task, GetResult here only waits and
                // surfaces any exception. There is no value to return.
                Task.Factory.StartNew(s => ((IClaims)s).RemoveACHPaymentAccountAsync(apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Remove Customer ACH Payment Account
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task RemoveACHPaymentAccountAsync(this IClaims operations, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // This method returns nothing and disposes of the response. The caller learns of
                // success or failure only through the awaited task, which completes normally or throws.
                (await operations.RemoveACHPaymentAccountWithHttpMessagesAsync(apiVersion, authToken, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

            /// <summary>
            /// Get Customer Draft Claims
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static IList<BrarafenContractsPortalModelDraftClaimModel> GetDraftClaims(this IClaims operations, string apiVersion = "1.0", string authToken = default(string))
            {
                // Blocking wrapper. It returns the list once the request completes.
                return Task.Factory.StartNew(s => ((IClaims)s).GetDraftClaimsAsync(apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get Customer Draft Claims
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<IList<BrarafenContractsPortalModelDraftClaimModel>> GetDraftClaimsAsync(this IClaims operations, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The list is returned as deserialized. An empty list and a null body are both
                // passed through without change.
                using (var _result = await operations.GetDraftClaimsWithHttpMessagesAsync(apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get Customer Draft Claims by Id
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='draftId'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static BrarafenContractsPortalModelDraftClaimModel GetDraftClaim(this IClaims operations, int draftId, string apiVersion = "1.0", string authToken = default(string))
            {
                // draftId is an int and is not range-checked here. A value such as 0 or -1 is sent
                // as given.
                return Task.Factory.StartNew(s => ((IClaims)s).GetDraftClaimAsync(draftId, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get Customer Draft Claims by Id
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='draftId'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<BrarafenContractsPortalModelDraftClaimModel> GetDraftClaimAsync(this IClaims operations, int draftId, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the body is returned. A missing draft shows up either as an exception or as
                // a null body, depending on the response.
                using (var _result = await operations.GetDraftClaimWithHttpMessagesAsync(draftId, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the Customer's submitted Claim Line Items
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='claimId'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static IList<BrarafenContractsPortalModelClaimLineItem> GetClaimLineItems(this IClaims operations, int claimId, string apiVersion = "1.0", string authToken = default(string))
            {
                // claimId is not validated on this side.
                return Task.Factory.StartNew(s => ((IClaims)s).GetClaimLineItemsAsync(claimId, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the Customer's submitted Claim Line Items
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='claimId'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<IList<BrarafenContractsPortalModelClaimLineItem>> GetClaimLineItemsAsync(this IClaims operations, int claimId, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The line-item list is returned as deserialized. It may be empty.
                using (var _result = await operations.GetClaimLineItemsWithHttpMessagesAsync(claimId, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get Customer Claims by Pet
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='rowLimit'>
            /// </param>
            /// <param name='petId'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static BrarafenContractsPortalModelClaimsList GetClaimsByPet(this IClaims operations, string pageNumber = null, string rowLimit = null, int? petId = 0, string apiVersion = "1.0", string authToken = default(string))
            {
                // pageNumber and rowLimit are strings, not numbers, so no range check happens on
                // this side. Any value, such as "2" and "25", is passed through as given. petId
                // defaults to 0 rather than null. Callers that want to leave it out must pass null
                // explicitly.
                return Task.Factory.StartNew(s => ((IClaims)s).GetClaimsByPetAsync(pageNumber, rowLimit, petId, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get Customer Claims by Pet
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='rowLimit'>
            /// </param>
            /// <param name='petId'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<BrarafenContractsPortalModelClaimsList> GetClaimsByPetAsync(this IClaims operations, string pageNumber = null, string rowLimit = null, int? petId = 0, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The nullable parameters are forwarded unchanged. Whether null or 0 filters the
                // results is decided past this call, not here.
                using (var _result = await operations.GetClaimsByPetWithHttpMessagesAsync(pageNumber, rowLimit, petId, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get Customer Claims
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='rowLimit'>
            /// </param>
            /// <param name='onlyActiveLapsed'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static BrarafenContractsPortalModelClaimsList GetClaims(this IClaims operations, string pageNumber = null, string rowLimit = null, bool? onlyActiveLapsed = false, string apiVersion = "1.0", string authToken = default(string))
            {
                // onlyActiveLapsed defaults to false, not null. An explicit null is a separate
                // state that callers can pass on. Paging strings are forwarded as given, for
                // example "1" and "50".
                return Task.Factory.StartNew(s => ((IClaims)s).GetClaimsAsync(pageNumber, rowLimit, onlyActiveLapsed, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get Customer Claims
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='pageNumber'>
            /// </param>
            /// <param name='rowLimit'>
            /// </param>
            /// <param name='onlyActiveLapsed'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<BrarafenContractsPortalModelClaimsList> GetClaimsAsync(this IClaims operations, string pageNumber = null, string rowLimit = null, bool? onlyActiveLapsed = false, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Same paging pass-through as the by-pet query. Only the filter argument differs.
                using (var _result = await operations.GetClaimsWithHttpMessagesAsync(pageNumber, rowLimit, onlyActiveLapsed, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Submit New Claim
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='newClaim'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static BrarafenContractsPortalModelNewClaimResponse SubmitNewClaim(this IClaims operations, BrarafenContractsPortalModelNewClaim newClaim, string apiVersion = "1.0", string authToken = default(string))
            {
                // Blocking wrapper for the first claim-submission operation.
                return Task.Factory.StartNew(s => ((IClaims)s).SubmitNewClaimAsync(newClaim, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Submit New Claim
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='newClaim'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<BrarafenContractsPortalModelNewClaimResponse> SubmitNewClaimAsync(this IClaims operations, BrarafenContractsPortalModelNewClaim newClaim, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // SubmitNewClaim and SubmitNewClaimV2 take the same request type and return the
                // same response type. Only the operation they call differs.
                using (var _result = await operations.SubmitNewClaimWithHttpMessagesAsync(newClaim, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Submit Claim File
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='image'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static string SubmitClaimFileSandpiperV2(this IClaims operations, BrarafenContractsPortalModelSandpiperImage image, string apiVersion = "1.0", string authToken = default(string))
            {
                // The image model is sent as the request content. The only result is a string
                // body.
                return Task.Factory.StartNew(s => ((IClaims)s).SubmitClaimFileSandpiperV2Async(image, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Submit Claim File
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='image'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<string> SubmitClaimFileSandpiperV2Async(this IClaims operations, BrarafenContractsPortalModelSandpiperImage image, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The string result is returned as received, with no parsing.
                using (var _result = await operations.SubmitClaimFileSandpiperV2WithHttpMessagesAsync(image, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Submit Claim File
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='filename'>
            /// </param>
            /// <param name='type'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static string SubmitClaimFilePortal(this IClaims operations, string filename, string type, string apiVersion = "1.0", string authToken = default(string))
            {
                // Only a filename and a type string are sent; no file bytes are passed by this
                // overload.
                return Task.Factory.StartNew(s => ((IClaims)s).SubmitClaimFilePortalAsync(filename, type, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Submit Claim File
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='filename'>
            /// </param>
            /// <param name='type'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<string> SubmitClaimFilePortalAsync(this IClaims operations, string filename, string type, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The returned string is passed back untouched.
                using (var _result = await operations.SubmitClaimFilePortalWithHttpMessagesAsync(filename, type, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Submit Claim File
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='filename'>
            /// </param>
            /// <param name='type'>
            /// </param>
            /// <param name='imageData'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static string SubmitClaimFileSandpiper(this IClaims operations, string filename, string type, byte[] imageData, string apiVersion = "1.0", string authToken = default(string))
            {
                // imageData is a byte array captured by the lambda. If the caller changes the
                // array before the request is sent, the changed bytes are what get sent.
                return Task.Factory.StartNew(s => ((IClaims)s).SubmitClaimFileSandpiperAsync(filename, type, imageData, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Submit Claim File
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='filename'>
            /// </param>
            /// <param name='type'>
            /// </param>
            /// <param name='imageData'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<string> SubmitClaimFileSandpiperAsync(this IClaims operations, string filename, string type, byte[] imageData, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Filename, type and raw bytes are forwarded together. No size or emptiness check
                // is done here.
                using (var _result = await operations.SubmitClaimFileSandpiperWithHttpMessagesAsync(filename, type, imageData, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Post a file and attach it to a claim
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='filename'>
            /// </param>
            /// <param name='claimId'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static string SubmitFileForClaim(this IClaims operations, string filename, int claimId, string apiVersion = "1.0", string authToken = default(string))
            {
                // Attaches by filename and claimId only; no file content is passed in this call.
                return Task.Factory.StartNew(s => ((IClaims)s).SubmitFileForClaimAsync(filename, claimId, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Post a file and attach it to a claim
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='filename'>
            /// </param>
            /// <param name='claimId'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<string> SubmitFileForClaimAsync(this IClaims operations, string filename, int claimId, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The string body is returned as is.
                using (var _result = await operations.SubmitFileForClaimWithHttpMessagesAsync(filename, claimId, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// See if image meets our criteria
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='minimumDpi'>
            /// </param>
            /// <param name='fileName'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static bool? CheckForImageQuality(this IClaims operations, int minimumDpi, string fileName, string apiVersion = "1.0", string authToken = default(string))
            {
                // The result is a nullable bool, so callers must handle null as well as true and
                // false. Only true should be read as the image meeting the minimumDpi threshold.
                // minimumDpi is sent as given, with no check for zero or negative values on this
                // side.
                return Task.Factory.StartNew(s => ((IClaims)s).CheckForImageQualityAsync(minimumDpi, fileName, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// See if image meets our criteria
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='minimumDpi'>
            /// </param>
            /// <param name='fileName'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<bool?> CheckForImageQualityAsync(this IClaims operations, int minimumDpi, string fileName, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Body may be null when the response carries no value. It is returned unchanged.
                using (var _result = await operations.CheckForImageQualityWithHttpMessagesAsync(minimumDpi, fileName, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Submit New Claim (v2)
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='newClaim'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static BrarafenContractsPortalModelNewClaimResponse SubmitNewClaimV2(this IClaims operations, BrarafenContractsPortalModelNewClaim newClaim, string apiVersion = "1.0", string authToken = default(string))
            {
                // Same request and response types as SubmitNewClaim, but this one calls the V2
                // operation.
                return Task.Factory.StartNew(s => ((IClaims)s).SubmitNewClaimV2Async(newClaim, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Submit New Claim (v2)
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='newClaim'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<BrarafenContractsPortalModelNewClaimResponse> SubmitNewClaimV2Async(this IClaims operations, BrarafenContractsPortalModelNewClaim newClaim, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only the response body is returned; the status code is dropped when the response
                // is disposed.
                using (var _result = await operations.SubmitNewClaimV2WithHttpMessagesAsync(newClaim, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Save Customer Draft Claim
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='draftClaim'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static BrarafenContractsPortalModelDraftClaimModel SaveDraftClaim(this IClaims operations, BrarafenContractsPortalModelDraftClaimModel draftClaim, string apiVersion = "1.0", string authToken = default(string))
            {
                // A blocking save. It returns the draft as the response body describes it, which
                // may differ from the object that was passed in.
                return Task.Factory.StartNew(s => ((IClaims)s).SaveDraftClaimAsync(draftClaim, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Save Customer Draft Claim
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='draftClaim'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<BrarafenContractsPortalModelDraftClaimModel> SaveDraftClaimAsync(this IClaims operations, BrarafenContractsPortalModelDraftClaimModel draftClaim, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Callers should use the returned draft rather than the one they sent, since
                // values set by the response only appear in the returned object.
                using (var _result = await operations.SaveDraftClaimWithHttpMessagesAsync(draftClaim, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Auto Crop Image
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static string AutoCropImage(this IClaims operations, string apiVersion = "1.0", string authToken = default(string))
            {
                // Takes no image argument, so whatever this crops is not supplied through this
                // method.
                return Task.Factory.StartNew(s => ((IClaims)s).AutoCropImageAsync(apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Auto Crop Image
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task<string> AutoCropImageAsync(this IClaims operations, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The string result is returned as received.
                using (var _result = await operations.AutoCropImageWithHttpMessagesAsync(apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// Remove Customer Draft Claim
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='draftId'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            public static void RemoveDraftClaim(this IClaims operations, int draftId, string apiVersion = "1.0", string authToken = default(string))
            {
                // Same as the ACH removal wrapper above: it only waits for completion and rethrows
                // failures. The draft id is captured by the lambda, not passed through the state
                // argument.
                Task.Factory.StartNew(s => ((IClaims)s).RemoveDraftClaimAsync(draftId, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Remove Customer Draft Claim
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='draftId'>
            /// </param>
            /// <param name='apiVersion'>
            /// Client Api Version.
            /// </param>
            /// <param name='authToken'>
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async System.Threading.Tasks.Task RemoveDraftClaimAsync(this IClaims operations, int draftId, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // As in the ACH removal call, the response is disposed of here. Only completion or
                // an exception reaches the caller.
                (await operations.RemoveDraftClaimWithHttpMessagesAsync(draftId, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false)).Dispose();
            }

    }
}
