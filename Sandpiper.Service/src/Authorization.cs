/*
 * Groups the user session endpoints: sign-in by request body, by company name, as an employee or
 * by impersonating a pet owner. It also covers role lookup, ticket refresh and expiry check,
 * logout, and password change, reset and forgot. Every method forwards to
 * PortalClient.SendOperationAsync with a fixed verb and a path under api/user, and all sign-in
 * variants expect the same authorization response type. Operations that take a request object send
 * it as the body with no parameter map, while the company-name and pet-owner operations send a map
 * and no body.
 */
namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// Authorization operations. Each one sends its request through the client's
    /// shared pipeline (see PortalClient.SendOperationAsync).
    /// </summary>
    public partial class Authorization : IServiceOperations<PortalClient>, IAuthorization
    {
        /// <summary>
        /// Initializes a new instance of the Authorization class.
        /// </summary>
        public Authorization(PortalClient client)
        {
            // No operation here tests Client before using it, so this check is what stops a null
            // client from getting past construction.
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

        public Task<HttpOperationResponse<IList<BrarafenContractsPortalModelUserRole>>> RolesWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Roles are fetched by a GET with no parameters, so whose roles come back rests
            // entirely on the authToken or headers passed in.
            return Client.SendOperationAsync<IList<BrarafenContractsPortalModelUserRole>>("GET", "api/user/roles", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<object>> LogoutWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This POST has neither a map nor a body, and its payload is typed as object, so the
            // caller gets no typed result beyond the HTTP response.
            return Client.SendOperationAsync<object>("POST", "api/user/logout", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelAuthorizationResponse>> RefreshWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Refresh returns the same response type as the sign-in operations. Nothing but the
            // authToken and custom headers identifies which ticket is meant.
            return Client.SendOperationAsync<BrarafenContractsPortalModelAuthorizationResponse>("POST", "api/user/refresh", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<object>> PasswordWithHttpMessagesAsync(BrarafenContractsPortalModelPasswordChangeRequest passwordChangeRequest, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This is the only operation in this class that uses PUT; the change request object is
            // sent as the body.
            return Client.SendOperationAsync<object>("PUT", "api/user/password", null, passwordChangeRequest, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelAuthorizationResponse>> AuthorizationWithHttpMessagesAsync(BrarafenContractsPortalModelAuthorizationRequest authorizeRequest, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The request object travels as the body and the parameter map is null.
            // EmployeeAuthorization sends the same request type to the sibling path
            // api/user/authorize/employee.
            return Client.SendOperationAsync<BrarafenContractsPortalModelAuthorizationResponse>("POST", "api/user/authorize", null, authorizeRequest, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<object>> ResetPasswordWithHttpMessagesAsync(BrarafenContractsPortalModelPasswordResetRequest passwordResetRequest, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<object>("POST", "api/user/password/reset", null, passwordResetRequest, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<object>> ForgotPasswordWithHttpMessagesAsync(BrarafenContractsPortalModelForgotPasswordRequest forgotPasswordRequest, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Forgot and reset are POSTs to sibling paths under api/user/password, each sending
            // its own request type as the body. Both return results typed as object.
            return Client.SendOperationAsync<object>("POST", "api/user/password/forgot", null, forgotPasswordRequest, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<bool?>> CheckTicketForExpirationWithHttpMessagesAsync(string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The result is typed as bool? rather than bool, so callers must handle null as well
            // as true and false.
            return Client.SendOperationAsync<bool?>("GET", "api/user/ticket", null, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelAuthorizationResponse>> SamlAuthorizationWithHttpMessagesAsync(string companyName, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // companyName is sent in the parameter map with a null body. Its key matches no
            // placeholder in this path, unlike petOwnerId in Impersonate.
            return Client.SendOperationAsync<BrarafenContractsPortalModelAuthorizationResponse>("POST", "api/user/authorize/saml", new Dictionary<string, object> { { "companyName", companyName } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelAuthorizationResponse>> EmployeeAuthorizationWithHttpMessagesAsync(BrarafenContractsPortalModelAuthorizationRequest authorizeRequest, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            return Client.SendOperationAsync<BrarafenContractsPortalModelAuthorizationResponse>("POST", "api/user/authorize/employee", null, authorizeRequest, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelAuthorizationResponse>> SignatureAuthorizationWithHttpMessagesAsync(string companyName, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // This mirrors SamlAuthorization, with the same one-entry companyName map and the same
            // response type; only the last path segment differs.
            return Client.SendOperationAsync<BrarafenContractsPortalModelAuthorizationResponse>("POST", "api/user/authorize/signature", new Dictionary<string, object> { { "companyName", companyName } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<BrarafenContractsPortalModelAuthorizationResponse>> ImpersonateWithHttpMessagesAsync(int petOwnerId, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // petOwnerId is an int, so its map entry can never be null. Its key matches the
            // {petOwnerId} placeholder in the path template.
            return Client.SendOperationAsync<BrarafenContractsPortalModelAuthorizationResponse>("POST", "api/user/impersonate/{petOwnerId}", new Dictionary<string, object> { { "petOwnerId", petOwnerId } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }
    }
}
