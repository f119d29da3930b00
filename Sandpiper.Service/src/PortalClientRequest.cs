/*
 * Builds, sends and reads every HTTP request made by the client's operation groups. Each operation
 * calls one of the two SendOperationAsync overloads, which create the HttpOperationResponse and
 * hand it to SendAsync. SendAsync turns each parameter into text through Format, places it in the
 * path or the query, and sends the request through the client's HttpClient with BaseUri as the
 * root. It fills the response's Request and Response and returns the answer's text, which the
 * generic overload then deserializes into Body. Any status other than 200 ends in
 * HttpOperationException before deserialization is tried.
 */
namespace Sandpiper.Service
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using Microsoft.Rest;
    using Microsoft.Rest.Serialization;
    using Newtonsoft.Json;

    /// <summary>
    /// The one place where every operation group builds, sends and reads its request.
    /// </summary>
    public partial class PortalClient
    {
        /// <summary>
        /// Sends an operation whose answer has no body to read.
        /// </summary>
        internal async Task<HttpOperationResponse> SendOperationAsync(string method, string path, IDictionary<string, object> parameters, object body, string apiVersion, string authToken, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
        {
            var result = new HttpOperationResponse();
            // The returned text is ignored here, so any body the service sends for such an
            // operation is discarded.
            await SendAsync(result, method, path, parameters, body, apiVersion, authToken, customHeaders, cancellationToken).ConfigureAwait(false);
            return result;
        }

        /// <summary>
        /// Sends an operation and reads the body of its answer as exactly T.
        /// </summary>
        internal async Task<HttpOperationResponse<T>> SendOperationAsync<T>(string method, string path, IDictionary<string, object> parameters, object body, string apiVersion, string authToken, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
        {
            var result = new HttpOperationResponse<T>();
            string content = await SendAsync(result, method, path, parameters, body, apiVersion, authToken, customHeaders, cancellationToken).ConfigureAwait(false);
            // A null or empty answer leaves Body at default(T); for example, a bool? operation
            // then yields null rather than false.
            if (!string.IsNullOrEmpty(content))
            {
                try
                {
                    result.Body = SafeJsonConvert.DeserializeObject<T>(content, this.DeserializationSettings);
                }
                catch (JsonException ex)
                {
                    // Only JsonException is wrapped, keeping the raw text on the exception; any
                    // other error from deserialization propagates as it is.
                    throw new SerializationException("Unable to deserialize the response.", content, ex);
                }
            }
            return result;
        }

        /// <summary>
        /// A parameter named in the path as {name} goes into the path, the others go into the query.
        /// The body is sent as JSON, authToken as the AuthToken header. Only 200 is success; any
        /// other status throws HttpOperationException with the request and the answer's text.
        /// </summary>
        private async Task<string> SendAsync(HttpOperationResponse result, string method, string path, IDictionary<string, object> parameters, object body, string apiVersion, string authToken, Dictionary<string, List<string>> customHeaders, CancellationToken cancellationToken)
        {
            var query = new List<string>();
            // Null parameters count as none, so only api-version can reach the query.
            foreach (var parameter in parameters ?? new Dictionary<string, object>())
            {
                string value = Format(parameter.Value);
                // The placeholder check runs against the path as already rewritten, and Replace
                // fills every occurrence. For example, accountId 42 turns
                // "api/Renewal/{accountId}/Summary" into "api/Renewal/42/Summary"; a null path
                // value leaves an empty segment.
                if (path.Contains("{" + parameter.Key + "}"))
                {
                    path = path.Replace("{" + parameter.Key + "}", Uri.EscapeDataString(value ?? string.Empty));
                }
                else if (value != null)
                {
                    // Null values are dropped from the query rather than sent empty, and only the
                    // value is escaped, not the key.
                    query.Add(parameter.Key + "=" + Uri.EscapeDataString(value));
                }
            }
            if (apiVersion != null)
            {
                // api-version is added after all other query parameters, and only when it is not
                // null.
                query.Add("api-version=" + Uri.EscapeDataString(apiVersion));
            }
            string baseUrl = this.BaseUri.AbsoluteUri;
            // A slash is inserted only when the base's absolute form lacks a trailing one, so the
            // relative paths here carry no leading slash.
            string url = baseUrl + (baseUrl.EndsWith("/") ? "" : "/") + path + (query.Count > 0 ? "?" + string.Join("&", query) : "");

            var request = new HttpRequestMessage(new HttpMethod(method), url);
            if (authToken != null)
            {
                request.Headers.TryAddWithoutValidation("AuthToken", authToken);
            }
            if (customHeaders != null)
            {
                foreach (var header in customHeaders)
                {
                    // Removing first lets a custom header replace any header of the same name,
                    // including the AuthToken just added.
                    request.Headers.Remove(header.Key);
                    request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }
            // The serialized body is kept as text so that an error exception can carry what was
            // sent.
            string requestContent = null;
            if (body != null)
            {
                requestContent = SafeJsonConvert.SerializeObject(body, this.SerializationSettings);
                // With a null body the request has no content at all, as for every GET here.
                request.Content = new StringContent(requestContent, System.Text.Encoding.UTF8, "application/json");
            }

            cancellationToken.ThrowIfCancellationRequested();
            HttpResponseMessage response = await this.HttpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
            // The whole answer is read before the status check, so an error exception can carry
            // the answer's text.
            string responseContent = response.Content == null ? null : await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            result.Request = request;
            result.Response = response;
            // Only 200 counts as success; for example, a 201 or 204 answer also throws.
            if (response.StatusCode != HttpStatusCode.OK)
            {
                throw new HttpOperationException(string.Format("Operation returned an invalid status code '{0}'", response.StatusCode))
                {
                    Request = new HttpRequestMessageWrapper(request, requestContent),
                    Response = new HttpResponseMessageWrapper(response, responseContent),
                    Body = responseContent
                };
            }
            return responseContent;
        }

        /// <summary>
        /// Turns one parameter value into the text placed in the path or query, or returns null so
        /// that the value is dropped from the query.
        /// </summary>
        private string Format(object value)
        {
            switch (value)
            {
                // A nullable int such as pageNumber that holds no value boxes to null and lands
                // here.
                case null:
                    return null;
                case DateTime date:
                    // Dates follow the client's JSON serialization settings; trimming the quotes
                    // leaves only the date text.
                    return SafeJsonConvert.SerializeObject(date, this.SerializationSettings).Trim('"');
                case bool flag:
                    // Lower-case text is written because Convert.ToString would give "True" or
                    // "False".
                    return flag ? "true" : "false";
                default:
                    // The invariant culture keeps numbers free of local separators, so int 1234
                    // becomes "1234".
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
    }
}
