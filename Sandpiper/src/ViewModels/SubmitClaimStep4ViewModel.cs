/*
 * Drives the fourth step of submitting a claim: the user builds a list of treatment dates with
 * amounts, each date is checked against the selected pet's policy periods, and a running total is
 * kept. The constructor starts fire-and-forget loads of the customer's pets and contact state and
 * limits the date picker to the last ten years. OnNavigatedTo restores any data kept in
 * PersistingData, takes the claim from the "NewClaim" parameter, and arms a one-shot
 * "SavePage4Info" message that copies the current state back into PersistingData. Adding a date
 * first calls CheckTreatmentDateOnCurrentPetAsync, which also sets PolicyPeriod, and falls back to
 * another pet with the same name before AddTreatmentDate merges the entry. SubmitClaim sends Claim
 * and branches on the response's Success, Warnings and Errors.
 */
using Sandpiper.Analytics;
using Sandpiper.Helpers;
using Sandpiper.Models;
using Sandpiper.Service;
using Sandpiper.Service.Models;
using Sandpiper.Services;
using Sandpiper.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Rest;
using Polly;
using Prism.Commands;
using Prism.Common;
using Prism.Mvvm;
using Prism.Navigation;
using Prism.Services;
using Xamarin.Forms;

namespace Sandpiper.ViewModels
{
    public class SubmitClaimStep4ViewModel : BindableBase, INavigationAware
    {
        #region Properties
        private string _title;
        private bool _activity;
        private BrarafenContractsPortalModelPetSummary _selectedPet;
        private BrarafenContractsPortalModelPolicyPeriod _policyPeriod;
        private BrarafenContractsPortalModelNewClaim _claim;
        private ObservableCollection<BrarafenContractsPortalModelTreatmentDate> _treatmentDates;
        private bool _treatmentDatesExist;
        private DateTime? _date;
        private DateTime _minTreatmentDate;
        private DateTime _maxTreatmentDate;
        private string _treatmentDateDisplay;
        private double? _amount;
        private string _strAmount;
        private double _totalAmount;
        private double _totalAmountDisplay;
        private bool _isClaimSwitch;
        private bool _payMeSwitch;
        private List<BrarafenContractsPortalModelPetSummary> _pets;
        private string _state;
        private bool _addingTreatmentDate;
        private ObservableCollection<BrarafenContractsPortalModelSandpiperImage> _invoices;
        private ObservableCollection<BrarafenContractsPortalModelSandpiperImage> _uploads;
        private ObservableCollection<BrarafenContractsPortalModelSandpiperImage> _medicalRecords;
        private bool _uploadsExist;
        private bool _invoicesExist;

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }
        public bool Activity
        {
            get => _activity;
            set => SetProperty(ref _activity, value);
        }
        public BrarafenContractsPortalModelPetSummary SelectedPet
        {
            get => _selectedPet;
            set => SetProperty(ref _selectedPet, value);
        }
        /// <summary>
        /// Set only as a side effect of CheckTreatmentDateOnCurrentPetAsync, so it holds the policy
        /// period that matched the most recently checked date.
        /// </summary>
        public BrarafenContractsPortalModelPolicyPeriod PolicyPeriod
        {
            get => _policyPeriod;
            set => SetProperty(ref _policyPeriod, value);
        }
        /// <summary>
        /// Arrives through the "NewClaim" navigation parameter; its SelectedPetId is rewritten when
        /// a same-named pet is switched in.
        /// </summary>
        public BrarafenContractsPortalModelNewClaim Claim
        {
            get => _claim;
            set => SetProperty(ref _claim, value);
        }
        public ObservableCollection<BrarafenContractsPortalModelTreatmentDate> TreatmentDates
        {
            get => _treatmentDates;
            set
            {
                SetProperty(ref _treatmentDates, value);
                // SetProperty raises nothing when the same instance is assigned again, so this
                // extra notification makes bindings refresh even then.
                RaisePropertyChanged(nameof(TreatmentDates));
            }
        }
        public bool TreatmentDatesExist
        {
            // The getter ignores the backing field and is derived from TreatmentDates being
            // non-null and non-empty; the setter only stores the field and raises a change, which
            // makes bindings reread this getter.
            get
            {
                if (TreatmentDates == null)
                    return false;
                if (!TreatmentDates.Any())
                    return false;
                return true;
            }
            set
            {
                SetProperty(ref _treatmentDatesExist, value);
                RaisePropertyChanged(nameof(TreatmentDatesExist));
            }
        }
        /// <summary>
        /// The picker value for the date being added; AddTreatmentDate clears it after each
        /// successful add.
        /// </summary>
        public DateTime? Date
        {
            get => _date;
            set => SetProperty(ref _date, value);
        }
        public DateTime MinTreatmentDate
        {
            get => _minTreatmentDate;
            set => SetProperty(ref _minTreatmentDate, value);
        }
        public DateTime MaxTreatmentDate
        {
            get => _maxTreatmentDate;
            set => SetProperty(ref _maxTreatmentDate, value);
        }
        public string TreatmentDateDisplay
        {
            get => _treatmentDateDisplay;
            set => SetProperty(ref _treatmentDateDisplay, value);
        }
        public double? Amount
        {
            get => _amount;
            set => SetProperty(ref _amount, value);
        }
        public string StrAmount
        {
            get => _strAmount;
            set
            {
                // Any value that does not parse (null, empty or non-numeric) leaves Amount null,
                // e.g. "12.50" gives 12.5 and "" gives null; Amount is set before the text itself
                // is stored.
                try
                {
                    Amount = double.Parse(value);
                }
                catch
                {
                    Amount = null;
                }
                SetProperty(ref _strAmount, value);
            }
        }
        /// <summary>
        /// Recomputed from the list in AddTreatmentDate, reduced in OnRemoveTreatmentDate and
        /// overwritten from saved data in LoadSavedInfo.
        /// </summary>
        public double TotalAmount
        {
            get => _totalAmount;
            set => SetProperty(ref _totalAmount, value);
        }
        public double TotalAmountDisplay
        {
            get => _totalAmountDisplay;
            set => SetProperty(ref _totalAmountDisplay, value);
        }
        public bool IsClaimSwitch
        {
            get => _isClaimSwitch;
            set => SetProperty(ref _isClaimSwitch, value);
        }
        public bool PayMeSwitch
        {
            get => _payMeSwitch;
            set => SetProperty(ref _payMeSwitch, value);
        }
        public List<BrarafenContractsPortalModelPetSummary> Pets
        {
            get => _pets;
            set => SetProperty(ref _pets, value);
        }
        public string State
        {
            get => _state;
            set => SetProperty(ref _state, value);
        }
        /// <summary>
        /// Guard flag that stops a second add from starting while the awaits of an earlier one are
        /// still pending.
        /// </summary>
        public bool AddingTreatmentDate
        {
            get => _addingTreatmentDate;
            set => SetProperty(ref _addingTreatmentDate, value);
        }
        public ObservableCollection<BrarafenContractsPortalModelSandpiperImage> Invoices
        {
            get => _invoices;
            set => SetProperty(ref _invoices, value);
        }
        public ObservableCollection<BrarafenContractsPortalModelSandpiperImage> Uploads
        {
            get => _uploads;
            set => SetProperty(ref _uploads, value);
        }
        public ObservableCollection<BrarafenContractsPortalModelSandpiperImage> MedicalRecords
        {
            get => _medicalRecords;
            set => SetProperty(ref _medicalRecords, value);
        }
        public bool UploadsExist
        {
            get => _uploadsExist;
            set => SetProperty(ref _uploadsExist, value);
        }
        public bool InvoicesExist
        {
            get => _invoicesExist;
            set => SetProperty(ref _invoicesExist, value);
        }
        #endregion

