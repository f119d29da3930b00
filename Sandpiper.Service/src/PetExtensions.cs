using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Rest;
using Newtonsoft.Json;
using Sandpiper.Service.Models;

namespace Sandpiper.Service
{
    /// <summary>
    /// Extension methods for Pet.
    /// </summary>
    public static class PetExtensions
    {
            /// <summary>
            /// Get the data for pets for the current user
            /// </summary>
            /// <remarks>
            /// This is used when listing the pets
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            public static IList<BrarafenContractsPortalModelPetSummary> GetPets(this IPet operations, string apiVersion = "1.0", string authToken = default(string))
            {
                // Blocking form of GetPetsAsync. The call runs on the thread pool through
                // TaskScheduler.Default, so its continuations never need the caller's
                // synchronization context. A UI or classic ASP.NET thread can therefore wait here
                // without deadlocking. Unwrap turns the Task<Task<T>> from StartNew into the inner
                // task. GetAwaiter().GetResult() rethrows the first failure as it is, such as an
                // HttpOperationException, instead of wrapping it in an AggregateException.
                return Task.Factory.StartNew(s => ((IPet)s).GetPetsAsync(apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the data for pets for the current user
            /// </summary>
            /// <remarks>
            /// This is used when listing the pets
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<BrarafenContractsPortalModelPetSummary>> GetPetsAsync(this IPet operations, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // ConfigureAwait(false) keeps the rest of this method off the caller's context,
                // which the blocking wrappers rely on. The null argument means no custom headers
                // are sent. The response is disposed when the using block ends, but Body has
                // already been deserialized by then, so returning it is still valid.
                using (var _result = await operations.GetPetsWithHttpMessagesAsync(apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body can be null when the service sends no content, so callers must handle a
                    // null list as well as an empty one.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets a pet.
            /// </summary>
            /// <remarks>
            /// This is used when editing a pet.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='petId'>
            /// Pet Id
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            public static BrarafenContractsPortalModelPetSummary GetPet(this IPet operations, int petId, string apiVersion = "1.0", string authToken = default(string))
            {
                // Blocking form of GetPetAsync, with the same thread-pool hop and unwrapped
                // exceptions as GetPets. CancellationToken.None is passed, so this form cannot be
                // cancelled once started. Callers who need cancellation should use the async form.
                return Task.Factory.StartNew(s => ((IPet)s).GetPetAsync(petId, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets a pet.
            /// </summary>
            /// <remarks>
            /// This is used when editing a pet.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='petId'>
            /// Pet Id
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelPetSummary> GetPetAsync(this IPet operations, int petId, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The petId goes to the service unchanged and is not range-checked here. An
                // unknown id surfaces as whatever the generated operation raises for a failed
                // status.
                using (var _result = await operations.GetPetWithHttpMessagesAsync(petId, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned summary comes from the deserialized body, which stays readable
                    // after the response is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the species of the pet on the account
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='accountId'>
            /// Account Identifier
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            public static int? GetSpeciesOfAccount(this IPet operations, int accountId, string apiVersion = "1.0", string authToken = default(string))
            {
                // Blocking form of GetSpeciesOfAccountAsync. The operations object is passed as
                // StartNew state rather than captured by the lambda. The other arguments are still
                // captured.
                return Task.Factory.StartNew(s => ((IPet)s).GetSpeciesOfAccountAsync(accountId, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the species of the pet on the account
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='accountId'>
            /// Account Identifier
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<int?> GetSpeciesOfAccountAsync(this IPet operations, int accountId, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // No custom headers are sent; authToken is the only extra credential passed
                // through.
                using (var _result = await operations.GetSpeciesOfAccountWithHttpMessagesAsync(accountId, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The result is int?, so a null means the service returned no species for the
                    // account and is not the same as species 0.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets exclusions for the species
            /// </summary>
            /// <remarks>
            /// This is used when adding or editing a pet
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='species'>
            /// Pet species
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            public static IList<string> GetExclusions(this IPet operations, string species, string apiVersion = "1.0", string authToken = default(string))
            {
                // Blocking form of GetExclusionsAsync. It can be cancelled only through the async
                // form, because the token passed here is CancellationToken.None.
                return Task.Factory.StartNew(s => ((IPet)s).GetExclusionsAsync(species, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets exclusions for the species
            /// </summary>
            /// <remarks>
            /// This is used when adding or editing a pet
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='species'>
            /// Pet species
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<string>> GetExclusionsAsync(this IPet operations, string species, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // species is a free-form string passed through unchecked. A null or empty value
                // reaches the generated operation, which decides whether it is rejected.
                using (var _result = await operations.GetExclusionsWithHttpMessagesAsync(species, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // A null Body and an empty list are distinct outcomes for callers.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get the policy periods for a pet
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='petId'>
            /// Pet Id
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            public static IList<BrarafenContractsPortalModelPolicyPeriod> GetPolicyPeriods(this IPet operations, int petId, string apiVersion = "1.0", string authToken = default(string))
            {
                // Blocking form of GetPolicyPeriodsAsync. It uses the same pattern as the other
                // wrappers: it runs on the thread pool and rethrows the original exception.
                return Task.Factory.StartNew(s => ((IPet)s).GetPolicyPeriodsAsync(petId, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get the policy periods for a pet
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='petId'>
            /// Pet Id
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<BrarafenContractsPortalModelPolicyPeriod>> GetPolicyPeriodsAsync(this IPet operations, int petId, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response wrapper holds the HTTP request and response messages. Disposing it
                // here releases them once Body has been taken.
                using (var _result = await operations.GetPolicyPeriodsWithHttpMessagesAsync(petId, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The list order is whatever the service returns; nothing here sorts it.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get pets with the current policy
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            public static IList<BrarafenContractsPortalModelCurrentPetSummary> GetCurrentPoliciesForPets(this IPet operations, string apiVersion = "1.0", string authToken = default(string))
            {
                // Blocking form of GetCurrentPoliciesForPetsAsync. It takes no account or pet id,
                // so the result depends only on the caller identified by authToken.
                return Task.Factory.StartNew(s => ((IPet)s).GetCurrentPoliciesForPetsAsync(apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get pets with the current policy
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<BrarafenContractsPortalModelCurrentPetSummary>> GetCurrentPoliciesForPetsAsync(this IPet operations, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // ConfigureAwait(false) means nothing after this await touches the caller's
                // context.
                using (var _result = await operations.GetCurrentPoliciesForPetsWithHttpMessagesAsync(apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // A null Body is possible and is returned unchanged.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get list of wellness names
            /// </summary>
            /// <remarks>
            /// This is used when submitting a pet claim
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='speciesId'>
            /// Species Id
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            public static BrarafenContractsPortalModelWellnessNames GetWellnessNames(this IPet operations, int speciesId, string apiVersion = "1.0", string authToken = default(string))
            {
                // Blocking form of GetWellnessNamesAsync, keyed by a numeric species id. The
                // related lookups GetExclusions and GetBreeds take species as a string instead.
                return Task.Factory.StartNew(s => ((IPet)s).GetWellnessNamesAsync(speciesId, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get list of wellness names
            /// </summary>
            /// <remarks>
            /// This is used when submitting a pet claim
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='speciesId'>
            /// Species Id
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelWellnessNames> GetWellnessNamesAsync(this IPet operations, int speciesId, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The speciesId is passed through unchanged to the service call.
                using (var _result = await operations.GetWellnessNamesWithHttpMessagesAsync(speciesId, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The wellness names model is returned as deserialized, and may be null.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets whether a pet has ever had wellness.
            /// </summary>
            /// <remarks>
            /// This is used when submitting a wellness claim.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='petId'>
            /// Pet Id
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            public static bool? HasPetEverHadWellness(this IPet operations, int petId, string apiVersion = "1.0", string authToken = default(string))
            {
                // Blocking form of HasPetEverHadWellnessAsync. The awaited task completes on the
                // thread pool, so waiting on it from a single-threaded context does not deadlock.
                return Task.Factory.StartNew(s => ((IPet)s).HasPetEverHadWellnessAsync(petId, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets whether a pet has ever had wellness.
            /// </summary>
            /// <remarks>
            /// This is used when submitting a wellness claim.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='petId'>
            /// Pet Id
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<bool?> HasPetEverHadWellnessAsync(this IPet operations, int petId, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // No custom headers are sent.
                using (var _result = await operations.HasPetEverHadWellnessWithHttpMessagesAsync(petId, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The result is bool?, so three outcomes reach the caller: true, false, or
                    // null when the body is empty. Treating null as false is a caller decision.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get list of wellness names for a pet
            /// </summary>
            /// <remarks>
            /// This is used when submitting a pet claim
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='accountId'>
            /// Account Id for the pet
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            public static BrarafenContractsPortalModelWellnessNames GetWellnessNamesForPet(this IPet operations, int accountId, string apiVersion = "1.0", string authToken = default(string))
            {
                // Blocking form of GetWellnessNamesForPetAsync. Despite the "ForPet" name, the
                // argument forwarded is an account id.
                return Task.Factory.StartNew(s => ((IPet)s).GetWellnessNamesForPetAsync(accountId, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get list of wellness names for a pet
            /// </summary>
            /// <remarks>
            /// This is used when submitting a pet claim
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='accountId'>
            /// Account Id for the pet
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelWellnessNames> GetWellnessNamesForPetAsync(this IPet operations, int accountId, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // accountId is forwarded as given; no pet id is involved in this call.
                using (var _result = await operations.GetWellnessNamesForPetWithHttpMessagesAsync(accountId, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The result may be null, as with the other single-object lookups.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Get a list of breeds for a species
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='species'>
            /// Pet species
            /// </param>
            /// <param name='stateCode'>
            /// State Code for the breeds
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            public static IList<BrarafenContractsPortalModelPortalBreed> GetBreeds(this IPet operations, string species, string stateCode, string apiVersion = "1.0", string authToken = default(string))
            {
                // Blocking form of GetBreedsAsync. Both species and stateCode are required
                // positional arguments, so the breed list depends on the state as well as the
                // species.
                return Task.Factory.StartNew(s => ((IPet)s).GetBreedsAsync(species, stateCode, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a list of breeds for a species
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='species'>
            /// Pet species
            /// </param>
            /// <param name='stateCode'>
            /// State Code for the breeds
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<BrarafenContractsPortalModelPortalBreed>> GetBreedsAsync(this IPet operations, string species, string stateCode, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Arguments are forwarded in order: species, then stateCode. Swapping them
                // compiles, because both are strings, but queries the wrong values.
                using (var _result = await operations.GetBreedsWithHttpMessagesAsync(species, stateCode, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The breed list is returned as deserialized; it may be null or empty.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Breed list search
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='species'>
            /// Pet species
            /// </param>
            /// <param name='stateCode'>
            /// State Code
            /// </param>
            /// <param name='search'>
            /// Searh Criteria
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            public static BrarafenContractsPortalModelPortalBreedSearchResponse BreedListSearch(this IPet operations, string species, string stateCode, string search, string apiVersion = "1.0", string authToken = default(string))
            {
                // Blocking form of BreedListSearchAsync. It uses the same three string arguments
                // as GetBreeds, plus search text.
                return Task.Factory.StartNew(s => ((IPet)s).BreedListSearchAsync(species, stateCode, search, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Breed list search
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='species'>
            /// Pet species
            /// </param>
            /// <param name='stateCode'>
            /// State Code
            /// </param>
            /// <param name='search'>
            /// Searh Criteria
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelPortalBreedSearchResponse> BreedListSearchAsync(this IPet operations, string species, string stateCode, string search, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // species, stateCode and search are all strings and are forwarded in that order,
                // so their positions must be kept.
                using (var _result = await operations.BreedListSearchWithHttpMessagesAsync(species, stateCode, search, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // A search response object is returned rather than a bare list.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets the details of a pet
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='petId'>
            /// Pet Id
            /// </param>
            /// <param name='previous'>
            /// If expired or not current, the end date of the period to retrieve.
            /// Maps to the policy_period_end_dt column in petclaims_pol.
            /// </param>
            /// <param name='next'>
            /// If no previous, then the date on which object inception, as in
            /// object_details_ineff.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            public static BrarafenContractsPortalModelPetDetail GetPolicyPeriod(this IPet operations, int petId, int? previous = default(int?), int? next = default(int?), string apiVersion = "1.0", string authToken = default(string))
            {
                // Blocking form of GetPolicyPeriodAsync. Both previous and next default to null,
                // and null values are forwarded as null rather than replaced with a default.
                return Task.Factory.StartNew(s => ((IPet)s).GetPolicyPeriodAsync(petId, previous, next, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets the details of a pet
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='petId'>
            /// Pet Id
            /// </param>
            /// <param name='previous'>
            /// If expired or not current, the end date of the period to retrieve.
            /// Maps to the policy_period_end_dt column in petclaims_pol.
            /// </param>
            /// <param name='next'>
            /// If no previous, then the date on which object inception, as in
            /// object_details_ineff.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelPetDetail> GetPolicyPeriodAsync(this IPet operations, int petId, int? previous = default(int?), int? next = default(int?), string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // previous and next are nullable and passed through as given. The service decides
                // which period is returned when one or both are null.
                using (var _result = await operations.GetPolicyPeriodWithHttpMessagesAsync(petId, previous, next, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The pet detail for the chosen period may be null.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Breed list search with version
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='species'>
            /// Pet species
            /// </param>
            /// <param name='stateCode'>
            /// State code
            /// </param>
            /// <param name='search'>
            /// Search criteria
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            public static BrarafenContractsPortalModelPortalBreedSearchResponse BreedListSearchWithVersion(this IPet operations, string species, string stateCode, string search, string productVersion, string apiVersion = "1.0", string authToken = default(string))
            {
                // Blocking form of BreedListSearchWithVersionAsync. productVersion is required and
                // has no default, unlike apiVersion, which defaults to "1.0".
                return Task.Factory.StartNew(s => ((IPet)s).BreedListSearchWithVersionAsync(species, stateCode, search, productVersion, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Breed list search with version
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='species'>
            /// Pet species
            /// </param>
            /// <param name='stateCode'>
            /// State code
            /// </param>
            /// <param name='search'>
            /// Search criteria
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelPortalBreedSearchResponse> BreedListSearchWithVersionAsync(this IPet operations, string species, string stateCode, string search, string productVersion, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // productVersion and apiVersion are separate values: one selects the product, the
                // other the API. Both are strings, so swapping them still compiles.
                using (var _result = await operations.BreedListSearchWithVersionWithHttpMessagesAsync(species, stateCode, search, productVersion, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The same response type as BreedListSearch is returned.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update a pet.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='updatePetRequest'>
            /// Update Pet Request Data
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            public static bool? UpdatePetAsync(this IPet operations, BrarafenContractsPortalModelUpdatePetRequest updatePetRequest, string apiVersion = "1.0", string authToken = default(string))
            {
                // This method blocks until the update finishes, even though its name ends in
                // Async. The awaitable form is UpdatePetAsyncAsync.
                return Task.Factory.StartNew(s => ((IPet)s).UpdatePetAsyncAsync(updatePetRequest, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Update a pet.
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='updatePetRequest'>
            /// Update Pet Request Data
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<bool?> UpdatePetAsyncAsync(this IPet operations, BrarafenContractsPortalModelUpdatePetRequest updatePetRequest, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request object is sent as given; no validation happens in this method.
                using (var _result = await operations.UpdatePetAsyncWithHttpMessagesAsync(updatePetRequest, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The result is bool?, so null is possible in addition to true and false.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets an add-a-pet quote.
            /// </summary>
            /// <remarks>
            /// This is used when adding a pet interactively.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            public static BrarafenContractsPortalModelPortalAddAPetQuote GetAddAPetQuote(this IPet operations, BrarafenContractsPortalModelAddAPetQuoteRequest data, string apiVersion = "1.0", string authToken = default(string))
            {
                // Blocking form of GetAddAPetQuoteAsync. The same request type is also used by
                // FinalizeAddAPetQuote.
                return Task.Factory.StartNew(s => ((IPet)s).GetAddAPetQuoteAsync(data, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets an add-a-pet quote.
            /// </summary>
            /// <remarks>
            /// This is used when adding a pet interactively.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelPortalAddAPetQuote> GetAddAPetQuoteAsync(this IPet operations, BrarafenContractsPortalModelAddAPetQuoteRequest data, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // data is forwarded unchanged to the service call.
                using (var _result = await operations.GetAddAPetQuoteWithHttpMessagesAsync(data, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The quote model is returned as deserialized.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Update Add A Pet Status to Final
            /// </summary>
            /// <remarks>
            /// This is used when finalizing an add-a-pet quote.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            public static BrarafenContractsPortalModelPortalAddAPetQuote FinalizeAddAPetQuote(this IPet operations, BrarafenContractsPortalModelAddAPetQuoteRequest data, string apiVersion = "1.0", string authToken = default(string))
            {
                // Blocking form of FinalizeAddAPetQuoteAsync. It takes the same request type as
                // GetAddAPetQuote and returns the same quote type.
                return Task.Factory.StartNew(s => ((IPet)s).FinalizeAddAPetQuoteAsync(data, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Update Add A Pet Status to Final
            /// </summary>
            /// <remarks>
            /// This is used when finalizing an add-a-pet quote.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelPortalAddAPetQuote> FinalizeAddAPetQuoteAsync(this IPet operations, BrarafenContractsPortalModelAddAPetQuoteRequest data, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The service call is awaited off the caller's context before the response is
                // disposed.
                using (var _result = await operations.FinalizeAddAPetQuoteWithHttpMessagesAsync(data, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned quote reflects whatever the service sends back after
                    // finalizing.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets policy options based on all the pet's supplied characteristics and a
            /// random selection of limits and deductibles.
            /// </summary>
            /// <remarks>
            /// This is used when adding a pet via the portal.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='policyOptionsRequest'>
            /// Policy Options Request
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            public static IList<BrarafenContractsPortalModelPolicyOption> GetNewPetPolicyOptions(this IPet operations, BrarafenContractsPortalModelPolicyOptionsRequest policyOptionsRequest, string apiVersion = "1.0", string authToken = default(string))
            {
                // Blocking form of GetNewPetPolicyOptionsAsync. The options are built from a
                // request object, whereas GetAddAPetPolicyOptions takes only a breed code and a
                // date of birth.
                return Task.Factory.StartNew(s => ((IPet)s).GetNewPetPolicyOptionsAsync(policyOptionsRequest, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets policy options based on all the pet's supplied characteristics and a
            /// random selection of limits and deductibles.
            /// </summary>
            /// <remarks>
            /// This is used when adding a pet via the portal.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='policyOptionsRequest'>
            /// Policy Options Request
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<BrarafenContractsPortalModelPolicyOption>> GetNewPetPolicyOptionsAsync(this IPet operations, BrarafenContractsPortalModelPolicyOptionsRequest policyOptionsRequest, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // policyOptionsRequest is forwarded unchanged.
                using (var _result = await operations.GetNewPetPolicyOptionsWithHttpMessagesAsync(policyOptionsRequest, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The list of options may be null or empty.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Gets policy options based on all the pet's supplied characteristics and a
            /// random selection of limits and deductibles.
            /// </summary>
            /// <remarks>
            /// This is used when adding a pet interactively.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='breedCode'>
            /// Breed code
            /// </param>
            /// <param name='dateOfBirth'>
            /// Date of birth
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            public static IList<BrarafenContractsPortalModelPolicyOption> GetAddAPetPolicyOptions(this IPet operations, string breedCode, System.DateTime dateOfBirth, string apiVersion = "1.0", string authToken = default(string))
            {
                // Blocking form of GetAddAPetPolicyOptionsAsync. dateOfBirth is a DateTime value,
                // so it cannot be null here.
                return Task.Factory.StartNew(s => ((IPet)s).GetAddAPetPolicyOptionsAsync(breedCode, dateOfBirth, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Gets policy options based on all the pet's supplied characteristics and a
            /// random selection of limits and deductibles.
            /// </summary>
            /// <remarks>
            /// This is used when adding a pet interactively.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='breedCode'>
            /// Breed code
            /// </param>
            /// <param name='dateOfBirth'>
            /// Date of birth
            /// </param>
            /// <param name='apiVersion'>
            /// Version of the API to be used with the client request. The current
            /// version is 1.0
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<BrarafenContractsPortalModelPolicyOption>> GetAddAPetPolicyOptionsAsync(this IPet operations, string breedCode, System.DateTime dateOfBirth, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Only breedCode and dateOfBirth describe the pet in this call; everything else is
                // the API version and token.
                using (var _result = await operations.GetAddAPetPolicyOptionsWithHttpMessagesAsync(breedCode, dateOfBirth, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The options list is returned as deserialized.
                    return _result.Body;
                }
            }

    }
}
