/*
 * Adds headers to each outgoing HTTP request before passing it to the inner handler. It always
 * adds an application-name header, and adds an auth-token header when stored credentials exist and
 * hold a non-empty token.
 */
using System.Net.Http;
using System.Threading;
using Xamarin.Auth;
using Sandpiper.Service.CrossPlatform;
using Xamarin.Forms;
using System.Threading.Tasks;

namespace Sandpiper
{
    public class AuthTokenHandler : DelegatingHandler
    {
        private readonly IAuthHandler _authHandler;

        public AuthTokenHandler()
        {
            // The credential source is resolved once, when the handler is built.
            _authHandler = DependencyService.Get<IAuthHandler>();
        }

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request,
                    CancellationToken cancellationToken)
        {
            request.Headers.Add("X-ApplicationName", "Consumer App");
            Account account = _authHandler.RetrieveCredentials();

            if (account != null)
            {
                string token = account.Properties["AuthToken"];

                if (!string.IsNullOrEmpty(token))
                {
                    const string headerName = "AuthToken";

                    request.Headers.Add(headerName, token);

                }
            }

            // Requests without a token are still sent, carrying only the application-name header.
            return base.SendAsync(request, cancellationToken);
        }
    }

}
