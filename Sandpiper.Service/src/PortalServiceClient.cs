/*
 * Wraps a generated portal REST client and exposes one async method per portal operation, each
 * returning a response body or a raw HTTP response. The constructor builds the client first and
 * then one Polly pipeline held in _policyWrap. Some methods run their call through that pipeline,
 * and the rest call the client directly, so their exceptions reach the caller. In the pipeline,
 * any exception ends as an empty HttpOperationResponse whose Response is null, so wrapped methods
 * test Response before casting back to the typed response, and otherwise return null or false. All
 * wrapped methods share the breaker, so failures from any of them count toward opening it.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Polly;
using Polly.CircuitBreaker;
using Polly.Fallback;
using Polly.Retry;
using Polly.Wrap;
using System.Net;
using Xamarin.Auth;
using Sandpiper.Service.Models;
using Microsoft.Rest;

namespace Sandpiper.Service {
    /// <summary>
    /// Each instance owns its own PortalClient and its own policy pipeline, so breaker state is not
    /// shared between instances.
    /// </summary>
    public class PortalServiceClient : IPortalServiceClient
    {
        /// <summary>
        /// Built once in the constructor and reused by every wrapped call. It contains the circuit
        /// breaker, so an open circuit caused by one method also short-circuits the other wrapped
        /// methods until the break ends.
        /// </summary>
        private readonly AsyncPolicyWrap<HttpOperationResponse> _policyWrap;



        /// <summary>
        /// Fallback root used only when SANDPIPER_PORTAL_URL is unset. GetPdf trims its trailing
        /// slash again before appending a path.
        /// </summary>
        public const string BaseUrl = "https://services.portal.example/portal/";

        private PortalClient _portalClient;

        public PortalServiceClient()
        {
            InitializeClient();

            // Retries up to 2 times after the first attempt, waiting 2^attempt seconds: 2 s before
            // the second try and 4 s before the third, so a failing call can take over 6 s before
            // the fallback answers. BrokenCircuitException is excluded, so a call rejected by an
            // open circuit is not retried and goes straight to the fallback for it.
            var retry = Policy
                .Handle<System.Exception>(e => !(e is BrokenCircuitException))
                .WaitAndRetryAsync(retryCount: 2, sleepDurationProvider: retryAttempt => TimeSpan.FromSeconds(System.Math.Pow(2, retryAttempt)));

            // a circuit breaker, which checks after 1 second after the connection was broken
            var breaker = Policy
                .Handle<System.Exception>()
                .CircuitBreakerAsync(
                    exceptionsAllowedBeforeBreaking: 2,
                    durationOfBreak: TimeSpan.FromSeconds(1)
                );

            // Turns a BrokenCircuitException, thrown when a call arrives while the circuit is
            // open, into an empty HttpOperationResponse with a null Response.
            var fallbackCircuitBreakerPolicy = Policy<HttpOperationResponse>
                .Handle<BrokenCircuitException>()
                .FallbackAsync(fallbackValue: new HttpOperationResponse());

            // Outermost catch-all: any other exception, including the last failure once retries
            // are used up, also becomes an empty response. Exceptions from a wrapped call
            // therefore do not reach the caller.
            var fallbackExceptionPolicy = Policy<HttpOperationResponse>
                .Handle<System.Exception>()
                .FallbackAsync(fallbackValue: new HttpOperationResponse());
            
            // Retry is outer and breaker inner, so each retry attempt passes through the breaker
            // and counts toward its 2-exception limit. Two failed attempts of a single call are
            // enough to open the circuit for 1 second.
            AsyncPolicy retryAndCircutBreaker = Policy.WrapAsync(retry, breaker);
            // Order from the outside in: catch-all fallback, broken-circuit fallback, retry,
            // breaker, then the client call itself.
            _policyWrap = fallbackExceptionPolicy.WrapAsync(fallbackCircuitBreakerPolicy.WrapAsync(retryAndCircutBreaker));

        }

        /// <summary>
        /// BaseUri comes from the SANDPIPER_PORTAL_URL setting when it is set, else from the BaseUrl
        /// constant, so every request and the PDF link share this root.
        /// </summary>
        private void InitializeClient()
        {
            
           _portalClient = new PortalClient()
            {
               BaseUri = new Uri(Environment.GetEnvironmentVariable("SANDPIPER_PORTAL_URL") ?? BaseUrl)
            };
        }       
            
        /// <summary>
        /// Returns null both when every attempt failed and when the circuit was open, so a caller
        /// cannot tell these apart from the result.
        /// </summary>
        public async Task<BrarafenContractsPortalModelAuthorizationResponse> Authorize(BrarafenContractsPortalModelAuthorizationRequest authRequest)
        {
            var response = await _policyWrap.ExecuteAsync(async () => await _portalClient.Authorization.AuthorizationWithHttpMessagesAsync(authRequest));
            // A null Response marks the fallback's empty object. Only a real response from the
            // client reaches the cast below.
            if (response.Response != null)
            {
                // The lambda's HttpOperationResponse<T> comes back typed as its base class, so the
                // cast is needed to reach Body.
                return ((HttpOperationResponse<BrarafenContractsPortalModelAuthorizationResponse>)response).Body;
            }
            return null;
        }

        public async Task<BrarafenContractsPortalModelAccount> GetAccountInfo()
        {
            // Same pipeline and null check as Authorize, with the account body as result.
            var response = await _policyWrap.ExecuteAsync(async () => await _portalClient.Account.AccountWithHttpMessagesAsync());
            if (response.Response != null)
            {
                return ((HttpOperationResponse<BrarafenContractsPortalModelAccount>)response).Body;
            }
            return null;
        }

        public async Task<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull> SearchForVets(string zipcode, int pageNumber, int rowLimit)
        {
            var response = await _portalClient.Vet.SearchForVetsWithHttpMessagesAsync(zipcode: zipcode);
            return response.Body;
        }

        public async Task<IList<BrarafenContractsPortalModelPetSummary>> GetPets()
        {
            // Like the other unwrapped methods, this call has no retry or fallback, so exceptions
            // from the client propagate to the caller.
            var response = await _portalClient.Pet.GetPetsWithHttpMessagesAsync();
            return response.Body;                       
        }

        public async Task<IList<BrarafenContractsPortalModelCurrentPetSummary>> GetCurrentPoliciesForPets()
        {
            var response = await _portalClient.Pet.GetCurrentPoliciesForPetsWithHttpMessagesAsync();
            return response.Body;
        }


        public async Task<BrarafenContractsPortalModelPetSummary> GetPet(int petId)
        {
            var response = await _portalClient.Pet.GetPetWithHttpMessagesAsync(petId);
            return response.Body;
        }

        /// <summary>
        /// Builds a link without sending a request. Trimming the base URI's trailing slash leaves
        /// exactly one slash before Correspondence, and the id and token are appended to the query
        /// as given.
        /// </summary>
        public Uri GetPdf(int correspondenceId, string authToken)
        {
            return new Uri(_portalClient.BaseUri?.ToString().TrimEnd('/')+"/Correspondence?" + "corrrespondenceId=" + correspondenceId + "&authToken=" + authToken);
        }

        public async Task<BrarafenContractsPortalModelContact> GetContact()
        {
            var response = await _policyWrap.ExecuteAsync(async () => await _portalClient.CustomerService.ReadContactWithHttpMessagesAsync());
            // Same fallback check as the other wrapped reads: null Response yields null.
            if(response.Response != null)
            {
                return ((HttpOperationResponse<BrarafenContractsPortalModelContact>)response).Body;
            }
            return null;
            
        }

        public async Task<BrarafenContractsPortalModelContact> UpdateContact(BrarafenContractsPortalModelPostContact contact)
        {
            // Not wrapped, so a failed update is sent once, not retried, and its exception reaches
            // the caller.
            var response = await _portalClient.CustomerService.UpdateContactWithHttpMessagesAsync(contact);
            return response.Body;
        }

        public async Task<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull> GetVets()
        {
            // Always sends the fixed arguments 1 and 20, with no caller input.
            var response = await _portalClient.Vet.GetVetsWithHttpMessagesAsync(1, 20);
            return response.Body;            
        }

        public async Task<BrarafenContractsPortalModelNewClaimResponse> SubmitClaim(BrarafenContractsPortalModelNewClaim claim)
        {
            // A claim submission is sent once: no retry, and failures surface as exceptions.
            var response = await _portalClient.Claims.SubmitNewClaimV2WithHttpMessagesAsync(claim);
            return response.Body;
        }

        public async Task<BrarafenContractsPortalModelClaimsList> GetClaimsByPet(string pageNum, string rowLimit, int petId)
        {
            var response = await _portalClient.Claims.GetClaimsByPetWithHttpMessagesAsync(pageNum, rowLimit, petId);
            return response.Body;
        }

        public async Task<BrarafenContractsPortalModelClaimsList> GetClaims(string pageNum, string rowLimit)
        {
            // The third argument is always false for this listing.
            var response = await _portalClient.Claims.GetClaimsWithHttpMessagesAsync(pageNum, rowLimit, false);
            return response.Body;
        }

        public async Task<BrarafenContractsPortalModelInvoice> GenerateInvoice()
        {
            // Sent once through the client. An exception propagates instead of being retried.
            var response = await _portalClient.Payment.CreateNextInvoiceWithHttpMessagesAsync();
            return response.Body;
        }

        public async Task<BrarafenContractsPortalModelInvoiceCollection> GetOpenInvoices()
        {
            var response = await _portalClient.Payment.OpenInvoicesWithHttpMessagesAsync();
            return response.Body;
        }

        public async Task<IList<BrarafenContractsPortalModelInvoiceSummary>> GetOpenInvoiceSummeries()
        {
            var response = await _portalClient.Payment.OpenInvoicesSummeriesWithHttpMessagesAsync();
            return response.Body;
        }

        public async Task<BrarafenContractsPortalModelPaymentSummaryCollection> GetPaymentSummaries()
        {
            var response = await _portalClient.Payment.GetPaymentSummariesWithHttpMessagesAsync();
            return response.Body;
        }

        public async Task<BrarafenContractsPortalModelBillingInformation> GetPaymentDetail(int billingInformationId)
        {
            var response = await _portalClient.Payment.GetPaymentDetailWithHttpMessagesAsync(billingInformationId);
            return response.Body;
        }

        public async Task<BrarafenContractsPortalModelPaymentResponse> PayOneTime(BrarafenContractsPortalModelPaymentDetail paymentDetail)
        {
            // This and the three payment methods below each call the client once, with no retry,
            // so a payment failure is reported by exception rather than repeated.
            var response = await _portalClient.Payment.PayOneTimeWithHttpMessagesAsync(paymentDetail);
            return response.Body;
        }

        public async Task<BrarafenContractsPortalModelPaymentResponse> PayInvoiceOneTime(BrarafenContractsPortalModelPaymentDetailSingleInvoice paymentDetail)
        {
            var response = await _portalClient.Payment.PayInvoiceOneTimeWithHttpMessagesAsync(paymentDetail);
            return response.Body;
        }

        public async Task<BrarafenContractsPortalModelPaymentResponse> Pay(BrarafenContractsPortalModelPaymentDetail paymentDetail)
        {
            var response = await _portalClient.Payment.PayWithHttpMessagesAsync(paymentDetail);
            return response.Body;
        }

        public async Task<BrarafenContractsPortalModelPaymentResponse> PayInvoice(BrarafenContractsPortalModelPaymentDetailSingleInvoice paymentDetail)
        {
            var response = await _portalClient.Payment.PayInvoiceWithHttpMessagesAsync(paymentDetail);
            return response.Body;
        }

        public async Task<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelInvoiceBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull> GetInvoices(int pageNumber, int rowLimit)
        {
            var response = await _portalClient.Invoice.GetInvoicesWithHttpMessagesAsync(pageNumber, rowLimit);
            return response.Body;
        }

        public async Task<BrarafenContractsPortalModelBillingInformation> GetBillingInformation()
        {
            var response = await _policyWrap.ExecuteAsync(async () => await _portalClient.Billing.GetBillingInformationWithHttpMessagesAsync());
            // Wrapped like GetContact: null after retries fail or while the circuit is open.
            if (response.Response != null)
            {
                return ((HttpOperationResponse<BrarafenContractsPortalModelBillingInformation>)response).Body;
            }
            return null;
        }


        public async Task<HttpOperationResponse> UpdateBillingInformation(BrarafenContractsPortalModelBillingInformation updatedBillingInformation)
        {
            // Returns the whole response so the caller can read its status. Exceptions from the
            // client propagate.
            return await _portalClient.Billing.UpdateBillingInformationWithHttpMessagesAsync(updatedBillingInformation);
        }

        public async Task<bool?> CheckAuthToken()
        {
            // The body is a nullable bool, passed through unchanged.
            var response = await _portalClient.Authorization.CheckTicketForExpirationWithHttpMessagesAsync();
            return response.Body;
        }

        public async Task<HttpOperationResponse> ForgetPassword(BrarafenContractsPortalModelForgotPasswordRequest request)
        {
            // Returns the raw response, like ChangePassword below.
            return await _portalClient.Authorization.ForgotPasswordWithHttpMessagesAsync(request);
        }

        public async Task<IList<BrarafenContractsPortalModelState>> GetStates()
        {
            var response = await _portalClient.CustomerService.GetStatesWithHttpMessagesAsync();
            return response.Body;
        }

        public async Task<HttpOperationResponse> ChangePassword(BrarafenContractsPortalModelPasswordChangeRequest request)
        {
            return await _portalClient.Authorization.PasswordWithHttpMessagesAsync(request);
        }

        public async Task<BrarafenContractsPortalModelACHDetails> GetACHPaymentAccount()
        {
            var response = await _portalClient.Claims.GetACHPaymentAccountWithHttpMessagesAsync();
            return response.Body;
        }

        public async Task<BrarafenContractsPortalModelACHDetailsResponse> AddACHPaymentAccount(BrarafenContractsPortalModelACHDetails achDetails)
        {
            var response = await _portalClient.Claims.AddACHPaymentAccountWithHttpMessagesAsync(achDetails);
            return response.Body;
        }

        public async Task<HttpOperationResponse> RemoveACHPaymentAccount()
        {
            // Any exception becomes null, so a null result means the call failed and a non-null
            // one came back from the server.
            try
            {
                return await _portalClient.Claims.RemoveACHPaymentAccountWithHttpMessagesAsync();
            }
            catch(Exception)
            {
                return null;
            }
        }

        public async Task<BrarafenContractsPortalModelVet> AddVet(int vetId)
        {
            try
            {
                // AddVetAsync yields the body directly rather than an HTTP response. On any
                // exception the method returns null, as RemoveACHPaymentAccount does.
                return await _portalClient.Vet.AddVetAsync(new BrarafenContractsPortalModelPostVet { VetId = vetId });
            }
            catch(Exception)
            {
                return null;
            }
        }

        public async Task<BrarafenContractsPortalModelCreateUserResponse> RegisterForPortal(BrarafenContractsPortalModelCreateUserRequest user)
        {
            var response = await _portalClient.Registration.RegisterForPortalWithHttpMessagesAsync(user);
            return response.Body;
        }

        public async Task<IList<BrarafenContractsPortalModelPolicyPeriod>> GetPolicyPeriods(int petId)
        {
            var response = await _portalClient.Pet.GetPolicyPeriodsWithHttpMessagesAsync(petId);
            return response.Body;
        }

        public async Task<BrarafenContractsPortalModelPetDetail> GetPolicyPeriod(int petId, int? previous = null, int? next = null)
        {
            // previous and next default to null and are passed to the client unchanged.
            var response = await _portalClient.Pet.GetPolicyPeriodWithHttpMessagesAsync(petId, previous, next);
            return response.Body;
        }

        public async Task<BrarafenContractsPortalModelBrandModel> GetBrandForAccount()
        {
            var response = await _portalClient.Account.GetBrandForAccountWithHttpMessagesAsync();
            return response.Body;
        }

        public async Task<BrarafenContractsPortalModelBrandModel> GetBrandInformation(string brandabbr)
        {
            var response = await _portalClient.Company.GetBrandInformationWithHttpMessagesAsync(brandabbr);
            return response.Body;
        }

        public async Task<BrarafenContractsPortalModelZipcode> GetZipcodeData(string zipcode)
        {
            // Wrapped, so a lookup that keeps failing returns null instead of throwing.
            var response = await _policyWrap.ExecuteAsync(async () => await _portalClient.CustomerService.GetZipcodeWithHttpMessagesAsync(zipcode));
            if (response.Response != null)
            {
                return ((HttpOperationResponse<BrarafenContractsPortalModelZipcode>)response).Body;
            }
            return null;
        }

        public async Task<string> UploadImage(BrarafenContractsPortalModelSandpiperImage image)
        {
            // Wrapped, so on failure the image is sent again up to twice. The result is the string
            // body, or null after the fallback.
            var response = await _policyWrap.ExecuteAsync(async () => await _portalClient.Claims.SubmitClaimFileSandpiperV2WithHttpMessagesAsync(image));
            if (response.Response != null)
            {
                return ((HttpOperationResponse<string>)response).Body;
            }
            return null;
        }

        public async Task<string> GetWhiskerDocsURL()
        {
            var response = await _portalClient.WhiskerDocs.GetWhiskerDocsChatUrlWithHttpMessagesAsync();
            return response.Body;
        }

        public async Task<IList<SelreTiaClientClaimAutomationWellnessOptions>> GetQuickPayOptions(int petId, DateTime lossDate)
        {
            // Same pattern: a typed list on a real response, null when the fallback replaced the
            // call.
            var response = await _policyWrap.ExecuteAsync(async () => await _portalClient.QuickPay.GetQuickPayOptionsWithHttpMessagesAsync(petId, lossDate));
            if (response.Response != null)
            {
                return ((HttpOperationResponse<IList<SelreTiaClientClaimAutomationWellnessOptions>>)response).Body;
            }
            return null;
        }

        public async Task<bool> SaveQuickPayOptions(int claimId, SelreTiaClientClaimAutomationSubmittedWellnessOptions submittedWellnessOptions)
        {
            // Wrapped, so the save may be sent up to three times if earlier attempts throw.
            var response = await _policyWrap.ExecuteAsync(async () => await _portalClient.QuickPay.SaveQuickPayOptionsWithHttpMessagesAsync(claimId, submittedWellnessOptions));
            // true means a real response came back; its body is not read. false means the fallback
            // answered, after retries failed or while the circuit was open.
            if (response.Response != null)
            {
                HttpOperationResponse<object> trueReponse = (HttpOperationResponse<object>)response;
                return true;
            }
            return false;
        }
    }

}
