/*
 * Drives the claim-type step of a new claim: the user turns on accident, illness, wellness or
 * microchip switches, writes a description and may pick a first-occurrence date. Continue copies
 * these onto the claim object received from the pet-selection step and passes it on to the
 * date-and-vet page. While the description is empty, the editor holds a fixed hint sentence as its
 * actual value, so the focus, unfocus, restore and default code all compare against or write that
 * same text. Answers survive leaving the page through a shared PersistingData snapshot, written
 * when the view sends a message and read back in OnNavigatedTo, and a claim-submitted message
 * resets the page.
 */
using System;
using Prism.Commands;
using Prism.Mvvm;
using Prism.Navigation;
using Sandpiper.Service;
using Xamarin.Forms;
using Sandpiper.Service.Models;
using Sandpiper.Helpers;
using Sandpiper.Models;

namespace Sandpiper.ViewModels
{
    public class Claim_SelectClaimTypeViewModel : BindableBase, INavigationAware, INavigatedAware
    {
        private readonly INavigationService _navigationService;

        private const string AccidentCopy = "{0} was hurt";
        private const string IllnessCopy = "{0} was sick";

        private string _title;
        public string Title { get => _title; set => SetProperty(ref _title, value); }

        private bool _activity;
        public bool Activity { get => _activity; set => SetProperty(ref _activity, value); }

        private BrarafenContractsPortalModelNewClaim _claim;
        public BrarafenContractsPortalModelNewClaim Claim { get => _claim; set => SetProperty(ref _claim, value); }

        private bool _accidentSwitch;
        /// <summary>
        /// Each of the four switch setters recomputes AccidentOrIllness after storing the value, so
        /// the date section follows the switches without the view asking for it.
        /// </summary>
        public bool AccidentSwitch
        {
            get => _accidentSwitch;
            set
            {
                SetProperty(ref _accidentSwitch, value);
                UpdateDateVisibility();
            }
        }

        private string _accidentLabel;
        public string AccidentLabel { get => _accidentLabel; set => SetProperty(ref _accidentLabel, value); }

        private string _illnessLabel;
        public string IllnessLabel { get => _illnessLabel; set => SetProperty(ref _illnessLabel, value); }

        private bool _illnessSwitch;
        public bool IllnessSwitch
        {
            get => _illnessSwitch;
            set
            {
                SetProperty(ref _illnessSwitch, value);
                UpdateDateVisibility();
            }
        }

        private bool _wellnessSwitch;
        public bool WellnessSwitch
        {
            get => _wellnessSwitch;
            set
            {
                SetProperty(ref _wellnessSwitch, value);
                UpdateDateVisibility();
            }
        }

        private bool _isV4;
        public bool IsV4 { get => _isV4; set => SetProperty(ref _isV4, value); }

        private bool _microSwitch;
        public bool MicroSwitch
        {
            get => _microSwitch;
            set
            {
                SetProperty(ref _microSwitch, value);
                UpdateDateVisibility();
            }
        }


        private bool _accidentOrIllness;
        public bool AccidentOrIllness { get => _accidentOrIllness; set => SetProperty(ref _accidentOrIllness, value); }

        private string _storyOfOccurence;
        public string StoryOfOccurence { get => _storyOfOccurence; set => SetProperty(ref _storyOfOccurence, value); }

        private DateTime? _firstOccurence;
        public DateTime? FirstOccurence { get => _firstOccurence; set => SetProperty(ref _firstOccurence, value); }

        /// <summary>
        /// The getter builds a new command on every read; ObservesProperty raises CanExecuteChanged
        /// whenever any listed property changes, so the Continue button re-runs CanContinue as the
        /// user edits.
        /// </summary>
        public DelegateCommand ContinueCommand => new DelegateCommand(GoToStep4Async, CanContinue)
                                                            .ObservesProperty(() => AccidentSwitch)
                                                            .ObservesProperty(() => IllnessSwitch)
                                                            .ObservesProperty(() => WellnessSwitch)
                                                            .ObservesProperty(() => MicroSwitch)
                                                            .ObservesProperty(() => StoryOfOccurence)
                                                            .ObservesProperty(() => FirstOccurence);
        public DelegateCommand CancelCommand => new DelegateCommand(OnCancel);

