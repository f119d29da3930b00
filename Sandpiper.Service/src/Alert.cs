/*
 * Wraps the two alert endpoints, reading a limited list of alerts and dismissing one alert by
 * code. Each method passes its verb, path, parameter map and the caller's settings to the shared
 * PortalClient and returns that task directly.
 */
namespace Sandpiper.Service
{
    using Microsoft.Rest;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using Sandpiper.Service.Models;


    /// <summary>
    /// Alert operations. Each one sends its request through the client's
    /// shared pipeline (see PortalClient.SendOperationAsync).
    /// </summary>
    public partial class Alert : IServiceOperations<PortalClient>, IAlert
    {
        /// <summary>
        /// Initializes a new instance of the Alert class.
        /// </summary>
        public Alert(PortalClient client)
        {
            // A null client is refused at construction, so both operations can use Client without
            // testing it.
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

        public Task<HttpOperationResponse<IList<BrarafenContractsPortalModelAlert>>> GetAlertsWithHttpMessagesAsync(int? numberOfAlerts = 3, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // numberOfAlerts defaults to 3 but is nullable, so a caller who passes null explicitly
            // puts a null entry in the map instead of falling back to 3.
            return Client.SendOperationAsync<IList<BrarafenContractsPortalModelAlert>>("GET", "api/Alert", new Dictionary<string, object> { { "numberOfAlerts", numberOfAlerts } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }

        public Task<HttpOperationResponse<object>> DismissAlertWithHttpMessagesAsync(string code, string apiVersion = "1.0", string authToken = default(string), Dictionary<string, List<string>> customHeaders = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            // The map key "code" matches the {code} placeholder in the path template, so renaming
            // only one of them breaks the match. This POST carries no body, and its result is
            // typed as object.
            return Client.SendOperationAsync<object>("POST", "api/Alert/{code}/Dismiss", new Dictionary<string, object> { { "code", code } }, null, apiVersion, authToken, customHeaders, cancellationToken);
        }
    }
}
