/*
 * Exposes the claim operations of the portal service as thin methods that each hand a single
 * request to the owning client's shared send routine. Each method fixes an HTTP verb and a
 * relative path template, and puts its scalar arguments into a dictionary keyed by parameter name.
 * It passes at most one object or byte array as the body and forwards the API version, auth token,
 * extra headers and cancellation token unchanged. Methods that expect a payload call the generic
 * form, typed to the response model; the two DELETE operations use the non-generic form. The only
 * state is the client reference set in the constructor, which all methods share.
 */
namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// Claims operations. Each one sends its request through the client's
    /// shared pipeline (see PortalClient.SendOperationAsync).
    /// </summary>
    public partial class Claims : IServiceOperations<PortalClient>, IClaims
    {
        /// <summary>
        /// Initializes a new instance of the Claims class.
        /// </summary>
        public Claims(PortalClient client)
        {
            // Rejecting null here lets every operation below use Client without its own check, so
            // a missing client fails at construction instead of at the first request.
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
        /// Each operation returns the client's task directly rather than awaiting it, so disposing
        /// the HttpOperationResponse falls to the caller, as the extension wrappers do with using.
        /// </summary>
        public Task<HttpOperationResponse<BrarafenContractsPortalModelACHDetails>> GetACHPaymentAccountWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelACHDetails>("GET", "api/Claims/ACH", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelACHDetailsResponse>> AddACHPaymentAccountWithHttpMessagesAsync(BrarafenContractsPortalModelACHDetails achRequestDetails, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Same path as the ACH GET and DELETE, told apart only by verb; the ACH details travel
            // as the body, and the reply is typed to a separate response model.
            return Client.SendOperationAsync<BrarafenContractsPortalModelACHDetailsResponse>("POST", "api/Claims/ACH", null, achRequestDetails, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse> RemoveACHPaymentAccountWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The non-generic overload yields a response with no deserialized body, so callers
            // learn only whether the request completed or threw.
            return Client.SendOperationAsync("DELETE", "api/Claims/ACH", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<IList<BrarafenContractsPortalModelDraftClaimModel>>> GetDraftClaimsWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Shares the Drafts path with SaveDraftClaim's POST; only the verb differs.
            return Client.SendOperationAsync<IList<BrarafenContractsPortalModelDraftClaimModel>>("GET", "api/Claims/Drafts", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelDraftClaimModel>> GetDraftClaimWithHttpMessagesAsync(int draftId, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The dictionary key must match the {draftId} placeholder in the path, so rename both
            // together; draftId 42 gives the entry "draftId" → 42.
            return Client.SendOperationAsync<BrarafenContractsPortalModelDraftClaimModel>("GET", "api/Claims/Drafts/{draftId}", new Dictionary<string, object> { { "draftId", draftId } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<IList<BrarafenContractsPortalModelClaimLineItem>>> GetClaimLineItemsWithHttpMessagesAsync(int claimId, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // As with drafts, the "claimId" key pairs with the {claimId} placeholder.
            return Client.SendOperationAsync<IList<BrarafenContractsPortalModelClaimLineItem>>("GET", "api/Claims/{claimId}/LineItems", new Dictionary<string, object> { { "claimId", claimId } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        /// <summary>
        /// petId is nullable but defaults to 0, so omitting it sends 0, while an explicit null puts
        /// a null entry in the dictionary.
        /// </summary>
        public Task<HttpOperationResponse<BrarafenContractsPortalModelClaimsList>> GetClaimsByPetWithHttpMessagesAsync(string pageNumber = null, string rowLimit = null, int? petId = 0, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // pageNumber and rowLimit sit in the same dictionary as petId even though the path has
            // no placeholders for them; with defaults the entries are null, null and 0.
            return Client.SendOperationAsync<BrarafenContractsPortalModelClaimsList>("GET", "api/Claims/Pet/{petId}", new Dictionary<string, object> { { "pageNumber", pageNumber }, { "rowLimit", rowLimit }, { "petId", petId } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelClaimsList>> GetClaimsWithHttpMessagesAsync(string pageNumber = null, string rowLimit = null, bool? onlyActiveLapsed = false, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // onlyActiveLapsed defaults to false, not null, so a call with no arguments yields
            // pageNumber null, rowLimit null and onlyActiveLapsed false.
            return Client.SendOperationAsync<BrarafenContractsPortalModelClaimsList>("GET", "api/Claims", new Dictionary<string, object> { { "pageNumber", pageNumber }, { "rowLimit", rowLimit }, { "onlyActiveLapsed", onlyActiveLapsed } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelNewClaimResponse>> SubmitNewClaimWithHttpMessagesAsync(BrarafenContractsPortalModelNewClaim newClaim, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Takes the same model and returns the same response type as SubmitNewClaimV2; the two
            // differ only in path, so changing one leaves the other untouched.
            return Client.SendOperationAsync<BrarafenContractsPortalModelNewClaimResponse>("POST", "api/Claims", null, newClaim, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<string>> SubmitClaimFileSandpiperV2WithHttpMessagesAsync(BrarafenContractsPortalModelSandpiperImage image, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The whole image model is the body, and no dictionary is passed.
            return Client.SendOperationAsync<string>("POST", "api/Claims/File/Sandpiper/v2", null, image, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<string>> SubmitClaimFilePortalWithHttpMessagesAsync(string filename, string type, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Sends filename and type with no body, unlike SubmitClaimFileSandpiper, which passes
            // the same two entries plus the byte array as the body.
            return Client.SendOperationAsync<string>("POST", "api/Claims/File/Portal", new Dictionary<string, object> { { "filename", filename }, { "type", type } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<string>> SubmitClaimFileSandpiperWithHttpMessagesAsync(string filename, string type, byte[] imageData, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<string>("POST", "api/Claims/File/Sandpiper", new Dictionary<string, object> { { "filename", filename }, { "type", type } }, imageData, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<string>> SubmitFileForClaimWithHttpMessagesAsync(string filename, int claimId, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // filename sits in the dictionary beside claimId, but only claimId has a placeholder
            // in the path.
            return Client.SendOperationAsync<string>("POST", "api/Claims/{claimId}/File", new Dictionary<string, object> { { "filename", filename }, { "claimId", claimId } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<bool?>> CheckForImageQualityWithHttpMessagesAsync(int minimumDpi, string fileName, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The nullable response type means callers should handle null as well as true and
            // false.
            return Client.SendOperationAsync<bool?>("GET", "api/Claims/File/Quality", new Dictionary<string, object> { { "minimumDpi", minimumDpi }, { "fileName", fileName } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelNewClaimResponse>> SubmitNewClaimV2WithHttpMessagesAsync(BrarafenContractsPortalModelNewClaim newClaim, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelNewClaimResponse>("POST", "api/Claims/v2", null, newClaim, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelDraftClaimModel>> SaveDraftClaimWithHttpMessagesAsync(BrarafenContractsPortalModelDraftClaimModel draftClaim, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The draft model is both the request body and the response type.
            return Client.SendOperationAsync<BrarafenContractsPortalModelDraftClaimModel>("POST", "api/Claims/Drafts", null, draftClaim, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<string>> AutoCropImageWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Sends neither parameters nor a body; the request carries only the version, token and
            // any custom headers.
            return Client.SendOperationAsync<string>("POST", "api/Claims/File/AutoCrop", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse> RemoveDraftClaimWithHttpMessagesAsync(int draftId, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Mirrors GetDraftClaim's path and key but uses DELETE and the non-generic overload,
            // so no model comes back.
            return Client.SendOperationAsync("DELETE", "api/Claims/Drafts/{draftId}", new Dictionary<string, object> { { "draftId", draftId } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }
    }
}