        #region Service
        private readonly IPortalServiceClient _serviceClient;
        private readonly INavigationService _navigationService;
        private readonly IPageDialogService _dialogService;
        private readonly StoreReviewService _storeReviewService;
        private Polly.Retry.RetryPolicy _pollyPolicy;
        #endregion

        /// <summary>
        /// GetPets and GetState are async void, so they return at their first await and the
        /// constructor carries on; Pets and State stay null until those calls complete.
        /// </summary>
        public SubmitClaimStep4ViewModel(IPortalServiceClient serviceClient, INavigationService navigationService,
            IPageDialogService dialogService, StoreReviewService storeReviewService)
        {
            // Set services
            _serviceClient = serviceClient;
            _navigationService = navigationService;
            _dialogService = dialogService;
            _storeReviewService = storeReviewService;

            //Sets 'Pets' property with a list of the logged in Customers pets
            GetPets();
            GetState();

            // Both switches start on, and LoadSavedInfo later replaces them when saved data
            // exists.
            PayMeSwitch = true;
            IsClaimSwitch = true;

            // TreatmentDates goes through its setter so bindings are notified, while the image
            // collections are set on their fields; all four start empty so later Any and Count
            // checks find a collection.
            TreatmentDates = new ObservableCollection<BrarafenContractsPortalModelTreatmentDate>();
            _invoices = new ObservableCollection<BrarafenContractsPortalModelSandpiperImage>();
            _uploads = new ObservableCollection<BrarafenContractsPortalModelSandpiperImage>();
            _medicalRecords = new ObservableCollection<BrarafenContractsPortalModelSandpiperImage>();

            //Sets treatment date picker dates
            MinTreatmentDate = DateTime.Today.AddYears(-10);
            // Today is the latest pickable date, so a future treatment date cannot be chosen.
            MaxTreatmentDate = DateTime.Today;
        }

