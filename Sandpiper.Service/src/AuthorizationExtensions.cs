namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using Models;
    using System.Collections;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Extension methods for AuthorizationOperations.
    /// </summary>
    public static class AuthorizationExtensions
    {
            /// <summary>
            /// Get a user's Acl roles.
            /// </summary>
            /// <remarks>
            /// The Brarafen web server uses cookie authentication rather than header bearer token
            /// when accessing the service as an AJAX web client application.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            public static IList<BrarafenContractsPortalModelUserRole> Roles(this IAuthorization operations, string apiVersion = "1.0", string authToken = default(string))
            {
                // The call runs on the default thread-pool scheduler rather than the caller's
                // thread, so the awaits inside RolesAsync never try to resume on a UI or request
                // context that GetResult is holding blocked. Without this, a synchronous caller on
                // such a context can deadlock. The interface is passed as the state argument and
                // cast back inside the lambda.
                return Task.Factory.StartNew(s => ((IAuthorization)s).RolesAsync(apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Get a user's Acl roles.
            /// </summary>
            /// <remarks>
            /// The Brarafen web server uses cookie authentication rather than header bearer token
            /// when accessing the service as an AJAX web client application.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<IList<BrarafenContractsPortalModelUserRole>> RolesAsync(this IAuthorization operations, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The response wrapper is disposed when this block ends, which releases the
                // underlying request and response messages. Body has already been deserialized by
                // this point, so returning it from inside the block is fine. Null is passed for
                // custom headers, so no extra headers are added to the request.
                using (var _result = await operations.RolesWithHttpMessagesAsync(apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    return _result.Body;
                }
            }

            /// <summary>
            /// This operation logs out a user
            /// </summary>
            /// <remarks>
            /// This operation returns an empty body but moves the token from the cookie to the body.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            public static object Logout(this IAuthorization operations, string apiVersion = "1.0", string authToken = default(string))
            {
                // Same blocking pattern as Roles. Cancellation is fixed at CancellationToken.None,
                // so a synchronous logout cannot be cancelled once started; callers who need
                // cancellation must use LogoutAsync.
                return Task.Factory.StartNew(s => ((IAuthorization)s).LogoutAsync(apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// This operation logs out a user
            /// </summary>
            /// <remarks>
            /// This operation returns an empty body but moves the token from the cookie to the body.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> LogoutAsync(this IAuthorization operations, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null custom headers are passed through, and the caller's cancellation token
                // reaches the HTTP call unchanged. Disposing the wrapper here frees the HTTP
                // messages, including any cookie headers they carried.
                using (var _result = await operations.LogoutWithHttpMessagesAsync(apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The return type is object because the operation's body carries no typed
                    // model. Callers should not rely on a particular shape or on the value being
                    // non-null.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This operation refreshes a user's authentication ticket
            /// </summary>
            /// <remarks>
            /// This operation replaces the user's old ticket with a new one. You should call this any time
            /// you need a new ticket, such as after your existing ticket expires (a login occurs automatically and
            /// a response returned if the old ticket has expired)
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            public static BrarafenContractsPortalModelAuthorizationResponse Refresh(this IAuthorization operations, string apiVersion = "1.0", string authToken = default(string))
            {
                // Same blocking pattern as Roles. Running on TaskScheduler.Default avoids a
                // deadlock when this is called from a thread with a synchronization context.
                // Exceptions surface unwrapped through GetResult.
                return Task.Factory.StartNew(s => ((IAuthorization)s).RefreshAsync(apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// This operation refreshes a user's authentication ticket
            /// </summary>
            /// <remarks>
            /// This operation replaces the user's old ticket with a new one. You should call this any time
            /// you need a new ticket, such as after your existing ticket expires (a login occurs automatically and
            /// a response returned if the old ticket has expired)
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelAuthorizationResponse> RefreshAsync(this IAuthorization operations, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null custom headers are passed, and the token flows to the HTTP call. The
                // renewed ticket is in the returned body, so a caller that stores tickets must
                // keep this result in place of the old one.
                using (var _result = await operations.RefreshWithHttpMessagesAsync(apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // Returning from inside the using block is safe because Body is a deserialized
                    // model object and does not depend on the response stream that disposal
                    // closes.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This operation updates a user's password
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='passwordChangeRequest'>
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            public static object Password(this IAuthorization operations, BrarafenContractsPortalModelPasswordChangeRequest passwordChangeRequest, string apiVersion = "1.0", string authToken = default(string))
            {
                // The request object is captured by the lambda, while the interface goes through
                // the state argument. Both reach PasswordAsync unchanged. There is no cancellation
                // in the synchronous form.
                return Task.Factory.StartNew(s => ((IAuthorization)s).PasswordAsync(passwordChangeRequest, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// This operation updates a user's password
            /// </summary>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='passwordChangeRequest'>
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> PasswordAsync(this IAuthorization operations, BrarafenContractsPortalModelPasswordChangeRequest passwordChangeRequest, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The request is forwarded as given. Any null checks or validation happen inside
                // PasswordWithHttpMessagesAsync, not here. The wrapper is disposed once the body
                // has been taken.
                using (var _result = await operations.PasswordWithHttpMessagesAsync(passwordChangeRequest, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is untyped, so success should be judged by the call completing
                    // without an exception rather than by inspecting this value.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This operation authorizes a user to use the system
            /// </summary>
            /// <remarks>
            /// This operation starts the actual login process. This may be used to log in Employee or Pet
            /// Parent accounts.<br/>
            /// <br/>
            /// The Brarafen web server uses cookie authentication rather than header bearer token
            /// when accessing the service as an AJAX web client application.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='authorizeRequest'>
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            public static BrarafenContractsPortalModelAuthorizationResponse Authorization(this IAuthorization operations, BrarafenContractsPortalModelAuthorizationRequest authorizeRequest, string apiVersion = "1.0", string authToken = default(string))
            {
                // Same blocking pattern as Roles. GetResult rethrows a login failure as its
                // original exception type, so callers can catch the specific HTTP exception
                // instead of unwrapping an AggregateException.
                return Task.Factory.StartNew(s => ((IAuthorization)s).AuthorizationAsync(authorizeRequest, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// This operation authorizes a user to use the system
            /// </summary>
            /// <remarks>
            /// This operation starts the actual login process. This may be used to log in Employee or Pet
            /// Parent accounts.<br/>
            /// <br/>
            /// The Brarafen web server uses cookie authentication rather than header bearer token
            /// when accessing the service as an AJAX web client application.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='authorizeRequest'>
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelAuthorizationResponse> AuthorizationAsync(this IAuthorization operations, BrarafenContractsPortalModelAuthorizationRequest authorizeRequest, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // This forwards to the general login operation. For employee sign-in through the
                // admin path, use EmployeeAuthorizationWithHttpMessagesAsync instead, because it
                // sets a different role. Null custom headers are passed.
                using (var _result = await operations.AuthorizationWithHttpMessagesAsync(authorizeRequest, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The authorization response body is returned after the HTTP messages are
                    // disposed; only the deserialized model outlives this block.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This operation resets the password of the associated login
            /// </summary>
            /// <remarks>
            /// This operation updates the login's password
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='passwordResetRequest'>
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            public static object ResetPassword(this IAuthorization operations, BrarafenContractsPortalModelPasswordResetRequest passwordResetRequest, string apiVersion = "1.0", string authToken = default(string))
            {
                // Same blocking pattern as Roles, with CancellationToken.None. The reset request
                // is captured by the lambda and passed on unchanged.
                return Task.Factory.StartNew(s => ((IAuthorization)s).ResetPasswordAsync(passwordResetRequest, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// This operation resets the password of the associated login
            /// </summary>
            /// <remarks>
            /// This operation updates the login's password
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='passwordResetRequest'>
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ResetPasswordAsync(this IAuthorization operations, BrarafenContractsPortalModelPasswordResetRequest passwordResetRequest, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null custom headers are passed and the caller's token is honoured. The using
                // block frees the request and response messages even if reading Body throws.
                using (var _result = await operations.ResetPasswordWithHttpMessagesAsync(passwordResetRequest, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The body is untyped. Treat a return without an exception as success,
                    // whatever this value is.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This operation obtains a token to use for password reset
            /// </summary>
            /// <remarks>
            /// This operation obtains a token to use for password reset
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='forgotPasswordRequest'>
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            public static object ForgotPassword(this IAuthorization operations, BrarafenContractsPortalModelForgotPasswordRequest forgotPasswordRequest, string apiVersion = "1.0", string authToken = default(string))
            {
                // Same blocking pattern as Roles, with no cancellation. Running on the default
                // scheduler keeps the async call off the caller's context.
                return Task.Factory.StartNew(s => ((IAuthorization)s).ForgotPasswordAsync(forgotPasswordRequest, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// This operation obtains a token to use for password reset
            /// </summary>
            /// <remarks>
            /// This operation obtains a token to use for password reset
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='forgotPasswordRequest'>
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<object> ForgotPasswordAsync(this IAuthorization operations, BrarafenContractsPortalModelForgotPasswordRequest forgotPasswordRequest, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null custom headers are passed and the request goes through unchanged. The
                // wrapper is disposed after the body is read.
                using (var _result = await operations.ForgotPasswordWithHttpMessagesAsync(forgotPasswordRequest, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The return type is object, so the body's contents are not typed by this
                    // client and may be null.
                    return _result.Body;
                }
            }

            /// <summary>
            /// Checks if user has a ticket, and if it's expired.
            /// </summary>
            /// <remarks>
            /// This is a helper method that can be used to determine if a user already has authenticated. It is
            /// preferrable to simply call api/user/roles since the roles data that comes back does not count as
            /// granting access, but that information is needed in most cases to know if the appropriate screen may be
            /// shown. That operation also guarantees to not change the ticket or take other actions. This operation aids
            /// in the initial login when there would be no need to retrieve roles at all.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            public static bool? CheckTicketForExpiration(this IAuthorization operations, string apiVersion = "1.0", string authToken = default(string))
            {
                // Same blocking pattern as Roles. The result is a nullable bool. GetResult returns
                // whatever the async call produced, including null, without converting it.
                return Task.Factory.StartNew(s => ((IAuthorization)s).CheckTicketForExpirationAsync(apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// Checks if user has a ticket, and if it's expired.
            /// </summary>
            /// <remarks>
            /// This is a helper method that can be used to determine if a user already has authenticated. It is
            /// preferrable to simply call api/user/roles since the roles data that comes back does not count as
            /// granting access, but that information is needed in most cases to know if the appropriate screen may be
            /// shown. That operation also guarantees to not change the ticket or take other actions. This operation aids
            /// in the initial login when there would be no need to retrieve roles at all.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<bool?> CheckTicketForExpirationAsync(this IAuthorization operations, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The token and null custom headers are forwarded. Per the remarks, prefer Roles
                // when role data is needed anyway; this call is for the first login check.
                using (var _result = await operations.CheckTicketForExpirationWithHttpMessagesAsync(apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // Body is bool?, so three outcomes reach the caller: true, false and null.
                    // Code that tests it with == true or == false must decide how to treat null.
                    // The value stays valid after the wrapper is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This operation authorizes a user to use the system via SAML
            /// </summary>
            /// <remarks>
            /// This operation is in beta phase and is responsible for getting the login and client information
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='companyName'>
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            public static BrarafenContractsPortalModelAuthorizationResponse SamlAuthorization(this IAuthorization operations, string companyName, string apiVersion = "1.0", string authToken = default(string))
            {
                // Same blocking pattern as Roles. companyName is captured by the lambda and passed
                // through unchanged; this wrapper does not check it for null or empty.
                return Task.Factory.StartNew(s => ((IAuthorization)s).SamlAuthorizationAsync(companyName, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// This operation authorizes a user to use the system via SAML
            /// </summary>
            /// <remarks>
            /// This operation is in beta phase and is responsible for getting the login and client information
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='companyName'>
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelAuthorizationResponse> SamlAuthorizationAsync(this IAuthorization operations, string companyName, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null custom headers are passed, along with the caller's token. Any validation of
                // companyName happens inside SamlAuthorizationWithHttpMessagesAsync.
                using (var _result = await operations.SamlAuthorizationWithHttpMessagesAsync(companyName, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The deserialized authorization response is returned after the HTTP messages
                    // are released.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This operation authorizes a user to use the system, but it is intended for employees.
            /// It sets a different role than would be set from the General authorization request.
            /// </summary>
            /// <remarks>
            /// This operation is for the Brarafen Admin UI. It starts the actual login process. This may be used
            /// to log in Employee accounts, but not Pet Parents.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='authorizeRequest'>
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            public static BrarafenContractsPortalModelAuthorizationResponse EmployeeAuthorization(this IAuthorization operations, BrarafenContractsPortalModelAuthorizationRequest authorizeRequest, string apiVersion = "1.0", string authToken = default(string))
            {
                // Same blocking pattern as Roles. This reuses the general request model but
                // forwards it to the employee operation, which sets a different role.
                return Task.Factory.StartNew(s => ((IAuthorization)s).EmployeeAuthorizationAsync(authorizeRequest, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// This operation authorizes a user to use the system, but it is intended for employees.
            /// It sets a different role than would be set from the General authorization request.
            /// </summary>
            /// <remarks>
            /// This operation is for the Brarafen Admin UI. It starts the actual login process. This may be used
            /// to log in Employee accounts, but not Pet Parents.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='authorizeRequest'>
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelAuthorizationResponse> EmployeeAuthorizationAsync(this IAuthorization operations, BrarafenContractsPortalModelAuthorizationRequest authorizeRequest, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // This must call the employee operation, not the general one. Swapping the two
                // silently changes which role the resulting ticket carries. Null custom headers
                // are passed.
                using (var _result = await operations.EmployeeAuthorizationWithHttpMessagesAsync(authorizeRequest, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The response model is returned after disposal; only the HTTP messages are
                    // freed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This operation authorizes a user to use the system via signature
            /// </summary>
            /// <remarks>
            /// This operation is in beta phase and is responsible for getting the login and client information
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='companyName'>
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            public static BrarafenContractsPortalModelAuthorizationResponse SignatureAuthorization(this IAuthorization operations, string companyName, string apiVersion = "1.0", string authToken = default(string))
            {
                // Same blocking pattern as Roles, with CancellationToken.None. companyName is
                // forwarded as given.
                return Task.Factory.StartNew(s => ((IAuthorization)s).SignatureAuthorizationAsync(companyName, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// This operation authorizes a user to use the system via signature
            /// </summary>
            /// <remarks>
            /// This operation is in beta phase and is responsible for getting the login and client information
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='companyName'>
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelAuthorizationResponse> SignatureAuthorizationAsync(this IAuthorization operations, string companyName, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // Null custom headers are passed and the token flows through. The signature
                // operation takes the same companyName input as the SAML one but calls a different
                // endpoint.
                using (var _result = await operations.SignatureAuthorizationWithHttpMessagesAsync(companyName, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The deserialized response is returned after the wrapper is disposed.
                    return _result.Body;
                }
            }

            /// <summary>
            /// This operation authorizes a user to act as the given pet owner
            /// </summary>
            /// <remarks>
            /// This operation is in beta phase and is responsible for impersonating the accessed pet owner
            /// account for appropriate permissions.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='petOwnerId'>
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            public static BrarafenContractsPortalModelAuthorizationResponse Impersonate(this IAuthorization operations, int petOwnerId, string apiVersion = "1.0", string authToken = default(string))
            {
                // Same blocking pattern as Roles. petOwnerId is an int value type, so the lambda
                // captures a copy; changing the caller's variable afterwards does not affect the
                // request.
                return Task.Factory.StartNew(s => ((IAuthorization)s).ImpersonateAsync(petOwnerId, apiVersion, authToken), operations, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default).Unwrap().GetAwaiter().GetResult();
            }

            /// <summary>
            /// This operation authorizes a user to act as the given pet owner
            /// </summary>
            /// <remarks>
            /// This operation is in beta phase and is responsible for impersonating the accessed pet owner
            /// account for appropriate permissions.
            /// </remarks>
            /// <param name='operations'>
            /// The operations group for this extension method.
            /// </param>
            /// <param name='petOwnerId'>
            /// </param>
            /// <param name='apiVersion'>
            /// Api Version
            /// </param>
            /// <param name='authToken'>
            /// Obsolete parameter to provide Auth ticket to the API to support the legacy
            /// client which does not use header authentication or cookie authentication
            /// </param>
            /// <param name='cancellationToken'>
            /// The cancellation token.
            /// </param>
            public static async Task<BrarafenContractsPortalModelAuthorizationResponse> ImpersonateAsync(this IAuthorization operations, int petOwnerId, string apiVersion = "1.0", string authToken = default(string), CancellationToken cancellationToken = default(CancellationToken))
            {
                // The id is forwarded without range checks here, so zero or negative values reach
                // the HTTP layer as they are. Null custom headers are passed.
                using (var _result = await operations.ImpersonateWithHttpMessagesAsync(petOwnerId, apiVersion, authToken, null, cancellationToken).ConfigureAwait(false))
                {
                    // The returned response describes the impersonated session. Callers should use
                    // its ticket only for acting as that pet owner.
                    return _result.Body;
                }
            }
    }
}
