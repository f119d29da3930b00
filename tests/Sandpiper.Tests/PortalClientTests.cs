/*
 * Tests the PortalClient operation groups against an HttpListener on a free loopback port. Each
 * Answer call accepts one request, records its method, path with query, AuthToken header and body
 * in _requests, then replies with a set status and body. A test starts its Answer tasks before
 * calling the client and awaits them after, so the listener is waiting when the request arrives.
 * The last test builds models directly and checks their display properties, with no network.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Microsoft.Rest;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Xunit;

namespace Sandpiper.Tests
{
    /// <summary>
    /// The operation groups against a listener that the test opens on 127.0.0.1: what goes out and
    /// how the answer is read.
    /// </summary>
    public class PortalClientTests : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly PortalClient _client;
        /// <summary>
        /// Holds one tuple for each request accepted by Answer, in the order they were accepted.
        /// </summary>
        private readonly List<(string Method, string Url, string Token, string Body)> _requests = new List<(string, string, string, string)>();

        public PortalClientTests()
        {
            // Binding to port 0 lets the system pick a free port; the probe is stopped at once so
            // HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // HttpListener prefixes must end with "/"; the client gets the same base URI.
            _listener.Prefixes.Add($"http://127.0.0.1:{port}/portal/");
            _listener.Start();
            _client = new PortalClient(new Uri($"http://127.0.0.1:{port}/portal/"));
        }

        public void Dispose() => _listener.Close();

        private async Task Answer(int status, string body)
        {
            var context = await _listener.GetContextAsync();
            using (var reader = new StreamReader(context.Request.InputStream))
            {
                // The body is read to its end, giving "" for a request without one, such as a GET.
                _requests.Add((context.Request.HttpMethod, context.Request.Url.PathAndQuery, context.Request.Headers["AuthToken"], await reader.ReadToEndAsync()));
            }
            context.Response.StatusCode = status;
            // Disposing the writer closes the output stream, which finishes the response the
            // client is waiting for.
            using (var writer = new StreamWriter(context.Response.OutputStream))
            {
                await writer.WriteAsync(body);
            }
        }

        [Fact]
        public async Task A_group_sends_its_verb_route_query_body_and_token()
        {
            var server = Task.WhenAll(Answer(200, "{}"), Answer(200, "{\"VetId\":3}"));
            await _client.Claims.GetClaimsByPetWithHttpMessagesAsync("2", "5", 7, authToken: "token-1");
            var vet = await _client.Vet.AddVetWithHttpMessagesAsync(new BrarafenContractsPortalModelPostVet { VetId = 3 });
            await server;

            // Page number and row limit go into the query, the pet id 7 into the path,
            // api-version=1.0 is added, and the token travels in the AuthToken header.
            Assert.Equal(("GET", "/portal/api/Claims/Pet/7?pageNumber=2&rowLimit=5&api-version=1.0", "token-1", ""), _requests[0]);
            Assert.Equal("POST", _requests[1].Method);
            Assert.Equal("/portal/api/Vet?api-version=1.0", _requests[1].Url);
            // A call made without authToken sends no AuthToken header at all.
            Assert.Null(_requests[1].Token);
            Assert.Equal(3, Newtonsoft.Json.Linq.JObject.Parse(_requests[1].Body).Value<int>("VetId"));
            Assert.Equal(3, vet.Body.VetId);
        }

        [Fact]
        public async Task An_answer_other_than_200_throws_with_its_body()
        {
            var server = Answer(201, "created for you");
            // Status 201 is not 200, so the call throws even though it is a success code; the
            // exception keeps the status, the raw body and the request.
            var error = await Assert.ThrowsAsync<HttpOperationException>(() => _client.Registration.RegisterForPortalWithHttpMessagesAsync(new BrarafenContractsPortalModelCreateUserRequest()));
            await server;

            Assert.Equal(HttpStatusCode.Created, error.Response.StatusCode);
            Assert.Equal("created for you", error.Response.Content);
            Assert.Equal("POST", error.Request.Method.Method);
        }

        [Fact]
        public async Task The_body_is_read_as_the_declared_type()
        {
            var server = Answer(200, "[{\"wellnessGroupName\":\"Dental\",\"benefitAmount\":150.0,\"usedOptions\":[]}]");
            // The declared return type is the non-generic response; the cast below proves the
            // runtime object carries a typed, deserialized body.
            HttpOperationResponse response = await _client.QuickPay.GetQuickPayOptionsWithHttpMessagesAsync(4, new DateTime(2026, 3, 1, 0, 0, 0, DateTimeKind.Utc));
            await server;

            var typed = (HttpOperationResponse<IList<SelreTiaClientClaimAutomationWellnessOptions>>)response;
            Assert.Equal("Dental", typed.Body.Single().WellnessGroupName);
            Assert.Equal(150.0, typed.Body.Single().BenefitAmount);
            // The date goes into the query as ISO text, with its colons escaped as %3A.
            Assert.StartsWith("/portal/api/QuickPay/4?treatmentDate=2026-03-01T00%3A00%3A00", _requests[0].Url);
        }

        [Fact]
        public void Labels_read_a_missing_value_as_none_and_leave_a_phone_not_of_ten_digits_as_it_is()
        {
            var claim = new BrarafenContractsPortalModelClaimSummary();
            // A summary with no loss date hides it and labels it "N/A".
            Assert.Equal((false, "N/A"), (claim.ShowClaimLossDate, claim.ClaimDisplayLossDate));
            Assert.Equal("", new BrarafenContractsPortalModelContact().FormattedPhoneNumber);
            // Ten digits are split 3-3-4, so 9195550134 becomes 919-555-0134; the eleven-digit
            // number stays as given.
            Assert.Equal("919-555-0134", new BrarafenContractsPortalModelContact { Phone = "9195550134" }.FormattedPhoneNumber);
            Assert.Equal("19195550134", new BrarafenContractsPortalModelContact { Phone = "19195550134" }.FormattedPhoneNumber);
            var card = new BrarafenContractsPortalModelCreditCardDetails { AccountNumber = "4111111111111111" };
            // BillingType 1 with a card gives " card ending in " plus the last four digits, 1111,
            // with the leading space kept; empty billing info gives "".
            Assert.Equal(" card ending in 1111", new BrarafenContractsPortalModelBillingInformation { BillingType = 1, CreditCardDetails = card }.Description);
            Assert.Equal("", new BrarafenContractsPortalModelBillingInformation().Description);
        }
    }
}