        #region Commands
        /// <summary>
        /// Each read builds a new command with no CanExecute, so the button is always enabled and
        /// the re-entry guard lives in the handler.
        /// </summary>
        public DelegateCommand AddTreatmentCommand => new DelegateCommand(OnAddTreatmentDateAsync);

        public DelegateCommand Testerman => new DelegateCommand(TestNab);

        void TestNab()
        {
            // Shows a fixed alert, queued onto the main thread.
            Device.BeginInvokeOnMainThread(async () =>
            {
                await _dialogService.DisplayAlertAsync("Test", "testing man", "Alright");
            });
        }
        /// <summary>
        /// The command parameter is the date of the entry to remove.
        /// </summary>
        public DelegateCommand<DateTime?> RemoveTreatmentCommand =>
            new DelegateCommand<DateTime?>(OnRemoveTreatmentDate);
        #endregion

        /// <summary>
        /// Function that does checks before passing the pet, date and amount to the AddTreatmentDate
        /// </summary>
        private async void OnAddTreatmentDateAsync()
        {
            // A date and a parsed amount are both required; without them the add is dropped
            // silently.
            if (Date == null || Amount == null)
                return;

            // Returns while an earlier add is still awaiting the service or a dialog.
            if (AddingTreatmentDate)
            {
                return;
            }
            AddingTreatmentDate = true;

            // Check to make sure that treatment date is is relation to current pet in view
            var result = await CheckTreatmentDateOnCurrentPetAsync(SelectedPet);
            // On success the check has already set PolicyPeriod, which the same-period test
            // further down relies on.
            if (!result)
            {
                // If no, look for all similar pets and see if they have matching dates (Where we should automatically switch to that pet)
                var switchedToValidPet = await LookForAPetWithSameNameAndDateAsync(SelectedPet);
                // If no pets that are re-runs of the current pet that are valid, then throw user an error
                if (!switchedToValidPet)
                {
                    await _dialogService.DisplayAlertAsync("Error", MessageRepository.PolicyDoesntCoverTreatmentDate, "OK");
                    AddingTreatmentDate = false;
                    return;
                }
            }
            // Is the treatment in the same policy period as the treatment dates already added?
            if (TreatmentDates.Any())
            {
                // When dates already exist, they all have to fall inside the policy period just
                // found for the new date. Otherwise the claim would span two periods.
                if (TreatmentDates.All(t => t.Date.Value.Date >= PolicyPeriod.EffectiveDate &&
                    t.Date.Value.Date <= PolicyPeriod.ExpirationDate))
                {
                    AddTreatmentDate();
                }
                else
                {
                    // The flag is cleared before the dialog is awaited, so the user can retry as
                    // soon as the alert is shown.
                    AddingTreatmentDate = false;
                    await _dialogService.DisplayAlertAsync("Error",
                        MessageRepository.DifferentPolicyPeriods, "OK");
                }
            }
            else
            {
                AddTreatmentDate();
            }
            // Reached after both the add branch and the error branch; the failure paths above
            // return early after clearing the flag themselves.
            AddingTreatmentDate = false;
        }