        private void OnCancel()
        {
            _navigationService.NavigateAsync("sandpiper:///MasterPage/NavPage/ClaimStatus");
        }

        /// <summary>
        /// Only the switches decide here; the story and the date do not affect whether Continue is
        /// enabled.
        /// </summary>
        private bool CanContinue()
        {
            // Check that we have made a switch selection
            if (!AccidentSwitch && !IllnessSwitch && !WellnessSwitch && !MicroSwitch)
                return false;
            return true;
        }

        private DateTime _firstOccurenceMinDate;
        public DateTime FirstOccurenceMinDate { get => _firstOccurenceMinDate; set => SetProperty(ref _firstOccurenceMinDate, value); }
        private DateTime _firstOccurenceMaxDate;
        public DateTime FirstOccurenceMaxDate { get => _firstOccurenceMaxDate; set => SetProperty(ref _firstOccurenceMaxDate, value); }

        public DelegateCommand EditorFocusedCommand => new DelegateCommand(OnEditorFocused);
        public DelegateCommand EditorUnFocusedCommand => new DelegateCommand(OnEditorUnFocused);

        /// <summary>
        /// Puts the hint text back when the user leaves the editor empty or with only whitespace,
        /// so comparisons against the hint still recognise an unanswered description.
        /// </summary>
        private void OnEditorUnFocused()
        {
            if (String.IsNullOrEmpty(StoryOfOccurence))
            {
                StoryOfOccurence = "Please describe the injury or illness, including dates, details, and symptoms. Filling out this section completely may help speed up the processing of your claim.";
            }
            if (String.IsNullOrWhiteSpace(StoryOfOccurence))
            {
                StoryOfOccurence = "Please describe the injury or illness, including dates, details, and symptoms. Filling out this section completely may help speed up the processing of your claim.";
            }
        }
        /// <summary>
        /// Removes the hint on focus so the user types into an empty editor; text the user wrote is
        /// left alone because it will not equal the hint.
        /// </summary>
        private void OnEditorFocused()
        {
            if (StoryOfOccurence.Equals("Please describe the injury or illness, including dates, details, and symptoms. Filling out this section completely may help speed up the processing of your claim."))
            {
                StoryOfOccurence = string.Empty;
            }
        }

        private void UpdateDateVisibility()
        {
            // Wellness alone leaves this false: wellness on with the other three off gives false,
            // while microchip alone gives true.
            AccidentOrIllness = AccidentSwitch || IllnessSwitch || MicroSwitch;
        }

        /// <summary>
        /// Expects Claim to have been set from the "NewClaim" parameter in OnNavigatedTo; that same
        /// object is filled in and forwarded, and InjuryDate stays null if no date was picked.
        /// </summary>
        private async void GoToStep4Async()
        {
            Claim.StoryOfOccurence = StoryOfOccurence;
            Claim.IsAccident = AccidentSwitch;
            Claim.IsIllness = IllnessSwitch;
            Claim.IsWellness = WellnessSwitch;
            Claim.InjuryDate = FirstOccurence;
            Claim.Microchip = MicroSwitch;

            var parameters = new NavigationParameters
            {
                {"NewClaim", Claim}
            };

            await _navigationService.NavigateAsync("Claim_DateAndVet", parameters);
        }

        private void SetupDefaults()
        {
            StoryOfOccurence = "Please describe the injury or illness, including dates, details, and symptoms. Filling out this section completely may help speed up the processing of your claim.";
        }

        /// <summary>
        /// The subscription lets a finished submission on the final step clear this page's claim
        /// and reset its description, and a maximum date of today keeps future dates out of the
        /// picker.
        /// </summary>
        public Claim_SelectClaimTypeViewModel(INavigationService navigationService)
        {
            _navigationService = navigationService;
            SetupDefaults();
            MessagingCenter.Subscribe<SubmitClaimStep4ViewModel>(this, "ClaimSubmitted", OnClaimSubmissionComplete);
            FirstOccurenceMinDate = DateTime.Today.AddYears(-10); // default to 10 year old pet
            FirstOccurenceMaxDate = DateTime.Today;
           
        }

