/*
 * Tests PortalServiceClient, the app's facade, against the portal that Portal.StartAsync starts
 * in-process for each test, so seeded data begins afresh every time. InitializeAsync first runs
 * PortalFixture.Setup, which gives a new device folder and registers the auth handler, then starts
 * the portal, puts its base URL in SANDPIPER_PORTAL_URL and only then builds the client. SignIn
 * authorizes and saves the returned token through PortalFixture.Credentials; the tests of account
 * data sign in before their calls. DisposeAsync stops the portal after each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.Rest;
using PortalServer;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Xunit;

// Xamarin.Forms' statics (platform services, DependencyService) are shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sandpiper.Tests
{
    /// <summary>
    /// The app's facade against the portal stand-in, started fresh in-process for each test.
    /// </summary>
    public class PortalServiceClientTests : IAsyncLifetime
    {
        private WebApplication _portal;
        private PortalServiceClient _client;

        public async Task InitializeAsync()
        {
            // Setup creates a new device folder named with a Guid, so no token from an earlier
            // test is present.
            PortalFixture.Setup();
            string baseUrl;
            (_portal, baseUrl) = await Portal.StartAsync();
            // The URL is set before the client is built, since that is the portal this test
            // started.
            Environment.SetEnvironmentVariable("SANDPIPER_PORTAL_URL", baseUrl);
            _client = new PortalServiceClient();
        }

        public async Task DisposeAsync() => await _portal.DisposeAsync();

        private async Task<string> SignIn(string login = "jane.doe@example.com", string password = "Sandpiper1!")
        {
            // The answer carries AuthToken; SignIn returns it and saves it under the login.
            var answer = await _client.Authorize(new BrarafenContractsPortalModelAuthorizationRequest { Username = login, Password = password, BrandName = "APHI" });
            PortalFixture.Credentials.SaveCredentials(login, answer.AuthToken);
            return answer.AuthToken;
        }

        [Fact]
        public async Task Sign_in_gives_a_token_only_for_the_right_password()
        {
            // A wrong password gives an answer with Authorized false, not an exception.
            var wrong = await _client.Authorize(new BrarafenContractsPortalModelAuthorizationRequest { Username = "jane.doe@example.com", Password = "nope" });
            Assert.False(wrong.Authorized);
            Assert.False(string.IsNullOrEmpty(await SignIn()));
            Assert.Equal("Jane", (await _client.GetAccountInfo()).FirstName);
        }

        [Fact]
        public async Task Registration_answers_created_and_the_new_login_signs_in()
        {
            var request = new BrarafenContractsPortalModelCreateUserRequest { SentFrom = "CustomerPortal", AccountNumber = "100912", Zipcode = "30303", Last4DigitsOnAccountInfo = "4444", LogonName = "alex.rivera@example.com", Password = "Luna2026!" };
            // Registration answers 201 Created, and the client throws on any status other than
            // 200, so success arrives as an HttpOperationException.
            var created = await Assert.ThrowsAsync<HttpOperationException>(() => _client.RegisterForPortal(request));
            Assert.Equal(HttpStatusCode.Created, created.Response.StatusCode);
            // The same request a second time gets 400 Bad Request.
            var again = await Assert.ThrowsAsync<HttpOperationException>(() => _client.RegisterForPortal(request));
            Assert.Equal(HttpStatusCode.BadRequest, again.Response.StatusCode);
            Assert.NotNull(await SignIn("alex.rivera@example.com", "Luna2026!"));
        }

        [Fact]
        public async Task Account_and_contact_are_read_and_the_contact_updated()
        {
            await SignIn();
            Assert.Equal("100234", (await _client.GetAccountInfo()).AccountNumber);
            var contact = await _client.GetContact();
            var address = contact.Address[0];
            address.Street1 = "77 Elm St";
            // The update is built from the contact just read: phone and paperless are replaced,
            // and the first address goes back with its new street.
            await _client.UpdateContact(new BrarafenContractsPortalModelPostContact { FirstName = contact.FirstName, LastName = contact.LastName, Email = contact.Email, Phone = "9195550199", IsPaperless = true, Address = address });
            contact = await _client.GetContact();
            Assert.Equal(("9195550199", true, "77 Elm St"), (contact.Phone, contact.IsPaperless.Value, contact.Address[0].Street1));
        }

        [Fact]
        public async Task Pets_have_current_and_next_policy_periods()
        {
            await SignIn();
            Assert.Equal(new[] { "Biscuit", "Mochi" }, (await _client.GetPets()).Select(p => p.Name));
            var biscuit = (await _client.GetCurrentPoliciesForPets()).First(p => p.PetId == 101);
            // HasWellness is nullable and .Value throws if the portal leaves it out.
            Assert.True(biscuit.Account.HasWellness.Value && biscuit.NextAccount != null && biscuit.HasPolicyPdf);
            var periods = await _client.GetPolicyPeriods(101);
            Assert.Equal(3, periods.Count);
            // Of the three periods, one must contain the current UTC time.
            Assert.Contains(periods, p => p.EffectiveDate <= DateTime.UtcNow && DateTime.UtcNow < p.ExpirationDate);
        }

        [Fact]
        public async Task A_claim_with_an_uploaded_image_is_listed_first_also_by_pet()
        {
            await SignIn();
            // The upload returns a file name that the claim then lists in Filename.
            string file = await _client.UploadImage(new BrarafenContractsPortalModelSandpiperImage { Filename = "invoice.jpg", Type = "invoice", ImageData = new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 } });
            var day = DateTime.Today.AddDays(-2);
            // An illness two days ago with one treatment date on that same day for 120, equal to
            // AmountClaimed.
            var answer = await _client.SubmitClaim(new BrarafenContractsPortalModelNewClaim
            {
                SelectedPetId = 101, OriginId = 8, InjuryDate = day, IsIllness = true, IsAccident = false, IsWellness = false, AmountClaimed = 120,
                TreatmentDates = new List<BrarafenContractsPortalModelTreatmentDate> { new BrarafenContractsPortalModelTreatmentDate(day, 120) },
                Filename = new List<string> { file }, MedicalRecords = new List<string>()
            });
            Assert.True(answer.Success.Value);
            var all = await _client.GetClaims("1", "10");
            // After the submission the account lists 14 claims, with the new one first on page 1.
            Assert.Equal((14, answer.ClaimId), (all.TotalRows.Value, all.Results[0].ClaimNumber));
            // The list for pet 101 with 5 rows per page also starts with the new claim.
            Assert.Equal(answer.ClaimId, (await _client.GetClaimsByPet("1", "5", 101)).Results[0].ClaimNumber);
        }

        [Fact]
        public async Task Paid_invoices_are_no_longer_open()
        {
            await SignIn();
            var open = await _client.GetOpenInvoiceSummeries();
            var method = (await _client.GetPaymentSummaries()).PaymentSummaries[0];
            var badCard = new BrarafenContractsPortalModelCreditCardDetails { AccountNumber = "4111111111111112", ExpirationDate = "01/2040", CardType = 2 };
            // A one-time payment with BillingInformationId -1 and this card must come back with
            // IsSuccess false.
            Assert.False((await _client.PayOneTime(new BrarafenContractsPortalModelPaymentDetail { Amount = 10, BillingType = 1, BillingInformationId = -1, CreditCardDetails = badCard })).IsSuccess.Value);
            // Pays the sum of all open TotalRemaining amounts with the first saved method; each
            // amount is cast to double for Amount.
            var paid = await _client.Pay(new BrarafenContractsPortalModelPaymentDetail { Amount = open.Sum(i => (double)i.TotalRemaining), BillingInformationId = method.BillingInformationId, BillingType = 1 });
            // The portal's message is shown if the payment fails.
            Assert.True(paid.IsSuccess.Value, paid.Message);
            Assert.Empty((await _client.GetOpenInvoices()).Invoices);
            Assert.All((await _client.GetInvoices(1, 12)).Results, i => Assert.Equal("Paid", i.InvoiceStatus));
        }

        [Fact]
        public async Task Vets_are_found_by_zip_and_an_added_one_is_listed()
        {
            await SignIn();
            // A search for zip 27605 returns vets 13, 12 and 11 in that order.
            Assert.Equal(new int?[] { 13, 12, 11 }, (await _client.SearchForVets("27605", 1, 10)).Results.Select(v => v.VetId));
            Assert.NotNull(await _client.AddVet(12));
            // Vet 11 is already listed, so adding 12 gives 11 and 12.
            Assert.Equal(new int?[] { 11, 12 }, (await _client.GetVets()).Results.Select(v => v.VetId));
        }

        [Fact]
        public async Task The_pdf_link_answers_with_a_pdf()
        {
            // GetPdf builds the link from a document id and a token without a request; only the
            // GET below reaches the portal.
            var link = _client.GetPdf(9101, await SignIn());
            using (var http = new HttpClient())
            {
                var response = await http.GetAsync(link);
                Assert.Equal("application/pdf", response.Content.Headers.ContentType.MediaType);
                Assert.StartsWith("%PDF-", await response.Content.ReadAsStringAsync());
                // The token is read back from the saved credentials' AuthToken property; the id
                // 9301 gets 404 Not Found.
                Assert.Equal(HttpStatusCode.NotFound, (await http.GetAsync(_client.GetPdf(9301, PortalFixture.Credentials.RetrieveCredentials().Properties["AuthToken"]))).StatusCode);
            }
        }
    }
}