        /// <summary>
        /// If the pet the user applies treatment dates to fail the checks (CheckTreatmentDateOnCurrentPetAsync),
        /// then look in all pets with same name (with a different PetId) 
        /// and see if that re-run pet is a valid one and if it has a matching policy period for the treatment.
        /// </summary>
        /// <param name="selectedPet"></param>
        /// <returns></returns>
        private async Task<bool> LookForAPetWithSameNameAndDateAsync(BrarafenContractsPortalModelPetSummary selectedPet)
        {
            try
            {
                // Only the first other pet in Pets order with an equal name is tried, e.g. with
                // two other records named "Max" the second is never checked; if Pets is still null
                // the exception is caught and false is returned.
                var matchingPet = Pets.Where(x => x.Name == selectedPet.Name && x.PetId != selectedPet.PetId).FirstOrDefault();
                if (matchingPet != null)
                {
                    var petStatus = await CheckTreatmentDateOnCurrentPetAsync(matchingPet);
                    if (petStatus)
                    {
                        // Switching both SelectedPet and Claim.SelectedPetId makes the claim point
                        // at the pet whose policy period matched; PolicyPeriod was set by the
                        // check just made.
                        SelectedPet = matchingPet;
                        Claim.SelectedPetId = SelectedPet.PetId.Value;
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
                return false;
            }
        }

        private void AddTreatmentDate()
        {
            try
            {
                // Check to see if there is a treatment date already there for the same date
                var treatmentDateList = new List<BrarafenContractsPortalModelTreatmentDate>(TreatmentDates);
                // Matches on the date part only, so two picks on the same day are treated as one
                // entry.
                var sameDate = treatmentDateList.FirstOrDefault(o => o.Date.Value.Date == Date.Value.Date);

                if (sameDate != null)
                {
                    // Update the amount for that treatment date
                    treatmentDateList.Remove(sameDate);
                    // A repeated day adds to the existing entry, e.g. 40 already on a date plus a
                    // new 25 gives a single entry of 65.
                    sameDate.Amount = sameDate.Amount + Amount;
                    treatmentDateList.Add(sameDate);
                }
                else
                {
                    var treatmentDate = new BrarafenContractsPortalModelTreatmentDate
                    {
                        Date = Date.Value.Date,
                        Amount = Amount.Value
                    };

                    treatmentDateList.Add(treatmentDate);
                }

                // The sum over nullable amounts ignores null entries, e.g. entries of 65 and 30
                // give a total of 95.
                var newTotalAmt = treatmentDateList.Sum(o => o.Amount);

                if (newTotalAmt != null)
                {
                    TotalAmount = newTotalAmt.Value;
                }

                // Convert the observable collection back to a list so we can order by date
                TreatmentDates = new ObservableCollection<BrarafenContractsPortalModelTreatmentDate>(treatmentDateList.OrderBy(o => o.Date.Value));
                TreatmentDatesExist = true;
                Date = null;
                Amount = null;
                // Clearing the text also sets Amount to null through the StrAmount setter, so the
                // next add needs a fresh amount.
                StrAmount = string.Empty;
            }
            catch (Exception ex)
            {
                var message = ex.Message;
                // TreatmentDates is only replaced at the end of the try block, so a failure before
                // that leaves the visible list as it was and only the amount text is cleared.
                StrAmount = string.Empty;
            }
        }

        private void OnRemoveTreatmentDate(DateTime? date)
        {
            if (date != null)
            {
                // Uses an exact DateTime match; entries are stored with the time part stripped, so
                // the date passed in must carry no time part to be found.
                foreach (var treatmentDate in TreatmentDates)
                {
                    if (treatmentDate.Date.Value == date.Value)
                    {
                        // Breaking right after Remove is required, because the foreach would throw
                        // on its next step once the collection has changed.
                        TreatmentDates.Remove(treatmentDate);
                        // Keeps the total in step without summing again, e.g. 95 minus a removed
                        // 30 leaves 65; an entry with a null Amount throws here.
                        TotalAmount = TotalAmount - treatmentDate.Amount.Value;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// async Task that checks to ensure that the treatment date walid - Meaning no submitting for a date
        /// that is outside of the customers policy period
        /// </summary>
        /// <param name="pet"></param>
        /// <returns></returns>
        private async Task<bool> CheckTreatmentDateOnCurrentPetAsync(BrarafenContractsPortalModelPetSummary pet)
        {
            try
            {
                // Policy periods are fetched from the service on every check, so each add makes a
                // network call for the pet being tested.
                var policyPeriods = (await _serviceClient.GetPolicyPeriods(pet.PetId.Value)).ToList();
                // Starts as a copy of all periods, so pets whose account is not cancelled are
                // checked against them unchanged.
                var policyPeriodsAdjusted = new List<BrarafenContractsPortalModelPolicyPeriod>(policyPeriods);

                //If account is Cancelled - coverage ends at the LastCoverageDate
                if (pet.AccountStatus.Equals("Cancelled"))
                {
                    policyPeriodsAdjusted = new List<BrarafenContractsPortalModelPolicyPeriod>();
                    var petLastCoveredDate = Convert.ToDateTime(pet.LastCoverageDate);

                    foreach (var policyPeriod in policyPeriods)
                    {
                        // Only the period that contains the last covered date is shortened, e.g. a
                        // period from 1 January to 31 December with coverage ending 30 June now
                        // ends 30 June; other periods are added unchanged and the fetched period
                        // objects themselves are changed.
                        if (petLastCoveredDate >= policyPeriod.EffectiveDate && petLastCoveredDate < policyPeriod.ExpirationDate)
                        {
                            policyPeriod.ExpirationDate = petLastCoveredDate;
                        }

                        policyPeriodsAdjusted.Add(policyPeriod);
                    }
                }

                foreach (var policyPeriod in policyPeriodsAdjusted)
                {
                    // Both bounds are inclusive and the first matching period wins; a null Date
                    // throws here and the catch returns false.
                    if (Date.Value.Date >= policyPeriod.EffectiveDate &&
                    Date.Value.Date <= policyPeriod.ExpirationDate)
                    {
                        // Records the matching period for OnAddTreatmentDateAsync, which then
                        // requires every existing date to fall inside it.
                        PolicyPeriod = policyPeriod;
                        
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
                return false;
            }
        }

        /// <summary>
        /// Function sends model to the web client to submit the claim and if successful, navigates
        /// to the claim status page
        /// </summary>
        private async void SubmitClaim()
        {
            try
            {
                // Activity shows the busy state while the request runs and is cleared in each
                // branch and catch.
                Activity = true;
                var response = await _serviceClient.SubmitClaim(Claim);

                if (response.Success.Value)
                {
                    Activity = false;
                    GASConnect.Track_App_Event(GAEventCategory.Claims, "Claim Submitted");
                    await _dialogService.DisplayAlertAsync("Claim Submitted",
                        MessageRepository.ClaimSuccesfullySubmitted, "OK");

					var parameters = new NavigationParameters();
					// The response's SubmittedWarning travels to the claim status page under the
					// "WarningFlag" key.
					parameters.Add("WarningFlag", response.SubmittedWarning);

                    // On Android the absolute URI is navigated directly; on other platforms the
                    // stack is first returned to root, and both paths are queued onto the main
                    // thread.
                    if(Device.RuntimePlatform == Device.Android)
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

				else if(response.Warnings.Count > 0)
				{
					Activity = false;
                    // The warnings are stored on Claim, and only the first one is shown to the
                    // user.
                    Claim.Warnings = response.Warnings;

					await _dialogService.DisplayAlertAsync("Warning", response.Warnings[0], "OK");
				}

                else if (response.Errors.Count > 0)
                {
                    Activity = false;

                    // This one exact server message gets the call-us text appended before it is
                    // shown.
                    if (response.Errors[0] == "There is no coverage for the pet at the time of the Treatment.")
                        response.Errors[0] = response.Errors[0] + MessageRepository.PleaseCallMessage;

                    // Errors containing this treatment-type text get a two-button dialog, which
                    // returns true when "Contact Us" is chosen and then opens the contact page.
                    if (response.Errors[0].Contains(
                        "Please correct the treatment type above, or if you believe this message was generated in error"))
                    {
                        var action = await _dialogService.DisplayAlertAsync("Error", response.Errors[0],
                            "Contact Us", "OK");
                        if (action)
                        {
                            await _navigationService.NavigateAsync("sandpiper:///MasterPage/NavPage/ContactUs");
                        }
                    }
                    else
                        await _dialogService.DisplayAlertAsync("Error", response.Errors[0], "OK");
                }
            }
            catch (HttpOperationException exception)
            {
                Activity = false;
                // Shows the raw HTTP response content as the message.
                await _dialogService.DisplayAlertAsync("Error", exception.Response.Content, "OK");
            }
            catch
            {
                Activity = false;
                // Any other failure, including an unexpected response shape, ends in this generic
                // message.
                await _dialogService.DisplayAlertAsync("Error", "Error submitting claim. Please try again", "OK");
            }
        }

        /// <summary>
        /// Function that calls the service client to get the customer's state - used to Validate the treament options
        /// by state approvals (different types for different states)
        /// </summary>
        private async void GetState()
        {
            try
            {
                var account = await _serviceClient.GetContact();
                // Reads the state from the first address only; an empty address list throws, the
                // handler records it, and State stays null.
                State = account.Address[0].State;
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Function that calls the service client to get Pets in the account
        /// </summary>
        private async void GetPets()
        {
            // Activity covers the pet load, while OnNavigatedTo sets and clears the same flag, so
            // the two can overlap.
            Activity = true;
            try
            {
                var pets = await _serviceClient.GetPets();

                Pets = pets.ToList();
            }
            catch (HttpOperationException httpEx)
            {
                await _dialogService.DisplayAlertAsync("Error", httpEx.Response.Content, "OK");
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
            }
            // Runs after success and after both catches, so the busy state is always cleared.
            Activity = false;
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
            // The "SavePage4Info" subscription is not removed here; its own handler removes it
            // after firing once.
            MessagingCenter.Unsubscribe<Claim_SelectPet>(this, "ReturnToHomepage");

            MessagingCenter.Unsubscribe<CropPhoto, BrarafenContractsPortalModelSandpiperImage>(this, "PhotoCropped");
        }

        public void OnNavigatedTo(INavigationParameters parameters)
        {

            // One-shot handler: it stores references to the current collections, not copies, in
            // PersistingData and then unsubscribes itself, so each visit arms it exactly once.
            MessagingCenter.Subscribe<SubmitClaimStep4>(this, "SavePage4Info", (sender) =>
            {
                PersistingData.SavedPage4Info = new SubmitClaimPage4Model
                {
                    TreatmentDates = TreatmentDates,
                    PayMeSwitch = PayMeSwitch,
                    IsClaimSwitch = IsClaimSwitch,
                    Invoices = Invoices,
                    MedicalRecords = MedicalRecords,
                    Uploads = Uploads,
                    TotalAmount = TotalAmount,
                };
                MessagingCenter.Unsubscribe<SubmitClaimStep4>(this, "SavePage4Info");
            });

            // Saved data is restored before the claim parameter is read, so the restored lists sit
            // beside whichever claim arrives.
            if (PersistingData.SavedPage4Info != null)
            {
                LoadSavedInfo(PersistingData.SavedPage4Info);
            }
            Activity = true;
            try
            {
                Title = "SUBMIT A CLAIM";
                GASConnect.Track_App_Page("ClaimStep4");

                // Claim is replaced only when the parameter is present; the pet lookup is
                // fire-and-forget, so SelectedPet fills in later.
                if (parameters.ContainsKey("NewClaim"))
                {
                    Claim = (BrarafenContractsPortalModelNewClaim)parameters["NewClaim"];
                    GetCompletePetSummary(Claim.SelectedPetId.Value);
                }
                // Cleared on success and in the catch, so a failed cast or a missing pet id still
                // ends the busy state.
                Activity = false;
            }
            catch
            {
                Activity = false;
            }
        }

        private void LoadSavedInfo(SubmitClaimPage4Model data)
        {
            // Each saved collection replaces the current one only when it has items, so empty
            // saved lists keep the fresh ones made in the constructor.
            if (data.TreatmentDates.Count > 0)
            {
                TreatmentDates = data.TreatmentDates;
                TreatmentDatesExist = true;
            }
            if (data.Invoices.Count > 0)
            {
                Invoices = data.Invoices;
                // Uploads are restored only together with invoices, and both flags are set on that
                // same condition.
                Uploads = data.Uploads;
                InvoicesExist = true;
                UploadsExist = true;
            }
            if (data.MedicalRecords.Count > 0)
            {
                MedicalRecords = data.MedicalRecords;
            }
            // The switches and the total are always taken from the saved data, even when every
            // list was empty.
            PayMeSwitch = data.PayMeSwitch;
            IsClaimSwitch = data.IsClaimSwitch;
            TotalAmount = data.TotalAmount;

        }

        private async void GetCompletePetSummary(int petId)
        {
            try
            {
                // Replaces SelectedPet with the record returned by GetPet, whose AccountStatus and
                // LastCoverageDate the treatment-date check reads.
                BrarafenContractsPortalModelPetSummary fullPetSummary = await _serviceClient.GetPet(petId);
                SelectedPet = fullPetSummary;
            }
            catch (HttpOperationException httpEx)
            {
                await _dialogService.DisplayAlertAsync("Error", httpEx.Response.Content, "OK");
            }
            catch (Exception ex)
            {
                AsyncErrorHandler.HandleException(ex);
            }
        }
        /// <summary>
        /// Has no work to do before navigation; all setup happens in OnNavigatedTo.
        /// </summary>
        public void OnNavigatingTo(INavigationParameters parameters)
        {
        }
    }
}
