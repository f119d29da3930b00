/*
 * Shows the summary of a new claim handed over by navigation and submits it. OnNavigatedTo must
 * run first: it stores the claim under "NewClaim", sets both option switches on, picks quick-pay
 * or regular mode and builds the display text. Two tap commands keep the payee choices and the
 * claim/estimate choices from both being on at once. On submit, the user must agree to the terms.
 * Images are uploaded only if the claim has no stored file names yet. The upload list is then
 * emptied for the request and always put back afterwards, and the server's success, warning or
 * error result decides what the user sees next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Rest;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Sandpiper.Analytics;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Xamarin.Forms;

namespace Sandpiper.ViewModels
{
    public class Claim_ClaimSubmitSummaryViewModel : BindableBase, INavigationAware
    {


        /// <summary>
        /// Injected through the constructor and used by the submit flow.
        /// </summary>
        private readonly IPortalServiceClient _serviceClient;
        private readonly INavigationService _navigationService;
        private readonly IPageDialogService _dialogService;


        #region -----------------Variables

        /// <summary>
        /// Received from the "NewClaim" navigation parameter and changed in place during submit.
        /// </summary>
        private BrarafenContractsPortalModelNewClaim _claim;
        private string _title;
        private string _reasonCopy;
        private bool _activity;
        private bool _quickPaySubmit;
        private bool _regularSubmit;
        private bool _isClaimSwitch;
        private bool _payVet;
        private bool _isEstimate;
        private bool _payMeSwitch;
        private string _state;
        private string _totalReimbursement;
        private string _treatmentDate;

        public BrarafenContractsPortalModelNewClaim Claim
        {
            get => _claim;
            set => SetProperty(ref _claim, value);
        }

        public string Title
        {

            get => _title;
            set { SetProperty(ref _title, value); }
        }

        public string ReasonCopy
        {
            get => _reasonCopy;
            set => SetProperty(ref _reasonCopy, value);
        }
        /// <summary>
        /// Busy flag, set while loading and submitting and cleared on each exit path of both.
        /// </summary>
        public bool Activity
        {
            get => _activity;
            set { SetProperty(ref _activity, value); }
        }

        /// <summary>
        /// QuickPaySubmit and RegularSubmit are always set as opposites, from
        /// Claim.EligibleForQuickPay.
        /// </summary>
        public bool QuickPaySubmit
        {
            get => _quickPaySubmit;
            set { SetProperty(ref _quickPaySubmit, value); }
        }

        public bool RegularSubmit
        {
            get => _regularSubmit;
            set { SetProperty(ref _regularSubmit, value); }
        }


        /// <summary>
        /// On means a claim rather than an estimate, so Claim.IsEstimate is sent as its negation.
        /// </summary>
        public bool IsClaimSwitch
        {
            get => _isClaimSwitch;
            set => SetProperty(ref _isClaimSwitch, value);
        }
        public bool PayVet
        {
            get => _payVet;
            set => SetProperty(ref _payVet, value);
        }
        public bool IsEstimate
        {
            get => _isEstimate;
            set => SetProperty(ref _isEstimate, value);
        }
        /// <summary>
        /// On means pay the member, so Claim.ToVet is sent as its negation.
        /// </summary>
        public bool PayMeSwitch
        {
            get => _payMeSwitch;
            set => SetProperty(ref _payMeSwitch, value);
        }

        public string State
        {
            get => _state;
            set => SetProperty(ref _state, value);
        }

        public string TotalReimbursement
        {
            get => _totalReimbursement;
            set => SetProperty(ref _totalReimbursement, value);
        }

        public string TreatmentDate
        {
            get => _treatmentDate;
            set => SetProperty(ref _treatmentDate, value);
        }

        #endregion


        #region -----------------Commands

        /// <summary>
        /// Each read of these properties builds a new command instance.
        /// </summary>
        public DelegateCommand SubmitCommand => new DelegateCommand(OnSubmitCommandAsync);
        public DelegateCommand<string> EstimateChecks => new DelegateCommand<string>(OnEstimateChecks);
        public DelegateCommand<string> ToVetChecks => new DelegateCommand<string>(OnVetChecks);

        /// <summary>
        /// The tapped switch is not changed here, only the other one. With both on and "me" tapped,
        /// PayVet becomes false, so the second block is skipped and PayMeSwitch stays on.
        /// </summary>
        private void OnVetChecks(string tappedOption)
        {
            if (PayMeSwitch)
            {
                if (tappedOption == "me")
                {
                    PayVet = false;
                }
            }

            if (PayVet)
            {
                if (tappedOption == "vet")
                {
                    PayMeSwitch = false;
                }
            }
        }

        /// <summary>
        /// Same pattern as OnVetChecks. With both on and "claim" tapped, IsEstimate is cleared and
        /// IsClaimSwitch is kept.
        /// </summary>
        private void OnEstimateChecks(string tappedOption)
        {
            if (IsClaimSwitch)
            {
                if (tappedOption == "claim")
                {
                    IsEstimate = false;
                }
            }

            if (IsEstimate)
            {
                if (tappedOption == "estimate")
                {
                    IsClaimSwitch = false;
                }
            }
        }

        #endregion


        #region -----------------Command Methods


        private async void OnSubmitCommandAsync()
        {
            // The notice text ends with a part chosen by State. Only "Agree" returns true.
            var disclaimerAnswer = await _dialogService.DisplayAlertAsync("Terms Agreement",
                MessageRepository.ClaimTermsAgreement + MessageRepository.GeneralClaimNotice +
                MessageRepository.StateSpecificClaimNotice(State), "Agree",
                "Disagree");

            if (disclaimerAnswer)
            {
                // Kept so the finally block can restore the images after they are emptied for the
                // request, whatever the outcome.
                var savedUploads = Claim.Uploads;

                try
                {
                    Activity = true;

                    // Uploads happen only when either name list is null or both are empty. After a
                    // rejected submit the lists are already filled, so a retry reuses those names
                    // instead of uploading again.
                    if (Claim.Filename == null || Claim.MedicalRecords == null ||
                        (!Claim.Filename.Any() && !Claim.MedicalRecords.Any()))
                    {
                        List<string> invoices = new List<string>();
                        List<string> medicalRecords = new List<string>();

                        foreach (var image in Claim.Uploads)
                        {
                            var uploadedFileName = await _serviceClient.UploadImage(image);
                            // A null name stops the whole submit. The lists are assigned only
                            // after the loop, so names uploaded earlier in this pass are not kept
                            // on the claim.
                            if (uploadedFileName == null)
                            {
                                Activity = false;
                                await _dialogService.DisplayAlertAsync("Error", MessageRepository.NetworkError, "OK");
                                return;
                            }

                            // Any type other than "invoice" is filed as a medical record.
                            if (image.Type == "invoice")
                                invoices.Add(uploadedFileName);
                            else
                                medicalRecords.Add(uploadedFileName);
                        }

                        Claim.Filename = invoices;
                        Claim.MedicalRecords = medicalRecords;
                    }

                    // The images are cleared so they are not sent in the claim body. The finally
                    // block puts them back.
                    Claim.Uploads = new System.Collections.ObjectModel.ObservableCollection<BrarafenContractsPortalModelSandpiperImage>();
                    Claim.ToVet = !PayMeSwitch;
                    Claim.IsEstimate = !IsClaimSwitch;
                    // Formatting to a short date and parsing it back drops the time of day. Both
                    // steps use the current culture.
                    Claim.InjuryDate = Convert.ToDateTime(Claim.InjuryDate.Value.ToShortDateString());

                    var response = await _serviceClient.SubmitClaim(Claim);

                    // Reading Value on a null Success throws, and the general catch below then
                    // shows the generic error.
                    if (response.Success.Value)
                    {
                        Activity = false;
                        GASConnect.Track_App_Event(GAEventCategory.Claims, "Claim Submitted");
                        await _dialogService.DisplayAlertAsync("Claim Submitted",
                            MessageRepository.ClaimSuccesfullySubmitted, "OK");
                        // The server's SubmittedWarning is passed on to the ClaimStatus page as
                        // "WarningFlag".
                        NavigationParameters parameters = new NavigationParameters
                        {
                            {"WarningFlag", response.SubmittedWarning}
                        };

                        // Both branches queue navigation on the main thread without awaiting it.
                        // Non-Android platforms first pop back to the root and then open the same
                        // absolute route.
                        if (Device.RuntimePlatform == "Android")
                        {
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                await _navigationService.NavigateAsync(
                                    "sandpiper:///MasterPage/NavPage/ClaimStatus", parameters);
                            });
                        }
                        else
                        {
                            Device.BeginInvokeOnMainThread(async () =>
                            {
                                await _navigationService.GoBackToRootAsync();
                                await _navigationService.NavigateAsync(
                                    "sandpiper:///MasterPage/NavPage/ClaimStatus", parameters);
                            });
                        }
                    }
                    else if (response.Warnings.Count > 0)
                    {
                        // All warnings are stored on the claim, but only the first is shown.
                        Activity = false;
                        Claim.Warnings = response.Warnings;
                        await _dialogService.DisplayAlertAsync("Warning", response.Warnings[0], "OK");
                    }
                    else if (response.Errors.Count > 0)
                    {
                        Activity = false;

                        // Only an exact match of this text gets the call-us message appended.
                        if (response.Errors[0] == "There is no coverage for the pet at the time of the Treatment.")
                        {
                            response.Errors[0] = response.Errors[0] + MessageRepository.PleaseCallMessage;
                        }

                        // For this text, the dialog offers "Contact Us" as its accept button, and
                        // choosing it opens the contact page.
                        if (response.Errors[0].Contains("Please correct the treatment type above, or if you believe this message was generated in error"))
                        {
                            var action = await _dialogService.DisplayAlertAsync("Error", response.Errors[0], "Contact Us", "OK");
                            if (action)
                            {
                                await _navigationService.NavigateAsync("sandpiper:///MasterPage/NavPage/ContactUs");
                            }
                        }
                        else
                        {
                            await _dialogService.DisplayAlertAsync("Error", response.Errors[0], "OK");
                        }
                    }

                    // Also covers a failed response that has no warnings or errors; no message is
                    // shown in that case.
                    Activity = false;
                }
                catch (HttpOperationException e)
                {
                    Activity = false;
                    // The raw body of the HTTP response is shown as the error text.
                    await _dialogService.DisplayAlertAsync("Error", e.Response.Content, "OK");
                }
                catch
                {
                    Activity = false;
                    await _dialogService.DisplayAlertAsync("Error", "Error submitting claim. Please try again", "OK");
                }
                finally
                {
                    Claim.Uploads = savedUploads;
                }            
            }
            else
            {
                // Disagreeing sends nothing and leaves the claim as it was.
                await _dialogService.DisplayAlertAsync("Error", MessageRepository.YouMustAgreeToSubmit, "OK");
            }                
        }

        #endregion




        public Claim_ClaimSubmitSummaryViewModel(IPortalServiceClient serviceClient,
            INavigationService navigationService, IPageDialogService dialogService)
        {
            _serviceClient = serviceClient;
            _navigationService = navigationService;
            _dialogService = dialogService;
        }




        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        /// <summary>
        /// Without a "NewClaim" parameter only the title and tracking run, and Claim stays as it
        /// was.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            Activity = true;
            try
            {
                Title = "CLAIM SUMMARY";
                GASConnect.Track_App_Page("Upload");

                if (parameters.ContainsKey("NewClaim"))
                {
                    Claim = (BrarafenContractsPortalModelNewClaim) parameters["NewClaim"];
                    IsClaimSwitch = true;
                    PayMeSwitch = true;
                    RegularSubmit = !Claim.EligibleForQuickPay;
                    QuickPaySubmit = Claim.EligibleForQuickPay;
                    TreatmentDate = Claim.InjuryDate.Value.ToShortDateString();
                    if (RegularSubmit)
                    {
                        // The parts are joined in a fixed order. For example, accident plus
                        // illness plus wellness "Exam" gives "hurt and sick, Exam", and then
                        // Claim.Gender + " was " is put in front. A microchip alone gives "For a
                        // microchip implantation".
                        string reason = "";
                        if (Claim.IsAccident.Value)
                            reason = "hurt";
                        if (Claim.IsIllness.Value)
                            reason += reason.Length > 0 ? " and sick" : "sick";
                        if (Claim.IsWellness.Value)
                            reason += reason.Length > 0 ? ", " + Claim.WellnessName : Claim.WellnessName;
                        if (Claim.Microchip)
                            reason += reason.Length > 0
                                ? ", microchip implantation"
                                : "For a microchip implantation";
                        if (Claim.IsIllness.Value || Claim.IsAccident.Value)
                        {
                            ReasonCopy = Claim.Gender + " was " + reason;
                        }
                        else
                        {
                            ReasonCopy = reason;
                        }
                    }

                    if (QuickPaySubmit)
                    {
                        // Each AmountSubmitted is cast to double and added up. For example, 25.5
                        // and 40 give 65.5, which the "C" format shows as currency in the current
                        // culture. The same total becomes Claim.AmountClaimed.
                        double reimbAmount = 0;
                        foreach (var wellness in Claim.WellnessOptions)
                        {
                            reimbAmount += (double) wellness.AmountSubmitted;
                        }

                        TotalReimbursement = reimbAmount.ToString("C");
                        Claim.AmountClaimed = reimbAmount;
                        Claim.StoryOfOccurence = "Prevenetive claim";
                    }
                }

                Activity = false;
            }
            catch
            {
                Activity = false;
            }
        }
    }
}
