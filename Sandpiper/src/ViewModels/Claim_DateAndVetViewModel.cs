/*
 * Collects the first-occurrence date and the vet for a new claim, then passes the claim to the
 * next step. OnNavigatedTo stores the claim, bounds the date picker and starts loading vets
 * without awaiting it. Three fixed choices are added after the server's vets. Selecting a date
 * checks it against waiting periods and the inception date, and Continue is enabled only with a
 * vet, a date and no date error. Messages from other screens clear the claim or the selected vet.
 */
using System;
using System.Collections.Generic;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Sandpiper.Analytics;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Sandpiper.Services;

using Xamarin.Forms;

namespace Sandpiper.ViewModels
{
    public class Claim_DateAndVetViewModel : BindableBase, INavigationAware
    {
        private readonly IPortalServiceClient _serviceClient;
        private readonly INavigationService _navigationService;

        #region -----------------Variables

        private string _title;
        private List<BrarafenContractsPortalModelVet> _vets;
        private BrarafenContractsPortalModelVet _selectedVet;
        private bool _activity;
        private bool _inValidDate;
        private BrarafenContractsPortalModelNewClaim _claim;
        private DateTime? _firstOccurence;
        private string _dateCopy;
        private string _dateerror;
        /// <summary>
        /// Set from the pet's inception date when a claim arrives.
        /// </summary>
        private DateTime _firstOccurenceMinDate;
        /// <summary>
        /// Set to today in the constructor, so future dates cannot be picked.
        /// </summary>
        private DateTime _firstOccurenceMaxDate;



        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public List<BrarafenContractsPortalModelVet> Vets
        {
            get => _vets;
            set => SetProperty(ref _vets, value);
        }

        public BrarafenContractsPortalModelVet SelectedVet
        {
            get => _selectedVet;
            set => SetProperty(ref _selectedVet, value);
        }

        public bool Activity
        {
            get => _activity;
            set => SetProperty(ref _activity, value);
        }

        public bool InValidDate
        {
            get => _inValidDate;
            set => SetProperty(ref _inValidDate, value);
        }
        public BrarafenContractsPortalModelNewClaim Claim
        {
            get => _claim;
            set => SetProperty(ref _claim, value);
        }

        public DateTime? FirstOccurence
        {
            get => _firstOccurence;
            set => SetProperty(ref _firstOccurence, value);
        }

        public string DateCopy
        {
            get => _dateCopy;
            set => SetProperty(ref _dateCopy, value);
        }

        public string DateError
        {
            get => _dateerror;
            set => SetProperty(ref _dateerror, value);
        }

        public DateTime FirstOccurenceMinDate
        {
            get => _firstOccurenceMinDate;
            set => SetProperty(ref _firstOccurenceMinDate, value);
        }

        public DateTime FirstOccurenceMaxDate
        {
            get => _firstOccurenceMaxDate;
            set => SetProperty(ref _firstOccurenceMaxDate, value);
        }

        #endregion


        #region -----------------Commands

        public DelegateCommand VetSelectedCommand => new DelegateCommand(OnVetSelected);
        public DelegateCommand DateSelectedCommand => new DelegateCommand(OnDateSelected);
        /// <summary>
        /// Only the first matching rule applies, so an accident claim that is too early gets the
        /// accident message even when it is also an illness. Lifted comparisons with a null date
        /// are false, so a null FirstOccurence falls through to valid.
        /// </summary>
        private void OnDateSelected()
        {
            if (Claim.IsAccident.Value && FirstOccurence < Claim.PetInfo.AccidentEffectiveDateDisplay)
            {
                InValidDate = true;
                if (Claim.IsIllness.Value)
                    DateError = "There is a 14 day waiting period on Accident and Illness coverage.";
                else
                    DateError = "There is a 14 day waiting period on Accident coverage.";
            }   
            else if (Claim.IsIllness.Value && FirstOccurence < Claim.PetInfo.IllnessEffectiveDateDisplay)
            {
                InValidDate = true;
                // VersionID below 4 selects the 30-day illness text; other versions get the 14-day
                // text.
                if(Claim.PetInfo.VersionID < 4)
                    DateError = "There is a 30 day waiting period on Illness coverage";
                else
                    DateError = "There is a 14 day waiting period on Illness coverage";
            }
            else if (Claim.PetInfo.InceptionDateDisplay > FirstOccurence)
            {
                InValidDate = true;
                DateError = "You cannot submit a claim before inception.";
            }
            else
            {
                InValidDate = false;
            }
        }
        /// <summary>
        /// ObservesProperty re-runs CanContinue whenever any of these three properties raises a
        /// change.
        /// </summary>
        public DelegateCommand ContinueCommand => new DelegateCommand(OnContinue, CanContinue)
        .ObservesProperty(() => SelectedVet)
        .ObservesProperty(() => FirstOccurence)
        .ObservesProperty(() => InValidDate);

