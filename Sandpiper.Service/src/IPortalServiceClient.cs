/*
 * Declares the calls the app makes against the portal service, covering authorization, account and
 * contact data, pets and policy periods, vets, claims, invoices, payments, ACH accounts, branding
 * and quick-pay options. Every member except GetPdf returns a Task. GetPdf also takes an auth
 * token as an argument, while no other member has a token parameter. Several update and removal
 * calls return the raw HttpOperationResponse instead of a model, leaving the caller to inspect the
 * outcome.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using Sandpiper.Service.Models;
using Microsoft.Rest;
using Microsoft.Rest.Serialization;
using Newtonsoft.Json;

namespace Sandpiper.Service
{
    public interface IPortalServiceClient
    {
        Task<BrarafenContractsPortalModelAuthorizationResponse> Authorize(BrarafenContractsPortalModelAuthorizationRequest request);
        Task<BrarafenContractsPortalModelAccount> GetAccountInfo();
        Task<IList<BrarafenContractsPortalModelState>> GetStates();
        /// <summary>
        /// Takes pageNumber and rowLimit as integers, while GetClaims and GetClaimsByPet take their
        /// paging values as strings.
        /// </summary>
        Task<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull> SearchForVets(string zipcode, int pageNumber, int rowLimit);
        Task<IList<BrarafenContractsPortalModelPetSummary>> GetPets();
        Task<IList<BrarafenContractsPortalModelCurrentPetSummary>> GetCurrentPoliciesForPets();
        Task<BrarafenContractsPortalModelPetSummary> GetPet(int petId);
        /// <summary>
        /// The only synchronous member: it returns a Uri for a correspondence item rather than
        /// fetching the document, and it needs the auth token passed in.
        /// </summary>
        Uri GetPdf(int correspondenceId, string authToken);
        Task<BrarafenContractsPortalModelContact> GetContact();
        Task<BrarafenContractsPortalModelContact> UpdateContact(BrarafenContractsPortalModelPostContact contact);
        /// <summary>
        /// Returns the same paged vet list type as SearchForVets but takes no zipcode or paging
        /// arguments.
        /// </summary>
        Task<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelVetBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull> GetVets();
        Task<string> UploadImage(BrarafenContractsPortalModelSandpiperImage image);
        Task<BrarafenContractsPortalModelNewClaimResponse> SubmitClaim(BrarafenContractsPortalModelNewClaim claim);
        /// <summary>
        /// Paging values are strings here, while petId is an int, so callers must format page
        /// numbers before calling.
        /// </summary>
        Task<BrarafenContractsPortalModelClaimsList> GetClaimsByPet(string pageNum, string rowLimit, int petId);
        Task<BrarafenContractsPortalModelZipcode> GetZipcodeData(string zipcode);
        Task<BrarafenContractsPortalModelInvoice> GenerateInvoice();
        Task<BrarafenContractsPortalModelInvoiceCollection> GetOpenInvoices();
        Task<IList<BrarafenContractsPortalModelInvoiceSummary>> GetOpenInvoiceSummeries();
        Task<BrarafenContractsPortalModelPaymentSummaryCollection> GetPaymentSummaries();
        Task<BrarafenContractsPortalModelBillingInformation> GetPaymentDetail(int billingInformationId);
        /// <summary>
        /// Pay and PayOneTime take a full PaymentDetail, while PayInvoice and PayInvoiceOneTime
        /// take a single-invoice detail; all four return the same PaymentResponse type.
        /// </summary>
        Task<BrarafenContractsPortalModelPaymentResponse> PayOneTime(BrarafenContractsPortalModelPaymentDetail paymentDetail);
        Task<BrarafenContractsPortalModelPaymentResponse> PayInvoiceOneTime(BrarafenContractsPortalModelPaymentDetailSingleInvoice paymentDetail);
        Task<BrarafenContractsPortalModelPaymentResponse> Pay(BrarafenContractsPortalModelPaymentDetail paymentDetail);
        Task<BrarafenContractsPortalModelPaymentResponse> PayInvoice(BrarafenContractsPortalModelPaymentDetailSingleInvoice paymentDetail);
        Task<BrarafenContractsPortalModelPagedList1BrarafenContractsPortalModelInvoiceBrarafenContractsPortalVersion1000CultureneutralPublicKeyTokennull> GetInvoices(int pageNumber, int rowLimit);
        Task<BrarafenContractsPortalModelBillingInformation> GetBillingInformation();
        /// <summary>
        /// Returns the raw HTTP operation response rather than an updated model.
        /// </summary>
        Task<HttpOperationResponse> UpdateBillingInformation(BrarafenContractsPortalModelBillingInformation updatedBillingInformation);
        /// <summary>
        /// The nullable bool result allows three outcomes: true, false or null.
        /// </summary>
        Task<bool?> CheckAuthToken();
        Task<HttpOperationResponse> ForgetPassword(BrarafenContractsPortalModelForgotPasswordRequest request);
        Task<HttpOperationResponse> ChangePassword(BrarafenContractsPortalModelPasswordChangeRequest request);
        Task<BrarafenContractsPortalModelACHDetails> GetACHPaymentAccount();
        Task<BrarafenContractsPortalModelACHDetailsResponse> AddACHPaymentAccount(BrarafenContractsPortalModelACHDetails achDetails);
        /// <summary>
        /// Takes no account argument.
        /// </summary>
        Task<HttpOperationResponse> RemoveACHPaymentAccount();
        Task<BrarafenContractsPortalModelVet> AddVet(int vetId);
        Task<BrarafenContractsPortalModelClaimsList> GetClaims(string pageNum, string rowLimit);
        Task<BrarafenContractsPortalModelCreateUserResponse> RegisterForPortal(BrarafenContractsPortalModelCreateUserRequest user);
        Task<IList<BrarafenContractsPortalModelPolicyPeriod>> GetPolicyPeriods(int petId);
        /// <summary>
        /// Both cursors default to null, so GetPolicyPeriod(petId) alone is a valid call.
        /// </summary>
        Task<BrarafenContractsPortalModelPetDetail> GetPolicyPeriod(int petId, int? previous = null, int? next = null);
        Task<BrarafenContractsPortalModelBrandModel> GetBrandForAccount();
        Task<BrarafenContractsPortalModelBrandModel> GetBrandInformation(string brandAbbr);
        Task<string> GetWhiskerDocsURL();
        /// <summary>
        /// Options are looked up per pet for a given loss date.
        /// </summary>
        Task<IList<SelreTiaClientClaimAutomationWellnessOptions>> GetQuickPayOptions(int petId, DateTime lossDate);
        /// <summary>
        /// Returns a plain bool rather than a response model.
        /// </summary>
        Task<bool> SaveQuickPayOptions(int claimId, SelreTiaClientClaimAutomationSubmittedWellnessOptions submittedWellnessOptions);
    }
}
