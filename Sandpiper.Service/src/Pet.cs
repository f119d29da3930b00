/*
 * Exposes the portal's pet endpoints as thin async calls on a PortalClient, each forwarding to
 * Client.SendOperationAsync and returning that task unchanged. Reads use GET with ids or codes in
 * a dictionary whose keys match the {placeholders} of the path template, or that carry search
 * values where the template has no placeholder. Writes send a request object as the body: PUT for
 * a pet update, POST for add-a-pet quotes and policy options. The client captured at construction
 * is the only state, and every call shares it. No call depends on another having run first in this
 * class.
 */
namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// Pet operations. Each one sends its request through the client's
    /// shared pipeline (see PortalClient.SendOperationAsync).
    /// </summary>
    public partial class Pet : IServiceOperations<PortalClient>, IPet
    {
        /// <summary>
        /// Initializes a new instance of the Pet class.
        /// </summary>
        public Pet(PortalClient client)
        {
            // Failing fast on null keeps the methods free of their own client checks. The private
            // setter keeps Client fixed after construction.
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

        /// <summary>
        /// GET on the bare api/Pet path with no parameters or body. The same path is used with PUT
        /// by UpdatePetAsyncWithHttpMessagesAsync, so the verb alone tells the two apart.
        /// </summary>
        public Task<HttpOperationResponse<IList<BrarafenContractsPortalModelPetSummary>>> GetPetsWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<IList<BrarafenContractsPortalModelPetSummary>>("GET", "api/Pet", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// petId fills the {petId} segment; for example, 7 pairs with api/Pet/{petId}. The result
        /// is a single summary, whereas GetPets returns a list of the same type.
        /// </summary>
        public Task<HttpOperationResponse<BrarafenContractsPortalModelPetSummary>> GetPetWithHttpMessagesAsync(int petId, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelPetSummary>("GET", "api/Pet/{petId}", new Dictionary<string, object> { { "petId", petId } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Returns a nullable int rather than a species name. That is the type GetWellnessNames
        /// accepts as speciesId, while GetExclusions takes species as a string.
        /// </summary>
        public Task<HttpOperationResponse<int?>> GetSpeciesOfAccountWithHttpMessagesAsync(int accountId, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<int?>("GET", "api/Pet/Species/{accountId}", new Dictionary<string, object> { { "accountId", accountId } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// species is a string route value here, so the caller supplies it in whatever text form
        /// the {species} segment expects. It is not the numeric id returned by GetSpeciesOfAccount.
        /// </summary>
        public Task<HttpOperationResponse<IList<string>>> GetExclusionsWithHttpMessagesAsync(string species, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<IList<string>>("GET", "api/Pet/Exclusions/{species}", new Dictionary<string, object> { { "species", species } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Lists every policy period for the pet. GetPolicyPeriod below returns one period's
        /// detail, chosen with previous and next.
        /// </summary>
        public Task<HttpOperationResponse<IList<BrarafenContractsPortalModelPolicyPeriod>>> GetPolicyPeriodsWithHttpMessagesAsync(int petId, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<IList<BrarafenContractsPortalModelPolicyPeriod>>("GET", "api/Pet/{petId}/PolicyPeriods", new Dictionary<string, object> { { "petId", petId } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Takes no pet or account id, so the request carries only the path, version, token and
        /// headers.
        /// </summary>
        public Task<HttpOperationResponse<IList<BrarafenContractsPortalModelCurrentPetSummary>>> GetCurrentPoliciesForPetsWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<IList<BrarafenContractsPortalModelCurrentPetSummary>>("GET", "api/Pet/CurrentPolicies", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// speciesId is an int filling {speciesId}; the result type is shared with
        /// GetWellnessNamesForPet.
        /// </summary>
        public Task<HttpOperationResponse<BrarafenContractsPortalModelWellnessNames>> GetWellnessNamesWithHttpMessagesAsync(int speciesId, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelWellnessNames>("GET", "api/Pet/WellnessNames/{speciesId}", new Dictionary<string, object> { { "speciesId", speciesId } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Result is a nullable bool; callers need to handle a null value as well as true and
        /// false.
        /// </summary>
        public Task<HttpOperationResponse<bool?>> HasPetEverHadWellnessWithHttpMessagesAsync(int petId, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<bool?>("GET", "api/Pet/{petId}/HasHadWellness", new Dictionary<string, object> { { "petId", petId } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Despite the method name, the value sent is an accountId, filling the {accountId} segment
        /// under WellnessNames/Account. No pet id is involved.
        /// </summary>
        public Task<HttpOperationResponse<BrarafenContractsPortalModelWellnessNames>> GetWellnessNamesForPetWithHttpMessagesAsync(int accountId, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelWellnessNames>("GET", "api/Pet/WellnessNames/Account/{accountId}", new Dictionary<string, object> { { "accountId", accountId } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Both values are route segments, in the order species then stateCode. Swapping the
        /// arguments would place each value in the other's segment.
        /// </summary>
        public Task<HttpOperationResponse<IList<BrarafenContractsPortalModelPortalBreed>>> GetBreedsWithHttpMessagesAsync(string species, string stateCode, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<IList<BrarafenContractsPortalModelPortalBreed>>("GET", "api/Pet/Breeds/{species}/{stateCode}", new Dictionary<string, object> { { "species", species }, { "stateCode", stateCode } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// The path template has no placeholders, so species, stateCode and search have no segment
        /// to fill. GetBreeds, by contrast, carries the first two as route segments. The response
        /// is a search result type rather than a plain breed list.
        /// </summary>
        public Task<HttpOperationResponse<BrarafenContractsPortalModelPortalBreedSearchResponse>> BreedListSearchWithHttpMessagesAsync(string species, string stateCode, string search, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelPortalBreedSearchResponse>("GET", "api/Pet/Breeds/Search", new Dictionary<string, object> { { "species", species }, { "stateCode", stateCode }, { "search", search } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// previous and next default to null and go into the dictionary as they are. petId is the
        /// only key with a matching {petId} placeholder.
        /// </summary>
        public Task<HttpOperationResponse<BrarafenContractsPortalModelPetDetail>> GetPolicyPeriodWithHttpMessagesAsync(int petId, int? previous = default(int?), int? next = default(int?), string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelPetDetail>("GET", "api/Pet/{petId}/PolicyPeriod", new Dictionary<string, object> { { "petId", petId }, { "previous", previous }, { "next", next } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Same three search keys as BreedListSearch plus productVersion, sent to the
        /// Search/Version path. The response type is the same search result type.
        /// </summary>
        public Task<HttpOperationResponse<BrarafenContractsPortalModelPortalBreedSearchResponse>> BreedListSearchWithVersionWithHttpMessagesAsync(string species, string stateCode, string search, string productVersion, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelPortalBreedSearchResponse>("GET", "api/Pet/Breeds/Search/Version", new Dictionary<string, object> { { "species", species }, { "stateCode", stateCode }, { "search", search }, { "productVersion", productVersion } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// The update request is the PUT body, and the reply is a nullable bool rather than the
        /// updated pet.
        /// </summary>
        public Task<HttpOperationResponse<bool?>> UpdatePetAsyncWithHttpMessagesAsync(BrarafenContractsPortalModelUpdatePetRequest updatePetRequest, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<bool?>("PUT", "api/Pet", null, updatePetRequest, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Quote and Finalize share the request type and the response type. Only the path differs,
        /// with Finalize posting to the /Finalize sub-path.
        /// </summary>
        public Task<HttpOperationResponse<BrarafenContractsPortalModelPortalAddAPetQuote>> GetAddAPetQuoteWithHttpMessagesAsync(BrarafenContractsPortalModelAddAPetQuoteRequest data, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelPortalAddAPetQuote>("POST", "api/Pet/AddAPet/Quote", null, data, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// Takes the same request object as GetAddAPetQuote, so a caller can send one instance to
        /// both paths.
        /// </summary>
        public Task<HttpOperationResponse<BrarafenContractsPortalModelPortalAddAPetQuote>> FinalizeAddAPetQuoteWithHttpMessagesAsync(BrarafenContractsPortalModelAddAPetQuoteRequest data, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelPortalAddAPetQuote>("POST", "api/Pet/AddAPet/Quote/Finalize", null, data, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// POSTs a request object to api/Pet/PolicyOptions. GetAddAPetPolicyOptions instead GETs
        /// from the AddAPet/PolicyOptions path using breedCode and dateOfBirth, and both return the
        /// same policy option list type.
        /// </summary>
        public Task<HttpOperationResponse<IList<BrarafenContractsPortalModelPolicyOption>>> GetNewPetPolicyOptionsWithHttpMessagesAsync(BrarafenContractsPortalModelPolicyOptionsRequest policyOptionsRequest, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<IList<BrarafenContractsPortalModelPolicyOption>>("POST", "api/Pet/PolicyOptions", null, policyOptionsRequest, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// dateOfBirth goes into the dictionary as a DateTime and breedCode as a string. Neither
        /// key has a placeholder in the path template.
        /// </summary>
        public Task<HttpOperationResponse<IList<BrarafenContractsPortalModelPolicyOption>>> GetAddAPetPolicyOptionsWithHttpMessagesAsync(string breedCode, System.DateTime dateOfBirth, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<IList<BrarafenContractsPortalModelPolicyOption>>("GET", "api/Pet/AddAPet/PolicyOptions", new Dictionary<string, object> { { "breedCode", breedCode }, { "dateOfBirth", dateOfBirth } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }
    }
}