        private void OnClaimSubmissionComplete(SubmitClaimStep4ViewModel sender)
        {
            Claim = null;
            SetupDefaults();
        }

        public void OnNavigatedFrom(INavigationParameters parameters)
        {
        }

        /// <summary>
        /// Registers a one-shot handler that snapshots the three claim-type switches, the story and
        /// the first-occurrence date when the view sends "SaveSelectClaimTypeInfo". The handler
        /// unsubscribes itself after the first message.
        /// </summary>
        public void OnNavigatedTo(INavigationParameters parameters)
        {
            MessagingCenter.Subscribe<Views.Claim_SelectClaimType>(this, "SaveSelectClaimTypeInfo", (sender) =>
            {
                // When no date is set, FirstOccurenceDisplay stores "Pick Date", and LoadSavedInfo
                // uses that to decide whether to restore the date; MicroSwitch is not saved, so it
                // is not restored.
                PersistingData.SaveSelectClaimTypeInfo = new SubmitClaimPage3Model
                {
                    AccidentSwitch = AccidentSwitch,
                    IllnessSwitch = IllnessSwitch,
                    WellnessSwitch = WellnessSwitch,
                    StoryOfOccurence = StoryOfOccurence,
                    FirstOccurence = FirstOccurence,
                    FirstOccurenceDisplay = FirstOccurence?.ToString("MMM dd, yyyy") ?? "Pick Date"
                };
                MessagingCenter.Unsubscribe<Views.Claim_SelectClaimType>(this, "SaveSelectClaimTypeInfo");
            });

            // A non-null snapshot means the user is returning to this page within the same claim;
            // the pet page sets it to null on each visit, so a new claim starts without earlier
            // answers.
            if (PersistingData.SaveSelectClaimTypeInfo != null)
            {
                LoadSavedInfo(PersistingData.SaveSelectClaimTypeInfo);
            }
            Activity = true;
            try
            {
                Title = $"SELECT CLAIM TYPE";
                if (parameters.ContainsKey("NewClaim"))
                {
                    Claim = (BrarafenContractsPortalModelNewClaim)parameters["NewClaim"];
                    // Replaces the gender code with a pronoun, ignoring case: "M" or "m" becomes
                    // "He" and any other value "She". The pronoun is written onto the claim
                    // itself, so later pages receive it, and a null Gender throws into the catch
                    // below.
                    Claim.Gender = Claim.Gender.ToLower() == "m" ? "He" : "She";
                    if (Claim.Version == 4)
                    {
                        IsV4 = true;
                    }
                    else
                    {
                        IsV4 = false;
                    }
                }
                // Runs after the claim and any restored switches are set, so AccidentOrIllness
                // matches them even when nothing was restored.
                UpdateDateVisibility();
                Activity = false;
            }
            catch (Exception)
            {
                Activity = false;
            }
        }

        /// <summary>
        /// A saved hint sentence is not copied back, so the current description is kept; the date
        /// is restored only when the snapshot's display text is not "Pick Date", that is, when a
        /// date had been chosen.
        /// </summary>
        private void LoadSavedInfo(SubmitClaimPage3Model savedPage3Info)
        {
            if (savedPage3Info.StoryOfOccurence != "Please describe the injury or illness, including dates, details, and symptoms. Filling out this section completely may help speed up the processing of your claim.")
            {
                StoryOfOccurence = savedPage3Info.StoryOfOccurence;
            }
            AccidentSwitch = savedPage3Info.AccidentSwitch;
            IllnessSwitch = savedPage3Info.IllnessSwitch;
            WellnessSwitch = savedPage3Info.WellnessSwitch;
            UpdateDateVisibility();
            if (savedPage3Info.FirstOccurenceDisplay != "Pick Date")
            {
                FirstOccurence = savedPage3Info.FirstOccurence;
            }
        }

        public void OnNavigatingTo(INavigationParameters parameters)
        {
            
        }
    }
}