        private bool CanContinue()
        {
            return (SelectedVet != null && FirstOccurence != null && !InValidDate);
        }

        public Claim_DateAndVetViewModel(IPortalServiceClient serviceClient, INavigationService navigationService)
        {
            _serviceClient = serviceClient;
            _navigationService = navigationService;

            // "ClaimSubmitted" from SubmitClaimStep4ViewModel clears Claim. "BackToDateAndVet"
            // from the view clears the selected vet.
            MessagingCenter.Subscribe<SubmitClaimStep4ViewModel>(this, "ClaimSubmitted", OnClaimSubmissionComplete);
            MessagingCenter.Subscribe<Views.Claim_DateAndVet>(this, "BackToDateAndVet", OnBackToStep2);
            FirstOccurenceMaxDate = DateTime.Today;

        }

        private void OnBackToStep2(Views.Claim_DateAndVet sender)
        {
            SelectedVet = null;
        }

        private void OnClaimSubmissionComplete(SubmitClaimStep4ViewModel sender)
        {
            Claim = null;
        }

        #endregion


        #region -----------------Commands Methods

        public void OnNavigatedFrom(INavigationParameters parameters)
        {

        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {
            // Cleared by GetVets once it finishes, or by the catch below if setup throws.
            Activity = true;

            try
            {
                Title = "DATE AND VET";
                GASConnect.Track_App_Page("ClaimStep2");
                GetVets();

                if (parameters.ContainsKey("NewClaim"))
                {
                    Claim = (BrarafenContractsPortalModelNewClaim)parameters["NewClaim"];
                    FirstOccurenceMinDate = Claim.PetInfo.InceptionDateDisplay;
                    InValidDate = false;
                    // Condition claims ask when the problem started, while a wellness-only claim
                    // asks about treatment, using the pet's name.
                    if (Claim.IsIllness.Value || Claim.IsAccident.Value || Claim.Microchip)
                    {
                        DateCopy = "When did this condition start?";
                    }
                    else
                    {
                        DateCopy = "When did " + Claim.PetName + " receive treatment?";
                    }
                }
            }
            catch
            {
                Activity = false;
            }
        }

        /// <summary>
        /// Both -1 entries are just recorded on the claim. Only -2, the "Search For a Vet" entry,
        /// opens the "Vet" page.
        /// </summary>
        private async void OnVetSelected()
        {
            if (SelectedVet == null) return;
            Claim.VetId = SelectedVet.VetId;
            Claim.VetName = SelectedVet.CompanyName;

            if (SelectedVet.VetId == -2)
            {
                await _navigationService.NavigateAsync("Vet");
            }
        }

        private async void OnContinue()
        {
            // CanContinue requires a non-null FirstOccurence before this command is enabled.
            Claim.InjuryDate = FirstOccurence.Value;
            NavigationParameters parameters = new NavigationParameters
            {
                { "NewClaim", Claim }
            };

            await _navigationService.NavigateAsync("Claim_ClaimInfo", parameters);
            // Cleared after navigation returns, so coming back to this page needs a fresh vet
            // choice.
            SelectedVet = null;
        }


        /// <summary>
        /// Runs unawaited from OnNavigatedTo, so the list fills in later. Any exception thrown here
        /// is not caught by the caller, so it is caught here. Activity is cleared either way.
        /// </summary>
        private async void GetVets()
        {
            try
            {
                var result = await _serviceClient.GetVets();
                var vets = result.Results;
                List<BrarafenContractsPortalModelVet> vetList = new List<BrarafenContractsPortalModelVet>();
                // With null results, the list holds only the three fixed entries.
                if (vets != null)
                {
                    foreach (var vet in vets)
                    {
                        vetList.Add(vet);
                    }
                }

                // Appended after the server's vets. "No Vet Listed" and "Multiple Vets" share
                // VetId -1.
                var noVet = new BrarafenContractsPortalModelVet { CompanyName = "No Vet Listed", VetId = -1 };
                var multiVet = new BrarafenContractsPortalModelVet { CompanyName = "Multiple Vets", VetId = -1 };
                var searchVet = new BrarafenContractsPortalModelVet { CompanyName = "Search For a Vet", VetId = -2 };

                vetList.Add(noVet);
                vetList.Add(multiVet);
                vetList.Add(searchVet);

                Vets = vetList;
            }
            catch (Exception ex)
            {
                // On failure, Vets keeps its previous value.
                AsyncErrorHandler.HandleException(ex);
            }

            Activity = false;
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {

        }
        #endregion

    }
}
